/*
 * Backs the fence setup view by keeping two pairs of collections in step: the selected contacts
 * and groups, and the contacts and groups still available to pick. The constructor fills both
 * pairs, fetching the available lists from the contacts manager minus what is already selected.
 * Adding and deleting each move one item from one side of a pair to the other. Each move raises
 * IsSaveBtnEnabled by hand, because changing a collection's contents does not run the setters that
 * otherwise announce it.
 */
using CommonServiceLocator;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.Session;
using Prism.Commands;
using Prism.Mvvm;
using Proxies.ProxyServices.PTX;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Telerik.Windows.Controls.Map;

namespace BusinessModules.MapModule.ViewModels
{
    public class FenceSetupViewModel : BindableBase
    {
        /// <summary>
        /// Set once by the constructor to the centroid of the fence points.
        /// </summary>
        public Location FenceCenterLocation;
        /// <summary>
        /// Readonly; set from the integer zoom passed to the constructor.
        /// </summary>
        public readonly double FenceZoomLevel;

        private string _name;
        public string Name
        {
            get { return _name; }
            set
            {
                // The comparison is ordinal, so a change of case alone counts as a new name and
                // raises both notifications.
                if (string.Equals(_name, value, StringComparison.Ordinal)) return;
                _name = value;
                // The save state depends on the name, so it is announced together with it.
                OnPropertyChanged(() => IsSaveBtnEnabled);
                OnPropertyChanged(() => Name);
            }
        }

        private ObservableCollection<ICallable> _selectedContacts;
        public ObservableCollection<ICallable> SelectedContacts
        {
            get { return _selectedContacts; }
            set
            {
                if (Equals(_selectedContacts, value)) return;
                _selectedContacts = value;
                OnPropertyChanged(() => IsSaveBtnEnabled);
                OnPropertyChanged(() => SelectedContacts);
            }
        }

        private ObservableCollection<ICallable> _selectedGroups;
        public ObservableCollection<ICallable> SelectedGroups
        {
            get { return _selectedGroups; }
            set
            {
                if (Equals(_selectedGroups, value)) return;
                _selectedGroups = value;
                OnPropertyChanged(() => IsSaveBtnEnabled);
                OnPropertyChanged(() => SelectedGroups);
            }
        }

        /// <summary>
        /// True only for a name with at least one non-whitespace character and at least one
        /// selected contact or group; a null collection counts as empty. Example: name "  " with
        /// two contacts gives false, and name "North" with no contacts and one group gives true.
        /// </summary>
        public bool IsSaveBtnEnabled => !string.IsNullOrEmpty(Name)
                                        && !string.IsNullOrWhiteSpace(Name)
                                        && (SelectedContacts?.Any() == true || SelectedGroups?.Any() == true);

        private ObservableCollection<IContact> _contactListWithoutFenceContacts;
        public ObservableCollection<IContact> ContactListWithoutFenceContacts
        {
            get { return _contactListWithoutFenceContacts; }
            set
            {
                if (Equals(_contactListWithoutFenceContacts, value)) return;
                _contactListWithoutFenceContacts = value;
                OnPropertyChanged(() => ContactListWithoutFenceContacts);
            }
        }

        private ObservableCollection<IContactGroup> _groupListWithoutFenceGroups;
        public ObservableCollection<IContactGroup> GroupListWithoutFenceGroups
        {
            get { return _groupListWithoutFenceGroups; }
            set
            {
                if (Equals(_groupListWithoutFenceGroups, value)) return;
                _groupListWithoutFenceGroups = value;
                OnPropertyChanged(() => GroupListWithoutFenceGroups);
            }
        }

        private FenceMode _mode;
        public FenceMode Mode
        {
            get { return _mode; }
            set
            {
                if (_mode == value) return;
                _mode = value;
                OnPropertyChanged(() => Mode);
            }
        }

        private LocationCollection _points;
        public LocationCollection Points
        {
            get { return _points; }
            set
            {
                if (Equals(_points, value)) return;
                _points = value;
                OnPropertyChanged(() => Points);
            }
        }

        public DelegateCommand<object> DeleteBubbleCommand { get; }

        public FenceSetupViewModel(
            IEnumerable<ICallable> selectedContacts,
            IEnumerable<ICallable> selectedGroups,
            LocationCollection points,
            int mapZoomLevel
        )
        {
            Points = points;
            // The centre is computed from the points once, so later changes to Points do not move
            // it.
            FenceCenterLocation = MapHelper.Compute2DPolygonCentroid(Points.ToList());
            FenceZoomLevel = mapZoomLevel;
            // The incoming sequences are copied, so later edits here leave the caller's
            // collections untouched.
            SelectedContacts = new ObservableCollection<ICallable>(selectedContacts);
            SelectedGroups = new ObservableCollection<ICallable>(selectedGroups);

            // Raised again once both selections are in place, so the view reads the state of the
            // complete initial setup.
            RaisePropertyChanged("IsSaveBtnEnabled");

            var contactsManager = ServiceLocator.Current.TryResolve<IContactsManagerPrismService>();

            // Only selected items that are IContact are excluded. Except relies on the items'
            // equality and also drops duplicates from the result.
            ContactListWithoutFenceContacts = new ObservableCollection<IContact>(
                contactsManager.GetContactsModuleProvider().ContactList.Presence.Except(SelectedContacts.OfType<IContact>())
            );

            // The available groups are the manager's groups plus the personal groups that are not
            // ad hoc, minus those already selected.
            GroupListWithoutFenceGroups = new ObservableCollection<IContactGroup>(
                contactsManager.GetGroups().Concat(contactsManager.GetPersonalAndAdHocGroups().Where(g => !g.IsAdHoc))
                    .Except(SelectedGroups.OfType<IContactGroup>())
            );
            
            DeleteBubbleCommand = new DelegateCommand<object>(ExecuteDeleteContactOrGroupFromFence);
        }

        /// <summary>
        /// Only PTXContact and PTXContactGroup arguments are handled, and other types are ignored.
        /// The item added is the instance from the available list that has the same ID, not the
        /// argument itself. Nothing happens if no available item matches or if that ID is already
        /// selected. Example: a contact with ID 7 that is available and not selected moves from
        /// ContactListWithoutFenceContacts into SelectedContacts.
        /// </summary>
        public void AddFenceContactOrGroupToFence(ICallable selectedContactOrGroup)
        {
            if (selectedContactOrGroup is PTXContact selectedContact)
            {
                var contactToAdd = ContactListWithoutFenceContacts.FirstOrDefault(c => c.ID == selectedContact.ID);
                if (contactToAdd != null && !SelectedContacts.Select(c => c.CallID()).Contains(contactToAdd.ID))
                {
                    // The cast requires the available-list item to be an ICallable as well.
                    SelectedContacts.Add((ICallable)contactToAdd);
                    RaisePropertyChanged("IsSaveBtnEnabled");
                    ContactListWithoutFenceContacts.Remove(contactToAdd);
                }
            }
            else if (selectedContactOrGroup is PTXContactGroup selectedGroup)
            {
                var groupToAdd = GroupListWithoutFenceGroups.FirstOrDefault(g => g.Identifier.ID == selectedGroup.Identifier.ID);
                if (groupToAdd != null && !SelectedGroups.Select(g => g.CallID()).Contains(groupToAdd.Identifier.ID))
                {
                    SelectedGroups.Add((ICallable)groupToAdd);
                    RaisePropertyChanged("IsSaveBtnEnabled");
                    GroupListWithoutFenceGroups.Remove(groupToAdd);
                }
            }
        }

        /// <summary>
        /// Reverses an add. It finds the selected item whose CallID equals the argument's ID,
        /// returns that item to the available list and removes it from the selection. Unknown
        /// types, and IDs that are not selected, change nothing.
        /// </summary>
        private void ExecuteDeleteContactOrGroupFromFence(object selectedContactOrGroup)
        {
            if (selectedContactOrGroup is PTXContact contactToRemove)
            {
                var contactToEdit = SelectedContacts?.FirstOrDefault(c => c.CallID() == contactToRemove.ID);
                if (contactToEdit != null)
                {
                    ContactListWithoutFenceContacts.Add((IContact)contactToEdit);
                    SelectedContacts.Remove(contactToEdit);
                    RaisePropertyChanged("IsSaveBtnEnabled");
                }
            }
            else if (selectedContactOrGroup is PTXContactGroup groupToRemove)
            {
                var groupToEdit = SelectedGroups?.FirstOrDefault(g => g.CallID() == groupToRemove.Identifier.ID);
                if (groupToEdit != null)
                {
                    GroupListWithoutFenceGroups.Add((IContactGroup)groupToEdit);
                    SelectedGroups.Remove(groupToEdit);
                    RaisePropertyChanged("IsSaveBtnEnabled");
                }
            }
        }
    }
}
