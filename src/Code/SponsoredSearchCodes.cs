/*
 * Declares the sponsored-search code enums, and each member carries display text in a Description
 * attribute that CodeMaster.GetDisplayText reads. ErrorBit is a flags enum in its own Common
 * namespace, NegativeGeoTargetType sits in a Campaign namespace, and the rest share the namespace
 * of AdType and PinnedField. Apart from ErrorBit, members take implicit values from 0 in
 * declaration order, so the first member is each enum's default and reordering members changes the
 * stored numbers.
 */
using System;
using System.ComponentModel;

namespace CampaignEditor.Code.SponsoredSearch.Common
{
    /// <summary>エラー内容</summary>
    [Flags]
    public enum ErrorBit
    {
        /// <summary>
        /// None = 0 is the empty set. HasFlag(ErrorBit.None) is true for every value, so test for
        /// no errors with == None.
        /// </summary>
        [Description("エラーなし")] None = 0,
        /// <summary>
        /// Powers of two let errors combine: Required | ParentNotFound is 5, and 7 means all three.
        /// </summary>
        [Description("必須項目の未入力")] Required = 1,
        [Description("入力値の不正")] InvalidValue = 2,
        [Description("親エンティティが存在しない")] ParentNotFound = 4,
    }
}

namespace CampaignEditor.Code.SponsoredSearch.Campaign
{
    /// <summary>除外地域のターゲット方法</summary>
    public enum NegativeGeoTargetType
    {
        /// <summary>
        /// These members are in the same order as GeoTargetType, so DontCareForNegative and
        /// DontCare are both 0, and each later pair also has equal values.
        /// </summary>
        [Description("所在地とよく検索される地域")] DontCareForNegative,
        [Description("所在地")] AreaOfInterestForNegative,
        [Description("よく検索される地域")] LocationOfPresenceForNegative,
    }
}

namespace CampaignEditor.Code.SponsoredSearch
{
    /// <summary>配信状態</summary>
    public enum UserStatus
    {
        /// <summary>
        /// Active is 0, so a default UserStatus reads as Active.
        /// </summary>
        [Description("配信中")] Active,
        [Description("停止中")] Paused,
    }

    /// <summary>エンティティの状態（入稿の形）</summary>
    public enum EntityShape
    {
        /// <summary>
        /// None is 0, the default shape.
        /// </summary>
        [Description("変更なし")] None,
        [Description("追加")] Add,
        [Description("更新")] Update,
        [Description("削除")] Delete,
    }

    /// <summary>エンティティの状態</summary>
    public enum EntityStatus
    {
        /// <summary>
        /// Normal is 0, the default status.
        /// </summary>
        [Description("正常")] Normal,
        [Description("編集中")] Editing,
        [Description("エラー")] Error,
        [Description("反映済み")] Reflected,
    }

    /// <summary>審査状況</summary>
    public enum ApprovalStatus
    {
        [Description("承認済み")] Approved,
        [Description("審査中")] Review,
        [Description("掲載不可")] Disapproved,
        [Description("承認済み（制限付き）")] ApprovedWithReview,
    }

    /// <summary>URLの審査状況</summary>
    public enum UrlApprovalStatus
    {
        /// <summary>
        /// The three members match the first three ApprovalStatus members value for value, and
        /// ApprovedWithReview (3) has no counterpart here.
        /// </summary>
        [Description("承認済み")] Approved,
        [Description("審査中")] Review,
        [Description("掲載不可")] Disapproved,
    }

    /// <summary>アドバンスドURLの利用</summary>
    public enum AdvancedFlag
    {
        /// <summary>
        /// False = 0 and True = 1 line up with Convert.ToInt32 of a bool. AdGroupCriterion_Advanced
        /// and IsDateSpecificRule use the same layout.
        /// </summary>
        [Description("利用しない")] False,
        [Description("利用する")] True,
    }

    /// <summary>デバイスの優先設定</summary>
    public enum InputDevicePreference
    {
        [Description("すべて")] All,
        [Description("スマートフォン")] SmartPhone,
    }

    /// <summary>広告表示オプションの種類</summary>
    public enum InputExtensionType
    {
        [Description("クイックリンク")] QuickLink,
        [Description("電話番号")] CallExtension,
        [Description("テキスト補足")] Callout,
        [Description("カテゴリ補足")] StructuredSnippet,
    }

    /// <summary>カテゴリ補足のヘッダー</summary>
    public enum StructuredSnippetHeader
    {
        [Description("ブランド")] Brands,
        [Description("コース")] Courses,
        [Description("サービス")] Services,
        [Description("スタイル")] Styles,
        [Description("目的地")] Destinations,
    }

    /// <summary>商標の状態</summary>
    public enum LocalTrademarkStatus
    {
        [Description("問題なし")] None,
        [Description("商標の使用許可なし")] Restricted,
        [Description("商標の使用許可あり")] Allowed,
    }

    /// <summary>キーワードのマッチタイプ</summary>
    public enum KeywordMatchType
    {
        [Description("完全一致")] Exact,
        [Description("フレーズ一致")] Phrase,
        [Description("部分一致")] Broad,
    }

    /// <summary>キーワードの用途</summary>
    public enum AdGroupCriterionUse
    {
        [Description("キーワード")] Biddable,
        /// <summary>
        /// Negative is 1 here but 0 in CampaignCriterionUse, so the two enums differ numerically
        /// for the same name.
        /// </summary>
        [Description("対象外キーワード")] Negative,
    }

    /// <summary>キャンペーン条件の用途</summary>
    public enum CampaignCriterionUse
    {
        /// <summary>
        /// With a single member, 0 is the only named value, and the same holds for
        /// BudgetPeriod.Daily.
        /// </summary>
        [Description("対象外キーワード")] Negative,
    }

    /// <summary>入札価格の設定元</summary>
    public enum AdGroupCriterion_BidSource
    {
        [Description("広告グループ")] AdGroup,
        [Description("キーワード")] Criterion,
    }

    /// <summary>キーワードのアドバンスドURLの利用</summary>
    public enum AdGroupCriterion_Advanced
    {
        [Description("利用しない")] False,
        [Description("利用する")] True,
    }

    /// <summary>キャンペーンの種類</summary>
    public enum CampaignType
    {
        [Description("標準")] Standard,
        [Description("アプリ訴求")] MobileApp,
        [Description("動的検索連動型広告")] DynamicAdsForSearch,
    }

    /// <summary>アプリストア</summary>
    public enum AppStore
    {
        [Description("App Store")] Ios,
        [Description("Google Play")] Android,
    }

    /// <summary>広告の配信方法</summary>
    public enum AdGroup_AdServingOptimizationStatus
    {
        [Description("最適化")] Optimize,
        [Description("ローテーション")] Rotate,
    }

    /// <summary>入札調整の種類</summary>
    public enum BidMultiplierType
    {
        [Description("スマートフォン")] SmartPhone,
        [Description("タブレット")] Tablet,
        [Description("パソコン")] Desktop,
    }

    /// <summary>入札戦略の種類</summary>
    public enum BiddingStrategyType
    {
        /// <summary>
        /// ManualCpc takes 0, so each shared name is one higher here than in
        /// BiddingStrategy_BiddingStrategyType: MaximizeConversions is 1 here and 0 there. Convert
        /// between the two by name.
        /// </summary>
        [Description("手動入札")] ManualCpc,
        [Description("コンバージョン数の最大化")] MaximizeConversions,
        [Description("クリック数の最大化")] MaximizeClicks,
        [Description("目標インプレッションシェア")] TargetImpressionShare,
    }

    /// <summary>自動入札の種類</summary>
    public enum BiddingStrategy_BiddingStrategyType
    {
        [Description("コンバージョン数の最大化")] MaximizeConversions,
        [Description("クリック数の最大化")] MaximizeClicks,
        [Description("目標インプレッションシェア")] TargetImpressionShare,
    }

    /// <summary>予算の期間</summary>
    public enum BudgetPeriod
    {
        [Description("日額")] Daily,
    }

    /// <summary>キャンペーンの配信状況</summary>
    public enum CampaignServingStatus
    {
        [Description("配信中")] Serving,
        [Description("配信前")] Pending,
        [Description("配信終了")] Ended,
    }

    /// <summary>動的検索連動型広告のURLの種類</summary>
    public enum Campaign_DasUseUrlsType
    {
        [Description("ページフィードのみ")] PageFeed,
        [Description("ページフィードとサイト")] All,
    }

    /// <summary>ターゲットリストの終了理由</summary>
    public enum ClosingReason
    {
        [Description("なし")] None,
        [Description("利用者による終了")] Closed,
        [Description("利用されていない")] Unused,
    }

    /// <summary>除外設定</summary>
    public enum ExcludedType
    {
        [Description("含む")] Included,
        [Description("除外")] Excluded,
    }

    /// <summary>地域ターゲットの方法</summary>
    public enum GeoTargetType
    {
        [Description("所在地とよく検索される地域")] DontCare,
        [Description("所在地")] AreaOfInterest,
        [Description("よく検索される地域")] LocationOfPresence,
    }

    /// <summary>日付指定のルールか</summary>
    public enum IsDateSpecificRule
    {
        [Description("いいえ")] False,
        [Description("はい")] True,
    }

    /// <summary>分</summary>
    public enum MinuteOfHour
    {
        /// <summary>
        /// The values are positions 0 to 3, not minutes: (int)Thirty is 2, and the minute is the
        /// value times 15.
        /// </summary>
        [Description("0分")] Zero,
        [Description("15分")] Fifteen,
        [Description("30分")] Thirty,
        [Description("45分")] FortyFive,
    }

    /// <summary>曜日</summary>
    public enum DayOfWeek
    {
        /// <summary>
        /// Inside this namespace DayOfWeek names this enum, not System.DayOfWeek, and the numbering
        /// differs. Monday is 0 here, while System.DayOfWeek has Sunday = 0 and Monday = 1, so an
        /// int cast from System.DayOfWeek.Monday lands on Tuesday.
        /// </summary>
        [Description("月曜日")] Monday,
        [Description("火曜日")] Tuesday,
        [Description("水曜日")] Wednesday,
        [Description("木曜日")] Thursday,
        [Description("金曜日")] Friday,
        [Description("土曜日")] Saturday,
        [Description("日曜日")] Sunday,
    }

    /// <summary>配信ネットワーク</summary>
    public enum NetworkCoverageType
    {
        [Description("検索")] YahooSearch,
        [Description("検索と検索パートナー")] YahooSearchAndPartner,
    }

    /// <summary>プラットフォーム</summary>
    public enum PlatformType
    {
        /// <summary>
        /// Same members in the same order as BidMultiplierType, so the values agree.
        /// </summary>
        [Description("スマートフォン")] SmartPhone,
        [Description("タブレット")] Tablet,
        [Description("パソコン")] Desktop,
    }

    /// <summary>リーチの蓄積状況</summary>
    public enum ReachStorageStatus
    {
        [Description("蓄積中")] Running,
        [Description("停止")] Paused,
    }

    /// <summary>審査の状態</summary>
    public enum ReviewStatus
    {
        /// <summary>
        /// ApprovalStatus has the same three states in another order: Review is 0 here but 1 there,
        /// so convert between them by name.
        /// </summary>
        [Description("審査中")] Review,
        [Description("承認済み")] Approved,
        [Description("掲載不可")] Disapproved,
    }

    /// <summary>設定の種類</summary>
    public enum SettingType
    {
        [Description("地域ターゲット")] GeoTargetTypeSetting,
        [Description("ターゲットリスト")] TargetListSetting,
        [Description("動的検索連動型広告")] DynamicAdsForSearchSetting,
    }

    /// <summary>全員をターゲットにするか</summary>
    public enum TargetAll
    {
        /// <summary>
        /// Deactivated is 0, the default.
        /// </summary>
        [Description("ターゲット指定")] Deactivated,
        [Description("全員")] Activated,
    }

    /// <summary>目標インプレッションシェアの位置</summary>
    public enum TargetImpressionShareLocation
    {
        [Description("検索結果ページのどこでも")] AnywhereOnPage,
        [Description("検索結果ページの上部")] TopOfPage,
        [Description("検索結果ページの最上部")] AbsoluteTopOfPage,
    }

    /// <summary>ターゲットリストの所有者</summary>
    public enum TargetListOwner
    {
        [Description("自身")] Owner,
        [Description("共有")] Shared,
    }

    /// <summary>ターゲットリストの種類</summary>
    public enum TargetListType
    {
        [Description("ルール")] Rule,
        [Description("ロジカル")] Logical,
        [Description("類似")] Similarity,
    }

    /// <summary>ターゲットの種類</summary>
    public enum TargetType
    {
        [Description("ターゲットリスト")] TargetList,
        [Description("ページフィード")] PageFeed,
    }

    /// <summary>ターゲティングの状態</summary>
    public enum TargetingStatus
    {
        [Description("有効")] Active,
        [Description("無効")] Inactive,
    }

    /// <summary>ページの条件の種類</summary>
    public enum WebpageConditionType
    {
        [Description("URL")] Url,
        [Description("ページのタイトル")] PageTitle,
        [Description("ページの内容")] PageContent,
        [Description("カスタムラベル")] CustomLabel,
    }
}
