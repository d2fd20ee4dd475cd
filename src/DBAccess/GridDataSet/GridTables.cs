/*
 * Declares typed grid tables and their rows for the campaign and ad group add forms, ads, keywords
 * and negative keywords. Each table gives its GridDataTable base a table name and the id column
 * names its row class reads, listed from campaignId down to the row's own id. Each row exposes
 * those ids as long properties that read through GetKey and write through the DataRow indexer. The
 * New...Row helpers cast the base NewRow result, so they rely on the base creating rows of the
 * table's row type.
 */
using System;
using System.Data;

namespace CampaignEditor.DBAccess.GridDataSet
{
    /// <summary>キャンペーンの追加フォームのグリッド</summary>
    public class AddFormCampaignViewEntitiesDataTable : GridDataTable<AddFormCampaignViewEntitiesRow>
    {
        /// <summary>
        /// The properties below address columns by nameof, so renaming a property changes which
        /// column it reads and writes.
        /// </summary>
        public AddFormCampaignViewEntitiesDataTable() : base("AddFormCampaignViewEntities", "campaignId")
        {
        }

        /// <summary>
        /// Throws InvalidCastException if NewRow returns a row of any other type.
        /// </summary>
        public AddFormCampaignViewEntitiesRow NewAddFormCampaignViewEntitiesRow() => (AddFormCampaignViewEntitiesRow)NewRow();
    }

    public class AddFormCampaignViewEntitiesRow : GridDataRow
    {
        public AddFormCampaignViewEntitiesRow(DataRowBuilder builder) : base(builder)
        {
        }

        public long campaignId { get => GetKey(nameof(campaignId)); set => this[nameof(campaignId)] = value; }
    }

    /// <summary>広告グループの追加フォームのグリッド</summary>
    public class AddFormAdGroupViewEntitiesDataTable : GridDataTable<AddFormAdGroupViewEntitiesRow>
    {
        /// <summary>
        /// adGroupId follows campaignId, the same order the ad and keyword tables use before their
        /// own id.
        /// </summary>
        public AddFormAdGroupViewEntitiesDataTable() : base("AddFormAdGroupViewEntities", "campaignId", "adGroupId")
        {
        }

        public AddFormAdGroupViewEntitiesRow NewAddFormAdGroupViewEntitiesRow() => (AddFormAdGroupViewEntitiesRow)NewRow();
    }

    public class AddFormAdGroupViewEntitiesRow : GridDataRow
    {
        public AddFormAdGroupViewEntitiesRow(DataRowBuilder builder) : base(builder)
        {
        }

        public long campaignId { get => GetKey(nameof(campaignId)); set => this[nameof(campaignId)] = value; }
        public long adGroupId { get => GetKey(nameof(adGroupId)); set => this[nameof(adGroupId)] = value; }
    }

    /// <summary>広告のグリッド</summary>
    public class AdGroupAdEntitiesDataTable : GridDataTable<AdGroupAdEntitiesRow>
    {
        public AdGroupAdEntitiesDataTable() : base("AdGroupAdEntities", "campaignId", "adGroupId", "adId")
        {
        }

        public AdGroupAdEntitiesRow NewAdGroupAdEntitiesRow() => (AdGroupAdEntitiesRow)NewRow();
    }

    public class AdGroupAdEntitiesRow : GridDataRow
    {
        public AdGroupAdEntitiesRow(DataRowBuilder builder) : base(builder)
        {
        }

        public long campaignId { get => GetKey(nameof(campaignId)); set => this[nameof(campaignId)] = value; }
        public long adGroupId { get => GetKey(nameof(adGroupId)); set => this[nameof(adGroupId)] = value; }
        public long adId { get => GetKey(nameof(adId)); set => this[nameof(adId)] = value; }
    }

    /// <summary>キーワードのグリッド</summary>
    public class AdGroupViewCriterionDataTable : GridDataTable<AdGroupViewCriterionRow>
    {
        public AdGroupViewCriterionDataTable() : base("AdGroupViewCriterion", "campaignId", "adGroupId", "criterionId")
        {
        }

        public AdGroupViewCriterionRow NewAdGroupViewCriterionRow() => (AdGroupViewCriterionRow)NewRow();
    }

    public class AdGroupViewCriterionRow : GridDataRow
    {
        public AdGroupViewCriterionRow(DataRowBuilder builder) : base(builder)
        {
        }

        public long campaignId { get => GetKey(nameof(campaignId)); set => this[nameof(campaignId)] = value; }
        public long adGroupId { get => GetKey(nameof(adGroupId)); set => this[nameof(adGroupId)] = value; }
        public long criterionId { get => GetKey(nameof(criterionId)); set => this[nameof(criterionId)] = value; }
    }

    /// <summary>対象外キーワードのグリッド（adGroupId はキャンペーンの対象外キーワードでは空）</summary>
    public class NegativeCriterionViewEntitiesDataTable : GridDataTable<NegativeCriterionViewEntitiesRow>
    {
        /// <summary>
        /// Uses the same three id columns as the keyword table; only the row class treats adGroupId
        /// as optional.
        /// </summary>
        public NegativeCriterionViewEntitiesDataTable() : base("NegativeCriterionViewEntities", "campaignId", "adGroupId", "criterionId")
        {
        }

        public NegativeCriterionViewEntitiesRow NewNegativeCriterionViewEntitiesRow() => (NegativeCriterionViewEntitiesRow)NewRow();
    }

    public class NegativeCriterionViewEntitiesRow : GridDataRow
    {
        public NegativeCriterionViewEntitiesRow(DataRowBuilder builder) : base(builder)
        {
        }

        public long campaignId { get => GetKey(nameof(campaignId)); set => this[nameof(campaignId)] = value; }
        /// <summary>
        /// A null value boxes to a null object and is replaced by DBNull.Value, e.g. adGroupId =
        /// null for a campaign-level negative keyword stores DBNull. The getter checks IsNull
        /// first, so it returns null instead of calling GetKey on an empty cell.
        /// </summary>
        public long? adGroupId { get => IsNull(nameof(adGroupId)) ? (long?)null : GetKey(nameof(adGroupId)); set => this[nameof(adGroupId)] = (object)value ?? DBNull.Value; }
        public long criterionId { get => GetKey(nameof(criterionId)); set => this[nameof(criterionId)] = value; }
    }
}
