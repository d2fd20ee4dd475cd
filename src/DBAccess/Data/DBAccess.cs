/*
 * Marks rows that failed the check. For each target whose ErrorBit is not None, it runs one UPDATE
 * on the component's table in the caller's connection and transaction. The UPDATE sets status to
 * the display text of EntityStatus.Error and errorBit to the bit value as an integer.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using CampaignEditor.Code;
using CampaignEditor.Code.SponsoredSearch;
using CampaignEditor.Code.SponsoredSearch.Common;
using CampaignEditor.DBAccess.DTO;

namespace CampaignEditor.DBAccess.Data
{
    /// <summary>
    /// アカウントのデータベースへの書き込み
    /// </summary>
    public static class DBAccess
    {
        /// <summary>
        /// チェックで誤りのあった対象の状態をエラーにし、その ErrorBit を記録する（誤りの無いものはそのまま）
        /// </summary>
        public static void UpdateEntityStatus(SQLiteConnection conn, SQLiteTransaction tran, ComponentType componentType, long accountId, IEnumerable<ValidTargetDTO> targets)
        {
            var sql = $"UPDATE {EntityCommand.GetTableName(componentType)} SET status = @status, errorBit = @errorBit";
            // Targets with ErrorBit.None are skipped rather than reset, so their stored status and
            // errorBit stay as they were; an empty sequence writes nothing.
            foreach (var target in targets.Where(t => t.ErrorBit != ErrorBit.None))
            {
                using (var command = EntityCommand.Create(conn, tran, sql, accountId, target.Row))
                {
                    command.Parameters.AddWithValue("@status", CodeMaster.GetDisplayText(EntityStatus.Error));
                    command.Parameters.AddWithValue("@errorBit", (int)target.ErrorBit);
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
