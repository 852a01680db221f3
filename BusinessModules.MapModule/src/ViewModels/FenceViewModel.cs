/*
 * Holds the editable state of one map fence: its outline points, a name, an in/out mode that sets
 * the outline colour, and the contacts and groups attached to it. The constructor splits the
 * contacts manager's contact and group lists into those already on the fence and those still
 * available. The add and remove methods then move an entry between these paired collections, so an
 * entry leaves one list as it enters the other. Delete and Update hand the whole view model to
 * callbacks set by the owner. IsSaveBtnEnabled is computed on each read from Name, Contacts and
 * Groups.
 */
using Prism.Events;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Composition;
using System.Linq;
using System.Reactive.Linq;
using System.Windows.Input;
using Telerik.Windows.Controls.Map;
using Proxies.ProxyServices.PTX;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.Session;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Events;
using Infrastructure.Common.Enums;

using BusinessModules.MapModule.Views;
using CommonServiceLocator;
using Infrastructure.Common;
using Infrastructure.Localization;
using Prism.Commands;
using Prism.Mvvm;

namespace BusinessModules.MapModule.ViewModels
{
    public class FenceViewModel : BindableBase
    {
        FenceMode _mode;
        /// <summary>
        /// These are plain public fields with no change notification, so bound views do not see
        /// later assignments to them.
        /// </summary>
        public Location FenceCenterLocation;
        public double FenceZoomLevel;

        public FenceViewModel(IList<Location> points, IEnumerable<ICallable> contacts, IEnumerable<ICallable> groups)
        {
            // Copies the given points into a new collection, so edits to the fence outline do not
            // change the caller's list.
            FencePoints = new LocationCollection();
            FencePoints.AddRange(points);

            // The lambdas read DeleteCallback and UpdateCallback when the command runs, not here,
            // so the owner can assign them after construction, but before the command executes.
            Delete = new DelegateCommand(() => DeleteCallback(this));
            Update = new DelegateCommand(() => UpdateCallback(this));
            Contacts = new ObservableCollection<ICallable>(contacts);
            Groups = new ObservableCollection<ICallable>(groups);
            RaisePropertyChanged(nameof(IsSaveBtnEnabled));

            var cmService = ServiceLocator.Current.TryResolve<IContactsManagerPrismService>();
            // Available contacts are the presence list minus any contact already on the fence;
            // because Except is set-based, it also drops duplicates from the presence list.
            ContactListWithoutFenceContacts = new ObservableCollection<IContact>(cmService.GetContactsModuleProvider().ContactList.Presence.Except(Contacts.OfType<IContact>()));
            // Available groups are the regular groups plus those personal and ad hoc groups whose
            // IsAdHoc is false, minus groups already on the fence; as with contacts, Except
            // removes duplicates.
            GroupListWithoutFenceGroups = new ObservableCollection<IContactGroup>(cmService.GetGroups().Concat(cmService.GetPersonalAndAdHocGroups().Where(g => !g.IsAdHoc)).Except(Groups.OfType<IContactGroup>()));
            DeleteBubbleCommand = new DelegateCommand<object>(ExecuteDeleteContactOrGroupFromFence);
        }

        LocationCollection _fencePoints;
        public LocationCollection FencePoints
        {
            get => _fencePoints;
            set
            {
                if (Equals(_fencePoints, value))
                    return;

                _fencePoints = value;
                OnPropertyChanged(nameof(FencePoints));
            }
        }


        ObservableCollection<ICallable> _contacts;
        public ObservableCollection<ICallable> Contacts
        {
            get => _contacts;
            set
            {
                if (Equals(_contacts, value))
                    return;
                _contacts = value;
                // IsSaveBtnEnabled has no backing field, so every setter that feeds it raises its
                // notification. Replacing the collection notifies, but adding or removing items
                // does not, which is why the add and remove methods raise it themselves.
                OnPropertyChanged(nameof(IsSaveBtnEnabled));
                OnPropertyChanged(nameof(Contacts));
            }
        }

        ObservableCollection<ICallable> _groups;
        public ObservableCollection<ICallable> Groups
        {
            get => _groups;
            set
            {
                if (Equals(_groups, value))
                    return;
                _groups = value;
                OnPropertyChanged(nameof(IsSaveBtnEnabled));
                OnPropertyChanged(nameof(Groups));
            }
        }

        public bool IsSaveBtnEnabled
        {
            get
            {
                // A null, empty or whitespace-only name disables saving, whatever is attached.
                if (string.IsNullOrEmpty(Name) || string.IsNullOrWhiteSpace(Name))
                    return false;

                // Example: Name "Depot" with no contacts and one group gives true; the same name
                // with both collections empty or null gives false.
                if (Contacts?.Any() == true || Groups?.Any() == true)
                    return true;

                return false;
            }
        }

        ObservableCollection<IContact> _contactListWithoutFenceContacts;
        public ObservableCollection<IContact> ContactListWithoutFenceContacts
        {
            get => _contactListWithoutFenceContacts;
            set
            {
                if (Equals(_contactListWithoutFenceContacts, value))
                    return;

                _contactListWithoutFenceContacts = value;
                OnPropertyChanged(nameof(ContactListWithoutFenceContacts));
            }
        }

        ObservableCollection<IContactGroup> _groupListWithoutFenceGroups;
        public ObservableCollection<IContactGroup> GroupListWithoutFenceGroups
        {
            get => _groupListWithoutFenceGroups;
            set
            {
                if (Equals(_groupListWithoutFenceGroups, value))
                    return;

                _groupListWithoutFenceGroups = value;
                OnPropertyChanged(nameof(GroupListWithoutFenceGroups));
            }
        }

        public MapShapeFill ShapeFill
        {
            get => _shapeFill;
            set
            {
                if (Equals(_shapeFill, value))
                    return;
                _shapeFill = value;
                OnPropertyChanged(nameof(ShapeFill));
            }
        }

        public FenceMode Mode
        {
            get => _mode;
            set
            {
                // The ShapeFill null check makes the first assignment build a fill even when the
                // value equals the default of _mode, so a fence gets an outline once Mode is set.
                if (_mode != value || ShapeFill == null)
                {
                    _mode = value;
                    OnPropertyChanged(nameof(Mode));
                    // A new fill object is created rather than edited, so the ShapeFill setter
                    // sees a different value and notifies. In draws a blue outline and every other
                    // mode a red one, both over the same translucent grey interior (alpha 0x5A).
                    ShapeFill = new MapShapeFill
                    {
                        Stroke = new System.Windows.Media.SolidColorBrush(value == FenceMode.In
                                                ? System.Windows.Media.Colors.Blue
                                                : System.Windows.Media.Colors.Red),
                        StrokeThickness = 2,
                        Fill = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(0x5A, 0x80, 0x80, 0x80))
                    };
                }
            }
        }

        string _name;
        MapShapeFill _shapeFill;

        public string Name
        {
            get => _name;
            set
            {
                // Ordinal comparison means a change of letter case counts as a new name and
                // notifies.
                if (string.Equals(_name, value, StringComparison.Ordinal))
                    return;
                _name = value;
                OnPropertyChanged(nameof(IsSaveBtnEnabled));
                OnPropertyChanged(nameof(Name));
            }
        }

        IList<ulong> _userIds;
        public IList<ulong> UserIds
        {
            get => _userIds;
            set
            {
                if (Equals(_userIds, value))
                    return;
                _userIds = value;
                OnPropertyChanged(nameof(UserIds));
            }
        }

        IList<GroupIdentifier> _groupIds;
        public IList<GroupIdentifier> GroupIds
        {
            get => _groupIds;
            set
            {
                if (Equals(_groupIds, value))
                    return;
                _groupIds = value;
                OnPropertyChanged(nameof(GroupIds));
            }
        }

        public ICommand Delete { get; }
        public ICommand Update { get; }
        public DelegateCommand<object> DeleteBubbleCommand { get; }

        Action<FenceViewModel> _deleteCallback;
        Action<FenceViewModel> _updateCallback;

        /// <summary>
        /// Internal, so only code in this assembly can wire the delete and update handlers.
        /// </summary>
        internal Action<FenceViewModel> DeleteCallback
        {
            get => _deleteCallback;
            set
            {
                if (Equals(_deleteCallback, value))
                    return;
                _deleteCallback = value;
                OnPropertyChanged(nameof(DeleteCallback));
            }
        }

        internal Action<FenceViewModel> UpdateCallback
        {
            get => _updateCallback;
            set
            {
                if (Equals(_updateCallback, value))
                    return;
                _updateCallback = value;
                OnPropertyChanged(nameof(UpdateCallback));
            }
        }

        /// <summary>
        /// Acts only on a PTXContact or a PTXContactGroup; any other argument, including null, is
        /// ignored. The item is looked up by ID in the available list, and that stored instance,
        /// not the argument, is what moves into the fence, so an item that is not currently
        /// available is never added.
        /// </summary>
        public void AddFenceContactOrGroupToFence(ICallable selectedContactOrGroup)
        {
            var selectedContact = selectedContactOrGroup as PTXContact;

            if (selectedContact != null)
            {
                var contactToAdd = ContactListWithoutFenceContacts.FirstOrDefault(c => c.ID == selectedContact.ID);
                if (contactToAdd != null)
                {
                    // Duplicate guard: the add is skipped when a fence entry already has this ID
                    // as its CallID.
                    if (!Contacts.Select(c => c.CallID()).Contains(contactToAdd.ID))
                    {
                        Contacts.Add(contactToAdd);
                        // Raised by hand because adding to the collection does not go through the
                        // Contacts setter.
                        RaisePropertyChanged(nameof(IsSaveBtnEnabled));
                        ContactListWithoutFenceContacts.Remove(contactToAdd);
                    }
                }
            }
            else
            {
                var selectedGroup = selectedContactOrGroup as PTXContactGroup;

                if (selectedGroup != null)
                {
                    var groupToAdd =
                        GroupListWithoutFenceGroups.FirstOrDefault(g => g.Identifier.ID == selectedGroup.Identifier.ID);
                    if (groupToAdd != null)
                    {
                        // The same duplicate guard for groups, keyed on the group identifier's ID.
                        if (!Groups.Select(g => g.CallID()).Contains(groupToAdd.Identifier.ID))
                        {
                            Groups.Add(groupToAdd);
                            RaisePropertyChanged(nameof(IsSaveBtnEnabled));
                            GroupListWithoutFenceGroups.Remove(groupToAdd);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reverses AddFenceContactOrGroupToFence: it finds the fence entry whose CallID matches
        /// the argument's ID and returns that entry to the available list. The cast back requires
        /// the entry to implement IContact or IContactGroup; otherwise it throws
        /// InvalidCastException.
        /// </summary>
        void ExecuteDeleteContactOrGroupFromFence(object selectedContactOrGroup)
        {
            var contactToRemove = selectedContactOrGroup as PTXContact;
            if (contactToRemove != null)
            {
                var movedContact = Contacts?.FirstOrDefault(c => c.CallID() == contactToRemove.ID);
                if (movedContact != null)
                {
                    ContactListWithoutFenceContacts.Add((IContact) movedContact);
                    Contacts.Remove(movedContact);
                    RaisePropertyChanged(nameof(IsSaveBtnEnabled));
                }
            }
            else
            {
                var groupToRemove = selectedContactOrGroup as PTXContactGroup;
                if (groupToRemove != null)
                {
                    // The group path mirrors the contact path, matching on Identifier.ID.
                    var movedGroup = Groups?.FirstOrDefault(g => g.CallID() == groupToRemove.Identifier.ID);
                    if (movedGroup != null)
                    {
                        GroupListWithoutFenceGroups.Add((IContactGroup) movedGroup);
                        Groups.Remove(movedGroup);
                        RaisePropertyChanged(nameof(IsSaveBtnEnabled));
                    }
                }
            }
        }
    }
}
