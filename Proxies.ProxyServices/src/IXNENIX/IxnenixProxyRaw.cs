/*
 * Wraps an IXNENIX server's REST API as one typed method per endpoint, each of which only picks an
 * HTTP method and path and hands off to a few private helpers. GetDataAsync and DeleteAsync send
 * no body, while the SendDataAsync overloads send either a JSON body or form-encoded key/value
 * pairs. Every request goes through GetUri, which rebuilds the URL from the server address and,
 * for authenticated calls, adds the current Token as the api_key query value, so Token must be set
 * before any such call. The central SendDataAsync borrows an HttpClient from a pool shared by all
 * instances, turns a success body into T and turns a failure into IxnenixException with a
 * localized message. When the server answers 401 with a sign-in prompt, one caller signs in again
 * with stored credentials while concurrent callers wait on a shared TaskCompletionSource, and the
 * waiting callers, plus the signing-in one if it succeeded, then repeat their request with the new
 * token.
 */
namespace Proxies.ProxyServices.IXNENIX
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Text;
    using Infrastructure.Common.Helpers;
    using Infrastructure.Common.Interfaces.Services;
    using Newtonsoft.Json;
    using Remote;
    using CommonServiceLocator;
    using System.Diagnostics.CodeAnalysis;
    using System.Collections.Specialized;
    using System.Threading.Tasks;
    using System.Threading;
    using System.Collections.Concurrent;

    using Infrastructure.Localization;
    using Local;
    

    /// <summary>
    /// Raw REST calls against one IXNENIX server. Every path except sign-in, version and healthcheck
    /// carries the token as an api_key query value.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1306:FieldNamesMustBeginWithLowerCaseLetter", Justification = "Currently disabled")]
    internal class IxnenixProxyRaw
    {
        /// <summary>
        /// Static, so every IxnenixProxyRaw instance draws from the same pool of HttpClient
        /// objects; each request borrows one inside a using block in SendDataAsync and gives it
        /// back when that block ends.
        /// </summary>
        private static readonly ObjectPool<HttpClient> clientPool =
            ObjectPool.GetObjectPool<HttpClient>(() => new HttpClient(), default(PoolingPolicy));

        /// <summary>
        /// Base address of the server; GetUri keeps its scheme, host and port and replaces its path
        /// with each endpoint path.
        /// </summary>
        private readonly string _server;
        /// <summary>
        /// Gate for the re-login round: a completed task means no sign-in is running. The first
        /// caller that sees a sign-in prompt swaps in a fresh, incomplete source, and later callers
        /// await it until that sign-in finishes.
        /// </summary>
        private TaskCompletionSource<bool> _reloginTcs = new TaskCompletionSource<bool>();

        /// <summary>
        /// Guards both the check of _reloginTcs and its replacement, so only one concurrent caller
        /// can see the completed task and become the one that signs in.
        /// </summary>
        private readonly object _reloginLock = new object();

        internal IxnenixProxyRaw(string uri)
        {
            _server = uri;
            // Starts in the completed state, so the first sign-in prompt after construction finds
            // IsCompleted true and makes that caller the one that signs in.
            _reloginTcs.TrySetResult(true);
        }

        /// <summary>
        /// Returns the address exactly as given to the constructor, with no path or token added.
        /// </summary>
        internal string GetBaseAddress
        {
            get
            {
                return _server;
            }
        }

        /// <summary>
        /// Sent with every authenticated request. Outside code can only write it; GetUri reads it
        /// when it builds each URL, and the re-login path in SendDataAsync overwrites it with the
        /// new token.
        /// </summary>
        public string Token
        {
            private get;
            set;
        }

        /// <summary>
        /// Sends the credentials as form fields under the keys email and password, without a token.
        /// This method does not store the returned token; only the re-login path in SendDataAsync
        /// copies it into Token.
        /// </summary>
        internal Task<AuthenticateResponse> AuthenticateAsync(string username, string password)
        {
            return SendDataAsync<AuthenticateResponse, string>(
                HttpMethod.Post,
                "/api/authenticate",
                new[]
                {
                    ("email", username),
                    ("password", password)
                },
                false);
        }

        /// <summary>
        /// Unlike sign-in, this passes auth as true, so a current Token must already be set or
        /// GetUri throws before any request is sent.
        /// </summary>
        internal Task<AuthenticateResponse> RefreshTokenAsync()
        {
            return GetDataAsync<AuthenticateResponse>("/api/authenticate/refreshtoken", true);
        }

        /// <summary>
        /// Uses the form overload with its default auth of true, so a Token is required even for
        /// this call.
        /// </summary>
        internal Task<RecoverPasswordResponse> RecoverPasswordAsync(string username)
        {
            return SendDataAsync<RecoverPasswordResponse, string>(
                HttpMethod.Post,
                "/api/recoverpassword",
                new[]
                {
                    ("email", username)
                });
        }

        internal Task<VersionResponse> GetVersionAsync()
        {
            return GetDataAsync<VersionResponse>("/api/version", false);
        }

        /// <summary>
        /// Because T is string, SendDataAsync returns the raw response body without JSON parsing.
        /// </summary>
        internal Task<string> GetHealthCheckAsync()
        {
            return GetDataAsync<string>("/api/healthcheck", false);
        }

        internal Task<List<UserResponse>> GetAllUsersAsync()
        {
            return GetDataAsync<List<UserResponse>>("/api/user/list");
        }

        /// <summary>
        /// The id is joined into the path as given; the same pattern holds for every path below
        /// that ends in an id.
        /// </summary>
        internal Task<List<UserResponse>> GetUsersByOrgNodeAsync(string orgNodeId)
        {
            return GetDataAsync<List<UserResponse>>("/api/user/list/orgnode/" + orgNodeId);
        }

        internal Task<AddUpdateResponse> AddUserAsync(UserRequest item)
        {
            return SendDataAsync<AddUpdateResponse, UserRequest>(HttpMethod.Post, "/api/user", item);
        }

        internal Task<AddUpdateResponse> UpdateUserAsync(string id, UserRequest item)
        {
            return SendDataAsync<AddUpdateResponse, UserRequest>(HttpMethod.Put, "/api/user/" + id, item);
        }

        internal Task<DeleteResponse> DeleteUserAsync(string id)
        {
            return DeleteAsync<DeleteResponse>("/api/user/" + id);
        }

        internal Task<List<RoleResponse>> GetAllRolesAsync()
        {
            return GetDataAsync<List<RoleResponse>>("/api/role/list");
        }

        internal Task<List<RoleResponse>> GetRolesByOrgNodeAsync(string orgNodeId)
        {
            return GetDataAsync<List<RoleResponse>>("/api/role/list/orgnode/" + orgNodeId);
        }

        internal Task<List<ResourceResponse>> GetAllResourcesAsync()
        {
            return GetDataAsync<List<ResourceResponse>>("/api/role/list_resources");
        }

        internal Task<RoleResponse> AddRoleAsync(AddRoleRequest item)
        {
            return SendDataAsync<RoleResponse, AddRoleRequest>(HttpMethod.Post, "/api/role", item);
        }

        internal Task<UpdateSubscriberNameResponse> UpdateRoleAsync(string roleId, UpdateRoleRequest item)
        {
            return SendDataAsync<UpdateSubscriberNameResponse, UpdateRoleRequest>(
                HttpMethod.Put,
                "/api/role/" + roleId,
                item);
        }

        /// <summary>
        /// Both the role id and the org-node id go into the path, since a role is deleted per org
        /// node.
        /// </summary>
        internal Task<DeleteResponse> DeleteRoleAsync(string roleId, string orgNodeId)
        {
            return DeleteAsync<DeleteResponse>("/api/role/" + roleId + "/orgnode/" + orgNodeId);
        }

        internal Task<List<ResellerResponse>> GetAllResellersAsync()
        {
            return GetDataAsync<List<ResellerResponse>>("/api/reseller/list");
        }

        internal Task<List<ResellerResponse>> GetAllResellerSubsAsync(string resellerId)
        {
            return GetDataAsync<List<ResellerResponse>>("/api/reseller/list/" + resellerId);
        }

        internal Task<ResellerResponse> GetResellerAsync(string resellerId)
        {
            return GetDataAsync<ResellerResponse>("/api/reseller/" + resellerId);
        }

        internal Task<AddUpdateResponse> AddResellerAsync(ResellerRequest item)
        {
            return SendDataAsync<AddUpdateResponse, ResellerRequest>(
                HttpMethod.Post,
                "/api/reseller",
                item);
        }

        internal Task<AddUpdateResponse> UpdateResellerAsync(string id, ResellerRequest item)
        {
            return SendDataAsync<AddUpdateResponse, ResellerRequest>(
                HttpMethod.Put,
                "/api/reseller/" + id,
                item);
        }

        internal Task<DeleteResponse> DeleteResellerAsync(string id)
        {
            return DeleteAsync<DeleteResponse>("/api/reseller/" + id);
        }

        internal Task<List<OrganizationResponse>> GetAllOrganizationsAsync()
        {
            return GetDataAsync<List<OrganizationResponse>>("/api/organization/list");
        }

        internal Task<List<OrganizationResponse>> GetAllResellerOrganizationAsync(string resellerId)
        {
            return GetDataAsync<List<OrganizationResponse>>("/api/organization/list/" + resellerId);
        }

        internal Task<OrganizationResponse> GetOrganizationAsync(string organizationId, string resellerId)
        {
            // Both ids are path segments, so the organization is looked up within the given
            // reseller.
            return GetDataAsync<OrganizationResponse>(
                "/api/organization/" + organizationId + "/reseller/" + resellerId);
        }

        internal Task<AddUpdateResponse> AddOrganizationAsync(OrganizationRequest item)
        {
            return SendDataAsync<AddUpdateResponse, OrganizationRequest>(
                HttpMethod.Post,
                "/api/organization",
                item);
        }

        internal Task<AddUpdateResponse> UpdateOrganizationAsync(string id, OrganizationRequest item)
        {
            return SendDataAsync<AddUpdateResponse, OrganizationRequest>(
                HttpMethod.Put,
                "/api/organization/" + id,
                item);
        }

        internal Task<DeleteResponse> DeleteOrganizationAsync(string id)
        {
            return DeleteAsync<DeleteResponse>("/api/organization/" + id);
        }

        internal Task<List<SubscriberResponse>> GetSubscribersAsync()
        {
            return GetDataAsync<List<SubscriberResponse>>("/api/subscriber/list");
        }

        internal Task<List<SubscriberResponse>> GetLwSubscribersAsync(string orgId)
        {
            return GetDataAsync<List<SubscriberResponse>>("/api/subscriber/lWUSerList/" + orgId);
        }

        internal Task<List<LicenseTemplateResponse>> GetLicenseTemplatesAsync()
        {
            return GetDataAsync<List<LicenseTemplateResponse>>("/api/license/templates");
        }

        internal Task<List<SubscriberResponse>> GetOrganizationSubscribersAsync(string organizationId)
        {
            return GetDataAsync<List<SubscriberResponse>>("/api/subscriber/list/" + organizationId);
        }

        internal Task<List<SubscriberResponse>> GetDetailedOrganizationSubscribersAsync(string organizationId)
        {
            return GetDataAsync<List<SubscriberResponse>>("/api/subscriber/list/detailed/" + organizationId);
        }

        /// <summary>
        /// Reads data but uses POST, because the chunk description travels as a JSON body; Json.NET
        /// fills the IEnumerable result from the JSON array.
        /// </summary>
        internal Task<IEnumerable<SubscriberResponse>> GetDetailedOrganizationSubscribersByChunkAsync(ChunkRequest item)
        {
            return SendDataAsync<IEnumerable<SubscriberResponse>, ChunkRequest>(
                HttpMethod.Post,
                "/api/subscriber/list/detailed/custom/",
                item);
        }

        internal Task<List<SubscriberResponse>> GetGroupSubscribersAsync(string groupId)
        {
            return GetDataAsync<List<SubscriberResponse>>("/api/subscriber/list/group/" + groupId);
        }

        internal Task<SubscriberResponse> GetSubscriberAsync(string id)
        {
            return GetDataAsync<SubscriberResponse>("/api/subscriber/" + id);
        }

        internal Task<SubscriberResponse> GetAdminOrSubscriberAsync(string userId)
        {
            return GetDataAsync<SubscriberResponse>("/api/user/adminOrSubscriber/" + userId);
        }

        internal Task<GroupResponse> GetGroupAsync(string groupId)
        {
            return GetDataAsync<GroupResponse>("/api/group/" + groupId);
        }

        internal Task<List<RoleResponse>> GetRoleAsync(string roleId, string organizationId)
        {
            // Returns a list, not a single role, for one role id within an organization.
            return GetDataAsync<List<RoleResponse>>("/api/role/" + roleId + "/organization/" + organizationId);
        }

        internal Task<SubscriberResponse> AddNewSubscriberAsync(SubscriberRequest item)
        {
            return SendDataAsync<SubscriberResponse, SubscriberRequest>(
                HttpMethod.Post,
                "/api/subscriber",
                item);
        }

        internal Task<AddUpdateResponse> AddSubscribersAsync(SubscriberBulkRequest item)
        {
            // Adds many subscribers in one request; the batch object is serialized whole to JSON.
            return SendDataAsync<AddUpdateResponse, SubscriberBulkRequest>(
                HttpMethod.Post,
                "/api/subscriber/batch/add",
                item);
        }

        internal Task<AddUpdateResponse> UpdateSubscriberAsync(string id, SubscriberRequest item)
        {
            return SendDataAsync<AddUpdateResponse, SubscriberRequest>(
                HttpMethod.Put,
                "/api/subscriber/" + id,
                item);
        }

        /// <summary>
        /// Uses the same PUT path as UpdateSubscriberAsync; only the body type, and so the fields
        /// sent, differ.
        /// </summary>
        internal Task<UpdateSubscriberNameResponse> UpdateSubscriberNameAsync(string id, UpdateSubscriberNameRequest item)
        {
            return SendDataAsync<UpdateSubscriberNameResponse, UpdateSubscriberNameRequest>(
                HttpMethod.Put,
                "/api/subscriber/" + id,
                item);
        }

        internal Task<AddUpdateResponse> UpdateSubscribersAsync(SubscriberBulkRequest item)
        {
            return SendDataAsync<AddUpdateResponse, SubscriberBulkRequest>(
                HttpMethod.Put,
                "/api/subscriber/batch/update",
                item);
        }

        internal Task<DeleteResponse> DeleteSubscriberAsync(string subscriberId)
        {
            return DeleteAsync<DeleteResponse>("/api/subscriber/" + subscriberId);
        }

        /// <summary>
        /// A DELETE that carries a JSON array of ids as its body, which is why it goes through
        /// SendDataAsync and not DeleteAsync, which always sends no content.
        /// </summary>
        internal Task<DeleteResponse> DeleteSubscribersAsync(List<string> ids)
        {
            return SendDataAsync<DeleteResponse, List<string>>(
                HttpMethod.Delete,
                "/api/subscriber/batch/delete",
                ids);
        }

        internal Task<List<GroupResponse>> GetOrganizationGroups(string organizationId)
        {
            return GetDataAsync<List<GroupResponse>>("/api/group/list/" + organizationId);
        }

        internal Task<List<GroupResponse>> GetOclGroups(string organizationId)
        {
            return GetDataAsync<List<GroupResponse>>("/api/group/contactlist/" + organizationId);
        }

        internal Task<List<GroupResponse>> GetSubscriberGroups(string subscriberId)
        {
            return GetDataAsync<List<GroupResponse>>("/api/group/listbymember/" + subscriberId);
        }

        internal Task<List<GroupResponse>> GetSubscriberContactList(string subscriberId)
        {
            return GetDataAsync<List<GroupResponse>>("/api/group/contactlistbymember/" + subscriberId);
        }

        internal Task<GroupResponse> AddNewGroupAsync(GroupRequest item)
        {
            return SendDataAsync<GroupResponse, GroupRequest>(
                HttpMethod.Post,
                "/api/group",
                item);
        }

        internal Task<AddUpdateResponse> UpdateGroupAsync(string id, GroupRequest item)
        {
            return SendDataAsync<AddUpdateResponse, GroupRequest>(
                HttpMethod.Put,
                "/api/group/" + id,
                item);
        }

        internal Task<DeleteResponse> DeleteGroupAsync(string groupId)
        {
            return DeleteAsync<DeleteResponse>("/api/group/" + groupId);
        }

        internal Task<List<ManufacturerResponse>> GetAllSoftwareManufacturersAsync()
        {
            return GetDataAsync<List<ManufacturerResponse>>("/api/manufacturer/list/soft");
        }

        internal Task<List<ManufacturerResponse>> GetAllDeviceManufacturersAsync()
        {
            return GetDataAsync<List<ManufacturerResponse>>("/api/manufacturer/list/device");
        }

        internal Task<AddUpdateResponse> AddManufacturerAsync(ManufacturerRequest item)
        {
            return SendDataAsync<AddUpdateResponse, ManufacturerRequest>(
                HttpMethod.Post,
                "/api/manufacturer",
                item);
        }

        internal Task<AddUpdateResponse> UpdateManufacturerAsync(string id, ManufacturerRequest item)
        {
            return SendDataAsync<AddUpdateResponse, ManufacturerRequest>(
                HttpMethod.Put,
                "/api/manufacturer/" + id,
                item);
        }

        internal Task<DeleteResponse> DeleteManufacturerAsync(string id)
        {
            return DeleteAsync<DeleteResponse>("/api/manufacturer/" + id);
        }

        internal Task<List<DeviceResponse>> GetAllDevicesAsync()
        {
            return GetDataAsync<List<DeviceResponse>>("/api/device/list");
        }

        internal Task<DeviceResponse> GetDeviceAsync(string id)
        {
            return GetDataAsync<DeviceResponse>("/api/device/" + id);
        }

        internal Task<AddUpdateResponse> AddDeviceAsync(DeviceRequest item)
        {
            return SendDataAsync<AddUpdateResponse, DeviceRequest>(
                HttpMethod.Post,
                "/api/device",
                item);
        }

        internal Task<AddUpdateResponse> UpdateDeviceAsync(string id, DeviceRequest item)
        {
            return SendDataAsync<AddUpdateResponse, DeviceRequest>(
                HttpMethod.Put,
                "/api/device/" + id,
                item);
        }

        internal Task<DeleteResponse> DeleteDeviceAsync(string id)
        {
            return DeleteAsync<DeleteResponse>("/api/device/" + id);
        }

        internal Task<List<PttDeviceResponse>> GetAllPttDevicesAsync()
        {
            return GetDataAsync<List<PttDeviceResponse>>("/api/pttdevice/list");
        }

        internal Task<AddUpdateResponse> AddPttDeviceAsync(PttDeviceRequest item)
        {
            return SendDataAsync<AddUpdateResponse, PttDeviceRequest>(
                HttpMethod.Post,
                "/api/pttdevice",
                item);
        }

        internal Task<AddUpdateResponse> UpdatePttDeviceAsync(string id, PttDeviceRequest item)
        {
            return SendDataAsync<AddUpdateResponse, PttDeviceRequest>(
                HttpMethod.Put,
                "/api/pttdevice/" + id,
                item);
        }

        internal Task<DeleteResponse> DeletePttDeviceAsync(string id)
        {
            return DeleteAsync<DeleteResponse>("/api/pttdevice/" + id);
        }

        internal Task<List<ClientStoreResponse>> GetAllClientStoresAsync()
        {
            return GetDataAsync<List<ClientStoreResponse>>("/api/clientstore/list");
        }

        internal Task<AddUpdateResponse> AddClientStoreAsync(ClientStoreRequest item)
        {
            return SendDataAsync<AddUpdateResponse, ClientStoreRequest>(
                HttpMethod.Post,
                "/api/clientstore",
                item);
        }

        internal Task<AddUpdateResponse> UpdateClientStoreAsync(string id, ClientStoreRequest item)
        {
            return SendDataAsync<AddUpdateResponse, ClientStoreRequest>(
                HttpMethod.Put,
                "/api/clientstore/" + id,
                item);
        }

        internal Task<DeleteResponse> DeleteClientStoreAsync(string id)
        {
            return DeleteAsync<DeleteResponse>("/api/clientstore/" + id);
        }

        internal Task<List<ClientVersionResponse>> GetAllClientVersionsAsync()
        {
            return GetDataAsync<List<ClientVersionResponse>>("/api/clientversion/list");
        }

        internal Task<List<ClientVersionResponse>> GetStoreClientVersionsAsync(string storeId)
        {
            return GetDataAsync<List<ClientVersionResponse>>("/api/clientversion/list/" + storeId);
        }

        internal Task<AddUpdateResponse> AddClientVersionAsync(ClientVersionRequest item)
        {
            return SendDataAsync<AddUpdateResponse, ClientVersionRequest>(
                HttpMethod.Post,
                "/api/clientversion",
                item);
        }

        internal Task<AddUpdateResponse> UpdateClientVersionAsync(string id, ClientVersionRequest item)
        {
            return SendDataAsync<AddUpdateResponse, ClientVersionRequest>(
                HttpMethod.Put,
                "/api/clientversion/" + id,
                item);
        }

        internal Task<DeleteResponse> DeleteClientVersionAsync(string id)
        {
            return DeleteAsync<DeleteResponse>("/api/clientversion/" + id);
        }

        internal Task<List<CountryResponse>> GetAllCountriesAsync()
        {
            return GetDataAsync<List<CountryResponse>>("/api/countries/list");
        }

        internal Task<List<ConfigResponse>> GetAllConfigsAsync()
        {
            return GetDataAsync<List<ConfigResponse>>("/api/config/list");
        }

        internal Task<AddUpdateResponse> AddConfigAsync(ConfigRequest item)
        {
            return SendDataAsync<AddUpdateResponse, ConfigRequest>(
                HttpMethod.Post,
                "/api/config",
                item);
        }

        internal Task<AddUpdateResponse> UpdateConfigAsync(string id, ConfigRequest item)
        {
            return SendDataAsync<AddUpdateResponse, ConfigRequest>(
                HttpMethod.Put,
                "/api/config/" + id,
                item);
        }

        internal Task<DeleteResponse> DeleteConfigAsync(string id)
        {
            return DeleteAsync<DeleteResponse>("/api/config/" + id);
        }

        internal Task<List<SiteResponse>> GetAllSitesAsync()
        {
            return GetDataAsync<List<SiteResponse>>("/api/site/list");
        }

        internal Task<AddUpdateResponse> AddSiteAsync(SiteResponse item)
        {
            return SendDataAsync<AddUpdateResponse, SiteResponse>(
                HttpMethod.Post,
                "/api/site",
                item);
        }

        internal Task<AddUpdateResponse> UpdateSiteAsync(string id, SiteResponse item)
        {
            return SendDataAsync<AddUpdateResponse, SiteResponse>(
                HttpMethod.Put,
                "/api/site/" + id,
                item);
        }

        internal Task<DeleteResponse> DeleteSiteAsync(string id)
        {
            return DeleteAsync<DeleteResponse>("/api/site/" + id);
        }

        internal Task<List<ServerResponse>> GetAllServersAsync()
        {
            return GetDataAsync<List<ServerResponse>>("/api/server/list");
        }

        internal Task<AddUpdateResponse> AddServerAsync(ServerRequest item)
        {
            return SendDataAsync<AddUpdateResponse, ServerRequest>(
                HttpMethod.Post,
                "/api/server",
                item);
        }

        internal Task<AddUpdateResponse> UpdateServerAsync(string id, ServerRequest item)
        {
            return SendDataAsync<AddUpdateResponse, ServerRequest>(
                HttpMethod.Put,
                "/api/server/" + id,
                item);
        }

        internal Task<DeleteResponse> DeleteServerAsync(string id)
        {
            return DeleteAsync<DeleteResponse>("/api/server/" + id);
        }

        internal Task<AddUpdateResponse> ImportLocalizationAsync(string translationCode, TranslationRequest item)
        {
            return SendDataAsync<AddUpdateResponse, TranslationRequest>(
                HttpMethod.Put,
                "/api/localization/import/" + translationCode,
                item);
        }

        internal Task<List<SubscriberResponse>> GetUserContactsAsync(string ownerUserId)
        {
            return GetDataAsync<List<SubscriberResponse>>("/api/contacts/personal/list/" + ownerUserId);
        }

        internal Task<AddUpdateResponse> AddContactAsync(SubscriberResponse item)
        {
            return SendDataAsync<AddUpdateResponse, SubscriberResponse>(
                HttpMethod.Post,
                "/api/contacts/personal/",
                item);
        }

        internal Task<AddUpdateResponse> UpdateContactAsync(string id, SubscriberResponse item)
        {
            return SendDataAsync<AddUpdateResponse, SubscriberResponse>(
                HttpMethod.Put,
                "/api/contacts/personal/" + id,
                item);
        }

        internal Task<List<AddUpdateResponse>> UpdatePersonalContactsAsync(string ownerUserId, UpdatePersonalContactsRequest item)
        {
            // PUTs the whole batch for one owner and returns a list of AddUpdateResponse items
            // instead of a single one.
            return SendDataAsync<List<AddUpdateResponse>, UpdatePersonalContactsRequest>(
                HttpMethod.Put,
                "/api/contacts/personal/batch/" + ownerUserId,
                item);
        }

        internal Task<DeleteResponse> DeleteContactAsync(string ownerUserId, string personalContactId)
        {
            // Needs both the owner and the contact id in the path.
            return DeleteAsync<DeleteResponse>("/api/contacts/personal/" + ownerUserId + "/" + personalContactId);
        }

        /// <summary>
        /// All values, including the muted flag, travel in the path; the new object() body is
        /// serialized by GetValue to an empty JSON object so the PUT still has JSON content.
        /// </summary>
        internal Task<PutResponse> AddSubscriberToGroupAsync(string groupId, string subscriberId, int micMutedValue)
        {
            return SendDataAsync<PutResponse, object>(
                HttpMethod.Put,
                string.Format("/api/group/{0}/subscriber/{1}/muted/{2}", groupId, subscriberId, micMutedValue),
                new object());
        }

        internal Task<PutResponse> UpdateSubscriberToGroupAsync(string groupId, string subscriberId, int micMutedValue)
        {
            // Same shape as AddSubscriberToGroupAsync but under the group/update path.
            return SendDataAsync<PutResponse, object>(
                HttpMethod.Put,
                string.Format("/api/group/update/{0}/subscriber/{1}/muted/{2}", groupId, subscriberId, micMutedValue),
                new object());
        }

        internal Task<DeleteResponse> RemoveSubscriberFromGroupAsync(string groupId, string subscriberId)
        {
            // Group id and subscriber id are path segments with no body.
            return DeleteAsync<DeleteResponse>("/api/group/" + groupId + "/" + subscriberId);
        }

        /// <summary>
        /// A string passes through unchanged, and anything else becomes JSON. For example, the form
        /// value "secret" stays secret, while new object() becomes {}.
        /// </summary>
        private string GetValue<T>(T arg)
            where T : class
        {
            return arg as string ?? JsonConvert.SerializeObject(arg);
        }

        /// <summary>
        /// JSON-body overload: always authenticated, and the whole argument becomes one
        /// application/json UTF-8 body.
        /// </summary>
        private Task<T> SendDataAsync<T, TData>(HttpMethod method,
                                                string path,
                                                TData arg)
                                                where TData : class
        {
            var uri = GetUri(path, true);

            var payload = GetValue(arg);

            var content = new StringContent(payload, Encoding.UTF8, "application/json");

            // Logs the full serialized payload at trace level, unlike the form overload, which
            // logs only keys.
            LoggerHelper.Trace(
                            $"send request to ixnenix rest, Uri path: {path} . arg={payload}");

            return SendDataAsync<T>(method, uri, content);
        }

        /// <summary>
        /// Form overload: each (key, value) pair becomes one form field, and auth defaults to true,
        /// so only callers that pass false, such as sign-in, go without a token.
        /// </summary>
        private Task<T> SendDataAsync<T, TData>(HttpMethod method,
                                                string path,
                                                (string key, TData value)[] args,
                                                bool auth = true)
                                                where TData : class
        {
            var uri = GetUri(path, auth);

            // Each value passes through GetValue, so string values are sent as-is and other values
            // as JSON text.
            var kvpArgs = args.Select(a => new KeyValuePair<string, string>(a.key, GetValue(a.value))).ToList();

            var content = new FormUrlEncodedContent(kvpArgs);

            // Only the field names are logged, so values such as the sign-in password do not
            // appear in the trace output.
            LoggerHelper.Trace(
                $"send request to ixnenix rest, Uri path: {path} . args={string.Join(",", kvpArgs.Select(kvp => kvp.Key))}");

            return SendDataAsync<T>(method, uri, content);
        }

        /// <summary>
        /// Single point for all HTTP traffic: sends the request, decodes success, treats a body of
        /// [] as an empty result, runs the re-login round on a sign-in prompt, and otherwise throws
        /// IxnenixException. isRetry is true only for the repeat made by the caller that just
        /// signed in, which stops that repeat from starting another round.
        /// </summary>
        private async Task<T> SendDataAsync<T>(HttpMethod method, Uri uri, HttpContent content, bool isRetry = false)
        {
            // The pooled client is borrowed for the whole exchange, including reading the body,
            // and handed back when this block ends, even on an exception.
            using (var pooled = clientPool.Get())
            {
                var client = pooled.Value;
                var request = new HttpRequestMessage(method, uri) { Content = content };

                // Taken just before sending, so the catch block can tell a timeout from an early
                // failure.
                var startTime = DateTime.Now;

                HttpResponseMessage response;
                try
                {
                    response = await client.SendAsync(request).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    var timeElapsed = DateTime.Now - startTime;
                    var msg = $"httpClient (timeout={client.Timeout}, timeElapsed={timeElapsed}) exception: ";

                    LoggerHelper.Error(msg, ex);

                    // HttpClient reports its own timeout as a cancellation, so elapsed time is
                    // compared with client.Timeout. With the default of 100 seconds, a failure
                    // after 100.03 s becomes TimeoutException, while a refused connection after
                    // 0.2 s is rethrown unchanged.
                    if (timeElapsed.TotalMilliseconds >= client.Timeout.TotalMilliseconds)
                    {
                        throw new TimeoutException("Timeout exceeded " + msg, ex);
                    }

                    // Any failure that ends before the timeout keeps its original exception type
                    // and stack.
                    throw;
                }

                if (response.IsSuccessStatusCode)
                {
                    // When T is string, the body is returned verbatim, as for the health check.
                    // Any other T is read from the stream by Deserialize, which closes the stream
                    // when done.
                    return typeof(T) == typeof(string)
                        ? (T)Convert.ChangeType(await response.Content.ReadAsStringAsync().ConfigureAwait(false), typeof(T))
                        : Deserialize<T>(await response.Content.ReadAsStreamAsync().ConfigureAwait(false));
                }

                // The error body is read once and reused for the empty-result check, the log, the
                // sign-in-prompt test and the exception.
                var message = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                // A non-success status with a body of exactly [] counts as an empty result, not an
                // error; for a List<UserResponse> call this yields an empty list. The check runs
                // before the 401 test, so a 401 with body [] also returns empty and triggers no
                // re-login.
                if (message == "[]")
                {
                    LoggerHelper.Warn("ixnenix empty response");
                    return JsonConvert.DeserializeObject<T>(message);
                }

                // errMsg carries the status name and the server text, for example "Got IXNENIX
                // server error BadRequest with message ..."; LocalizeErrorMessage searches this
                // text.
                var errMsg = $"Got IXNENIX server error {response.StatusCode} with message {message}";
                LoggerHelper.Error(errMsg);

                // Re-login is attempted only for 401 whose body contains "Sign in again", and
                // never on the caller-that-signed-in's own repeat (isRetry), so one request makes
                // at most one such round itself.
                if (response.StatusCode == HttpStatusCode.Unauthorized && !string.IsNullOrEmpty(message) &&
                    message.Contains("Sign in again") && !isRetry)
                {
                    // Supplies the stored user name and password used for the new sign-in.
                    var dispatcher = CommonServiceLocator.ServiceLocator.Current
                        .TryResolve<IDispatcherInformationService>();
                    
                    TaskCompletionSource<bool> relogin;
                    bool isLeader;
                    // Under the lock, the caller that finds the current source completed becomes
                    // the one that signs in and installs a new, incomplete source; every caller
                    // keeps a reference to the source in effect at that moment.
                    lock (_reloginLock)
                    {
                        isLeader = _reloginTcs.Task.IsCompleted;
                        if (isLeader)
                        {
                            // first report wrong token, so mark it for other report thread
                            _reloginTcs = new TaskCompletionSource<bool>();
                        }

                        relogin = _reloginTcs;
                    }

                    if (!isLeader)
                    {
                        // non first thread report wrong token, but first thread try to login again
                        LoggerHelper.Trace("signing in again ixnenix trial by other thread, will "
                            + "wait for him to finish and then try the origin request using the "
                            + "new authentication token");

                        // Waits until the caller that is signing in completes the shared source,
                        // which happens in its finally block whether the sign-in succeeded or not.
                        await relogin.Task;

                        // uri.AbsolutePath drops the old query, and GetUri rebuilds it with
                        // whatever Token now holds. This repeat leaves isRetry false, so another
                        // sign-in prompt here can start a new round.
                        return await SendDataAsync<T>(method, GetUri(uri.AbsolutePath, true), content);
                    }

                    try
                    {
                        LoggerHelper.Error("will try to sign in again IXNENIX rest");

                        // Calls the form-based sign-in without a token. Its response goes through
                        // this same method with auth false, so it cannot itself loop into another
                        // re-login round.
                        var loginResponse =
                            await AuthenticateAsync(dispatcher.StoredDetails.UserSipName, dispatcher.StoredDetails.Password).ConfigureAwait(false);
                        if (loginResponse.Success)
                        {
                            // Token is set before the shared source is completed, so waiting
                            // callers that wake up build their URLs with the new token.
                            Token = loginResponse.Token;
                            relogin.TrySetResult(true);
                            LoggerHelper.Trace("successfully signed in again, now "
                                + "try the origin request using the new authentication token");
                            // Repeats the original request with the fresh token and isRetry true;
                            // the finally block still runs on this return and its TrySetResult is
                            // then a no-op.
                            return await SendDataAsync<T>(method, GetUri(uri.AbsolutePath, true), content, true);
                        }

                        LoggerHelper.Error(" re login trial failed");
                        // The extra text ends up in the IxnenixException, so callers can see that the
                        // sign-in retry also failed.
                        message += ", also re login trial failed";
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the sign-in, including one from its own request, is
                        // logged and swallowed, so the caller ends with the IxnenixException for
                        // the original response below.
                        LoggerHelper.Error("re-login failed", ex);
                        // nothing to do
                    }
                    finally
                    {
                        // anyway i don't success. release all waiting threads
                        relogin.TrySetResult(true);
                    }

                }

                // Reached for every non-success, non-[] response that was not resolved by a
                // successful re-login. The exception carries errMsg, the status code, the possibly
                // extended server message and a localized text.
                throw new IxnenixException(errMsg, response.StatusCode, message){LocalizedErrorMessage = LocalizeErrorMessage(errMsg, response.StatusCode), };
            }
        }

        /// <summary>
        /// Builds user-facing text from keyword matches in errMsg and from the status code; returns
        /// an empty string when nothing matches.
        /// </summary>
        private string LocalizeErrorMessage(string errMsg, HttpStatusCode statusCode)
        {
            var message = string.Empty;

            const StringComparison ignoreCase = StringComparison.OrdinalIgnoreCase;

            // Matching ignores case and covers the whole errMsg, including its fixed prefix and
            // the status name.
            var hasSameNameError = errMsg.IndexOf("same name", ignoreCase) >= 0;
            var hasGeneralSameNameError = errMsg.IndexOf("same", ignoreCase) >= 0 && errMsg.IndexOf("name", ignoreCase) >= 0;
            var hasUniqueConstraintError = errMsg.IndexOf("unique constraint", ignoreCase) >= 0;
            var hasGeneralUniqueConstraintError = errMsg.IndexOf("unique", ignoreCase) >= 0 && errMsg.IndexOf("constraint", ignoreCase) >= 0;
            var hasGeneralUniqueIndexError = errMsg.IndexOf("unique", ignoreCase) >= 0;

            // Taken together, these flags reduce to "contains unique" or "contains both same and
            // name", since the broader checks cover the narrower ones.
            var hasNameError = hasSameNameError || hasUniqueConstraintError;
            hasNameError = hasNameError || hasGeneralSameNameError;
            hasNameError = hasNameError || hasGeneralUniqueConstraintError;
            hasNameError = hasNameError || hasGeneralUniqueIndexError;

            if (hasNameError)
            {
                // "name" is tested before "phone", so text mentioning both gives the name message.
                // For example, "...BadRequest with message Phone violates unique index" has unique
                // and phone but no name, so it gives the duplicate-phone text.
                if (errMsg.IndexOf("name", ignoreCase) >= 0)
                {
                    message += LocalizeMarkupExtension.Localize<string>("NameAlreadyExist_Msg", "", "");
                }
                else if (errMsg.IndexOf("phone", ignoreCase) >= 0)
                {
                    message += LocalizeMarkupExtension.Localize<string>("AddNewSubscriberDuplicatePhoneNumberError_Msg", "", "");
                }
                else
                {
                    message += LocalizeMarkupExtension.Localize<string>("UnknownReason_Msg", "", "");
                }
            }

            // Both 401 and 403 add the same forbidden-action text, after any duplicate text and a
            // line break; a 403 with unrelated text yields only the forbidden text.
            var isForbiddenAction = statusCode == HttpStatusCode.Forbidden;
            var isUnauthorizedAction = statusCode == HttpStatusCode.Unauthorized;
            if (isForbiddenAction || isUnauthorizedAction)
            {
                if (!string.IsNullOrEmpty(message))
                {
                    message += Environment.NewLine;
                }

                message += LocalizeMarkupExtension.Localize<string>("ForbiddenIxnenixActionFailureReason_Msg", "", "");
            }

            return message;
        }

        /// <summary>
        /// Body-less GET; auth defaults to true, so only version and health check pass false.
        /// </summary>
        private Task<T> GetDataAsync<T>(string path, bool auth = true)
        {
            // GetUri runs before any await, so a missing Token throws straight from this call
            // instead of through the returned task.
            var uri = GetUri(path, auth);

            LoggerHelper.Trace($"send request to ixnenix rest, Uri path: {path}");

            // Null content means the request goes out with no body.
            return SendDataAsync<T>(HttpMethod.Get, uri, null);
        }

        /// <summary>
        /// Body-less, always authenticated DELETE; deletes that need a body use the JSON
        /// SendDataAsync overload instead.
        /// </summary>
        private Task<T> DeleteAsync<T>(string path)
        {
            var uri = GetUri(path, true);

            LoggerHelper.Trace($"send request to ixnenix rest, Uri path: {path}");

            return SendDataAsync<T>(HttpMethod.Delete, uri, null);
        }
        /// <summary>
        /// Streams the JSON into T with a default JsonSerializer instead of reading the whole body
        /// into a string first.
        /// </summary>
        private static T Deserialize<T>(Stream s)
        {
            // Disposing the reader also closes the response stream it wraps.
            using (var sr = new StreamReader(s))
            {
                using (var reader = new JsonTextReader(sr))
                {
                    var serializer = new JsonSerializer();
                    return serializer.Deserialize<T>(reader);
                }
            }
        }

        private Uri GetUri(string path, bool auth)
        {
            // Setting Path replaces any path in the server address, so each endpoint path is
            // always rooted at the server's host.
            var uriBuilder = new UriBuilder(_server)
            {
                Path = path
            };

            if (auth)
            {
                // An authenticated call before a token is set fails here, before any request is
                // sent.
                if (Token == null)
                {
                    throw new Exception("ixnenix isn't logged-in, valid token not found");
                }

                // authentication query parameter
                var queryValues = new NameValueCollection
                {
                    { "api_key", Token },
                };

                // The query holds only api_key, so any query already in the server address is
                // replaced on authenticated calls.
                uriBuilder.Query = ToQueryString(queryValues);
            }

            return uriBuilder.Uri;
        }

        /// <summary>
        /// Turns each key/value into key=value with both sides escaped by Uri.EscapeDataString,
        /// joined with &amp;. For example, a token a+b/c becomes api_key=a%2Bb%2Fc.
        /// </summary>
        private static string ToQueryString(NameValueCollection nvc)
        {
            var array = (from key in nvc.AllKeys
                         from value in nvc.GetValues(key)
                         select string.Format(
                             "{0}={1}",
                             Uri.EscapeDataString(key),
                             Uri.EscapeDataString(value)))
                         .ToArray();
            return string.Join("&", array);
        }
    }
}
