/*
 * Drives a screen that picks a WFM user and a date range, fetches that user's per-day timesheets
 * through the proxy service and wraps each day in a UserTimesheetViewModel. From the fetched days
 * it builds a TimesheetSummary and fills a two-slice pie chart of work and break hours. Init runs
 * asynchronously from the constructor: it loads users from the data provider, sets both dates and
 * creates the chart slices that generation later writes into by index. Export accepts either a
 * timesheet sequence or a summary as the command parameter and writes Excel on a worker thread,
 * with busy flags for the view. _timesheetsUser ties the shown results to the user they were
 * fetched for.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media;
using BusinessModules.WfmModule.Helpers;
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using Infrastructure.Localization;
using Prism.Commands;
using Infrastructure.Common.Extensions;
using BusinessModules.WfmModule.Services;

namespace BusinessModules.WfmModule.ViewModels
{
    public class WfmUserTimesheetsViewModel : BaseViewModel
    {
        #region Prop
        /// <summary>
        /// _wfmProxy fetches timesheets, while _wfmData supplies the user list.
        /// </summary>
        private readonly IWfmProxyService _wfmProxy;
        private readonly WfmDataProviderService _wfmData;

        /// <summary>
        /// Filled once by Init from the data provider. It stays null if that load fails.
        /// </summary>
        private ObservableCollection<WfmUserViewModel> _wfmUsers;
        public ObservableCollection<WfmUserViewModel> WfmUsers
        {
            get
            {
                return _wfmUsers;
            }
            set
            {
                if (Equals(WfmUsers, value))
                {
                    return;
                }
                _wfmUsers = value;
                OnPropertyChanged(()=>WfmUsers);
            }
        }

        /// <summary>
        /// Starts as an empty list so Count can be read before the first generate. Each non-null
        /// fetch replaces the whole list with one entry per returned day.
        /// </summary>
        private List<UserTimesheetViewModel> _userTimesheets = new List<UserTimesheetViewModel>();
        public List<UserTimesheetViewModel> UserTimesheets
        {
            get
            {
                return _userTimesheets;
            }
            set
            {
                if (Equals(UserTimesheets, value))
                {
                    return;
                }
                _userTimesheets = value;
                OnPropertyChanged(()=>UserTimesheets);
            }
        }


        /// <summary>
        /// Holds two slices, work then break, created by InitPieChart. Generation updates their
        /// Value by position.
        /// </summary>
        private List<PieChartData> _charDataCollection;
        public List<PieChartData> CharDataCollection
        {
            get { return _charDataCollection; }
            set
            {
                if (Equals(CharDataCollection, value))
                {
                    return;
                }        
                _charDataCollection = value; 
                OnPropertyChanged(()=>CharDataCollection);
            }
        }

        private WfmUserViewModel _selectedWfmUser;
        public WfmUserViewModel SelectedWfmUser {
            get { return _selectedWfmUser; }
            set
            {
                if (Equals(_selectedWfmUser, value))
                {
                    return;
                }
                _selectedWfmUser = value;
                OnPropertyChanged(()=>SelectedWfmUser);
            }
        }

        /// <summary>
        /// Both dates start as DateTime.Now once Init finishes. default(DateTime) counts as unset
        /// and blocks generation.
        /// </summary>
        private DateTime _selectedStartDate;
        public DateTime SelectedStartDate
        {
            get { return _selectedStartDate; }
            set
            {
                if (Equals(_selectedStartDate, value))
                {
                    return;
                }
                _selectedStartDate = value;
                OnPropertyChanged(() => SelectedStartDate);
            }

        }

        private DateTime _selectedEndDate;
        public DateTime SelectedEndDate
        {
            get { return _selectedEndDate; }
            set
            {
                if (Equals(_selectedEndDate, value))
                {
                    return;
                }
                _selectedEndDate = value;
                OnPropertyChanged(() => SelectedEndDate);
            }
        }

        private bool _isBusy;
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                if (_isBusy == value)
                {
                    return;
                }
                _isBusy = value;
                OnPropertyChanged(()=>IsBusy);
            }
        }

        /// <summary>
        /// Each export flag lets the view mark the export that is running. The export handler
        /// clears all three when it ends.
        /// </summary>
        private bool _isBusySingleExport;
        public bool IsBusySingleExport
        {
            get { return _isBusySingleExport; }
            set
            {
                if (_isBusySingleExport == value)
                {
                    return;
                }
                _isBusySingleExport = value;
                OnPropertyChanged(() => IsBusySingleExport);
            }
        }

        private bool _isBusyMultipleExport;
        public bool IsBusyMultipleExport
        {
            get { return _isBusyMultipleExport; }
            set
            {
                if (_isBusyMultipleExport == value)
                {
                    return;
                }
                _isBusyMultipleExport = value;
                OnPropertyChanged(()=>IsBusyMultipleExport);
            }
        }

        private bool _isBusySummaryExport;
        public bool IsBusySummaryExport
        {
            get { return _isBusySummaryExport; }
            set
            {
                if (_isBusySummaryExport == value)
                {
                    return;
                }
                _isBusySummaryExport = value;
                OnPropertyChanged(()=>IsBusySummaryExport);
            }
        }

        /// <summary>
        /// True when the last fetch that returned without throwing left no days to show.
        /// </summary>
        private bool _showNoResultMessage;
        public bool ShowNoResultMessage
        {
            get { return _showNoResultMessage; }
            set
            {
                if (_showNoResultMessage == value)
                {
                    return;
                }
                _showNoResultMessage = value;
                OnPropertyChanged(() => ShowNoResultMessage);
            }
        }

        private DelegateCommand _generateTimesheetsCommand;
        public DelegateCommand GenerateTimesheetsCommand
        {
            get { return _generateTimesheetsCommand; }
            set
            {
                if (Equals(_generateTimesheetsCommand, value))
                {
                    return;
                }
                _generateTimesheetsCommand = value;
                OnPropertyChanged(()=>GenerateTimesheetsCommand);
            }
        }

        private DelegateCommand<object> _exportTimesheetsCommand;
        public DelegateCommand<object> ExportTimesheetsCommand
        {
            get { return _exportTimesheetsCommand; }
            set
            {
                if (Equals(ExportTimesheetsCommand, value))
                {
                    return;
                }
                _exportTimesheetsCommand = value;
                OnPropertyChanged(()=>ExportTimesheetsCommand);
            }
        }

        // The user the shown timesheets were generated for; the export labels them with this user.
        private WfmUserViewModel _timesheetsUser;
        /// <summary>
        /// Summary of the last non-null fetch. The view can also pass it to ExportTimesheetsCommand
        /// to get the summary export.
        /// </summary>
        private TimesheetSummary _timesheetSummary;
        public TimesheetSummary TimesheetSummary
        {
            get { return _timesheetSummary; }
            set
            {
                if (Equals(_timesheetSummary, value))
                {
                    return;
                }
                _timesheetSummary = value;
                OnPropertyChanged(() => TimesheetSummary);
            }
        }

        #endregion Prop

        /// <summary>
        /// The commands are created before Init runs. Init is async void, so the constructor
        /// returns before users, dates and the chart are ready.
        /// </summary>
        public WfmUserTimesheetsViewModel(IWfmProxyService wfmProxy, WfmDataProviderService pv)
        {
            _wfmProxy = wfmProxy;
            _wfmData = pv;

            GenerateTimesheetsCommand = new DelegateCommand(OnGenerateTimeSheetCommandExe);
            ExportTimesheetsCommand = new DelegateCommand<object>(OnExportTimesheetsCommandExe);

            Init();
        }

        /// <summary>
        /// async void from the constructor, so the user list may arrive after the view binds. An
        /// exception from GetAllWfmUser is logged, and the dates and chart are still set.
        /// </summary>
        private async void Init()
        {
            try
            {
                WfmUsers = await _wfmData.GetAllWfmUser();
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e, "Init");
            }
            SelectedStartDate = DateTime.Now;
            SelectedEndDate = DateTime.Now;

            // The chart is created only after the user list load has ended, so CharDataCollection
            // stays null until then.
            InitPieChart();
        }

        /// <summary>
        /// Does nothing unless both dates are set and a user is selected. The dates and user ID go
        /// to the proxy unchanged.
        /// </summary>
        private async void OnGenerateTimeSheetCommandExe()
        {
            if(SelectedStartDate != default(DateTime) && SelectedEndDate != default(DateTime) && SelectedWfmUser != null)
            {
                try
                {
                    IsBusy = true;
                    var result = await _wfmProxy.GetUserTimesheetsAllFields(SelectedStartDate, SelectedEndDate, SelectedWfmUser.UserId);
                  
                    // When the result is null, the earlier timesheets, summary and chart stay as
                    // they were, and ShowNoResultMessage is computed from that earlier list.
                    if (result != null)
                    {
                        UserTimesheets =
                            result.Select(uts => new UserTimesheetViewModel(uts)).ToList();

                        LoggerHelper.Trace("user timesheet result record count=" + UserTimesheets.Count, "OnGenerateTimeSheetCommandExe");
                        // Recorded together with the results, so a later change of selection does
                        // not relabel them on export.
                        _timesheetsUser = SelectedWfmUser;

                        TimesheetSummary = new TimesheetSummary(SelectedWfmUser.UserId, SelectedWfmUser.Name, SelectedStartDate, SelectedEndDate, UserTimesheets);
                        // Index 0 is the work slice and index 1 the break slice, in the order
                        // InitPieChart creates them. The slices exist only once Init has finished.
                        CharDataCollection[0].Value = TimesheetSummary.TotalWorkHours;
                        CharDataCollection[1].Value = TimesheetSummary.TotalBreakHours;

                    }

                    // Skipped when the fetch throws, so the message keeps its previous state.
                    ShowNoResultMessage = UserTimesheets.Count == 0;
                }
                catch (Exception e)
                {
                    LoggerHelper.Error(e, "OnGenerateTimeSheetCommandExe");
                }
                finally
                {
                    // Cleared alike on success, on a null result and on failure.
                    IsBusy = false;
                }
            }
        }

        /// <summary>
        /// Both slices start at zero and keep that value until the first generation fills them.
        /// </summary>
        private void InitPieChart()
        {
            CharDataCollection = new List<PieChartData>
            {
                new PieChartData()
                {
                    Name = LocalizeMarkupExtension.Localize<string>("WorkHours_Lbl", "", ""),
                    Color = new SolidColorBrush(Color.FromArgb(0xCC, 0x0B, 0xE1, 0x99)),
                    Value = 0,
                },
                new PieChartData()
                {
                    Name = LocalizeMarkupExtension.Localize<string>("BreakHours_Lbl", "", ""),
                    Color = new SolidColorBrush(Color.FromArgb(0xCC, 0xF5, 0x97, 0x00)),
                    Value = 0,
                },
            };
        }

        /// <summary>
        /// async void handler whose parameter chooses the export: a UserTimesheetViewModel sequence
        /// gives the per-day export, a TimesheetSummary gives the summary export, and anything else
        /// writes nothing. The file path is chosen first, whatever the parameter is. Only the Excel
        /// write runs on a worker thread. Errors are logged, and the finally block clears every
        /// busy flag.
        /// </summary>
        private async void OnExportTimesheetsCommandExe(object obj)
        {
            try
            {
                var fileName = $"Export Timesheets_{DateTime.Now.ToNativeDigits("yyyyMMddHHmmss")}";
                var filePath = WfmExportHelper.ChooseFolderToSave(fileName);
                // This branch reads _timesheetsUser, which generation sets in the same step that
                // fills UserTimesheets.
                if (obj is IEnumerable<UserTimesheetViewModel> userTimesheets)
                {
                    IsBusyMultipleExport = true;
                    await System.Threading.Tasks.Task.Run(() =>
                    {
                        // The timesheets are labelled with the user they were generated for, not
                        // the user selected now.
                        WfmExportHelper.ExportTimesheetsToExcel(userTimesheets, _timesheetsUser.PhoneNumber,
                            _timesheetsUser.Name, filePath);
                    });
                }
                else if (obj is TimesheetSummary timesheetSummary)
                {
                    IsBusySummaryExport = true;
                    await System.Threading.Tasks.Task.Run(() =>
                    {
                        // The summary carries its own user and date range, so no separate user is
                        // passed.
                        WfmExportHelper.ExportTimesheetSummaryToExcel(timesheetSummary, filePath);
                    });
                }
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e, "OnExportTimesheetsCommandExe");
            }
            finally
            {
                IsBusySingleExport = false;
                IsBusyMultipleExport = false;
                IsBusySummaryExport = false;
            }
        }
    }
}
