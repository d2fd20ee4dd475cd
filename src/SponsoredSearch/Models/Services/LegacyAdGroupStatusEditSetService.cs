/*
 * Ad group status edit-set service whose value conversion returns each pasted value unchanged.
 */
namespace CampaignEditor.Models.Services
{
    public class LegacyAdGroupStatusEditSetService : LegacyEditSetServiceBase
    {
        protected override object ConvertValue(string propertyName, object value)
        {
            return value;
        }
    }
}
