using System.Collections.ObjectModel;
using Infrastructure.Common.Interfaces.Chat;
using Prism.Commands;
using Prism.Mvvm;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;

namespace BusinessModules.ChatModule.Objects;

/// <summary>
/// Provides implementation of IChatLog interface.
/// </summary>
public class ChatLog : BindableBase, IChatLog
{
	private ObservableCollection<IPTXChatMessage> _messages;

	/// <summary>
	/// Gets ChatLog parent ChatCommands
	/// </summary>
	public IChatCommands ChatCommands { get; }

	/// <summary>
	/// Provides messages sent or received
	/// </summary>
	public ObservableCollection<IPTXChatMessage> Messages
	{
		get { return _messages; }
		set
		{
			if(Equals(_messages, value))
			{
				return;
			}
			_messages = value;
			OnPropertyChanged(nameof(Messages));
		}
	}

	/// <summary>
	/// Copy Message command.
	/// </summary>
	public ICommand CopyMessage { get; }

	/// <summary>
	/// Navigation Command.
	/// </summary>
	public ICommand HyperlinkRequestNavigateCommand { get; }

	/// <summary>
	/// Initialize a new instance of ChatLog class.
	/// </summary>
	public ChatLog(IChatCommands chatCommands)
	{
		ChatCommands = chatCommands;
		Messages = [];
		CopyMessage = new DelegateCommand<IPTXChatMessage>(ExecuteCopyMessage);
		HyperlinkRequestNavigateCommand = new DelegateCommand<string>(HyperlinkRequestNavigateExe);
	}

	private void ExecuteCopyMessage(IPTXChatMessage ptxChatMessage)
	{
		Clipboard.SetText(ptxChatMessage.MessageText);
	}

	private void HyperlinkRequestNavigateExe(string url)
	{
		Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
	}
}
