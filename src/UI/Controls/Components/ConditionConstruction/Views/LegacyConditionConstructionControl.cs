/*
 * A templated control whose default style is looked up by its own type. It connects three action
 * dependency properties to its view model and answers the view model's queries by reading a meta
 * control found inside its template. Setting ConfirmAction, SaveAction or RemoveHistoryAction runs
 * a change callback that forwards the new delegate to the matching Set…Command method. The
 * constructor hands six lookup delegates to the view model; these read MetaControl only when
 * invoked, so the template must already hold the meta control by then. The public focus, clear and
 * add-query methods forward to the meta control and do nothing when it is not found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CampaignEditor.DBAccess.DTO;
using CampaignEditor.UI.Common;
using CampaignEditor.UI.Components.ConditionConstruction;
using CampaignEditor.UI.Components.ConditionConstruction.ViewModels;
using CampaignEditor.UI.Controls.ConditionConstruction;
using CampaignEditor.UI.Controls.Components.ConditionConstruction.ViewModels;
using CampaignEditor.UI.Controls.ConditionConstruction.Common;

namespace CampaignEditor.UI.Controls.Components.ConditionConstruction
{
  public sealed class LegacyConditionConstructionControl : AllConditionControlBase, IConditionConstructionControl
  {
    #region DependencyProperty

    /// <summary>
    /// 条件画面を確定した時の挙動
    /// </summary>
    public static readonly DependencyProperty ConfirmActionProperty =
        DependencyProperty.Register("ConfirmAction", typeof(Action<SearchConditionDTO>), typeof(LegacyConditionConstructionControl),
                                    new PropertyMetadata(null,
                                                         (o, args) => ((LegacyConditionConstructionControl)o).ViewModel.SetConfirmCommand((Action<SearchConditionDTO>)args.NewValue)));

    /// <summary>
    /// 条件名一覧の右クリックメニューから検索条件を保存する時の挙動
    /// </summary>
    public static readonly DependencyProperty SaveActionProperty =
        DependencyProperty.Register("SaveAction", typeof(Action<SearchConditionDTO>), typeof(LegacyConditionConstructionControl),
                                    new PropertyMetadata(null,
                                                         (o, args) => ((LegacyConditionConstructionControl)o).ViewModel.SetSaveCommand((Action<SearchConditionDTO>)args.NewValue)));

    /// <summary>
    /// 検索条件を削除する時の挙動
    /// </summary>
    public static readonly DependencyProperty RemoveHistoryActionProperty =
        DependencyProperty.Register("RemoveHistoryAction", typeof(Action<string>), typeof(LegacyConditionConstructionControl),
                                    new PropertyMetadata(null,
                                                         (o, args) => ((LegacyConditionConstructionControl)o).ViewModel.SetDeleteHistoryCommand((Action<string>)args.NewValue)));

    /// <summary>
    /// 現在編集中のEntityタイプ
    /// </summary>
    public static readonly DependencyProperty OpenedEntityTypeProperty =
        DependencyProperty.Register("OpenedEntityType", typeof(EntityType), typeof(LegacyConditionConstructionControl),
                                    new PropertyMetadata(null));

    #endregion DependencyProperty

    #region Property

    /// <summary>確定ボタンの挙動</summary>
    [System.ComponentModel.Category("YCE")]
    public Action<SearchConditionDTO> ConfirmAction
    {
      // SetValue fires the registered callback, which passes the delegate to
      // ViewModel.SetConfirmCommand. WPF calls it only when the value actually changes, so setting
      // null while the value is still the default null forwards nothing.
      get => (Action<SearchConditionDTO>)GetValue(ConfirmActionProperty);
      set => SetValue(ConfirmActionProperty, value);
    }

    /// <summary>条件名一覧の右クリックメニュー</summary>
    [System.ComponentModel.Category("YCE")]
    public Action<SearchConditionDTO> SaveAction
    {
      // This works like ConfirmAction, except that a change is forwarded to
      // ViewModel.SetSaveCommand.
      get => (Action<SearchConditionDTO>)GetValue(SaveActionProperty);
      set => SetValue(SaveActionProperty, value);
    }

    /// <summary>条件 削除ボタンの挙動</summary>
    [System.ComponentModel.Category("YCE")]
    public Action<string> RemoveHistoryAction
    {
      // A change is forwarded to ViewModel.SetDeleteHistoryCommand, which receives the key as a
      // string rather than a SearchConditionDTO.
      get => (Action<string>)GetValue(RemoveHistoryActionProperty);
      set => SetValue(RemoveHistoryActionProperty, value);
    }

    /// <summary>現在編集中のEntityタイプ</summary>
    [System.ComponentModel.Category("YCE")]
    public EntityType OpenedEntityType
    {
      // This property has no change callback; the view model reads it on demand through
      // GetOpenedEntityName. It must be non-null before any entity lookup runs, because its
      // DisplayText is read without a null check.
      get => (EntityType)GetValue(OpenedEntityTypeProperty);
      set => SetValue(OpenedEntityTypeProperty, value);
    }

    /// <summary>ViewModel</summary>
    public LegacyConditionConstructionControlViewModel ViewModel => _viewModel ?? (_viewModel = new LegacyConditionConstructionControlViewModel());

    #endregion Property
    #region Field

    /// <summary>
    /// This is created on the first access to ViewModel. The constructor's first line triggers that
    /// access, so the delegates are always assigned to this one instance.
    /// </summary>
    private LegacyConditionConstructionControlViewModel _viewModel;

    private MetaConditionConstructionControl _metaControl;

    /// <summary>
    /// The meta control is searched for by name among descendants on first use and then cached. If
    /// the search yields null, nothing is cached and the next access searches again, so a call made
    /// before the template is applied does not block later lookups.
    /// </summary>
    private MetaConditionConstructionControl MetaControl => _metaControl ?? (_metaControl = this.GetFirstDescendantControl<MetaConditionConstructionControl>("PART_MetaConditionConstructionControl"));

    #endregion

    static LegacyConditionConstructionControl()
    {
      // This makes WPF resolve the theme style keyed by this type, which supplies the template
      // that must contain PART_MetaConditionConstructionControl.
      DefaultStyleKeyProperty.OverrideMetadata(typeof(LegacyConditionConstructionControl), new FrameworkPropertyMetadata(typeof(LegacyConditionConstructionControl)));
    }

    /// <summary>コンストラクタ</summary>
    public LegacyConditionConstructionControl()
    {
      // Each delegate captures this instance and runs later at the view model's request, not
      // during construction.
      ViewModel.GetCollection = GetCollection;
      ViewModel.GetOpenedEntityName = GetOpenedEntityName;
      ViewModel.GetOpenedEntityNodeFunction = GetOpenedEntityNode;
      ViewModel.GetOpenedEntitiesAllFieldSearchTargetNodeList = GetOpenedEntitiesAllFieldSearchTargetNodeList;
      ViewModel.GetPresetNodesFunction = GetPresetNodes;
      ViewModel.GetConstructedConditions = GetConstructedConditions;
    }

    /// <summary>
    /// This dereferences MetaControl without a null check, so the meta control must be present.
    /// GetConstructedConditions, by contrast, returns null when it is absent.
    /// </summary>
    private IEnumerable<IConditionNode> GetCollection() => MetaControl.ViewModel.Model.ConditionsEntities;

    /// <summary>
    /// This yields null when the model has no preset group node.
    /// </summary>
    private IEnumerable<IConditionNode> GetPresetNodes() => MetaControl.ViewModel.Model.PresetGroupNode?.Children;

    private IEnumerable<ConstructedCondition> GetConstructedConditions() => MetaControl?.GetConstructedConditions();

    private string GetOpenedEntityName() => OpenedEntityType.DisplayText;

    private List<IConditionNode> GetOpenedEntitiesAllFieldSearchTargetNodeList()
    {
      var openedEntityName = GetOpenedEntityName();
      // The dictionary is keyed by display name. The result is null when the dictionary is null or
      // lacks the key; otherwise it is the stored list itself.
      return (MetaControl.ViewModel.Model.AllFieldSearchTargetNodeDic?.ContainsKey(openedEntityName) ?? false) ? MetaControl.ViewModel.Model.AllFieldSearchTargetNodeDic[openedEntityName] : null;
    }

    private EntityNode GetOpenedEntityNode()
    {
      var openedEntityName = GetOpenedEntityName();
      // The display name is mapped to a logical name. The first ConditionEntityTypeCollection
      // entry whose SearchEntityGroup contains the display name supplies LogicalName. For example,
      // display name "X" in an entry with logical name "Y" looks up "Y". When no entry matches, or
      // its LogicalName is null, "X" itself is used.
      var logicalName = SponsoredSearch.ConditionEntityTypeCollection.Instance.Collection.FirstOrDefault(x => x.SearchEntityGroup.Any(y => y == openedEntityName))?.LogicalName ?? openedEntityName;

      // This returns null when EntityNodeDic is null or the logical name is absent.
      return (MetaControl.ViewModel.Model.EntityNodeDic?.ContainsKey(logicalName) ?? false) ? MetaControl.ViewModel.Model.EntityNodeDic[logicalName] : null;
    }

    /// <summary>フォーカスを設定する</summary>
    public void SetFocus()
    {
      // This is a no-op when the meta control has not been found, as are the clear and add-query
      // methods below.
      MetaControl?.SetFocus();
    }

    /// <summary>検索条件を削除する</summary>
    public void ClearSearchFilter()
    {
      MetaControl?.ClearSearchFilter();
    }

    /// <summary>検索条件を追加する</summary>
    public void AddConditionQuery(string query)
    {
      MetaControl?.AddConditionQuery(query);
    }
  }
}
