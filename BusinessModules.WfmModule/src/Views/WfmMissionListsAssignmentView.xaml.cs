/*
 * Code-behind for a WPF UserControl whose constructor only loads its XAML content and adds no
 * logic of its own.
 */
using System.Windows.Controls;

namespace BusinessModules.WfmModule.Views
{
    /// <summary>
    /// Interaction logic for WfmMissionListsAssignmentView.xaml
    /// </summary>
    public partial class WfmMissionListsAssignmentView : UserControl
    {
        public WfmMissionListsAssignmentView()
        {
            InitializeComponent();
        }
    }
}
