using System;
using System.Windows.Input;

namespace LegacyCaseSheetExporter.ViewModel
{
    /// <summary>
    /// Command that always reports itself executable. InvokeCanExecuteChanged only makes WPF ask
    /// again, and CanExecute still returns true.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action _executeAction;
        public void Execute(object parameter) {
            _executeAction();
        }
        public bool CanExecute(object parameter) {
            return true;
        }
        public event EventHandler CanExecuteChanged;
        public void InvokeCanExecuteChanged() {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
        public DelegateCommand(Action executeAction) {
            _executeAction = executeAction;
        }
    }
}
