/*
 * Validation entry point: one generic method that takes an account id, an entity type and a
 * sequence of IEntity values.
 */
using System.Collections.Generic;

namespace CampaignEditor.Models.Validation
{
    /// <summary>
    /// エンティティを検証し、誤りのあるものをアカウントのデータベースに記録する
    /// </summary>
    public interface IValidator
    {
        void Check<T>(long accountId, EntityType entityType, IEnumerable<T> entities) where T : IEntity;
    }
}
