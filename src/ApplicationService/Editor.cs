/*
 * Keeps one cached DataTable per entity type, with columns taken from the bulk-edit service's
 * column mapping, and writes pasted values into rows found by id. It also loads, merges and
 * deletes the saved edit-area heights, which are kept as "name height" lines in a file under the
 * user's application data folder. Reading the heights publishes them through the shared Events
 * object before returning them, while saving publishes nothing. EditorEvent<T> runs its
 * subscribers synchronously, in the order they subscribed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using CampaignEditor.Models;
using CampaignEditor.Models.Services;
using CampaignEditor.SponsoredSearch;

namespace CampaignEditor.ApplicationService
{
    /// <summary>
    /// アプリケーションのエディター（エンティティごとのグリッドと編集エリアの設定）
    /// </summary>
    public static class Editor
    {
        /// <summary>
        /// GetGrid fills this lazily and nothing clears it, so each entity type keeps one table for
        /// the life of the process. EntityType has no Equals override, so a lookup matches only the
        /// same instance.
        /// </summary>
        private static readonly Dictionary<EntityType, DataTable> Grids = new Dictionary<EntityType, DataTable>();

        /// <summary>グリッドで発生するイベント</summary>
        public static EditorEvents Events { get; } = new EditorEvents();

        /// <summary>編集エリアの高さを保存するファイル（1行に「エンティティ名 高さ」）</summary>
        public static string SettingFilePath { get; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CampaignEditor", "EditAreaHeight.txt");

        /// <summary>
        /// エンティティのグリッド（列 id と、一括編集サービスがマップする列）を取得する
        /// </summary>
        public static DataTable GetGrid(EntityType entityType)
        {
            // A cached table is returned as is, so a mapping that changes later adds no columns to
            // it.
            if (Grids.TryGetValue(entityType, out var grid)) return grid;
            grid = new DataTable(entityType.Name);
            grid.Columns.Add("id", typeof(long));
            // With id as the primary key, PasteGrid can use Rows.Find, and adding a second row
            // with the same id fails.
            grid.PrimaryKey = new[] { grid.Columns["id"] };
            // When the type has no service, the mapping is null and the table keeps only its id
            // column.
            var mapping = LegacyEditSetServiceGroup.Instance.GetService(entityType)?.ColumnsMapping;
            // Only the mapping's values become columns, and empty or repeated values are dropped:
            // values {A: "x", B: "x", C: ""} give a single column x.
            foreach (var column in mapping?.Values.Where(x => !string.IsNullOrEmpty(x)).Distinct() ?? Enumerable.Empty<string>())
            {
                // A value that names an existing column, such as id, is skipped, so that column
                // keeps its long type.
                if (!grid.Columns.Contains(column)) grid.Columns.Add(column, typeof(object));
            }
            Grids.Add(entityType, grid);
            return grid;
        }

        /// <summary>
        /// 指定した行の列へ値を貼り付ける（グリッドに無い列は何もしない）
        /// </summary>
        public static void PasteGrid(EntityType entityType, IEnumerable<long> rowIds, string column, object value)
        {
            var grid = GetGrid(entityType);
            // A null or empty column name is also ignored, and the check runs before Contains is
            // called.
            if (string.IsNullOrEmpty(column) || !grid.Columns.Contains(column)) return;
            foreach (var id in rowIds)
            {
                // Ids with no row are skipped, and a repeated id writes the same value again.
                var row = grid.Rows.Find(id);
                // Null is stored as DBNull.Value, which DataTable uses to mark a missing value.
                if (row != null) row[column] = value ?? DBNull.Value;
            }
        }

        /// <summary>
        /// 保存されている編集エリアの高さを読み込み、通知して返す
        /// </summary>
        public static Dictionary<EntityType, double> GetSettingInformation()
        {
            var values = ReadSettingFile();
            // Subscribers get the same dictionary instance that is returned to the caller. The
            // event carries object, so handlers must cast Data.
            Events.SettingInformationsChanged.Publish(new SettingTabSettingInformationsChanges { IsGet = true, CustomSettings = values });
            return values;
        }

        /// <summary>
        /// 編集エリアの高さを保存済みの値へ併せて保存する
        /// </summary>
        public static void UpdateSettingInformation(Dictionary<EntityType, double> values)
        {
            // Starting from the file's contents keeps heights for types not in values: a file
            // holding "Campaign 120" plus {AdGroup: 80.5} writes both lines.
            var merged = ReadSettingFile();
            foreach (var item in values) merged[item.Key] = item.Value;
            // WriteAllLines needs the folder to exist, and CreateDirectory does nothing if it
            // already does.
            Directory.CreateDirectory(Path.GetDirectoryName(SettingFilePath));
            // Invariant culture writes 80.5 with a '.' under every culture, which matches the
            // parse in ReadSettingFile.
            File.WriteAllLines(SettingFilePath, merged.Select(x => x.Key.Name + " " + x.Value.ToString(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// 保存されている編集エリアの高さを削除する
        /// </summary>
        public static void RemoveSettingInformation()
        {
            if (File.Exists(SettingFilePath)) File.Delete(SettingFilePath);
        }

        /// <summary>
        /// A missing file gives an empty dictionary. Each entry is keyed by the instance from
        /// EntityTypeCollection.Instance.Collection whose Name matches.
        /// </summary>
        private static Dictionary<EntityType, double> ReadSettingFile()
        {
            var values = new Dictionary<EntityType, double>();
            if (!File.Exists(SettingFilePath)) return values;
            foreach (var line in File.ReadAllLines(SettingFilePath))
            {
                var parts = line.Split(' ');
                var entityType = EntityTypeCollection.Instance.Collection.FirstOrDefault(x => x.Name == parts[0]);
                // "Campaign 120.5" gives 120.5. A line with a double space or a third field splits
                // into more than two parts and is dropped, as is an empty line or an unknown name.
                // A later line for the same type overrides an earlier one.
                if (entityType != null && parts.Length == 2 && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var height))
                {
                    values[entityType] = height;
                }
            }
            return values;
        }
    }

    /// <summary>グリッドで発生するイベントの一覧</summary>
    public sealed class EditorEvents
    {
        /// <summary>選択行の変更</summary>
        public EditorEvent<SelectedRowIdsChange> SelectedRowIdsChanged { get; } = new EditorEvent<SelectedRowIdsChange>();

        /// <summary>対象エンティティの変更</summary>
        public EditorEvent<SelectedEntityChange> SelectedEntityChanged { get; } = new EditorEvent<SelectedEntityChange>();

        /// <summary>共通設定の変更</summary>
        public EditorEvent<object> SettingInformationsChanged { get; } = new EditorEvent<object>();
    }

    /// <summary>購読できるイベント</summary>
    public sealed class EditorEvent<T>
    {
        private readonly List<Action<EditorEventArgs<T>>> _handlers = new List<Action<EditorEventArgs<T>>>();

        /// <summary>
        /// Nothing checks for repeats, so a handler subscribed twice runs twice on each Publish.
        /// </summary>
        public void Subscribe(Action<EditorEventArgs<T>> handler) => _handlers.Add(handler);

        public void Publish(T data)
        {
            var args = new EditorEventArgs<T>(data);
            // ToList takes a snapshot, so a handler may subscribe another without breaking the
            // loop, and the new handler first runs on the next Publish. An exception from a
            // handler skips the remaining handlers and reaches the publisher.
            foreach (var handler in _handlers.ToList()) handler(args);
        }
    }

    public sealed class EditorEventArgs<T>
    {
        public EditorEventArgs(T data) => Data = data;

        public T Data { get; }
    }

    /// <summary>選択行の変更内容</summary>
    public sealed class SelectedRowIdsChange
    {
        public EntityType EntityType { get; set; }

        public IEnumerable<long> SelectedRowIds { get; set; }
    }

    /// <summary>対象エンティティの変更内容</summary>
    public sealed class SelectedEntityChange
    {
        public EntityType EntityType { get; set; }
    }
}

namespace CampaignEditor.Models
{
    /// <summary>編集エリアの高さの設定の変更内容</summary>
    public sealed class SettingTabSettingInformationsChanges
    {
        /// <summary>読み込んだ設定であるか</summary>
        public bool IsGet { get; set; }

        public Dictionary<EntityType, double> CustomSettings { get; set; }
    }
}
