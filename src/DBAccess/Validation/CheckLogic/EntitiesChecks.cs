/*
 * Concrete checks, one per entity kind, each reducing a database row to an ErrorBit. Each test
 * maps to None or to one error value, and the results are ORed, so one row can carry several
 * errors. For example, an ad group with an empty name and no campaign yields Required |
 * ParentNotFound. Parent lookups go through Exists, which filters by the same account.
 */
using System.Data;
using System.Data.SQLite;
using CampaignEditor.Code.SponsoredSearch.Common;

namespace CampaignEditor.DBAccess.Validation.CheckLogic
{
    /// <summary>キャンペーンのチェック：キャンペーン名が必要</summary>
    public class CampaignEntitiesCheck : AbstractValidationCheck
    {
        public CampaignEntitiesCheck(SQLiteConnection conn, SQLiteTransaction tran, long accountId) : base(conn, tran, accountId)
        {
        }

        protected override ErrorBit Check(DataRow entity)
            => HasText(entity, "campaignName") ? ErrorBit.None : ErrorBit.Required;
    }

    /// <summary>広告グループのチェック：広告グループ名と、存在するキャンペーンが必要</summary>
    public class AdGroupEntitiesCheck : AbstractValidationCheck
    {
        public AdGroupEntitiesCheck(SQLiteConnection conn, SQLiteTransaction tran, long accountId) : base(conn, tran, accountId)
        {
        }

        protected override ErrorBit Check(DataRow entity)
            => (HasText(entity, "adGroupName") ? ErrorBit.None : ErrorBit.Required)
             | (Exists("Campaign", entity, "campaignId") ? ErrorBit.None : ErrorBit.ParentNotFound);
    }

    /// <summary>広告のチェック：存在する広告グループが必要</summary>
    public class AdGroupAdEntitiesCheck : AbstractValidationCheck
    {
        public AdGroupAdEntitiesCheck(SQLiteConnection conn, SQLiteTransaction tran, long accountId) : base(conn, tran, accountId)
        {
        }

        /// <summary>
        /// The parent ad group is matched on both campaignId and adGroupId, so an ad group with the
        /// same id under another campaign does not count.
        /// </summary>
        protected override ErrorBit Check(DataRow entity)
            => Exists("AdGroup", entity, "campaignId", "adGroupId") ? ErrorBit.None : ErrorBit.ParentNotFound;
    }

    /// <summary>キーワードのチェック：キーワード、KeywordMatchType のマッチタイプと、存在する広告グループが必要</summary>
    public class AdGroupCriterionEntitiesCheck : AbstractValidationCheck
    {
        public AdGroupCriterionEntitiesCheck(SQLiteConnection conn, SQLiteTransaction tran, long accountId) : base(conn, tran, accountId)
        {
        }

        /// <summary>
        /// All three tests always run, so the parent query is issued even when the text or match
        /// type has already failed.
        /// </summary>
        protected override ErrorBit Check(DataRow entity)
            => (HasText(entity, "text") ? ErrorBit.None : ErrorBit.Required)
             | (IsKeywordMatchType(entity) ? ErrorBit.None : ErrorBit.InvalidValue)
             | (Exists("AdGroup", entity, "campaignId", "adGroupId") ? ErrorBit.None : ErrorBit.ParentNotFound);
    }

    /// <summary>対象外キーワードのチェック：キーワード、KeywordMatchType のマッチタイプと、存在するキャンペーン（広告グループの対象外キーワードなら広告グループも）が必要</summary>
    public class NegativeCriterionEntitiesCheck : AbstractValidationCheck
    {
        public NegativeCriterionEntitiesCheck(SQLiteConnection conn, SQLiteTransaction tran, long accountId) : base(conn, tran, accountId)
        {
        }

        /// <summary>
        /// &amp;&amp; stops at a missing campaign and skips the ad group query. A NULL adGroupId
        /// needs only the campaign; otherwise the ad group must also exist under that campaign.
        /// </summary>
        protected override ErrorBit Check(DataRow entity)
            => (HasText(entity, "text") ? ErrorBit.None : ErrorBit.Required)
             | (IsKeywordMatchType(entity) ? ErrorBit.None : ErrorBit.InvalidValue)
             | (Exists("Campaign", entity, "campaignId") && (entity.IsNull("adGroupId") || Exists("AdGroup", entity, "campaignId", "adGroupId")) ? ErrorBit.None : ErrorBit.ParentNotFound);
    }
}
