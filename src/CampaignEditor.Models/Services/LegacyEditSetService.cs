/*
 * Forwards reads, writes and removal of edit-area heights to Editor, and sends a bulk value set to
 * the per-entity service that LegacyEditSetServiceGroup returns for the entity type.
 */
namespace CampaignEditor.Models.Services
{
    using CampaignEditor.ApplicationService;

    using System.Collections.Generic;

    /// <summary>
    /// 一括編集をする時のサービス
    /// </summary>
    public class LegacyEditSetService : IEditService, IEditSetService
    {
        public Dictionary<EntityType, double> GetEditAreaHeight() => Editor.GetSettingInformation();

        public void SetEditAreaHeight(Dictionary<EntityType, double> values) => Editor.UpdateSettingInformation(values);

        public void RemoveEditAreaHeight() => Editor.RemoveSettingInformation();

        public void SetValue(IEnumerable<long> rowIds, EntityType entityType, string propertyName, object value)
        {
            // All row IDs and the one value go to a single PasteGrid call; entityType both picks
            // the service and is passed on to it.
            LegacyEditSetServiceGroup
                .Instance
                .GetService(entityType)
                .PasteGrid(entityType, rowIds, propertyName, value);
        }
    }
}
