/*
 * Chat actions exposed as get-only ICommand properties for binding, with change notification.
 */
using System.ComponentModel;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace Infrastructure.Common.Interfaces.Chat
{
    public interface IChatCommands : INotifyPropertyChanged
    {
        ICommand ResendMessageCommand { get; }
        ICommand DownloadHighQualityImageCommand { get; }
        ICommand EditImageCommand { get; }
    }
}
