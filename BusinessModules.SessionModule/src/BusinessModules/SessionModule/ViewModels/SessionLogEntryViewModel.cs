/*
 * Holds one talker entry in a session log: the speaker's name, the event time, and a recording
 * file name that may be null and can be changed later with notification.
 */
namespace BusinessModules.SessionModule.ViewModels
{
	using System;
	using Infrastructure.Common;

	public class SessionLogEntryViewModel : BaseViewModel
	{
		private string _fileName;

		public SessionLogEntryViewModel(string contactName, DateTime dateTime, string fileName)
		{
			this.ContactName = contactName;
			// The time is converted to local time once, here; a time of unspecified kind is
			// treated as UTC.
			this.DateTime = dateTime.ToLocalTime();
			this.FileName = fileName;
		}

		public string ContactName { get; }

		public DateTime DateTime { get; }

		public string FileName
		{
			get => this._fileName;
			set
			{
				if (string.Equals(this._fileName, value, StringComparison.Ordinal))
				{
					return;
				}

				this._fileName = value;
				this.OnPropertyChanged(nameof(this.FileName));
			}
		}
	}
}
