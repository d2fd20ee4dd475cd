/*
 * Wraps the search box's delegates as WPF commands. The base class supplies CanExecute from an
 * optional predicate and ties CanExecuteChanged to CommandManager.RequerySuggested. Each subclass
 * turns the command parameter into the arguments of its own action: confirm and save read
 * conditions from the search box's view model, and removing history takes the saved name as a
 * string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using CampaignEditor.UI.Components.ConditionConstruction.ViewModels;

namespace CampaignEditor.UI.Components.ConditionConstruction
{
    /// <summary>
    /// 検索窓のコマンド（共通）
    /// </summary>
    public abstract class ConditionCommandBase : ICommand
    {
        private readonly Func<bool> _canExecute;

        protected ConditionCommandBase(Func<bool> canExecute)
        {
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            // Handlers are forwarded to RequerySuggested, so WPF re-asks CanExecute on its own
            // requery events and nothing here raises the event.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// A command created without a predicate is always executable.
        /// </summary>
        public bool CanExecute(object parameter) => _canExecute?.Invoke() ?? true;

        /// <summary>実行する（parameter は検索窓の ViewModel など）</summary>
        public abstract void Execute(object parameter);
    }

    /// <summary>
    /// 検索を確定するコマンド（parameter は検索窓の ViewModel）
    /// </summary>
    public sealed class ConfirmCommand : ConditionCommandBase
    {
        private readonly Action<IEnumerable<ConstructedCondition>> _execute;

        public ConfirmCommand(Action<IEnumerable<ConstructedCondition>> execute, Func<bool> canExecute) : base(canExecute)
        {
            _execute = execute;
        }

        public override void Execute(object parameter)
        {
            // A parameter that is not the view model gives the action null instead of throwing.
            _execute((parameter as MetaConditionConstructionControlViewModel)?.GetConstructedConditions());
        }
    }

    /// <summary>
    /// 検索条件を保存するコマンド（parameter は検索窓の ViewModel：保存名と条件）
    /// </summary>
    public sealed class SaveConditionsCommand : ConditionCommandBase
    {
        private readonly Action<string, IEnumerable<ConstructedCondition>> _execute;

        public SaveConditionsCommand(Action<string, IEnumerable<ConstructedCondition>> execute, Func<bool> canExecute) : base(canExecute)
        {
            _execute = execute;
        }

        public override void Execute(object parameter)
        {
            // A hard cast: a null parameter ends in NullReferenceException, and any other type
            // ends in InvalidCastException.
            var viewModel = (MetaConditionConstructionControlViewModel)parameter;
            _execute(viewModel.SaveConditionName, viewModel.GetConstructedConditions());
        }
    }

    /// <summary>
    /// 保存した検索条件を削除するコマンド（parameter は検索条件名）
    /// </summary>
    public sealed class RemoveHistoryCommand : ConditionCommandBase
    {
        private readonly Action<string> _execute;

        public RemoveHistoryCommand(Action<string> execute, Func<bool> canExecute) : base(canExecute)
        {
            _execute = execute;
        }

        public override void Execute(object parameter)
        {
            // A non-string parameter arrives as null, and a missing action makes this a no-op.
            _execute?.Invoke(parameter as string);
        }
    }
}
