/*
 * Exercises the legacy search view model against a real MetaConditionConstructionControlViewModel.
 * Each test wires a LegacyConditionConstructionControlViewModel to the meta view model's model,
 * feeds condition text or saved DTOs into it, and compares the resulting items or conditions as
 * strings. _opened chooses the entity whose node and whole-field targets the wiring resolves.
 * Render turns items into type:operator:text, so one string captures order, codes and values.
 * LegacyType is the DTO comparison enum, distinct from the UI's SearchConditionType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CampaignEditor.DBAccess.DTO;
using CampaignEditor.SponsoredSearch;
using CampaignEditor.UI.Components.ConditionConstruction.Types;
using CampaignEditor.UI.Components.ConditionConstruction.ViewModels;
using CampaignEditor.UI.Controls.Components.ConditionConstruction.ViewModels;
using Xunit;
using LegacyType = CampaignEditor.DBAccess.DTO.SearchConditionType;

namespace CampaignEditor.Stay.Tests
{
    public class ConditionConstructionTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test starts with its own meta
        /// view model and with _opened at Campaign.
        /// </summary>
        private readonly MetaConditionConstructionControlViewModel _meta = new MetaConditionConstructionControlViewModel();

        private EntityType _opened = EntityTypeCollection.Instance.Campaign;

        /// <summary>LegacyConditionConstructionControl のコンストラクタと同じ接続</summary>
        private LegacyConditionConstructionControlViewModel CreateViewModel()
        {
            var model = _meta.Model;
            // The lambdas read _opened when called, which is why tests change it before building
            // and querying the view model.
            return new LegacyConditionConstructionControlViewModel
            {
                GetCollection = () => model.ConditionsEntities,
                GetOpenedEntityName = () => _opened.DisplayText,
                GetOpenedEntityNodeFunction = () =>
                {
                    var openedEntityName = _opened.DisplayText;
                    // Maps the opened display name to the logical name of the master whose
                    // SearchEntityGroup lists it, falling back to the name itself; the AllField
                    // test relies on this mapping AdGroupStatus to the AdGroup node.
                    var logicalName = ConditionEntityTypeCollection.Instance.Collection.FirstOrDefault(x => x.SearchEntityGroup.Any(y => y == openedEntityName))?.LogicalName ?? openedEntityName;
                    // Null when no node exists, which is the FeedFolder case in the last test.
                    return (model.EntityNodeDic?.ContainsKey(logicalName) ?? false) ? model.EntityNodeDic[logicalName] : null;
                },
                GetOpenedEntitiesAllFieldSearchTargetNodeList = () =>
                    (model.AllFieldSearchTargetNodeDic?.ContainsKey(_opened.DisplayText) ?? false) ? model.AllFieldSearchTargetNodeDic[_opened.DisplayText] : null,
                GetPresetNodesFunction = () => model.PresetGroupNode?.Children,
                GetConstructedConditions = () => _meta.GetConstructedConditions(),
            };
        }

        /// <summary>
        /// Type is printed in hexadecimal and newlines in the text become '|', e.g. type 0x20011
        /// with BeingIncluded and abc|def renders as 20011:BeingIncluded:abc|def.
        /// </summary>
        private static string Render(IEnumerable<SearchConditionFreeItemDTO> items) =>
            string.Join(";", items.Select(x => $"{(int)x.Type:x}:{x.Operator}:{x.Text.Replace(Environment.NewLine, "|")}"));

        /// <summary>
        /// A saved condition named 保存 with every fixed filter at All, so only the free items vary
        /// between tests.
        /// </summary>
        private static SearchConditionDTO SavedDto(params SearchConditionFreeItemDTO[] freeItems) =>
            new SearchConditionDTO("保存", SearchTarget.EntityName, new SimpleComponentDTO(), ComponentType.EntityName, string.Empty,
                UserStatuses.All, UserStatuses.All, UserStatuses.All, ApprovalStatuses.All, AdTypes.All, CarrierNames.All, UserStatuses.All,
                ApprovalStatuses.All, KeywordMatchTypes.All, freeItems.ToList());

        private string Search(string query)
        {
            var viewModel = CreateViewModel();
            // The query goes into the meta view model, which the new view model reads back through
            // GetConstructedConditions.
            _meta.AddConditionQuery(query);
            return Render(viewModel.GetConditions().FreeItems);
        }

        [Fact]
        public void GetConditions_ReturnsParsedConditionsAsLegacyFreeItems()
        {
            var result = Search("Campaign.CampaignName BeingIncluded abc|def\nCampaign.UserStatus Equal 停止中\nCampaign.Amount WhenGreaterThanOrEqualTo 100");

            // One item per line in query order; the UserStatus display text 停止中 is expected as 1
            // in its item.
            Assert.Equal("20011:BeingIncluded:abc|def;40001:Equal:1;10012:WhenGreaterThanOrEqualTo:100", result);
        }

        [Fact]
        public void SaveConditionsCommand_HandsNamedDtoWithAllFieldAsOneAllWordsItem()
        {
            var viewModel = CreateViewModel();
            SearchConditionDTO saved = null;
            viewModel.SetSaveCommand(dto => saved = dto);
            _meta.SaveConditionName = "よく使う条件";
            _meta.AddConditionQuery("AllField BeingIncluded foo|bar");

            viewModel.SaveConditionsCommand.Execute(_meta);

            Assert.Equal("よく使う条件", saved.SearchConditionName);
            var item = Assert.Single(saved.FreeItems);
            Assert.Equal("1:BeingIncluded:foo|bar", Render(new[] { item }));
            // The whole-field condition is saved as a single item flagged IsAllWordsSearch, with
            // both words in one text.
            Assert.True(item.IsAllWordsSearch);
        }

        [Fact]
        public void SetSavedCondition_TurnsDtosBackIntoConditions()
        {
            var viewModel = CreateViewModel();
            // START and END bracket the two 0x20011 items, which the expected output merges into
            // one condition with values a|b; the last item's code yields a condition with an empty
            // name.
            var dto = SavedDto(
                new SearchConditionFreeItemDTO((LegacyType)0x40001, ComparingOperator.Equal, "1"),
                new SearchConditionFreeItemDTO((LegacyType)0x30001, ComparingOperator.WhenLessThanOrEqualTo, "2024/01/02 10:00:00"),
                new SearchConditionFreeItemDTO(LegacyType.FullSurroundings, ComparingOperator.Equal, "START"),
                new SearchConditionFreeItemDTO((LegacyType)0x20011, ComparingOperator.Equal, "a"),
                new SearchConditionFreeItemDTO((LegacyType)0x20011, ComparingOperator.Equal, "b"),
                new SearchConditionFreeItemDTO(LegacyType.FullSurroundings, ComparingOperator.Equal, "END"),
                new SearchConditionFreeItemDTO((LegacyType)0x2ffff, ComparingOperator.Equal, "x"));

            viewModel.SetSavedCondition(new[] { dto });

            var conditions = viewModel.SavedConditions["保存"].ToList();
            // Codes turn back into display text (1 to 停止中), and the date keeps only its
            // current-culture short date. The last condition is the only one expected to be
            // invalid.
            Assert.Equal(
                new[]
                {
                    "Campaign.UserStatus Equal 停止中",
                    $"Campaign.StartDate WhenLessThanOrEqualTo {new DateTime(2024, 1, 2).ToShortDateString()}",
                    "Campaign.CampaignName Equal a|b",
                    " Equal x",
                },
                conditions.Select(x => x.ToString()));
            Assert.Equal(new[] { false, false, false, true }, conditions.Select(x => x.IsInvalid));
        }

        [Fact]
        public void SetSavedCondition_TakesTheOpenedEntitysFieldOfASharedCode_AndAllFieldWordsSavedWithCrLf()
        {
            // With this entity opened, the shared code 0x20011 resolves to the opened entity's
            // CampaignName field instead of Campaign's.
            _opened = EntityTypeCollection.Instance.RetargetingListAssociations;
            var viewModel = CreateViewModel();
            var dto = SavedDto(
                new SearchConditionFreeItemDTO((LegacyType)0x20011, ComparingOperator.Equal, "a"),
                new SearchConditionFreeItemDTO((LegacyType)0x20239, ComparingOperator.Equal, "t"),
                new SearchConditionFreeItemDTO(LegacyType.AllField, ComparingOperator.BeingIncluded, "foo\r\nbar") { IsAllWordsSearch = true });

            viewModel.SetSavedCondition(new[] { dto });

            // Whole-field words saved with CRLF come back as '|'-separated values.
            Assert.Equal(
                new[] { "RetargetingListAssociations.CampaignName Equal a", "RetargetingListAssociations.TargetListTrackId Equal t", "AllField BeingIncluded foo|bar" },
                viewModel.SavedConditions["保存"].Select(x => x.ToString()));
        }

        [Fact]
        public void ConfirmAndRemoveHistoryCommands_ReachTheirActions()
        {
            var viewModel = CreateViewModel();
            var confirmed = false;
            string removed = null;
            viewModel.SetConfirmCommand(dto => confirmed = true);
            viewModel.SetDeleteHistoryCommand(name => removed = name);

            viewModel.ConfirmCommand.Execute(_meta);
            viewModel.RemoveHistoryCommand.Execute("保存");

            Assert.True(confirmed);
            Assert.Equal("保存", removed);
        }

        [Theory]
        [InlineData("BeingIncluded", true)]
        [InlineData("StartsWith", false)]
        [InlineData("EndsWith", false)]
        public void AllField_ExpandsToStringFieldsOfOpenedEntity_OrFormExceptStartsAndEndsWith(string type, bool orForm)
        {
            _opened = EntityTypeCollection.Instance.AdGroupStatus;
            var viewModel = CreateViewModel();
            _meta.AddConditionQuery($"AllField {type} x");

            var items = viewModel.GetConditions().FreeItems;

            // The expected count is the number of String fields on the AdGroup node, which the
            // opened AdGroupStatus maps to.
            var stringFields = _meta.Model.EntityNodeDic["AdGroup"].Children.Count(x => x.SearchConditionGroupType == SearchConditionGroupType.String);
            // START and END items are left out so that the count covers field items only.
            var fieldItems = items.Where(x => x.Type != LegacyType.FullSurroundings).ToList();
            Assert.Equal(stringFields, fieldItems.Count);
            Assert.Contains(fieldItems, x => (int)x.Type == 0x20031 && x.Text == "x" && x.Operator.ToString() == type);
            Assert.DoesNotContain(fieldItems, x => (int)x.Type == 0x40001);
            // BeingIncluded is expected between START and END items, and StartsWith and EndsWith
            // without them.
            Assert.Equal(orForm ? new[] { "START", "END" } : new string[0],
                items.Where(x => x.Type == LegacyType.FullSurroundings).Select(x => x.Text));
        }

        /// <summary>
        /// Empty on a string field becomes Empty plus Equal with empty text between START and END;
        /// NotEmpty becomes NotEmpty plus EndsWith with empty text; Empty on Amount stays one item;
        /// an OR line brackets its parts; another entity's field still yields its item while
        /// Campaign is opened.
        /// </summary>
        [Theory]
        [InlineData("Campaign.CampaignName Empty", "2:Empty:START;20011:Empty:;20011:Equal:;2:Empty:END")]
        [InlineData("Campaign.CampaignName NotEmpty", "20011:NotEmpty:;20011:EndsWith:")]
        [InlineData("Campaign.Amount Empty", "10012:Empty:")]
        [InlineData("Campaign.CampaignName Equal a OR Campaign.CampaignId Equal 1|2", "2:Equal:START;20011:Equal:a;20228:Equal:1|2;2:Equal:END")]
        [InlineData("RetargetingListAssociations.TargetListTrackId Equal 5", "20239:Equal:5")]
        public void GetConditions_EmptyNotEmptyAndOrConditions(string query, string expected)
        {
            Assert.Equal(expected, Search(query));
        }

        [Fact]
        public void NoOpenedEntity_SearchGivesNoItemsButSaveKeepsThem()
        {
            _opened = EntityTypeCollection.Instance.FeedFolder;
            var viewModel = CreateViewModel();
            SearchConditionDTO saved = null;
            viewModel.SetSaveCommand(dto => saved = dto);
            _meta.AddConditionQuery("Campaign.CampaignName Equal a\nCampaign.CampaignName Equal b OR Campaign.CampaignId Equal 1");

            // With no node for the opened entity, the search produces no items.
            Assert.Empty(viewModel.GetConditions().FreeItems);
            viewModel.SaveConditionsCommand.Execute(_meta);
            // The saved items keep only the single-part condition; nothing from the OR line
            // appears.
            Assert.Equal("20011:Equal:a", Render(saved.FreeItems));
        }
    }
}
