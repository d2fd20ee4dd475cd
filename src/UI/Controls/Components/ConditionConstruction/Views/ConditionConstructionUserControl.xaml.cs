/*
 * Wraps the legacy condition construction control, named PART_LegacyConditionConstructionControl,
 * behind a small set of methods for host screens. Parameters and the opened entity type go into
 * this control's own view model. Saved conditions, focus, clearing, added queries and reading back
 * the built conditions go straight to the inner control or its view model. After
 * InitializeComponent, the constructor merges one extra style dictionary on top of the XAML
 * resources.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using CampaignEditor.DBAccess.DTO;
using CampaignEditor.UI.Controls.Components.ConditionConstruction.ViewModels;

namespace CampaignEditor.UI.Controls.Components.ConditionConstruction
{
  /// <summary>
  /// ConditionConstructionUserControl.xaml の相互作用ロジック
  /// </summary>
  public partial class ConditionConstructionUserControl
  {
    public ConditionConstructionUserControl()
    {
      // InitializeComponent runs first, so the XAML's own resources and the PART_ field exist
      // before the extra dictionary is merged.
      InitializeComponent();
      // 特殊Style を追加適用
      var resourceDictionary = new ResourceDictionary()
      {
        Source = new Uri("pack://application:,,,/CampaignEditor.Stay;component/UI/Controls/Components/ConditionConstruction/Views/LegacyConditionConstructionControlStyle.xaml", UriKind.Absolute)
      };
      // A merged dictionary is consulted after the control's own resource entries, so styles
      // defined directly in the XAML take precedence over the merged ones.
      Resources.MergedDictionaries.Add(resourceDictionary);
    }

    public void SetParameter(EntityType openedEntityType, Action<SearchConditionDTO> confirmAction, Action<SearchConditionDTO> saveAction, Action<string> removeHistoryAction)
    {
      // A null entity type is replaced by the Campaign entry of the entity type collection
      // singleton, so callers may pass null to mean Campaign.
      ViewModel.OpenedEntityType = openedEntityType ?? SponsoredSearch.EntityTypeCollection.Instance.Campaign;
      // The three actions are stored as given, and null values are accepted without checks.
      ViewModel.ConfirmAction = confirmAction;
      ViewModel.SaveAction = saveAction;
      ViewModel.RemoveHistoryAction = removeHistoryAction;
    }

    public void SetOpenedEntityType(EntityType openedEntityType)
    {
      ViewModel.OpenedEntityType = openedEntityType ?? SponsoredSearch.EntityTypeCollection.Instance.Campaign;
    }

    public EntityType GetOpenedEntityType()
    {
      return ViewModel.OpenedEntityType;
    }

    public void SetSaveConditions(IEnumerable<SearchConditionDTO> saveConditions)
    {
      // This bypasses this control's view model and hands the saved conditions straight to the
      // inner control's view model.
      PART_LegacyConditionConstructionControl.ViewModel.SetSavedCondition(saveConditions);
    }

    public void SetFocus()
    {
      PART_LegacyConditionConstructionControl.SetFocus();
    }

    /// <summary>
    /// 検索条件を削除する
    /// </summary>
    public void ClearSearchFilter()
    {
      PART_LegacyConditionConstructionControl.ClearSearchFilter();
    }

    /// <summary>
    /// 検索条件を追加する<br />
    /// </summary>
    /// <param name="query">クエリ式</param>
    public void AddConditionQuery(string query)
    {
      PART_LegacyConditionConstructionControl.AddConditionQuery(query);
    }

    /// <summary>
    /// 検索条件を取得する
    /// </summary>
    /// <returns></returns>
    public SearchConditionDTO GetConditions()
    {
      // The result is whatever the inner view model currently holds; nothing is cached or copied
      // here.
      return PART_LegacyConditionConstructionControl.ViewModel.GetConditions();
    }
  }
}
