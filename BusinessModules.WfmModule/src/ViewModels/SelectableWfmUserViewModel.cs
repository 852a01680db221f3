/*
 * Adds a change-notifying selection flag to WfmUserViewModel so users built from an IWfmUserType
 * can be checked in a list, skipping notification when unchanged.
 */
using Infrastructure.Common.Interfaces.UI;
using Infrastructure.Common.Interfaces.WFM;

namespace BusinessModules.WfmModule.ViewModels
{
    public class SelectableWfmUserViewModel : WfmUserViewModel, ISelectable
    {
        private bool _isSelected;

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

        public SelectableWfmUserViewModel(IWfmUserType source) : base(source)
        {
        }
    }
}
