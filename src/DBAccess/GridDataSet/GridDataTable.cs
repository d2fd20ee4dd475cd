/*
 * Base classes for strongly typed grid tables and rows. The table adds each key column as long and
 * makes DataTable create TRow instances, and rows read a key back as long.
 */
using System;
using System.Data;

namespace CampaignEditor.DBAccess.GridDataSet
{
    /// <summary>
    /// グリッドの型付きの表の基底（キー列はすべて long）
    /// </summary>
    public abstract class GridDataTable<TRow> : DataTable where TRow : DataRow
    {
        protected GridDataTable(string tableName, params string[] keyColumns) : base(tableName)
        {
            foreach (var column in keyColumns)
            {
                Columns.Add(column, typeof(long));
            }
        }

        protected override Type GetRowType() => typeof(TRow);

        /// <summary>
        /// Reflection calls TRow's public constructor that takes a DataRowBuilder, so a row type
        /// without one fails at the moment a row is created.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => (TRow)Activator.CreateInstance(typeof(TRow), builder);
    }

    /// <summary>
    /// グリッドの型付きの行の基底
    /// </summary>
    public abstract class GridDataRow : DataRow
    {
        protected GridDataRow(DataRowBuilder builder) : base(builder)
        {
        }

        /// <summary>
        /// The unboxing cast throws if the cell is DBNull or holds a type other than long.
        /// </summary>
        protected long GetKey(string column) => (long)this[column];
    }
}
