/*
 * An item with a settable selection flag that raises PropertyChanged, so views can bind to it.
 */
using System.ComponentModel;

namespace Infrastructure.Common.Interfaces.UI
{
    public interface ISelectable : INotifyPropertyChanged
    {
        bool IsSelected { get; set; }
    }
}
