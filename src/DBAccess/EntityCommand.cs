/*
 * Builds SQLite commands that narrow an entity table to one account's rows matching a DataRow's
 * key values, and maps component types to table names. Callers pass a SELECT prefix, and Create
 * appends the WHERE clause and binds one parameter per key column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace CampaignEditor.DBAccess
{
    /// <summary>
    /// エンティティの表をキー列で絞り込むコマンドを作る
    /// </summary>
    internal static class EntityCommand
    {
        /// <summary>チェック対象の区分のエンティティを持つ表の名前</summary>
        public static string GetTableName(ComponentType componentType)
        {
            switch (componentType)
            {
                case ComponentType.Campaign: return "Campaign";
                case ComponentType.AdGroup: return "AdGroup";
                case ComponentType.AdGroupAd: return "AdGroupAd";
                case ComponentType.AdGroupCriterion: return "AdGroupCriterion";
                // Both negative criterion kinds live in the same CampaignCriterion table.
                case ComponentType.NegativeCampaignCriterion:
                case ComponentType.NegativeAdGroupCriterion: return "CampaignCriterion";
                // Any other component type throws until it is given a case here.
                default: throw new NotImplementedException($"{componentType}の表がありません");
            }
        }

        /// <summary>
        /// sql の後に「アカウント ID と、keyColumns の各列が row の値と等しい（NULL なら NULL の）」条件を付けたコマンドを作る
        /// </summary>
        public static SQLiteCommand Create(SQLiteConnection conn, SQLiteTransaction tran, string sql, long accountId, DataRow row, IEnumerable<string> keyColumns)
        {
            var command = new SQLiteCommand(conn) { Transaction = tran };
            command.Parameters.AddWithValue("@accountId", accountId);
            foreach (var column in keyColumns)
            {
                // Each key column becomes a parameter named after it and takes the row's current
                // value. A DBNull value is bound as SQL NULL.
                command.Parameters.AddWithValue("@" + column, row[column]);
            }
            // IS is used instead of = so that a NULL key matches NULL rows. For example, keys
            // campaignId and adGroupId give "WHERE accountId = @accountId AND campaignId IS
            // @campaignId AND adGroupId IS @adGroupId". Column names go into the SQL text
            // directly, and keyColumns is enumerated twice.
            command.CommandText = sql + " WHERE accountId = @accountId" + string.Concat(keyColumns.Select(c => $" AND {c} IS @{c}"));
            return command;
        }

        /// <summary>row の表の全列をキーとする</summary>
        public static SQLiteCommand Create(SQLiteConnection conn, SQLiteTransaction tran, string sql, long accountId, DataRow row)
            => Create(conn, tran, sql, accountId, row, row.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
    }
}
