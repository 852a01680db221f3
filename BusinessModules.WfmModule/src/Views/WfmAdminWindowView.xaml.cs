/*
 * Code-behind for the Wfm administration window. While a drag is over its tab control, it records
 * this view as the current drop target in a shared static helper. When the window closes, it
 * disposes the window's own DataContext and the DataContexts of six child views.
 */
using System;
using System.Windows;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Helpers;
using Telerik.Windows.Controls;

namespace BusinessModules.WfmModule.Views
{
	public partial class WfmAdminWindowView : RadWindow
    {
		public WfmAdminWindowView()
		{
			InitializeComponent();
		}

		private void WfmAdminTabControlView_OnPreviewDragEnter(object sender, DragEventArgs e)
		{
			DragDropHelper.CurrentDroppedUserControl = DroppedUserControlName.WfmAdministrationView;
		}

		private void WfmAdminTabControlView_OnPreviewDragLeave(object sender, DragEventArgs e)
        {
            // Cleared on leave, so the shared value names this view only while a drag is over it.
            DragDropHelper.CurrentDroppedUserControl = DroppedUserControlName.None;
        }

		/// <summary>
		/// The as-cast and the null-conditional call skip any DataContext that is null or is not
		/// IDisposable.
		/// </summary>
		private void WfmAdminWindowView_OnClosed(object sender, WindowClosedEventArgs e)
		{
			(DataContext as IDisposable)?.Dispose();
			(WfmMissionsView.DataContext as IDisposable)?.Dispose();
			(WfmMissionListsView.DataContext as IDisposable)?.Dispose();
			(WfmQuestionsView.DataContext as IDisposable)?.Dispose();
			(WfmCheckListsView.DataContext as IDisposable)?.Dispose();
			(WfmMissionListsAssignmentView.DataContext as IDisposable)?.Dispose();
			(WfmReportHeadersView.DataContext as IDisposable)?.Dispose();
		}
	}
}
