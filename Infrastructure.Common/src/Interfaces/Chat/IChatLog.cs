/*
 * A chat log with a replaceable observable message list, a copy command, and message actions
 * through IChatCommands.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;

namespace Infrastructure.Common.Interfaces.Chat
{
    public interface IChatLog : INotifyPropertyChanged
    {
        ObservableCollection<IPTXChatMessage> Messages { get; set; }
        ICommand CopyMessage { get; }
        IChatCommands ChatCommands { get; }
    }
}
