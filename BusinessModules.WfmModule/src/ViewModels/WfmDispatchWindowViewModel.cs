/*
 * Feeds the dispatch window with live and recent WFM events and with missions. Construction starts
 * a background load that subscribes to live events, loads the WFM users, waits until user data is
 * ready, and then fetches missions and recent dispatch events in parallel. Fetched items are added
 * to the bound collections on the UI thread. Live events are given their details the same way and
 * appended, optionally limited to the loaded users. Disposing the view model ends the
 * subscription.
 */
using Infrastructure.Common;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using BusinessModules.WfmModule.Services;
using GraphQL;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Linq;
using BusinessModules.WfmModule.Helpers;

namespace BusinessModules.WfmModule.ViewModels;

public class WfmDispatchWindowViewModel : BaseViewModel
{
    public ObservableCollection<WfmEventViewModel> Events { get; } = new();

    public ObservableCollection<MissionViewModel> Missions { get; } = new();

    private readonly IDispatcherInformationService _dispatchInfo;
    private readonly IWfmProxyService _wfmProxy;
    private readonly WfmDataProviderService _wfmData;
    private IDisposable? _subscription;

    /// <summary>
    /// Set to true only while the historical events load; the setter raises a change only when the
    /// value differs.
    /// </summary>
    private bool _isBusyEventTab;
    public bool IsBusyEventTab
    {
        get => _isBusyEventTab;
        set
        {
            if (_isBusyEventTab == value)
                return;

            _isBusyEventTab = value;
            OnPropertyChanged(nameof(IsBusyEventTab));
        }
    }
    /// <summary>
    /// Stays empty until InitAsync replaces it, so the user filter in HandleEvent rejects every
    /// live event until then whenever the contact-list setting is on.
    /// </summary>
    private ObservableCollection<WfmUserViewModel> _wfmUsers = new();
    public WfmDispatchWindowViewModel(IWfmProxyService wfmProxy,WfmDataProviderService wfmdata,IDispatcherInformationService dispatchInfo)
    {
        _wfmProxy = wfmProxy;
        _wfmData = wfmdata;
        _dispatchInfo = dispatchInfo;

        // Not awaited, so the constructor returns before any data arrives.
        Infrastructure.Common.Extensions.TaskExtensions.RunInBackground(InitAsync());
    }

    private async Task InitAsync()
    {
        // Subscribing first means live events can come in while the historical loads are still
        // running.
        _subscription = await _wfmProxy.SubscribeToEvents(HandleEvent, HandleError);

        _wfmUsers = await _wfmData.GetAllWfmUser();
        await _wfmData.IsUsersDataReadyTask; //wait until data ready

        // Missions and events load side by side on the thread pool, and each posts its own results
        // to the UI thread.
        await Task.WhenAll(
                Task.Run(async () => await RetrieveAllMissionsAsync()),
                Task.Run(async () => await RetrieveAllEventsAsync())
            );
    }

    private async Task RetrieveAllMissionsAsync()
    {
        var missions = await _wfmData.GetAllWfmMissions();
        OnUiThread(() =>
        {
            Missions.AddRange(missions);
        });
    }

    private async Task RetrieveAllEventsAsync()
    {
        try
        {
            IsBusyEventTab = true;
            var start = DateTime.Now.TimeOfDay;
            //historical events portion in the dispatch window
            var events = await Task.WhenAll((await _wfmProxy.GetLast5DispatchEvents(_wfmUsers.Select(u => u.UserId).ToList()))
                                            .Select(async u => await WfmHelper.SetEventDetails(u)));
            // Logs the elapsed time for the query and the detail lookups, in milliseconds.
            LoggerHelper.Trace("all events query duration--" + (DateTime.Now.TimeOfDay - start).TotalMilliseconds, nameof(RetrieveAllEventsAsync));

            OnUiThread(() =>
            {
                Events.AddRange(events);
            });
        }
        catch (Exception ex)
        {
            // If the query or any detail lookup fails, the error is logged and no historical
            // events are added.
            LoggerHelper.Error(ex, nameof(RetrieveAllEventsAsync));
        }
        finally
        {
            IsBusyEventTab = false;
        }
    }

    private void HandleError(Exception ex)
    {
        LoggerHelper.Error(ex, nameof(HandleError));
    }

    /// <summary>
    /// Runs as an event callback. Errors reported in the response are joined with "---" and logged,
    /// and exceptions thrown while setting details or adding the event are caught and logged.
    /// </summary>
    private async void HandleEvent(GraphQLResponse<Subscription> response)
    {
        if (response is not null)
        {
            if (response.Errors is not null && response.Errors.Any())
            {
                LoggerHelper.Error("Handle Event failed " + string.Join("---", response.Errors?.Select(e => e.Message) ?? []), nameof(HandleEvent));
            }
            else if (response.Data.AllEvent is not null)
            {
                try
                {
                    var vm = await WfmHelper.SetEventDetails(response.Data.AllEvent);
                    // With the setting on, an event is shown only when its creator is one of the
                    // loaded WFM users.
                    if (!_dispatchInfo.ShowWFMUsersOnlyFromContactlist || _wfmUsers.Select(u=>u.UserId).ToList().Contains(vm.CreatedBy))
                        OnUiThread(() => Events.Add(vm));
                }
                catch (Exception ex)
                {
                    LoggerHelper.Error(ex, nameof(HandleEvent));
                }

            }
        }
    }


    protected override void Dispose(bool disposing)
    {
        // Disposing the subscription stops further HandleEvent calls.
        _subscription?.Dispose();
        base.Dispose(disposing);
    }
}
