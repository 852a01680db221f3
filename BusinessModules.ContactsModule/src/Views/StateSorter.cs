/*
 * Three IComparer implementations that order a mixed list of contact and group view models. Two
 * items of the same kind compare by their model's State, from high to low, or by Name in ordinal
 * order, ascending or descending. A contact and a group compare by kind alone. Any other pair
 * compares equal, and non-null pairs of unknown types are logged as errors.
 */
using System;
using System.Collections;
using BusinessModules.ContactsModule.ViewModels;
using Infrastructure.Common.Helpers;

namespace BusinessModules.ContactsModule.Views
{
    class StateSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            ContactViewModel contactViewModelX= x as ContactViewModel;
            if (contactViewModelX != null)
            {
                var contactViewModelY = y as ContactViewModel;
                if (contactViewModelY != null)
                {
                    // Negating the comparison puts higher State values first: states 2 and 1 give
                    // 2.CompareTo(1) = 1, negated to -1, so x sorts first.
                    return -((int)contactViewModelX.Contact.State).CompareTo((int)contactViewModelY.Contact.State);
                }
            }
            GroupViewModel groupViewModelX = x as GroupViewModel;
            if (groupViewModelX != null)
            {
                var groupViewModelY = y as GroupViewModel;
                if (groupViewModelY != null)
                {
                    return -((int)groupViewModelX.Group.State).CompareTo((int)groupViewModelY.Group.State);
                }
            }
            // Contacts come before groups here, the reverse of both name sorters.
            if (x is GroupViewModel && y is ContactViewModel)
            {
                return 1;
            }
            else if (x is ContactViewModel && y is GroupViewModel)
            {
                return -1;
            }
            else if (x != null && y != null)
            {
                // A null on either side falls through to 0 without logging, so null compares equal
                // to every item.
                LoggerHelper.Error(String.Format("StateSorter: bad ViewModel types {0} {1}", x.GetType(), y.GetType()), "Compare");
            }

            return 0;
        }
    }

    class NameSorterAscending : IComparer
    {
        public int Compare(object x, object y)
        {
            var contactViewModelX = x as ContactViewModel;
            if (contactViewModelX != null)
            {
                var contactViewModelY = y as ContactViewModel;
                if (contactViewModelY != null)
                {
                    // Ordinal comparison goes by character code and is case-sensitive, so Zed
                    // sorts before adam because Z is 90 and a is 97.
                    return String.Compare(contactViewModelX.Contact.Name, contactViewModelY.Contact.Name, StringComparison.Ordinal);
                }
            }
            var groupViewModelX = x as GroupViewModel;
            if (groupViewModelX != null)
            {
                var groupViewModelY = y as GroupViewModel;
                if (groupViewModelY != null)
                {
                    return String.Compare(groupViewModelX.Group.Name, groupViewModelY.Group.Name, StringComparison.Ordinal);
                }
            }
            // Groups come before contacts no matter which way names are sorted.
            if (x is GroupViewModel && y is ContactViewModel)
            {
                return -1;
            }
            else if (x is ContactViewModel && y is GroupViewModel)
            {
                return 1;
            }
            else if (x != null && y != null)
            {
                LoggerHelper.Error(String.Format("NameSorterAscending: bad ViewModel types {0} {1}", x.GetType(), y.GetType()), "Compare");
            }

            return 0;
        }

    }

    class NameSorterDescending : IComparer
    {
        public int Compare(object x, object y)
        {
            var contactViewModelX = x as ContactViewModel;
            if (contactViewModelX != null)
            {
                var contactViewModelY = y as ContactViewModel;
                if (contactViewModelY != null)
                {
                    // Swapping the arguments reverses the ascending result, so adam now sorts
                    // before Zed.
                    return String.Compare(contactViewModelY.Contact.Name, contactViewModelX.Contact.Name, StringComparison.Ordinal);
                }
            }
            var groupViewModelX = x as GroupViewModel;
            if (groupViewModelX != null)
            {
                var groupViewModelY = y as GroupViewModel;
                if (groupViewModelY != null)
                {
                    return String.Compare(groupViewModelY.Group.Name, groupViewModelX.Group.Name, StringComparison.Ordinal);
                }
            }
            // Groups still come first, as in the ascending sorter; only same-kind names are
            // reversed.
            if (x is GroupViewModel && y is ContactViewModel)
            {
                return -1;
            }
            else if (x is ContactViewModel && y is GroupViewModel)
            {
                return 1;
            }
            else if (x != null && y != null)
            {
                LoggerHelper.Error(String.Format("NameSorterDescending: bad ViewModel types {0} {1}", x.GetType(), y.GetType()), "Compare");
            }

            return 0;
        }
    }
}
