/*
 * Tests LegacyValidator against a temporary SQLite account file seeded for account 1. Each test
 * builds a fresh provider and runs Check for one entity type, passing entities that carry only
 * their keys. It then reads the committed status and errorBit back through a separate connection,
 * ordered by id. Expected bits add up per broken rule, and account 2 rows must stay untouched.
 * Further tests check that Dispose releases the file and that some entity types throw.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using CampaignEditor.Data;
using CampaignEditor.DBAccess;
using CampaignEditor.DBAccess.GridDataSet;
using CampaignEditor.Models;
using CampaignEditor.Models.Entities;
using CampaignEditor.SponsoredSearch;
using CampaignEditor.Validation;
using Xunit;

namespace CampaignEditor.Stay.Tests
{
    public class ValidatorTests
    {
        // アカウント 1 のデータ（キャンペーン 9 と広告グループ 99 は無い）。アカウント 2 の行は同じキーでも対象外
        private const string Seed = @"
INSERT INTO Campaign (accountId, campaignId, campaignName, status) VALUES (1, 1, 'C1', '正常'), (1, 2, NULL, '正常'), (1, 3, '', '正常'), (2, 2, NULL, '正常');
INSERT INTO AdGroup (accountId, campaignId, adGroupId, adGroupName, status) VALUES (1, 1, 10, 'G10', '正常'), (1, 1, 11, NULL, '正常'), (1, 9, 90, 'G90', '正常');
INSERT INTO AdGroupAd (accountId, campaignId, adGroupId, adId, status) VALUES (1, 1, 10, 100, '正常'), (1, 1, 99, 101, '正常');
INSERT INTO AdGroupCriterion (accountId, campaignId, adGroupId, criterionId, text, matchType, status) VALUES
  (1, 1, 10, 1000, 'kw', '完全一致', '正常'), (1, 1, 10, 1001, NULL, 'フレーズ一致', '正常'), (1, 1, 10, 1002, 'kw', 'Foo', '正常'), (1, 1, 99, 1003, 'kw', '部分一致', '正常');
INSERT INTO CampaignCriterion (accountId, campaignId, adGroupId, criterionId, text, matchType, status) VALUES
  (1, 1, NULL, 2000, 'n', '完全一致', '正常'), (1, 9, NULL, 2001, 'n', '完全一致', '正常'), (1, 1, NULL, 2002, '', '', '正常'),
  (1, 1, 10, 2003, 'n', '完全一致', '正常'), (1, 1, 99, 2004, 'n', '完全一致', '正常');";

        /// <summary>
        /// Each call makes a new file under the temp folder so tests share no data. The provider is
        /// opened for account 1, the seed runs on its connection and transaction, and Commit makes
        /// the rows visible to other connections.
        /// </summary>
        private static SQLiteDataContextProvider CreateProvider(out string path)
        {
            path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            var provider = new SQLiteDataContextProvider(path, 1);
            ((IConnectionAccessor)provider.GetCurrent().Account).UseConnection((conn, tran) => new SQLiteCommand(Seed, conn, tran).ExecuteNonQuery());
            provider.GetCurrent().Commit();
            return provider;
        }

        // 確定済みの状態を別の接続で読む（アカウント 1 の行、id 順に「状態:ErrorBit」）
        private static string[] ReadStatuses(string path, string table)
        {
            using (var conn = new SQLiteConnection($"Data Source={path}"))
            {
                conn.Open();
                // The expected arrays list account 1's rows in the order they appear in Seed,
                // which this ordering by id must reproduce.
                using (var reader = new SQLiteCommand($"SELECT status, errorBit FROM {table} WHERE accountId = 1 ORDER BY id", conn).ExecuteReader())
                {
                    var result = new List<string>();
                    while (reader.Read()) result.Add($"{reader.GetString(0)}:{reader.GetInt64(1)}");
                    return result.ToArray();
                }
            }
        }

        private static EntityType Type(string name) => EntityTypeCollection.Instance.Collection.Single(e => e.Name == name);

        [Fact]
        public void Check_MarksOnlyTheNamelessCampaignsWithErrorStatus()
        {
            var provider = CreateProvider(out var path);

            // Campaign 1 has a name, 2 a NULL name and 3 an empty one, so NULL and empty names
            // both count as missing.
            new LegacyValidator(provider).Check(1, Type("Campaign"), new[] { 1L, 2, 3 }.Select(id => new Campaign { CampaignId = id }));

            Assert.Equal(new[] { "正常:0", "エラー:1", "エラー:1" }, ReadStatuses(path, "Campaign"));
            using (var conn = new SQLiteConnection($"Data Source={path}"))
            {
                conn.Open();
                // Account 2 also holds a campaign 2 with a NULL name, yet its status must stay as
                // seeded because Check ran for account 1 only.
                Assert.Equal("正常", new SQLiteCommand("SELECT status FROM Campaign WHERE accountId = 2", conn).ExecuteScalar());
            }
        }

        [Fact]
        public void Dispose_ClosesTheAccountFileSoAnotherConnectionCanWrite()
        {
            var provider = CreateProvider(out var path);

            provider.Dispose();

            // The short timeout keeps the wait for a lock brief, so a file still held by the
            // provider makes this update fail rather than stall.
            using (var conn = new SQLiteConnection($"Data Source={path};Default Timeout=1"))
            {
                conn.Open();
                // The UPDATE has no WHERE, so 4 is every Campaign row in Seed across both
                // accounts.
                Assert.Equal(4, new SQLiteCommand("UPDATE Campaign SET status = 'エラー'", conn).ExecuteNonQuery());
            }
        }

        /// <summary>
        /// Each case gives an entity type name, the entities passed to Check, and account 1's
        /// expected status:bit in id order. Rows not passed to Check keep 正常:0, such as 2003 and
        /// 2004 in the fourth case and 2000 to 2002 in the fifth. Bits add up: 2002 has empty text
        /// and match type, giving 1 plus 2, which is 3. Row 1003 gets only 4, so its match type
        /// passes the check.
        /// </summary>
        public static IEnumerable<object[]> EntityCases => new[]
        {
            // 広告グループ名が無い(1)、キャンペーンが無い(4)
            new object[] { "AdGroup", new IEntity[] { new AdGroup { CampaignId = 1, AdGroupId = 10 }, new AdGroup { CampaignId = 1, AdGroupId = 11 }, new AdGroup { CampaignId = 9, AdGroupId = 90 } },
                new[] { "正常:0", "エラー:1", "エラー:4" } },
            // 広告グループが無い(4)
            new object[] { "AdGroupAd", new IEntity[] { new AdGroupAd { CampaignId = 1, AdGroupId = 10, AdId = 100 }, new AdGroupAd { CampaignId = 1, AdGroupId = 99, AdId = 101 } },
                new[] { "正常:0", "エラー:4" } },
            // キーワードが無い(1)、マッチタイプが不正(2)、広告グループが無い(4)
            new object[] { "AdGroupCriterion", new[] { 1000L, 1001, 1002, 1003 }.Select(id => (IEntity)new AdGroupCriterion { CampaignId = 1, AdGroupId = id == 1003 ? 99 : 10, CriterionId = id }).ToArray(),
                new[] { "正常:0", "エラー:1", "エラー:2", "エラー:4" } },
            // キャンペーンの対象外キーワード：キャンペーンが無い(4)、キーワードもマッチタイプも無い(1|2)
            new object[] { "CampaignCriterion", new IEntity[] { new CampaignCriterion { CampaignId = 1, CriterionId = 2000 }, new CampaignCriterion { CampaignId = 9, CriterionId = 2001 }, new CampaignCriterion { CampaignId = 1, CriterionId = 2002 } },
                new[] { "正常:0", "エラー:4", "エラー:3", "正常:0", "正常:0" } },
            // 広告グループの対象外キーワード：広告グループが無い(4)
            new object[] { "CampaignCriterion", new IEntity[] { new CampaignCriterion { CampaignId = 1, AdGroupId = 10, CriterionId = 2003 }, new CampaignCriterion { CampaignId = 1, AdGroupId = 99, CriterionId = 2004 } },
                new[] { "正常:0", "正常:0", "正常:0", "正常:0", "エラー:4" } },
        };

        [Theory]
        [MemberData(nameof(EntityCases))]
        public void Check_MarksEntitiesThatBreakTheRulesOfTheirCheck(string entityTypeName, IEntity[] entities, string[] expected)
        {
            var provider = CreateProvider(out var path);

            new LegacyValidator(provider).Check(1, Type(entityTypeName), entities);

            Assert.Equal(expected, ReadStatuses(path, entityTypeName));
        }

        [Fact]
        public void CreateRowsForCampaignCriterion_LeavesTheAdGroupIdOfACampaignNegativeKeywordEmpty()
        {
            // A criterion without AdGroupId is a campaign-level negative keyword, and the built
            // row must keep adGroupId null.
            var rows = new LegacyValidator(CreateProvider(out _)).CreateRowsForCampaignCriterion(Type("CampaignCriterion"), new[] { new CampaignCriterion { CampaignId = 1, CriterionId = 2000 } }, out _);

            Assert.Null(((NegativeCriterionViewEntitiesRow)rows.Single()).adGroupId);
        }

        /// <summary>
        /// An empty CampaignCriterion list must raise InvalidOperationException. BiddingStrategy
        /// has no check and must raise NotImplementedException even with no entities.
        /// </summary>
        [Theory]
        [InlineData("CampaignCriterion", typeof(InvalidOperationException))]
        [InlineData("BiddingStrategy", typeof(NotImplementedException))]
        public void Check_ThrowsOnEmptyNegativeKeywordsAndOnEntityTypeWithoutCheck(string entityTypeName, Type exceptionType)
        {
            var provider = CreateProvider(out _);

            Assert.Throws(exceptionType, () => new LegacyValidator(provider).Check(1, Type(entityTypeName), new IEntity[0]));
        }
    }
}
