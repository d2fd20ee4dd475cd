/*
 * Exercises LegacyEditSetService against the shared editor grids. SetValue takes row ids, an
 * entity type, a property name and a value, converts the value per entity, and writes it into the
 * mapped column of the selected rows only. GridWithRows clears the grid first so each test sees
 * just its own ids. Edit-area heights are kept per entity type, merged across calls, published
 * through SettingInformationsChanged and removable. EntityPropertyInfo joins display names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CampaignEditor.ApplicationService;
using CampaignEditor.Models;
using CampaignEditor.Models.Services;
using CampaignEditor.SponsoredSearch;
using CampaignEditor.UI.Controls.Components.ConditionConstruction.Common;
using Xunit;

namespace CampaignEditor.Stay.Tests
{
    public class EditSetServiceTests
    {
        private static readonly EntityTypeCollection Types = EntityTypeCollection.Instance;

        /// <summary>
        /// Clear empties the grid, then each id goes into the first column while every other column
        /// stays DBNull, which the first test expects for row 2.
        /// </summary>
        private static DataTable GridWithRows(EntityType entityType, params long[] ids)
        {
            var grid = Editor.GetGrid(entityType);
            grid.Clear();
            foreach (var id in ids) grid.Rows.Add(id);
            return grid;
        }

        private static object[] Column(DataTable grid, string column) => grid.Rows.Cast<DataRow>().Select(r => r[column]).ToArray();

        [Fact]
        public void SetValue_WritesDisplayTextOfCodeIntoSelectedRowsOnly()
        {
            var grid = GridWithRows(Types.Campaign, 1, 2, 3);

            // Ids 1 and 3 are selected, so the column must read display text, DBNull, display
            // text.
            new LegacyEditSetService().SetValue(new long[] { 1, 3 }, Types.Campaign, "UserStatus", "Paused");

            Assert.Equal(new object[] { "停止中", DBNull.Value, "停止中" }, Column(grid, "userStatus"));
        }

        [Theory]
        [InlineData("AdGroup", "Unknown")]                 // サービスがマップしない項目
        [InlineData("FeedItemCallout", "ApprovalStatus")]  // 空の列にマップする項目（共有の Callout は列を持つ）
        public void SetValue_PropertyWithoutColumn_LeavesGridAsItWas(string entityName, string propertyName)
        {
            var entityType = Types.Collection.Single(x => x.Name == entityName);
            var grid = GridWithRows(entityType, 1);
            // ItemArray returns a new array of the row's values, so this snapshot keeps the state
            // from before SetValue for the comparison.
            var before = grid.Rows[0].ItemArray;

            new LegacyEditSetService().SetValue(new long[] { 1 }, entityType, propertyName, "Approved");

            Assert.Equal(before, grid.Rows[0].ItemArray);
        }

        /// <summary>
        /// Each case names the stored column and text. Codes become display text per entity
        /// service, an unknown code such as NoSuchCode is stored unchanged, and plain text like a
        /// campaign name passes through.
        /// </summary>
        [Theory]
        [InlineData("SharedCallout", "ApprovalStatus", "Disapproved", "approvalStatus", "掲載不可")]
        [InlineData("FeedItemCallout", "DevicePreference", "SmartPhone", "devicePreference", "スマートフォン")]
        [InlineData("AdGroupCriterion", "Matchtype", "Phrase", "matchType", "フレーズ一致")]
        [InlineData("DayOfTheWeekTimeZone", "DayOfWeek", "Monday", "dayOfTheWeek", "月曜日")]
        [InlineData("RetargetingListAssociations", "ComponentType", "AdGroup", "componentType", "広告グループ")]
        [InlineData("Campaign", "UserStatus", "NoSuchCode", "userStatus", "NoSuchCode")]
        [InlineData("Campaign", "CampaignName", "春のセール", "campaignName", "春のセール")]
        public void SetValue_ConvertsPerService(string entityName, string propertyName, string value, string column, string expected)
        {
            var entityType = Types.Collection.Single(x => x.Name == entityName);
            var grid = GridWithRows(entityType, 7);

            new LegacyEditSetService().SetValue(new long[] { 7 }, entityType, propertyName, value);

            Assert.Equal(expected, grid.Rows[0][column]);
        }

        [Fact]
        public void EditAreaHeight_IsStoredPublishedAndRemoved()
        {
            var service = new LegacyEditSetService();
            // Removing first makes the merge below start from no stored heights.
            service.RemoveEditAreaHeight();
            Dictionary<EntityType, double> published = null;
            // The handler keeps the CustomSettings of the last get-type change. If none arrives,
            // published stays null and the equality check fails.
            Editor.Events.SettingInformationsChanged.Subscribe(args =>
            {
                if (args.Data is SettingTabSettingInformationsChanges data && data.IsGet) published = data.CustomSettings;
            });

            service.SetEditAreaHeight(new Dictionary<EntityType, double> { { Types.Campaign, 120 }, { Types.AdGroup, 80 } });
            // This call changes only AdGroup, from 80 to 95.5, while Campaign keeps 120. Heights
            // are therefore merged by key, not replaced as a whole.
            service.SetEditAreaHeight(new Dictionary<EntityType, double> { { Types.AdGroup, 95.5 } });
            var heights = service.GetEditAreaHeight();

            Assert.Equal(new Dictionary<EntityType, double> { { Types.Campaign, 120 }, { Types.AdGroup, 95.5 } }, heights);
            Assert.Equal(heights, published);

            service.RemoveEditAreaHeight();
            Assert.Empty(service.GetEditAreaHeight());
        }

        [Fact]
        public void ToEntityAndFieldName_JoinsEntityDisplayTextAndFieldDisplayName()
        {
            // The result is the entity's display text, a dot, then the field display name given to
            // the constructor.
            var info = new EntityPropertyInfo(Types.Campaign, "CampaignName", "キャンペーン名");

            Assert.Equal("キャンペーン.キャンペーン名", info.ToEntityAndFieldName());
        }
    }
}
