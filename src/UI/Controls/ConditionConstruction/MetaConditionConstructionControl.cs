/*
 * Search box built in code: a text box and Add button for one-line queries above a list of the
 * current conditions. Enter or Add passes the text to the view model's parser and clears the box.
 * A bound saved-condition set replaces the list, and the IConditionConstructionControl methods
 * read, clear or extend it.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CampaignEditor.UI.Components.ConditionConstruction;
using CampaignEditor.UI.Components.ConditionConstruction.ViewModels;

namespace CampaignEditor.UI.Controls.ConditionConstruction
{
    /// <summary>
    /// 検索窓：条件の一覧と、条件式を1行入力して追加する欄
    /// </summary>
    public class MetaConditionConstructionControl : UserControl, IConditionConstructionControl
    {
        /// <summary>
        /// 選択した保存済みの検索条件（選択すると一覧の条件を置き換える。選択が外れても条件は残す）
        /// </summary>
        public static readonly DependencyProperty SelectedSavedConditionsProperty =
            DependencyProperty.Register("SelectedSavedConditions", typeof(IEnumerable<ConstructedCondition>), typeof(MetaConditionConstructionControl),
                                        new PropertyMetadata(null, (o, args) =>
                                        {
                                            // Only a non-null selection replaces the list, so
                                            // deselecting keeps the conditions; setting the same
                                            // set again raises no change, so it is not reloaded.
                                            if (args.NewValue != null)
                                            {
                                                ((MetaConditionConstructionControl)o).ViewModel.SetConditions((IEnumerable<ConstructedCondition>)args.NewValue);
                                            }
                                        }));

        private readonly TextBox _queryTextBox = new TextBox();

        public MetaConditionConstructionControl()
        {
            var addButton = new Button { Content = "追加" };
            addButton.Click += (s, e) => AddQueryText();
            _queryTextBox.KeyDown += (s, e) =>
            {
                if (e.Key == Key.Enter)
                {
                    AddQueryText();
                }
            };

            var inputPanel = new DockPanel();
            DockPanel.SetDock(addButton, Dock.Right);
            inputPanel.Children.Add(addButton);
            // DockPanel fills the remaining space with its last child, so the button is docked
            // right before the text box is added, and the list is added last to take the rest.
            inputPanel.Children.Add(_queryTextBox);

            var panel = new DockPanel();
            DockPanel.SetDock(inputPanel, Dock.Top);
            panel.Children.Add(inputPanel);
            // The ViewModel initializer runs before this constructor body, so Conditions already
            // exists; no item template is set here, so items show as their ToString text by
            // default.
            panel.Children.Add(new ListBox { ItemsSource = ViewModel.Conditions });
            Content = panel;
        }

        /// <summary>ViewModel</summary>
        public MetaConditionConstructionControlViewModel ViewModel { get; } = new MetaConditionConstructionControlViewModel();

        /// <summary>選択した保存済みの検索条件</summary>
        public IEnumerable<ConstructedCondition> SelectedSavedConditions
        {
            get => (IEnumerable<ConstructedCondition>)GetValue(SelectedSavedConditionsProperty);
            set => SetValue(SelectedSavedConditionsProperty, value);
        }

        /// <summary>検索条件を取得する</summary>
        public IEnumerable<ConstructedCondition> GetConstructedConditions() => ViewModel.GetConstructedConditions();

        /// <summary>フォーカスを設定する</summary>
        public void SetFocus()
        {
            _queryTextBox.Focus();
        }

        /// <summary>検索条件を削除する</summary>
        public void ClearSearchFilter()
        {
            // The query text box is left as it is.
            ViewModel.Conditions.Clear();
        }

        /// <summary>検索条件を追加する</summary>
        public void AddConditionQuery(string query)
        {
            ViewModel.AddConditionQuery(query);
        }

        private void AddQueryText()
        {
            AddConditionQuery(_queryTextBox.Text);
            // Cleared whether or not the text produced any condition.
            _queryTextBox.Clear();
        }
    }
}
