/*
 * Drives the edit area's view models against the shared editor grids. Rows are seeded straight
 * into the grid for an entity type, and a selection change is published. The manager then builds a
 * view model whose items show the selected rows' shared values and write edits back into them.
 * Each test removes and re-adds its own ids rather than clearing the table. The last two tests
 * read EditAttribute values off EditType through GetProperty.
 */
using System;
using System.Data;
using System.Linq;
using CampaignEditor.ApplicationService;
using CampaignEditor.SponsoredSearch;
using CampaignEditor.UI.Area.Edit.Common;
using CampaignEditor.UI.Area.Edit.ViewModels;
using GalaSoft.MvvmLight.Messaging;
using Xunit;
using Yahoo;

namespace CampaignEditor.Stay.Tests
{
    public class EditAreaTests
    {
        /// <summary>
        /// The selection event goes out before GetViewModel, and ChangeData follows it, so the
        /// returned view model is read only after the manager has loaded the given row ids.
        /// </summary>
        private static EditViewModel ShowSelection(EntityType selected, EditType editType, bool isParent, params long[] rowIds)
        {
            var manager = new EditViewModelManager();
            Editor.Events.SelectedEntityChanged.Publish(new SelectedEntityChange { EntityType = selected });
            var viewModel = manager.GetViewModel(editType, isParent, new Messenger());
            manager.ChangeData(editType, isParent, rowIds);
            return viewModel;
        }

        private static DataRow AddRow(EntityType entityType, long id, params (string Column, object Value)[] values)
        {
            var grid = Editor.GetGrid(entityType);
            // Find needs the grid to have a primary key. Deleting and accepting any earlier row
            // with this id lets the Rows.Add below reuse the key without a constraint clash.
            grid.Rows.Find(id)?.Delete();
            grid.AcceptChanges();
            // Rows.Add with one value fills only the first column, so the id lands there and every
            // named value is set afterwards.
            var row = grid.Rows.Add(id);
            foreach (var (column, value) in values) row[column] = value;
            return row;
        }

        [Fact]
        public void EditViewModel_ShowsSharedValuesOfSelectedRowsAndSetsChangeIntoThem()
        {
            var adGroup = EntityTypeCollection.Instance.AdGroup;
            var rows = new[]
            {
                AddRow(adGroup, 5101, ("adGroupName", "A"), ("userStatus", "配信中")),
                AddRow(adGroup, 5102, ("adGroupName", "B"), ("userStatus", "配信中")),
                AddRow(adGroup, 5103, ("adGroupName", "C"), ("userStatus", "配信中")),
            };

            // Only 5101 and 5102 are selected, and 5103 has the same status, so any write that
            // leaked past the selection would show in the final assertion.
            var viewModel = ShowSelection(adGroup, EditType.AdGroup, false, 5101, 5102);
            var status = viewModel.Items.Single(x => x.PropertyName == "UserStatus");

            Assert.Equal("配信中", status.Value);
            // The selected names A and B differ, so the item has no shared value and reports null.
            Assert.Null(viewModel.Items.Single(x => x.PropertyName == "AdGroupName").Value);

            // Setting the code Paused writes its display text into both selected rows and leaves
            // 5103 as it was. The item then reports the display text rather than the code.
            status.Value = "Paused";

            Assert.Equal(new object[] { "停止中", "停止中", "配信中" }, rows.Select(x => x["userStatus"]).ToArray());
            Assert.Equal("停止中", status.Value);
        }

        [Fact]
        public void EditViewModel_ParentTabEditsTheAdGroupRowsTheSelectedRowsBelongTo()
        {
            var types = EntityTypeCollection.Instance;
            var parents = new[]
            {
                AddRow(types.AdGroup, 5201, ("adGroupId", 71L), ("adGroupName", "親")),
                AddRow(types.AdGroup, 5202, ("adGroupId", 72L), ("adGroupName", "他")),
            };
            AddRow(types.AdGroupCriterion, 5211, ("adGroupId", 71L));
            AddRow(types.AdGroupCriterion, 5212, ("adGroupId", 71L));

            // With isParent true and EditType.AdGroup while criteria are selected, the items map
            // to ad group rows by the criteria's adGroupId 71. Row 5202, with 72, must stay as
            // seeded.
            var viewModel = ShowSelection(types.AdGroupCriterion, EditType.AdGroup, true, 5211, 5212);
            var name = viewModel.Items.Single(x => x.PropertyName == "AdGroupName");

            Assert.Equal("親", name.Value);
            name.Value = "変更";
            Assert.Equal(new object[] { "変更", "他" }, parents.Select(x => x["adGroupName"]).ToArray());
        }

        [Theory]
        [InlineData(EditType.AdGroupCriterion, "IsAdGroupTab", true)]
        [InlineData(EditType.AdGroup, "IsAdGroupTab", false)]
        public void GetProperty_ReadsFlagOfEditAttribute(EditType editType, string name, bool expected)
        {
            Assert.Equal(expected, editType.GetProperty<bool, EditAttribute>(name));
        }

        [Fact]
        public void GetProperty_GivesDefaultWithoutAttributeOrValue()
        {
            // Ad has no ViewType value, and a null EditType has no attribute at all. Both cases
            // yield default(Type), which is null.
            Assert.Null(EditType.Ad.GetProperty<Type, EditAttribute>("ViewType"));
            Assert.Null(((EditType?)null).GetProperty<Type, EditAttribute>("ViewType"));
        }
    }
}
