using System.Windows.Controls;
using System.Windows.Input;
using BusinessModules.SessionModule.ViewModels;

namespace BusinessModules.SessionModule.Views
{
    /// <summary>
    /// The open sessions, with mute all and talk on all; the talk-all button sends its press and
    /// its release as two commands.
    /// </summary>
    public partial class WorkspaceView : UserControl
    {
        public WorkspaceView()
        {
            InitializeComponent();
        }

        private void PttAll_OnDown(object sender, MouseButtonEventArgs e)
        {
            (DataContext as WorkspaceViewModel)?.PTTAllDownCommand.Execute();
        }

        private void PttAll_OnUp(object sender, MouseButtonEventArgs e)
        {
            (DataContext as WorkspaceViewModel)?.PTTAllUpCommand.Execute();
        }
    }
}
