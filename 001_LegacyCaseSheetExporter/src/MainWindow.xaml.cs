/*
 * Code-behind for the main window: builds the view model, sets it as the binding context and
 * attaches an empty handler to its run-completed callback.
 */
using System.Windows;
using System.Windows.Controls;
using LegacyCaseSheetExporter.ViewModel;

namespace LegacyCaseSheetExporter
{
    public partial class MainWindow
    {
        public MainWindow() {

            InitializeComponent();

            var viewModelMain = new ViewModelMain();
            DataContext = viewModelMain;
            viewModelMain.OnRunCompleted = RunCompletedActions;
        }

        private void RunCompletedActions()
        {

        }
   }
}
