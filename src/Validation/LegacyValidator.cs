/*
 * Validates edited sponsored-search entities of five types by turning each entity into a typed
 * DataRow holding its ids. A type-specific check object then runs over those rows on the account
 * database connection. Check<T> picks the row builder and check factory from the entity type. The
 * non-generic Check commits the data context, wraps the rows as ValidTargetDTO items marked
 * Updated, runs the check inside UseConnection, writes entity status only when errors are found,
 * and commits again. Unsupported entity types raise NotImplementedException before any database
 * work.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CampaignEditor.Data;
using CampaignEditor.Data.Database;
using CampaignEditor.DBAccess;
using CampaignEditor.DBAccess.Data;
using CampaignEditor.DBAccess.DTO;
using CampaignEditor.DBAccess.GridDataSet;
using CampaignEditor.DBAccess.Validation.CheckLogic;
using CampaignEditor.Models;
using CampaignEditor.Models.Entities;
using CampaignEditor.Models.Validation;
using System.Data.SQLite;
using System.Linq;

namespace CampaignEditor.Validation
{
  public class LegacyValidator : IValidator
  {
    private readonly IDataContextProvider _dataContextProvider;

    public LegacyValidator(IDataContextProvider dataContextProvider)
    {
      _dataContextProvider = dataContextProvider;
    }

    private ITransactionDataAccess AccountDataAccess => _dataContextProvider.GetCurrent().Account;

    /// <summary>
    /// The account data access is cast with as; if it does not implement IConnectionAccessor, this
    /// is null and Check fails at UseConnection.
    /// </summary>
    private IConnectionAccessor ConnectionAccessor => AccountDataAccess as IConnectionAccessor;

    public void Check<T>(long accountId, EntityType entityType, IEnumerable<T> entities) where T: IEntity
    {
      if (entityType == EntityInfo.SponsoredSearch.Campaign)
      {
        // For these types CreateRows returns a lazy Select, so the rows are actually built when
        // Check enumerates them inside UseConnection.
        Check(ComponentType.Campaign, this.CreateRows(entityType, entities), (conn, tran) => new CampaignEntitiesCheck(conn, tran, accountId));
      }
      else if (entityType == EntityInfo.SponsoredSearch.AdGroup)
      {
        Check(ComponentType.AdGroup, this.CreateRows(entityType, entities), (conn, tran) => new AdGroupEntitiesCheck(conn, tran, accountId));
      }
      else if (entityType == EntityInfo.SponsoredSearch.AdGroupAd)
      {
        Check(ComponentType.AdGroupAd, this.CreateRows(entityType, entities), (conn, tran) => new AdGroupAdEntitiesCheck(conn, tran, accountId));
      }
      else if (entityType == EntityInfo.SponsoredSearch.CampaignCriterion)
      {
        // Campaign criteria use a separate builder because their component type depends on the
        // data rather than on the entity type.
        var rows = this.CreateRowsForCampaignCriterion(entityType, entities, out var componentType);
        Check(componentType, rows, (conn, tran) => new NegativeCriterionEntitiesCheck(conn, tran, accountId));
      }
      else if (entityType == EntityInfo.SponsoredSearch.AdGroupCriterion)
      {
        Check(ComponentType.AdGroupCriterion, this.CreateRows(entityType, entities), (conn, tran) => new AdGroupCriterionEntitiesCheck(conn, tran, accountId));
      }
      else
      {
        throw new NotImplementedException($"{entityType.Name}のValidatorが実装されていません");
      }
    }

    public IEnumerable<DataRow> CreateRowsForCampaignCriterion<T>(EntityType entityType, IEnumerable<T> entities, out ComponentType componentType) where T : IEntity
    {
      // This is reassigned for every entity, so the last entity decides the type for all rows. For
      // example, [with AdGroupId, without AdGroupId] gives NegativeCampaignCriterion. ToArray
      // forces every assignment to happen before the check below.
      ComponentType? criterionComponentType = null;
      var rows = entities.Select(entity =>
      {
        // Entities must be CampaignCriterion; any other type makes criterion null and the next
        // line throws.
        var criterion = entity as CampaignCriterion;
        criterionComponentType = criterion.AdGroupId.HasValue ? ComponentType.NegativeAdGroupCriterion : ComponentType.NegativeCampaignCriterion;
        // Each row comes from a fresh table and is never added to it, so the rows are detached.
        var row = new NegativeCriterionViewEntitiesDataTable().NewNegativeCriterionViewEntitiesRow();
        row.campaignId = criterion.CampaignId;
        // When there is no ad group, adGroupId is left unset rather than given a value.
        if (criterion.AdGroupId.HasValue) { row.adGroupId = criterion.AdGroupId.Value; }
        row.criterionId = criterion.CriterionId;
        return row;
      }).ToArray();
      if (criterionComponentType.HasValue)
      {
        componentType = criterionComponentType.Value;
      }
      else
      {
        // Empty input never sets the type, so no check runs and this exception is raised instead.
        throw new InvalidOperationException("対象データがありません");
      }
      return rows;

    }

    public IEnumerable<DataRow> CreateRows<T>(EntityType entityType, IEnumerable<T> entities) where T : IEntity
    {
      if (entityType == EntityInfo.SponsoredSearch.Campaign)
      {
        // This is evaluated lazily; the casts and row creation happen only when the sequence is
        // enumerated.
        return entities.Select(entity =>
        {
          var campaign = entity as Campaign;
          var row = new AddFormCampaignViewEntitiesDataTable().NewAddFormCampaignViewEntitiesRow();
          row.campaignId = campaign.CampaignId;
          return row;
        });
      }
      if (entityType == EntityInfo.SponsoredSearch.AdGroup)
      {
        return entities.Select(entity =>
        {
          var adGroup = entity as AdGroup;
          var row = new AddFormAdGroupViewEntitiesDataTable().NewAddFormAdGroupViewEntitiesRow();
          row.campaignId = adGroup.CampaignId;
          row.adGroupId = adGroup.AdGroupId;
          return row;
        });
      }
      if (entityType == EntityInfo.SponsoredSearch.AdGroupAd)
      {
        return entities.Select(entity =>
        {
          var ad = entity as AdGroupAd;
          var row = new AdGroupAdEntitiesDataTable().NewAdGroupAdEntitiesRow();
          row.campaignId = ad.CampaignId;
          row.adGroupId = ad.AdGroupId;
          row.adId = ad.AdId;
          return row;
        });
      }
      if (entityType == EntityInfo.SponsoredSearch.AdGroupCriterion)
      {
        return entities.Select(entity =>
        {
          var criterion = entity as AdGroupCriterion;
          var row = new AdGroupViewCriterionDataTable().NewAdGroupViewCriterionRow();
          row.campaignId = criterion.CampaignId;
          row.adGroupId = criterion.AdGroupId;
          row.criterionId = criterion.CriterionId;
          return row;
        });
      }
      throw new NotImplementedException($"{entityType?.Name}のValidatorが実装されていません");
    }


    public void Check(ComponentType componentType, IEnumerable<DataRow> dataRows, Func<SQLiteConnection, SQLiteTransaction, AbstractValidationCheck> checkFactory)
    {
      var dataContext = _dataContextProvider.GetCurrent();
      // The account id written with the status comes from the provider cast to IProcessingAccount,
      // not from Check<T>'s accountId argument, which goes only to the check constructors.
      var accountId = ((IProcessingAccount) _dataContextProvider).GetValidAccountId();
      // Pending data-context changes are committed before the check reads through the connection.
      // The context is committed again after any status update.
      dataContext.Commit();
      ConnectionAccessor.UseConnection((conn, tran) =>
      {
        // Enumerating dataRows here is what builds lazily created rows; an empty sequence skips
        // the check entirely.
        List<ValidTargetDTO> collection = new List<ValidTargetDTO>(dataRows.Select(r => ValidTargetDTO.Make(componentType, r, ValidTargetDTO.EditType.Updated)));
        if (collection.Count > 0)
        {
          // The check object is created only when there are targets. A true result means at least
          // one target had an error.
          var hasAnyErr = checkFactory.Invoke(conn, tran).StartEntityValidationCheck(collection);
          if (hasAnyErr)
          {
            // Entity status is updated in the same connection and transaction as the check, and
            // only when errors were found.
            DBAccess.Data.DBAccess.UpdateEntityStatus(conn, tran, componentType, accountId, collection);
          }
        }
        // The lambda returns true in every case, and Check discards UseConnection's result.
        return true;
      });
      dataContext.Commit();
    }
  }
}
