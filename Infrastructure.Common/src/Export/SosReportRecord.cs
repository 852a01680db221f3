/*
 * Summarizes an SOS alarm record for a report: the alarm id, the contact id and name, the state,
 * handler, date and extra data of its last action, and its creation time, all as native-digit
 * strings.
 */
#region Using Directives

using Infrastructure.Common.Extensions;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Interfaces.SOS;
using System;

#endregion Using Directives

namespace Infrastructure.Common.Export
{
	public class SosReportRecord : IReportRecord
	{
		public SosReportRecord(SosRecordAbstract record)
		{
			AlarmId = record.Id.ToString().ToNativeDigits() ?? string.Empty;
			ContactName = record.Contact.Name.ToNativeDigits() ?? string.Empty;
			ContactId = record.Contact.ID.ToString().ToNativeDigits() ?? string.Empty;
			LastActionState = record.LastAction.Type.FriendlyString().ToNativeDigits() ?? string.Empty;
			LastActionHandler = record.LastAction.By.Name.ToNativeDigits() ?? string.Empty;
			// The last action's date uses the shared UIElements.DateTimeStringFormat, while Time
			// and Day below use the short time and date patterns of CreationTime.
			LastActionDate = record.LastAction.Timestamp.ToNativeDigits(UIElements.DateTimeStringFormat) ?? string.Empty;
			LastActionInformation = record.LastAction.ExtraData.ToNativeDigits() ?? string.Empty;
			Time = record.CreationTime.ToShortTimeString().ToNativeDigits() ?? string.Empty;
			Day = record.CreationTime.ToShortDateString().ToNativeDigits() ?? string.Empty;
		}

		public string Time { get; }

		public string AlarmId { get; }

		public string ContactId { get; }

		public string ContactName { get; }

		/// <summary>
		/// The last-action fields have setters so they can be replaced after construction; the
		/// other properties are read-only.
		/// </summary>
		public string LastActionState { get; set; }

		public string LastActionHandler { get; set; }

		public string LastActionDate { get; set; }

		public string LastActionInformation { get; set; }

		public string Day { get; }
	}
}
