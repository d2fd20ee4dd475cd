/*
 * Declares two enums in the shared code namespace, and each member carries display text for
 * CodeMaster.GetDisplayText.
 */
using System.ComponentModel;

namespace CampaignEditor.Code.SponsoredSearch
{
    /// <summary>広告タイプ</summary>
    public enum AdType
    {
        [Description("テキスト広告")] TextAd,
        [Description("拡張テキスト広告")] ExtendedTextAd,
        [Description("レスポンシブ検索広告")] ResponsiveSearchAd,
        [Description("アプリダウンロード広告")] AppAd,
        [Description("動的検索連動型広告")] DynamicSearchLinkedAd,
    }

    /// <summary>レスポンシブ検索広告のアセットの表示位置（固定）</summary>
    public enum PinnedField
    {
        /// <summary>
        /// None is 0, so a default PinnedField means no pinned position.
        /// </summary>
        [Description("固定なし")] None,
        [Description("タイトル1")] Headline1,
        [Description("タイトル2")] Headline2,
        [Description("タイトル3")] Headline3,
        [Description("説明文1")] Description1,
        [Description("説明文2")] Description2,
    }
}
