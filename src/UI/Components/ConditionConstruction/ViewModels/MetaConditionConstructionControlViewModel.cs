/*
 * Holds the search box's condition list, which the control shows, and changes it from typed
 * queries or saved sets. GetConstructedConditions returns a copy, so later changes to the list do
 * not reach the caller.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GalaSoft.MvvmLight;

namespace CampaignEditor.UI.Components.ConditionConstruction.ViewModels
{
    /// <summary>
    /// 検索窓の ViewModel
    /// </summary>
    public class MetaConditionConstructionControlViewModel : ViewModelBase
    {
        private string _saveConditionName;

        /// <summary>モデル</summary>
        public MetaConditionConstructionModel Model { get; } = new MetaConditionConstructionModel();

        /// <summary>組み立てた検索条件</summary>
        public ObservableCollection<ConstructedCondition> Conditions { get; } = new ObservableCollection<ConstructedCondition>();

        /// <summary>保存する検索条件の名前</summary>
        public string SaveConditionName
        {
            get { return _saveConditionName; }
            // PropertyChanged is raised only when the name changes.
            set { Set(ref _saveConditionName, value); }
        }

        /// <summary>検索条件を取得する</summary>
        public IEnumerable<ConstructedCondition> GetConstructedConditions() => Conditions.ToList();

        /// <summary>条件式の検索条件を追加する</summary>
        public void AddConditionQuery(string query)
        {
            // Parsed conditions are appended after any that are already listed.
            foreach (var condition in Model.ParseConditionQuery(query))
            {
                Conditions.Add(condition);
            }
        }

        /// <summary>検索条件を置き換える（変換できなかった条件・無効な条件は除く）</summary>
        public void SetConditions(IEnumerable<ConstructedCondition> conditions)
        {
            // The list is cleared before the argument is enumerated, so pass a separate
            // collection, not a lazy view of Conditions.
            Conditions.Clear();
            // Null and invalid entries are dropped; e.g. five saved conditions with one invalid
            // leave four.
            foreach (var condition in conditions.Where(x => x != null && !x.IsInvalid))
            {
                Conditions.Add(condition);
            }
        }
    }
}
