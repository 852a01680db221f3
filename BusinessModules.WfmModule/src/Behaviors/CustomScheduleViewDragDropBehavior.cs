/*
 * Turns items dragged onto a schedule view into assignment appointments and decides how they drop.
 * ConvertDraggedData maps missions, a mission list or users into AssignmentViewModel instances, or
 * else falls back to the base conversion. CanDrop and Drop treat user drags apart: users are added
 * as attendees of an existing assignment, while other drags go through the base behavior.
 */
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ScheduleView;
using Telerik.Windows.DragDrop.Behaviors;
using BusinessModules.WfmModule.ViewModels;
using Infrastructure.Common.Extensions;
using DragDropState = Telerik.Windows.Controls.DragDropState;

namespace BusinessModules.WfmModule.Behaviors
{
	public class CustomScheduleViewDragDropBehavior : ScheduleViewDragDropBehavior
	{
		public override IEnumerable<IOccurrence> ConvertDraggedData(object data)
		{
			// Each dragged mission yields its own assignment, so dropping three missions produces
			// three appointments.
			if (DataObjectHelper.GetDataPresent(data, typeof(MissionViewModel)))
			{
				var missionViewModels = DataObjectHelper.GetData(data, typeof(MissionViewModel)).Cast<MissionViewModel>().ToList();

				var assignmentViewModels = new List<AssignmentViewModel>();

				foreach (var missionViewModel in missionViewModels)
				{
					// The mission's name, description and id are copied into a new MissionType,
					// and MissionId gets the same id.
					var missionAssignment = new MissionAssignmentViewModel
					{
						Mission = new Infrastructure.Common.Interfaces.WFM.MissionType()
						{
							Name = missionViewModel.Name,
							Description = missionViewModel.Description,
							Id = missionViewModel.Id,
						},
						MissionId = missionViewModel.Id
					};

					assignmentViewModels.Add(new AssignmentViewModel(missionAssignment));
				}

				return assignmentViewModels;
			}

			if (DataObjectHelper.GetDataPresent(data, typeof(MissionListViewModel)))
			{
				// Only the first mission list in the payload is used, and its missions and ids are
				// copied into new lists.
				var missionListViewModel = DataObjectHelper.GetData(data, typeof(MissionListViewModel)).Cast<MissionListViewModel>().First();

				if (missionListViewModel != null)
				{
					var missionListAssignment = new MissionListAssignmentViewModel
					{
						MissionList = new Infrastructure.Common.Interfaces.WFM.MissionListType()
						{
							Id = missionListViewModel.Id,
							Name = missionListViewModel.Name,
							Missions = new List<Infrastructure.Common.Interfaces.WFM.MissionType>(missionListViewModel.Missions),
							MissionIds = new List<object>(missionListViewModel.MissionIds)
						},
						MissionListId = missionListViewModel.Id
					};

					var assignmentViewModels = new List<AssignmentViewModel>();
					assignmentViewModels.Add(new AssignmentViewModel() { MissionListAssignment = missionListAssignment, Subject = missionListViewModel.Name });

					return assignmentViewModels;
				}
			}

			if (DataObjectHelper.GetDataPresent(data, typeof(WfmUserViewModel)))
			{
				// All dragged users go into a single assignment's Attendees. IsDraggedFromUsers
				// marks it for CanDrop and Drop.
				var viewModels = DataObjectHelper.GetData(data, typeof(WfmUserViewModel), true).Cast<WfmUserViewModel>().ToList();
				if (viewModels.Any())
				{
					var assignmentViewModel = new AssignmentViewModel() { IsDraggedFromUsers = true};
					assignmentViewModel.Attendees.AddRange(viewModels);

					return new List<AssignmentViewModel>() { assignmentViewModel };
				}
			}

			return base.ConvertDraggedData(data);
		}

		public override bool CanDrop(DragDropState state)
		{
			// The dragged item may be the assignment itself or an Occurrence wrapping it, and
			// anything else is refused.
			var appointment = state.Appointment as AssignmentViewModel ?? (state.Appointment as Occurrence)?.Appointment as AssignmentViewModel;
			if (appointment == null)
			{
				return false;
			}

			// Dragging A and B onto an assignment that already holds A is allowed because B is
			// new, but dragging only A is refused.
			if (appointment.IsDraggedFromUsers)
			{
				if (state.TargetedAppointment is AssignmentViewModel targetedAppointment)
				{
					return appointment.Attendees.Any(attendee => !targetedAppointment.Attendees.Contains(attendee));
				}
			}
			// User drags that are not over an assignment stop here and never reach the base check.
			if (appointment.IsDraggedFromUsers)
			{
				return false;
			}

			return base.CanDrop(state);
		}

		public override void Drop(DragDropState state) 
		{
			var appointment = state.Appointment as AssignmentViewModel ?? (state.Appointment as Occurrence)?.Appointment as AssignmentViewModel;
			// The schedule view comes from the drop state's service provider so that changes to
			// the target go through BeginEdit and Commit.
			var scheduleView = state.ServiceProvider.GetService(typeof(IDialogProvider)) as RadScheduleView;

			if (appointment.IsDraggedFromUsers && state.TargetedAppointment != null)
			{
				var targetedAppointment = state.TargetedAppointment as AssignmentViewModel;
				foreach (var attendee in appointment.Attendees)
				{
					// Attendees who are already present are skipped, and each one added gets its
					// own edit and commit.
					if (!targetedAppointment.Attendees.Contains(attendee))
					{
						scheduleView.BeginEdit(targetedAppointment);
						targetedAppointment.Attendees.Add(attendee);
						scheduleView.Commit();
					}
				}
			}
			else
			{
				base.Drop(state);
			}
		}

        public override void DragDropCompleted(DragDropState state)
        {
            // Base completion runs only when there is a destination appointments source.
            if (state.DestinationAppointmentsSource != null)
            {
				base.DragDropCompleted(state);
			}

        }
    }
}
