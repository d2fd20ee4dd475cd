/*
 * Immutable search condition in the old search-window shape, plus its free-item rows and an empty
 * entity placeholder. The constructor stores every argument in a get-only property, and
 * CreateDefaultCondition fills them so that nothing is filtered out. Free items carry an item
 * code, a comparing operator and search text, and they are the only part with a settable flag.
 */
using System.Collections.Generic;

namespace CampaignEditor.DBAccess.DTO
{
    /// <summary>
    /// 検索条件（旧検索窓の形式）
    /// </summary>
    public class SearchConditionDTO
    {
        /// <summary>
        /// Arguments are stored as given, with no checks. The freeItems list is held by reference,
        /// so adding to the caller's list after construction also changes FreeItems, and null is
        /// accepted for any reference argument.
        /// </summary>
        public SearchConditionDTO(string searchConditionName, SearchTarget target, SimpleComponentDTO entity, ComponentType segment,
            string allFieldWord, UserStatuses userStatuses, UserStatuses servingStatus, UserStatuses deliveryStatus,
            ApprovalStatuses approvalStatuses, AdTypes adTypes, CarrierNames carrierNames, UserStatuses addStatus,
            ApprovalStatuses urlApprovalStatus, KeywordMatchTypes matchType, List<SearchConditionFreeItemDTO> freeItems)
        {
            SearchConditionName = searchConditionName;
            Target = target;
            Entity = entity;
            Segment = segment;
            AllFieldWord = allFieldWord;
            // Four filters (UserStatuses, ServingStatus, DeliveryStatus, AddStatus) share the
            // UserStatuses flag type and two share ApprovalStatuses, so swapping positional
            // arguments among them still compiles.
            UserStatuses = userStatuses;
            ServingStatus = servingStatus;
            DeliveryStatus = deliveryStatus;
            ApprovalStatuses = approvalStatuses;
            AdTypes = adTypes;
            CarrierNames = carrierNames;
            AddStatus = addStatus;
            UrlApprovalStatus = urlApprovalStatus;
            MatchType = matchType;
            FreeItems = freeItems;
        }

        /// <summary>検索条件名</summary>
        public string SearchConditionName { get; }

        /// <summary>検索対象</summary>
        public SearchTarget Target { get; }

        /// <summary>対象のエンティティ</summary>
        public SimpleComponentDTO Entity { get; }

        /// <summary>対象の区分</summary>
        public ComponentType Segment { get; }

        /// <summary>全フィールド検索の文字列</summary>
        public string AllFieldWord { get; }

        /// <summary>配信状態</summary>
        public UserStatuses UserStatuses { get; }

        /// <summary>配信状況</summary>
        public UserStatuses ServingStatus { get; }

        /// <summary>配信の状態</summary>
        public UserStatuses DeliveryStatus { get; }

        /// <summary>審査状況</summary>
        public ApprovalStatuses ApprovalStatuses { get; }

        /// <summary>広告タイプ</summary>
        public AdTypes AdTypes { get; }

        /// <summary>キャリア</summary>
        public CarrierNames CarrierNames { get; }

        /// <summary>追加の状態</summary>
        public UserStatuses AddStatus { get; }

        /// <summary>URLの審査状況</summary>
        public ApprovalStatuses UrlApprovalStatus { get; }

        /// <summary>マッチタイプ</summary>
        public KeywordMatchTypes MatchType { get; }

        /// <summary>条件（フリー項目）の一覧</summary>
        public List<SearchConditionFreeItemDTO> FreeItems { get; }

        /// <summary>
        /// 条件を絞らない既定の検索条件を作成する
        /// </summary>
        public static SearchConditionDTO CreateDefaultCondition()
        {
            // Every flag filter is set to its All value and both strings to string.Empty, with an
            // empty free-item list. A new SimpleComponentDTO and a new list are made on each call,
            // so two default conditions never share them.
            return new SearchConditionDTO(string.Empty, SearchTarget.EntityName, new SimpleComponentDTO(), ComponentType.EntityName,
                string.Empty, UserStatuses.All, UserStatuses.All, UserStatuses.All, ApprovalStatuses.All, AdTypes.All,
                CarrierNames.All, UserStatuses.All, ApprovalStatuses.All, KeywordMatchTypes.All, new List<SearchConditionFreeItemDTO>());
        }
    }

    /// <summary>
    /// 検索条件の条件（フリー項目）
    /// </summary>
    public class SearchConditionFreeItemDTO
    {
        /// <summary>
        /// Only these three values are fixed at construction; IsAllWordsSearch keeps its default
        /// false until it is set.
        /// </summary>
        public SearchConditionFreeItemDTO(SearchConditionType type, ComparingOperator @operator, string text)
        {
            Type = type;
            Operator = @operator;
            Text = text;
        }

        /// <summary>検索項目</summary>
        public SearchConditionType Type { get; }

        /// <summary>比較方法</summary>
        public ComparingOperator Operator { get; }

        /// <summary>検索値（改行区切り）</summary>
        public string Text { get; }

        /// <summary>全フィールドを全文字で検索するか</summary>
        public bool IsAllWordsSearch { get; set; }
    }

    /// <summary>
    /// 検索対象のエンティティ（簡易）
    /// </summary>
    public class SimpleComponentDTO
    {
    }
}
