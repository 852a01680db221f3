/*
 * Wraps one EventRemarksType value with a selection flag so event remarks can be shown as
 * checkable items. Both setters raise a change notification only when the new value differs from
 * the stored one.
 */
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.WFM;

namespace BusinessModules.WfmModule.ViewModels
{
    public class SelectableEventRemark : BaseViewModel
    {
        private EventRemarksType _name;
        private bool _isSelected;

        public EventRemarksType Name
        {
            get => _name;
            set
            {
                if (_name == value) return;

                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value) return;

                _isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        /// <summary>
        /// Assigning through the Name setter means no Name notification is raised when the value
        /// equals the enum's default.
        /// </summary>
        public SelectableEventRemark(EventRemarksType eventRemarks)
        {
            Name = eventRemarks;
        }
    }
}
