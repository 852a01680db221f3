using System.Windows.Controls;
using System.Windows.Input;
using BusinessModules.SessionModule.ViewModels;

namespace BusinessModules.SessionModule.Views
{
    /// <summary>
    /// One session: details, talk button, mute, recording, end, volume, output device, who has
    /// joined and the talker log. The talk button sends the enabled or the disabled commands,
    /// following the call's PTTEnabled at the press; the release goes the same way as its press.
    /// </summary>
    public partial class SessionContainerView : UserControl
    {
        private bool _pressedWhileEnabled;

        public SessionContainerView()
        {
            InitializeComponent();
        }

        private SessionContainerViewModel Session => DataContext as SessionContainerViewModel;

        private void Ptt_OnDown(object sender, MouseButtonEventArgs e)
        {
            var ptt = Session?.SessionPTTDataContext;
            if (ptt == null)
            {
                return;
            }

            _pressedWhileEnabled = Session.CurrentCall.PTTEnabled;
            if (_pressedWhileEnabled)
                ptt.DownCommand.Execute();
            else
                ptt.DownDuringPTTDisabledCommand.Execute();
        }

        private void Ptt_OnUp(object sender, MouseButtonEventArgs e)
        {
            var ptt = Session?.SessionPTTDataContext;
            if (ptt == null)
            {
                return;
            }

            // With sticky PTT for the mouse a press toggles the talk, so its release is dropped,
            // as the workspace drops external releases in sticky mode.
            if (_pressedWhileEnabled && Session.DispatcherInfo.StoredDetails.IsStickyPttMouse)
                return;

            if (_pressedWhileEnabled)
                ptt.UpCommand.Execute();
            else
                ptt.UpDuringPTTDisabledCommand.Execute();
        }

        private void Ptt_OnLeave(object sender, MouseEventArgs e)
        {
            if (Session != null && !_pressedWhileEnabled)
                Session.SessionPTTDataContext?.UpDuringPTTDisabledByLeaveCommand.Execute();
        }
    }
}
