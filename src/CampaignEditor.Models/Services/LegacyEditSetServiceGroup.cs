/*
 * Holds one bulk-edit service per entity type in a process-wide singleton and returns it by entity
 * type. GetService returns null for a null or unregistered type, and Editor.GetGrid treats null as
 * a grid with only the id column.
 */
using System.Collections.Generic;
using CampaignEditor.SponsoredSearch;

namespace CampaignEditor.Models.Services
{
    /// <summary>
    /// エンティティの種類ごとの一括編集サービス
    /// </summary>
    public sealed class LegacyEditSetServiceGroup
    {
        /// <summary>
        /// Built by the static initializer on first access, so an exception in the constructor
        /// surfaces as a TypeInitializationException on every access.
        /// </summary>
        public static LegacyEditSetServiceGroup Instance { get; } = new LegacyEditSetServiceGroup();

        /// <summary>
        /// EntityType has no Equals override, so keys compare by reference and only the instances
        /// from EntityTypeCollection.Instance find a service.
        /// </summary>
        private readonly Dictionary<EntityType, LegacyEditSetServiceBase> _services;

        private LegacyEditSetServiceGroup()
        {
            var types = EntityTypeCollection.Instance;
            // The collection initializer calls Add for each of the 23 entries, so a null key, or
            // two properties returning the same instance, throws here.
            _services = new Dictionary<EntityType, LegacyEditSetServiceBase>
            {
                { types.Campaign, new LegacyCampaignEditSetService() },
                { types.AdGroup, new LegacyAdGroupEditSetService() },
                { types.AdGroupCriterion, new LegacyAdGroupCriterionEditSetService() },
                { types.CampaignCriterion, new LegacyCampaignCriterionEditSetService() },
                { types.BiddingStrategy, new LegacyBiddingStrategyEditSetService() },
                { types.CampaignSharedSet, new LegacyCampaignSharedSetEditSetService() },
                { types.CampaignStatus, new LegacyCampaignStatusEditSetService() },
                { types.AdGroupStatus, new LegacyAdGroupStatusEditSetService() },
                { types.DayOfTheWeekTimeZone, new LegacyDayOfTheWeekTimeZoneEditSetService() },
                { types.FeedFolder, new LegacyFeedFolderEditSetService() },
                { types.FeedItemCallout, new LegacyFeedItemCalloutEditSetService() },
                { types.FeedItemPhoneNumber, new LegacyFeedItemPhoneNumberEditSetService() },
                { types.FeedItemQuickLink, new LegacyFeedItemQuickLinkEditSetService() },
                { types.FeedItemStructuredSnippet, new LegacyFeedItemStructuredSnippetEditSetService() },
                { types.PageFeedTarget, new LegacyPageFeedTargetEditSetService() },
                { types.RetargetingList, new LegacyRetargetingListEditSetService() },
                { types.RetargetingListAssociations, new LegacyRetargetingListAssociationsEditSetService() },
                { types.SharedCallout, new LegacySharedCalloutEditSetService() },
                { types.SharedCriterion, new LegacySharedCriterionEditSetService() },
                { types.SharedPageFeed, new LegacySharedPageFeedEditSetService() },
                { types.SharedPhoneNumber, new LegacySharedPhoneNumberEditSetService() },
                { types.SharedQuickLink, new LegacySharedQuickLinkEditSetService() },
                { types.SharedStructuredSnippet, new LegacySharedStructuredSnippetEditSetService() },
            };
        }

        /// <summary>エンティティの種類の一括編集サービスを取得する（無ければ null）</summary>
        public LegacyEditSetServiceBase GetService(EntityType entityType) =>
            entityType != null && _services.TryGetValue(entityType, out var service) ? service : null;
    }
}
