/*
 * Enumerations that describe a search condition: how a free item is compared, what is searched,
 * and five multi-select filters. Each [Flags] enum gives its members distinct power-of-two values
 * plus an All member that ORs every one of them, so a filter can hold any mix of choices.
 */
using System;

namespace CampaignEditor.DBAccess.DTO
{
    /// <summary>
    /// 検索項目（旧検索窓）。項目ごとのコードは数値から変換する（先頭の桁 1:数値 2:文字列 3:日付 4:コード値 9:プリセット）
    /// </summary>
    public enum SearchConditionType
    {
        /// <summary>全フィールド</summary>
        AllField = 0x00001,

        /// <summary>OR条件の囲み（START/END）</summary>
        FullSurroundings = 0x00002,
    }

    /// <summary>比較方法</summary>
    public enum ComparingOperator
    {
        /// <summary>
        /// These members have no explicit values, so they are numbered 0 to 10 in declaration
        /// order. Inserting or reordering one renumbers every member after it.
        /// </summary>
        Equal,
        NotEqual,
        BeingIncluded,
        NotInclude,
        WhenGreaterThanOrEqualTo,
        WhenLessThanOrEqualTo,
        Between,
        StartsWith,
        EndsWith,
        NotEmpty,
        Empty,
    }

    /// <summary>検索対象</summary>
    public enum SearchTarget
    {
        EntityName,
    }

    /// <summary>配信状態（複数選択）</summary>
    [Flags]
    public enum UserStatuses
    {
        Active = 1,
        Paused = 2,
        All = Active | Paused,
    }

    /// <summary>審査状況（複数選択）</summary>
    [Flags]
    public enum ApprovalStatuses
    {
        Approved = 1,
        Review = 2,
        Disapproved = 4,
        /// <summary>
        /// All = 1 | 2 | 4 = 7. A member added later must also be ORed in here, or a filter set to
        /// All will not include it.
        /// </summary>
        All = Approved | Review | Disapproved,
    }

    /// <summary>広告タイプ（複数選択）</summary>
    [Flags]
    public enum AdTypes
    {
        TextAd = 1,
        AppAd = 2,
        All = TextAd | AppAd,
    }

    /// <summary>キャリア（複数選択）</summary>
    [Flags]
    public enum CarrierNames
    {
        SmartPhone = 1,
        Pc = 2,
        All = SmartPhone | Pc,
    }

    /// <summary>マッチタイプ（複数選択）</summary>
    [Flags]
    public enum KeywordMatchTypes
    {
        Exact = 1,
        Phrase = 2,
        Broad = 4,
        All = Exact | Phrase | Broad,
    }
}
