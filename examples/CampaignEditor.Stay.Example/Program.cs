/*
 * Runs one bulk edit from the command line. It opens the account file through a
 * SQLiteDataContextProvider registered in the Unity container and copies the account's Campaign
 * rows into the Editor grid. It then sets UserStatus on every grid row through the resolved edit
 * service and runs the resolved validator over the loaded campaign ids. Finally it prints the grid
 * and the status and errorBit columns read back on the same connection. All reads and writes share
 * the provider's one open transaction, so the last query sees what the edit and check wrote.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using CampaignEditor;
using CampaignEditor.ApplicationService;
using CampaignEditor.Data;
using CampaignEditor.DBAccess;
using CampaignEditor.Models.Entities;
using CampaignEditor.Models.Services;
using CampaignEditor.Models.Validation;
using CampaignEditor.SponsoredSearch;
using Unity;

namespace CampaignEditor.Stay.Example
{
    /// <summary>
    /// アプリケーションの役をする例: アカウントのファイルのキャンペーンを一括編集し、チェックする
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Exactly three arguments are required and the second must parse as a long; anything
            // else, such as a non-numeric account id, prints usage and exits with 2.
            if (args.Length != 3 || !long.TryParse(args[1], out var accountId))
            {
                Console.Error.WriteLine("usage: CampaignEditor.Stay.Example.exe <account.db> <accountId> <UserStatus>");
                return 2;
            }

            var container = new UnityContainer();
            var provider = new SQLiteDataContextProvider(args[0], accountId);
            // Registered as an instance, so types resolved from the container that ask for
            // IDataContextProvider get this provider and with it its single data context.
            container.RegisterInstance<IDataContextProvider>(provider);
            UnityHelperForStay.RegistTypes(container);

            // ファイルのキャンペーンを Editor のグリッドへ読み込む
            var campaignType = EntityTypeCollection.Instance.Campaign;
            var grid = Editor.GetGrid(campaignType);
            var campaigns = new List<Campaign>();
            ((IConnectionAccessor)provider.GetCurrent().Account).UseConnection((conn, tran) =>
            {
                using var command = new SQLiteCommand("SELECT id, campaignId, campaignName, userStatus FROM Campaign WHERE accountId = @accountId ORDER BY id", conn, tran);
                command.Parameters.AddWithValue("@accountId", accountId);
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var row = grid.NewRow();
                        row["id"] = reader.GetInt64(0);
                        row["campaignId"] = reader.GetInt64(1);
                        row["campaignName"] = reader.GetValue(2);
                        row["userStatus"] = reader.GetValue(3);
                        grid.Rows.Add(row);
                        // Only CampaignId is filled in; this list is what the check below
                        // receives, while the grid carries the displayed columns.
                        campaigns.Add(new Campaign { CampaignId = reader.GetInt64(1) });
                    }
                }
                // UseConnection must return a value, so the callback returns true and the result
                // is ignored.
                return true;
            });

            // 一括編集: すべての行の配信状態を変更する
            var rowIds = grid.Rows.Cast<DataRow>().Select(r => (long)r["id"]).ToArray();
            ((IEditSetService)container.Resolve<IEditService>()).SetValue(rowIds, campaignType, "UserStatus", args[2]);

            // チェック
            container.Resolve<IValidator>().Check(accountId, campaignType, campaigns);

            foreach (DataRow row in grid.Rows)
            {
                Console.WriteLine($"id={row["id"]} campaignId={row["campaignId"]} campaignName={row["campaignName"]} userStatus={row["userStatus"]}");
            }
            ((IConnectionAccessor)provider.GetCurrent().Account).UseConnection((conn, tran) =>
            {
                using var command = new SQLiteCommand("SELECT campaignId, status, errorBit FROM Campaign WHERE accountId = @accountId ORDER BY id", conn, tran);
                command.Parameters.AddWithValue("@accountId", accountId);
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Console.WriteLine($"campaignId={reader.GetInt64(0)} status={reader.GetValue(1)} errorBit={reader.GetValue(2)}");
                    }
                }
                return true;
            });
            // Main itself never calls Commit, so disposing the provider disposes the context with
            // its transaction still uncommitted.
            provider.Dispose();
            return 0;
        }
    }
}
