/*
 * Backs the events window. On construction it subscribes to live events from the proxy, then loads
 * lone-worker users, then the most recent events, adding each event to Events on the UI thread. A
 * loaded or pushed event takes the matching user's name only if Users is already filled.
 * IsBusyEventTab is true only while the initial event load runs, and disposal releases the
 * subscription.
 */
using BusinessModules.LoneWorker.Service;
using CommonServiceLocator;
using Infrastructure.Common;
using Infrastructure.Common.Extensions;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.LW;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace BusinessModules.LoneWorker.ViewModels;

public class LwEventsWindowViewModel : BaseViewModel
{
    /// <summary>
    /// Handle returned by SubscribeToEvents and released in Dispose.
    /// </summary>
    private IDisposable? _subscription;

    private readonly ILwProxyService _lwProxy;
    private bool _isBusyEventTab;

    public bool IsBusyEventTab
    {
        get => _isBusyEventTab;
        set
        {
            if(_isBusyEventTab == value)
                return;
            _isBusyEventTab = value;
            OnPropertyChanged(nameof (IsBusyEventTab));
        }
    }
    private LwDataProviderService _lwData;
    public LwDataProviderService LwData
    {
        get => _lwData;
        set
        {
            if(Equals(_lwData, value))
                return;
            _lwData = value;
            OnPropertyChanged(nameof (LwData));
        }
    }
    public ObservableCollection<EventTypeViewModel> Events { get; } = new ();
    private ObservableCollection<UserTypeViewModel>? _users;

    public LwEventsWindowViewModel(ILwProxyService lwProxy)
    {
        _lwProxy = lwProxy;
        // Resolved through the service locator rather than passed in like the proxy.
        LwData =  ServiceLocator.Current.GetInstance<LwDataProviderService>();
        // InitAsync is started but not awaited, so the window can appear before the subscription
        // and the loads have finished.
        InitAsync().RunInBackground();
    }

    private async Task InitAsync()
    {
        // Subscribing before the loads means events pushed while loading arrive through
        // HandleEvent.
        _subscription = await _lwProxy.SubscribeToEvents(HandleEvent, HandleError);
        // Users are awaited before events so that the event load can look names up in _users; if
        // _users is still null, events are added unchanged.
        await Task.Run(RetrieveAllUsersAsync);
        await Task.Run(RetrieveAllEventsAsync);
    }

    private async Task RetrieveAllUsersAsync()
    {
        Users = await LwData.GetAllLoneWorkerUsers();
    }

    private async Task RetrieveAllEventsAsync()
    {
        IsBusyEventTab = true;
        try
        {
            var start = DateTime.Now.TimeOfDay;
            // Each fetched event is wrapped in an already completed task, so WhenAll only gathers
            // the view models into an array in their original order.
            var events =
                await Task.WhenAll(
                    from u in await _lwProxy.GetLast5Events()
                    select Task.FromResult(new EventTypeViewModel(u))
                );
            LoggerHelper.Trace("all events query duration--" + (DateTime.Now.TimeOfDay - start).TotalMilliseconds, "RetrieveAllEventsAsync");

                if (_users is not null)
                {
                    foreach (var e in events)
                    {
                        // The first user whose UserId equals the event's gives the name; for
                        // example, two users with UserId 7 means the earlier one wins, and no
                        // match leaves the event's own name.
                        var name = _users?.FirstOrDefault(u => u.UserId.Equals(e?.UserId))?.Name;
                        if (name is not null && e != null)
                            e.Name = name;
                        // Events is bound to the view, so each add is marshalled onto the UI
                        // thread.
                        ThreadAwareBindableBase.OnUiThread(() => Events.Add(e));
                    }
                }
                else
                    ThreadAwareBindableBase.OnUiThread(() => Events.AddRange(events!));
        }
        catch (Exception e)
        {
            // Failures are logged and swallowed, so Events keeps whatever was added before the
            // exception.
            LoggerHelper.Error(e, "RetrieveAllEventsAsync");
        }
        finally
        {
            // Runs on success and failure alike, so the busy flag never stays set.
            IsBusyEventTab = false;
        }
    }

    private void HandleError(Exception ex)
    {
        LoggerHelper.Error(ex, "HandleError");
    }

    private void HandleEvent(GraphQL.GraphQLResponse<Subscription> response)
    {
        if (response == null) return;

        // A response carrying errors is logged with its messages joined by "---" and then dropped
        // without touching Events.
        if (response.Errors != null && response.Errors.Any())
        {
            LoggerHelper.Error("Handle Event failed " + string.Join("---", response.Errors?.Select(e => e.Message) ?? Array.Empty<string>()), "HandleEvent");
            return;
        }

        // Only EventType payloads are handled; the name is set on the model before it is wrapped
        // and added.
        if (response.Data.NewEvent is EventType se)
        {
            var name = _users?.FirstOrDefault(u => u.UserId.Equals(se.UserId))?.Name;
            if (name is not null)
                se.Name = name;
            ThreadAwareBindableBase.OnUiThread(() => Events.Add(new EventTypeViewModel(se)));
        }
    }

    protected override void Dispose(bool disposing)
    {
        _subscription?.Dispose(); 
        base.Dispose(disposing);
    }

    public ObservableCollection<UserTypeViewModel>? Users
    {
        get => _users;
        set
        {
            if(Equals(Users, value))
                return;
            _users = value;
            OnPropertyChanged(nameof (Users));
        }
    }
}
