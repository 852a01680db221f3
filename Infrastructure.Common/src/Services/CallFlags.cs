#region usings

using System;
using IprsHandler;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Interfaces.Session;
using Prism.Mvvm;

#endregion

namespace Infrastructure.Common.Services
{
    /// <summary>
    /// Option set for a single call. Every setter raises PropertyChanged only when the value really
    /// changes, so a binding that writes back the same value raises no event.
    /// </summary>
    public class CallFlags : BindableBase, ICallFlags
	{

		/// <summary>
		/// These defaults are assigned through the setters. Each one differs from the field's
		/// default, so each raises a change notification during construction, before anyone can
		/// subscribe.
		/// </summary>
		public CallFlags()
		{
			Priority = SessionPriority.Routine;
            InitiatorEndsCall = false;
            Simplex = false;
            NonInitiatorCannotLeave = false;
			Presence = PTXCallFlagPresence.All;
			AudioOutputDevice = AudioOutputDevice.Speaker;
            Announcement = false;
        }
			
		/// <summary>
		///  SessionPriority of the call
		/// </summary>
		public SessionPriority Priority
		{
			get => priority;
			set 
			{
				if ( priority == value )
					return;
				priority = value;
				OnPropertyChanged(nameof(Priority));
			}
		}
		private SessionPriority priority;

		/// <summary>
		///  only the initiator can end the call. This flag has no effect on emergency and broadcast calls  
		/// </summary>
		public bool InitiatorEndsCall
		{
			get => initiatorEndsCall;
			set 
			{
				if ( initiatorEndsCall == value )
					return;
				initiatorEndsCall = value;
				OnPropertyChanged(nameof(InitiatorEndsCall));
			}
		}
		private bool initiatorEndsCall;

		/// <summary>
		/// only the creator (initiator?) can speak (not receive). This flag has no effect on emergency and broadcast calls
		/// </summary>
		public bool Simplex
		{
			get => simplex;
			set 
			{
				if ( simplex == value )
					return;
				simplex = value;
				OnPropertyChanged(nameof(Simplex));
			}
		}
		private bool simplex;

		/// <summary>
		/// only the person who initiated the conference can leave the conference. This flag has no effect on emergency and broadcast calls
		/// </summary>
		public bool NonInitiatorCannotLeave
		{
			get => nonInitiatorCannotLeave;
			set 
			{
				if ( nonInitiatorCannotLeave == value )
					return;
				nonInitiatorCannotLeave = value;
				OnPropertyChanged(nameof(NonInitiatorCannotLeave));
			}
		}
		private bool nonInitiatorCannotLeave;


		/// <summary>
		/// indicates from where other parties on the call can be "seen"
		/// </summary>
		public PTXCallFlagPresence Presence
		{
			get => presence;
			set 
			{
				if ( presence == value )
					return;
				presence = value;
				OnPropertyChanged(nameof(Presence));
			}
		}
		private PTXCallFlagPresence presence;

		/// <summary>
		///  possible values are speaker (default), headset, earpiece
		/// </summary>
		public AudioOutputDevice AudioOutputDevice
		{
			get => audioOutputDevice;
			set 
			{
				if ( audioOutputDevice == value )
					return;
				audioOutputDevice = value;
				OnPropertyChanged(nameof(AudioOutputDevice));
			}
		}
		private AudioOutputDevice audioOutputDevice;


		/// <summary>
		///  This flag indicates if call should be marked as an announcement call/> - emergency response, emergency note or SITREP
		/// </summary>
		public bool Announcement
		{
			get => announcement;
			set 
			{
				if ( announcement == value )
					return;
				announcement = value;
				OnPropertyChanged(nameof(Announcement));
			}
		}
		private bool announcement;

		/// <summary>
		///  AdHoc creation timestamp if known. Applicable for only AdHoc type of the groups
		/// </summary>
		public string AdHocTimestamp
		{
			get => adHocTimestamp;
			set 
			{
				// Ordinal comparison means two strings that differ only in case or culture count
				// as a change.
				if (string.Equals(adHocTimestamp, value, StringComparison.Ordinal))
					return;
				adHocTimestamp = value;
				OnPropertyChanged(nameof(AdHocTimestamp));
			}
		}
		private string adHocTimestamp;

		/// <summary>
		/// Logging format only. The labels are abbreviated and do not match the property names, so
		/// this output is not meant to be parsed.
		/// </summary>
		public override string ToString()
		{
			return  $"priority={Priority}" +
				    $" InitiatorEndsCall={InitiatorEndsCall}" +
				    $" Simplex={Simplex} NonInitCan'tLeave={NonInitiatorCannotLeave} "+
					$"Presence={Presence} AudioOutputDevice={AudioOutputDevice} " +
					$"Announcement={Announcement} adhoTimestamp={AdHocTimestamp}";
		}
	}
}
