/*
 * Handles the end of a drag from the nearest-users list by turning the dropped users into a call,
 * an SOS call or an ad hoc session request. The target is taken from the drop-target value that
 * DragDropHelper holds statically, not from the drag state. The target's value picks one branch.
 * Most branches publish a Prism event through the event aggregator resolved from the service
 * locator, with the dragged users' contacts as payload.
 */
using BusinessModules.MapModule.ViewModels;
using CommonServiceLocator;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Localization;
using Prism.Events;
using System.Linq;
using Telerik.Windows.DragDrop.Behaviors;
using Infrastructure.Common.Interfaces.Contacts;
namespace BusinessModules.MapModule.Behaviors
{
    /// <summary>
    /// A behavior class that defines the logic to be executed when operating with a specific item.
    /// </summary>
    public class NearestUserItemDragDropBehavior : ListBoxDragDropBehavior
    {
        public override void DragDropCompleted(Telerik.Windows.DragDrop.Behaviors.DragDropState state)
        {
            // OfType keeps only dragged items that are NearestUser, so other item types are
            // dropped from a mixed drag and the list may be empty.
            var nearestUserVms = state.DraggedItems.OfType<NearestUser>().ToList();
            System.Diagnostics.Debug.WriteLine("DRAG CurrentDroppedUserControl " + DragDropHelper.CurrentDroppedUserControl);
            // The target comes from DragDropHelper's static state, so each branch depends on the
            // value last stored there.
            switch (DragDropHelper.CurrentDroppedUserControl)
            {
                case Infrastructure.Common.Enums.DroppedUserControlName.WorkspaceView:

                    if (nearestUserVms.Any())
                    {
                        //if user dragged more than one contact then create adhoc
                        if (nearestUserVms.Count > 1)
                        {
                            {
                                System.Diagnostics.Debug.WriteLine("DRAG DND 5");
                                // With two or more users, for example three, one event is
                                // published carrying a list of their three contacts.
                                CommonServiceLocator.ServiceLocator.Current.TryResolve<IEventAggregator>()
                                    .GetEvent<StartAdHocSessionRequested>().Publish(nearestUserVms.Select(vm => vm.Contact).ToList());
                            }
                        }
                        else
                        {
                            {
                                // With exactly one user, its Call command runs only if it exists
                                // and CanExecute accepts that user.
                                var nearestUserVm = nearestUserVms.First();
                                if (nearestUserVm?.Call != null)
                                    if (nearestUserVm.Call.CanExecute(nearestUserVm))
                                        nearestUserVm.Call.Execute(nearestUserVm);
                            }
                        }
                    }

                    break;

                case Infrastructure.Common.Enums.DroppedUserControlName.SosView:

                    // The SOS target accepts exactly one user, so zero users and two or more both
                    // reach the message branch.
                    if (nearestUserVms.Count == 1)
                    {
                        System.Diagnostics.Debug.WriteLine("DRAG DND 6");
                        {
                            ServiceLocator.Current.TryResolve<IEventAggregator>()
                                .GetEvent<SosCallRequested>()
                                .Publish((nearestUserVms.First()).Contact);
                        }
                    }
                    else
                    {
                        System.Diagnostics.Debug.WriteLine("DRAG Sos DND 7");
                        // Shows a localized info message with only an Ok option, and nothing is
                        // published.
                        UserInteractionHelper.ShowInfoMessageAsync(
                            LocalizeMarkupExtension.Localize<string>("LimitSessionSOS_DragAndDropToSosView_Msg", "", ""),

                        LocalizeMarkupExtension.Localize<string>("LimitSession_Title", "", ""),
                            Infrastructure.Common.Enums.UserMessageOption.Ok);
                    }
                    break;

                case Infrastructure.Common.Enums.DroppedUserControlName.OngoingAdHocSessionsView:
                    {
                        System.Diagnostics.Debug.WriteLine("DRAG DND 8");
                        // Publishes even when the list is empty, pairing the contacts with the ad
                        // hoc session id held in DragDropHelper.
                        CommonServiceLocator.ServiceLocator.Current.TryResolve<IEventAggregator>()
                                    .GetEvent<JoinOngoingAdHocSessionRequested>()
                                    .Publish(new System.ValueTuple<System.Collections.Generic.List<IContact>, ulong>(nearestUserVms.Select(vm => vm.Contact).ToList(), DragDropHelper.CurrentDroppedOngoingAdHocSessionId));
                    }
                    break;

                // Any other drop target leaves the drop without effect.
                default:
                    break;
            }
        }
    }
}
