/*
 * Checks that UnityHelperForStay.RegistTypes wires the legacy edit, switch-component and validator
 * services into a Unity container once an IDataContextProvider instance is registered. It also
 * checks that the resolved validator works on the account database file: a nameless campaign is
 * inserted for account 5, Check runs for campaign 1, and a separate connection reads back the
 * error status.
 */
using System;
using System.Data.SQLite;
using System.IO;
using CampaignEditor.Data;
using CampaignEditor.DBAccess;
using CampaignEditor.Models.Entities;
using CampaignEditor.Models.Services;
using CampaignEditor.Models.Validation;
using CampaignEditor.SponsoredSearch;
using CampaignEditor.Validation;
using Unity;
using Xunit;

namespace CampaignEditor.Stay.Tests
{
    public class RegistrationTests
    {
        [Fact]
        public void RegistTypes_ResolvesLegacyServices_AndTheValidatorChecksTheAccountFile()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            // Account id 5 matches both the inserted row and the Check call below.
            var provider = new SQLiteDataContextProvider(path, 5);
            ((IConnectionAccessor)provider.GetCurrent().Account).UseConnection((conn, tran) =>
                new SQLiteCommand("INSERT INTO Campaign (accountId, campaignId, campaignName, status) VALUES (5, 1, NULL, '正常')", conn, tran).ExecuteNonQuery());
            var container = new UnityContainer();
            container.RegisterInstance<IDataContextProvider>(provider);

            UnityHelperForStay.RegistTypes(container);

            Assert.IsType<LegacyEditSetService>(container.Resolve<IEditService>());
            Assert.IsType<LegacySwitchComponentService>(container.Resolve<ISwitchComponentService>());
            var validator = Assert.IsType<LegacyValidator>(container.Resolve<IValidator>());
            // The entity carries only CampaignId 1; the NULL name stored in the file is what the
            // expected error status follows from.
            validator.Check(5, EntityTypeCollection.Instance.Campaign, new[] { new Campaign { CampaignId = 1 } });
            // A separate connection reads the file, so the status must be committed, not only
            // visible inside the provider's own transaction.
            using (var conn = new SQLiteConnection($"Data Source={path}"))
            {
                conn.Open();
                Assert.Equal("エラー", new SQLiteCommand("SELECT status FROM Campaign", conn).ExecuteScalar());
            }
        }
    }
}
