/*
 * Builds a display copy of an archived chat record: the constructor copies every field from
 * another IIMArchiveRecord, converting the timestamp to local time, and then HandleFile rewrites
 * Text for image or file entries. Records of message type 2, or whose text already ends with the
 * "\0img" marker, lose that marker and everything up to the first underscore, which leaves a file
 * name. That name is looked up in the local ImImages folder, and its associated shell icon becomes
 * FileTypeIcon when it is found.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using CommonServiceLocator;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Chat;
using Infrastructure.Common.Interfaces.Services;

namespace BusinessModules.ChatModule.Objects;

public class IMArchiveRecord : IIMArchiveRecord
{
	public IMArchiveRecord(IIMArchiveRecord record)
	{
		TimeStamp = record.TimeStamp.ToLocalTime();
		SenderID = record.SenderID;
		SenderName = record.SenderName;
		RecipientID = record.RecipientID;
		RecipientName = record.RecipientName;
		Status = record.Status;
		MessageType = record.MessageType;
		Text = record.Text;

		// Must run after all fields are copied, since it reads MessageType, Text and SenderID.
		HandleFile();
	}

	private void HandleFile()
	{
		if(MessageType.Equals(2))
		{
			Text = $"{Text}\0img";
		}
		if(Text.EndsWith("\0img"))
		{
			var prefix = Text.Substring(0, Text.Length - 4);
			var splitterIndex = Text.IndexOf('_');
			if(splitterIndex < 0 || splitterIndex > (Text.Length - 4))
			{
				LoggerHelper.Error($"image info error, bad splitter index:{splitterIndex}");
				Text = prefix;
				return;
			}
			// For example, "abc_photo.png\0img" gives prefix "abc_photo.png" and splitter 3, so
			// Text becomes "photo.png".
			Text = prefix.Substring(splitterIndex + 1);

			try
			{
				var dispatcherService = ServiceLocator.Current.GetInstance<IDispatcherInformationService>();
				var path = Path.Combine(
					AccessControlHelper.GetLocalFolder(
						$"ImImages\\{(SenderID == dispatcherService?.DispatcherUserID ? @"Sent\High Quality" : @"Incoming\Low Quality")}"),
					Path.GetFileName(Text));
				using var icon = System.Drawing.Icon.ExtractAssociatedIcon(path);
				if(icon != null)
				{
					FileTypeIcon = Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
				}
			}
			catch(Exception exception)
			{
				LoggerHelper.Trace("file icon not found, ", exception);
			}
		}
	}

	public DateTime TimeStamp { get; set; }

	public string Text { get; set; }

	public ulong SenderID { get; set; }

	public string SenderName { get; set; }

	public ulong RecipientID { get; set; }

	public string RecipientName { get; set; }

	public IMArchiveStatus Status { get; set; }

	public int MessageType { get; set; }

	public ImageSource FileTypeIcon { get; set; }
}
