/*
 * Supplies page-feed details to the base edit-set service. ColumnsMapping pairs each
 * UpdateSharedPageFeed property name with a string key, some of them empty. ConvertValue converts
 * only Shape, Status and ErrorBit, and only when the value's text parses as the matching enum; in
 * that case it returns CodeMaster display text. The count properties and all other fields go back
 * unchanged, so numeric counts keep their numeric type.
 */
namespace CampaignEditor.Models.Services
{
    using CampaignEditor.Code;
    using CampaignEditor.Code.SponsoredSearch;
    using CampaignEditor.Code.SponsoredSearch.Common;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// フィード > 共有アイテム > ページセット（Page Feed）へ一括編集をする時のサービス
    /// </summary>
    public class LegacySharedPageFeedEditSetService : LegacyEditSetServiceBase
    {
        /// <summary>
        /// Keys come from nameof, so they follow renames of UpdateSharedPageFeed properties. The
        /// values are fixed string literals. Adding a property name that is already listed makes
        /// construction throw ArgumentException.
        /// </summary>
        public override Dictionary<string, string> ColumnsMapping { get; } = new Dictionary<string, string>
        {
            { nameof(UpdateSharedPageFeed.Id), "id" },
            { nameof(UpdateSharedPageFeed.AccountId), "accountId" },
            { nameof(UpdateSharedPageFeed.PageFeedId), "pageFeedId" },
            { nameof(UpdateSharedPageFeed.PageFeedName), "pageFeedName" },
            { nameof(UpdateSharedPageFeed.RepresentativeUrl), "representativeUrl" },
            { nameof(UpdateSharedPageFeed.EntityCount), "entityCount" },
            { nameof(UpdateSharedPageFeed.ApprovedCount), "approvedCount" },
            { nameof(UpdateSharedPageFeed.PendingCount), "reviewCount" },
            { nameof(UpdateSharedPageFeed.ApprovedWithReviewCount), "" },
            { nameof(UpdateSharedPageFeed.ReviewCount), "" },
            { nameof(UpdateSharedPageFeed.DisapprovedCount), "disapprovedCount" },
            { nameof(UpdateSharedPageFeed.PreDisapprovedCount), "" },
            { nameof(UpdateSharedPageFeed.PostDisapprovedCount), "" },
            { nameof(UpdateSharedPageFeed.PageFeedTrackId), "pageFeedTrackId" },
            { nameof(UpdateSharedPageFeed.DlDate), "dlDate" },
            { nameof(UpdateSharedPageFeed.Shape), "shape" },
            { nameof(UpdateSharedPageFeed.Status), "status" },
            { nameof(UpdateSharedPageFeed.ReflectedDate), "reflectedDate" },
            { nameof(UpdateSharedPageFeed.ErrorBit), "" },
            { nameof(UpdateSharedPageFeed.ErrorColumnInfo), "" },
        };
        /// <summary>
        /// Returns the display text of the parsed enum member for the three converted properties.
        /// In every other case it returns the original object, null included.
        /// </summary>
        protected override object ConvertValue(string propertyName, object value)
        {
            switch (propertyName)
            {
                case nameof(UpdateSharedPageFeed.Shape):
                    // A null value, or one whose ToString returns null, fails the pattern and
                    // comes back as null. Case-sensitive parsing means "shape" in the wrong letter
                    // case fails unless EntityShape has a member spelled that way.
                    return value?.ToString() is string stringValueShape && Enum.TryParse(stringValueShape, out EntityShape resultShape) ? CodeMaster.GetDisplayText(resultShape) : value;
                case nameof(UpdateSharedPageFeed.Status):
                    return value?.ToString() is string stringValueStatus && Enum.TryParse(stringValueStatus, out EntityStatus resultStatus) ? CodeMaster.GetDisplayText(resultStatus) : value;
                case nameof(UpdateSharedPageFeed.ErrorBit):
                    // ErrorBit is converted even though ColumnsMapping pairs it with an empty
                    // string; this method does not consult the mapping.
                    return value?.ToString() is string stringValueErrorBit && Enum.TryParse(stringValueErrorBit, out ErrorBit resultErrorBit) ? CodeMaster.GetDisplayText(resultErrorBit) : value;
                default:
                    // The counts, URL, name and date properties are not converted. For example, an
                    // integer EntityCount of 5 is returned as the same boxed 5.
                    return value;
            }
        }
    }
}
