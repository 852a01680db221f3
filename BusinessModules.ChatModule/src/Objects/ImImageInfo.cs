/*
 * Splits an image message's text, after removing any trailing "\0img" marker, into an archiver key
 * before the first underscore and a file name after it, and exposes where that image lives
 * locally. The local folder depends on the message direction and on whether Status has any bit of
 * the mask 356 set, which selects the High Quality or Low Quality subfolder. Changing Status
 * therefore raises change notifications for TakeHighQuality, ContainingFolder and LocalPath as
 * well as for Status itself.
 */
using System;
using System.IO;
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Chat;

namespace BusinessModules.ChatModule.Objects;

/// <summary>
/// class of image info
/// </summary>
public class ImImageInfo : BaseViewModel, IImFileInfo
{
	private readonly bool _incoming;
	private string _archiverKey = string.Empty;
	private ImFileStatus _status;

	/// <summary>
	/// Initializes instance of image info
	/// </summary>
	/// <param name="msg">the message received</param>
	public ImImageInfo(IPTXChatMessage msg)
	{
		_incoming = msg.Incoming;
		var content = msg.MessageText;
		if(content.EndsWith("\0img"))
		{
			content = content.Substring(0, content.Length - 4);
		}
		var splitterIndex = content.IndexOf('_');
		// Rejects a missing underscore (-1) or one among the last three characters; in that case
		// the key stays empty and FileName stays null.
		if(splitterIndex < 0 || splitterIndex > content.Length - 4)
		{
			LoggerHelper.Error($"image info error, bad splitter index:{splitterIndex}");
			return;
		}
		ArchiverKey = content.Substring(0, splitterIndex);
		FileName = content.Substring(splitterIndex + 1);
	}

	public string FileName { get; }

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
			OnPropertyChanged(nameof(TakeHighQuality));
			OnPropertyChanged(nameof(ContainingFolder));
			OnPropertyChanged(nameof(LocalPath));
			OnPropertyChanged(nameof(Status));
		}
	}

	public bool TakeHighQuality => ((int)Status & 356) != 0;
	public string LocalPath => Path.Combine(ContainingFolder, Path.GetFileName(FileName));
	private string ContainingFolder => AccessControlHelper.GetLocalFolder($@"ImImages\{(_incoming ? @"Incoming" : @"Sent")}\{(TakeHighQuality ? @"High Quality" : @"Low Quality")}");
}
