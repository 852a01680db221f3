/*
 * Keeps one session's talker history newest first and lets the view ask for an entry's recording
 * to be played. Entries come from TalkerChanged, which the container view model calls; playback is
 * requested by publishing RequestPlayItem with the entry's file name and local time.
 */
namespace BusinessModules.SessionModule.ViewModels
{
	using System;
	using System.Collections.ObjectModel;
	using System.Windows.Input;
	using Infrastructure.Common;
	using Infrastructure.Common.Events;
	using Prism.Commands;
	using static Infrastructure.Common.Helpers.LoggerHelper;

	public class SessionLogViewModel : BaseViewModel
	{
		private ObservableCollection<SessionLogEntryViewModel> log;

		public ICommand PlayItem { get; }

		public SessionLogViewModel()
		{
			this.Log = new ObservableCollection<SessionLogEntryViewModel>();
			this.PlayItem = new DelegateCommand<SessionLogEntryViewModel>(this.Play);
		}

		private void Play(SessionLogEntryViewModel item)
		{
			// An entry recorded while no recording was running has no file, so selecting it does
			// nothing.
			if (item.FileName == null)
			{
				return;
			}

			this.EventService.GetEvent<RequestPlayItem>().Publish((item.FileName, item.DateTime));
		}

		public ObservableCollection<SessionLogEntryViewModel> Log
		{
			get { return this.log; }
			set
			{
				if (object.Equals(this.log, value))
				{
					return;
				}

				this.log = value;
				this.OnPropertyChanged(nameof(this.Log));
			}
		}

		public void TalkerChanged(string talkerName, DateTime time, string fileName)
		{
			// A null name is logged as an error and dropped, so no entry is created.
			if (talkerName == null)
			{
				Error("SessionLogViewModel: Got call notification but currentTalker == null");
				return;
			}

			// New entries go in at index 0, which keeps the newest first.
			this.Log.Insert(0, new SessionLogEntryViewModel(talkerName, time, fileName));
		}
	}
}
