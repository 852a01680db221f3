/*
 * Records in the shared static DragDropHelper.CurrentDroppedUserControl which control a drag is
 * over: SosList while dragging over this view, None once the drag leaves it.
 */
using System.Windows;
using System.Windows.Controls;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Helpers;
using Telerik.Windows.Controls;

namespace BusinessModules.SosModule.Views
{
    /// <summary>
    /// Sos list view
    /// </summary>
    public partial class SosListView : UserControl
    {
        public SosListView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Preview events tunnel, so this runs before child elements handle the drag, and the
        /// target is set even when the pointer is over a child control.
        /// </summary>
        private void UserControl_PreviewDragEnter(object sender, DragEventArgs e)
        {
            DragDropHelper.CurrentDroppedUserControl = DroppedUserControlName.SosList;
        }

        private void UserControl_PreviewDragLeave(object sender, DragEventArgs e)
        {
            DragDropHelper.CurrentDroppedUserControl = DroppedUserControlName.None;
        }
    }
}
