/*
 * Connects the dispatcher to the IXNENIX REST server and turns its raw responses into local
 * contact, group, role, organization and site objects. A PtxIxnenixAddressArrived event starts
 * InitProxyAsync, which waits for the first SignedInCompleted event and then resolves the server
 * address. Resolving adds the default port when none is given, and when no scheme is given it
 * races an http and an https health check. InitProxyAsync then creates the IxnenixProxyRaw client
 * and signs in with the stored credentials, which starts a ten-minute token refresh loop, reads
 * the server version and copies the dispatcher's organization details into the info service. The
 * Shutdown event cancels the refresh loop. Every public call that goes through _raw needs
 * InitProxyAsync to have created the client first, and role updates flatten a role's settings into
 * a list of permission requests.
 */
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Localization;
using IprsHandler;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.Composition;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Proxies.ProxyServices.IXNENIX
{
	/// <summary>
	/// The attributes export this class as IITOService with Shared, so the container hands out one
	/// instance and all importers share the client, the login state and the refresh loop.
	/// </summary>
	[Export(typeof(IITOService)), Shared]
	public class IxnenixProxy : IITOService
	{
		/// <summary>
		/// Supplies the stored credentials and site address. After sign-in it receives the
		/// organization id, the organization name and the dispatcher's admin role id.
		/// </summary>
		private readonly IDispatcherInformationService _infoService;
		/// <summary>
		/// Filled only through Cache, which GetAndCacheAsync calls for each loaded item.
		/// </summary>
		private readonly IxnenixCache _cache = new IxnenixCache();
		/// <summary>
		/// Stays null until InitProxyAsync resolves a valid address, and is replaced each time a
		/// different address arrives. Methods that call it before then throw
		/// NullReferenceException.
		/// </summary>
		private IxnenixProxyRaw _raw;
		/// <summary>
		/// Controls the token refresh loop. It is replaced on each successful login and cancelled
		/// by SignOut.
		/// </summary>
		private CancellationTokenSource _cts;
		/// <summary>
		/// Appended when an address has no numeric port, so "server" becomes "server:8002".
		/// </summary>
		private const string DEFAULT_PORT = ":8002";
		/// <summary>
		/// 422 written as an HttpStatusCode so it can be compared with
		/// IxnenixException.ResponseCode in the chunk iterator.
		/// </summary>
		private const HttpStatusCode UNPROCESSABLE_ENTITY = (HttpStatusCode)422;
		/// <summary>
		/// Completed by the first SignedInCompleted event and never reset, so later address events
		/// skip the wait. TrySetResult makes repeated sign-in events harmless.
		/// </summary>
		private readonly TaskCompletionSource<bool> _awaitLoginTcs = new TaskCompletionSource<bool>();
		public List<IIxnenixContact> BackupSubscribersList { get; set; } = new List<IIxnenixContact>();
		/// <summary>
		/// Raw error text from the last failed login. The Error property maps it to display text.
		/// </summary>
		private string _error = string.Empty;
		/// <summary>
		/// The address worked out by FindBaseAddressAsync. It has no scheme until a probe succeeds
		/// and one of them prefixes it. GetBaseAddress falls back to this value when no client
		/// exists yet.
		/// </summary>
		private string _rawUri = "";

		#region Ctrl Login/Logout


		/// <summary>
		/// Only wires events. The address event may come before sign-in, because InitProxyAsync
		/// waits on _awaitLoginTcs before doing anything.
		/// </summary>
		[ImportingConstructor]
		public IxnenixProxy(IDispatcherInformationService dis, IEventAggregator es)
		{
			_infoService = dis;
			es.GetEvent<SignedInCompleted>().Subscribe(() => { _awaitLoginTcs.TrySetResult(true); });
			es.GetEvent<PtxIxnenixAddressArrived>().Subscribe(InitProxyAsync);
			es.GetEvent<Shutdown>().Subscribe(OnShutdown);
		}

		/// <summary>
		/// Set by ReadVersionAsync during ConnectAsync and null before that.
		/// </summary>
		public IIxnenixVersion Version { get; private set; }
		/// <summary>
		/// True only after AuthenticateAsync reports success, and cleared by SignOut.
		/// InitProxyAsync checks it together with the base address to skip re-initializing an
		/// unchanged server.
		/// </summary>
		public bool IsLoggedIn { get; private set; }

		public string Error
		{
			get
			{
				// Matching is by substring, so any server message that contains these phrases
				// shows the localized text. Any other text, including the initial empty string, is
				// returned unchanged.
				if (_error.Contains("Username or Password is incorrect")) return LocalizeMarkupExtension.Localize<string>("UserOrPassIncorrect");
				if (_error.Contains("Auth failed")) return LocalizeMarkupExtension.Localize<string>("AuthFailed");
				return _error;
			}
			private set => _error = value;
		}

		public async Task<List<Local.IxnenixUser>> GetAllUsersAsync()
		{
			await GetRawCached(_raw.GetAllUsersAsync, u => u.Id).ConfigureAwait(false);
			return null;
		}

		/// <summary>
		/// Adds each item under the key that keyFunc returns, for example a user under its Id.
		/// </summary>
		private void Cache<T, TKey>(List<T> data, Func<T, TKey> keyFunc) => data.ForEach(i => _cache.AddObject(keyFunc(i), i));

		/// <summary>
		/// The loader's result is not returned directly. The list comes back from the cache through
		/// GetAll after the cache task completes.
		/// </summary>
		private async Task<List<T>> GetRawCached<T, TKey>(Func<Task<List<T>>> loader, Func<T, TKey> keyFunc)
		{
			await _cache.GetOrAddTask<Remote.UserResponse>(() => GetAndCacheAsync(loader, keyFunc)).ConfigureAwait(false);
			return _cache.GetAll<T>();
		}

		/// <summary>
		/// Loads once, stores every item in the cache, then returns the same list it loaded.
		/// </summary>
		private async Task<List<T>> GetAndCacheAsync<T, TKey>(Func<Task<List<T>>> loader, Func<T, TKey> keyFunc)
		{
			var data = await loader().ConfigureAwait(false);
			Cache(data, keyFunc);
			return data;
		}

		/// <summary>
		/// A failed login throws nothing. It leaves IsLoggedIn unchanged and records the message in
		/// Error, so callers test IsLoggedIn afterwards.
		/// </summary>
		private async Task LoginAsync(string username, string password)
		{
			var response = await _raw.AuthenticateAsync(username, password).ConfigureAwait(false);
			if (response.Success)
			{
				IsLoggedIn = true;
				// Later raw calls and RefreshToken use this token until the refresh loop replaces
				// it.
				_raw.Token = response.Token;
				LoggerHelper.Debug("ixnenix rest login succeed");
				// Cancelling the previous source stops the earlier refresh loop, so a repeated
				// login never leaves two loops refreshing the same token.
				_cts?.Cancel();
				_cts = new CancellationTokenSource();
				// RunLoginRefresh is async void, so the delegate returns when the loop reaches its
				// first Task.Delay. This await finishes then, not when the loop ends.
				await Task.Run(() => RunLoginRefresh(_cts.Token), _cts.Token);
			}
			else
			{
				Error = response.Error;
				LoggerHelper.Error("login ixnenix rest failed with error: " + Error);
			}
		}

		/// <summary>
		/// Runs until its token is cancelled and refreshes the token every ten minutes. Being async
		/// void, it catches everything itself so nothing escapes to the thread pool.
		/// </summary>
		private async void RunLoginRefresh(CancellationToken token)
		{
			while (!token.IsCancellationRequested)
			{
				try
				{
					// Cancellation ends the delay with TaskCanceledException. The empty catch
					// below swallows it and the while condition then ends the loop.
					await Task.Delay(TimeSpan.FromMinutes(10), token);
					if (!token.IsCancellationRequested)
					{
						LoggerHelper.Debug("ixnenix rest refresh token");
						// A failed refresh is logged by the general catch and the loop tries again
						// ten minutes later.
						await RefreshToken();
					}
				}
				catch (TaskCanceledException)
				{
				}
				catch (Exception e)
				{
					// Any other exception is logged and the loop keeps running. Only cancellation
					// stops it.
					LoggerHelper.Error("Unable to refresh IXNENIX token", e);
				}
			}
		}

		private async Task ReadVersionAsync()
		{
			var response = await _raw.GetVersionAsync().ConfigureAwait(false);
			// Wraps the raw version response in the local type so callers read it through
			// IIxnenixVersion.
			Version = new Local.IxnenixVersion(response);
		}

		private async Task RefreshToken()
		{
			// A refresh that reports failure leaves the old token in place and records nothing in
			// Error.
			var response = await _raw.RefreshTokenAsync().ConfigureAwait(false);
			if (response.Success)
			{
				_raw.Token = response.Token;
			}
		}

		/// <summary>
		/// The Shutdown event only signs out. The DeferralSource argument is not used.
		/// </summary>
		private void OnShutdown(DeferralSource obj) => SignOut();

		/// <summary>
		/// Stops the refresh loop and clears the flag. The current _raw client and its token are
		/// kept.
		/// </summary>
		private void SignOut()
		{
			_cts?.Cancel();
			IsLoggedIn = false;
		}

		public async Task<string> GetHealthCheckAsync()
		=> await _raw.GetHealthCheckAsync().ConfigureAwait(false);

		/// <summary>
		/// True only when the Message is exactly "OK", using ordinal string equality with no case
		/// folding.
		/// </summary>
		public async Task<bool> RecoverPasswordAsync(string username)
		=> (await _raw.RecoverPasswordAsync(username).ConfigureAwait(false)).Message == "OK";

		/// <summary>
		/// TimeoutException is retried by recursion, and the count is passed down to each retry. If
		/// every attempt times out, the count reaches 5 after five retries and the sixth timeout
		/// logs the final error. Other exceptions are logged and swallowed, so callers read
		/// IsLoggedIn to learn the result.
		/// </summary>
		private async Task ConnectAsync(string username, string password, int timeoutCount = 0)
		{
			try
			{
				await LoginAsync(username, password).ConfigureAwait(false);

			}
			catch (TimeoutException timeoutException)
			{
				// Attempts 1 to 5 that time out each trigger one more attempt, so there are at
				// most six logins in all.
				if (timeoutCount < 5)
				{
					timeoutCount++;
					LoggerHelper.Error($"Failed to login ixnenix due to server response timeout, it's the {timeoutCount}st time, will try again now., ", timeoutException);
					await ConnectAsync(username, password, timeoutCount);
				}
				else
				{
					LoggerHelper.Error("ixnenix rest login failed after 5 trials, ", timeoutException);
				}
			}
			catch (Exception e)
			{
				LoggerHelper.Error("ixnenix rest login failed, ", e);
			}
			// Runs only when the first attempt raised no TimeoutException, whether or not the
			// login succeeded. Retry calls and callers that went through a retry see a count above
			// zero and skip it. Exceptions from ReadVersionAsync escape to SignInAsync.
			if (timeoutCount == 0) await ReadVersionAsync().ConfigureAwait(false);
		}

		/// <summary>
		/// Copies the signed-in dispatcher's organization id, admin role id and organization name
		/// into the info service, in that order.
		/// </summary>
		private async Task UpdateOrganizationAndMdcUserDetails()
		{
			// Looks up the dispatcher's own subscriber record by its user id. Exceptions here
			// reach SignInAsync, which ignores them.
			var contactSubscriber = await GetSubscriberAsync(_infoService.DispatcherUserID);
			_infoService.OrganizationId = contactSubscriber.OrganizationId;
			_infoService.DispatcherUserAdminRoleId = contactSubscriber.AdminRoleId;
			// Finds the organization whose Id matches the subscriber's OrganizationId. The name is
			// null when the list is null or no organization matches.
			_infoService.OrganizationName = (await GetAllOrganizationsAsync())?.Find(organization => organization.Id == contactSubscriber.OrganizationId)?.Name;
		}

		/// <summary>
		/// This is async void because it is an event handler. Exceptions from FindBaseAddressAsync
		/// are not caught here. Task.Yield returns control to the publisher first, so raising
		/// PtxIxnenixAddressArrived never blocks on network checks or on waiting for sign-in.
		/// </summary>
		private async void InitProxyAsync(string uriFromIprs)
		{
			await Task.Yield();
			// Holds initialization until the dispatcher has signed in. ConfigureAwait(false) lets
			// the rest run on a thread-pool thread.
			await _awaitLoginTcs.Task.ConfigureAwait(false);
			// A false result means no scheme was given and both probes failed. The current client
			// and session are then left as they were.
			if (await FindBaseAddressAsync(uriFromIprs))
			{
				LoggerHelper.Trace("valid ixnenix rest address found: " + _rawUri);
				// _rawUri now carries its scheme, so a repeated address while logged in matches
				// the existing client's base address and keeps the current session and refresh
				// loop.
				if (IsLoggedIn && _raw?.GetBaseAddress == _rawUri)
				{
					LoggerHelper.Warn("bad request to init ixnenix with same uri already logged In, will do nothing.");
					return;
				}
				// Signing out first stops the old refresh loop and clears IsLoggedIn before the
				// new client replaces the old one.
				SignOut();
				_raw = new IxnenixProxyRaw(_rawUri);
				// Fire-and-forget, so InitProxyAsync returns without waiting for the login.
				SignInAsync();
			}
		}

		private async Task<bool> FindBaseAddressAsync(string uriFromIprs)
		{
			if (string.IsNullOrEmpty(uriFromIprs))
			{
				// An empty address from IPRS falls back to the stored site address, and this
				// branch appends the default port without checking for one.
				_rawUri = _infoService.StoredDetails.Site.IXNENIXRestAPI + DEFAULT_PORT;
				LoggerHelper.Trace("ixnenix took address from storage: " + _rawUri);
			}
			else
			{
				// Holds the address without its port. It is the value written to storage.
				string storedAddress = uriFromIprs;
				var containsPortOption = false;
				var lastColonIndex = uriFromIprs.LastIndexOf(":", StringComparison.Ordinal);
				// The port counts only when the text after the last colon parses as an int. A
				// trailing colon gives an empty string, which fails the parse.
				if (lastColonIndex > 0 && lastColonIndex < uriFromIprs.Length && int.TryParse(uriFromIprs.Substring(lastColonIndex + 1), out var _))
				{
					containsPortOption = true;
					storedAddress = uriFromIprs.Substring(0, lastColonIndex);
				}
				// An address that already has a port is used as given. Otherwise the default port
				// is added.
				_rawUri = containsPortOption ? uriFromIprs : uriFromIprs + DEFAULT_PORT;
				LoggerHelper.Trace("ixnenix took address from IPRS: " + _rawUri);
				if (string.IsNullOrEmpty(_infoService.StoredDetails.Site.IXNENIXRestAPI))
				{
					// Fills the stored site address only when it is empty and never overwrites an
					// existing value. Without a port it matches what the empty-address branch
					// above expects.
					_infoService.StoredDetails.Site.IXNENIXRestAPI = storedAddress;
				}
			}
			// Either scheme, in any letter case, skips probing. Without one, the result depends on
			// the http/https race, which also prefixes _rawUri.
			return _rawUri.StartsWith("HTTP://", StringComparison.OrdinalIgnoreCase)
				   || _rawUri.StartsWith("HTTPS://", StringComparison.OrdinalIgnoreCase)
				   || await SetHttpsOrHttpPrefixAsync();
		}

		/// <summary>
		/// Starts both probes against the same unprefixed address and waits at most 30 seconds.
		/// Success is signalled by the probes cancelling the shared token, not by a return value.
		/// </summary>
		private async Task<bool> SetHttpsOrHttpPrefixAsync()
		{
			try
			{
				var cancellAllIfSucceed = new CancellationTokenSource();
				// Both probes read _rawUri when they start, before either one has prefixed it. The
				// winner then rewrites it with its scheme.
				var httpsCheck = Task.Run(async () => await ValidateHttpsAsync(cancellAllIfSucceed), cancellAllIfSucceed.Token);
				var httpCheck = Task.Run(async () => await ValidateHttpAsync(cancellAllIfSucceed), cancellAllIfSucceed.Token);
				// Uses the same token as the probes, so a successful probe also ends this delay
				// and the wait below finishes early.
				var timeout = Task.Delay(TimeSpan.FromSeconds(30), cancellAllIfSucceed.Token);
				LoggerHelper.Trace("ixnenix rest check both http and https");
				// Completes when both probes have finished, or when the delay ends or is
				// cancelled.
				await Task.WhenAny(Task.WhenAll(httpsCheck, httpCheck), timeout).ConfigureAwait(false);
				// Only a successful probe cancels before this point, so a requested cancellation
				// means _rawUri now has a scheme.
				if (cancellAllIfSucceed.IsCancellationRequested)
					return true;
				LoggerHelper.Error("ixnenix rest both https and http failed");
				// After both probes fail or the time runs out, cancelling stops any request still
				// running and the timer.
				cancellAllIfSucceed.Cancel();
			}
			catch (Exception e)
			{
				LoggerHelper.Error("ixnenix rest both https and " + _rawUri + " failed", e);
			}

			return false;
		}

		/// <summary>
		/// GETs /api/healthcheck over plain http. Any 2xx status counts as success. Errors,
		/// including the cancellation caused when the other probe wins, are only traced.
		/// </summary>
		private async Task ValidateHttpAsync(CancellationTokenSource cancellAllIfSucceed)
		{
			try
			{
				using (var client = new HttpClient())
				{
					var checkUri = "http://" + _rawUri + "/api/healthcheck";
					var uri = new Uri(checkUri);
					LoggerHelper.Trace("ixnenix rest checking " + checkUri);
					HttpResponseMessage response = await client.GetAsync(uri, cancellAllIfSucceed.Token);
					if (response.IsSuccessStatusCode)
					{
						LoggerHelper.Trace("ixnenix rest http check finished good, cancel all others");
						// The prefix is written before Cancel, so when SetHttpsOrHttpPrefixAsync
						// sees the cancellation, _rawUri already has its scheme.
						_rawUri = "http://" + _rawUri;
						cancellAllIfSucceed.Cancel();
						LoggerHelper.Trace("ixnenix rest healthcheck: " + await response.Content.ReadAsStringAsync());
					}
					else
					{
						string msg = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
						// A non-2xx answer logs the status and body and leaves _rawUri and the
						// token untouched, so the other probe or the timeout decides.
						LoggerHelper.Error($"ixnenix fail to validate HTTP prefix errorCode={response.StatusCode} with message {msg}");
					}
				}
			}
			catch (Exception e)
			{
				LoggerHelper.Trace("ixnenix rest http failed due to: ", e);
			}
		}

		/// <summary>
		/// Same flow as ValidateHttpAsync with the https scheme. Whichever probe succeeds first
		/// prefixes _rawUri and cancels the other.
		/// </summary>
		private async Task ValidateHttpsAsync(CancellationTokenSource cancellAllIfSucceed)
		{
			try
			{
				using (var client = new HttpClient())
				{
					var checkUri = "https://" + _rawUri + "/api/healthcheck";
					var uri = new Uri(checkUri);
					LoggerHelper.Trace("ixnenix rest checking " + checkUri);
					HttpResponseMessage response = await client.GetAsync(uri, cancellAllIfSucceed.Token);
					if (response.IsSuccessStatusCode)
					{
						LoggerHelper.Trace("ixnenix rest https check finished good, cancel all others");
						// As in the http probe, the scheme is added before Cancel so the waiting
						// caller reads a complete address.
						_rawUri = "https://" + _rawUri;
						cancellAllIfSucceed.Cancel();
						LoggerHelper.Trace("ixnenix rest healthcheck: " + await response.Content.ReadAsStringAsync());
					}
					else
					{
						string msg = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
						LoggerHelper.Error($"ixnenix fail to validate HTTPS prefix errorCode={response.StatusCode} with message {msg}");
					}
				}
			}
			catch (Exception e)
			{
				LoggerHelper.Trace("ixnenix rest https failed due to: ", e);
			}
		}

		/// <summary>
		/// Called fire-and-forget from InitProxyAsync each time a new client is created. It reads
		/// the credentials from stored details at call time.
		/// </summary>
		private async void SignInAsync()
		{
			var username = _infoService.StoredDetails.UserSipName;
			var password = _infoService.StoredDetails.Password;
			try
			{
				await ConnectAsync(username, password).ConfigureAwait(false);
				// Organization details are fetched only after a successful login, because the
				// lookup needs an authenticated client.
				if (IsLoggedIn)
				{
					try
					{
						// Failures here are ignored, so a successful login stands even when the
						// organization details cannot be read.
						await UpdateOrganizationAndMdcUserDetails().ConfigureAwait(false);
					}
					catch (Exception)
					{
					}
				}
			}
			catch (Exception exc)
			{
				// Catches exceptions that escape ConnectAsync, such as one from ReadVersionAsync,
				// because this async void method has no caller to receive them.
				LoggerHelper.Error(exc.Message);
			}
		}
		#endregion

		/// <summary>
		/// Lazily yields pages of subscribers until a page comes back shorter than its requested
		/// size. The fetch blocks on the task because an iterator cannot await, so every MoveNext
		/// makes a synchronous network call on the consumer's thread.
		/// </summary>
		public IEnumerable<List<IIxnenixContact>> YieldDetailedOrganizationSubscribersChunks(int organizationId, bool isIncludePhoneNumber, bool isIncludeIdentifiers,
																						 bool isIncludeRuntime, bool isIncludeLicense, bool isPreloadIdentifiers, bool isGiveResultImmediately, CancellationToken cts)
		{
			// In immediate mode the size starts at 0 and the switch raises it before the first
			// request, giving 1, 2, 3 up to 10 and then 200, at offsets 0, 1, 3, 6 and so on.
			// Otherwise the first request asks for 20, and if 20 come back the offset equals 20,
			// so every later request asks for 200.
			var chunkSize = isGiveResultImmediately ? 0 : 20;
			var offset = 0;
			var chunk = new List<IIxnenixContact>();
			do
			{
				// Cancellation is checked only before each request. It throws
				// OperationCanceledException to the consumer on the next MoveNext.
				if (cts.IsCancellationRequested)
					cts.ThrowIfCancellationRequested();

				if (isGiveResultImmediately)
				{
					// Trace: sizes 0 to 9 each grow by one, so the tenth request asks for 10. A
					// size of 10 then matches neither range and falls to the default of 200.
					switch (chunkSize)
					{
						case var size when size < 10:
							chunkSize++;
							break;

						case var size when size > 10 && size < 50:
							chunkSize += 40;
							break;

						default:
							chunkSize = 200;
							break;
					}
				}
				else if (offset == chunkSize)
					chunkSize = 200;

				chunk.Clear();
				try
				{
					var chunkRequest = new Remote.ChunkRequest
					{
						OrganizationId = organizationId,
						Offset = offset,
						ChunkSize = chunkSize,
						IsIncludePhoneNumber = isIncludePhoneNumber,
						IsIncludeIdentifiers = isIncludeIdentifiers,
						IsIncludeRuntime = isIncludeRuntime,
						IsIncludeLicense = isIncludeLicense,
						IsPreloadIdentifiers = isPreloadIdentifiers
					};

					var result = _raw.GetDetailedOrganizationSubscribersByChunkAsync(chunkRequest).GetAwaiter().GetResult();
					// Each page becomes a new list of local contacts, so the yielded list is not
					// the raw response list.
					chunk = result.Select(r => new Local.IxnenixContact(r)).Cast<IIxnenixContact>().ToList();
				}
				catch (Local.IxnenixException exc)
				{
					// A 422 response whose body mentions "offset" means the server has no rows
					// past that offset. It is treated as the end of the data. Every other
					// IxnenixException is rethrown to the consumer.
					if (!(exc.ResponseCode == UNPROCESSABLE_ENTITY && exc.ResponseBody.IndexOf("offset", StringComparison.OrdinalIgnoreCase) >= 0))
						throw;
				}
				// On the 422 end-of-data path the yielded chunk is empty. chunkSize is at least 1
				// by then, so the loop condition ends the iteration.
				yield return chunk;
				// The offset advances by the requested size, not by the number of items received.
				// The loop continues only when a page came back full, so the two agree whenever
				// another request follows.
				offset += chunkSize;

			}
			while (chunk.Count == chunkSize);
		}

		/// <summary>
		/// All four update methods send a full UpdateSubscriberNameRequest to the same endpoint and
		/// return the response's Error text. Each one copies the contact's current values and
		/// replaces only its own field.
		/// </summary>
		public async Task<string> UpdateSubscriberNameAsync(IIxnenixContact contactSubscriber, string newContactName)
		{
			// Resends the current password and site ids so that only the name changes. A null
			// SecondarySiteId is sent as its type's default.
			var request = new Remote.UpdateSubscriberNameRequest()
			{
				Name = newContactName,
				Password = contactSubscriber.Password,
				PrimarySiteId = Convert.ToUInt64(contactSubscriber.PrimarySiteId),
				SecondarySiteId = contactSubscriber.SecondarySiteId ?? default
			};
			return (await _raw.UpdateSubscriberNameAsync(contactSubscriber.Id.ToString(), request).ConfigureAwait(false)).Error;
		}

		/// <summary>
		/// Same request shape as the name update, keeping the current name and replacing only the
		/// password.
		/// </summary>
		public async Task<string> UpdateSubscriberPasswordAsync(IIxnenixContact contactSubscriber, string newPassword)
		{
			var request = new Remote.UpdateSubscriberNameRequest()
			{
				Name = contactSubscriber.Name,
				Password = newPassword,
				PrimarySiteId = Convert.ToUInt64(contactSubscriber.PrimarySiteId),
				SecondarySiteId = contactSubscriber.SecondarySiteId ?? default
			};
			return (await _raw.UpdateSubscriberNameAsync(contactSubscriber.Id.ToString(), request).ConfigureAwait(false)).Error;
		}

		/// <summary>
		/// Adds a LicensePermission built from the new permission object and keeps the name,
		/// password and site ids.
		/// </summary>
		public async Task<string> UpdateSubscriberLicensePermissionAsync(IIxnenixContact contactSubscriber, IIxnenixLicensePermission newLicensePermission)
		{
			var request = new Remote.UpdateSubscriberNameRequest()
			{
				Name = contactSubscriber.Name,
				Password = contactSubscriber.Password,
				LicensePermission = new Remote.LicensePermissionRequest(newLicensePermission),
				PrimarySiteId = Convert.ToUInt64(contactSubscriber.PrimarySiteId),
				SecondarySiteId = contactSubscriber.SecondarySiteId ?? default
			};
			return (await _raw.UpdateSubscriberNameAsync(contactSubscriber.Id.ToString(), request).ConfigureAwait(false)).Error;
		}

		/// <summary>
		/// Sets AdminRoleId and keeps the name, password and site ids.
		/// </summary>
		public async Task<string> UpdateSubscriberRoleAsync(IIxnenixContact contactSubscriber, ulong adminRoleId)
		{
			var request = new Remote.UpdateSubscriberNameRequest()
			{
				Name = contactSubscriber.Name,
				Password = contactSubscriber.Password,
				AdminRoleId = adminRoleId,
				PrimarySiteId = Convert.ToUInt64(contactSubscriber.PrimarySiteId),
				SecondarySiteId = contactSubscriber.SecondarySiteId ?? default
			};
			return (await _raw.UpdateSubscriberNameAsync(contactSubscriber.Id.ToString(), request).ConfigureAwait(false)).Error;
		}

		/// <summary>
		/// Builds the creation request with no site. It returns the created subscriber's Id, or
		/// null when the response is null.
		/// </summary>
		private async Task<string> AddNewSubscriberAsyncHelper((string name, string sip, int orgId, string pass, string phoneNumber,
			IIxnenixLicensePermission licensePermission, string email, ulong adminRoleId) newSubscriberDetails)
		{
			var request = new Remote.SubscriberRequest()
			{
				Name = newSubscriberDetails.name,
				Sip = newSubscriberDetails.sip,
				OrganizationId = newSubscriberDetails.orgId,
				Password = newSubscriberDetails.pass,
				PhoneNumber = newSubscriberDetails.phoneNumber,
				LicensePermission = new Remote.LicensePermissionRequest(newSubscriberDetails.licensePermission),
				Site = null,
				Email = newSubscriberDetails.email,
				AdminRoleId = newSubscriberDetails.adminRoleId,
			};

			return (await _raw.AddNewSubscriberAsync(request).ConfigureAwait(false))?.Id;
		}

		/// <summary>
		/// Creates the subscriber, then adds personal contacts and group memberships. The first
		/// tuple item is a localized error message, filled only when an exception is caught.
		/// isSucceeded is true once the subscriber exists, even if later steps fail.
		/// </summary>
		public async Task<(string failureOption, bool isSucceeded, ulong createdContactId)> AddNewSubscriberAsync((string name, int organizationId, string password, string phoneNumber, IIxnenixLicensePermission licensePermission, ulong adminRoleId,
			List<IIxnenixContact> contactsSelected, List<IIxnenixGroup> allGroupsInModule, List<IIxnenixGroup> groupsSelected, List<IIxnenixGroup> newGroupsSelected, bool wasImportPhoneNumber, string emailDomain) newSubscriberDetails)
		{
			var isPartialSuccess = false;
			try
			{
				// The local part is the phone number when numbers were imported. Otherwise it is
				// the name trimmed of spaces with inner spaces turned into underscores, so " Unit
				// 7 " becomes "Unit_7", followed by "@" and the domain.
				var email = (newSubscriberDetails.wasImportPhoneNumber ? newSubscriberDetails.phoneNumber : newSubscriberDetails.name.Trim(' ').Replace(' ', '_')) + "@" + newSubscriberDetails.emailDomain;
				// The same derived string is sent as both the SIP name and the email. The phone
				// number is sent only when it was imported, and an empty string otherwise.
				string newIdstr = await AddNewSubscriberAsyncHelper((newSubscriberDetails.name, email, newSubscriberDetails.organizationId, newSubscriberDetails.password,
					newSubscriberDetails.wasImportPhoneNumber ? newSubscriberDetails.phoneNumber : string.Empty, newSubscriberDetails.licensePermission, email,
					newSubscriberDetails.adminRoleId));
				// The id must be non-empty, not "0" and parse as ulong. Anything else is treated
				// as a failed creation and reported with id 0.
				if (!string.IsNullOrEmpty(newIdstr) && newIdstr != "0" && ulong.TryParse(newIdstr, out var newId))
				{
					// Set before the follow-up steps so that an exception after creation still
					// reports that the subscriber exists.
					isPartialSuccess = true;

					// Contact failures are logged inside the helper and do not change the result.
					if (newSubscriberDetails.contactsSelected.Any())
					{
						await AddPersonalContactsToNewSubscriberInIxnenix(newSubscriberDetails.contactsSelected.ToList(), newId);
					}

					if (newSubscriberDetails.allGroupsInModule.Any() || newSubscriberDetails.newGroupsSelected.Any() || newSubscriberDetails.groupsSelected.Any())
					{
						// Union drops duplicate groups. Each group is added with mic-muted 1 when
						// it is in groupsSelected and 0 otherwise, and the loop stops at the first
						// group that cannot be added.
						foreach (var group in newSubscriberDetails.allGroupsInModule.Union(newSubscriberDetails.newGroupsSelected).Union(newSubscriberDetails.groupsSelected))
						{
							if (!await AddGroupToNewSubscriberInIxnenix(group, newIdstr, newSubscriberDetails.groupsSelected.Contains(group) ? 1 : 0))
								break;
						}
					}

					// Returns the new id. The message item stays null because nothing threw.
					return (success: null, isPartialSuccess, subscriberId: newId);
				}

				// Creation gave no usable id, so the result is no message, no success and id 0.
				return (success: null, isPartialSuccess, subscriberId: 0);
			}
			catch (Exception exc)
			{
				LoggerHelper.Error(exc, nameof(AddNewSubscriberAsync));
				// The message comes from LocalizeErrorMessage. isPartialSuccess shows whether the
				// subscriber was created before the exception.
				return (LocalizeErrorMessage(exc), isPartialSuccess, subscriberId: 0);
			}
		}

		/// <summary>
		/// Sends all selected contacts in one call. A false result or an exception is only logged
		/// and never reaches AddNewSubscriberAsync's result.
		/// </summary>
		private async Task AddPersonalContactsToNewSubscriberInIxnenix(List<IIxnenixContact> selectedContacts, ulong ownerId)
		{
			try
			{
				if (!await UpdatePersonalContactsAsync(ownerId, selectedContacts).ConfigureAwait(false))
				{
					LoggerHelper.Error($"Add contacts at once failed, ownerId={ownerId}");
				}
			}
			catch (Exception exc)
			{
				LoggerHelper.Error("Add contacts at once error", exc);
			}
		}

		/// <summary>
		/// Returns false on a rejected add or an exception, which makes AddNewSubscriberAsync stop
		/// adding the remaining groups.
		/// </summary>
		private async Task<bool> AddGroupToNewSubscriberInIxnenix(IIxnenixGroup group, string contactId, int micMutedValue)
		{
			try
			{
				var groupId = group.Id.ToString();
				var added = await AddSubscriberToGroupAsync(groupId, contactId, micMutedValue);
				if (!added)
				{
					LoggerHelper.Error($"AddSubscriberToGroupAsync failed contact={contactId}, group={groupId}, micMutedValue={micMutedValue}");
				}
				return added;
			}
			catch (Exception exc)
			{
				LoggerHelper.Error("add group error", exc);
				return false;
			}
		}

		/// <summary>
		/// Falls back to the generic localized message when the exception is not an IxnenixException or
		/// has no localized text.
		/// </summary>
		private string LocalizeErrorMessage(Exception e)
		{
			var error = string.Empty;
			if (e is Local.IxnenixException x)
			{
				error += x.LocalizedErrorMessage;
			}
			if (string.IsNullOrEmpty(error))
			{
				error = LocalizeMarkupExtension.Localize<string>("UnknownReason_Msg");
			}
			return error;
		}

		/// <summary>
		/// Members are the union of newly selected and nicked contacts, each listed once. The
		/// mic-muted array comes from the same union in the same order, so its indices line up with
		/// Subscribers. For example, new [A,B] and nicked [B,C] give members [A,B,C] and mic-muted
		/// [0,1,1].
		/// </summary>
		public async Task<string> AddNewGroupAsync((string name, int organizationId, GroupType type, DateTime? expiryDate, List<IIxnenixContact> newContactsSelected,
			List<IIxnenixContact> allContactsNicked) newGroupDetails)
		{
			var request = new Remote.GroupRequest()
			{
				Organization = newGroupDetails.organizationId,
				Name = newGroupDetails.name,
				Type = (int)newGroupDetails.type,
				ExpiryDate = newGroupDetails.expiryDate,
				Site = null,
				Subscribers = newGroupDetails.newContactsSelected?.Union(newGroupDetails.allContactsNicked).ToList().Select(c => c.Id.ToString()).ToArray(),
				MicMutedSubscribers = newGroupDetails.newContactsSelected?.Union(newGroupDetails.allContactsNicked).ToList().Select(contact => newGroupDetails.allContactsNicked.Contains(contact) ? 1 : 0).ToArray()
			};
			// Returns the created group's Id, or null when the response is null.
			return (await _raw.AddNewGroupAsync(request).ConfigureAwait(false))?.Id;
		}

		/// <summary>
		/// The request holds only the name and the organization id as a string. UpdateRoleAsync is
		/// the method here that sends a role's permissions.
		/// </summary>
		public async Task<ulong?> AddNewRoleAsync(string newRoleName, int organizationId)
		{
			var request = new Remote.AddRoleRequest()
			{
				Name = newRoleName,
				OrganizationId = organizationId.ToString(),
			};

			return (await _raw.AddRoleAsync(request).ConfigureAwait(false))?.Id;
		}

		/// <summary>
		/// Rebuilds the complete permission list from the role each time it is called. Fixed
		/// boolean and broadcast entries come first, then the single-choice dispatcher settings,
		/// then the single-choice mobile settings. Each single-choice setting adds at most one
		/// entry, with a single bit chosen by the case's position in its switch. A value matching
		/// no case adds nothing, so that permission is left out of the request.
		/// </summary>
		private List<Remote.RolePermissionRequest> TranslateIxnenixRoleToPermissionsRequest(IIxnenixRole role)
		{
			// Dispatcher (Q6) marks dispatcher-side values and Mobile (Q8) marks mobile-side
			// values. The same permission name, such as user_priority_in_session_resource, can be
			// sent once for each console type.
			const IxnenixConsoleType Q6 = IxnenixConsoleType.Dispatcher;
			const IxnenixConsoleType Q8 = IxnenixConsoleType.Mobile;
			// The admin checkbox alone drives seven entries: the six web resources and the
			// dispatcher is_admin_resource.
			var permissions = new List<Remote.RolePermissionRequest>
			{
				//common
				new Remote.WebRolePermissionRequest("administration_resource", role.IsIsAdminCheckBoxChecked),
				new Remote.WebRolePermissionRequest("reseller_resource", role.IsIsAdminCheckBoxChecked),
				new Remote.WebRolePermissionRequest("organization_resource", role.IsIsAdminCheckBoxChecked),
				new Remote.WebRolePermissionRequest("subscriber_resource", role.IsIsAdminCheckBoxChecked),
				new Remote.WebRolePermissionRequest("license_resource", role.IsIsAdminCheckBoxChecked),
				new Remote.WebRolePermissionRequest("group_resource", role.IsIsAdminCheckBoxChecked),
				new Remote.DispatcherBroadcastRolePermissionRequest(role.IsBroadcastOrganizationCheckBoxChecked_Dispatcher, role.IsBroadcastGroupsCheckBoxChecked_Dispatcher, role.IsBroadcastTotalCheckBoxChecked),
				new Remote.DispatcherBooleanRolePermissionRequest("branding_resource",role.IsBrandingCheckBoxChecked),
				new Remote.DispatcherBooleanRolePermissionRequest("ambient_listening_resource",role.IsAmbientListeningCheckBoxChecked),
				new Remote.DispatcherBooleanRolePermissionRequest("show_map_resource",role.IsShowMapCheckBoxChecked),
				new Remote.DispatcherBooleanRolePermissionRequest("block_user_ptt_resource",role.IsBlockUsersPTTCheckBoxChecked),
				new Remote.DispatcherBooleanRolePermissionRequest("is_admin_resource",role.IsIsAdminCheckBoxChecked),
				new Remote.DispatcherBooleanRolePermissionRequest("device_info_resource",role.IsEnableDeviceInfoChecked),
				new Remote.DispatcherBooleanRolePermissionRequest("disable_modify_settings_resource",role.IsDisableModifySettingsChecked),
				new Remote.DispatcherBooleanRolePermissionRequest("wfm_resource",role.IsWfmCheckBoxChecked),
				new Remote.DispatcherBooleanRolePermissionRequest("show_wfm_users_from_contact_list",role.IsShowWFMUsersOnlyFromContactlistCheckBoxChecked),
				new Remote.DispatcherBooleanRolePermissionRequest("idle_time",role.IsIdleTimeCheckBoxChecked),
				new Remote.DispatcherBooleanRolePermissionRequest("loan_worker_resource",role.IsLoneworkerCapabilityCheckBoxChecked),
				new Remote.DispatcherBooleanRolePermissionRequest("show_lw_users_from_contact_list",role.IsShowLWUsersFromContactlistCheckBoxChecked),
				//common + Q6 + Q8
				new Remote.MobileBroadcastRolePermissionRequest(role.IsBroadcastOrganizationCheckBoxChecked_Mobile, role.IsBroadcastGroupsCheckBoxChecked_Mobile),
				new Remote.MobileBooleanRolePermissionRequest("soft_ptt_button_resource", role.IsSoftPttButtonCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("personal_group_resource", role.IsPersonalGroupCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("adhoc_group_resource", role.IsAdhocGroupCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("radio_channel_spare_resource", role.IsRadioChannelSpareCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("location_resource", role.IsLocationCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("one_to_one_call_spare_resource", role.IsOneToOneCallSpareCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("call_alert_resource", role.IsCallAlertCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("enable_sos_resource", role.IsEnableSosCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("vibrate_on_call_resource", role.IsVibrateOnCallCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("more_accurate_location_resource", role.IsMoreAccurateLocationCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("foreground_in_session_resource", role.IsForegroundInSessionCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("ptt_tone_on_connect_resource", role.IsPttToneOnConnectCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("ptt_tone_on_transmit_resource", role.IsPttToneOnTransmitCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("ptt_tone_on_receive_resource", role.IsPttToneOnReceiveCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("play_tone_join_resource", role.IsPlayToneJoinCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("always_on_top_resource", role.IsAlwaysOnTopCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("pab_manage_resource", role.IsPabManageCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("speaker_turn_on_off_resource", role.IsSpeakerTurnOnOffCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("auto_recovery_resource", role.IsAutoRecoveryCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("activate_debug_log_resource", role.IsActivateDebugLogCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("quick_dial_is_default_resource", role.IsQuickDialIsDefaultCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("radio_tone_after_disconnect_resource", role.IsRadioToneAfterDisconnectCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("enable_multi_channel_resource", role.IsEnableMultiChannelCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("enable_recording_resource", role.IsEnableRecordingCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("mute_emergency_incoming_ptt_tone_resource", role.IsMuteEmergencyIncomingPttToneCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("emergency_mode_ring_resource", role.IsEmergencyModeRingCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("disable_incoming_emergency_sound_resource", role.IsDisableIncomingEmergencySoundCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("enable_edit_group_resource", role.IsEnableEditGroupCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("vibrate_on_group_resource", role.IsVibrateOnGroupCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("man_down_resource", role.IsManDownCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("enable_encryption_resource", role.IsEnableEncryptionCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("multimedia_messaging_resource", role.IsMultimediaMessagingCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("foreground_on_any_call_resource", role.IsForegroundOnAnyCallCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("disable_adhoc_emergency_resource", role.IsDisableAdhocEmergencyChecked),
				new Remote.MobileBooleanRolePermissionRequest("popup_alert_on_one_to_one_resource", role.IsPopupAlertOnOneToOneCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("ptt_block", role.IsPttBlockCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("view_map", role.IsViewMapCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("wfm_capability", role.IsWfmCapabilityCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("audio_codec_automatic", role.IsCodecAutomaticCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("loan_worker_compatibility", role.IsLoanWorkerCompatibilityCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("allow_view_group_members", role.IsAllowViewGroupMembersCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("agc_control", role.IsAgcCheckBoxChecked),
				new Remote.MobileBooleanRolePermissionRequest("noise_suppression", role.IsNoiseSuppressionCheckBoxChecked)
			};

			//Dispatcher
			var permissionName = "user_priority_in_session_resource";
			// The 16 priority levels map in case order to bits 0 through 15, so Urgent sets bit 4
			// and Crash sets bit 15.
			switch (role.SelectedUserPriority_Dispatcher)
			{
				case UserPriorityInSession.None:
					permissions.Add(new Remote.OnlyBit0RolePermissionRequest(permissionName, Q6));
					break;
				case UserPriorityInSession.Low:
					permissions.Add(new Remote.OnlyBit1RolePermissionRequest(permissionName, Q6));
					break;
				case UserPriorityInSession.Medium:
					permissions.Add(new Remote.OnlyBit2RolePermissionRequest(permissionName, Q6));
					break;
				case UserPriorityInSession.High:
					permissions.Add(new Remote.OnlyBit3RolePermissionRequest(permissionName, Q6));
					break;
				case UserPriorityInSession.Urgent:
					permissions.Add(new Remote.OnlyBit4RolePermissionRequest(permissionName, Q6));
					break;
				case UserPriorityInSession.Critical:
					permissions.Add(new Remote.OnlyBit5RolePermissionRequest(permissionName, Q6));
					break;
				case UserPriorityInSession.Business_Critical:
					permissions.Add(new Remote.OnlyBit6RolePermissionRequest(permissionName, Q6));
					break;
				case UserPriorityInSession.Radio_Critical:
					permissions.Add(new Remote.OnlyBit7RolePermissionRequest(permissionName, Q6));
					break;
				case UserPriorityInSession.EmergencyPriority_Obsolete:
					permissions.Add(new Remote.OnlyBit8RolePermissionRequest(permissionName, Q6));
					break;
				case UserPriorityInSession.Emergency_Critical:
					permissions.Add(new Remote.OnlyBit9RolePermissionRequest(permissionName, Q6));
					break;
				case UserPriorityInSession.Lone_Worker_Critical:
					permissions.Add(new Remote.OnlyBit10RolePermissionRequest(permissionName, Q6));
					break;
				case UserPriorityInSession.UserUrgent:
					permissions.Add(new Remote.OnlyBit11RolePermissionRequest(permissionName, Q6));
					break;
				case UserPriorityInSession.ResourceUrgent:
					permissions.Add(new Remote.OnlyBit12RolePermissionRequest(permissionName, Q6));
					break;
				case UserPriorityInSession.CriticalPlus:
					permissions.Add(new Remote.OnlyBit13RolePermissionRequest(permissionName, Q6));
					break;
				case UserPriorityInSession.Alert:
					permissions.Add(new Remote.OnlyBit14RolePermissionRequest(permissionName, Q6));
					break;
				case UserPriorityInSession.Crash:
					permissions.Add(new Remote.OnlyBit15RolePermissionRequest(permissionName, Q6));
					break;
				default:
					break;
			}

			permissionName = "radio_sessions_resource";
			// Sessions 1 to 16 map to bits 0 to 15. Sessions 17 to 64 all go to one request type
			// that receives the enum's integer value and does the encoding itself.
			switch (role.SelectedRadioSessions)
			{
				case RadioSessionsCount.Sessions1:
					permissions.Add(new Remote.OnlyBit0RolePermissionRequest(permissionName, Q6));
					break;
				case RadioSessionsCount.Sessions2:
					permissions.Add(new Remote.OnlyBit1RolePermissionRequest(permissionName, Q6));
					break;
				case RadioSessionsCount.Sessions3:
					permissions.Add(new Remote.OnlyBit2RolePermissionRequest(permissionName, Q6));
					break;
				case RadioSessionsCount.Sessions4:
					permissions.Add(new Remote.OnlyBit3RolePermissionRequest(permissionName, Q6));
					break;
				case RadioSessionsCount.Sessions5:
					permissions.Add(new Remote.OnlyBit4RolePermissionRequest(permissionName, Q6));
					break;
				case RadioSessionsCount.Sessions6:
					permissions.Add(new Remote.OnlyBit5RolePermissionRequest(permissionName, Q6));
					break;
				case RadioSessionsCount.Sessions7:
					permissions.Add(new Remote.OnlyBit6RolePermissionRequest(permissionName, Q6));
					break;
				case RadioSessionsCount.Sessions8:
					permissions.Add(new Remote.OnlyBit7RolePermissionRequest(permissionName, Q6));
					break;
				case RadioSessionsCount.Sessions9:
					permissions.Add(new Remote.OnlyBit8RolePermissionRequest(permissionName, Q6));
					break;
				case RadioSessionsCount.Sessions10:
					permissions.Add(new Remote.OnlyBit9RolePermissionRequest(permissionName, Q6));
					break;
				case RadioSessionsCount.Sessions11:
					permissions.Add(new Remote.OnlyBit10RolePermissionRequest(permissionName, Q6));
					break;
				case RadioSessionsCount.Sessions12:
					permissions.Add(new Remote.OnlyBit11RolePermissionRequest(permissionName, Q6));
					break;
				case RadioSessionsCount.Sessions13:
					permissions.Add(new Remote.OnlyBit12RolePermissionRequest(permissionName, Q6));
					break;
				case RadioSessionsCount.Sessions14:
					permissions.Add(new Remote.OnlyBit13RolePermissionRequest(permissionName, Q6));
					break;
				case RadioSessionsCount.Sessions15:
					permissions.Add(new Remote.OnlyBit14RolePermissionRequest(permissionName, Q6));
					break;
				case RadioSessionsCount.Sessions16:
					permissions.Add(new Remote.OnlyBit15RolePermissionRequest(permissionName, Q6));
					break;
				case RadioSessionsCount.Sessions17:
				case RadioSessionsCount.Sessions18:
				case RadioSessionsCount.Sessions19:
				case RadioSessionsCount.Sessions20:
				case RadioSessionsCount.Sessions21:
				case RadioSessionsCount.Sessions22:
				case RadioSessionsCount.Sessions23:
				case RadioSessionsCount.Sessions24:
				case RadioSessionsCount.Sessions25:
				case RadioSessionsCount.Sessions26:
				case RadioSessionsCount.Sessions27:
				case RadioSessionsCount.Sessions28:
				case RadioSessionsCount.Sessions29:
				case RadioSessionsCount.Sessions30:
				case RadioSessionsCount.Sessions31:
				case RadioSessionsCount.Sessions32:
				case RadioSessionsCount.Sessions33:
				case RadioSessionsCount.Sessions34:
				case RadioSessionsCount.Sessions35:
				case RadioSessionsCount.Sessions36:
				case RadioSessionsCount.Sessions37:
				case RadioSessionsCount.Sessions38:
				case RadioSessionsCount.Sessions39:
				case RadioSessionsCount.Sessions40:
				case RadioSessionsCount.Sessions41:
				case RadioSessionsCount.Sessions42:
				case RadioSessionsCount.Sessions43:
				case RadioSessionsCount.Sessions44:
				case RadioSessionsCount.Sessions45:
				case RadioSessionsCount.Sessions46:
				case RadioSessionsCount.Sessions47:
				case RadioSessionsCount.Sessions48:
				case RadioSessionsCount.Sessions49:
				case RadioSessionsCount.Sessions50:
				case RadioSessionsCount.Sessions51:
				case RadioSessionsCount.Sessions52:
				case RadioSessionsCount.Sessions53:
				case RadioSessionsCount.Sessions54:
				case RadioSessionsCount.Sessions55:
				case RadioSessionsCount.Sessions56:
				case RadioSessionsCount.Sessions57:
				case RadioSessionsCount.Sessions58:
				case RadioSessionsCount.Sessions59:
				case RadioSessionsCount.Sessions60:
				case RadioSessionsCount.Sessions61:
				case RadioSessionsCount.Sessions62:
				case RadioSessionsCount.Sessions63:
				case RadioSessionsCount.Sessions64:
					// Passes the enum's integer value, not a bit index, so the meaning of these
					// cases depends on the RadioSessionsCount values.
					permissions.Add(new Remote.OnlyOneBitFrom16Till31RolePermissionRequest(permissionName, Q6, (int)role.SelectedRadioSessions));
					break;
				default:
					break;
			}

			permissionName = "fences_limit_resource";
			// The bit follows case order, not the limit itself, so Fences45 sets bit 5 and
			// Fences70 sets bit 9.
			switch (role.SelectedFencesLimit)
			{
				case FencesLimitCount.Fences20:
					permissions.Add(new Remote.OnlyBit0RolePermissionRequest(permissionName, Q6));
					break;
				case FencesLimitCount.Fences25:
					permissions.Add(new Remote.OnlyBit1RolePermissionRequest(permissionName, Q6));
					break;
				case FencesLimitCount.Fences30:
					permissions.Add(new Remote.OnlyBit2RolePermissionRequest(permissionName, Q6));
					break;
				case FencesLimitCount.Fences35:
					permissions.Add(new Remote.OnlyBit3RolePermissionRequest(permissionName, Q6));
					break;
				case FencesLimitCount.Fences40:
					permissions.Add(new Remote.OnlyBit4RolePermissionRequest(permissionName, Q6));
					break;
				case FencesLimitCount.Fences45:
					permissions.Add(new Remote.OnlyBit5RolePermissionRequest(permissionName, Q6));
					break;
				case FencesLimitCount.Fences50:
					permissions.Add(new Remote.OnlyBit6RolePermissionRequest(permissionName, Q6));
					break;
				case FencesLimitCount.Fences55:
					permissions.Add(new Remote.OnlyBit7RolePermissionRequest(permissionName, Q6));
					break;
				case FencesLimitCount.Fences60:
					permissions.Add(new Remote.OnlyBit8RolePermissionRequest(permissionName, Q6));
					break;
				case FencesLimitCount.Fences70:
					permissions.Add(new Remote.OnlyBit9RolePermissionRequest(permissionName, Q6));
					break;
				case FencesLimitCount.Fences80:
					permissions.Add(new Remote.OnlyBit10RolePermissionRequest(permissionName, Q6));
					break;
				case FencesLimitCount.Fences90:
					permissions.Add(new Remote.OnlyBit11RolePermissionRequest(permissionName, Q6));
					break;
				case FencesLimitCount.Fences100:
					permissions.Add(new Remote.OnlyBit12RolePermissionRequest(permissionName, Q6));
					break;
				case FencesLimitCount.Fences150:
					permissions.Add(new Remote.OnlyBit13RolePermissionRequest(permissionName, Q6));
					break;
				case FencesLimitCount.Fences200:
					permissions.Add(new Remote.OnlyBit14RolePermissionRequest(permissionName, Q6));
					break;
				case FencesLimitCount.Fences250:
					permissions.Add(new Remote.OnlyBit15RolePermissionRequest(permissionName, Q6));
					break;
				default:
					break;
			}

			permissionName = "recording_resource";
			// Local, Server and Both set bits 0, 1 and 2.
			switch (role.SelectedRecordings)
			{
				case RecordingOptions.Local:
					permissions.Add(new Remote.OnlyBit0RolePermissionRequest(permissionName, Q6));
					break;
				case RecordingOptions.Server:
					permissions.Add(new Remote.OnlyBit1RolePermissionRequest(permissionName, Q6));
					break;
				case RecordingOptions.Both:
					permissions.Add(new Remote.OnlyBit2RolePermissionRequest(permissionName, Q6));
					break;
				default:
					break;
			}

			permissionName = "dis_audio_codec";
			// The dispatcher codec is sent as "dis_audio_codec", while the mobile codec below uses
			// "audio_codec" with the same four-case bit table.
			switch (role.SelectedAudioCodec_Dispatcher)
			{
				case AudioCodecPrivilege.NarrowBw:
					permissions.Add(new Remote.OnlyBit0RolePermissionRequest(permissionName, Q6));
					break;
				case AudioCodecPrivilege.WideBw:
					permissions.Add(new Remote.OnlyBit1RolePermissionRequest(permissionName, Q6));
					break;
				case AudioCodecPrivilege.WideBw1:
					permissions.Add(new Remote.OnlyBit2RolePermissionRequest(permissionName, Q6));
					break;
				case AudioCodecPrivilege.WideBw2:
					permissions.Add(new Remote.OnlyBit3RolePermissionRequest(permissionName, Q6));
					break;
				default:
					break;
			}
			//Mobile
			permissionName = "user_priority_in_session_resource";
			// Uses the same case-to-bit table as the dispatcher priority switch, and only the
			// console type differs, so the two switches must be changed together.
			switch (role.SelectedUserPriority_Mobile)
			{
				case UserPriorityInSession.None:
					permissions.Add(new Remote.OnlyBit0RolePermissionRequest(permissionName, Q8));
					break;
				case UserPriorityInSession.Low:
					permissions.Add(new Remote.OnlyBit1RolePermissionRequest(permissionName, Q8));
					break;
				case UserPriorityInSession.Medium:
					permissions.Add(new Remote.OnlyBit2RolePermissionRequest(permissionName, Q8));
					break;
				case UserPriorityInSession.High:
					permissions.Add(new Remote.OnlyBit3RolePermissionRequest(permissionName, Q8));
					break;
				case UserPriorityInSession.Urgent:
					permissions.Add(new Remote.OnlyBit4RolePermissionRequest(permissionName, Q8));
					break;
				case UserPriorityInSession.Critical:
					permissions.Add(new Remote.OnlyBit5RolePermissionRequest(permissionName, Q8));
					break;
				case UserPriorityInSession.Business_Critical:
					permissions.Add(new Remote.OnlyBit6RolePermissionRequest(permissionName, Q8));
					break;
				case UserPriorityInSession.Radio_Critical:
					permissions.Add(new Remote.OnlyBit7RolePermissionRequest(permissionName, Q8));
					break;
				case UserPriorityInSession.EmergencyPriority_Obsolete:
					permissions.Add(new Remote.OnlyBit8RolePermissionRequest(permissionName, Q8));
					break;
				case UserPriorityInSession.Emergency_Critical:
					permissions.Add(new Remote.OnlyBit9RolePermissionRequest(permissionName, Q8));
					break;
				case UserPriorityInSession.Lone_Worker_Critical:
					permissions.Add(new Remote.OnlyBit10RolePermissionRequest(permissionName, Q8));
					break;
				case UserPriorityInSession.UserUrgent:
					permissions.Add(new Remote.OnlyBit11RolePermissionRequest(permissionName, Q8));
					break;
				case UserPriorityInSession.ResourceUrgent:
					permissions.Add(new Remote.OnlyBit12RolePermissionRequest(permissionName, Q8));
					break;
				case UserPriorityInSession.CriticalPlus:
					permissions.Add(new Remote.OnlyBit13RolePermissionRequest(permissionName, Q8));
					break;
				case UserPriorityInSession.Alert:
					permissions.Add(new Remote.OnlyBit14RolePermissionRequest(permissionName, Q8));
					break;
				case UserPriorityInSession.Crash:
					permissions.Add(new Remote.OnlyBit15RolePermissionRequest(permissionName, Q8));
					break;
				default:
					break;
			}

			permissionName = "log_off_and_exit_resource";
			// None, LogOff and LogOffAndExit set bits 0, 1 and 2.
			switch (role.SelectedLogOffAndExit)
			{
				case DeviceLogOffAndExitPrivilege.None:
					permissions.Add(new Remote.OnlyBit0RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceLogOffAndExitPrivilege.LogOff:
					permissions.Add(new Remote.OnlyBit1RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceLogOffAndExitPrivilege.LogOffAndExit:
					permissions.Add(new Remote.OnlyBit2RolePermissionRequest(permissionName, Q8));
					break;
				default:
					break;
			}

			permissionName = "presence_resource";
			// Only two presence choices exist, at bits 0 and 1.
			switch (role.SelectedPresence)
			{
				case DevicePresencePrivilege.CantChange:
					permissions.Add(new Remote.OnlyBit0RolePermissionRequest(permissionName, Q8));
					break;
				case DevicePresencePrivilege.ChangeToPageMe:
					permissions.Add(new Remote.OnlyBit1RolePermissionRequest(permissionName, Q8));
					break;
				default:
					break;
			}

			permissionName = "ptt_gsm_priority_resource";
			switch (role.SelectedPttAndGsmPriority)
			{
				case DevicePttGsmPriorityPrivlege.PttPriority:
					permissions.Add(new Remote.OnlyBit0RolePermissionRequest(permissionName, Q8));
					break;
				case DevicePttGsmPriorityPrivlege.GsmPriority:
					permissions.Add(new Remote.OnlyBit1RolePermissionRequest(permissionName, Q8));
					break;
				default:
					break;
			}

			permissionName = "im_capability_resource";
			switch (role.SelectedImCapability)
			{
				case DeviceIMCapabilityPrivilege.NoIm:
					permissions.Add(new Remote.OnlyBit0RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceIMCapabilityPrivilege.OneToOne:
					permissions.Add(new Remote.OnlyBit1RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceIMCapabilityPrivilege.Radio:
					permissions.Add(new Remote.OnlyBit2RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceIMCapabilityPrivilege.RadioAndOneToOne:
					permissions.Add(new Remote.OnlyBit3RolePermissionRequest(permissionName, Q8));
					break;
				default:
					break;
			}

			permissionName = "max_group_size_resource";
			// Sizes 5, 10, 20 and 50 set bits 0 to 3, and any other size adds no entry.
			switch (role.SelectedMaxGroupSize)
			{
				case DeviceMaxPrivateGroupSizePrivilege._5:
					permissions.Add(new Remote.OnlyBit0RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceMaxPrivateGroupSizePrivilege._10:
					permissions.Add(new Remote.OnlyBit1RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceMaxPrivateGroupSizePrivilege._20:
					permissions.Add(new Remote.OnlyBit2RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceMaxPrivateGroupSizePrivilege._50:
					permissions.Add(new Remote.OnlyBit3RolePermissionRequest(permissionName, Q8));
					break;
				default:
					break;
			}

			permissionName = "hard_ptt_resource";
			switch (role.SelectedHardPtt)
			{
				case DeviceHardPttButtonPrivilege.None:
					permissions.Add(new Remote.OnlyBit0RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceHardPttButtonPrivilege.VolumeUp:
					permissions.Add(new Remote.OnlyBit1RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceHardPttButtonPrivilege.VolumeDown:
					permissions.Add(new Remote.OnlyBit2RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceHardPttButtonPrivilege.CameraKey:
					permissions.Add(new Remote.OnlyBit3RolePermissionRequest(permissionName, Q8));
					break;
				default:
					break;
			}

			permissionName = "speaker_boost_resource";
			// The bit index follows case order, so a 12 dB boost sets bit 3, not a value derived
			// from the decibels.
			switch (role.SelectedSpeakerBoost)
			{
				case SpeakerBoostCount.No_Speaker_Boost:
					permissions.Add(new Remote.OnlyBit0RolePermissionRequest(permissionName, Q8));
					break;
				case SpeakerBoostCount.Speaker_Boost_6_dB:
					permissions.Add(new Remote.OnlyBit1RolePermissionRequest(permissionName, Q8));
					break;
				case SpeakerBoostCount.Speaker_Boost_9_dB:
					permissions.Add(new Remote.OnlyBit2RolePermissionRequest(permissionName, Q8));
					break;
				case SpeakerBoostCount.Speaker_Boost_12_dB:
					permissions.Add(new Remote.OnlyBit3RolePermissionRequest(permissionName, Q8));
					break;
				case SpeakerBoostCount.Speaker_Boost_18_dB:
					permissions.Add(new Remote.OnlyBit4RolePermissionRequest(permissionName, Q8));
					break;
				case SpeakerBoostCount.Speaker_Boost_25_dB:
					permissions.Add(new Remote.OnlyBit5RolePermissionRequest(permissionName, Q8));
					break;
				case SpeakerBoostCount.Speaker_Boost_35_dB:
					permissions.Add(new Remote.OnlyBit6RolePermissionRequest(permissionName, Q8));
					break;
				case SpeakerBoostCount.Speaker_Boost_45_dB:
					permissions.Add(new Remote.OnlyBit7RolePermissionRequest(permissionName, Q8));
					break;
				default:
					break;
			}

			permissionName = "emergency_tone_duration_resource";
			// TenSeconds is bit 0 and ThreeSeconds is bit 1, which is case order rather than
			// duration order.
			switch (role.SelectedEmergencyToneDuration)
			{
				case DeviceEmergencyToneDurationPrivilege.TenSeconds:
					permissions.Add(new Remote.OnlyBit0RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceEmergencyToneDurationPrivilege.ThreeSeconds:
					permissions.Add(new Remote.OnlyBit1RolePermissionRequest(permissionName, Q8));
					break;
				default:
					break;
			}

			permissionName = "audio_codec";
			switch (role.SelectedAudioCodec_Mobile)
			{
				case AudioCodecPrivilege.NarrowBw:
					permissions.Add(new Remote.OnlyBit0RolePermissionRequest(permissionName, Q8));
					break;
				case AudioCodecPrivilege.WideBw:
					permissions.Add(new Remote.OnlyBit1RolePermissionRequest(permissionName, Q8));
					break;
				case AudioCodecPrivilege.WideBw1:
					permissions.Add(new Remote.OnlyBit2RolePermissionRequest(permissionName, Q8));
					break;
				case AudioCodecPrivilege.WideBw2:
					permissions.Add(new Remote.OnlyBit3RolePermissionRequest(permissionName, Q8));
					break;
				default:
					break;
			}

			permissionName = "send_emergency_alert_resource";
			switch (role.SelectedSendEmergencyAlert)
			{
				case DeviceSendEmergencyAlertPrivilege.LongPress:
					permissions.Add(new Remote.OnlyBit0RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceSendEmergencyAlertPrivilege.ShortPress:
					permissions.Add(new Remote.OnlyBit1RolePermissionRequest(permissionName, Q8));
					break;
				default:
					break;
			}

			permissionName = "session_to_repeat_resource";
			// NoneOrUserDefined is the fifth case and sets bit 4.
			switch (role.SelectedSessionToRepeat)
			{
				case DeviceSessionToRepeatPrivilege.LastDefaultChannel:
					permissions.Add(new Remote.OnlyBit0RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceSessionToRepeatPrivilege.LastIncoming:
					permissions.Add(new Remote.OnlyBit1RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceSessionToRepeatPrivilege.LastOutgoing:
					permissions.Add(new Remote.OnlyBit2RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceSessionToRepeatPrivilege.LastAnyCall:
					permissions.Add(new Remote.OnlyBit3RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceSessionToRepeatPrivilege.NoneOrUserDefined:
					permissions.Add(new Remote.OnlyBit4RolePermissionRequest(permissionName, Q8));
					break;
				default:
					break;
			}

			permissionName = "man_down_grace_time_resource";
			// This switch and the ones after it have no default label, but the effect is the same:
			// an unmatched value adds no entry.
			switch (role.SelectedManDownGraceTime)
			{
				case DeviceManDownGraceTimePrivilege.Seconds15:
					permissions.Add(new Remote.OnlyBit0RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceManDownGraceTimePrivilege.Seconds30:
					permissions.Add(new Remote.OnlyBit1RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceManDownGraceTimePrivilege.Seconds45:
					permissions.Add(new Remote.OnlyBit2RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceManDownGraceTimePrivilege.Seconds60:
					permissions.Add(new Remote.OnlyBit3RolePermissionRequest(permissionName, Q8));
					break;
			}

			permissionName = "im_broadcast_resource";
			switch (role.SelectedImBroadcast)
			{
				case DeviceImBroadcastPrivilege.None:
					permissions.Add(new Remote.OnlyBit0RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceImBroadcastPrivilege.OwnOrganization:
					permissions.Add(new Remote.OnlyBit1RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceImBroadcastPrivilege.AffiliatedOrganization:
					permissions.Add(new Remote.OnlyBit2RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceImBroadcastPrivilege.Total:
					permissions.Add(new Remote.OnlyBit3RolePermissionRequest(permissionName, Q8));
					break;
			}

			permissionName = "fcm_resource";
			switch (role.SelectedFcm)
			{
				case DeviceFcmPrivilege.Autodetection:
					permissions.Add(new Remote.OnlyBit0RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceFcmPrivilege.Fcm:
					permissions.Add(new Remote.OnlyBit1RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceFcmPrivilege.MtWaker:
					permissions.Add(new Remote.OnlyBit2RolePermissionRequest(permissionName, Q8));
					break;
			}

			permissionName = "jitter_resource";
			switch (role.SelectedJitter)
			{
				case DeviceJitterPrivilege.Low:
					permissions.Add(new Remote.OnlyBit0RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceJitterPrivilege.Medium:
					permissions.Add(new Remote.OnlyBit1RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceJitterPrivilege.High:
					permissions.Add(new Remote.OnlyBit2RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceJitterPrivilege.SuperHigh:
					permissions.Add(new Remote.OnlyBit3RolePermissionRequest(permissionName, Q8));
					break;
			}

			permissionName = "man_down_sensitivity_resource";
			switch (role.SelectedManDownSensitivity)
			{
				case DeviceManDownSensitivityPrivilege.Default:
					permissions.Add(new Remote.OnlyBit0RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceManDownSensitivityPrivilege.Low:
					permissions.Add(new Remote.OnlyBit1RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceManDownSensitivityPrivilege.High:
					permissions.Add(new Remote.OnlyBit2RolePermissionRequest(permissionName, Q8));
					break;
			}

			permissionName = "car_mode";
			switch (role.SelectedCarMode)
			{
				case DeviceCarModePrivilege.Auto:
					permissions.Add(new Remote.OnlyBit0RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceCarModePrivilege.Force:
					permissions.Add(new Remote.OnlyBit1RolePermissionRequest(permissionName, Q8));
					break;
				case DeviceCarModePrivilege.None:
					permissions.Add(new Remote.OnlyBit2RolePermissionRequest(permissionName, Q8));
					break;
			}

			permissionName = "imsi_resource";
			switch (role.SelectedConnectionWithImsi)
			{
				// The enum is written with its full namespace, and the bits follow case order as
				// elsewhere.
				case Infrastructure.Common.Enums.DeviceImsiPrivilege.Autodetection:
					permissions.Add(new Remote.OnlyBit0RolePermissionRequest(permissionName, Q8));
					break;
				case Infrastructure.Common.Enums.DeviceImsiPrivilege.Imsi1:
					permissions.Add(new Remote.OnlyBit1RolePermissionRequest(permissionName, Q8));
					break;
				case Infrastructure.Common.Enums.DeviceImsiPrivilege.Imsi2:
					permissions.Add(new Remote.OnlyBit2RolePermissionRequest(permissionName, Q8));
					break;
			}

			// The list order is the order the entries appear in the UpdateRoleRequest.
			return permissions;
		}

		/// <summary>
		/// Sends the full rebuilt permission list with every update, so each setting in the role
		/// object overwrites what the server held for the permissions in that list.
		/// </summary>
		public async Task<string> UpdateRoleAsync(string roleId, int organizationId, string roleName, IIxnenixRole role)
		{
			var request = new Remote.UpdateRoleRequest()
			{
				OrganizationId = organizationId.ToString(),
				Name = roleName,
				Permissions = TranslateIxnenixRoleToPermissionsRequest(role)
			};

			// Returns the response's Error text, or null when the response is null.
			return (await _raw.UpdateRoleAsync(roleId, request).ConfigureAwait(false))?.Error;
		}

		/// <summary>
		/// Uses the same union rule as AddNewGroupAsync for members and mic-muted flags, but sends
		/// no group type.
		/// </summary>
		public async Task<bool> UpdateGroupAsync((string name, string id, int organizationId, DateTime? expiryDate, List<IIxnenixContact> newContactsSelected, List<IIxnenixContact> allContactsNicked) newGroupDetails)
		{
			var request = new Remote.GroupRequest
			{
				Organization = newGroupDetails.organizationId,
				Name = newGroupDetails.name,
				Site = null,
				Subscribers = newGroupDetails.newContactsSelected?.Union(newGroupDetails.allContactsNicked)?.Select(c => c.Id.ToString()).ToArray(),
				ExpiryDate = newGroupDetails.expiryDate,
				MicMutedSubscribers = newGroupDetails.newContactsSelected?.Union(newGroupDetails.allContactsNicked)?.Select(contact => newGroupDetails.allContactsNicked.Contains(contact) ? 1 : 0).ToArray()
			};

			var responseGroup = await _raw.UpdateGroupAsync(newGroupDetails.id, request);
			// A nonzero Id in the response counts as success.
			return responseGroup.Id != 0;
		}

		public async Task<IIxnenixContact> GetSubscriberAsync(ulong contactId)
		{
			// The raw subscriber is wrapped in a new local contact on each call.
			return new Local.IxnenixContact(await _raw.GetSubscriberAsync(contactId.ToString()).ConfigureAwait(false));
		}

		/// <summary>
		/// Looks the user up by string id and wraps the result in a local contact.
		/// </summary>
		public async Task<IIxnenixContact> GetAdminOrSubscriberAsync(string userId) => new Local.IxnenixContact(await _raw.GetAdminOrSubscriberAsync(userId).ConfigureAwait(false));


		/// <summary>
		/// Groups pass through Local.IxnenixGroup.AddOrUpdate, so the result can be a shared instance
		/// that is updated in place, not a new object.
		/// </summary>
		public async Task<IIxnenixGroup> GetGroupAsync(string groupId) => Local.IxnenixGroup.AddOrUpdate(await _raw.GetGroupAsync(groupId).ConfigureAwait(false));

		public async Task<IIxnenixRole> GetRoleAsync(string roleId, string organizationId)
		{
			// The raw call returns a list, and only its first converted role is returned, or null
			// when the list is empty.
			var result = await _raw.GetRoleAsync(roleId, organizationId).ConfigureAwait(false);
			var roles = result.Select(r => new Local.IxnenixRole(r)).Cast<IIxnenixRole>().ToList();
			return roles.FirstOrDefault();
		}

		public async Task<List<IIxnenixOrganization>> GetAllOrganizationsAsync()
		{
			// Each raw organization becomes a local IxnenixOrganization.
			// UpdateOrganizationAndMdcUserDetails uses this list to look up the organization name.
			var result = await _raw.GetAllOrganizationsAsync().ConfigureAwait(false);
			return result.Select(r => new Local.IxnenixOrganization(r)).Cast<IIxnenixOrganization>().ToList();
		}

		public async Task<List<IIxnenixSite>> GetAllSitesAsync()
		{
			var result = await _raw.GetAllSitesAsync().ConfigureAwait(false);
			return result.Select(r => new Local.IxnenixSite(r)).Cast<IIxnenixSite>().ToList();
		}

		public async Task<List<IIxnenixRole>> GetRolesByOrgNodeAsync(string orgNodeId)
		{
			var result = await _raw.GetRolesByOrgNodeAsync(orgNodeId).ConfigureAwait(false);
			return result.Select(r => new Local.IxnenixRole(r)).Cast<IIxnenixRole>().ToList();
		}

		public async Task<List<IIxnenixContact>> GetDetailedOrganizationSubscribersAsync(string organizationId)
		{
			var result = await _raw.GetDetailedOrganizationSubscribersAsync(organizationId).ConfigureAwait(false);
			return result.Select(r => new Local.IxnenixContact(r)).Cast<IIxnenixContact>().ToList();
		}

		public async Task<List<IIxnenixContact>> GetDetailedOrganizationSubscribersByChunkAsync(int organizationId, int offset, int chunkSize, bool isIncludePhoneNumber,
			bool isIncludeIdentifiers, bool isIncludeRuntime, bool isPreloadIdentifiers)
		{
			// Same request as the chunk iterator builds but without the license flag, and it is
			// awaited rather than blocked on.
			var chunkRequest = new Remote.ChunkRequest
			{
				OrganizationId = organizationId,
				Offset = offset,
				ChunkSize = chunkSize,
				IsIncludePhoneNumber = isIncludePhoneNumber,
				IsIncludeIdentifiers = isIncludeIdentifiers,
				IsIncludeRuntime = isIncludeRuntime,
				IsPreloadIdentifiers = isPreloadIdentifiers
			};
			var result = await _raw.GetDetailedOrganizationSubscribersByChunkAsync(chunkRequest).ConfigureAwait(false);
			return result.Select(r => new Local.IxnenixContact(r)).Cast<IIxnenixContact>().ToList();
		}

		public async Task<List<IIxnenixContact>> GetSubscribersAsync()
		{
			var result = await _raw.GetSubscribersAsync().ConfigureAwait(false);
			return result.Select(r => new Local.IxnenixContact(r)).Cast<IIxnenixContact>().ToList();
		}

		public async Task<List<IIxnenixContact>> GetLwSubscribersAsync(string orgId)
		{
			var result = await _raw.GetLwSubscribersAsync(orgId).ConfigureAwait(false);
			return result.Select(r => new Local.IxnenixContact(r)).Cast<IIxnenixContact>().ToList();
		}

		public async Task<List<IIxnenixLicenseViewModel>> GetLicenseTemplatesAsync()
		{
			var result = await _raw.GetLicenseTemplatesAsync().ConfigureAwait(false);
			return result.Select(r => new Local.IxnenixLicenseViewModel(r)).Cast<IIxnenixLicenseViewModel>().ToList();
		}

		public async Task<List<IIxnenixGroup>> GetOrganizationGroupsAsync(string organizationId)
		{
			var result = await _raw.GetOrganizationGroups(organizationId).ConfigureAwait(false);
			// Each group passes through AddOrUpdate, as in GetGroupAsync.
			return result.Select(Local.IxnenixGroup.AddOrUpdate).Cast<IIxnenixGroup>().ToList();
		}

		public async Task<List<IIxnenixGroup>> GetOclGroupsAsync(string organizationId)
		{
			var result = await _raw.GetOclGroups(organizationId).ConfigureAwait(false);
			// Duplicates are removed before filtering, and only groups of type Ocl are returned.
			return result.Select(Local.IxnenixGroup.AddOrUpdate).Cast<IIxnenixGroup>().Distinct().Where(group => group.Type == GroupType.Ocl).ToList();
		}

		public async Task<List<IIxnenixContact>> GetContactsAsync(ulong contactId)
		{
			var result = await _raw.GetUserContactsAsync(contactId.ToString()).ConfigureAwait(false);
			return result.Select(r => new Local.IxnenixContact(r)).Cast<IIxnenixContact>().ToList();
		}

		public async Task<List<IIxnenixGroup>> GetContactGroupsAsync(ulong contactId)
		{
			var result = await _raw.GetSubscriberGroups(contactId.ToString()).ConfigureAwait(false);
			// Keeps only Dynamic and Static groups from the subscriber's groups.
			return result.Select(Local.IxnenixGroup.GetOrCreate).Cast<IIxnenixGroup>().Where(group => group.Type == GroupType.Dynamic || group.Type == GroupType.Static).ToList();
		}

		public async Task<List<IIxnenixGroup>> GetSubscriberContactListGroupsAsync(ulong contactId)
		{
			var result = await _raw.GetSubscriberContactList(contactId.ToString()).ConfigureAwait(false);
			// Returns the contact-list groups without filtering by type.
			return result.Select(Local.IxnenixGroup.GetOrCreate).Cast<IIxnenixGroup>().ToList();
		}

		public async Task<bool> RemoveSubscriberAsync(string subscriberId)
		{
			// The result is the response's IsGoodResponse flag.
			return (await _raw.DeleteSubscriberAsync(subscriberId)).IsGoodResponse;
		}

		public async Task<bool> RemoveRoleAsync(string roleId, string organizationId)
		{
			return (await _raw.DeleteRoleAsync(roleId, organizationId)).IsGoodResponse;
		}

		public async Task<bool> RemoveContactAsync(string ownerId, string personalContactId)
		{
			var response = await _raw.DeleteContactAsync(ownerId, personalContactId);
			return response.IsGoodResponse;
		}

		public async Task<List<IIxnenixContact>> GetGroupSubscribersAsync(string groupId)
		{
			var result = await _raw.GetGroupSubscribersAsync(groupId);
			return result.Select(r => new Local.IxnenixContact(r)).Cast<IIxnenixContact>().ToList();
		}

		/// <summary>
		/// Removes one member by rewriting the group's member list without contactId. Ids are
		/// compared as strings with exact equality.
		/// </summary>
		public async Task<bool> RemoveGroupAsync(IIxnenixGroup group, string contactId)
		{
			var subscribers = (await _raw.GetGroupSubscribersAsync(group.Id.ToString())).Select(r => r.Id).Where(cId => cId != contactId).ToArray();
			// This request sends an empty Site and no mic-muted array, unlike AddNewGroupAsync and
			// UpdateGroupAsync.
			var request = new Remote.GroupRequest
			{
				Organization = group.OrganizationId,
				Name = group.Name,
				Site = "",
				Subscribers = subscribers
			};
			var response = await _raw.UpdateGroupAsync(group.Id.ToString(), request);
			// A nonzero Id in the update response counts as success.
			return response.Id != 0;
		}

		public async Task<bool> RemoveGroupFromOrganizationAsync(string groupId)
		{
			var response = await _raw.DeleteGroupAsync(groupId);
			return response.IsGoodResponse;
		}

		/// <summary>
		/// The contact is identified by its phone number. The identifier type 103 and category 1
		/// are the same fixed values that UpdatePersonalContactsAsync sends.
		/// </summary>
		public async Task<bool> AddContactAsync(ulong ownerId, IIxnenixContact contact)
		{
			var request = new Remote.SubscriberResponse()
			{
				ownerUserId = ownerId.ToString(),
				contactUserId = contact.PhoneNumber,
				contactIdentifierType = 103,
				inContactList = true,
				categoryId = 1,
				Name = contact.Name
			};

			var response = await _raw.AddContactAsync(request);
			return response.Id != 0;
		}

		/// <summary>
		/// Sends the whole selected list in one request. An empty selection sends an empty array.
		/// </summary>
		public async Task<bool> UpdatePersonalContactsAsync(ulong ownerId, List<IIxnenixContact> selectedContacts)
		{
			var list = new List<Remote.SubscriberResponse>();
			if (selectedContacts.Any())
				list.AddRange(selectedContacts.Select(contact => new Remote.SubscriberResponse()
				{
					contactUserId = contact.PhoneNumber,
					contactIdentifierType = 103,
					inContactList = true,
					categoryId = 1,
					Name = contact.Name
				}));

			var request = new Remote.UpdatePersonalContactsRequest
			{
				PersonalContacts = list.ToArray()
			};

			var firstContact = (await _raw.UpdatePersonalContactsAsync(ownerId.ToString(), request)).FirstOrDefault();
			// The result depends only on the first returned contact. An empty response makes
			// firstContact null, and the lifted comparison null != 0 is true, so the method
			// returns true.
			return firstContact?.Id != 0;
		}

		public async Task<bool> AddSubscriberToGroupAsync(string groupId, string contactId, int micMutedValue)
		{
			// The mic-muted value goes to the server unchanged. AddNewSubscriberAsync passes 1 for
			// groups the user selected and 0 for the rest.
			var response = await _raw.AddSubscriberToGroupAsync(groupId, contactId, micMutedValue);
			return response.IsGoodResponse;
		}

		public async Task<bool> UpdateSubscriberToGroupAsync(string groupId, string contactId, int micMutedValue)
		{
			var response = await _raw.UpdateSubscriberToGroupAsync(groupId, contactId, micMutedValue);
			return response.IsGoodResponse;
		}

		public async Task<bool> RemoveSubscriberFromGroupAsync(string groupId, string contactId)
		{
			var response = await _raw.RemoveSubscriberFromGroupAsync(groupId, contactId);
			return response.IsGoodResponse;
		}

		/// <summary>
		/// Returns the client's base address once a client exists. Before that it returns the last
		/// worked-out _rawUri, which may lack a scheme or be empty.
		/// </summary>
		public string GetBaseAddress()
		{
			return _raw?.GetBaseAddress ?? _rawUri;
		}
	}
}
