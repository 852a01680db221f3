/*
 * Backs an SOS history screen. The user picks a start and end date, and the history command
 * gathers SOS records for that range from an archive service and, when the lone-worker proxy is
 * logged in, from that proxy too. Lone-worker events are converted into SOS records so both
 * sources share one list. Records whose contact name equals its ID are then dropped. The result
 * replaces the bound collection on the UI thread, and a message is shown when nothing remains.
 */
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.LW;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.SOS;
using Prism.Commands;
using Prism.Events;
using Prism.Regions;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using BusinessModules.SosModule.Helpers;
using Infrastructure.Common.Enums;
using Infrastructure.Localization;
using CommonServiceLocator;
using Proxies.ProxyServices.SOS.Objects;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Session;
using System;

namespace BusinessModules.SosModule.ViewModels
{
    public class SosHistoryViewModel : BaseViewModel
    {
        /// <summary>
        /// Both services are resolved once in the constructor and reused by every run of the
        /// history command.
        /// </summary>
        private readonly IArchiveService _arcService;
        private readonly ILwProxyService _lwProxy;
        private DelegateCommand<object> _showHistoryCommand;
        /// <summary>
        /// Replaced as a whole on each search rather than cleared and refilled, so the view rebinds
        /// through the property change notification.
        /// </summary>
        private ObservableCollection<ISosRecord> _sosHistoryRecords;
        private DateTime _selectedStartDate;
        private DateTime _selectedEndDate;
        private ISosRecord _selectedRecord;

        public DelegateCommand<object> ShowHistoryCommand
        {
            get => _showHistoryCommand;
            set
            {
                if (Equals(_showHistoryCommand, value))
                    return;
                _showHistoryCommand = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// SOS history records
        /// </summary>
        public ObservableCollection<ISosRecord> SosHistoryRecords
        {
            get => _sosHistoryRecords;
            set
            {
                if (Equals(_sosHistoryRecords, value))
                    return;
                _sosHistoryRecords = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Both dates start at the current moment, so an immediate search covers today and
        /// ShowHistory widens it to the whole day.
        /// </summary>
        public SosHistoryViewModel() : base()
        {
            SelectedStartDate = DateTime.Now;
            SelectedEndDate = DateTime.Now;
            _arcService = ServiceLocator.Current.TryResolve<IArchiveService>();
            _lwProxy = ServiceLocator.Current.TryResolve<ILwProxyService>();
            ShowHistoryCommand = new DelegateCommand<object>(ShowHistory);
        }

        /// <summary>
        /// Runs when ShowHistoryCommand executes, and the parameter is unused. Validation and date
        /// widening happen synchronously; fetching and filtering run in an async delegate on the UI
        /// thread.
        /// </summary>
        private void ShowHistory(object obj)
        {
            // validate time
            if ((SelectedEndDate.Date - SelectedStartDate.Date).TotalDays < 0)
            {
                // The end date is earlier by calendar day, e.g. start on the 10th and end on the
                // 9th gives -1 day. The message is not awaited and no search runs.
                UserInteractionHelper.ShowInfoMessageAsync("TimeStartEndErr_Msg".Localize(), "TimeErr_Title".Localize(), UserMessageOption.OK);
                return;
            }

            // Only a same-day range is stretched from 00:00:00 to 23:59:59. Multi-day ranges keep
            // the chosen times of day unchanged.
            if ((SelectedEndDate.Date - SelectedStartDate.Date).TotalDays.Equals(0))
            {
                SelectedStartDate = new DateTime(SelectedStartDate.Year, SelectedStartDate.Month, SelectedStartDate.Day, 0, 0, 0);
                SelectedEndDate = new DateTime(SelectedEndDate.Year, SelectedEndDate.Month, SelectedEndDate.Day, 23, 59, 59);

            }
            OnUiThreadAsync(async () =>
            {
                // Archive records are added first and lone-worker records after them, so archive
                // results come first in the displayed list.
                var resultList = new List<ISosRecord>();

                //get sos history result from arch server
                var sosArchiveRecords = await _arcService.GetSosHistoryAsync(SelectedStartDate, SelectedEndDate).ConfigureAwait(true);
                LoggerHelper.Trace($@"sos history result record from archive server={sosArchiveRecords?.Count}");

                // A null archive result counts as no records and does not stop the lone-worker
                // query.
                if (sosArchiveRecords != null)
                {
                    resultList.AddRange(sosArchiveRecords);
                }

                //get sos history result from lw server
                if (_lwProxy.IsLoggedIn)
                {
                    // This query runs only while the proxy reports a login. Otherwise the list
                    // holds archive records alone.
                    var sosLoneWorkerRecord = await _lwProxy.GetEventsLightFieldsFiltered(SelectedStartDate, SelectedEndDate);
                    // Each event becomes a SosRecordFromJson. Its SosId text and its UserId are
                    // parsed as ulong, and each action is mapped with the event type's friendly
                    // string.
                    if (sosLoneWorkerRecord != null)
                    {
                        // convert from lweventstype to sosrecord
                        var sosLoneWorkerCollection = sosLoneWorkerRecord.Select(lw => new SosRecordFromJson(ulong.Parse(lw.SosId.ToString()), lw.Actions.Select(l => l.ActionsTypeToSosAction(lw.EventEnum.FriendlyString())).ToList(), ulong.Parse(lw.UserId))).ToList();
                        LoggerHelper.Trace($@"sos history result record from lone worker server={sosLoneWorkerCollection.Count}");

                        resultList.AddRange(sosLoneWorkerCollection);
                    }
                }

                // filter the results so that contacts with default values are removed
                var sosLoneWorkerCollectionNoDefaults = new List<ISosRecord>();
                // The filter applies to records from both sources, and HasDefaultName reads each
                // record's Contact.
                foreach (var record in resultList)
                {
                    if (!HasDefaultName(record.Contact))
                    {
                        sosLoneWorkerCollectionNoDefaults.Add(record);
                    }

                }
                LoggerHelper.Trace($@"all sos history result after filtering those which arn't contacts={sosLoneWorkerCollectionNoDefaults.Count}");
                
                // The new collection raises the change notification that refreshes the bound list,
                // even when the collection is empty.
                SosHistoryRecords = new ObservableCollection<ISosRecord>(sosLoneWorkerCollectionNoDefaults);
                if (!SosHistoryRecords.Any())
                {
                    // The message is not awaited and appears after the empty list is already
                    // bound.
                    UserInteractionHelper.ShowInfoMessageAsync("EmptySearchOfSosOrAlertsRecordsFinished_Msg".Localize(), "SearchFinish_Title".Localize(), UserMessageOption.Cancel);
                }
            });
        }

        private bool HasDefaultName(IContact c)
        {
            // A contact counts as unnamed when its Name is just its ID in text form, e.g. ID 1042
            // with Name "1042". A null contact is not expected.
            return c.ID.ToString().Equals(c.Name);
        }
        public DateTime SelectedStartDate
        {
            // ShowHistory may overwrite this value with midnight of the same day, and the view
            // sees the change through the notification.
            get => _selectedStartDate;
            set
            {
                if (DateTime.Equals(_selectedStartDate, value))
                    return;
                _selectedStartDate = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Selected end date
        /// </summary>
        public DateTime SelectedEndDate
        {
            // ShowHistory may set this value to 23:59:59 of the same day for single-day searches.
            get => _selectedEndDate;
            set
            {
                if (DateTime.Equals(_selectedEndDate, value)) return;
                _selectedEndDate = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Selected Sos or Alert record
        /// </summary>
        public ISosRecord SelectedRecord
        {
            get => _selectedRecord;
            set
            {
                if (Equals(_selectedRecord, value)) return;
                _selectedRecord = value;
                OnPropertyChanged();
            }
        }
    }
}
