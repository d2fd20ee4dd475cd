using System.Linq;
using CampaignEditor.ApplicationService;
using CampaignEditor.Models.Services;
using CampaignEditor.SponsoredSearch;
using Xunit;

namespace CampaignEditor.Stay.Tests
{
    public class EditSetServiceTests
    {
        [Fact]
        public void SetValue_WritesDisplayTextOfCodeIntoSelectedRowsOnly()
        {
            var campaign = EntityTypeCollection.Instance.Campaign;
            var grid = Editor.GetGrid(campaign);
            grid.Clear();
            foreach (var id in new long[] { 1, 2, 3 }) grid.Rows.Add(id);

            new LegacyEditSetService().SetValue(new long[] { 1, 3 }, campaign, "UserStatus", "Paused");

            Assert.Equal(new object[] { "停止中", System.DBNull.Value, "停止中" }, grid.Rows.Cast<System.Data.DataRow>().Select(r => r["userStatus"]).ToArray());
        }
    }
}
