/*
 * Handles the completion of a drag from a Telerik list box of contacts and groups, and picks an
 * action from the view the items were dropped on, as recorded by
 * DragDropHelper.CurrentDroppedUserControl. On the ad-hoc view, contacts start a session or a
 * call, and groups are called one after another, trimmed against the open-session limits when more
 * than one was dragged. On the SOS view, a single contact raises an SOS request. On the
 * ongoing-sessions view, the contacts are sent with the target session id as a join request.
 */
using System.Linq;
using Telerik.Windows.DragDrop.Behaviors;
using BusinessModules.ContactsModule.ViewModels;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Helpers;
using CommonServiceLocator;
using Prism.Events;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Localization;

using System.Threading.Tasks;

namespace BusinessModules.ContactsModule.Behaviors
{
    public class ContactsListItemDragDropBehavior : ListBoxDragDropBehavior
    {
        // Telerik's DragDropHelper class de-sensitize dragging GroupViewModel.
        // Hence custom override is implemented 
        public override bool CanStartDrag(DragDropState state)
        {
            // A drag is refused only when a dragged group is in editing mode; contacts never block
            // it.
            return !state.DraggedItems.OfType<GroupViewModel>().Any(g => g.IsEditing);
        }

        /// <summary>
        /// Being async void, this returns to the drag-drop caller at the first await, so the group
        /// calls below finish after the drop has been reported as handled.
        /// </summary>
        public override async void DragDropCompleted(DragDropState state)
        {
            var droppedContacts = state.DraggedItems.OfType<ContactViewModel>().ToList();
            var droppedGroups = state.DraggedItems.OfType<GroupViewModel>().ToList();

            // A drag holding neither contacts nor groups does nothing.
            if (!droppedContacts.Any() && !droppedGroups.Any())
                return;

            var drop = DragDropHelper.CurrentDroppedUserControl;

            if (drop == DroppedUserControlName.IndividualAdHocView)
            {
                if (droppedContacts.Any())
                {
                    // Several contacts are published together as one new ad-hoc session; a single
                    // contact is called through its own CallCommand only when that command can
                    // execute.
                    if (droppedContacts.Count > 1)
                    {
                        var eventAggregator = ServiceLocator.Current.TryResolve<IEventAggregator>();
                        eventAggregator.GetEvent<StartAdHocSessionRequested>()
                            .Publish(droppedContacts.Select(vm => vm.Contact).ToList());
                    }
                    else
                    {
                        var contact = droppedContacts.First();
                        if (contact?.CallCommand != null && contact.CallCommand.CanExecute(contact))
                        {
                            contact.CallCommand.Execute(contact);
                        }
                    }
                }

                // Dragged groups directives to call
                System.Collections.Generic.List<GroupViewModel> filtered;
                // A single dropped group is never trimmed. With several, radio groups are capped
                // at the free radio slots, e.g. a limit of 4 with 3 open keeps only the first
                // radio group. Non-radio groups get 1 minus the open non-radio sessions, and none
                // when contacts were also dropped. A zero or negative count makes Take return
                // nothing.
                if (droppedGroups.Count > 1)
                {
                    var activeSessions = ServiceLocator.Current.TryResolve<ISessionManagerPrismService>().GetOpenCount();
                    var sessionLimit = ServiceLocator.Current.TryResolve<IDispatcherInformationService>().RadioSessionLimit;

                    var droppedRadioGroups = droppedGroups.Where(g => g.Group.Identifier.Type.Equals(PTXCallType.Radio))
                        .Take(sessionLimit - activeSessions.Radio).ToList();

                    var droppedDirectGroups = droppedContacts.Any()
                        ? new System.Collections.Generic.List<GroupViewModel>()
                        : droppedGroups.Where(g => !g.Group.Identifier.Type.Equals(PTXCallType.Radio))
                            .Take(1 - activeSessions.Other).ToList();

                    // Radio groups come first, each part keeping its dragged order.
                    filtered = droppedRadioGroups.Concat(droppedDirectGroups).ToList();
                }
                else
                {
                    filtered = droppedGroups;
                }

                foreach(var gvm in filtered)
                {    
                    if(gvm?.CallCommand != null && gvm.CallCommand.CanExecute(gvm))
                    {             
                        //This was being done to remove a "catch-up" on dropping several groups on to a radio call
                        //When a group drops a radio call from the control panel the radio call becomes SOP 
                        //SOP groups display an `incoming message' notification used to also call to the radio call ane 
                        //seemingly join it back in to the SOP wheras SOP radios reject calls to themselves    
                        await Task.Run(() =>
                        {
                            gvm.CallCommand.Execute(gvm);
                        }).ConfigureAwait(false);

                        // Each call runs on a worker thread and is awaited, with a 100 ms pause,
                        // so the groups are called strictly one at a time.
                        await Task.Delay(100).ConfigureAwait(false);
                    }
                }

                // The notice depends only on trimming; groups skipped because CanExecute failed do
                // not trigger it.
                if (filtered.Count < droppedGroups.Count)
                {
                    UserInteractionHelper.ShowInfoMessageAsync("DraggedSessionLimit_Msg".Localize(), "LimitSession_Title".Localize());
                }
            }
            else if (drop == DroppedUserControlName.SosView)
            {
                // SOS accepts exactly one contact with no groups; any other mix shows a limit
                // message instead.
                if (droppedContacts.Count == 1 && !droppedGroups.Any())
                {
                    var eventAggregator = ServiceLocator.Current.TryResolve<IEventAggregator>();
                    eventAggregator.GetEvent<SosCallRequested>().Publish(droppedContacts.First().Contact);
                }
                else
                {
                    UserInteractionHelper.ShowInfoMessageAsync("LimitSessionSOS_DragAndDropToSosView_Msg".Localize(), "LimitSession_Title".Localize());
                }
            }
            else if (drop == DroppedUserControlName.OngoingAdHocSessionsView)
            {
                var eventAggregator = ServiceLocator.Current.TryResolve<IEventAggregator>();
                // Groups are ignored here, and the contact list is published even when it is
                // empty.
                eventAggregator.GetEvent<JoinOngoingAdHocSessionRequested>().Publish((droppedContacts.Select(vm => vm.Contact).ToList(), DragDropHelper.CurrentDroppedOngoingAdHocSessionId));
            }
        }
    }
}
