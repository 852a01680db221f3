/*
 * Holds a tag's name and selection flag for binding, implementing ISelectable; each setter stores
 * the new value and calls OnPropertyChanged only when it differs from the stored one.
 */
using System;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.UI;

namespace BusinessModules.WfmModule.ViewModels
{
    public class TagViewModel : BaseViewModel, ISelectable
    {
        private string name;
        private bool isSelected;

        public TagViewModel(string name)
        {
            Name = name;
        }

        public string Name
        {
            get { return this.name; }
            set
            {
                // The ordinal comparison is case-sensitive, so renaming "a" to "A" raises a
                // change, while assigning identical text returns early.
                if (string.Equals(this.name, value, StringComparison.Ordinal)) { return; }
                this.name = value;

                OnPropertyChanged(nameof(Name));
            }
        }

        public bool IsSelected
        {
            get { return this.isSelected; }
            set
            {
                if (this.isSelected == value) { return; }

                this.isSelected = value;

                OnPropertyChanged(nameof(IsSelected));
            }
        }
    }
}
