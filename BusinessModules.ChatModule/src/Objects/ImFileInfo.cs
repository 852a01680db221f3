using System;
using System.IO;
using Infrastructure.Common;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Chat;

namespace BusinessModules.ChatModule.Objects;

/// <summary>
/// Class of im file
/// </summary>
public class ImFileInfo : BaseViewModel, IImFileInfo
{
	private readonly bool _incoming;

	/// <summary>
	/// Initializes instance of plain image info
	/// </summary>
	/// <param name="msg">the message received</param>
	public ImFileInfo(IPTXChatMessage msg)
	{
		_incoming = msg.Incoming;
		var content = msg.MessageText;
		var splitterIndex = content.IndexOf('_');
		ArchiverKey = content.Substring(0, splitterIndex);
		FileName = content.Substring(splitterIndex + 1);
	}

	public string FileName { get; }
	private string _archiverKey;

	/// <summary>
	/// The archiver owner id
	/// </summary>
	public string ArchiverKey
	{
		get
		{
			return _archiverKey;
		}
		set
		{
			if(string.Equals(_archiverKey, value, StringComparison.Ordinal))
			{
				return;
			}
			_archiverKey = value;
			OnPropertyChanged(nameof(ArchiverKey));
		}
	}

	private ImFileStatus _status;

	/// <summary>
	/// The current transfer status
	/// </summary>
	public ImFileStatus Status
	{
		get
		{
			return _status;
		}
		set
		{
			if(_status == value)
			{
				return;
			}
			_status = value;
			// do notify
			OnPropertyChanged(nameof(Status));
		}
	}

	public bool TakeHighQuality => true;
	public string LocalPath => Path.Combine(ContainingFolder, Path.GetFileName(FileName));
	private string ContainingFolder => AccessControlHelper.GetLocalFolder($@"ImImages\{(_incoming ? @"Incoming" : @"Sent")}\Files");
}
