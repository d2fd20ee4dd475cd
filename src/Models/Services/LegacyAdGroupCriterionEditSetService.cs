/*
 * Six edit-set services, for ad group criteria, ad groups, bidding strategies, campaign criteria,
 * campaigns and campaign shared sets, each override two members of LegacyEditSetServiceBase.
 * ConvertValue turns a raw enum-backed cell value into display text, and ColumnsMapping is a fixed
 * table from property names to camelCase keys or empty strings. ConvertValue switches on the
 * property name; for a matched name it passes the value's ToString() to Enum.TryParse for one enum
 * type and, only on success, replaces the value with GetDisplayText(). The classes share no state,
 * and each instance builds its own mapping dictionary when it is constructed. Every property name
 * used in a switch is also a key in the same class's mapping, so renaming one without the other
 * leaves them out of step.
 */
using System;
using System.Collections.Generic;
using CampaignEditor.Code;
using CampaignEditor.Code.Repository;
using CampaignEditor.Code.SponsoredSearch;
using CampaignEditor.Code.SponsoredSearch.Common;
using Unity;

namespace CampaignEditor.Models.Services
{
    /// <summary>
    /// Edit-set service for ad group criteria, covering match type, use, approval, bid source,
    /// trademark and advanced-URL settings alongside the common Shape, Status and ErrorBit columns.
    /// </summary>
    public class LegacyAdGroupCriterionEditSetService : LegacyEditSetServiceBase
    {
        /// <summary>
        /// Returns display text for a recognised enum value, or the input unchanged. The switch
        /// compares propertyName exactly and case-sensitively, so a caller must pass the name
        /// spelled as in ColumnsMapping. A name with no case, a null value, or a string that
        /// Enum.TryParse rejects all fall through to the final return. Example: an int 2 passed as
        /// "UserStatus" becomes the string "2", which TryParse accepts as the UserStatus with
        /// underlying value 2, and that member's GetDisplayText() result is returned.
        /// </summary>
        protected override object ConvertValue(string propertyName, object value)
        {
            switch (propertyName)
            {
                case "CriterionUse":
                    // The null test must come first because value.ToString() would throw on null.
                    // The generic Enum.TryParse overload used here matches member names
                    // case-sensitively. It also accepts any numeric string that fits the
                    // underlying type, even one with no defined member, so such numbers still
                    // reach GetDisplayText().
                    if (value != null && Enum.TryParse(value.ToString(), out AdGroupCriterionUse acu))
                    {
                        // Reassigning the parameter makes the converted text the result of the
                        // single return at the end, so the returned object's type can differ from
                        // the type that came in.
                        value = acu.GetDisplayText();
                    }
                    break;
                // The key is spelled "Matchtype" with a lower-case t, the same as its
                // ColumnsMapping key, whose mapped value is "matchType"; a caller passing
                // "MatchType" would miss this case.
                case "Matchtype":
                    if (value != null && Enum.TryParse(value.ToString(), out KeywordMatchType kmt))
                    {
                        value = kmt.GetDisplayText();
                    }
                    break;
                case "UserStatus":
                    if (value != null && Enum.TryParse(value.ToString(), out UserStatus us))
                    {
                        value = us.GetDisplayText();
                    }
                    break;
                case "ApprovalStatus":
                    if (value != null && Enum.TryParse(value.ToString(), out ApprovalStatus aps))
                    {
                        value = aps.GetDisplayText();
                    }
                    break;
                case "BidSource":
                    // BidSource is converted here even though its ColumnsMapping entry is paired
                    // with an empty string, as are CriterionUse, ErrorBit, DlAdvanced and
                    // TrademarkStatus.
                    if (value != null && Enum.TryParse(value.ToString(), out AdGroupCriterion_BidSource cbs))
                    {
                        value = cbs.GetDisplayText();
                    }
                    break;
                case "Shape":
                    if (value != null && Enum.TryParse(value.ToString(), out EntityShape es))
                    {
                        value = es.GetDisplayText();
                    }
                    break;
                case "Status":
                    if (value != null && Enum.TryParse(value.ToString(), out EntityStatus bes))
                    {
                        value = bes.GetDisplayText();
                    }
                    break;
                case "ErrorBit":
                    // ErrorBit is parsed with the imported ErrorBit enum; a comma-separated list
                    // of member names would parse to their bitwise combination before
                    // GetDisplayText() is called.
                    if (value != null && Enum.TryParse(value.ToString(), out ErrorBit errBit))
                    {
                        value = errBit.GetDisplayText();
                    }
                    break;
                case "Advanced":
                    if (value != null && Enum.TryParse(value.ToString(), out AdGroupCriterion_Advanced adv))
                    {
                        value = adv.GetDisplayText();
                    }
                    break;
                case "DlAdvanced":
                    // DlAdvanced is parsed with the same AdGroupCriterion_Advanced enum as
                    // Advanced, so both columns share one set of display texts; only their mapping
                    // values differ, "advanced" against an empty string.
                    if (value != null && Enum.TryParse(value.ToString(), out AdGroupCriterion_Advanced dladv))
                    {
                        value = dladv.GetDisplayText();
                    }
                    break;
                case "TrademarkStatus":
                    // TrademarkStatus is read as LocalTrademarkStatus; the neighbouring
                    // InvalidedTrademarks key in the mapping has no case here and is returned as
                    // is.
                    if (value != null && Enum.TryParse(value.ToString(), out LocalTrademarkStatus trds))
                    {
                        value = trds.GetDisplayText();
                    }
                    break;
            }
            // Every path ends here, including unknown property names, so a null input comes back
            // as null and an unparsable one comes back as the same object.
            return value;
        }


        /// <summary>
        /// Property names on the left, camelCase keys on the right. The collection initializer
        /// calls Add for each pair, so a repeated key would throw ArgumentException when the
        /// service is constructed. The default comparer makes lookups case-sensitive. The keys
        /// paired with an empty string are CriterionUse, BidSource, DeleteFlag, ErrorColumnInfo,
        /// ErrorBit, DlAdvanced, TrademarkStatus and InvalidedTrademarks. LabelName maps to the
        /// plural "labelNames".
        /// </summary>
        public override Dictionary<string, string> ColumnsMapping { get; } = new Dictionary<string, string>
        {
            { "Id", "id" },
            { "AccountId", "accountId" },
            { "CampaignId", "campaignId" },
            { "CampaignName", "campaignName" },
            { "AdGroupId", "adGroupId" },
            { "AdGroupName", "adGroupName" },
            { "CriterionId", "criterionId" },
            { "CriterionUse", "" },
            { "Text", "text" },
            { "Matchtype", "matchType" },
            { "UserStatus", "userStatus" },
            { "ApprovalStatus", "approvalStatus" },
            { "DestinationUrl", "destinationUrl" },
            { "MaxCpc", "maxCpc" },
            { "BidSource", "" },
            { "DisapprovalReasonCodes", "disapprovalReasonCodes" },
            { "DlDate", "dlDate" },
            { "Shape", "shape" },
            { "Status", "status" },
            { "ReflectedDate", "reflectedDate" },
            { "DeleteFlag", "" },
            { "ErrorColumnInfo", "" },
            { "ErrorBit", "" },
            { "CampaignTrackId", "campaignTrackId" },
            { "AdGroupTrackId", "adGroupTrackId" },
            { "CriterionTrackId", "criterionTrackId" },
            { "AdvancedUrl", "advancedUrl" },
            { "AdvancedMobileUrl", "advancedMobileUrl" },
            { "TrackingUrl", "trackingUrl" },
            { "CustomParameters", "customParameters" },
            { "Advanced", "advanced" },
            { "ReviewDestinationUrl", "reviewDestinationUrl" },
            { "ReviewAdvancedUrl", "reviewAdvancedUrl" },
            { "ReviewAdvancedMobileUrl", "reviewAdvancedMobileUrl" },
            { "ReviewTrackingUrl", "reviewTrackingUrl" },
            { "ReviewCustomParameters", "reviewCustomParameters" },
            { "DlAdvanced", "" },
            { "LabelName", "labelNames" },
            { "TrademarkStatus", "" },
            { "InvalidedTrademarks", "" },
        };
    }

    /// <summary>
    /// Edit-set service for ad groups, adding app-store, bidding, bid-multiplier, URL-approval and
    /// serving-optimisation columns to the common ones.
    /// </summary>
    public class LegacyAdGroupEditSetService : LegacyEditSetServiceBase
    {
        /// <summary>
        /// Same parse-then-display pattern as the criterion service, over thirteen ad group
        /// property names; names not listed, such as AppId or Amount, are returned untouched.
        /// </summary>
        protected override object ConvertValue(string propertyName, object value)
        {
            switch (propertyName)
            {
                case "CampaignType":
                    if (value != null && Enum.TryParse(value.ToString(), out CampaignType ct))
                    {
                        value = ct.GetDisplayText();
                    }
                    break;
                case "AppStore":
                    if (value != null && Enum.TryParse(value.ToString(), out AppStore aps))
                    {
                        value = aps.GetDisplayText();
                    }
                    break;
                // BiddingStrategyType here uses the shared BiddingStrategyType enum, the same one
                // the campaign service uses for this key.
                case "BiddingStrategyType":
                    if (value != null && Enum.TryParse(value.ToString(), out BiddingStrategyType bst))
                    {
                        value = bst.GetDisplayText();
                    }
                    break;
                case "UserStatus":
                    if (value != null && Enum.TryParse(value.ToString(), out UserStatus us))
                    {
                        value = us.GetDisplayText();
                    }
                    break;
                case "Shape":
                    if (value != null && Enum.TryParse(value.ToString(), out EntityShape es))
                    {
                        value = es.GetDisplayText();
                    }
                    break;
                case "Status":
                    if (value != null && Enum.TryParse(value.ToString(), out EntityStatus bes))
                    {
                        value = bes.GetDisplayText();
                    }
                    break;
                case "PlatformType":
                    // PlatformType and the following "Type" case sit beside the bid multiplier
                    // columns in the mapping; "Type" is read as a BidMultiplierType.
                    if (value != null && Enum.TryParse(value.ToString(), out PlatformType pt))
                    {
                        value = pt.GetDisplayText();
                    }
                    break;
                case "Type":
                    if (value != null && Enum.TryParse(value.ToString(), out BidMultiplierType bmt))
                    {
                        value = bmt.GetDisplayText();
                    }
                    break;
                case "ErrorBit":
                    if (value != null && Enum.TryParse(value.ToString(), out ErrorBit errBit))
                    {
                        value = errBit.GetDisplayText();
                    }
                    break;
                case "UrlApprovalStatus":
                    if (value != null && Enum.TryParse(value.ToString(), out UrlApprovalStatus uas))
                    {
                        value = uas.GetDisplayText();
                    }
                    break;
                case "TargetAll":
                    // TargetAll is parsed with the same TargetAll enum that the campaign service
                    // uses for its TargetAll column.
                    if (value != null && Enum.TryParse(value.ToString(), out TargetAll ta))
                    {
                        value = ta.GetDisplayText();
                    }
                    break;
                case "AdServingOptimizationStatus":
                    // The enum is AdGroup_AdServingOptimizationStatus, and the mapped key is
                    // "adServingOptimizationStatusForAdGroup" rather than a plain camelCase copy
                    // of the property name.
                    if (value != null && Enum.TryParse(value.ToString(), out AdGroup_AdServingOptimizationStatus ador))
                    {
                        value = ador.GetDisplayText();
                    }
                    break;
                case "DlBiddingStrategyType":
                    // DlBiddingStrategyType reuses BiddingStrategyType. In this class it maps to
                    // "dlBiddingStrategyType", whereas the campaign service pairs the same key
                    // with an empty string.
                    if (value != null && Enum.TryParse(value.ToString(), out BiddingStrategyType dlbst))
                    {
                        value = dlbst.GetDisplayText();
                    }
                    break;

            }
            // Unmatched names and failed parses leave value as it arrived.
            return value;
        }
        /// <summary>
        /// Forty-one pairs, of which only DeleteFlag, ErrorColumnInfo and ErrorBit have empty
        /// values. ErrorBit is still converted by ConvertValue even with that empty pairing. A
        /// duplicate key added here would throw ArgumentException at construction.
        /// </summary>
        public override Dictionary<string, string> ColumnsMapping { get; } = new Dictionary<string, string>
        {
            { "Id", "id" },
            { "AccountId", "accountId" },
            { "CampaignId", "campaignId" },
            { "CampaignName", "campaignName" },
            { "CampaignType", "campaignType" },
            { "AppStore", "appStore" },
            { "AppId", "appId" },
            { "Amount", "amount" },
            { "BiddingStrategyType", "biddingStrategyType" },
            { "AdGroupId", "adGroupId" },
            { "AdGroupName", "adGroupName" },
            { "UserStatus", "userStatus" },
            { "KeywordMaxCpc", "keywordMaxCpc" },
            { "DlDate", "dlDate" },
            { "Shape", "shape" },
            { "Status", "status" },
            { "ReflectedDate", "reflectedDate" },
            { "PlatformType", "platformType" },
            { "BidMultiplier", "bidMultiplier" },
            { "Type", "type" },
            { "DeleteFlag", "" },
            { "ErrorColumnInfo", "" },
            { "ErrorBit", "" },
            { "AdGroupTrackId", "adGroupTrackId" },
            { "TrackingUrl", "trackingUrl" },
            { "CustomParameters", "customParameters" },
            { "UrlApprovalStatus", "urlApprovalStatus" },
            { "DisapprovalReasonCodes", "disapprovalReasonCodes" },
            { "CampaignTrackId", "campaignTrackId" },
            { "ReviewTrackingUrl", "reviewTrackingUrl" },
            { "ReviewCustomParameters", "reviewCustomParameters" },
            { "TargetAll", "targetAll" },
            { "TabletBidMultiplier", "tabletBidMultiplier" },
            { "DesktopBidMultiplier", "desktopBidMultiplier" },
            { "AdServingOptimizationStatus", "adServingOptimizationStatusForAdGroup" },
            { "LabelName", "labelNames" },
            { "BiddingStrategyId", "biddingStrategyId" },
            { "TargetCpa", "targetCpa" },
            { "TargetRoas", "targetRoas" },
            { "DlBiddingStrategyType", "dlBiddingStrategyType" },
            { "DlBiddingStrategyId", "dlBiddingStrategyId" },
        };
    }

    /// <summary>
    /// Edit-set service for bidding strategies: type, target values, bid ceiling and floor, and
    /// impression-share targets.
    /// </summary>
    public class LegacyBiddingStrategyEditSetService : LegacyEditSetServiceBase
    {
        /// <summary>
        /// Five enum-backed property names, all others returned unchanged.
        /// </summary>
        protected override object ConvertValue(string propertyName, object value)
        {
            switch (propertyName)
            {
                case "BiddingStrategyType":
                    // The same key "BiddingStrategyType" is parsed here with
                    // BiddingStrategy_BiddingStrategyType, not the BiddingStrategyType used by the
                    // ad group and campaign services. The enum chosen depends on the service, not
                    // on the key, so the same raw string can parse differently or fail here.
                    if (value != null && Enum.TryParse(value.ToString(), out BiddingStrategy_BiddingStrategyType bst))
                    {
                        value = bst.GetDisplayText();
                    }
                    break;
                case "Shape":
                    if (value != null && Enum.TryParse(value.ToString(), out EntityShape es))
                    {
                        value = es.GetDisplayText();
                    }
                    break;
                case "Status":
                    if (value != null && Enum.TryParse(value.ToString(), out EntityStatus bes))
                    {
                        value = bes.GetDisplayText();
                    }
                    break;
                case "ErrorBit":
                    if (value != null && Enum.TryParse(value.ToString(), out ErrorBit errBit))
                    {
                        value = errBit.GetDisplayText();
                    }
                    break;
                case "TargetImpressionShareLocation":
                    // TargetImpressionShareLocation uses the same enum as the campaign service's
                    // case of that name.
                    if (value != null && Enum.TryParse(value.ToString(), out TargetImpressionShareLocation issl))
                    {
                        value = issl.GetDisplayText();
                    }
                    break;
            }

            return value;
        }
        /// <summary>
        /// Seventeen pairs with ErrorColumnInfo and ErrorBit as the only empty values. There is no
        /// DeleteFlag key in this mapping.
        /// </summary>
        public override Dictionary<string, string> ColumnsMapping { get; } = new Dictionary<string, string>
        {
            { "Id", "id" },
            { "AccountId", "accountId" },
            { "BiddingStrategyId", "biddingStrategyId" },
            { "BiddingStrategyName", "biddingStrategyName" },
            { "BiddingStrategyType", "biddingStrategyType" },
            { "TargetRoas", "targetRoas" },
            { "TargetCpa", "targetCpa" },
            { "BidCeiling", "bidCeiling" },
            { "BidFloor", "bidFloor" },
            { "DlDate", "dlDate" },
            { "Shape", "shape" },
            { "Status", "status" },
            { "ReflectedDate", "reflectedDate" },
            { "ErrorColumnInfo", "" },
            { "ErrorBit", "" },
            { "TargetImpressionShareLocation", "targetImpressionShareLocation" },
            { "TargetImpressionShare", "targetImpressionShare" },
        };
    }

    /// <summary>
    /// Edit-set service for campaign criteria, a smaller set of criterion columns than the ad group
    /// criterion service.
    /// </summary>
    public class LegacyCampaignCriterionEditSetService : LegacyEditSetServiceBase
    {
        /// <summary>
        /// Handles five property names. Two of them are named with namespace-qualified types,
        /// resolved from the enclosing CampaignEditor namespace, which fixes which KeywordMatchType
        /// and ErrorBit are used regardless of other imports.
        /// </summary>
        protected override object ConvertValue(string propertyName, object value)
        {
            switch (propertyName)
            {
                case "CriterionUse":
                    // Criterion use is parsed as CampaignCriterionUse here, against
                    // AdGroupCriterionUse in the ad group criterion service.
                    if (value != null && Enum.TryParse(value.ToString(), out CampaignCriterionUse cuct))
                    {
                        value = cuct.GetDisplayText();
                    }
                    break;
                case "Matchtype":
                    // Qualifying as Code.SponsoredSearch.KeywordMatchType names that type
                    // explicitly; the key keeps the "Matchtype" spelling used across both
                    // criterion services.
                    if (value != null && Enum.TryParse(value.ToString(), out Code.SponsoredSearch.KeywordMatchType kmt))
                    {
                        value = kmt.GetDisplayText();
                    }
                    break;
                case "Shape":
                    if (value != null && Enum.TryParse(value.ToString(), out EntityShape es))
                    {
                        value = es.GetDisplayText();
                    }
                    break;
                case "Status":
                    if (value != null && Enum.TryParse(value.ToString(), out EntityStatus bes))
                    {
                        value = bes.GetDisplayText();
                    }
                    break;
                case "ErrorBit":
                    // Code.SponsoredSearch.Common.ErrorBit is qualified in the same way, naming
                    // the ErrorBit type from the imported Common namespace.
                    if (value != null && Enum.TryParse(value.ToString(), out Code.SponsoredSearch.Common.ErrorBit errBit))
                    {
                        value = errBit.GetDisplayText();
                    }
                    break;
            }
            // Any value that did not convert, including null, is returned as received.
            return value;
        }
        /// <summary>
        /// Seventeen pairs; CriterionUse, DeleteFlag, ErrorColumnInfo and ErrorBit map to empty
        /// strings, and Matchtype maps to "matchType".
        /// </summary>
        public override Dictionary<string, string> ColumnsMapping { get; } = new Dictionary<string, string>
        {
            { "Id", "id" },
            { "AccountId", "accountId" },
            { "CampaignId", "campaignId" },
            { "CampaignName", "campaignName" },
            { "CriterionId", "criterionId" },
            { "AdGroupId", "adGroupId" },
            { "AdGroupName", "adGroupName" },
            { "CriterionUse", "" },
            { "Text", "text" },
            { "Matchtype", "matchType" },
            { "DlDate", "dlDate" },
            { "Shape", "shape" },
            { "Status", "status" },
            { "ReflectedDate", "reflectedDate" },
            { "DeleteFlag", "" },
            { "ErrorColumnInfo", "" },
            { "ErrorBit", "" },
        };
    }

    /// <summary>
    /// Edit-set service for campaigns, with the largest switch in this file: budget, bidding, geo
    /// targeting, network, app, URL approval, page-feed and impression-share columns.
    /// </summary>
    public class LegacyCampaignEditSetService : LegacyEditSetServiceBase
    {
        /// <summary>
        /// Eighteen property names are converted; dates, amounts, ids and URL fields pass through
        /// untouched.
        /// </summary>
        protected override object ConvertValue(string propertyName, object value)
        {
            switch (propertyName)
            {
                case "UserStatus":
                    if (value != null && Enum.TryParse(value.ToString(), out UserStatus us))
                    {
                        value = us.GetDisplayText();
                    }
                    break;
                case "Period":
                    // Period is read as BudgetPeriod; the Amount column next to it in the mapping
                    // has no case and is returned unchanged.
                    if (value != null && Enum.TryParse(value.ToString(), out BudgetPeriod bp))
                    {
                        value = bp.GetDisplayText();
                    }
                    break;
                case "BiddingStrategyType":
                    if (value != null && Enum.TryParse(value.ToString(), out BiddingStrategyType bst))
                    {
                        value = bst.GetDisplayText();
                    }
                    break;
                case "Settings":
                    // Settings is parsed as SettingType. As for every enum here, a comma-separated
                    // list of member names would be accepted and combined bitwise before display
                    // text is taken.
                    if (value != null && Enum.TryParse(value.ToString(), out SettingType stt))
                    {
                        value = stt.GetDisplayText();
                    }
                    break;
                case "PositiveGeoTargetType":
                    // PositiveGeoTargetType is parsed as GeoTargetType, and the mapping sends it
                    // to "includedProvincesType", a name unlike the property name.
                    if (value != null && Enum.TryParse(value.ToString(), out GeoTargetType sttt))
                    {
                        value = sttt.GetDisplayText();
                    }
                    break;
                case "NegativeGeoTargetType":
                    // The negative geo target enum lives in Code.SponsoredSearch.Campaign, which
                    // is not among the using directives, so it is written with its namespace; its
                    // mapping value is "excludedProvincesType".
                    if (value != null && Enum.TryParse(value.ToString(), out Code.SponsoredSearch.Campaign.NegativeGeoTargetType ngtt))
                    {
                        value = ngtt.GetDisplayText();
                    }
                    break;
                case "Shape":
                    if (value != null && Enum.TryParse(value.ToString(), out EntityShape es))
                    {
                        value = es.GetDisplayText();
                    }
                    break;
                case "Status":
                    if (value != null && Enum.TryParse(value.ToString(), out EntityStatus bes))
                    {
                        value = bes.GetDisplayText();
                    }
                    break;
                case "ServingStatus":
                    // ServingStatus is parsed as CampaignServingStatus and maps to
                    // "servingStatusDisp".
                    if (value != null && Enum.TryParse(value.ToString(), out CampaignServingStatus css))
                    {
                        value = css.GetDisplayText();
                    }
                    break;
                case "NetworkCoverageType":
                    if (value != null && Enum.TryParse(value.ToString(), out NetworkCoverageType nctt))
                    {
                        value = nctt.GetDisplayText();
                    }
                    break;
                case "ErrorBit":
                    if (value != null && Enum.TryParse(value.ToString(), out ErrorBit errBit))
                    {
                        value = errBit.GetDisplayText();
                    }
                    break;
                case "CampaignType":
                    if (value != null && Enum.TryParse(value.ToString(), out CampaignType ct))
                    {
                        value = ct.GetDisplayText();
                    }
                    break;
                case "AppStore":
                    if (value != null && Enum.TryParse(value.ToString(), out AppStore aps))
                    {
                        value = aps.GetDisplayText();
                    }
                    break;
                case "UrlApprovalStatus":
                    if (value != null && Enum.TryParse(value.ToString(), out UrlApprovalStatus uas))
                    {
                        value = uas.GetDisplayText();
                    }
                    break;
                case "DlBiddingStrategyType":
                    // DlBiddingStrategyType reuses BiddingStrategyType; in this service its
                    // mapping value, like DlBiddingStrategyId, is an empty string.
                    if (value != null && Enum.TryParse(value.ToString(), out BiddingStrategyType dlbst))
                    {
                        value = dlbst.GetDisplayText();
                    }
                    break;
                case "TargetAll":
                    if (value != null && Enum.TryParse(value.ToString(), out TargetAll ta))
                    {
                        value = ta.GetDisplayText();
                    }
                    break;
                case "DasUseUrlsType":
                    // DasUseUrlsType uses the campaign-specific Campaign_DasUseUrlsType enum and
                    // maps to "dasUseUrlsType"; the Domain column beside it is not converted.
                    if (value != null && Enum.TryParse(value.ToString(), out Campaign_DasUseUrlsType duut))
                    {
                        value = duut.GetDisplayText();
                    }
                    break;
                case "TargetImpressionShareLocation":
                    if (value != null && Enum.TryParse(value.ToString(), out TargetImpressionShareLocation issl))
                    {
                        value = issl.GetDisplayText();
                    }
                    break;
            }

            // All eighteen cases break to this single return, as do names with no case.
            return value;
        }
        /// <summary>
        /// Fifty-six pairs. Empty values belong to Settings, OptInBool, DlStartDate, DlEndDate,
        /// DeleteFlag, ErrorColumnInfo, ErrorBit, DlBiddingStrategyType and DlBiddingStrategyId.
        /// PageFeedIds and PageFeedName both map to "pageFeedIds", so values are not unique and
        /// this dictionary cannot be inverted without losing one of them.
        /// </summary>
        public override Dictionary<string, string> ColumnsMapping { get; } = new Dictionary<string, string>
        {
            { "Id", "id" },
            { "AccountId", "accountId" },
            { "CampaignId", "campaignId" },
            { "CampaignName", "campaignName" },
            { "UserStatus", "userStatus" },
            { "StartDate", "startDate" },
            { "EndDate", "endDate" },
            { "Period", "period" },
            { "Amount", "amount" },
            { "BiddingStrategyType", "biddingStrategyType" },
            { "BidCeiling", "bidCeiling" },
            { "Settings", "" },
            { "PositiveGeoTargetType", "includedProvincesType" },
            { "NegativeGeoTargetType", "excludedProvincesType" },
            { "OptInBool", "" },
            { "DlDate", "dlDate" },
            { "Shape", "shape" },
            { "Status", "status" },
            { "ReflectedDate", "reflectedDate" },
            { "DlStartDate", "" },
            { "ServingStatus", "servingStatusDisp" },
            { "DlEndDate", "" },
            { "DeleteFlag", "" },
            { "ErrorColumnInfo", "" },
            { "PlatformTargetId", "platformTargetId" },
            { "BidMultiplier", "bidMultiplier" },
            { "NetworkTargetId", "networkTargetId" },
            { "NetworkCoverageType", "networkCoverageType" },
            { "ErrorBit", "" },
            { "CampaignType", "campaignType" },
            { "AppStore", "appStore" },
            { "AppId", "appId" },
            { "CampaignTrackId", "campaignTrackId" },
            { "TrackingUrl", "trackingUrl" },
            { "CustomParameters", "customParameters" },
            { "UrlApprovalStatus", "urlApprovalStatus" },
            { "DisapprovalReasonCodes", "disapprovalReasonCodes" },
            { "BiddingStrategyId", "biddingStrategyId" },
            { "BiddingStrategyName", "biddingStrategyName" },
            { "DlBiddingStrategyType", "" },
            { "ReviewTrackingUrl", "reviewTrackingUrl" },
            { "ReviewCustomParameters", "reviewCustomParameters" },
            { "TabletBidMultiplier", "tabletBidMultiplier" },
            { "DesktopBidMultiplier", "desktopBidMultiplier" },
            { "TargetAll", "targetAll" },
            { "PageFeedIds", "pageFeedIds" },
            { "PageFeedName", "pageFeedIds" },
            { "LabelName", "labelNames" },
            { "StandardBidCeiling", "standardBidCeiling" },
            { "TargetCpa", "targetCpa" },
            { "TargetRoas", "targetRoas" },
            { "DasUseUrlsType", "dasUseUrlsType" },
            { "Domain", "domain" },
            { "TargetImpressionShareLocation", "targetImpressionShareLocation" },
            { "TargetImpressionShare", "targetImpressionShare" },
            { "DlBiddingStrategyId", "" },
        };
    }


    /// <summary>
    /// Edit-set service for links between campaigns and shared lists, with the smallest switch and
    /// mapping in this file.
    /// </summary>
    public class LegacyCampaignSharedSetEditSetService : LegacyEditSetServiceBase
    {
        /// <summary>
        /// Only Shape, Status and ErrorBit are converted, using the same EntityShape, EntityStatus
        /// and ErrorBit enums as the other services.
        /// </summary>
        protected override object ConvertValue(string propertyName, object value)
        {
            switch (propertyName)
            {
                case "Shape":
                    if (value != null && Enum.TryParse(value.ToString(), out EntityShape es))
                    {
                        value = es.GetDisplayText();
                    }
                    break;
                case "Status":
                    if (value != null && Enum.TryParse(value.ToString(), out EntityStatus bes))
                    {
                        value = bes.GetDisplayText();
                    }
                    break;
                case "ErrorBit":
                    if (value != null && Enum.TryParse(value.ToString(), out ErrorBit errBit))
                    {
                        value = errBit.GetDisplayText();
                    }
                    break;
            }

            // Ids, names, dates and the keyword count are returned as received.
            return value;
        }
        /// <summary>
        /// Twelve pairs; Keyword maps to "listingKeywordCount", a key unlike its property name, and
        /// ErrorBit is the only empty value. There is no ErrorColumnInfo or DeleteFlag key here.
        /// </summary>
        public override Dictionary<string, string> ColumnsMapping { get; } = new Dictionary<string, string>
        {
            { "Id", "id" },
            { "AccountId", "accountId" },
            { "SharedListId", "sharedListId" },
            { "SharedListName", "sharedListName" },
            { "CampaignId", "campaignId" },
            { "CampaignName", "campaignName" },
            { "Keyword", "listingKeywordCount" },
            { "DlDate", "dlDate" },
            { "Shape", "shape" },
            { "Status", "status" },
            { "ReflectedDate", "reflectedDate" },
            { "ErrorBit", "" },
        };
    }
}
