/*
 * Turns an instant-message archive record into report strings, with timestamps converted to local
 * time and digits made native. The file type icon is encoded to PNG bytes on the UI thread without
 * waiting for the result. As a result, FileIcon can still be null right after construction, and it
 * raises a property change once it is filled.
 */
#region Using Directives

using Infrastructure.Common.Extensions;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Interfaces.Chat;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

#endregion Using Directives

namespace Infrastructure.Common.Export
{
	public class IMReportRecord : ThreadAwareBindableBase, IReportRecord
	{
		public IMReportRecord(IIMArchiveRecord record)
		{
			Text = record.Text.ToNativeDigits();
			Status = record.Status.FriendlyString().ToNativeDigits();
			To = record.RecipientName.ToNativeDigits();
			From = record.SenderName.ToNativeDigits();
			Time = record.TimeStamp.ToLocalTime().ToShortTimeString().ToNativeDigits();
			Day = record.TimeStamp.ToLocalTime().ToShortDateString().ToNativeDigits();

			if (record.FileTypeIcon != null)
			{
				OnUiThreadAsync(() => FileIcon = ImageSourceToBytes(new PngBitmapEncoder(), record.FileTypeIcon));
			}
		}

		#region Public Properties

		public string Time { get; }

		public string From { get; }

		public string To { get; }

		public string Text { get; }

		public string Status { get; }

		public string Day { get; }

		public byte[] FileIcon
		{
			get => fileIcon;
			set
			{
				// Equals on arrays compares references, so any different array instance raises the
				// change, even one with identical bytes.
				if (Equals(fileIcon, value))
				{
					return;
				}
				fileIcon = value;
				OnPropertyChanged(nameof(FileIcon));
			}
		}

		#endregion Public Properties

		#region Private

		private byte[] fileIcon;

		private byte[] ImageSourceToBytes(BitmapEncoder encoder, ImageSource imageSource)
		{
			byte[] bytes = null;

			// Only a BitmapSource can be encoded here; any other ImageSource yields null.
			if (imageSource is BitmapSource bitmapSource)
			{
				encoder.Frames.Add(BitmapFrame.Create(bitmapSource));

				using (var stream = new MemoryStream())
				{
					encoder.Save(stream);
					bytes = stream.ToArray();
				}
			}

			return bytes;
		}

		#endregion Private
	}
}
