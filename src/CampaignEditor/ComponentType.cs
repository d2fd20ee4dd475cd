/*
 * Lists entity kinds whose Description text CodeMaster.GetDisplayText shows. Values run from 0, so
 * EntityName is the default.
 */
using System.ComponentModel;

namespace CampaignEditor
{
    /// <summary>
    /// 画面やチェックの対象となるエンティティの区分
    /// </summary>
    public enum ComponentType
    {
        [Description("エンティティ名")] EntityName,
        [Description("キャンペーン")] Campaign,
        [Description("広告グループ")] AdGroup,
        [Description("広告")] AdGroupAd,
        [Description("キーワード")] AdGroupCriterion,
        [Description("キャンペーンの対象外キーワード")] NegativeCampaignCriterion,
        [Description("広告グループの対象外キーワード")] NegativeAdGroupCriterion,
    }
}
