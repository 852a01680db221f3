using System.Windows.Controls;

namespace BusinessModules.SessionModule.Views
{
    /// <summary>
    /// The requests to talk, newest first.
    /// </summary>
    public partial class RequestToTalkView : UserControl
    {
        public RequestToTalkView()
        {
            InitializeComponent();
        }
    }
}
