/*
 * One contact found by a search, bindable with an Id, a Name and an IsSelected flag. Each setter
 * notifies only when the value changes, and Name is compared ordinally, so a change of case alone
 * still counts.
 */
namespace Proxies.ProxyServices.PTX
{
    using System;

    using Prism.Mvvm;

    using Infrastructure.Common.Interfaces.Contacts;

    public class PTXSearchContactResult : BindableBase, IContactSearchResult
    {
        private ulong id;

        private string name;

        private bool isSelected;

        public ulong Id
        {
            get => this.id;
            set
            {
                if (this.id == value)
                {
                    return;
                }

                this.id = value;
                this.OnPropertyChanged();
            }
        }

        public string Name
        {
            get => this.name;
            set
            {
                if (string.Equals(this.name, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.name = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Kept separate from Id and Name, so selecting a result changes nothing about which
        /// contact it refers to.
        /// </summary>
        public bool IsSelected
        {
            get => this.isSelected;
            set
            {
                if (this.isSelected == value)
                {
                    return;
                }

                this.isSelected = value;
                this.OnPropertyChanged();
            }
        }
    }
}
