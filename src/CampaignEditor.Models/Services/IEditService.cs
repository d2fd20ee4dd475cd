/*
 * Declares two contracts: one reads, saves and removes edit-area heights per entity type, and the
 * other writes one value to one property of many rows at once.
 */
using System.Collections.Generic;

namespace CampaignEditor.Models.Services
{
    /// <summary>
    /// 編集エリアの設定を扱うサービス
    /// </summary>
    public interface IEditService
    {
        Dictionary<EntityType, double> GetEditAreaHeight();

        void SetEditAreaHeight(Dictionary<EntityType, double> values);

        void RemoveEditAreaHeight();
    }

    /// <summary>
    /// 選択行へ値を一括で設定するサービス
    /// </summary>
    public interface IEditSetService
    {
        void SetValue(IEnumerable<long> rowIds, EntityType entityType, string propertyName, object value);
    }
}
