using System;
using System.Collections.Generic;
using System.Linq;
using CampaignEditor.DBAccess.DTO;
using CampaignEditor.UI.Components.ConditionConstruction;
using CampaignEditor.UI.Components.ConditionConstruction.Types;
using CampaignEditor.UI.Components.ConditionConstruction.ViewModels;
using CampaignEditor.UI.Controls.ConditionConstruction.Common;
using GalaSoft.MvvmLight;
using YahooCampaignEditor.Logging;
using ConditionEntityTypeCollection = CampaignEditor.SponsoredSearch.ConditionEntityTypeCollection;
using NodeType = CampaignEditor.UI.Components.ConditionConstruction.Types.NodeType;
using SearchConditionGroupType = CampaignEditor.UI.Components.ConditionConstruction.Types.SearchConditionGroupType;
using SearchConditionType = CampaignEditor.UI.Components.ConditionConstruction.Types.SearchConditionType;

namespace CampaignEditor.UI.Controls.Components.ConditionConstruction.ViewModels
{
    /// <summary>
    /// View model behind the legacy condition construction control. Its own state is the three
    /// command properties, the master list and the saved-condition dictionary. Everything else it
    /// needs arrives through the internal Func properties, which the host assigns: the node tree,
    /// the open entity, the built conditions and the preset nodes. Two static tables drive every
    /// conversion. SearchConditionOperator pairs each new operator with a legacy ComparingOperator,
    /// one to one. SearchConditionTypeMapper maps a field's unique name to its legacy type, and
    /// many fields of different entities share one legacy value.
    /// </summary>
    public class LegacyConditionConstructionControlViewModel : ViewModelBase
    {
        /// <summary>
        /// Backing fields for the three command properties. Each is replaced as a whole by the
        /// matching Set...Command method and written only through its property setter, so the bound
        /// view is notified each time a new command object arrives.
        /// </summary>
        private ConfirmCommand _confirmCommand;
        private SaveConditionsCommand _saveConditionsCommand;
        private RemoveHistoryCommand _removeHistoryCommand;
        /// <summary>
        /// Backing field for ConditionConstructionMaster. The constructor fills it once from the
        /// static EntityDic, and after that it changes only through the public setter.
        /// </summary>
        private IList<ConditionConstructionMaster> _conditionConstructionMaster;
        /// <summary>
        /// Backing field for SavedConditions. It stays null until SetSavedCondition runs. Each call
        /// replaces the whole dictionary rather than merging into it, so a name that is missing
        /// from the newly passed DTOs is gone from the view afterwards.
        /// </summary>
        private Dictionary<string, IEnumerable<ConstructedCondition>> _savedConditions;

        // 検索する対象ノードを取得するための関数
        internal Func<IEnumerable<IConditionNode>> GetCollection { get; set; }

        // AllField単体Node名を取得するための関数
        internal Func<string> GetAllFieldNodeName { get; set; }

        // 開いているエンティティの名前を取得するための関数
        internal Func<string> GetOpenedEntityName { get; set; }

        // 開いているエンティティのAll field検索する対象ノードを取得するための関数
        internal Func<List<IConditionNode>> GetOpenedEntitiesAllFieldSearchTargetNodeList { get; set; }


        // 開いているエンティティのEntityNodeを取得する関数
        internal Func<EntityNode> GetOpenedEntityNodeFunction { get; set; }

        // 検索条件を取得するための関数
        internal Func<IEnumerable<ConstructedCondition>>
            GetConstructedConditions { get; set; }

        // プリセットのIConditionNodeのリストを取得するための関数
        internal Func<IEnumerable<IConditionNode>> GetPresetNodesFunction { get; set; }


        /// <summary>
        /// Creates the view model with no commands and no saved conditions. Before the view can
        /// search, save or list history, the host must call the Set...Command methods and
        /// SetSavedCondition and assign the Func properties.
        /// </summary>
        public LegacyConditionConstructionControlViewModel()
        {
            // EntityDic is static, so every instance gets a new List that holds the same shared
            // master objects. Changing one instance's list does not affect another's, but changing
            // a master object does. Building EntityDic itself throws during type initialisation if
            // two masters share a logical name, because ToDictionary rejects duplicate keys.
            ConditionConstructionMaster = EntityDic.Values.ToList();
        }
        #region プロパティ

        /// <summary>
        /// The setters go through MvvmLight's Set, which stores the value and raises
        /// PropertyChanged only when the new reference differs. That is why a command assigned
        /// after the view has bound still reaches the button.
        /// </summary>
        public ConfirmCommand ConfirmCommand
        {
            get { return _confirmCommand; }
            set { Set(ref _confirmCommand, value); }
        }

        /// <summary>
        /// Bound to the save button. SetSaveCommand assigns it, and until then the property is
        /// null.
        /// </summary>
        public SaveConditionsCommand SaveConditionsCommand
        {
            get { return _saveConditionsCommand; }
            set { Set(ref _saveConditionsCommand, value); }
        }

        /// <summary>
        /// Bound to the history delete action. SetDeleteHistoryCommand assigns it and passes the
        /// caller's delegate through unchanged.
        /// </summary>
        public RemoveHistoryCommand RemoveHistoryCommand
        {
            get { return _removeHistoryCommand; }
            set { Set(ref _removeHistoryCommand, value); }
        }

        /// <summary>
        /// The condition masters offered by the control, one per logical name held in EntityDic.
        /// </summary>
        public IList<ConditionConstructionMaster> ConditionConstructionMaster
        {
            get { return _conditionConstructionMaster; }
            set { Set(ref _conditionConstructionMaster, value); }
        }

        /// <summary>
        /// Saved search conditions keyed by SearchConditionName, each value being the list rebuilt
        /// from that DTO's free items. A list entry is null when no entity was open during
        /// conversion, because ConvertFreeItemToConstructedCondition returns null in that case.
        /// </summary>
        public Dictionary<string, IEnumerable<ConstructedCondition>> SavedConditions
        {
            get { return _savedConditions; }
            set { Set(ref _savedConditions, value); }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 検索確定ボタンで使用するコマンドを作成
        /// </summary>
        /// <param name="confirmAction">検索確定時の処理</param>
        internal void SetConfirmCommand(Action<SearchConditionDTO> confirmAction)
        {
            // The execute delegate receives the command's conditions argument but does not use it,
            // and confirmAction is always invoked with null. The can-execute delegate always
            // returns true, so the button is never disabled by this command. A handler that needs
            // the current conditions has to fetch them itself, for example through GetConditions.
            ConfirmCommand = new ConfirmCommand(
                conditions =>
                {
                    // The log entry is written before confirmAction runs, so it appears even if
                    // the action throws.
                    Loggers.Shared.Information("画面[検索窓]操作[検索実行");
                    // When confirmAction is null, the null-conditional call makes the command a
                    // logging-only no-op instead of throwing.
                    confirmAction?.Invoke(null);
                }, () => true);
        }

        /// <summary>
        /// 検索条件保存ボタンで使用するコマンドを作成
        /// </summary>
        /// <param name="action">検索条件保存時処理</param>
        internal void SetSaveCommand(Action<SearchConditionDTO> action)
        {
            // The command passes its delegate two arguments: the name typed for the saved
            // condition and the built conditions. Both flow into CreateSearchConditionDto with
            // isSave set. On this path, all-field and Empty/NotEmpty conditions keep their stored
            // form instead of being expanded as the search path expands them, so they reload as
            // the user entered them.
            SaveConditionsCommand = new SaveConditionsCommand(
                (saveText, conditions) =>
                {
                    // The saved name goes into the log entry exactly as typed; a null saveText
                    // concatenates as an empty string.
                    Loggers.Shared.Information("画面[検索窓]操作[検索条件を保存(" + saveText + ")]");
                    // If action is null, the null-conditional call short-circuits and its argument
                    // is never evaluated, so the DTO is not built at all. Conversion errors, such
                    // as the ArgumentOutOfRangeException from CreateFreeItems, therefore surface
                    // only when a handler is attached.
                    action?.Invoke(this.CreateSearchConditionDto(saveText, conditions, isSave: true));
                }, () => true);
        }

        /// <summary>
        /// 検索履歴削除ボタンで使用するコマンドを作成
        /// </summary>
        /// <param name="action">検索条件削除時処理</param>
        internal void SetDeleteHistoryCommand(Action<string> action)
        {
            // The delete command forwards its string argument to action unchanged, and its
            // can-execute always returns true. This view model does not touch SavedConditions on
            // delete. Refreshing the list afterwards is up to the caller, for example by calling
            // SetSavedCondition again with the remaining DTOs.
            RemoveHistoryCommand = new RemoveHistoryCommand(action, () => true);
        }

        /// <summary>
        /// 検索条件を取得する
        /// </summary>
        /// <returns>検索条件</returns>
        internal SearchConditionDTO GetConditions()
        {
            // GetConstructedConditions must be assigned before this runs; invoking an unassigned
            // delegate throws NullReferenceException.
            var conditions = GetConstructedConditions();
            // A null result means nothing was built and yields
            // SearchConditionDTO.CreateDefaultCondition rather than a DTO with an empty free-item
            // list. An empty but non-null sequence takes the else branch and produces a DTO whose
            // free items are empty, or null when the all-field node list is unavailable.
            if (conditions == null)
            {
                return SearchConditionDTO.CreateDefaultCondition();
            }
            else
            {
                // A search carries an empty name and passes isSave false, which turns on the
                // expansions in CreateFreeItems. An all-field condition fans out over every string
                // node of the open entity, and Empty or NotEmpty on a string field gains an extra
                // empty-string item.
                return CreateSearchConditionDto(string.Empty, conditions, isSave: false);
            }
        }

        #endregion

        #region 旧検索条件作成処理

        /// <summary>
        /// 検索条件作成
        /// </summary>
        /// <param name="saveText">検索条件テキスト</param>
        /// <param name="parameters">検索条件リスト</param>
        /// <returns>検索条件</returns>
        private SearchConditionDTO CreateSearchConditionDto(string saveText,
            IEnumerable<ConstructedCondition> parameters,
            bool isSave = false)
        {
            // Only the name and the free items vary. Every other filter is pinned to its All
            // value, the target to EntityName, the segment to EntityName and the entity to an
            // empty SimpleComponentDTO, so the whole search is expressed through freeItems.
            // freeItems is null when CreateFreeItems stops early because the all-field node list
            // was unavailable.
            return new SearchConditionDTO(
                searchConditionName: saveText,
                target: SearchTarget.EntityName,
                entity: new SimpleComponentDTO(),
                segment: ComponentType.EntityName,
                allFieldWord: string.Empty,
                userStatuses: UserStatuses.All,
                servingStatus: UserStatuses.All,
                deliveryStatus: UserStatuses.All,
                approvalStatuses: ApprovalStatuses.All,
                adTypes: AdTypes.All,
                carrierNames: CarrierNames.All,
                addStatus: UserStatuses.All,
                urlApprovalStatus: ApprovalStatuses.All,
                matchType: KeywordMatchTypes.All,
                freeItems: this.CreateFreeItems(parameters, isSave)
                );
        }

        /// <summary>
        /// 旧検索条件の条件リストを取得する
        /// </summary>
        /// <param name="parameters">検索条件リスト</param>
        /// <returns>条件</returns>
        private List<SearchConditionFreeItemDTO> CreateFreeItems(IEnumerable<ConstructedCondition> parameters, bool isSave)
        {
            // 開いているEntityNodeを取得
            var openedEntityNode = this.GetOpenedEntityNodeFunction();
            // With no entity open, a search produces an empty free-item list. A save continues
            // with an empty unique name, so its conditions are still written. GetOrConditions
            // returns nothing for an empty name, though, so bracketed OR groups are left out of
            // such a save while single items and all-field items are kept.
            if (openedEntityNode == null && !isSave)
            {
                return new List<SearchConditionFreeItemDTO>();
            }

            // 開いているEntityの名前を取得
            string openedEntityNodeUniqueName = string.IsNullOrEmpty(openedEntityNode?.UniqueName)
                ? string.Empty
                : openedEntityNode.UniqueName;


            // 検索文字列リストの作成
            var conditions = new List<SearchConditionFreeItemDTO>();
            // Each parameter adds zero or more free items, in order. The legacy side reads the
            // list as one flat sequence, so the order here becomes the order of the stored
            // conditions and of any START/END brackets around them.
            foreach (var parameter in parameters)
            {
                // An all-field condition has no single node, so it takes its own route and is
                // never checked against SearchConditionTypeMapper. That route differs completely
                // between saving and searching.
                if (parameter.TargetIsAllField)
                {
                    // When saving, the whole all-field condition becomes one AllField item whose
                    // text holds its search values joined by line breaks. A missing operator type
                    // is replaced by the enum's default value before the lookup in
                    // ConvertOperator, so a default that is absent from SearchConditionOperator
                    // throws KeyNotFoundException there.
                    if (isSave)
                    {
                        // 保存の場合
                        conditions.Add(new SearchConditionFreeItemDTO(
                            DBAccess.DTO.SearchConditionType.AllField,
                            ConvertOperator(parameter.SearchConditionType.GetValueOrDefault()),
                            ConvertArrayToText(parameter.GetSearchValues(openedEntityNodeUniqueName)))
                        {
                            // This flag is what NormalizationFreeItems checks to pass the item
                            // through untouched, and what ConvertFreeItemToConstructedCondition
                            // checks to rebuild an AllFieldNode on reload. IsInvalidData treats an
                            // AllField item without the flag as invalid.
                            IsAllWordsSearch = true
                        });
                    }
                    else
                    {
                        // 全フィールド対象ノードのリストを取得
                        var searchNodes = GetOpenedEntitiesAllFieldSearchTargetNodeList();
                        // For a search, the all-field condition becomes one condition per node of
                        // the open entity whose group type is String. The candidate nodes come
                        // from GetOpenedEntitiesAllFieldSearchTargetNodeList, which the host must
                        // have assigned.
                        if (searchNodes == null)
                        {
                            // A null node list ends the whole method with null and discards the
                            // items already gathered for earlier parameters.
                            // CreateSearchConditionDto then passes that null on as freeItems.
                            return null;
                        }

                        // StartsWith and EndsWith are emitted as plain consecutive items with no
                        // bracket. Every other operator is bracketed by GetOrConditions, so a
                        // match in any one string field is enough. Example: a StartsWith condition
                        // over three string nodes yields three items, while an Equal condition
                        // over the same three nodes yields five, namely START, three items and
                        // END.
                        if (parameter.SearchConditionType == SearchConditionType.EndsWith
                            || parameter.SearchConditionType == SearchConditionType.StartsWith)
                        {
                            // 「から始まる」が含まれる場合は、or検索ではなくてand検索を利用
                            conditions.AddRange(searchNodes
                                .Where(x => x.SearchConditionGroupType == SearchConditionGroupType.String)
                                .Select(
                                    x =>
                                        this.CreateSearchConditionFreeItemDto(
                                            new ConstructedCondition(
                                                x, parameter.SearchConditionType,
                                                parameter.GetSearchValues(openedEntityNode.UniqueName), false,
                                                false), openedEntityNodeUniqueName)));
                        }
                        else
                        {
                            // The per-node conditions are created with targetIsAllField and
                            // isInvalid both false, so each one converts like an ordinary field
                            // condition, and the bracket markers take the all-field condition's
                            // operator. These nodes are not checked against
                            // SearchConditionTypeMapper. One that is missing gets the fixed
                            // fallback type in CreateSearchConditionFreeItemDto instead of raising
                            // the error thrown for ordinary fields below.
                            conditions.AddRange(this.GetOrConditions(parameter.SearchConditionType,
                                searchNodes
                                    .Where(x => x.SearchConditionGroupType == SearchConditionGroupType.String)
                                    .Select(x => new ConstructedCondition(
                                        x, parameter.SearchConditionType,
                                        parameter.GetSearchValues(openedEntityNode.UniqueName), false, false)).ToList(),
                                openedEntityNodeUniqueName));

                        }


                    }
                }
                else
                {

                    // 検索タイプマッピングに存在しないものはエラー。
                    if (!SearchConditionTypeMapper.ContainsKey(parameter.ConditionNode.UniqueName))
                    {
                        // A field missing from SearchConditionTypeMapper stops the conversion with
                        // ArgumentOutOfRangeException, whose parameter name is the field's unique
                        // name. Nothing gathered so far is returned, and neither GetConditions nor
                        // the save command's delegate catches the exception, so it reaches whoever
                        // started the conversion.
                        throw new ArgumentOutOfRangeException(parameter.ConditionNode.UniqueName, "SearchConditionTypeMapperに定義されていない検索フィールド");
                    }


                    // A condition with OR alternatives is bracketed as a unit. Only the items
                    // built from OrConditions are emitted, not the condition's own values, and the
                    // markers use this condition's operator. Comparing the result of ?. with true
                    // treats a null OrConditions the same as an empty one.
                    if (parameter.OrConditions?.Any() == true)
                    {
                        // 条件間でOR検索条件が含まれている場合は、間にStartOR/EndOR文字列をいれる。
                        conditions.AddRange(this.GetOrConditions(parameter, openedEntityNodeUniqueName));

                    }
                    else
                    {
                        // The Empty/NotEmpty rewrites apply only to searches on string fields.
                        // Saved conditions keep the single item, so they reload as the operator
                        // the user picked rather than as the expanded form.
                        if (!isSave && parameter.ConditionNode.SearchConditionGroupType == SearchConditionGroupType.String)
                        {
                            // Only the two emptiness operators are rewritten. Every other operator
                            // on a string field takes the single-item path after the switch.
                            switch (parameter.SearchConditionType)
                            {
                                // Empty becomes a bracketed OR of the original Empty item and an
                                // Equal item whose value is an empty string, so a field holding an
                                // empty string matches as well as a field with no value.
                                case SearchConditionType.Empty:
                                    // itemのIs Blankが含まれれているものは、Is Blank or 空文字含む検索に変更する。
                                    conditions.AddRange(this.GetOrConditionsForEmpty(parameter, openedEntityNodeUniqueName));
                                    // continue skips the single-item Add at the end of the branch,
                                    // which would otherwise emit the Empty item a second time
                                    // outside the bracket.
                                    continue;
                                // NotEmpty becomes two unbracketed items: the original NotEmpty
                                // item and an EndsWith item whose value is an empty string.
                                case SearchConditionType.NotEmpty:
                                    // Is Not Blank指定は空を参照するように設定したうえでand条件検索に変更する。
                                    conditions.AddRange(this.GetAndConditionsForNotEmpty(parameter, openedEntityNodeUniqueName));
                                    // As with Empty, continue keeps the unrewritten item from
                                    // being added a second time at the end of the branch.
                                    continue;
                                // Operators other than Empty and NotEmpty leave the switch and
                                // reach the single-item Add below.
                                default:
                                    break;
                            }

                        }
                        // One condition gives one item: its mapped legacy type, its converted
                        // operator and its values joined by line breaks.
                        // CreateSearchConditionFreeItemDto returns null when the condition has no
                        // operator, and that result is added to the list as it is.
                        conditions.Add(this.CreateSearchConditionFreeItemDto(parameter, openedEntityNodeUniqueName));
                    }
                }
            }

            // On this path the list itself is never null. A null result comes only from the early
            // return taken when the all-field node list is unavailable.
            return conditions;
        }

        /// <summary>
        /// 検索条件フリーアイテムを作成
        /// </summary>
        /// <param name="condition">検索条件</param>
        /// <returns>検索条件フリーアイテム</returns>
        private SearchConditionFreeItemDTO CreateSearchConditionFreeItemDto(ConstructedCondition condition,
            string openedEntityNodeUniqueName)
        {

            // A condition without an operator cannot be converted, because ConvertOperator needs a
            // value. Such a condition yields null instead of an item, and callers put that null
            // into their lists.
            if (!condition.SearchConditionType.HasValue)
            {
                return null;
            }
            // 検索タイプマッピングに存在するものは、別変数に代入する
            var legacyType = SearchConditionTypeMapper.ContainsKey(condition.ConditionNode.UniqueName)
                                 ? SearchConditionTypeMapper[condition.ConditionNode.UniqueName]
                                 : (DBAccess.DTO.SearchConditionType)0x20191;

            // The legacy type is looked up in SearchConditionTypeMapper by unique name, or is the
            // fixed fallback value from the expression above when the name is unknown. The text is
            // every converted search value for the open entity, joined by ConvertArrayToText with
            // Environment.NewLine.
            return new SearchConditionFreeItemDTO(
                legacyType,
                ConvertOperator(condition.SearchConditionType.Value),
                ConvertArrayToText(
                    condition.GetSearchValues(openedEntityNodeUniqueName).Select(
                        x =>
                        {
                            // Flag fields are stored as numbers, not as the words shown. The
                            // number is chosen from the first entry of SearchValues rather than
                            // from the element x being mapped, so every element of a flag
                            // condition becomes the same number. Example: with TrueText "On",
                            // TrueValue 1 and FalseValue 0, SearchValues ["On"] gives "1" and
                            // ["Off"] gives "0". ConvertFreeItemToConstructedCondition reverses
                            // this on reload.
                            if (condition.ConditionNode.NodeType == NodeType.FlagField
                                && condition.SearchValues != null && condition.SearchValues.Any())
                            {
                                // フラグフィールドは文言から数値に変換
                                var flagFieldNode = (FlagFieldNode)condition.ConditionNode;
                                return (flagFieldNode.TrueText == condition.SearchValues[0]
                                        ? flagFieldNode.TrueValue
                                        : flagFieldNode.FalseValue).ToString();
                            }
                            // Applies to a preset node whose legacy type equals the value that
                            // SearchConditionTypeMapper assigns to the key
                            // PresetNode_DuplicationKeyword. Every value of such a condition is
                            // written as "0", whatever the preset node supplied.
                            if (condition.ConditionNode.NodeType == NodeType.Preset
                                && (int)legacyType == 0x90002)
                            {
                                return "0";
                            }
                            // Any other node keeps the value returned by GetSearchValues for the
                            // open entity unchanged.
                            return x;
                        })
                        .ToArray())
                );

        }

        /// <summary>
        /// 入力値が空のor条件リストを作成する
        /// </summary>
        /// <param name="condition">条件</param>
        /// <param name="openedEntityNodeUniqueName">ユニーク名</param>
        /// <returns>空条件を含めたor条件リスト</returns>
        private List<SearchConditionFreeItemDTO> GetOrConditionsForEmpty(
            ConstructedCondition condition,
            string openedEntityNodeUniqueName)
        {
            // Builds the two alternatives that the Empty rewrite brackets. The first is the
            // original condition. The second is a copy on the same node with operator Equal and a
            // single empty-string value, keeping the original's targetIsAllField and isInvalid.
            var conditions = new List<ConstructedCondition>
                                 {
                                     condition,
                                     new ConstructedCondition(condition.ConditionNode,
                                                                              SearchConditionType.Equal,
                                                                              new[] { string.Empty },
                                                                              condition.TargetIsAllField,
                                                                              condition.IsInvalid)
                                 };
            // The markers use the original condition's type, which is Empty, so one field gives
            // four items: START, the Empty item, the Equal item and END. An empty unique name
            // makes GetOrConditions return an empty list, which drops the condition from the
            // search entirely.
            return this.GetOrConditions(condition.SearchConditionType, conditions, openedEntityNodeUniqueName);
        }

        /// <summary>
        /// Rewrite used by CreateFreeItems for NotEmpty on string fields during a search. It
        /// returns the original NotEmpty item followed by an EndsWith item whose value is the empty
        /// string, with no START/END bracket around them. Unlike the Empty rewrite, it never checks
        /// the unique name, so it emits both items even when that name is empty. Both items always
        /// have an operator here, since the caller reaches this method only for NotEmpty.
        /// </summary>
        private List<SearchConditionFreeItemDTO> GetAndConditionsForNotEmpty(
            ConstructedCondition condition,
            string openedEntityNodeUniqueName)
        {
            // Both items go through the same converter as ordinary items, so they carry the
            // field's mapped legacy type and differ only in operator and value.
            var conditions = new List<SearchConditionFreeItemDTO>
                             {
                                 this.CreateSearchConditionFreeItemDto(condition, openedEntityNodeUniqueName),
                                 // 空を返すようにする
                                 this.CreateSearchConditionFreeItemDto(new ConstructedCondition(condition.ConditionNode,
                                                                              SearchConditionType.EndsWith,
                                                                              new[] { string.Empty },
                                                                              condition.TargetIsAllField,
                                                                              condition.IsInvalid),
                                     openedEntityNodeUniqueName)
                             };
            return conditions;
        }

        /// <summary>
        /// OR検索条件を作成する
        /// </summary>
        /// <param name="condition">条件</param>
        /// <param name="openedEntityNodeUniqueName">ユニーク名</param>
        /// <returns>OR検索条件</returns>
        private List<SearchConditionFreeItemDTO> GetOrConditions(
            ConstructedCondition condition,
            string openedEntityNodeUniqueName)
        {
            // Brackets a condition's own OR alternatives. The caller has already checked that
            // OrConditions is not empty. ToList takes a snapshot so the overload below can test
            // the list and enumerate it again without re-running a deferred query.
            return this.GetOrConditions(condition.SearchConditionType, condition.OrConditions.ToList(),
                openedEntityNodeUniqueName);
        }

        /// <summary>
        /// OR検索条件を作成する
        /// </summary>
        /// <param name="searchConditionType">SearchConditionType</param>
        /// <param name="orConditions">OrConditions</param>
        /// <param name="openedEntityNodeUniqueName">ユニーク名</param>
        /// <returns>OR検索条件</returns>
        private List<SearchConditionFreeItemDTO> GetOrConditions(SearchConditionType? searchConditionType,
            List<ConstructedCondition> orConditions,
            string openedEntityNodeUniqueName)
        {
            // Four cases give an empty result: a null list, an empty list, no operator for the
            // markers, and an empty unique name for the open entity. The last case means that a
            // save without an open entity drops every bracketed group, while single items are
            // still written.
            if (orConditions == null || !orConditions.Any() || !searchConditionType.HasValue || string.IsNullOrEmpty(openedEntityNodeUniqueName))
            {
                return new List<SearchConditionFreeItemDTO>();
            }


            // The START marker has type FullSurroundings and text "START", and takes its operator
            // from the grouping condition. NormalizationFreeItems recognises markers by that type
            // alone and flips in and out of a group on each marker it meets.
            var conditions = new List<SearchConditionFreeItemDTO>
                             {
                                 new SearchConditionFreeItemDTO(
                                     DBAccess.DTO.SearchConditionType.FullSurroundings,
                                     ConvertOperator(searchConditionType.Value),
                                     "START")
                             };

            // Each alternative is converted on its own, so alternatives on different fields keep
            // their own legacy types. An alternative without an operator adds a null entry inside
            // the bracket.
            conditions.AddRange(orConditions.Select(x => this.CreateSearchConditionFreeItemDto(x, openedEntityNodeUniqueName)));
            // The END marker mirrors START, so a group of n alternatives yields n + 2 items. For n
            // = 2 that is START, item, item, END.
            conditions.Add(new SearchConditionFreeItemDTO(
                DBAccess.DTO.SearchConditionType.FullSurroundings,
                ConvertOperator(searchConditionType.Value),
                "END"));

            return conditions;
        }

        /// <summary>
        /// キーボード入力した文字列を検索条件向けの文字列に変換する
        /// </summary>
        private static string ConvertArrayToText(string[] searchValuesList)
        {
            // Joins the search values with Environment.NewLine, which is CR LF on Windows. A null
            // array and an empty array both give the empty string. Example: ["a", "b"] becomes
            // "a\r\nb". The reload path splits on CR and LF and drops blank pieces, so empty
            // values do not survive a round trip.
            return searchValuesList == null ? string.Empty : string.Join(Environment.NewLine, searchValuesList);
        }

        /// <summary>
        /// 旧検索条件のオペレータに変換する
        /// </summary>
        /// <param name="searchConditionType">ComparingOperator</param>
        /// <returns>旧検索条件のオペレータ</returns>
        private static ComparingOperator ConvertOperator(SearchConditionType searchConditionType)
        {
            // Indexes SearchConditionOperator directly, so an operator type missing from that
            // table throws KeyNotFoundException. The table maps one to one, which is what lets
            // ConvertFreeItemToConstructedCondition recover the new type by searching the values
            // with First.
            return SearchConditionOperator[searchConditionType];
        }
        #endregion

        #region 旧検索条件データ作成処理

        /// <summary>
        /// 検索条件定義の辞書
        /// </summary>
        private static readonly Dictionary<SearchConditionType, ComparingOperator> SearchConditionOperator =
            new Dictionary
                <SearchConditionType, ComparingOperator>
            {
                {
                    SearchConditionType.Equal,
                    ComparingOperator.Equal
                },
                {
                    SearchConditionType.NotEqual,
                    ComparingOperator.NotEqual
                },
                {
                    SearchConditionType.BeingIncluded,
                    ComparingOperator.BeingIncluded
                },
                {
                    SearchConditionType.NotInclude,
                    ComparingOperator.NotInclude
                },
                {
                    SearchConditionType.WhenGreaterThanOrEqualTo,
                    ComparingOperator.WhenGreaterThanOrEqualTo
                },
                {
                    SearchConditionType.WhenLessThanOrEqualTo,
                    ComparingOperator.WhenLessThanOrEqualTo
                },
                {
                    SearchConditionType.Between,
                    ComparingOperator.Between
                },
                {
                    SearchConditionType.StartsWith,
                    ComparingOperator.StartsWith
                },
                {
                    SearchConditionType.EndsWith,
                    ComparingOperator.EndsWith
                },
                {
                    SearchConditionType.NotEmpty,
                    ComparingOperator.NotEmpty
                },
                {
                    SearchConditionType.Empty,
                    ComparingOperator.Empty
                }
            };


        #region 単一転換項目対応


        /// <summary>
        /// 新旧検索条件のマッピング
        /// </summary>    
        private static readonly Dictionary<string, DBAccess.DTO.SearchConditionType> SearchConditionTypeMapper
            = new Dictionary<string, DBAccess.DTO.SearchConditionType>()
            {
                { "PresetNode_PreUpload", (DBAccess.DTO.SearchConditionType)0x90001 },
                { "PresetNode_DuplicationKeyword", (DBAccess.DTO.SearchConditionType)0x90002 },
                { "PresetNode_ErrorStatus", (DBAccess.DTO.SearchConditionType)0x90003 },
                { "PresetNode_Disapproved", (DBAccess.DTO.SearchConditionType)0x90004 },
                { "PresetNode_Restricted", (DBAccess.DTO.SearchConditionType)0x90005 },
                { "AllFieldNodeUniqueName", DBAccess.DTO.SearchConditionType.AllField },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameCampaignName, (DBAccess.DTO.SearchConditionType)0x20011 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameUserStatus, (DBAccess.DTO.SearchConditionType)0x40001 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameServingStatus, (DBAccess.DTO.SearchConditionType)0x40012 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameStartDate, (DBAccess.DTO.SearchConditionType)0x30001 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameEndDate, (DBAccess.DTO.SearchConditionType)0x30002 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameAmount, (DBAccess.DTO.SearchConditionType)0x10012 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameBiddingStrategyType, (DBAccess.DTO.SearchConditionType)0x40013 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameBiddingStrategyName, (DBAccess.DTO.SearchConditionType)0x20211 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameDesktopBidMultiplier, (DBAccess.DTO.SearchConditionType)0x10022 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameBidMultiplier, (DBAccess.DTO.SearchConditionType)0x10013 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameTabletBidMultiplier, (DBAccess.DTO.SearchConditionType)0x10021 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameNetworkCoverageType, (DBAccess.DTO.SearchConditionType)0x40015 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNamePositiveGeoTargetType, (DBAccess.DTO.SearchConditionType)0x40017 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameNegativeGeoTargetType, (DBAccess.DTO.SearchConditionType)0x40018 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameCampaignType, (DBAccess.DTO.SearchConditionType)0x40020 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameAppStore, (DBAccess.DTO.SearchConditionType)0x40055 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameAppId, (DBAccess.DTO.SearchConditionType)0x20056 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameTrackingUrl, (DBAccess.DTO.SearchConditionType)0x20203 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameReviewTrackingUrl, (DBAccess.DTO.SearchConditionType)0x20223 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameCustomParameters, (DBAccess.DTO.SearchConditionType)0x20204 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameReviewCustomParameters, (DBAccess.DTO.SearchConditionType)0x20224 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameUrlApprovalStatus, (DBAccess.DTO.SearchConditionType)0x40002 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameDisapprovalReasonCodes, (DBAccess.DTO.SearchConditionType)0x20208 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameCampaignId, (DBAccess.DTO.SearchConditionType)0x20228 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameCampaignTrackId, (DBAccess.DTO.SearchConditionType)0x20229 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameBiddingStrategyId, (DBAccess.DTO.SearchConditionType)0x20241 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameTargetAll, (DBAccess.DTO.SearchConditionType)0x40004 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNamePageFeedIds, (DBAccess.DTO.SearchConditionType)0x20013 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameStandardBidCeiling, (DBAccess.DTO.SearchConditionType)0x10015 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameTargetCpa, (DBAccess.DTO.SearchConditionType)0x10113 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameTargetRoas, (DBAccess.DTO.SearchConditionType)0x10112 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameDasUseUrlsType, (DBAccess.DTO.SearchConditionType)0x40207 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameDomain, (DBAccess.DTO.SearchConditionType)0x20271 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameTargetImpressionShareLocation, (DBAccess.DTO.SearchConditionType)0x40208 },
                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameTargetImpressionShare, (DBAccess.DTO.SearchConditionType)0x10202 },
                { ConditionEntityTypeCollection.Instance.AdGroup.LogicalNameCampaignName, (DBAccess.DTO.SearchConditionType)0x20011 },
                { ConditionEntityTypeCollection.Instance.AdGroup.LogicalNameAdGroupName, (DBAccess.DTO.SearchConditionType)0x20031 },
                { ConditionEntityTypeCollection.Instance.AdGroup.LogicalNameUserStatus, (DBAccess.DTO.SearchConditionType)0x40001 },
                { ConditionEntityTypeCollection.Instance.AdGroup.LogicalNameMaxCpc, (DBAccess.DTO.SearchConditionType)0x10032 },
                { ConditionEntityTypeCollection.Instance.AdGroup.LogicalNameBiddingStrategyType, (DBAccess.DTO.SearchConditionType)0x40013 },
                { ConditionEntityTypeCollection.Instance.AdGroup.LogicalNameBiddingStrategyName, (DBAccess.DTO.SearchConditionType)0x20211 },
                { ConditionEntityTypeCollection.Instance.AdGroup.LogicalNameTargetCpa, (DBAccess.DTO.SearchConditionType)0x10113 },
                { ConditionEntityTypeCollection.Instance.AdGroup.LogicalNameTargetRoas, (DBAccess.DTO.SearchConditionType)0x10112 },
                { ConditionEntityTypeCollection.Instance.AdGroup.LogicalNameDesktopBidMultiplier, (DBAccess.DTO.SearchConditionType)0x10022 },
                { ConditionEntityTypeCollection.Instance.AdGroup.LogicalNameBidMultiplier, (DBAccess.DTO.SearchConditionType)0x10033 },
                { ConditionEntityTypeCollection.Instance.AdGroup.LogicalNameTabletBidMultiplier, (DBAccess.DTO.SearchConditionType)0x10021 },
                { ConditionEntityTypeCollection.Instance.AdGroup.LogicalNameAdServingOptimizationStatus, (DBAccess.DTO.SearchConditionType)0x40035 },
                { ConditionEntityTypeCollection.Instance.AdGroup.LogicalNameTrackingUrl, (DBAccess.DTO.SearchConditionType)0x20203 },
                { ConditionEntityTypeCollection.Instance.AdGroup.LogicalNameReviewTrackingUrl, (DBAccess.DTO.SearchConditionType)0x20223 },
                { ConditionEntityTypeCollection.Instance.AdGroup.LogicalNameCustomParameters, (DBAccess.DTO.SearchConditionType)0x20204 },
                { ConditionEntityTypeCollection.Instance.AdGroup.LogicalNameReviewCustomParameters, (DBAccess.DTO.SearchConditionType)0x20224 },
                { ConditionEntityTypeCollection.Instance.AdGroup.LogicalNameTargetAll, (DBAccess.DTO.SearchConditionType)0x40004 },
                { ConditionEntityTypeCollection.Instance.AdGroup.LogicalNameUrlApprovalStatus, (DBAccess.DTO.SearchConditionType)0x40002 },
                { ConditionEntityTypeCollection.Instance.AdGroup.LogicalNameDisapprovalReasonCodes, (DBAccess.DTO.SearchConditionType)0x20208 },
                { ConditionEntityTypeCollection.Instance.AdGroup.LogicalNameCampaignId, (DBAccess.DTO.SearchConditionType)0x20228 },
                { ConditionEntityTypeCollection.Instance.AdGroup.LogicalNameAdGroupId, (DBAccess.DTO.SearchConditionType)0x20230 },
                { ConditionEntityTypeCollection.Instance.AdGroup.LogicalNameCampaignTrackId, (DBAccess.DTO.SearchConditionType)0x20229 },
                { ConditionEntityTypeCollection.Instance.AdGroup.LogicalNameAdGroupTrackId, (DBAccess.DTO.SearchConditionType)0x20231 },
                { ConditionEntityTypeCollection.Instance.AdGroup.LogicalNameBiddingStrategyId, (DBAccess.DTO.SearchConditionType)0x20241 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameCampaignName, (DBAccess.DTO.SearchConditionType)0x20011 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameAdGroupName, (DBAccess.DTO.SearchConditionType)0x20031 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameAdName, (DBAccess.DTO.SearchConditionType)0x20051 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameUserStatus, (DBAccess.DTO.SearchConditionType)0x40001 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameType, (DBAccess.DTO.SearchConditionType)0x40053 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameHeadline1, (DBAccess.DTO.SearchConditionType)0x20059 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameHeadline2, (DBAccess.DTO.SearchConditionType)0x20060 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameHeadline3, (DBAccess.DTO.SearchConditionType)0x20270 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameDescription1, (DBAccess.DTO.SearchConditionType)0x20055 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameDescription2, (DBAccess.DTO.SearchConditionType)0x20058 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameDisplayUrl, (DBAccess.DTO.SearchConditionType)0x20053 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNamePath1, (DBAccess.DTO.SearchConditionType)0x20062 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNamePath2, (DBAccess.DTO.SearchConditionType)0x20063 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameUrl, (DBAccess.DTO.SearchConditionType)0x20052 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameAdvancedUrl, (DBAccess.DTO.SearchConditionType)0x20201 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameAdvancedMobileUrl, (DBAccess.DTO.SearchConditionType)0x20202 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameTrackingUrl, (DBAccess.DTO.SearchConditionType)0x20203 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameCustomParameters, (DBAccess.DTO.SearchConditionType)0x20204 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameDevicePreference, (DBAccess.DTO.SearchConditionType)0x40054 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameAppStore, (DBAccess.DTO.SearchConditionType)0x40055 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameAppId, (DBAccess.DTO.SearchConditionType)0x20056 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameApprovalStatus, (DBAccess.DTO.SearchConditionType)0x40052 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameDisapprovalReasonCodes, (DBAccess.DTO.SearchConditionType)0x20057 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameCampaignId, (DBAccess.DTO.SearchConditionType)0x20228 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameAdGroupId, (DBAccess.DTO.SearchConditionType)0x20230 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameAdId, (DBAccess.DTO.SearchConditionType)0x20232 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameCampaignTrackId, (DBAccess.DTO.SearchConditionType)0x20229 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameAdGroupTrackId, (DBAccess.DTO.SearchConditionType)0x20231 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameAdTrackId, (DBAccess.DTO.SearchConditionType)0x20233 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadline1, (DBAccess.DTO.SearchConditionType)0x20272 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadlineLocation1, (DBAccess.DTO.SearchConditionType)0x40209 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadline2, (DBAccess.DTO.SearchConditionType)0x20273 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadlineLocation2, (DBAccess.DTO.SearchConditionType)0x40210 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadline3, (DBAccess.DTO.SearchConditionType)0x20274 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadlineLocation3, (DBAccess.DTO.SearchConditionType)0x40211 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadline4, (DBAccess.DTO.SearchConditionType)0x20275 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadlineLocation4, (DBAccess.DTO.SearchConditionType)0x40212 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadline5, (DBAccess.DTO.SearchConditionType)0x20276 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadlineLocation5, (DBAccess.DTO.SearchConditionType)0x40213 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadline6, (DBAccess.DTO.SearchConditionType)0x20277 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadlineLocation6, (DBAccess.DTO.SearchConditionType)0x40214 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadline7, (DBAccess.DTO.SearchConditionType)0x20278 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadlineLocation7, (DBAccess.DTO.SearchConditionType)0x40215 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadline8, (DBAccess.DTO.SearchConditionType)0x20279 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadlineLocation8, (DBAccess.DTO.SearchConditionType)0x40216 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadline9, (DBAccess.DTO.SearchConditionType)0x20280 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadlineLocation9, (DBAccess.DTO.SearchConditionType)0x40217 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadline10, (DBAccess.DTO.SearchConditionType)0x20281 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadlineLocation10, (DBAccess.DTO.SearchConditionType)0x40218 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadline11, (DBAccess.DTO.SearchConditionType)0x20282 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadlineLocation11, (DBAccess.DTO.SearchConditionType)0x40219 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadline12, (DBAccess.DTO.SearchConditionType)0x20283 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadlineLocation12, (DBAccess.DTO.SearchConditionType)0x40220 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadline13, (DBAccess.DTO.SearchConditionType)0x20284 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadlineLocation13, (DBAccess.DTO.SearchConditionType)0x40221 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadline14, (DBAccess.DTO.SearchConditionType)0x20285 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadlineLocation14, (DBAccess.DTO.SearchConditionType)0x40222 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadline15, (DBAccess.DTO.SearchConditionType)0x20286 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasHeadlineLocation15, (DBAccess.DTO.SearchConditionType)0x40223 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasDescription1, (DBAccess.DTO.SearchConditionType)0x20287 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasDescriptionLocation1, (DBAccess.DTO.SearchConditionType)0x40224 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasDescription2, (DBAccess.DTO.SearchConditionType)0x20288 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasDescriptionLocation2, (DBAccess.DTO.SearchConditionType)0x40225 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasDescription3, (DBAccess.DTO.SearchConditionType)0x20289 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasDescriptionLocation3, (DBAccess.DTO.SearchConditionType)0x40226 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasDescription4, (DBAccess.DTO.SearchConditionType)0x20290 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameRasDescriptionLocation4, (DBAccess.DTO.SearchConditionType)0x40227 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameCampaignName, (DBAccess.DTO.SearchConditionType)0x20011 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameAdGroupName, (DBAccess.DTO.SearchConditionType)0x20031 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameCampaignTrackId, (DBAccess.DTO.SearchConditionType)0x20229 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameAdGroupTrackId, (DBAccess.DTO.SearchConditionType)0x20231 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameText, (DBAccess.DTO.SearchConditionType)0x20071 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameUserStatus, (DBAccess.DTO.SearchConditionType)0x40001 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameDestinationUrl, (DBAccess.DTO.SearchConditionType)0x20072 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameReviewDestinationUrl, (DBAccess.DTO.SearchConditionType)0x20074 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameAdvancedUrl, (DBAccess.DTO.SearchConditionType)0x20201 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameReviewAdvancedUrl, (DBAccess.DTO.SearchConditionType)0x20221 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameAdvancedMobileUrl, (DBAccess.DTO.SearchConditionType)0x20202 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameReviewAdvancedMobileUrl, (DBAccess.DTO.SearchConditionType)0x20222 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameTrackingUrl, (DBAccess.DTO.SearchConditionType)0x20203 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameReviewTrackingUrl, (DBAccess.DTO.SearchConditionType)0x20223 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameCustomParameters, (DBAccess.DTO.SearchConditionType)0x20204 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameReviewCustomParameters, (DBAccess.DTO.SearchConditionType)0x20224 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameMaxCpc, (DBAccess.DTO.SearchConditionType)0x10072 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameMatchtype, (DBAccess.DTO.SearchConditionType)0x40072 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameApprovalStatus, (DBAccess.DTO.SearchConditionType)0x40073 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameDisapprovalReasonCodes, (DBAccess.DTO.SearchConditionType)0x20073 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameCampaignId, (DBAccess.DTO.SearchConditionType)0x20228 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameAdGroupId, (DBAccess.DTO.SearchConditionType)0x20230 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameCriterionId, (DBAccess.DTO.SearchConditionType)0x20234 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameCriterionTrackId, (DBAccess.DTO.SearchConditionType)0x20235 },
                { ConditionEntityTypeCollection.Instance.CampaignCriterion.LogicalNameCampaignName, (DBAccess.DTO.SearchConditionType)0x20011 },
                { ConditionEntityTypeCollection.Instance.CampaignCriterion.LogicalNameAdGroupName, (DBAccess.DTO.SearchConditionType)0x20031 },
                { ConditionEntityTypeCollection.Instance.CampaignCriterion.LogicalNameText, (DBAccess.DTO.SearchConditionType)0x20071 },
                { ConditionEntityTypeCollection.Instance.CampaignCriterion.LogicalNameMatchtype, (DBAccess.DTO.SearchConditionType)0x40072 },
                { ConditionEntityTypeCollection.Instance.CampaignCriterion.LogicalNameCampaignId, (DBAccess.DTO.SearchConditionType)0x20228 },
                { ConditionEntityTypeCollection.Instance.CampaignCriterion.LogicalNameAdGroupId, (DBAccess.DTO.SearchConditionType)0x20230 },
                { ConditionEntityTypeCollection.Instance.CampaignCriterion.LogicalNameCriterionId, (DBAccess.DTO.SearchConditionType)0x20234 },
                { ConditionEntityTypeCollection.Instance.CampaignSharedSet.LogicalNameCampaignName, (DBAccess.DTO.SearchConditionType)0x20011 },
                { ConditionEntityTypeCollection.Instance.CampaignSharedSet.LogicalNameSharedListName, (DBAccess.DTO.SearchConditionType)0x20121 },
                { ConditionEntityTypeCollection.Instance.CampaignSharedSet.LogicalNameCampaignId, (DBAccess.DTO.SearchConditionType)0x20228 },
                { ConditionEntityTypeCollection.Instance.CampaignSharedSet.LogicalNameSharedListId, (DBAccess.DTO.SearchConditionType)0x20240 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameCampaignName, (DBAccess.DTO.SearchConditionType)0x20011 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameAdGroupName, (DBAccess.DTO.SearchConditionType)0x20031 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameFeedAttributeTextValue, (DBAccess.DTO.SearchConditionType)0x20091 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameReviewFeedAttributeTextValue, (DBAccess.DTO.SearchConditionType)0x20096 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameFeedAttributeAdvancedUrlValue, (DBAccess.DTO.SearchConditionType)0x20205 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameReviewFeedAttributeAdvancedUrlValue, (DBAccess.DTO.SearchConditionType)0x20225 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameFeedAttributeAdvancedMobileUrlValue, (DBAccess.DTO.SearchConditionType)0x20206 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameReviewFeedAttributeAdvancedMobileUrlValue, (DBAccess.DTO.SearchConditionType)0x20226 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameFeedAttributeTrackingUrlValue, (DBAccess.DTO.SearchConditionType)0x20207 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameReviewFeedAttributeTrackingUrlValue, (DBAccess.DTO.SearchConditionType)0x20227 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameCustomParameters, (DBAccess.DTO.SearchConditionType)0x20204 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameReviewCustomParameters, (DBAccess.DTO.SearchConditionType)0x20224 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameDevicePreference, (DBAccess.DTO.SearchConditionType)0x40091 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameStartDate, (DBAccess.DTO.SearchConditionType)0x30091 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameEndDate, (DBAccess.DTO.SearchConditionType)0x30092 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameScheduling, (DBAccess.DTO.SearchConditionType)0x20094 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameCampaignId, (DBAccess.DTO.SearchConditionType)0x20228 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameAdGroupId, (DBAccess.DTO.SearchConditionType)0x20230 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameFeedItemId, (DBAccess.DTO.SearchConditionType)0x20236 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameCampaignTrackId, (DBAccess.DTO.SearchConditionType)0x20229 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameAdGroupTrackId, (DBAccess.DTO.SearchConditionType)0x20231 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameFeedItemTrackId, (DBAccess.DTO.SearchConditionType)0x20237 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameQuickLinkDescription1, (DBAccess.DTO.SearchConditionType)0x20266 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameReviewQuickLinkDescription1, (DBAccess.DTO.SearchConditionType)0x20267 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameQuickLinkDescription2, (DBAccess.DTO.SearchConditionType)0x20268 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameReviewQuickLinkDescription2, (DBAccess.DTO.SearchConditionType)0x20269 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameFormat, (DBAccess.DTO.SearchConditionType)0x40228 },
                { ConditionEntityTypeCollection.Instance.FeedItemQuickLink.LogicalNameUserStatus, (DBAccess.DTO.SearchConditionType)0x40001 },

                { ConditionEntityTypeCollection.Instance.FeedItemPhoneNumber.LogicalNameCampaignName, (DBAccess.DTO.SearchConditionType)0x20011 },
                { ConditionEntityTypeCollection.Instance.FeedItemPhoneNumber.LogicalNameAdGroupName, (DBAccess.DTO.SearchConditionType)0x20031 },
                { ConditionEntityTypeCollection.Instance.FeedItemPhoneNumber.LogicalNameFeedAttributePhoneValue, (DBAccess.DTO.SearchConditionType)0x20093 },
                { ConditionEntityTypeCollection.Instance.FeedItemPhoneNumber.LogicalNameReviewFeedAttributePhoneValue, (DBAccess.DTO.SearchConditionType)0x20098 },
                { ConditionEntityTypeCollection.Instance.FeedItemPhoneNumber.LogicalNameStartDate, (DBAccess.DTO.SearchConditionType)0x30091 },
                { ConditionEntityTypeCollection.Instance.FeedItemPhoneNumber.LogicalNameEndDate, (DBAccess.DTO.SearchConditionType)0x30092 },
                { ConditionEntityTypeCollection.Instance.FeedItemPhoneNumber.LogicalNameScheduling, (DBAccess.DTO.SearchConditionType)0x20094 },
                { ConditionEntityTypeCollection.Instance.FeedItemPhoneNumber.LogicalNameCampaignId, (DBAccess.DTO.SearchConditionType)0x20228 },
                { ConditionEntityTypeCollection.Instance.FeedItemPhoneNumber.LogicalNameAdGroupId, (DBAccess.DTO.SearchConditionType)0x20230 },
                { ConditionEntityTypeCollection.Instance.FeedItemPhoneNumber.LogicalNameFeedItemId, (DBAccess.DTO.SearchConditionType)0x20236 },
                { ConditionEntityTypeCollection.Instance.FeedItemPhoneNumber.LogicalNameCampaignTrackId, (DBAccess.DTO.SearchConditionType)0x20229 },
                { ConditionEntityTypeCollection.Instance.FeedItemPhoneNumber.LogicalNameAdGroupTrackId, (DBAccess.DTO.SearchConditionType)0x20231 },
                { ConditionEntityTypeCollection.Instance.FeedItemPhoneNumber.LogicalNameFeedItemTrackId, (DBAccess.DTO.SearchConditionType)0x20237 },
                { ConditionEntityTypeCollection.Instance.FeedItemPhoneNumber.LogicalNameFormat, (DBAccess.DTO.SearchConditionType)0x40228 },
                { ConditionEntityTypeCollection.Instance.FeedItemPhoneNumber.LogicalNameUserStatus, (DBAccess.DTO.SearchConditionType)0x40001 },

                { ConditionEntityTypeCollection.Instance.FeedItemCallout.LogicalNameCampaignName, (DBAccess.DTO.SearchConditionType)0x20011 },
                { ConditionEntityTypeCollection.Instance.FeedItemCallout.LogicalNameAdGroupName, (DBAccess.DTO.SearchConditionType)0x20031 },
                { ConditionEntityTypeCollection.Instance.FeedItemCallout.LogicalNameDevicePreference, (DBAccess.DTO.SearchConditionType)0x40091 },
                { ConditionEntityTypeCollection.Instance.FeedItemCallout.LogicalNameFeedAttributeCalloutValue, (DBAccess.DTO.SearchConditionType)0x20099 },
                { ConditionEntityTypeCollection.Instance.FeedItemCallout.LogicalNameReviewFeedAttributeCalloutValue, (DBAccess.DTO.SearchConditionType)0x20100 },
                { ConditionEntityTypeCollection.Instance.FeedItemCallout.LogicalNameStartDate, (DBAccess.DTO.SearchConditionType)0x30091 },
                { ConditionEntityTypeCollection.Instance.FeedItemCallout.LogicalNameEndDate, (DBAccess.DTO.SearchConditionType)0x30092 },
                { ConditionEntityTypeCollection.Instance.FeedItemCallout.LogicalNameScheduling, (DBAccess.DTO.SearchConditionType)0x20094 },
                { ConditionEntityTypeCollection.Instance.FeedItemCallout.LogicalNameCampaignId, (DBAccess.DTO.SearchConditionType)0x20228 },
                { ConditionEntityTypeCollection.Instance.FeedItemCallout.LogicalNameAdGroupId, (DBAccess.DTO.SearchConditionType)0x20230 },
                { ConditionEntityTypeCollection.Instance.FeedItemCallout.LogicalNameFeedItemId, (DBAccess.DTO.SearchConditionType)0x20236 },
                { ConditionEntityTypeCollection.Instance.FeedItemCallout.LogicalNameCampaignTrackId, (DBAccess.DTO.SearchConditionType)0x20229 },
                { ConditionEntityTypeCollection.Instance.FeedItemCallout.LogicalNameAdGroupTrackId, (DBAccess.DTO.SearchConditionType)0x20231 },
                { ConditionEntityTypeCollection.Instance.FeedItemCallout.LogicalNameFeedItemTrackId, (DBAccess.DTO.SearchConditionType)0x20237 },
                { ConditionEntityTypeCollection.Instance.FeedItemCallout.LogicalNameFormat, (DBAccess.DTO.SearchConditionType)0x40228 },
                { ConditionEntityTypeCollection.Instance.FeedItemCallout.LogicalNameUserStatus, (DBAccess.DTO.SearchConditionType)0x40001 },

                { ConditionEntityTypeCollection.Instance.FeedItemStructuredSnippet.LogicalNameCampaignName, (DBAccess.DTO.SearchConditionType)0x20011 },
                { ConditionEntityTypeCollection.Instance.FeedItemStructuredSnippet.LogicalNameAdGroupName, (DBAccess.DTO.SearchConditionType)0x20031 },
                { ConditionEntityTypeCollection.Instance.FeedItemStructuredSnippet.LogicalNameDevicePreference, (DBAccess.DTO.SearchConditionType)0x40091 },
                { ConditionEntityTypeCollection.Instance.FeedItemStructuredSnippet.LogicalNameStartDate, (DBAccess.DTO.SearchConditionType)0x30091 },
                { ConditionEntityTypeCollection.Instance.FeedItemStructuredSnippet.LogicalNameEndDate, (DBAccess.DTO.SearchConditionType)0x30092 },
                { ConditionEntityTypeCollection.Instance.FeedItemStructuredSnippet.LogicalNameScheduling, (DBAccess.DTO.SearchConditionType)0x20094 },
                { ConditionEntityTypeCollection.Instance.FeedItemStructuredSnippet.LogicalNameCampaignId, (DBAccess.DTO.SearchConditionType)0x20228 },
                { ConditionEntityTypeCollection.Instance.FeedItemStructuredSnippet.LogicalNameAdGroupId, (DBAccess.DTO.SearchConditionType)0x20230 },
                { ConditionEntityTypeCollection.Instance.FeedItemStructuredSnippet.LogicalNameFeedItemId, (DBAccess.DTO.SearchConditionType)0x20236 },
                { ConditionEntityTypeCollection.Instance.FeedItemStructuredSnippet.LogicalNameCampaignTrackId, (DBAccess.DTO.SearchConditionType)0x20229 },
                { ConditionEntityTypeCollection.Instance.FeedItemStructuredSnippet.LogicalNameAdGroupTrackId, (DBAccess.DTO.SearchConditionType)0x20231 },
                { ConditionEntityTypeCollection.Instance.FeedItemStructuredSnippet.LogicalNameFeedItemTrackId, (DBAccess.DTO.SearchConditionType)0x20237 },
                { ConditionEntityTypeCollection.Instance.FeedItemStructuredSnippet.LogicalNameFeedAttributeStructuredSnippetHeader, (DBAccess.DTO.SearchConditionType)0x40093 },
                { ConditionEntityTypeCollection.Instance.FeedItemStructuredSnippet.LogicalNameReviewFeedAttributeStructuredSnippetHeader, (DBAccess.DTO.SearchConditionType)0x40094 },
                { ConditionEntityTypeCollection.Instance.FeedItemStructuredSnippet.LogicalNameFeedAttributeStructuredSnippetValues, (DBAccess.DTO.SearchConditionType)0x20108 },
                { ConditionEntityTypeCollection.Instance.FeedItemStructuredSnippet.LogicalNameReviewFeedAttributeStructuredSnippetValues, (DBAccess.DTO.SearchConditionType)0x20109 },
                { ConditionEntityTypeCollection.Instance.FeedItemStructuredSnippet.LogicalNameFormat, (DBAccess.DTO.SearchConditionType)0x40228 },
                { ConditionEntityTypeCollection.Instance.FeedItemStructuredSnippet.LogicalNameUserStatus, (DBAccess.DTO.SearchConditionType)0x40001 },


                { ConditionEntityTypeCollection.Instance.GeoTarget.LogicalNameCampaignName, (DBAccess.DTO.SearchConditionType)0x20011 },
                { ConditionEntityTypeCollection.Instance.GeoTarget.LogicalNameProvinceCode, (DBAccess.DTO.SearchConditionType)0x20101 },
                { ConditionEntityTypeCollection.Instance.GeoTarget.LogicalNameExcluded, (DBAccess.DTO.SearchConditionType)0x40101 },
                { ConditionEntityTypeCollection.Instance.GeoTarget.LogicalNameBidMultiplier, (DBAccess.DTO.SearchConditionType)0x10101 },
                { ConditionEntityTypeCollection.Instance.GeoTarget.LogicalNameCampaignId, (DBAccess.DTO.SearchConditionType)0x20228 },
                { ConditionEntityTypeCollection.Instance.GeoTarget.LogicalNameCampaignTrackId, (DBAccess.DTO.SearchConditionType)0x20229 },

                { ConditionEntityTypeCollection.Instance.DayOfTheWeekTimeZone.LogicalNameCampaignName, (DBAccess.DTO.SearchConditionType)0x20011 },
                { ConditionEntityTypeCollection.Instance.DayOfTheWeekTimeZone.LogicalNameBidMultiplier, (DBAccess.DTO.SearchConditionType)0x10101 },
                { ConditionEntityTypeCollection.Instance.DayOfTheWeekTimeZone.LogicalNameDayOfWeek, (DBAccess.DTO.SearchConditionType)0x40102 },
                { ConditionEntityTypeCollection.Instance.DayOfTheWeekTimeZone.LogicalNameFrom, (DBAccess.DTO.SearchConditionType)0x20102 },
                { ConditionEntityTypeCollection.Instance.DayOfTheWeekTimeZone.LogicalNameTo, (DBAccess.DTO.SearchConditionType)0x20103 },
                { ConditionEntityTypeCollection.Instance.DayOfTheWeekTimeZone.LogicalNameCampaignId, (DBAccess.DTO.SearchConditionType)0x20228 },
                { ConditionEntityTypeCollection.Instance.DayOfTheWeekTimeZone.LogicalNameCampaignTrackId, (DBAccess.DTO.SearchConditionType)0x20229 },

                { ConditionEntityTypeCollection.Instance.RetargetingListAssociations.LogicalNameCampaignName, (DBAccess.DTO.SearchConditionType)0x20011 },
                { ConditionEntityTypeCollection.Instance.RetargetingListAssociations.LogicalNameAdGroupName, (DBAccess.DTO.SearchConditionType)0x20031 },
                { ConditionEntityTypeCollection.Instance.RetargetingListAssociations.LogicalNameExcluded, (DBAccess.DTO.SearchConditionType)0x40101 },
                { ConditionEntityTypeCollection.Instance.RetargetingListAssociations.LogicalNameBidMultiplier, (DBAccess.DTO.SearchConditionType)0x10101 },
                { ConditionEntityTypeCollection.Instance.RetargetingListAssociations.LogicalNameTargetListName, (DBAccess.DTO.SearchConditionType)0x20104 },
                { ConditionEntityTypeCollection.Instance.RetargetingListAssociations.LogicalNameRulesConbinations, (DBAccess.DTO.SearchConditionType)0x10105 },
                { ConditionEntityTypeCollection.Instance.RetargetingListAssociations.LogicalNameReach, (DBAccess.DTO.SearchConditionType)0x10102 },
                { ConditionEntityTypeCollection.Instance.RetargetingListAssociations.LogicalNameTargetListType, (DBAccess.DTO.SearchConditionType)0x40103 },
                { ConditionEntityTypeCollection.Instance.RetargetingListAssociations.LogicalNameReachStorageStatus, (DBAccess.DTO.SearchConditionType)0x40104 },
                { ConditionEntityTypeCollection.Instance.RetargetingListAssociations.LogicalNameReachStorageSpan, (DBAccess.DTO.SearchConditionType)0x10103 },
                { ConditionEntityTypeCollection.Instance.RetargetingListAssociations.LogicalNameTargetListDescription, (DBAccess.DTO.SearchConditionType)0x20106 },
                { ConditionEntityTypeCollection.Instance.RetargetingListAssociations.LogicalNameIsDateSpecific, (DBAccess.DTO.SearchConditionType)0x40107 },
                { ConditionEntityTypeCollection.Instance.RetargetingListAssociations.LogicalNameStartDate, (DBAccess.DTO.SearchConditionType)0x30101 },
                { ConditionEntityTypeCollection.Instance.RetargetingListAssociations.LogicalNameEndDate, (DBAccess.DTO.SearchConditionType)0x30102 },
                { ConditionEntityTypeCollection.Instance.RetargetingListAssociations.LogicalNameCampaignId, (DBAccess.DTO.SearchConditionType)0x20228 },
                { ConditionEntityTypeCollection.Instance.RetargetingListAssociations.LogicalNameAdGroupId, (DBAccess.DTO.SearchConditionType)0x20230 },
                { ConditionEntityTypeCollection.Instance.RetargetingListAssociations.LogicalNameTargetListId, (DBAccess.DTO.SearchConditionType)0x20238 },
                { ConditionEntityTypeCollection.Instance.RetargetingListAssociations.LogicalNameOwner, (DBAccess.DTO.SearchConditionType)0x40193 },
                { ConditionEntityTypeCollection.Instance.RetargetingListAssociations.LogicalNameCampaignTrackId, (DBAccess.DTO.SearchConditionType)0x20229 },
                { ConditionEntityTypeCollection.Instance.RetargetingListAssociations.LogicalNameAdGroupTrackId, (DBAccess.DTO.SearchConditionType)0x20231 },
                { ConditionEntityTypeCollection.Instance.RetargetingListAssociations.LogicalNameTargetListTrackId, (DBAccess.DTO.SearchConditionType)0x20239 },
                { ConditionEntityTypeCollection.Instance.RetargetingListAssociations.LogicalNameClosingReason, (DBAccess.DTO.SearchConditionType)0x40194 },

                { ConditionEntityTypeCollection.Instance.PageFeedTarget.LogicalNameCampaignName, (DBAccess.DTO.SearchConditionType)0x20011 },
                { ConditionEntityTypeCollection.Instance.PageFeedTarget.LogicalNameAdGroupName, (DBAccess.DTO.SearchConditionType)0x20031 },
                { ConditionEntityTypeCollection.Instance.PageFeedTarget.LogicalNameExcluded, (DBAccess.DTO.SearchConditionType)0x40202 },
                { ConditionEntityTypeCollection.Instance.PageFeedTarget.LogicalNameUserStatus, (DBAccess.DTO.SearchConditionType)0x40203 },
                { ConditionEntityTypeCollection.Instance.PageFeedTarget.LogicalNameMaxCpc, (DBAccess.DTO.SearchConditionType)0x10201 },
                { ConditionEntityTypeCollection.Instance.PageFeedTarget.LogicalNameOperand1, (DBAccess.DTO.SearchConditionType)0x40204 },
                { ConditionEntityTypeCollection.Instance.PageFeedTarget.LogicalNameOperand2, (DBAccess.DTO.SearchConditionType)0x40205 },
                { ConditionEntityTypeCollection.Instance.PageFeedTarget.LogicalNameOperand3, (DBAccess.DTO.SearchConditionType)0x40206 },
                { ConditionEntityTypeCollection.Instance.PageFeedTarget.LogicalNameArgument1, (DBAccess.DTO.SearchConditionType)0x20257 },
                { ConditionEntityTypeCollection.Instance.PageFeedTarget.LogicalNameArgument2, (DBAccess.DTO.SearchConditionType)0x20258 },
                { ConditionEntityTypeCollection.Instance.PageFeedTarget.LogicalNameArgument3, (DBAccess.DTO.SearchConditionType)0x20259 },
                { ConditionEntityTypeCollection.Instance.PageFeedTarget.LogicalNameCampaignId, (DBAccess.DTO.SearchConditionType)0x20228 },
                { ConditionEntityTypeCollection.Instance.PageFeedTarget.LogicalNameAdGroupId, (DBAccess.DTO.SearchConditionType)0x20230 },
                { ConditionEntityTypeCollection.Instance.PageFeedTarget.LogicalNameCriterionId, (DBAccess.DTO.SearchConditionType)0x20256 },
                { ConditionEntityTypeCollection.Instance.PageFeedTarget.LogicalNameCriterionTrackId, (DBAccess.DTO.SearchConditionType)0x20260 },

                { ConditionEntityTypeCollection.Instance.SharedQuickLink.LogicalNameFeedAttributeTextValue, (DBAccess.DTO.SearchConditionType)0x20091 },
                { ConditionEntityTypeCollection.Instance.SharedQuickLink.LogicalNameReviewFeedAttributeTextValue, (DBAccess.DTO.SearchConditionType)0x20096 },
                { ConditionEntityTypeCollection.Instance.SharedQuickLink.LogicalNameFeedAttributeAdvancedUrlValue, (DBAccess.DTO.SearchConditionType)0x20205 },
                { ConditionEntityTypeCollection.Instance.SharedQuickLink.LogicalNameReviewFeedAttributeAdvancedUrlValue, (DBAccess.DTO.SearchConditionType)0x20225 },
                { ConditionEntityTypeCollection.Instance.SharedQuickLink.LogicalNameFeedAttributeAdvancedMobileUrlValue, (DBAccess.DTO.SearchConditionType)0x20206 },
                { ConditionEntityTypeCollection.Instance.SharedQuickLink.LogicalNameReviewFeedAttributeAdvancedMobileUrlValue, (DBAccess.DTO.SearchConditionType)0x20226 },
                { ConditionEntityTypeCollection.Instance.SharedQuickLink.LogicalNameFeedAttributeTrackingUrlValue, (DBAccess.DTO.SearchConditionType)0x20207 },
                { ConditionEntityTypeCollection.Instance.SharedQuickLink.LogicalNameReviewFeedAttributeTrackingUrlValue, (DBAccess.DTO.SearchConditionType)0x20227 },
                { ConditionEntityTypeCollection.Instance.SharedQuickLink.LogicalNameCustomParameters, (DBAccess.DTO.SearchConditionType)0x20204 },
                { ConditionEntityTypeCollection.Instance.SharedQuickLink.LogicalNameReviewCustomParameters, (DBAccess.DTO.SearchConditionType)0x20224 },
                { ConditionEntityTypeCollection.Instance.SharedQuickLink.LogicalNameDevicePreference, (DBAccess.DTO.SearchConditionType)0x40091 },
                { ConditionEntityTypeCollection.Instance.SharedQuickLink.LogicalNameStartDate, (DBAccess.DTO.SearchConditionType)0x30091 },
                { ConditionEntityTypeCollection.Instance.SharedQuickLink.LogicalNameEndDate, (DBAccess.DTO.SearchConditionType)0x30092 },
                { ConditionEntityTypeCollection.Instance.SharedQuickLink.LogicalNameScheduling, (DBAccess.DTO.SearchConditionType)0x20094 },
                { ConditionEntityTypeCollection.Instance.SharedQuickLink.LogicalNameApprovalStatus, (DBAccess.DTO.SearchConditionType)0x40092 },
                { ConditionEntityTypeCollection.Instance.SharedQuickLink.LogicalNameDisapprovalReasonCodes, (DBAccess.DTO.SearchConditionType)0x20095 },
                { ConditionEntityTypeCollection.Instance.SharedQuickLink.LogicalNameFeedItemId, (DBAccess.DTO.SearchConditionType)0x20236 },
                { ConditionEntityTypeCollection.Instance.SharedQuickLink.LogicalNameFeedItemTrackId, (DBAccess.DTO.SearchConditionType)0x20237 },
                { ConditionEntityTypeCollection.Instance.SharedQuickLink.LogicalNameQuickLinkDescription1, (DBAccess.DTO.SearchConditionType)0x20266 },
                { ConditionEntityTypeCollection.Instance.SharedQuickLink.LogicalNameReviewQuickLinkDescription1, (DBAccess.DTO.SearchConditionType)0x20267 },
                { ConditionEntityTypeCollection.Instance.SharedQuickLink.LogicalNameQuickLinkDescription2, (DBAccess.DTO.SearchConditionType)0x20268 },
                { ConditionEntityTypeCollection.Instance.SharedQuickLink.LogicalNameReviewQuickLinkDescription2, (DBAccess.DTO.SearchConditionType)0x20269 },
                { ConditionEntityTypeCollection.Instance.SharedQuickLink.LogicalNameFormat, (DBAccess.DTO.SearchConditionType)0x40228 },

                { ConditionEntityTypeCollection.Instance.SharedPhoneNumber.LogicalNameFeedAttributePhoneValue, (DBAccess.DTO.SearchConditionType)0x20093 },
                { ConditionEntityTypeCollection.Instance.SharedPhoneNumber.LogicalNameReviewFeedAttributePhoneValue, (DBAccess.DTO.SearchConditionType)0x20098 },
                { ConditionEntityTypeCollection.Instance.SharedPhoneNumber.LogicalNameStartDate, (DBAccess.DTO.SearchConditionType)0x30091 },
                { ConditionEntityTypeCollection.Instance.SharedPhoneNumber.LogicalNameEndDate, (DBAccess.DTO.SearchConditionType)0x30092 },
                { ConditionEntityTypeCollection.Instance.SharedPhoneNumber.LogicalNameScheduling, (DBAccess.DTO.SearchConditionType)0x20094 },
                { ConditionEntityTypeCollection.Instance.SharedPhoneNumber.LogicalNameApprovalStatus, (DBAccess.DTO.SearchConditionType)0x40092 },
                { ConditionEntityTypeCollection.Instance.SharedPhoneNumber.LogicalNameDisapprovalReasonCodes, (DBAccess.DTO.SearchConditionType)0x20095 },
                { ConditionEntityTypeCollection.Instance.SharedPhoneNumber.LogicalNameFeedItemId, (DBAccess.DTO.SearchConditionType)0x20236 },
                { ConditionEntityTypeCollection.Instance.SharedPhoneNumber.LogicalNameFeedItemTrackId, (DBAccess.DTO.SearchConditionType)0x20237 },
                { ConditionEntityTypeCollection.Instance.SharedPhoneNumber.LogicalNameFormat, (DBAccess.DTO.SearchConditionType)0x40228 },

                { ConditionEntityTypeCollection.Instance.SharedCallout.LogicalNameFeedAttributeCalloutValue, (DBAccess.DTO.SearchConditionType)0x20099 },
                { ConditionEntityTypeCollection.Instance.SharedCallout.LogicalNameReviewFeedAttributeCalloutValue, (DBAccess.DTO.SearchConditionType)0x20100 },
                { ConditionEntityTypeCollection.Instance.SharedCallout.LogicalNameDevicePreference, (DBAccess.DTO.SearchConditionType)0x40091 },
                { ConditionEntityTypeCollection.Instance.SharedCallout.LogicalNameStartDate, (DBAccess.DTO.SearchConditionType)0x30091 },
                { ConditionEntityTypeCollection.Instance.SharedCallout.LogicalNameEndDate, (DBAccess.DTO.SearchConditionType)0x30092 },
                { ConditionEntityTypeCollection.Instance.SharedCallout.LogicalNameScheduling, (DBAccess.DTO.SearchConditionType)0x20094 },
                { ConditionEntityTypeCollection.Instance.SharedCallout.LogicalNameApprovalStatus, (DBAccess.DTO.SearchConditionType)0x40092 },
                { ConditionEntityTypeCollection.Instance.SharedCallout.LogicalNameDisapprovalReasonCodes, (DBAccess.DTO.SearchConditionType)0x20095 },
                { ConditionEntityTypeCollection.Instance.SharedCallout.LogicalNameFeedItemId, (DBAccess.DTO.SearchConditionType)0x20236 },
                { ConditionEntityTypeCollection.Instance.SharedCallout.LogicalNameFeedItemTrackId, (DBAccess.DTO.SearchConditionType)0x20237 },
                { ConditionEntityTypeCollection.Instance.SharedCallout.LogicalNameFormat, (DBAccess.DTO.SearchConditionType)0x40228 },

                { ConditionEntityTypeCollection.Instance.SharedStructuredSnippet.LogicalNameFeedAttributeStructuredSnippetHeader, (DBAccess.DTO.SearchConditionType)0x40093 },
                { ConditionEntityTypeCollection.Instance.SharedStructuredSnippet.LogicalNameReviewFeedAttributeStructuredSnippetHeader, (DBAccess.DTO.SearchConditionType)0x40094 },
                { ConditionEntityTypeCollection.Instance.SharedStructuredSnippet.LogicalNameFeedAttributeStructuredSnippetValues, (DBAccess.DTO.SearchConditionType)0x20108 },
                { ConditionEntityTypeCollection.Instance.SharedStructuredSnippet.LogicalNameReviewFeedAttributeStructuredSnippetValues, (DBAccess.DTO.SearchConditionType)0x20109 },
                { ConditionEntityTypeCollection.Instance.SharedStructuredSnippet.LogicalNameDevicePreference, (DBAccess.DTO.SearchConditionType)0x40091 },
                { ConditionEntityTypeCollection.Instance.SharedStructuredSnippet.LogicalNameStartDate, (DBAccess.DTO.SearchConditionType)0x30091 },
                { ConditionEntityTypeCollection.Instance.SharedStructuredSnippet.LogicalNameEndDate, (DBAccess.DTO.SearchConditionType)0x30092 },
                { ConditionEntityTypeCollection.Instance.SharedStructuredSnippet.LogicalNameScheduling, (DBAccess.DTO.SearchConditionType)0x20094 },
                { ConditionEntityTypeCollection.Instance.SharedStructuredSnippet.LogicalNameApprovalStatus, (DBAccess.DTO.SearchConditionType)0x40092 },
                { ConditionEntityTypeCollection.Instance.SharedStructuredSnippet.LogicalNameDisapprovalReasonCodes, (DBAccess.DTO.SearchConditionType)0x20095 },
                { ConditionEntityTypeCollection.Instance.SharedStructuredSnippet.LogicalNameFeedItemId, (DBAccess.DTO.SearchConditionType)0x20236 },
                { ConditionEntityTypeCollection.Instance.SharedStructuredSnippet.LogicalNameFeedItemTrackId, (DBAccess.DTO.SearchConditionType)0x20237 },
                { ConditionEntityTypeCollection.Instance.SharedStructuredSnippet.LogicalNameFormat, (DBAccess.DTO.SearchConditionType)0x40228 },

                { ConditionEntityTypeCollection.Instance.RetargetingList.LogicalNameTargetListName, (DBAccess.DTO.SearchConditionType)0x20104 },
                { ConditionEntityTypeCollection.Instance.RetargetingList.LogicalNameRulesConbinations, (DBAccess.DTO.SearchConditionType)0x10105 },
                { ConditionEntityTypeCollection.Instance.RetargetingList.LogicalNameReach, (DBAccess.DTO.SearchConditionType)0x10102 },
                { ConditionEntityTypeCollection.Instance.RetargetingList.LogicalNameStartDate, (DBAccess.DTO.SearchConditionType)0x30101 },
                { ConditionEntityTypeCollection.Instance.RetargetingList.LogicalNameEndDate, (DBAccess.DTO.SearchConditionType)0x30102 },
                { ConditionEntityTypeCollection.Instance.RetargetingList.LogicalNameTargetListType, (DBAccess.DTO.SearchConditionType)0x40103 },
                { ConditionEntityTypeCollection.Instance.RetargetingList.LogicalNameReachStorageStatus, (DBAccess.DTO.SearchConditionType)0x40104 },
                { ConditionEntityTypeCollection.Instance.RetargetingList.LogicalNameReachStorageSpan, (DBAccess.DTO.SearchConditionType)0x10103 },
                { ConditionEntityTypeCollection.Instance.RetargetingList.LogicalNameTargetListDescription, (DBAccess.DTO.SearchConditionType)0x20106 },
                { ConditionEntityTypeCollection.Instance.RetargetingList.LogicalNameIsDateSpecific, (DBAccess.DTO.SearchConditionType)0x40107 },
                { ConditionEntityTypeCollection.Instance.RetargetingList.LogicalNameTargetListId, (DBAccess.DTO.SearchConditionType)0x20238 },
                { ConditionEntityTypeCollection.Instance.RetargetingList.LogicalNameClosingReason, (DBAccess.DTO.SearchConditionType)0x40194 },

                { ConditionEntityTypeCollection.Instance.BiddingStrategy.LogicalNameBiddingStrategyName, (DBAccess.DTO.SearchConditionType)0x20211 },
                { ConditionEntityTypeCollection.Instance.BiddingStrategy.LogicalNameBiddingStrategyType, (DBAccess.DTO.SearchConditionType)0x40121 },
                { ConditionEntityTypeCollection.Instance.BiddingStrategy.LogicalNameTargetRoas, (DBAccess.DTO.SearchConditionType)0x10112 },
                { ConditionEntityTypeCollection.Instance.BiddingStrategy.LogicalNameTargetCpa, (DBAccess.DTO.SearchConditionType)0x10113 },
                { ConditionEntityTypeCollection.Instance.BiddingStrategy.LogicalNameBidCeiling, (DBAccess.DTO.SearchConditionType)0x10114 },
                { ConditionEntityTypeCollection.Instance.BiddingStrategy.LogicalNameBidFloor, (DBAccess.DTO.SearchConditionType)0x10115 },
                { ConditionEntityTypeCollection.Instance.BiddingStrategy.LogicalNameBiddingStrategyId, (DBAccess.DTO.SearchConditionType)0x20241 },
                { ConditionEntityTypeCollection.Instance.BiddingStrategy.LogicalNameTargetImpressionShareLocation, (DBAccess.DTO.SearchConditionType)0x40208 },
                { ConditionEntityTypeCollection.Instance.BiddingStrategy.LogicalNameTargetImpressionShare, (DBAccess.DTO.SearchConditionType)0x10202 },
                { ConditionEntityTypeCollection.Instance.AccountShared.LogicalNameSharedListName, (DBAccess.DTO.SearchConditionType)0x20121 },
                { ConditionEntityTypeCollection.Instance.AccountShared.LogicalNameSharedListId, (DBAccess.DTO.SearchConditionType)0x20240 },

                { ConditionEntityTypeCollection.Instance.SharedCriterion.LogicalNameSharedListName, (DBAccess.DTO.SearchConditionType)0x20121 },
                { ConditionEntityTypeCollection.Instance.SharedCriterion.LogicalNameText, (DBAccess.DTO.SearchConditionType)0x20071 },
                { ConditionEntityTypeCollection.Instance.SharedCriterion.LogicalNameMatchtype, (DBAccess.DTO.SearchConditionType)0x40072 },
                { ConditionEntityTypeCollection.Instance.SharedCriterion.LogicalNameSharedListId, (DBAccess.DTO.SearchConditionType)0x20240 },
                { ConditionEntityTypeCollection.Instance.SharedCriterion.LogicalNameCriterionId, (DBAccess.DTO.SearchConditionType)0x20234 },
                { ConditionEntityTypeCollection.Instance.SharedPageFeed.LogicalNamePageFeedId, (DBAccess.DTO.SearchConditionType)0x20254 },
                { ConditionEntityTypeCollection.Instance.SharedPageFeed.LogicalNamePageFeedName, (DBAccess.DTO.SearchConditionType)0x20251 },
                { ConditionEntityTypeCollection.Instance.SharedPageFeed.LogicalNameRepresentativeUrl, (DBAccess.DTO.SearchConditionType)0x20252 },
                { ConditionEntityTypeCollection.Instance.SharedPageFeed.LogicalNamePageFeedTrackId, (DBAccess.DTO.SearchConditionType)0x20255 },

                { ConditionEntityTypeCollection.Instance.SharedLabel.LogicalNameLabelName, (DBAccess.DTO.SearchConditionType)0x20261 },
                { ConditionEntityTypeCollection.Instance.SharedLabel.LogicalNameLabelColor, (DBAccess.DTO.SearchConditionType)0x20262 },
                { ConditionEntityTypeCollection.Instance.SharedLabel.LogicalNameLabelDescription, (DBAccess.DTO.SearchConditionType)0x20263 },

                { ConditionEntityTypeCollection.Instance.Campaign.LogicalNameLabelNames, (DBAccess.DTO.SearchConditionType)0x20264 },
                { ConditionEntityTypeCollection.Instance.AdGroup.LogicalNameLabelNames, (DBAccess.DTO.SearchConditionType)0x20264 },
                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameLabelNames, (DBAccess.DTO.SearchConditionType)0x20264 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameLabelNames, (DBAccess.DTO.SearchConditionType)0x20264 },

                { ConditionEntityTypeCollection.Instance.AdGroupAd.LogicalNameTrademarkStatus, (DBAccess.DTO.SearchConditionType)0x20265 },
                { ConditionEntityTypeCollection.Instance.SharedQuickLink.LogicalNameTrademarkStatus, (DBAccess.DTO.SearchConditionType)0x20265 },
                { ConditionEntityTypeCollection.Instance.AdGroupCriterion.LogicalNameTrademarkStatus, (DBAccess.DTO.SearchConditionType)0x20265 },
            };


        #endregion

        /// <summary>
        /// 論理名をキーとした検索条件マスタの辞書
        /// </summary>
        private static readonly Dictionary<string, ConditionConstructionMaster> EntityDic =
            ConditionEntityTypeCollection.Instance.Collection.ToDictionary(x => x.LogicalName, x => x);

        /// <summary>
        /// エンティティノードを持つグループノードを取得
        /// </summary>
        private static IConditionNode GetHasEntityNodesGroupNode(IEnumerable<IConditionNode> collection) =>
            collection.FirstOrDefault(x => x.NodeType == NodeType.EntityNodeGroup
                                            && ((GroupNode)x).HasEntityNode);
        /// <summary>
        /// Returns the children of each child of the first EntityNodeGroup node that reports
        /// HasEntityNode, flattened into one sequence. If the collection holds no such group,
        /// FirstOrDefault yields null and reading Children throws NullReferenceException, so
        /// SetSavedCondition needs a tree that contains one.
        /// </summary>
        private static IEnumerable<IConditionNode> GetAllFieldTypeNodes(IEnumerable<IConditionNode> collection) =>
            GetHasEntityNodesGroupNode(collection).Children.SelectMany(x => x.Children);

        /// <summary>
        /// 前回使用した条件(SearchConditionDTO)から検索窓で使えるフォーマットを生成
        /// </summary>
        /// <param name="dtos">検索条件</param>
        /// <param name="allFieldTypeNodes">検索対象のノード郡</param>
        /// <returns>検索窓で使用するデータフォーマット</returns>
        private Dictionary<string, IEnumerable<ConstructedCondition>> CreateSavedConditions(
            IEnumerable<SearchConditionDTO> dtos,
            IEnumerable<IConditionNode> allFieldTypeNodes)
        {
            // Keys the result by SearchConditionName. ToDictionary throws ArgumentException if two
            // DTOs share a name and ArgumentNullException if a name is null, so the stored names
            // must be present and unique.
            return dtos.ToDictionary<SearchConditionDTO, string, IEnumerable<ConstructedCondition>>(
                dto => dto.SearchConditionName,
                dto =>
                {
                    // Normalisation runs first so that a uniform START/END group arrives as one
                    // multi-line item. The conversion below then turns that item into a single
                    // condition holding several values.
                    var freeItems = NormalizationFreeItems(dto.FreeItems);
                    // ToList forces the conversion now, while the currently open entity still
                    // applies, instead of deferring it until the view enumerates the list. Each
                    // free item gives exactly one entry, which may be null.
                    return freeItems.Select(freeItem => ConvertFreeItemToConstructedCondition(freeItem, allFieldTypeNodes)).ToList();
                });
        }

        /// <summary>
        /// 読み込んだ条件をセット
        /// </summary>
        /// <param name="dtos">前回利用した検索条件</param>
        public void SetSavedCondition(IEnumerable<SearchConditionDTO> dtos)
        {
            // The node tree is copied into an array, so GetCollection runs once per call.
            // GetCollection and GetPresetNodesFunction must both be assigned before this runs.
            IConditionNode[] collection = this.GetCollection().ToArray();
            // These are the candidate nodes for mapping legacy types back to fields. They are
            // materialised so that the lookup in ConvertFreeItemToConstructedCondition can
            // enumerate them once for every free item without rebuilding the query.
            IConditionNode[] allFieldTypeNodes = GetAllFieldTypeNodes(collection).ToArray();
            // Preset nodes are added with Union, which removes duplicates by default equality, so
            // the preset keys in SearchConditionTypeMapper can be matched as well. Assigning
            // through the property replaces the previous dictionary and raises PropertyChanged.
            this.SavedConditions = CreateSavedConditions(
                                        dtos,
                                        allFieldTypeNodes.Union(GetPresetNodesFunction()));
        }

        /// <summary>
        /// 無効な検索条件であるか
        /// </summary>
        /// <param name="dto">SearchConditionFreeItemDTO</param>
        /// <returns>無効な検索条件であるとtrue</returns>
        private static bool IsInvalidData(SearchConditionFreeItemDTO dto)
        {
            // Marks an AllField item that was not written with IsAllWordsSearch.
            // ConvertFreeItemToConstructedCondition calls this only after it has handled all-words
            // items, so in effect every AllField-typed item reaching it is marked invalid, as are
            // items whose node could not be found.
            return dto.Type == DBAccess.DTO.SearchConditionType.AllField // 全フィールド検索であり、
                && !dto.IsAllWordsSearch; // 全文字検索フラグがOFFであるとき
        }

        /// <summary>
        /// 旧検索条件モデルの条件を新モデルのConstructedConditionにする
        /// </summary>
        /// <param name="freeItem">条件</param>
        /// <param name="allFieldTypeNodes">コピー対象のノード</param>
        /// <returns>コピーした条件</returns>
        private ConstructedCondition
            ConvertFreeItemToConstructedCondition(SearchConditionFreeItemDTO freeItem,
            IEnumerable<IConditionNode> allFieldTypeNodes)
        {
            // Items written by the save path's all-field branch carry IsAllWordsSearch. They
            // become an all-field condition directly, without needing an open entity or a node
            // lookup.
            if (freeItem.IsAllWordsSearch)
            {
                // The operator is recovered by reverse lookup in SearchConditionOperator, and
                // First throws InvalidOperationException if the stored operator has no entry. The
                // text is split on CR and LF with empty pieces removed, so "foo\r\nbar" gives
                // ["foo", "bar"].
                return new ConstructedCondition(
                    new AllFieldNode(),
                    SearchConditionOperator.First(ope => ope.Value == freeItem.Operator).Key,
                    freeItem.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries),
                    targetIsAllField: true,
                    isInvalid: false
                );
            }

            // Items that are not all-field need the open entity, both to rank candidate nodes and
            // to name the entity for enum text. GetOpenedEntityNodeFunction is called once for
            // every such item.
            var openedEntityNode = this.GetOpenedEntityNodeFunction();
            if (openedEntityNode == null)
            {
                // With no entity open the item converts to null, and CreateSavedConditions keeps
                // that null in the saved list.
                return null;
            }

            // 検索タイプから対象ノードを取得する
            var node = allFieldTypeNodes.Where(x => SearchConditionTypeMapper.TryGetValue(x.UniqueName, out var type) && type == freeItem.Type)
                .OrderBy(x => x.Parent?.UniqueName != openedEntityNode.UniqueName).FirstOrDefault();
            // The node comes from the query above. Among the candidates whose unique name maps to
            // the item's legacy type, OrderBy on a bool sorts false first, so a node whose parent
            // is the open entity wins, and the stable sort keeps input order among ties. This
            // matters because many names share one type; for example, the CampaignName names of
            // Campaign, AdGroup and AdGroupAd all map to the same value. If nothing matches, node
            // is null and the condition is built as invalid.
            return new ConstructedCondition(
                node,
                SearchConditionOperator.First(ope => ope.Value == freeItem.Operator).Key,
                freeItem.Text.Split(Environment.NewLine.ToCharArray())
                    .Where(x => !string.IsNullOrWhiteSpace(x)).Select(x =>
                    {
                        // The text was split on each character of Environment.NewLine, and blank
                        // pieces were dropped, including the empty piece left between CR and LF.
                        // Each remaining piece is turned back into display text according to the
                        // node type, and a null node takes the default branch.
                        switch (node?.NodeType)
                        {
                            // Reverses the flag conversion in CreateSearchConditionFreeItemDto. A
                            // piece equal to TrueValue's string form shows as TrueText, and
                            // anything else shows as FalseText. With TrueValue 1, "1" gives
                            // TrueText, while "0" or "x" gives FalseText.
                            case NodeType.FlagField:
                                {
                                    var flagFieldNode = ((FlagFieldNode)node);
                                    return x == flagFieldNode.TrueValue.ToString()
                                            ? flagFieldNode.TrueText
                                            : flagFieldNode.FalseText;
                                }
                            // Enum fields are stored as integers. A piece that parses as int is
                            // shown through GetEnumText, and a piece that does not parse is kept
                            // exactly as stored.
                            case NodeType.EnumField:
                                {
                                    var enumFieldNode = ((EnumFieldNode)node);
                                    int enumValue;
                                    if (int.TryParse(x, out enumValue))
                                    {
                                        // GetEnumText is given an entity name: the node parent's
                                        // unique name when that is not empty, otherwise the open
                                        // entity's unique name.
                                        return enumFieldNode.GetEnumText(
                                            string.IsNullOrEmpty(node.Parent?.UniqueName)
                                                ? openedEntityNode.UniqueName
                                                : node.Parent?.UniqueName
                                            , enumValue);
                                    }
                                    return x;
                                }
                            default:
                                {
                                    // Date fields are reparsed and written back with
                                    // ToShortDateString, which follows the current culture, so the
                                    // shown format depends on the machine's settings. A piece that
                                    // does not parse is kept as stored. A null node gives a null
                                    // group type here and also falls through to return the piece
                                    // unchanged.
                                    if (node?.SearchConditionGroupType == SearchConditionGroupType.DateTime)
                                    {
                                        DateTime parsedDate;
                                        return DateTime.TryParse(x, out parsedDate) ? parsedDate.ToShortDateString() : x;
                                    }

                                    return x;
                                }
                        }
                    })
                    .ToArray(),
                targetIsAllField: false,
                // 条件ノードがnullまたは無効な検索条件であるとき
                isInvalid: node == null || IsInvalidData(freeItem));
        }

        /// <summary>
        /// 旧検索条件モデルの条件が複数ならor条件のひとまとまりにして一つの条件にする
        /// </summary>
        /// <param name="dtos">旧検索条件</param>
        /// <returns>まとめた検索条件</returns>
        private static IEnumerable<SearchConditionFreeItemDTO> NormalizationFreeItems(
            IEnumerable<SearchConditionFreeItemDTO> dtos)
        {
            // Items in final form, in input order. A closed group lands here either as all of its
            // items or as one merged item.
            var result = new List<SearchConditionFreeItemDTO>();
            // Items of the group currently being read, markers included. They are held until the
            // END marker decides how the group is emitted.
            var or = new List<SearchConditionFreeItemDTO>();
            // True between a START marker and its END marker. Each FullSurroundings item flips it,
            // so markers are paired by position, not by their "START" or "END" text.
            var orFlag = false;
            // Set once any inner item differs from the inner item before it in type or operator;
            // cleared at each START.
            var hasDifferentCondition = false;
            // The last inner item seen in the current group. It is null right after START, so a
            // group with no inner items takes the emit-as-is path.
            SearchConditionFreeItemDTO prev = null;
            // Example: START, A (type T, Equal, "x"), B (T, Equal, "y"), END gives one item of
            // type T with operator Equal, whose text is "x" and "y" joined by Environment.NewLine.
            // If B had a different type or operator, all four items would be kept unchanged. A
            // group with a single inner item also collapses, into a plain copy of that item.
            foreach (var dto in dtos)
            {
                // Outside a group, every item except a marker goes straight to result. A marker
                // falls through to open a new group.
                if (!orFlag)
                {
                    // 現在OR検索条件を調べていない場合は、注入対象を初期化する。
                    if (or.Any())
                    {
                        // Starts a fresh list for the next group. This is only needed after a
                        // group has closed, since otherwise the list is already empty.
                        or = new List<SearchConditionFreeItemDTO>();
                    }

                    // All-words items outside a group are kept untouched. Inside a group, this
                    // check is not reached, so they are treated like any other inner item.
                    if (dto.IsAllWordsSearch)
                    {
                        // AllFieldの場合はここで処理を終了。OR検索かどうかのチェック処理は不要
                        result.Add(dto);
                        continue;
                    }

                    if (dto.Type != DBAccess.DTO.SearchConditionType.FullSurroundings)
                    {
                        // 通常検索の場合は処理を終了。OR検索かどうかのチェック処理は不要
                        result.Add(dto);
                        continue;
                    }
                }

                // Markers and inner items are both collected, so emitting the group as is
                // reproduces the original sequence exactly.
                or.Add(dto); // 注入対象リストに追加
                if (dto.Type == DBAccess.DTO.SearchConditionType.FullSurroundings)
                {
                    // The first marker opens a group and the next one closes it. If the input ends
                    // while a group is still open, its collected items are never copied into
                    // result.
                    orFlag = !orFlag;

                    // OR検索が終わった
                    if (!orFlag)
                    {
                        // A mixed group, or one with no inner items, is copied as is, markers
                        // included, so the reloaded list keeps its brackets. A uniform group
                        // collapses into one item built from prev's type and operator, whose text
                        // joins every inner item's text. Only type, operator and the joined text
                        // are passed on, so fields such as IsAllWordsSearch are not taken from the
                        // inner items.
                        if (hasDifferentCondition || prev == null)
                        {
                            // 直前の条件と異なる条件を含む場合、またはPrevがNullの場合はそのまま登録する
                            result.AddRange(or);
                        }
                        else
                        {
                            // 条件がすべて同じ場合は"START/END"以外の検索条件を結合して、直前の条件をもとに検索条件を作成して登録する
                            result.Add(new SearchConditionFreeItemDTO(
                                prev.Type,
                                prev.Operator,
                                string.Join(Environment.NewLine,
                                    or.Where(x => x.Type != DBAccess.DTO.SearchConditionType.FullSurroundings)
                                        .Select(x => x.Text))));
                        }
                    }
                    else
                    {
                        // OR検索開始したので、フラグチェック条件を初期化する。
                        hasDifferentCondition = false;
                        prev = null;
                    }

                    // Markers never become prev, so only inner items are compared with each other.
                    continue;
                }

                // OR検索ではじまっており、なおかつ通常条件である。
                if (prev != null)
                {
                    // Only type and operator are compared. Texts may differ, since those differing
                    // texts are exactly what the merge joins.
                    if (prev.Type != dto.Type || prev.Operator != dto.Operator)
                    {
                        // 条件が異なる
                        hasDifferentCondition = true;
                    }
                }

                // prev always holds the previous inner item, so each item is compared with its
                // neighbour. Because equality is transitive, matching neighbours are enough for
                // the whole group to count as uniform.
                prev = dto;
            }

            // The result is shorter than the input wherever groups merged, but the kept items stay
            // in their original order.
            return result;
        }

        #endregion
    }
}
