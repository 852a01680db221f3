/*
 * Connects the application to an archive server over HTTP and turns its replies into typed
 * results. An address event starts InitProxyAsync, which sets BaseAddress, logs in and completes
 * _loginTcs. Public calls that need the server await that task first, so calls made before the
 * first login wait instead of failing. Requests go through GetAsync or TrySendAsync, which turn
 * failures into null or default, and then to SendAsync. SendAsync adds the api_key token, signs in
 * again once on a 401 and reads the body according to the requested type. After each login a
 * background loop keeps _token current until sign-out or the next login.
 */
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Archiver;
using Infrastructure.Common.Interfaces.Chat;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.SOS;
using Infrastructure.Common.UIControls.MapLayers;
using Newtonsoft.Json;
using Prism.Events;
using Proxies.ProxyServices.SOS.Objects;
using System;
using System.Collections.Generic;
using System.Composition;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Proxies.ProxyServices.Archive
{
    /// <summary>
    /// REST client of the archive server (SOS, IM and GPS history, map layers, IM files, branding info).
    /// The address comes from PtxArchiverAddressArrived, else from the stored site; the token from the
    /// login goes as api_key on every other call and is renewed every ten minutes.
    /// </summary>
    [Export(typeof(IArchiveService)), Shared]
    public partial class ArchiveProxyService : IArchiveService
    {
        /// <summary>
        /// The values are powers of two, so they combine; for example CompanyName | SplashImage is
        /// 5.
        /// </summary>
        [Flags]
        public enum BrandingChanges : uint
        {
            None = 0,
            CompanyName = 1,
            LogoImage = 2,
            SplashImage = 4,
            CompanyNameImage = 8
        }

        /// <summary>
        /// Name of the local folder, resolved by AccessControlHelper.GetLocalFolder, where
        /// downloaded map layers are saved.
        /// </summary>
        private const string KmlFiles = "KmlFiles";
        /// <summary>
        /// One static client serves every request; it has no base address, so each request carries
        /// its full URI.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();
        private readonly IDispatcherInformationService _infoService;
        private readonly IEventAggregator _es;
        /// <summary>
        /// Starts uncompleted, so callers awaiting it wait for the first login; its result tells
        /// them whether requests may be sent.
        /// </summary>
        private TaskCompletionSource<bool> _loginTcs = new TaskCompletionSource<bool>();
        /// <summary>
        /// Cancels the refresh loop started by the previous successful login.
        /// </summary>
        private CancellationTokenSource _cts;
        /// <summary>
        /// Null until a login succeeds; SendAsync then sends an empty api_key.
        /// </summary>
        private string _token;

        [ImportingConstructor]
        public ArchiveProxyService(IDispatcherInformationService dis, IEventAggregator es)
        {
            _infoService = dis;
            _es = es;
            // A new address starts a login, an info change rereads the client info, and shutdown
            // stops the token refresh.
            es.GetEvent<PtxArchiverAddressArrived>().Subscribe(InitProxyAsync);
            es.GetEvent<PtxArchivedInfoChanged>().Subscribe(async type => await ReadMyArchivedInfoAsync());
            es.GetEvent<Shutdown>().Subscribe(obj => SignOut());
        }

        public string BaseAddress { get; private set; }
        public bool IsLoggedIn { get; private set; }
        public string Error { get; private set; } = string.Empty;
        public string Version { get; private set; }
        public IMyArchivedInfo MyArchivedInfo { get; private set; }

        private async void InitProxyAsync(string uriFromIprs)
        {
            // A null or empty address from the event falls back to the stored site, and a null
            // site value becomes an empty string.
            var address = (string.IsNullOrEmpty(uriFromIprs) ? _infoService.StoredDetails.Site.ArchiveServer : uriFromIprs) ?? string.Empty;
            BaseAddress = address.StartsWith("http", StringComparison.OrdinalIgnoreCase) ? address : "http://" + address;
            LoggerHelper.Trace("archive address: " + BaseAddress);
            // Only a completed source is replaced. A pending one, such as the first one, is
            // reused, so callers already waiting on it receive this login's result.
            if (_loginTcs.Task.IsCompleted)
            {
                _loginTcs = new TaskCompletionSource<bool>();
            }
            var loggedIn = await LoginAsync();
            _es.GetEvent<ArchiveLoggedInChanged>().Publish(loggedIn);
            // TrySetResult does not throw if another init has already completed this same source.
            _loginTcs.TrySetResult(loggedIn);
        }

        private async Task<bool> LoginAsync()
        {
            try
            {
                var form = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("username", _infoService.StoredDetails.UserSipName),
                    new KeyValuePair<string, string>("password", _infoService.StoredDetails.Password)
                });
                // With auth false no api_key is sent, and a 401 here cannot loop back into
                // LoginAsync.
                var response = await SendAsync<ArchiverLoginResponse>(HttpMethod.Post, "/api/login", form, false);
                // A null response or a missing token counts as a failed login; Error takes the
                // server's status text.
                if (string.IsNullOrEmpty(response?.Token))
                {
                    Error = response?.Status;
                    IsLoggedIn = false;
                    return false;
                }
                _token = response.Token;
                IsLoggedIn = true;
                Error = string.Empty;
                Version = (await SendAsync<ArchiveVersionResponse>(HttpMethod.Get, "/api/version", null, false))?.Version;
                await ReadMyArchivedInfoAsync();
                // Cancels the previous refresh loop before starting a new one, so the old loop
                // stops at its next delay.
                _cts?.Cancel();
                _cts = new CancellationTokenSource();
                // Not awaited; the loop runs in the background until its token is cancelled.
                RunLoginRefresh(_cts.Token);
                return true;
            }
            catch (Exception e)
            {
                LoggerHelper.Error("archive login failed", e);
                Error = e.Message;
                IsLoggedIn = false;
                return false;
            }
        }

        private async void RunLoginRefresh(CancellationToken token)
        {
            // The TaskCanceledException raised by a cancelled delay is swallowed, and this
            // condition then ends the loop.
            while (!token.IsCancellationRequested)
            {
                try
                {
                    await Task.Delay(TimeSpan.FromMinutes(10), token);
                    // If this returns 401, SendAsync calls LoginAsync, which cancels this loop's
                    // source and starts a new loop.
                    var response = await SendAsync<ArchiveRefreshTokenResponse>(HttpMethod.Get, "/api/refreshtoken", null);
                    // An empty new token keeps the current one.
                    if (!string.IsNullOrEmpty(response?.NewToken))
                    {
                        _token = response.NewToken;
                    }
                }
                catch (TaskCanceledException)
                {
                }
                catch (Exception e)
                {
                    // Other failures are only logged; the loop waits another ten minutes and tries
                    // again.
                    LoggerHelper.Error("Unable to refresh archive token", e);
                }
            }
        }

        private void SignOut()
        {
            // Only the refresh stops; _token and _loginTcs stay as they are.
            _cts?.Cancel();
            IsLoggedIn = false;
        }

        private async Task ReadMyArchivedInfoAsync()
        {
            try
            {
                // On failure MyArchivedInfo keeps its previous value.
                MyArchivedInfo = await SendAsync<MyArchivedInfoResponse>(HttpMethod.Get, "/api/clientinfo/my", null);
            }
            catch (Exception e)
            {
                LoggerHelper.Error("archive client info failed", e);
            }
        }

        public async Task<List<ISosRecord>> GetSosHistoryAsync(DateTime startDate, DateTime endDate)
            => (await GetAsync<List<SosRecordFromJson>>("/api/sos/history", Range(startDate, endDate)))?.Cast<ISosRecord>().ToList();

        public async Task<List<ISosRecord>> GetOpenSos()
            => (await GetAsync<List<SosRecordFromJson>>("/api/sos/open"))?.Cast<ISosRecord>().ToList();

        public async Task<List<IIMArchiveRecord>> GetIMHistoryAsync(DateTime startDate, DateTime endDate)
            => (await GetAsync<List<IMArchiveRecordResponse>>("/api/im/history", Range(startDate, endDate)))?.Cast<IIMArchiveRecord>().ToList();

        public Task<List<GpsPosition>> GetGpsHistoryAsync(ulong userId, DateTime startTime, DateTime endTime)
            => GetAsync<List<GpsPosition>>("/api/gps/history/" + userId, Range(startTime, endTime));

        /// <summary>
        /// The last stored position of the user is published as GpsPositionArrived.
        /// </summary>
        public async void GetImmediateGpsData(IContact user)
        {
            var position = await GetAsync<List<GpsPosition>>("/api/gps/last/" + user.ID);
            // Only the first returned position is published.
            if (position?.Count > 0)
            {
                _es.GetEvent<GpsPositionArrived>().Publish((user, position[0]));
            }
        }

        public async Task SetClientInfo(IContactArchivableInfo info)
        {
            // When the login failed nothing is sent; a failed post is logged by TrySendAsync and
            // ignored.
            if (await _loginTcs.Task)
            {
                await TrySendAsync<string>(HttpMethod.Post, "/api/clientinfo", Json(info));
            }
        }

        public async Task<List<string>> GetMapLayers()
            => (await GetAsync<List<GetLayerIdsResponse>>("/api/maplayers"))?.Select(l => l.Id).ToList() ?? new List<string>();

        public async Task<string> UploadMapLayer(string filePath)
        {
            if (!await _loginTcs.Task)
                return string.Empty;
            // FileContent reads the file before TrySendAsync runs, so a read error reaches the
            // caller instead of producing an empty result.
            var response = await TrySendAsync<UploadMapLayerResponse>(HttpMethod.Post, "/api/maplayers", FileContent(filePath));
            return response?.MapLayers?.FirstOrDefault()?.Id ?? string.Empty;
        }

        /// <summary>
        /// The layer is kept in the local KmlFiles folder under its id, where the map layer provider looks first.
        /// </summary>
        public async Task<KmlFile> DownloadMapLayer(string id)
        {
            // With T as string, the raw body is returned without JSON parsing.
            var text = await GetAsync<string>("/api/maplayers/" + id);
            if (string.IsNullOrEmpty(text))
                return null;
            // The text must be well-formed XML; the file is saved under the bare id, with no
            // extension.
            var xDocument = XDocument.Parse(text);
            xDocument.Save(Path.Combine(AccessControlHelper.GetLocalFolder(KmlFiles), id));
            return new KmlFile(id, xDocument);
        }

        public async Task<bool> DeleteMapLayer(string id)
            => await _loginTcs.Task && await TrySendAsync<string>(HttpMethod.Delete, "/api/maplayers/" + id, null) != null;

        public async Task<bool> DownloadImImageFile(IImFileInfo imageInfo)
        {
            var quality = imageInfo.TakeHighQuality ? "high" : "low";
            var bytes = await GetAsync<byte[]>("/api/im/file/" + imageInfo.ArchiverKey, "quality=" + quality);
            if (bytes == null)
                return false;
            // Overwrites any file already at LocalPath.
            File.WriteAllBytes(imageInfo.LocalPath, bytes);
            return true;
        }

        public async Task<string> UploadImImageFile(IImFileInfo imageInfo, ulong receiverId)
        {
            if (!await _loginTcs.Task)
                return string.Empty;
            var content = FileContent(imageInfo.LocalPath);
            // The receiver id travels as a separate form field next to the file.
            content.Add(new StringContent(receiverId.ToString()), "receiver_id");
            var response = await TrySendAsync<UploadFileResponse>(HttpMethod.Post, "/api/im/file", content);
            return response?.ImageKey ?? string.Empty;
        }

        private static string Range(DateTime from, DateTime to)
            => $"from={Uri.EscapeDataString(from.ToUniversalTime().ToString("o"))}&to={Uri.EscapeDataString(to.ToUniversalTime().ToString("o"))}";

        private static HttpContent Json(object value)
            => new StringContent(JsonConvert.SerializeObject(value), Encoding.UTF8, "application/json");

        private static MultipartFormDataContent FileContent(string filePath)
            => new MultipartFormDataContent { { new ByteArrayContent(File.ReadAllBytes(filePath)), "file", Path.GetFileName(filePath) } };

        /// <summary>
        /// Waits for the login; null when not logged in or the call fails.
        /// </summary>
        private async Task<T> GetAsync<T>(string path, string query = null)
            => await _loginTcs.Task ? await TrySendAsync<T>(HttpMethod.Get, path, null, query) : default;

        private async Task<T> TrySendAsync<T>(HttpMethod method, string path, HttpContent content, string query = null)
        {
            try
            {
                // Authenticated call; any exception, including a non-success status, is logged and
                // turned into default.
                return await SendAsync<T>(method, path, content, true, query);
            }
            catch (Exception e)
            {
                LoggerHelper.Error($"archive request {path} failed", e);
                return default;
            }
        }

        /// <summary>
        /// A 401 signs in once again and repeats the request with the new token.
        /// </summary>
        private async Task<T> SendAsync<T>(HttpMethod method, string path, HttpContent content, bool auth = true, string query = null, bool retry = true)
        {
            // Keeps the host and port of BaseAddress and replaces the path. Null query parts are
            // dropped: token "a b" with query "quality=low" gives "api_key=a%20b&quality=low".
            var uri = new UriBuilder(BaseAddress) { Path = path, Query = string.Join("&", new[] { auth ? "api_key=" + Uri.EscapeDataString(_token ?? "") : null, query }.Where(q => q != null)) }.Uri;
            LoggerHelper.Trace($"send request to archive, Uri path: {path}");
            // ConfigureAwait(false) lets the continuation run off the caller's context.
            using (var response = await client.SendAsync(new HttpRequestMessage(method, uri) { Content = content }).ConfigureAwait(false))
            {
                // The repeat passes retry false, so a second 401 falls through and throws. This
                // login does not touch _loginTcs.
                if (response.StatusCode == HttpStatusCode.Unauthorized && auth && retry && await LoginAsync())
                {
                    return await SendAsync<T>(method, path, content, auth, query, false);
                }
                if (!response.IsSuccessStatusCode)
                {
                    // The message includes the server's body text.
                    throw new HttpRequestException($"archive server error {response.StatusCode}: {await response.Content.ReadAsStringAsync()}");
                }
                // byte[] and string are returned raw; any other T is parsed as JSON, and an empty
                // body parses to null.
                if (typeof(T) == typeof(byte[]))
                    return (T)(object)await response.Content.ReadAsByteArrayAsync();
                var body = await response.Content.ReadAsStringAsync();
                return typeof(T) == typeof(string) ? (T)(object)body : JsonConvert.DeserializeObject<T>(body);
            }
        }
    }
}
