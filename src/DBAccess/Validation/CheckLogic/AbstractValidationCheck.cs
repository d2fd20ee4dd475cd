/*
 * Base of the entity checks that run against one account's SQLite database inside a caller's
 * transaction. The connection, transaction and account id given at construction are shared by
 * every query. StartEntityValidationCheck reads each target's current row from the table chosen by
 * its component type, passes it to the subclass's Check, and stores the result on the target.
 * Subclasses build that result from the HasText, IsKeywordMatchType and Exists helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using CampaignEditor.Code;
using CampaignEditor.Code.SponsoredSearch;
using CampaignEditor.Code.SponsoredSearch.Common;
using CampaignEditor.DBAccess.DTO;

namespace CampaignEditor.DBAccess.Validation.CheckLogic
{
    /// <summary>
    /// アカウントのデータベースにあるエンティティのチェックの基底
    /// </summary>
    public abstract class AbstractValidationCheck
    {
        /// <summary>
        /// Borrowed from the caller and never disposed here; every command is enlisted in _tran.
        /// </summary>
        private readonly SQLiteConnection _conn;
        private readonly SQLiteTransaction _tran;
        private readonly long _accountId;

        protected AbstractValidationCheck(SQLiteConnection conn, SQLiteTransaction tran, long accountId)
        {
            _conn = conn;
            _tran = tran;
            _accountId = accountId;
        }

        /// <summary>
        /// 対象ごとにデータベースの行を読んでチェックし、その ErrorBit を対象に設定する
        /// </summary>
        /// <returns>誤りのある対象が一つでもあれば true</returns>
        public bool StartEntityValidationCheck(IEnumerable<ValidTargetDTO> targets)
        {
            var hasAnyErr = false;
            foreach (var target in targets)
            {
                var entity = Read(target);
                // A target whose row is no longer in the database gets ErrorBit.None rather than
                // an error.
                target.ErrorBit = entity == null ? ErrorBit.None : Check(entity);
                // The loop does not stop at the first error, so every target gets its ErrorBit
                // set.
                hasAnyErr |= target.ErrorBit != ErrorBit.None;
            }
            return hasAnyErr;
        }

        /// <summary>データベースのエンティティの行をチェックする</summary>
        protected abstract ErrorBit Check(DataRow entity);

        /// <summary>値が空でないか</summary>
        protected static bool HasText(DataRow entity, string column) => !string.IsNullOrEmpty(entity[column] as string);

        /// <summary>マッチタイプが KeywordMatchType の表示名のいずれかか</summary>
        protected static bool IsKeywordMatchType(DataRow entity) => Enum.GetValues(typeof(KeywordMatchType)).Cast<KeywordMatchType>().Any(m => CodeMaster.GetDisplayText(m) == entity["matchType"] as string);

        /// <summary>entity の keyColumns の値を持つ行が table にあるか</summary>
        protected bool Exists(string table, DataRow entity, params string[] keyColumns)
        {
            using (var command = EntityCommand.Create(_conn, _tran, $"SELECT COUNT(*) FROM {table}", _accountId, entity, keyColumns))
            {
                // SQLite returns COUNT(*) as a long, hence the cast. Any count above zero means
                // the row exists.
                return (long)command.ExecuteScalar() > 0;
            }
        }

        private DataRow Read(ValidTargetDTO target)
        {
            // Every column of target.Row's table serves as a key. Each one must exist in the
            // database table and match the stored value for the row to be found.
            using (var command = EntityCommand.Create(_conn, _tran, $"SELECT * FROM {EntityCommand.GetTableName(target.ComponentType)}", _accountId, target.Row))
            using (var reader = command.ExecuteReader())
            {
                var table = new DataTable();
                table.Load(reader);
                // Returns the first matching row, or null when no row matched.
                return table.Rows.Cast<DataRow>().FirstOrDefault();
            }
        }
    }
}
