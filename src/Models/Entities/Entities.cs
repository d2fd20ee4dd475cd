/*
 * Key holders for the entity kinds passed to validation, all implementing IEntity. Each carries
 * its parent ids, so keys nest from campaign down to ad group and then to ad or criterion.
 */
namespace CampaignEditor.Models.Entities
{
    /// <summary>キャンペーン</summary>
    public class Campaign : IEntity
    {
        public long CampaignId { get; set; }
    }

    /// <summary>広告グループ</summary>
    public class AdGroup : IEntity
    {
        public long CampaignId { get; set; }
        public long AdGroupId { get; set; }
    }

    /// <summary>広告</summary>
    public class AdGroupAd : IEntity
    {
        public long CampaignId { get; set; }
        public long AdGroupId { get; set; }
        public long AdId { get; set; }
    }

    /// <summary>キーワード</summary>
    public class AdGroupCriterion : IEntity
    {
        public long CampaignId { get; set; }
        public long AdGroupId { get; set; }
        public long CriterionId { get; set; }
    }

    /// <summary>対象外キーワード（広告グループ ID があれば広告グループの、無ければキャンペーンの）</summary>
    public class CampaignCriterion : IEntity
    {
        public long CampaignId { get; set; }
        /// <summary>
        /// Nullable so that a campaign-level row can have no ad group; the database check treats a
        /// NULL adGroupId the same way.
        /// </summary>
        public long? AdGroupId { get; set; }
        public long CriterionId { get; set; }
    }
}
