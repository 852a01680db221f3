/*
 * Holds a date range and, when ShowHistoryCommand runs, asks the archive service for that range's
 * IM history. It then replaces Records with one IMArchiveRecord wrapper per returned item. The
 * default range runs from midnight today to the moment the view model is built.
 */
namespace BusinessModules.ChatModule.ViewModels
{
    using BusinessModules.ChatModule.Objects;
    using Infrastructure.Common;
    using Infrastructure.Common.Interfaces.Chat;
    using Infrastructure.Common.Interfaces.Services;
    using Prism.Commands;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Input;

    /// <summary>
    /// The IM history window's data: the messages the archiver holds for the picked range, one
    /// IMArchiveRecord row each (local time, file name and icon).
    /// </summary>
    public class IMHistoryViewModel : BaseViewModel
    {
        private readonly IArchiveService _archiver;
        private List<IIMArchiveRecord> _records = new List<IIMArchiveRecord>();

        public IMHistoryViewModel(IArchiveService arc)
        {
            _archiver = arc;
            SelectedStartDate = DateTime.Today;
            SelectedEndDate = DateTime.Now;
            ShowHistoryCommand = new DelegateCommand(ShowHistory);
        }

        public DateTime SelectedStartDate { get; set; }

        public DateTime SelectedEndDate { get; set; }

        public ICommand ShowHistoryCommand { get; }

        public List<IIMArchiveRecord> Records
        {
            get => _records;
            set
            {
                // Lists compare by reference, so changing the current list in place never raises a
                // change. Only assigning a different list does.
                if (Equals(_records, value))
                {
                    return;
                }

                _records = value;
                OnPropertyChanged(nameof(Records));
            }
        }

        /// <summary>
        /// A failed request gives no rows.
        /// </summary>
        private async void ShowHistory()
        {
            // ConfigureAwait(true) resumes on the captured context, so Records is set on the UI
            // thread when the command is run from the UI.
            var records = await _archiver.GetIMHistoryAsync(SelectedStartDate, SelectedEndDate).ConfigureAwait(true);
            // Each run assigns a new list, so Records always notifies and the earlier rows are
            // replaced.
            Records = records?.Select(r => (IIMArchiveRecord)new IMArchiveRecord(r)).ToList() ?? new List<IIMArchiveRecord>();
        }
    }
}
