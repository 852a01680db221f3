/*
 * Wraps one geofence view model as an item in a searchable list, copying its name, mode, contacts
 * and groups into local state. UpdateStr splits those names into text that matches a filter
 * (case-insensitive) and text that does not, for contacts, expanded groups and the remaining group
 * links. ExpandGroup merges a group's presence members into the contact list and shows the group
 * as inline text instead of a link. Update and delete are forwarded to the wrapped fence view
 * model, and after an update the local state is rebuilt from it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Session;
using Prism.Commands;
using Proxies.ProxyServices.PTX;

namespace BusinessModules.MapModule.ViewModels
{
    /// <summary>
    /// View Model для элемента списка выбора абонентов при создании/изменении геозоны.
    /// </summary>
    public class SearchableFenceViewModel : BaseViewModel
    {
        /// <summary>
        /// Local list built with ToList, so appending presence members on expansion does not touch
        /// the fence view model's own collection.
        /// </summary>
        private List<ICallable> _contacts;
        private List<ICallable> _groups;
        /// <summary>
        /// Groups listed by name in GroupsStr rather than as links. Only PTXContactGroup instances
        /// ever enter this list, so any other group type always stays a link.
        /// </summary>
        private List<ICallable> _expandedGroups;

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="fenceVm">View Model геозоны.</param>
        public SearchableFenceViewModel(FenceViewModel fenceVm)
        {
            CopyDataFromFenceViewModel(fenceVm);

            // The lambda captures fenceVm, so every later update reads fresh data from the same
            // source object.
            UpdateFence = new DelegateCommand(
                () => 
                {
                    UpdateFenceExe(fenceVm);
                });

            // Only forwards to the fence's own Delete command with a null parameter; this item
            // does not remove itself from any list.
            DeleteFence = new DelegateCommand(() => fenceVm.Delete.Execute(null));
            ExpandGroup = new DelegateCommand<object>(ExpandGroupExe);
        }

        /// <summary>
        /// Replaces all local state, so groups expanded through ExpandGroup and the presence
        /// contacts they added are discarded. Any highlighting is also cleared. Called from the
        /// constructor and after every update.
        /// </summary>
        private void CopyDataFromFenceViewModel(FenceViewModel fenceVm)
        { 
            Name = fenceVm.Name;
            Mode = fenceVm.Mode;
            _contacts = fenceVm.Contacts.ToList();
            _groups = fenceVm.Groups.ToList();
            // A PTXContactGroup with no presence members counts as expanded from the start, so its
            // name is shown as plain text. A group that has members stays a link until it is
            // expanded.
            _expandedGroups = new List<ICallable>(_groups.OfType<PTXContactGroup>().Where(g => !g.Presence.Any()));
            // Names are joined with no separator, e.g. contacts "Ivan", "Oleg" and group "Ops"
            // give "IvanOlegOps", so a substring of it can span two names. It is built before any
            // expansion and is not rebuilt when ExpandGroupExe adds contacts.
            SearchableStr = string.Join(string.Empty, _contacts.Concat(_groups).Select(i => i.Name));
            // An empty filter puts every name into the non-highlighted properties.
            UpdateStr(string.Empty);
        }

        /// <summary>
        /// Команда удаления зоны.
        /// </summary>
        public DelegateCommand DeleteFence 
        {
            get
            {
                return this._deleteFence;
            }

            set
            {
                // Assigning the same instance returns early, so no change notification is raised.
                // The other property setters follow the same pattern, with ordinal comparison for
                // strings.
                if(object.Equals(this._deleteFence, value))
                {
                    return;
                }

                this._deleteFence = value;
                this.OnPropertyChanged(() => this.DeleteFence);
            }
        }

        /// <summary>
        /// Команда обновления зоны.
        /// </summary>
        public DelegateCommand UpdateFence 
        {
            get
            {
                return _updateFence;
            }
            set
            {
                if (Equals(_updateFence, value))
                {
                    return;
                }

                _updateFence = value;
                OnPropertyChanged(() => UpdateFence);
            }
        }

        /// <summary>
        /// Команда сворачивания / разворачивания группы.
        /// </summary>
        public DelegateCommand<object> ExpandGroup 
        {
            get
            {
                return this._expandGroup;
            }

            set
            {
                if(object.Equals(this._expandGroup, value))
                {
                    return;
                }

                this._expandGroup = value;
                this.OnPropertyChanged(() => this.ExpandGroup);
            }
        }

        #region Command handlers
        /// <summary>
        /// The order matters: Update runs first, so the copy that follows reads the fence's values
        /// after the update rather than before it.
        /// </summary>
        private void UpdateFenceExe(FenceViewModel fenceViewModel)
        {
            fenceViewModel.Update.Execute(null);
            CopyDataFromFenceViewModel(fenceViewModel);
        }

        #endregion

        #region Public properties bound to view

        /// <summary>
        /// Имя объекта геозоны.
        /// </summary>
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                if (string.Equals(this._name, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._name = value;
                this.OnPropertyChanged(() => this.Name);
            }
        }

        /// <summary>
        /// Режим геозоны.
        /// </summary>
        public FenceMode Mode 
        {
            get
            {
                return this._mode;
            }

            set
            {
                if (this._mode == value)
                {
                    return;
                }

                this._mode = value;
                this.OnPropertyChanged(() => this.Mode);
            }
        }

        /// <summary>
        /// Поисковая строка.
        /// </summary>
        public string SearchableStr 
        {
            get
            {
                return this._searchableStr;
            }

            set
            {
                if (string.Equals(this._searchableStr, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._searchableStr = value;
                this.OnPropertyChanged(() => this.SearchableStr);
            }
        }

        /// <summary>
        /// The delimiter is also appended after the last name of every non-empty list. For example,
        /// "A" and "B" become "A,    B,    ".
        /// </summary>
        private const string Delimiter = ",    ";

        /// <summary>
        /// Имена контактов, содержащих поисковую строку.
        /// </summary>
        public string RedContactsStr 
        {
            get
            {
                return this._redContactsStr;
            }

            set
            {
                if (string.Equals(this._redContactsStr, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._redContactsStr = value;
                this.OnPropertyChanged(() => this.RedContactsStr);
            }
        }
        
        /// <summary>
        /// Имена контактов, не содержащих поисковую строку.
        /// </summary>
        public string ContactsStr 
        {
            get
            {
                return this._contactsStr;
            }

            set
            {
                if (string.Equals(this._contactsStr, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._contactsStr = value;
                this.OnPropertyChanged(() => this.ContactsStr);
            }
        }

        /// <summary>
        /// Имена групп, содержащих поисковую строку.
        /// </summary>
        public string RedGroupsStr 
        {
            get
            {
                return this._redGroupsStr;
            }

            set
            {
                if (string.Equals(this._redGroupsStr, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._redGroupsStr = value;
                this.OnPropertyChanged(() => this.RedGroupsStr);
            }
        }

        /// <summary>
        /// Имена групп, не содержащих поисковую строку.
        /// </summary>
        public string GroupsStr 
        {
            get
            {
                return this._groupsStr;
            }

            set
            {
                if (string.Equals(this._groupsStr, value, StringComparison.Ordinal))
                {
                    return;
                }

                this._groupsStr = value;
                this.OnPropertyChanged(() => this.GroupsStr);
            }
        }

        /// <summary>
        /// Имена не развернутых групп, содержащих поисковую строку.
        /// </summary>
        public ObservableCollection<string> RedGroupLinks 
        {
            get
            {
                return this._redPresenceGroupLinks;
            }

            set
            {
                if (Equals(this._redPresenceGroupLinks, value))
                {
                    return;
                }

                this._redPresenceGroupLinks = value;
                OnPropertyChanged(() => RedGroupLinks);
            }
        }

        /// <summary>
        /// Имена не развернутых групп, не содержащих поисковую строку.
        /// </summary>
        public ObservableCollection<string> GroupLinks 
        {
            get
            {
                return this._presenceGroupLinks;
            }

            set
            {
                if (Equals(this._presenceGroupLinks, value))
                {
                    return;
                }

                this._presenceGroupLinks = value;
                OnPropertyChanged(() => GroupLinks);
            }
        }
        #endregion

        /// <summary>
        /// Обновить строки с именами подгрупп и контактов.
        /// </summary>
        /// <param name="makeRedText">Строка, подсвечиваемая красным.</param>
        public void UpdateStr(string makeRedText)
        {
            // A null or empty filter takes this branch, which highlights nothing.
            if (string.IsNullOrEmpty(makeRedText))
            {
                RedContactsStr = string.Empty;
                RedGroupsStr = string.Empty;
                // The link collections are cleared and refilled in place, never replaced. The view
                // therefore gets collection-change events, not property-change events.
                RedGroupLinks.Clear();

                ContactsStr = string.Join(Delimiter, _contacts.Select(c => c.Name));
                // The trailing delimiter is added only when the string is non-empty, so an empty
                // list stays an empty string rather than a lone delimiter.
                if (ContactsStr != string.Empty)
                {
                    ContactsStr += Delimiter;
                }

                GroupsStr = string.Join(Delimiter, _expandedGroups.Select(g => g.Name));
                if (GroupsStr != string.Empty)
                {
                    GroupsStr += Delimiter;
                }

                GroupLinks.Clear();
                GroupLinks.AddRange(_groups.Where(g => !_expandedGroups.Contains(g)).Select(g => g.Name));
                return;
            }

            // Both the filter and each name are lower-cased with the current culture, which makes
            // the match case-insensitive.
            makeRedText = makeRedText.ToLower();

            // Grouping by a bool yields at most two keys, and either one may be missing, hence the
            // ContainsKey checks below. GroupBy keeps source order within each key. Example:
            // contacts "Anna", "Boris", "Ivanna" with filter "ann" give true = Anna, Ivanna and
            // false = Boris. So RedContactsStr is "Anna,    Ivanna,    " and ContactsStr is
            // "Boris,    ".
            var redContacts = _contacts.GroupBy(c => c.Name.ToLower().Contains(makeRedText))
                .ToDictionary(x => x.Key, x => x.ToList());

            RedContactsStr = redContacts.ContainsKey(true) 
                ? string.Join(Delimiter, redContacts[true].Select(c => c.Name)) 
                : string.Empty;

            if (RedContactsStr != string.Empty)
            {
                RedContactsStr += Delimiter;
            }

            ContactsStr = redContacts.ContainsKey(false) 
                ? string.Join(Delimiter, redContacts[false].Select(c => c.Name)) 
                : string.Empty;

            if (ContactsStr != string.Empty)
            {
                ContactsStr += Delimiter;
            }

            // The same split is applied to expanded groups only. Unexpanded groups are handled
            // below as links.
            var redGroups = _expandedGroups.GroupBy(g => g.Name.ToLower().Contains(makeRedText))
                .ToDictionary(x => x.Key, x => x.ToList());

            RedGroupsStr = redGroups.ContainsKey(true) 
                ? string.Join(Delimiter, redGroups[true].Select(g => g.Name)) 
                : string.Empty;

            if (RedGroupsStr != string.Empty)
            {
                RedGroupsStr += Delimiter;
            }

            GroupsStr = redGroups.ContainsKey(false) 
                ? string.Join(Delimiter, redGroups[false].Select(g => g.Name)) 
                : string.Empty;

            if (GroupsStr != string.Empty)
            {
                GroupsStr += Delimiter;
            }

            // Unexpanded groups are those not found by _expandedGroups.Contains, which relies on
            // the items' Equals. They are split into highlighted and plain link names.
            var redGroupLinks = _groups.Where(g => !_expandedGroups.Contains(g))
                .GroupBy(g => g.Name.ToLower().Contains(makeRedText)).ToDictionary(x => x.Key, x => x.ToList());

            RedGroupLinks.Clear();
            // When no group matches, an empty list is added, so the collection stays cleared.
            RedGroupLinks.AddRange(redGroupLinks.ContainsKey(true) 
                ? redGroupLinks[true].Select(g => g.Name) 
                : new List<string>());

            GroupLinks.Clear();
            GroupLinks.AddRange(redGroupLinks.ContainsKey(false) 
                ? redGroupLinks[false].Select(g => g.Name) 
                : new List<string>());
        }

        /// <summary>
        /// Свернуть / развернуть группу.
        /// </summary>
        /// <param name="values">Aргументы метода.</param>
        private void ExpandGroupExe(object values) // { makeRedText, groupName}
        {
            // Expects a List<object> with at least two items: the current filter text, then the
            // group name. Any other shape, or a non-string item, is silently ignored. An empty
            // filter string is still accepted.
            var args = values as List<object>;
            if (args != null && args.Count > 1)
            {
                var makeRedText = args[0] as string;
                if (makeRedText != null)
                {
                    var groupName = args[1] as string;
                    if (groupName != null)
                    {
                        // The name comparison is exact and case-sensitive. If several groups share
                        // a name, the first one found is used, and non-PTXContactGroup groups are
                        // never matched.
                        var expandedGroup = _groups.OfType<PTXContactGroup>()
                            .FirstOrDefault(g => g.Name.Equals(groupName));

                        // A group that is already expanded, or that has no presence members,
                        // leaves state unchanged. Repeated calls for the same group therefore do
                        // nothing.
                        if (expandedGroup != null && expandedGroup.Presence.Any() &&
                            !_expandedGroups.Contains(expandedGroup))
                        {
                            // This is a lazy query for presence members not already in _contacts.
                            // Duplicates are skipped, so a contact shared by two groups is listed
                            // once.
                            var filteredPresenceContacts = expandedGroup.Presence
                                .Where(contact => !_contacts.Contains(contact));

                            if (filteredPresenceContacts != null && filteredPresenceContacts.Any())
                            {
                                // New contacts are appended after the existing ones, so they
                                // appear last in the contact strings.
                                _contacts.AddRange(filteredPresenceContacts);
                            }

                            // Once marked expanded, the group's name moves from the link
                            // collections into GroupsStr on the next UpdateStr.
                            _expandedGroups.Add(expandedGroup);

                            // Re-renders with the filter passed in, so the current highlighting is
                            // kept instead of being reset.
                            UpdateStr(makeRedText);
                        }
                    }
                }
            }
        }

        #region Private fields

        private Infrastructure.Common.Enums.FenceMode _mode;
        private string _name;
        /// <summary>
        /// Both link collections are created once here. Within this class they are only cleared and
        /// refilled by UpdateStr, which is what lets it call Clear on them without a null check.
        /// </summary>
        private ObservableCollection<string> _presenceGroupLinks = new ObservableCollection<string>();
        private ObservableCollection<string> _redPresenceGroupLinks = new ObservableCollection<string>();
        private string _contactsStr;
        private string _groupsStr;

        /// <summary>
        /// удалить геозону.
        /// </summary>
        private DelegateCommand _deleteFence;
        /// <summary>
        /// обновить геозону.
        /// </summary>
        private DelegateCommand _updateFence;
        /// <summary>
        /// свернуть / развернуть группу.
        /// </summary>
        private DelegateCommand<object> _expandGroup;

        private string _searchableStr;
        private string _redContactsStr;
        private string _redGroupsStr;

        #endregion
    }
}
