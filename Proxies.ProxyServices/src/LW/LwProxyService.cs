using GraphQL;
using GraphQL.Client.Http;
using GraphQL.Client.Serializer.Newtonsoft;
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.LW;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Localization;
using Newtonsoft.Json.Linq;
using Prism.Events;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace Proxies.ProxyServices.LW
{
    using System.Composition;
    using IprsHandler;

    [Export(typeof(ILwProxyService))]
    [Shared]
    public class LwProxyService : ThreadAwareBindableBase, ILwProxyService
    {
        private readonly IDispatcherInformationService _infoService;
        private GraphQLHttpClient _client;
        /// <summary>
        /// Completed once, by the first successful login; later logins call TrySetResult again,
        /// which is a no-op, so LoginTask never resets after sign-out.
        /// </summary>
        private readonly TaskCompletionSource<bool> _loginTcs = new TaskCompletionSource<bool>();
        private CancellationTokenSource _refreshTokenCts;
        private const string ExpectedServerVersion = "v1.0.6";
        private string _graphQLUri;
        private bool _isLoggedIn;
        private string _error;
        private string _version;

        public string GraphQLUri
        {
            get => _graphQLUri;
            private set
            {
                if (string.Equals(_graphQLUri, value, StringComparison.Ordinal))
                    return;

                _graphQLUri = value;
                OnPropertyChanged(() => GraphQLUri);
            }
        }

        public bool IsLoggedIn
        {
            get => _isLoggedIn;
            private set
            {
                if (_isLoggedIn == value)
                    return;

                _isLoggedIn = value;
                OnPropertyChanged(() => IsLoggedIn);
            }
        }

        public string Error
        {
            get => _error;
            private set
            {
                if (string.Equals(_error, value, StringComparison.Ordinal))
                    return;

                _error = value;
                OnPropertyChanged(() => Error);
            }
        }

        public string Version
        {
            get => _version;
            private set
            {
                if (string.Equals(_version, value, StringComparison.Ordinal))
                    return;

                _version = value;
                OnPropertyChanged(() => Version);
            }
        }

        public Task<bool> LoginTask { get; }

        [ImportingConstructor]
        public LwProxyService(IEventAggregator es, IDispatcherInformationService info)
        {
            _infoService = info;
            LoginTask = _loginTcs.Task;
            es.GetEvent<PrivilegesUpdated>().Subscribe(OnUpdatePrivileges);
            es.GetEvent<PtxLwAddressArrived>().Subscribe(s => GraphQLUri = s);
            es.GetEvent<Shutdown>().Subscribe(OnShutdown);
        }

        void OnShutdown(DeferralSource obj)
        {
            SignOut();
        }
        void SignOut()
        {
            _refreshTokenCts?.Cancel();
            IsLoggedIn = false;
        }
        /// <summary>
        /// Entry point for connecting: it is async void, so callers cannot await it and every
        /// failure must be caught inside. It does nothing when no address has arrived yet or when
        /// already logged in.
        /// </summary>
        private async void Init()
        {
            if (string.IsNullOrEmpty(GraphQLUri))
            {
                LoggerHelper.Error("lone worker address didn't arrived from server", nameof(Init));
                return;
            }
            // Reset before asking the server, so that a failed or empty version reply leaves this
            // placeholder and the compatibility check below reports a mismatch.
            Version = "0.0.0.0";
            try
            {
                if (!IsLoggedIn)
                {
                    // A fresh client is built on every attempt, which drops any Authorization
                    // header left from an earlier session.
                    _client = new GraphQLHttpClient(GraphQLUri, new NewtonsoftJsonSerializer());
                    
                    // check to see if the version of the server is compatible with MDC2000
                    await GetVersion();
                    
                    // servers version and expected version are not compatible -> notify user but do not hang
                    if (Version != ExpectedServerVersion)
                    {
                        UserInteractionHelper.PushToWindow(new ("lone worker server address " + GraphQLUri + ", version incompatible, server version is "
                            + Version + " but MDC2000 expect version " + ExpectedServerVersion + "." ,
                            "lone worker Login Warning", UserMessageOption.Ok));
                    }
                    // Login still runs after a version mismatch; the warning is informational
                    // only.
                    await Login();
                }
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e, nameof(Init));
            }
        }
        
#if false // dev-only: regenerates the LW schema file with GraphQlClientGenerator; nothing calls it
        public async void GenerateSchemaFile()
        {
            try
            {
                // The schema is fetched with GET against the same address used for queries;
                // nothing is authenticated here, so this works before login.
                var schema = await GraphQlClientGenerator.GraphQlGenerator.RetrieveSchema(HttpMethod.Get, GraphQLUri);
                var code = new GraphQlClientGenerator.GraphQlGenerator(null).GenerateFullClientCSharpFile(schema, "Infrastructure.Common.Interfaces.LW");
                code = GraphQlHelper.ExtractClassesToInterfaces(code);

                // b) Save into a file...
                System.IO.File.WriteAllText("..\\Infrastructure\\Common\\Interfaces\\LW\\GqlApiClientLW.cs", code);
            }
            catch (Exception e)
            {
                LoggerHelper.Error("Error ", e, nameof(GenerateSchemaFile));
            }
        }
#endif

        #region Login Refresh Token

        /// <summary>
        /// Logs in with the stored dispatcher credentials and, on success, stores the token as the
        /// Authorization header and starts the refresh loop. A response without a token leaves
        /// IsLoggedIn unchanged and sets no error.
        /// </summary>
        private async Task Login()
        {
            LoggerHelper.Trace("lone worker login new token, ",  nameof(Login));

            var query = new Infrastructure.Common.Interfaces.LW.MutationQueryBuilder()
                .WithLwUserLogin(
                    new TokenOutputQueryBuilder()
                        .WithAllFields(), 
                        _infoService.StoredDetails.UserSipName, _infoService.StoredDetails.Password, null, ExpectedServerVersion
                 )
                .Build(Formatting.Indented);

            try
            {
                var responseData = await DoMutationAsync(query);
                if (!string.IsNullOrEmpty(responseData?.LwUserLogin?.Token))
                {
                    IsLoggedIn = true;
                    _loginTcs.TrySetResult(true);
                    // The raw token is passed as the header's scheme, with no parameter, so the
                    // header value is the bare token. RefreshTokenAsync and the websocket init
                    // payload read it back from Scheme, so the three places must stay in step.
                    _client.HttpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(responseData.LwUserLogin.Token);
                    Error = string.Empty;
                    LoggerHelper.Debug("lone worker successfully logged in", nameof(Login));

                    // Cancelling the previous source stops any loop started by an earlier login,
                    // so only one refresh loop runs at a time.
                    _refreshTokenCts?.Cancel();
                    _refreshTokenCts = new CancellationTokenSource();
                    // RunLoginRefresh is async void, so this await returns as soon as the loop
                    // reaches its first delay; it does not wait for the loop to end.
                    await Task.Run(() => RunLoginRefresh(_refreshTokenCts.Token), _refreshTokenCts.Token);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.Error("lone worker login fail - " + e, nameof(Login));
            }
        }

        /// <summary>
        /// Keeps the login state in step with the dispatcher's privileges: losing the lone worker
        /// right signs out, gaining it starts Init. Both checks read IsLoggedIn afresh, so a
        /// sign-out followed by a still-present right cannot happen in one call.
        /// </summary>
        private void OnUpdatePrivileges(DispatcherPrivilege obj)
        {
            if (IsLoggedIn && !_infoService.HasLW)
            {
                SignOut();
            }
            if (!IsLoggedIn && _infoService.HasLW)
            {
                Init();
            }
        }

        /// <summary>
        /// Exchanges the current token for a new one. An empty reply marks the session expired and
        /// either logs in again, when the right is still held, or tells the user it was withdrawn.
        /// </summary>
        private async Task RefreshTokenAsync()
        {
            try
            {
                LoggerHelper.Trace("lone worker refresh Token, ", nameof(RefreshTokenAsync));
                var query = new Infrastructure.Common.Interfaces.LW.MutationQueryBuilder()
                    .WithRefreshToken(
                        new RefreshTokenOutputTypeQueryBuilder()
                            .WithAllFields(), 
                        _client.HttpClient.DefaultRequestHeaders.Authorization.Scheme, 
                        null
                    )
                    .Build(Formatting.Indented);;

                var responseData = await DoMutationAsync(query);
                if (!string.IsNullOrEmpty(responseData?.RefreshToken?.NewToken))
                {
                    _client.HttpClient.DefaultRequestHeaders.Authorization =
                        new AuthenticationHeaderValue(responseData.RefreshToken.NewToken);
                    Error = string.Empty;
                    return;
                }

                // Cleared before re-login so that bindings see the logged-out state even if the
                // new login fails.
                IsLoggedIn = false;
                Error = "Token expired";
                LoggerHelper.Error("failed to refresh token. lone worker logged out. ", nameof(RefreshTokenAsync));

                // try re-login (if privileges didn't change)
                if (_infoService.HasLW)
                {
                    // Login cancels this loop's source and starts a new loop, so the loop that
                    // called this ends after the current pass.
                    await Login();
                    return;
                }
                LoggerHelper.Error("can't login after refresh token failed because privileges has changed and no more LW role", nameof(RefreshTokenAsync));
                UserInteractionHelper.ShowInfoMessageAsync("Your privileges have changed and you're no more allowed for Lone Worker", "Error_Lbl".Localize(), UserMessageOption.OkCancel);
            }
            catch (Exception e)
            {
                LoggerHelper.Error($"Failed lone worker refreshToken ", e, nameof(RefreshTokenAsync));
                return;
            }
        }

        /// <summary>
        /// Refreshes the token every 19 minutes until the token is cancelled. Cancellation during
        /// the delay throws TaskCanceledException, which is swallowed so the while check ends the
        /// loop; any other error is logged and the loop keeps going.
        /// </summary>
        private async void RunLoginRefresh(CancellationToken token)
        {
            while (!token.IsCancellationRequested)
            {
                try
                {
                    await Task.Delay(TimeSpan.FromMinutes(19), token);
                    // Checked again after the delay so a sign-out that races the timer does not
                    // send one more refresh.
                    if (!token.IsCancellationRequested)
                        await RefreshTokenAsync();
                }
                catch (TaskCanceledException)
                {
                }
                catch (Exception e)
                {
                    LoggerHelper.Error("Unable to refresh lone worker token", e, nameof(RunLoginRefresh));
                }
            }
        }
        #endregion


        /// <summary>
        /// Reads the first reported server version into Version. An empty list sets Version to
        /// null, and a failed request leaves the placeholder from Init.
        /// </summary>
        private async Task GetVersion()
        {
            var query = new LwAppSchemaQueryBuilder()
                .WithServerVersions(new ApiVersionTypeQueryBuilder()
                        .WithAllFields())
                .Build(Formatting.Indented); ;
            try
            {
                var responseData = await DoQueryAsync(query);
                if (responseData?.ServerVersions != null)
                {
                    Version = responseData.ServerVersions.FirstOrDefault()?.ServerVersion;
                }
            }
            catch (Exception e)
            {
                LoggerHelper.Error("lone worker get-version fail - " + e, nameof(GetVersion));
            }
        }

        /// <summary>
        /// True when every property of the response object is null, meaning the server returned
        /// errors and no data at all. Reflection covers every property, so new schema fields are
        /// included without change.
        /// </summary>
        private bool IsNullData(LwAppSchema data)
        {
            return data == null || data.GetType().GetProperties().All(p => p.GetValue(data) == null);
        }
        private bool IsNullData(Mutation data)
        {
            return data == null || data.GetType().GetProperties().All(p => p.GetValue(data) == null);
        }

        /// <summary>
        /// Sends a query and returns its data, or null on cancellation or exception. GraphQL errors
        /// are shown to the user only when no data came back; with partial data they are only
        /// logged and the data is still returned.
        /// </summary>
        private async Task<LwAppSchema> DoQueryAsync(string query, CancellationToken cT = default)
        {
            try
            {
                // The cast assumes the HTTP client returns its HTTP response type, which carries
                // the status code checked below.
                var response = (GraphQLHttpResponse<LwAppSchema>)await _client.SendQueryAsync<LwAppSchema>(new GraphQLHttpRequest()
                {
                    Query = query
                }, cT).ConfigureAwait(false);

                if (response.Errors?.Any() ?? false)
                {
                    string errorMessage = response.Errors[0].Message;
                    if (IsNullData(response.Data))
                    {
                        UserInteractionHelper.ShowInfoMessageAsync(errorMessage, "LoneWorkerApiError_title".Localize(), UserMessageOption.Ok);
                    }
                    else
                    {
                        LoggerHelper.Error(errorMessage, nameof(DoQueryAsync));
                    }
                }
                else if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    UserInteractionHelper.ShowInfoMessageAsync("WfmApiError_Connection".Localize(), "LoneWorkerApiError_title".Localize(), UserMessageOption.Ok);
                }

                return response.Data;
            }
            catch (TaskCanceledException)
            {
                return null;
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, nameof(DoQueryAsync));
                return null;
            }
        }

        /// <summary>
        /// Same error handling as DoQueryAsync, for mutations; it takes no cancellation token.
        /// </summary>
        private async Task<Mutation> DoMutationAsync(string mutation)
        {
            try
            {
                var response = (GraphQLHttpResponse<Mutation>)await _client.SendMutationAsync<Mutation>(new GraphQLHttpRequest()
                {
                    Query = mutation
                }).ConfigureAwait(false);

                if (response.Errors?.Any() ?? false)
                {
                    string errorMessage = response.Errors[0].Message;
                    if (IsNullData(response.Data))
                    {
                        UserInteractionHelper.ShowInfoMessageAsync(errorMessage, "LoneWorkerApiError_title".Localize(), UserMessageOption.Ok);
                    }
                    else
                    {
                        LoggerHelper.Error(errorMessage, nameof(DoMutationAsync));
                    }
                }
                else if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    UserInteractionHelper.ShowInfoMessageAsync("WfmApiError_Connection".Localize(), "LoneWorkerApiError_title".Localize(), UserMessageOption.Ok);
                }

                return response.Data;
            }
            catch (TaskCanceledException)
            {
                return null;
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, nameof(DoMutationAsync));
                return null;
            }
        }

        public async Task<IProfileType> AddProfile(IProfileType addedProfile)
        {
            var query = new Infrastructure.Common.Interfaces.LW.MutationQueryBuilder()
                .WithAddProfile(
                    new ProfileTypeQueryBuilder().WithAllFields(),
                    addedProfile.Name,
                    addedProfile.OnScreenButton,
                    addedProfile.EmergencyButtonDoublePress,
                    addedProfile.AllowManualDeactivation,
                    addedProfile.PreAlarmTime,
                    noMovement: ToInput(addedProfile.NoMovement),
                    highSpeed: ToInput(addedProfile.HighSpeed),
                    offLine: ToInput(addedProfile.OffLine),
                    noLocation: ToInput(addedProfile.NoLocation),
                    batteryHighTemperature: ToInput(addedProfile.BatteryHighTemperature),
                    noPttIm: ToInput(addedProfile.NoPttIm),
                    iAmOkButton: ToInput(addedProfile.IAmOkButton),
                    nfcScan: ToInput(addedProfile.NfcScan),
                    fingerprintScan: ToInput(addedProfile.FingerprintScan),
                    tiltsShakenDropped: ToInput(addedProfile.TiltsShakenDropped),
                    lowBattery: ToInput(addedProfile.LowBattery),
                    wrongPinCode: ToInput(addedProfile.WrongPinCode),
                    isTracking: addedProfile.IsTracking
                )
                .Build(Formatting.Indented);
            var responseData = await DoMutationAsync(query);
            return responseData?.AddProfile;
        }

        public async Task<IProfileType> UpdateProfile(IProfileType updatedProfile)
        {
            var query = new Infrastructure.Common.Interfaces.LW.MutationQueryBuilder()
                .WithUpdateProfile(
                    new ProfileTypeQueryBuilder()
                        .WithId()
                        .WithName()
                        .WithCreatedAt()
                        .WithOnScreenButton()
                        .WithUpdatedAt()
                        .WithAllowManualDeactivation()
                        .WithNoPttIm(new NoPttImTypeQueryBuilder()
                            .WithAllFields())
                        .WithBatteryHighTemperature(new BatteryHighTemperatureTypeQueryBuilder()
                            .WithTimer()
                            .WithCelsius()
                            .WithIgnoreIfCharging()
                            .WithNumberOfRepetitiveAlarms()
                            .WithIsSelected())
                        .WithHighSpeed(new HighSpeedTypeQueryBuilder()
                            .WithIgnoreIfCharging()
                            .WithNumberOfRepetitiveAlarms()
                            .WithSensitivity()
                            .WithTimer()
                            .WithIsSelected())
                        .WithEmergencyButtonDoublePress()
                        .WithFingerprintScan(new FingerPrintScanTypeQueryBuilder()
                            .WithIsSelected()
                            .WithAttempts()
                            .WithNumberOfRepetitiveAlarms()
                            .WithTimer()
                            .WithValues(new FingerPrintDetailOutputPairQueryBuilder()
                                .WithStatus()
                                .WithValue()))
                        .WithIAmOkButton(new OkButtonTypeQueryBuilder()
                            .WithIsSelected()
                            .WithNumberOfRepetitiveAlarms()
                            .WithTimer())
                        .WithIsTracking()
                        .WithLowBattery(new LowBatteryTypeQueryBuilder()
                            .WithIsSelected()
                            .WithIgnoreIfCharging()
                            .WithLowPercentage()
                            .WithNumberOfRepetitiveAlarms()
                            .WithTimer())
                        .WithNfcScan(new NfcScanTypeQueryBuilder()
                            .WithIsSelected()
                            .WithAttempts()
                            .WithNumberOfRepetitiveAlarms()
                            .WithTimer()
                            .WithValues(new NfcDetailOutputPairQueryBuilder()
                                .WithNfcCode()
                                .WithNfcStatus()))
                        .WithNoLocation(new NoLocationTypeQueryBuilder()
                            .WithIsSelected()
                            .WithIgnoreIfCharging()
                            .WithNoGps()
                            .WithNoWifiCellularLocation()
                            .WithNoWifiCellularLocation()
                            .WithNumberOfRepetitiveAlarms()
                            .WithTimer())
                        .WithOffLine(new OffLineTypeQueryBuilder()
                            .WithIsSelected()
                            .WithNumberOfRepetitiveAlarms()
                            .WithTimer())
                        .WithNoMovement(new NoMovementTypeQueryBuilder()
                            .WithIsSelected()
                            .WithIgnoreIfCharging()
                            .WithNumberOfRepetitiveAlarms()
                            .WithSensitivity()
                            .WithTimer())
                        .WithPreAlarmTime()
                        .WithTiltsShakenDropped(new MovementTypeQueryBuilder()
                            .WithIsSelected()
                            .WithIgnoreIfCharging()
                            .WithNumberOfRepetitiveAlarms()
                            .WithSensitivity()
                            .WithTimer())
                        .WithWrongPinCode(new WrongPinTypeQueryBuilder()
                            .WithIsSelected()
                            .WithAttempts()
                            .WithNumberOfRepetitiveAlarms()
                            .WithPinCode()
                            .WithTimer()),
                    updatedProfile.Id,
                    updatedProfile.OnScreenButton, 
                    updatedProfile.EmergencyButtonDoublePress, 
                    updatedProfile.AllowManualDeactivation, 
                    updatedProfile.PreAlarmTime,
                    noMovement: ToInput(updatedProfile.NoMovement),
                    highSpeed: ToInput(updatedProfile.HighSpeed),
                    offLine: ToInput(updatedProfile.OffLine),
                    noLocation: ToInput(updatedProfile.NoLocation),
                    batteryHighTemperature: ToInput(updatedProfile.BatteryHighTemperature),
                    noPttIm: ToInput(updatedProfile.NoPttIm),
                    iAmOkButton: ToInput(updatedProfile.IAmOkButton),
                    nfcScan: ToInput(updatedProfile.NfcScan),
                    fingerprintScan: ToInput(updatedProfile.FingerprintScan),
                    tiltsShakenDropped: ToInput(updatedProfile.TiltsShakenDropped),
                    lowBattery: ToInput(updatedProfile.LowBattery),
                    wrongPinCode: ToInput(updatedProfile.WrongPinCode),
                    isTracking: updatedProfile.IsTracking
                )
                .Build(Formatting.Indented);
            var responseData = await DoMutationAsync(query);
            return responseData?.UpdateProfile;
        }

        public async Task<IProfileType> DeleteProfile(IProfileType deletedProfile)
        {
            var query = new Infrastructure.Common.Interfaces.LW.MutationQueryBuilder()
                .WithDeleteProfile(
                    new ProfileTypeQueryBuilder()
                        .WithAllFields(),
                    deletedProfile.Id
                )
                .Build(Formatting.Indented);
            var responseData = await DoMutationAsync(query);
            return responseData?.DeleteProfile;
        }

        public async Task<IEnumerable<IProfileType>> GetAllProfileLight()
        {
            var query = new LwAppSchemaQueryBuilder()
                .WithProfiles(new ProfileTypeQueryBuilder().WithAllFields())
                .Build(Formatting.Indented);
            var responseData = await DoQueryAsync(query);

            return responseData?.Profiles;
        }

        /// <summary>
        /// Subscribe to events without having the class "client".
        /// Client must to be dispose when do not need to listen the event
        /// </summary>
        async Task<IDisposable> SubscribeByRequest(GraphQLHttpRequest request, Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            IDisposable subscription = null;
            try
            {
                // The http scheme is turned into ws by text replacement, so https becomes wss; any
                // other "http" in the address is replaced too.
                GraphQLHttpClient clientWebsockets = new GraphQLHttpClient(GraphQLUri.Replace("http", "ws"), new NewtonsoftJsonSerializer());
                // The token is read when the connection is initialised, so it must already be
                // logged in; a null Authorization header throws here and is caught below.
                clientWebsockets.Options.ConfigureWebSocketConnectionInitPayload = _ =>
                    new
                    {
                        payload = new
                        {
                            authToken = _client.HttpClient.DefaultRequestHeaders.Authorization.Scheme
                        }
                    };

                await clientWebsockets.InitializeWebsocketConnection();

                var observableResponse = clientWebsockets.CreateSubscriptionStream<Subscription>(request,
                    ex =>
                    {
                        LoggerHelper.Error(ex, nameof(SubscribeByRequest));
                    });

                subscription = observableResponse.Subscribe(eventHandler, errorHandler);
                return subscription;
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, nameof(SubscribeByRequest));
                // The subscription is only assigned on the last step, so on failure it is still
                // null and this returns null.
                subscription?.Dispose();
                return subscription;
            }
        }

        public async Task<IDisposable> SubscribeToAddProfile(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                var request = new GraphQLHttpRequest()
                {
                    Query = new SubscriptionQueryBuilder()
                        .WithNewProfile(new ProfileTypeQueryBuilder()
                            .WithId()
                            .WithOnScreenButton()
                            .WithName()
                            .WithCreatedAt()
                            .WithUpdatedAt()
                            .WithAllowManualDeactivation()
                            .WithNoPttIm(new NoPttImTypeQueryBuilder()
                                .WithAllFields())
                            .WithBatteryHighTemperature(new BatteryHighTemperatureTypeQueryBuilder()
                                .WithIsSelected()
                                .WithTimer()
                                .WithCelsius()
                                .WithIgnoreIfCharging()
                                .WithNumberOfRepetitiveAlarms())
                            .WithHighSpeed(new HighSpeedTypeQueryBuilder()
                                .WithIsSelected()
                                .WithIgnoreIfCharging()
                                .WithNumberOfRepetitiveAlarms()
                                .WithSensitivity()
                                .WithTimer())
                            .WithEmergencyButtonDoublePress()
                            .WithFingerprintScan(new FingerPrintScanTypeQueryBuilder()
                                .WithIsSelected()
                                .WithAttempts()
                                .WithNumberOfRepetitiveAlarms()
                                .WithTimer()
                                .WithValues(new FingerPrintDetailOutputPairQueryBuilder()
                                    .WithStatus()
                                    .WithValue()))
                            .WithIAmOkButton(new OkButtonTypeQueryBuilder()
                                .WithIsSelected()
                                .WithNumberOfRepetitiveAlarms()
                                .WithTimer())
                            .WithIsTracking()
                            .WithLowBattery(new LowBatteryTypeQueryBuilder()
                                .WithIsSelected()
                                .WithIgnoreIfCharging()
                                .WithLowPercentage()
                                .WithNumberOfRepetitiveAlarms()
                                .WithTimer())
                            .WithNfcScan(new NfcScanTypeQueryBuilder()
                                .WithIsSelected()
                                .WithAttempts()
                                .WithNumberOfRepetitiveAlarms()
                                .WithTimer()
                                .WithValues(new NfcDetailOutputPairQueryBuilder()
                                    .WithNfcCode()
                                    .WithNfcStatus()))
                            .WithNoLocation(new NoLocationTypeQueryBuilder()
                                .WithIsSelected()
                                .WithIgnoreIfCharging()
                                .WithNoGps()
                                .WithNoWifiCellularLocation()
                                .WithNoWifiCellularLocation()
                                .WithNumberOfRepetitiveAlarms()
                                .WithTimer())
                            .WithOffLine(new OffLineTypeQueryBuilder()
                                .WithIsSelected()
                                .WithNumberOfRepetitiveAlarms()
                                .WithTimer())
                            .WithNoMovement(new NoMovementTypeQueryBuilder()
                                .WithIsSelected()
                                .WithIgnoreIfCharging()
                                .WithNumberOfRepetitiveAlarms()
                                .WithSensitivity()
                                .WithTimer())
                            .WithPreAlarmTime()
                            .WithTiltsShakenDropped(new MovementTypeQueryBuilder()
                                .WithIsSelected()
                                .WithIgnoreIfCharging()
                                .WithNumberOfRepetitiveAlarms()
                                .WithSensitivity()
                                .WithTimer())
                            .WithWrongPinCode(new WrongPinTypeQueryBuilder()
                                .WithIsSelected()
                                .WithAttempts()
                                .WithNumberOfRepetitiveAlarms()
                                .WithPinCode()
                                .WithTimer()))
                        .Build(Formatting.Indented)
                };
                return await SubscribeByRequest(request, eventHandler, errorHandler);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, nameof(SubscribeToAddProfile));
                return null;
            }
        }

        public async Task<IDisposable> SubscribeToUpdateProfile(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                var request = new GraphQLHttpRequest()
                {
                    Query = new SubscriptionQueryBuilder()
                        .WithUpdateProfile(new ProfileTypeQueryBuilder()
                            .WithId()
                            .WithName()
                            .WithCreatedAt()
                            .WithUpdatedAt()
                            .WithOnScreenButton()
                            .WithAllowManualDeactivation()
                            .WithNoPttIm(new NoPttImTypeQueryBuilder()
                                .WithAllFields())
                            .WithBatteryHighTemperature(new BatteryHighTemperatureTypeQueryBuilder()
                                .WithIsSelected()
                                .WithTimer()
                                .WithCelsius()
                                .WithIgnoreIfCharging()
                                .WithNumberOfRepetitiveAlarms())
                            .WithHighSpeed(new HighSpeedTypeQueryBuilder()
                                .WithIsSelected()
                                .WithIgnoreIfCharging()
                                .WithNumberOfRepetitiveAlarms()
                                .WithSensitivity()
                                .WithTimer())
                            .WithEmergencyButtonDoublePress()
                            .WithFingerprintScan(new FingerPrintScanTypeQueryBuilder()
                                .WithIsSelected()
                                .WithAttempts()
                                .WithNumberOfRepetitiveAlarms()
                                .WithTimer()
                                .WithValues(new FingerPrintDetailOutputPairQueryBuilder()
                                    .WithStatus()
                                    .WithValue()))
                            .WithIAmOkButton(new OkButtonTypeQueryBuilder()
                                .WithIsSelected()
                                .WithNumberOfRepetitiveAlarms()
                                .WithTimer())
                            .WithIsTracking()
                            .WithLowBattery(new LowBatteryTypeQueryBuilder()
                                .WithIsSelected()
                                .WithIgnoreIfCharging()
                                .WithLowPercentage()
                                .WithNumberOfRepetitiveAlarms()
                                .WithTimer())
                            .WithNfcScan(new NfcScanTypeQueryBuilder()
                                .WithIsSelected()
                                .WithAttempts()
                                .WithNumberOfRepetitiveAlarms()
                                .WithTimer()
                                .WithValues(new NfcDetailOutputPairQueryBuilder()
                                    .WithNfcCode()
                                    .WithNfcStatus()))
                            .WithNoLocation(new NoLocationTypeQueryBuilder()
                                .WithIsSelected()
                                .WithIgnoreIfCharging()
                                .WithNoGps()
                                .WithNoWifiCellularLocation()
                                .WithNoWifiCellularLocation()
                                .WithNumberOfRepetitiveAlarms()
                                .WithTimer())
                            .WithOffLine(new OffLineTypeQueryBuilder()
                                .WithIsSelected()
                                .WithNumberOfRepetitiveAlarms()
                                .WithTimer())
                            .WithNoMovement(new NoMovementTypeQueryBuilder()
                                .WithIsSelected()
                                .WithIgnoreIfCharging()
                                .WithNumberOfRepetitiveAlarms()
                                .WithSensitivity()
                                .WithTimer())
                            .WithPreAlarmTime()
                            .WithTiltsShakenDropped(new MovementTypeQueryBuilder()
                                .WithIsSelected()
                                .WithIgnoreIfCharging()
                                .WithNumberOfRepetitiveAlarms()
                                .WithSensitivity()
                                .WithTimer())
                            .WithWrongPinCode(new WrongPinTypeQueryBuilder()
                                .WithIsSelected()
                                .WithAttempts()
                                .WithNumberOfRepetitiveAlarms()
                                .WithPinCode()
                                .WithTimer()))
                        .Build(Formatting.Indented)
                };
                return await SubscribeByRequest(request, eventHandler, errorHandler);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, nameof(SubscribeToUpdateProfile));
                return null;
            }
        }

        public async Task<IDisposable> SubscribeToDeleteProfile(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                var request = new GraphQLHttpRequest()
                {
                    Query = new SubscriptionQueryBuilder()
                        .WithDeleteProfile(new ProfileTypeQueryBuilder().WithId())
                        .Build(Formatting.Indented)
                };
                return await SubscribeByRequest(request, eventHandler, errorHandler);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, nameof(SubscribeToDeleteProfile));
                return null;
            }
        }

        public async Task<IDisposable> SubscribeToAddProfileAssignment(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                var request = new GraphQLHttpRequest()
                {
                    Query = new SubscriptionQueryBuilder()
                        .WithNewProfileAssignment(new ProfileAssignmentTypeQueryBuilder()
                            .WithCreatedAt()
                            .WithId()
                            .WithOrgId()
                            .WithUser(new LoneWorkerUserTypeQueryBuilder()
                                .WithName()
                                .WithUserId())
                            .WithProfile(new ProfileTypeQueryBuilder()
                                .WithAllFields())
                            .WithProfileId()
                            .WithUserId())
                        .Build(Formatting.Indented)
                };
                return await SubscribeByRequest(request, eventHandler, errorHandler);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, nameof(SubscribeToAddProfileAssignment));
                return null;
            }
        }

        public async Task<IDisposable> SubscribeToUpdateProfileAssignment(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                var request = new GraphQLHttpRequest()
                {
                    Query = new SubscriptionQueryBuilder()
                        .WithUpdateProfileAssignment(new ProfileAssignmentTypeQueryBuilder()
                            .WithCreatedAt()
                            .WithId()
                            .WithOrgId()
                            .WithProfile(new ProfileTypeQueryBuilder()
                                .WithAllFields())
                            .WithProfileId()
                            .WithUserId()
                            .WithUser(new LoneWorkerUserTypeQueryBuilder()
                                .WithName()
                                .WithUserId()))
                        .Build(Formatting.Indented)
                };
                return await SubscribeByRequest(request, eventHandler, errorHandler);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, nameof(SubscribeToUpdateProfileAssignment));
                return null;
            }
        }

        public async Task<IDisposable> SubscribeToDeleteProfileAssignment(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                var request = new GraphQLHttpRequest()
                {
                    Query = new SubscriptionQueryBuilder()
                        .WithDeleteProfileAssignment(new ProfileAssignmentTypeQueryBuilder()
                            .WithCreatedAt()
                            .WithId()
                            .WithOrgId()
                            .WithProfile(new ProfileTypeQueryBuilder()
                                .WithAllFields())
                            .WithProfileId()
                            .WithUserId()
                            .WithUser(new LoneWorkerUserTypeQueryBuilder()
                                .WithName()
                                .WithUserId()))
                        .Build(Formatting.Indented)
                };
                return await SubscribeByRequest(request, eventHandler, errorHandler);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, nameof(SubscribeToDeleteProfileAssignment));
                return null;
            }
        }

        public async Task<IProfileAssignmentType> AddProfileAssignment(string userId, object profileId)
        {
            var query = new Infrastructure.Common.Interfaces.LW.MutationQueryBuilder()
                .WithAddProfileAssignment(
                    new ProfileAssignmentTypeQueryBuilder().WithAllFields(), userId, profileId
                )
                .Build(Formatting.Indented);
            var responseData = await DoMutationAsync(query);
            return responseData?.AddProfileAssignment;
        }

        public async Task<IEnumerable<IProfileAssignmentType>> DeleteProfileAssignment(ICollection<string> userIds, object profileId)
        {
            // The user id list is sent as a declared query variable of type [String], so it must
            // be both passed to the field and registered on the builder.
            var userIdsArg = new Infrastructure.Common.Interfaces.WFM.GraphQlQueryParameter<IEnumerable<string>>("user_id", "[String]", userIds);
            var query = new Infrastructure.Common.Interfaces.LW.MutationQueryBuilder()
                .WithDeleteProfileAssignment(
                    new ProfileAssignmentTypeQueryBuilder().WithAllFields(), profileId, userIdsArg)
                .WithParameter(userIdsArg)
                .Build(Formatting.Indented);
            var responseData = await DoMutationAsync(query);
            return responseData?.DeleteProfileAssignment;
        }

        public async Task<IEnumerable<IProfileAssignmentType>> GetAllProfileAssignmentLight()
        {
            var query = new LwAppSchemaQueryBuilder()
                .WithProfileAssignments(new ProfileAssignmentTypeQueryBuilder().WithAllFields())
                .Build(Formatting.Indented);
            var responseData = await DoQueryAsync(query);

            return responseData?.ProfileAssignments;
        }

        /// <summary>
        /// Asks for five events; the final true is a positional flag of the generated builder.
        /// </summary>
        public async Task<IEnumerable<IEventType>> GetLast5Events()
        {
            var query = new LwAppSchemaQueryBuilder()
                .WithEvents(new EventTypeQueryBuilder().WithAllFields(), null, null, null, 5, null, true)
                .Build(Formatting.Indented);
            var responseData = await DoQueryAsync(query);
            return responseData?.Events;
        }

        /// <summary>
        /// Both bounds are converted to UTC and written in round-trip ISO 8601 form, for example
        /// 2024-03-01 14:00 local at UTC+2 becomes 2024-03-01T12:00:00.0000000Z.
        /// </summary>
        public async Task<IEnumerable<IEventType>> GetEventsLightFieldsFiltered(DateTime startTime, DateTime endTime)
        {
            var startIso = startTime.ToUniversalTime().ToString("O");
            var endIso = endTime.ToUniversalTime().ToString("O");
            var query = new LwAppSchemaQueryBuilder()
                .WithEvents(new EventTypeQueryBuilder()
                    .WithName()
                    .WithUserId()
                    .WithSosId()
                    .WithActions(new ActionsTypeQueryBuilder()
                        .WithBy()
                        .WithTime()
                        .WithTypeNum())
                    .WithCreatedAt()
                    .WithEventEnum()
                    .WithIsOpenEvent()
                    .WithUserId(), null, startIso, endIso)
                .Build(Formatting.Indented);
            var responseData = await DoQueryAsync(query);
            return responseData?.Events;
        }

        public async Task<IDisposable> SubscribeToEvents(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                var request = new GraphQLHttpRequest()
                {
                    Query = new SubscriptionQueryBuilder()
                        .WithNewEvent(new EventTypeQueryBuilder()
                            .WithAllFields())
                        .Build(Formatting.Indented)
                };
                return await SubscribeByRequest(request, eventHandler, errorHandler);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, nameof(SubscribeToEvents));
                return null;
            }
        }

        public async Task<IDisposable> SubscribeToEventAction(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler)
        {
            try
            {
                var request = new GraphQLHttpRequest()
                {
                    Query = new SubscriptionQueryBuilder()
                        .WithEventAction(new EventActionTypeQueryBuilder().WithAllFields())
                        .Build(Formatting.Indented)
                };
                return await SubscribeByRequest(request, eventHandler, errorHandler);
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, nameof(SubscribeToEventAction));
                return null;
            }
        }

        /// <summary>
        /// Only the user id and event kind are sent; every other argument of the mutation is left
        /// null.
        /// </summary>
        public async Task<IEventType> AddEvent(IEventType eventType)
        {
            var query = new Infrastructure.Common.Interfaces.LW.MutationQueryBuilder()
                .WithAddEvent(
                    new EventTypeQueryBuilder().WithName().WithUserId().WithSosId().WithActions(new ActionsTypeQueryBuilder()
                        .WithBy().WithTime().WithTypeNum()).WithCreatedAt().WithEventEnum().WithIsOpenEvent().WithUserId(),
                    eventType.UserId,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    eventType.EventEnum)
                .Build(Formatting.Indented);
            var responseData = await DoMutationAsync(query);
            return responseData?.AddEvent;
        }

        public async Task<IEventType> UpdateEvent(decimal sosId, EventEnumType operation)
        {
            var query = new Infrastructure.Common.Interfaces.LW.MutationQueryBuilder()
                .WithUpdateEvent(
                    new EventTypeQueryBuilder()
                        .WithName().WithUserId().WithSosId().WithActions(new ActionsTypeQueryBuilder().WithBy()
                        .WithTime().WithTypeNum()).WithCreatedAt().WithEventEnum().WithIsOpenEvent().WithUserId(),
                    sosId, operation)
                .Build(Formatting.Indented);
            var responseData = await DoMutationAsync(query);
            return responseData?.UpdateEvent;
        }

        public async Task<IEnumerable<ILoneWorkerUserType>> GetAllLwUsersLight()
        {
            var query = new LwAppSchemaQueryBuilder()
                .WithLoneWorkerUsers(new LoneWorkerUserTypeQueryBuilder().WithId().WithName().WithCreatedAt().WithCurrentToken().WithDeviceFullName()
                    .WithTypeName().WithUserId().WithPhoneNumber()
                    )
                .Build(Formatting.Indented);
            var responseData = await DoQueryAsync(query);


            return responseData?.LoneWorkerUsers;
        }

        /// <summary>
        /// The ToInput overloads copy a profile setting into its mutation input type, returning
        /// null for a null setting so the argument is left out. Each copies only the fields listed;
        /// for example LowBattery and BatteryHighTemperature carry no Timer and NfcScan and
        /// FingerprintScan carry no Values.
        /// </summary>
        public static FingerPrintScanInputType ToInput(FingerPrintScanType input)
        {
            if (input == null)
            {
                return null;
            }
            return new FingerPrintScanInputType()
            {
                Attempts = input.Attempts,
                IsSelected = input.IsSelected,
                NumberOfRepetitiveAlarms = input.NumberOfRepetitiveAlarms,
                Timer = input.Timer
            };
        }

        public static NoPttImInputType ToInput(NoPttImType input)
        {
            if (input == null)
            {
                return null;
            }
            return new NoPttImInputType()
            {
                NumberOfRepetitiveAlarms = input.NumberOfRepetitiveAlarms,
                IsSelected = input.IsSelected,
                Timer = input.Timer,
                MinPttBurstLength = input.MinPttBurstLength
            };
        }

        public static WrongPinInputType ToInput(WrongPinType input)
        {
            if (input == null)
            {
                return null;
            }
            return new WrongPinInputType()
            {
                IsSelected = input.IsSelected,
                Timer = input.Timer,
                Attempts = input.Attempts,
                PinCode = input.PinCode,
                NumberOfRepetitiveAlarms = input.NumberOfRepetitiveAlarms
            };
        }

        public static MovementInputType ToInput(MovementType input)
        {
            if (input == null)
            {
                return null;
            }
            return new MovementInputType()
            {
                IsSelected = input.IsSelected,
                Timer = input.Timer,
                NumberOfRepetitiveAlarms = input.NumberOfRepetitiveAlarms,
                IgnoreIfCharging = input.IgnoreIfCharging,
                Sensitivity = input.Sensitivity,
            };
        }

        public static NoMovementInputType ToInput(NoMovementType input)
        {
            if (input == null)
            {
                return null;
            }
            return new NoMovementInputType()
            {
                NumberOfRepetitiveAlarms = input.NumberOfRepetitiveAlarms,
                IsSelected = input.IsSelected,
                IgnoreIfCharging = input.IgnoreIfCharging,
                Sensitivity = input.Sensitivity,
                Timer = input.Timer
            };
        }

        public static HighSpeedInputType ToInput(HighSpeedType input)
        {
            if (input == null)
            {
                return null;
            }
            return new HighSpeedInputType()
            {
                NumberOfRepetitiveAlarms = input.NumberOfRepetitiveAlarms,
                IgnoreIfCharging = input.IgnoreIfCharging,
                IsSelected = input.IsSelected,
                Sensitivity = input.Sensitivity,
                Timer = input.Timer,
                HighSpeed = input.HighSpeed
            };
        }

        public static OffLineInputType ToInput(OffLineType input)
        {
            if (input == null)
            {
                return null;
            }
            return new OffLineInputType()
            {
                NumberOfRepetitiveAlarms = input.NumberOfRepetitiveAlarms,
                IsSelected = input.IsSelected,
                Timer = input.Timer
            };
        }

        public static NoLocationInputType ToInput(NoLocationType input)
        {
            if (input == null)
            {
                return null;
            }
            return new NoLocationInputType()
            {
                NumberOfRepetitiveAlarms = input.NumberOfRepetitiveAlarms,
                IsSelected = input.IsSelected,
                Timer = input.Timer,
                IgnoreIfCharging = input.IgnoreIfCharging,
                NoGps = input.NoGps,
                NoWifiCellularLocation = input.NoWifiCellularLocation
            };
        }

        public static LowBatteryInputType ToInput(LowBatteryType input)
        {
            if (input == null)
            {
                return null;
            }
            return new LowBatteryInputType()
            {
                NumberOfRepetitiveAlarms = input.NumberOfRepetitiveAlarms,
                IgnoreIfCharging = input.IgnoreIfCharging,
                IsSelected = input.IsSelected,
                LowPercentage = input.LowPercentage
            };
        }

        public static BatteryHighTemperatureInputType ToInput(BatteryHighTemperatureType input)
        {
            if (input == null)
            {
                return null;
            }
            return new BatteryHighTemperatureInputType()
            {
                NumberOfRepetitiveAlarms = input.NumberOfRepetitiveAlarms,
                IgnoreIfCharging = input.IgnoreIfCharging,
                IsSelected = input.IsSelected,
                Celsius = input.Celsius
            };
        }

        public static OkButtonInputType ToInput(OkButtonType input)
        {
            if (input == null)
            {
                return null;
            }
            return new OkButtonInputType()
            {
                NumberOfRepetitiveAlarms = input.NumberOfRepetitiveAlarms,
                IsSelected = input.IsSelected,
                Timer = input.Timer
            };
        }

        public static NfcScanInputType ToInput(NfcScanType input)
        {
            if (input == null)
            {
                return null;
            }
            return new NfcScanInputType()
            {
                NumberOfRepetitiveAlarms = input.NumberOfRepetitiveAlarms,
                IsSelected = input.IsSelected,
                Timer = input.Timer,
                Attempts = input.Attempts
            };
        }
    }
}
