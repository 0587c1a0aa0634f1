using System;
using System.Windows.Input;

namespace LegacyCaseSheetExporter.ViewModel
{
    /// <summary>
    /// Command that reports itself executable while its condition holds, or always when it has
    /// none. InvokeCanExecuteChanged makes WPF ask again.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action _executeAction;
        private readonly Func<bool> _canExecute;
        public void Execute(object parameter) {
            _executeAction();
        }
        public bool CanExecute(object parameter) {
            return _canExecute?.Invoke() ?? true;
        }
        public event EventHandler CanExecuteChanged;
        public void InvokeCanExecuteChanged() {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
        public DelegateCommand(Action executeAction, Func<bool> canExecute = null) {
            _executeAction = executeAction;
            _canExecute = canExecute;
        }
    }
}
