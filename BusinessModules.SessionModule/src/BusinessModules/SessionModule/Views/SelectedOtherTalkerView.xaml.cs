using System.Windows.Controls;

namespace BusinessModules.SessionModule.Views
{
    /// <summary>
    /// Who talks in the selected session, and in which group.
    /// </summary>
    public partial class SelectedOtherTalkerView : UserControl
    {
        public SelectedOtherTalkerView()
        {
            InitializeComponent();
        }
    }
}
