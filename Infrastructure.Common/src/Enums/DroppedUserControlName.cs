/*
 * Control names run from 0 to 7, and aliases reuse a value: SosView and SosList are 2, and
 * SessionContainer continues at 3.
 */
namespace Infrastructure.Common.Enums;

public enum DroppedUserControlName
{
	None,
	WorkspaceView,
	SosListView,
	SosView = SosListView,
	SosList = SosListView,
	SessionContainer,
	Wfm,
	WfmAdministrationView = Wfm,
	IndividualAdHocView,
	OngoingAdHocSessionsView,
	ColumnURL
}
