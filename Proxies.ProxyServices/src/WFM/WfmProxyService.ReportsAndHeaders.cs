/*
 * Sends GraphQL queries and mutations to the WFM server for user mission lists, reports, media and
 * incidence headers, and keeps the session's token alive. Each public method builds a query string
 * with a builder and passes it to DoQueryAsync or DoMutationAsync. It then takes the first list
 * element or a single field from the typed response, which is null when the request failed. Init
 * creates the shared _client, reads the server version and calls Login. A successful Login sets
 * the Authorization header on that client's HttpClient and starts RunLoginRefresh, which calls
 * RefreshTokenAsync every 19 minutes until its token source is cancelled.
 */
#region namespaces

using System;
using System.Linq;
using System.Net;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Infrastructure.Common;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using Infrastructure.Localization;
using GraphQL;
using GraphQL.Client.Http;
using GraphQL.Client.Serializer.Newtonsoft;

#endregion

namespace Proxies.ProxyServices.WFM
{
	public partial class WfmProxyService : ThreadAwareBindableBase, IWfmProxyService 
	{
		#region publics
			
		#region queries
			public async Task<IUserMissionListType> GetUserMissionListAllFields(object documentId)
			{
				// documentId is converted with ToString, so a null documentId throws before any
				// request; the same parameter object feeds both the list's id argument and
				// WithParameter.
				var queryParameter = new GraphQlQueryParameter<object>("documentId", GraphQlTypes.Id, documentId.ToString());
				
				var query = new WfmAppSchemaQueryBuilder()
					.WithUserMissionList(new UserMissionListTypeQueryBuilder()
						.WithAllFields(), id: queryParameter)
					.WithParameter(queryParameter)
					.Build(Formatting.Indented);
				
				var result = await DoQueryAsync(query);
				// Returns only the first matching list, or null when the request failed or the
				// list came back null or empty.
				return result?.UserMissionList?.FirstOrDefault();
			}
			
			/// <summary>
			/// Requests only id, user id, progress and start time; cancelling cT makes DoQueryAsync
			/// return null rather than throw.
			/// </summary>
			public async Task<IUserMissionListType> GetUserMissionListLight(object documentId, CancellationToken cT)
			{
				var queryParameter = new GraphQlQueryParameter<object>("documentId", GraphQlTypes.Id, documentId.ToString());
				
				var query = new WfmAppSchemaQueryBuilder()
					.WithUserMissionList(new UserMissionListTypeQueryBuilder()
						.WithId()
						.WithUserId()
						.WithProgressValue()
						.WithStartTime(), id: queryParameter)
					.WithParameter(queryParameter)
					.Build(Formatting.Indented);
				
				var result = await DoQueryAsync(query, cT);
				return result?.UserMissionList?.FirstOrDefault();
			}
			
			public async Task<IReportType> GetReportAllFields(object documentId)
			{
				var queryParameter = new GraphQlQueryParameter<object>("documentId", GraphQlTypes.Id, documentId.ToString());
				
				var query = new WfmAppSchemaQueryBuilder()
					.WithReports(new ReportTypeQueryBuilder()
						.WithAllFields()
					, id: queryParameter)
					.WithParameter(queryParameter)
					.Build(Formatting.Indented);
				
				var result = await DoQueryAsync(query);
				return result?.Reports?.FirstOrDefault();
			}
			
			/// <summary>
			/// find a report header by documentId, return only some report fields
			/// </summary>
			public async Task<IReportType> GetReportLight(object documentId, CancellationToken cT)
			{
				var queryParameter = new GraphQlQueryParameter<object>("documentId", GraphQlTypes.Id, documentId.ToString());
				
				var query = new WfmAppSchemaQueryBuilder()
					.WithReports(new ReportTypeQueryBuilder()
						.WithId()
						.WithName()
						.WithReportsType()
						.WithReportTime()
						.WithPriority()
					, id: queryParameter)
					.WithParameter(queryParameter)
					.Build(Formatting.Indented);
				
				var result = await DoQueryAsync(query, cT);
				return result?.Reports?.FirstOrDefault();
			}
			
			public async Task<string> GetMedia(object documentId)
			{
				// Unlike the other lookups, the id is sent with the String GraphQL type instead of
				// Id.
				var queryParameter = new GraphQlQueryParameter<string>("documentId", GraphQlTypes.String, documentId.ToString());
				
				var query = new WfmAppSchemaQueryBuilder()
					.WithGetMedia(
						queryParameter)
					.WithParameter(queryParameter)
					.Build(Formatting.Indented);
				
				var result = await DoQueryAsync(query);
				return result?.GetMedia;
			}
		
			/// <summary>
			/// Requests every field of the unfiltered incidence list and returns only its first
			/// element.
			/// </summary>
			public Task<IncidenceType> GetAllReportHeadersLight() 
			{	
				var query = new WfmAppSchemaQueryBuilder()
					.WithIncidences(new IncidenceTypeQueryBuilder().WithAllFields())
				
					.Build(Formatting.Indented);
				
				var result = DoQueryAsync(query);
				// Uses ContinueWith instead of await; the continuation reads d.Result, which is
				// null when DoQueryAsync caught a failure.
				return result.ContinueWith(d => d.Result?.Incidences?.FirstOrDefault());
			}

		
		#endregion

			#region mutations
			
			public async Task<IIncidenceTypesOutputPair> AddSingleReportHeaderTypes(IIncidenceTypesOutputPair newReportHeader)
			{
				// Sends name, default flag and checklist id; the header's Id is not part of the
				// add mutation.
				var query = new MutationQueryBuilder()
					.WithAddSingleIncidence(new IncidenceTypesOutputPairQueryBuilder().WithAllFields(),
						newReportHeader.Name, newReportHeader.IsDefault, checklistId: newReportHeader.ChecklistId)
					
					.Build(Formatting.Indented);
				
				var result = await DoMutationAsync(query);
				return result?.AddSingleIncidence;
			}
		
			/// <summary>
			/// The update is addressed by Id and resends name, default flag and checklist id.
			/// </summary>
			public async Task<IIncidenceTypesOutputPair> UpdateSingleReportHeaderTypes(IIncidenceTypesOutputPair updatedReportHeader)
			{
				var query = new MutationQueryBuilder()
					.WithUpdateSingleIncidence(new IncidenceTypesOutputPairQueryBuilder().WithAllFields(),
						updatedReportHeader.Id, updatedReportHeader.Name, updatedReportHeader.IsDefault, updatedReportHeader.ChecklistId)

					.Build(Formatting.Indented);
				
				var result = await DoMutationAsync(query);
				return result?.UpdateSingleIncidence;
			}
		
			public async Task<IIncidenceTypesOutputPair> DeleteSingleReportHeaderTypes(IIncidenceTypesOutputPair deletedReportHeader)
			{
				// Only the Id is sent; the result is the pair the server returns for the deletion.
				var query = new MutationQueryBuilder()
					.WithDeleteSingleIncidence(new IncidenceTypesOutputPairQueryBuilder().WithAllFields(),
						deletedReportHeader.Id
					)
					.Build(Formatting.Indented);

				var result = await DoMutationAsync(query);
				return result?.DeleteSingleIncidence;
			}
		
			
		#endregion
			
		#endregion
		
		#region privates
		
		#region requests

		private async Task<WfmAppSchema> DoQueryAsync(string query, CancellationToken cT = default)
				{
					try
					{
						var graphQlResponse = await _client.SendQueryAsync<WfmAppSchema>(new GraphQLHttpRequest{Query = query}, cT).ConfigureAwait(false);

						// A null Errors collection counts as no errors.
						if (graphQlResponse.Errors?.Any() ?? false)
						{
							// Only the first error's message is parsed and reported.
							var error = GetParsedError(graphQlResponse.Errors[0].Message);
							// With no usable data the user sees the message; with partial data the
							// error is only logged and the partial data is still returned.
							if (IsNullData(graphQlResponse.Data))
							{
								// The message call is not awaited, so the query returns without
								// waiting for the user.
								UserInteractionHelper.ShowInfoMessageAsync(error, "WfmApiError_title".Localize<string>());
							}
							else
							{
								LoggerHelper.Error(error);
							}
						}
						else if (graphQlResponse.StatusCode != HttpStatusCode.OK)
						{
							// A non-OK status without GraphQL errors shows a connection message
							// but still returns whatever Data holds.
							UserInteractionHelper.ShowInfoMessageAsync("WfmApiError_Connection".Localize<string>(), "WfmApiError_title".Localize<string>());
						}
					
						return graphQlResponse.Data;
					}
					catch (TaskCanceledException)
					{ }
					catch (Exception e)
					{
						// Other exceptions are logged and fall through to return null, as
						// cancellation does through its empty catch.
						LoggerHelper.Error(e);
					}

					return null;
				}

				/// <summary>
				/// check if a data is null - the returned object type doesn't match the query returned object.
				/// </summary>
				private bool IsNullData (WfmAppSchema data)
				{
					// Uses reflection: data counts as empty when every public property is null,
					// for example a response whose UserMissionList, Reports and all other fields
					// are null.
					return data == null || data.GetType().GetProperties().All(p => p.GetValue(data) == null);
				}
			
				private bool IsNullData (Mutation data)
				{
					return data == null || data.GetType().GetProperties().All(p => p.GetValue(data) == null);
				}

				private async Task<Mutation> DoMutationAsync(string mutation)
				{
					try
					{
						// Mutations take no cancellation token, so a login or refresh request
						// cannot be cancelled here.
						var graphQlResponse = await _client.SendMutationAsync<Mutation>(new GraphQLHttpRequest {Query = mutation}).ConfigureAwait(false);

						if (graphQlResponse.Errors?.Any() ?? false)
						{
							var error = GetParsedError(graphQlResponse.Errors[0].Message);
							if (IsNullData(graphQlResponse.Data))
							{
								// The already parsed text passes through GetParsedError again; if
								// it has no numeric prefix before '|', that call logs it and
								// returns it unchanged.
								UserInteractionHelper.ShowInfoMessageAsync(GetParsedError(error), "WfmApiError_title".Localize<string>());
							}
							else
							{
								LoggerHelper.Error(error);
							}
						}
						else if (graphQlResponse.StatusCode != HttpStatusCode.OK)
						{
							UserInteractionHelper.ShowInfoMessageAsync("WfmApiError_Connection".Localize<string>(), "WfmApiError_title".Localize<string>());
						}
					
						return graphQlResponse.Data;
					}
					catch (TaskCanceledException)
					{ }
					catch (Exception e)
					{
						LoggerHelper.Error(e);
					}

					return null;
				}

				#endregion
		
		#region handle login
				/// <summary>
				/// Expects "code|text": "404|Not found" parses 404 and returns
				/// Constants.ErrorCode[404]. A missing '|', a non-numeric prefix or an unknown code
				/// throws inside the try, so the raw message is returned after logging.
				/// </summary>
				private string GetParsedError(string message)
				{
					try
					{
						var errorCode = int.Parse(message.Substring(0,message.IndexOf('|')));
				
						return Constants.ErrorCode[errorCode];
					}
					catch (Exception)
					{
						LoggerHelper.Error("Error code not found in errors dictionary for error message: " + message);
						return message;
					}
				}
				private async Task Login()
				{
					//set initial login process
					LoggerHelper.Trace("wfm login new token, ");
					// Sends the stored SIP name and password, a fixed client name, and the
					// expected server and feature versions.
					var mutation = new MutationQueryBuilder()
						.WithWfmUserLogin(
							new UserLoginOutputTypeQueryBuilder()
								.WithAllFields(),
							_infoService.StoredDetails.UserSipName,
							_infoService.StoredDetails.Password,
							"MDC2000",
							ExpectedServerVersion,
							ExpectedFeatureVersion).Build(Formatting.Indented);
			
					try
					{
						// DoMutationAsync returns null on failure, so the null-conditional chain
						// covers both a failed request and a missing token.
						var graphQlResponse = await DoMutationAsync(mutation);
					
						//if got valid token, update auth header, success
						if (!string.IsNullOrEmpty(graphQlResponse?.WfmUserLogin?.Token))
						{
							// The token is passed as the header's scheme with no parameter, so it
							// is sent as-is; RefreshTokenAsync reads it back from Scheme.
							_client.HttpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(graphQlResponse.WfmUserLogin.Token);
							Error = string.Empty;
							IsLoggedIn = true;
							LoggerHelper.Debug("wfm successfully logged in");
				
							// Cancels any earlier refresh loop so only the newest one keeps
							// running; a Login called from RefreshTokenAsync ends the loop that
							// called it.
							_refreshTokenCts?.Cancel();
							_refreshTokenCts = new CancellationTokenSource();
							// RunLoginRefresh is async void, so Task.Run completes once the loop
							// reaches its first delay and Login does not wait for it.
							await Task.Run(()=> RunLoginRefresh(_refreshTokenCts.Token),_refreshTokenCts.Token);
						}
					}
					catch (Exception e)
					{
						LoggerHelper.Error("wfm login fail - " + e);
					}
				}
			
			private async Task RefreshTokenAsync()
				{
					try
					{
						LoggerHelper.Trace("wfm refresh Token, ");
						var mutation = new MutationQueryBuilder()
							.WithRefreshToken(new RefreshTokenOutputTypeQueryBuilder().WithAllFields(), _client.HttpClient.DefaultRequestHeaders.Authorization.Scheme).Build(Formatting.Indented);

						var graphQlResponse = await DoMutationAsync(mutation);
						//if got valid token, update auth header, success
						if (!string.IsNullOrEmpty(graphQlResponse?.RefreshToken?.NewToken))
						{
							// Only the header is replaced; IsLoggedIn keeps its value.
							_client.HttpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue(graphQlResponse.RefreshToken.NewToken);
							Error = string.Empty;
						}
						else
						{
							// Any response without a new token marks the session logged out before
							// the re-login attempt.
							IsLoggedIn = false;
							Error = "Token expired";
							LoggerHelper.Error("failed to refresh token. wfm logged out. ");
							// Re-login happens only while the user still has WFM rights; otherwise
							// the user is warned and the session stays logged out.
							if (_infoService.CanWfm)
							{
								await Login();
							}
							else
							{
								LoggerHelper.Error("can't login after refresh token failed because privileges has changed and no more WFM role");
								UserInteractionHelper.ShowInfoMessageAsync("CannotRefreshTokenOfWfmBecauseNoWfmInRoleError_Msg".Localize<string>(), "Error_Lbl".Localize<string>(), UserMessageOption.Warn);
							}
						}
					}
					catch (Exception e)
					{
						LoggerHelper.Error("Failed wfm refreshToken ",e);
					}
				}

				//run in the background a infinite refresh login process (renew the token) until wfm client in destroyed
				private async void RunLoginRefresh(CancellationToken token)
				{
					while (!token.IsCancellationRequested)
					{
						try
						{
							// Cancellation during the delay throws TaskCanceledException, which is
							// swallowed, and the loop condition then ends the loop.
							await Task.Delay(TimeSpan.FromMinutes(19), token);
							if (token.IsCancellationRequested)
							{
								break;
							}
				
							await RefreshTokenAsync();
						}
						catch (TaskCanceledException)
						{
						}
						catch (Exception e)
						{
							// Other failures are logged and the loop waits for the next 19-minute
							// round.
							LoggerHelper.Error("Unable to refresh wfm token", e);
						}
					}
				}
			
			/// <summary>
			/// run when the dispatcher client already got the graphql uri, start the login process, and wfm white board refresh process
			/// </summary>
			private async void Init()
				{
					// Without a URI no client is created, so later requests cannot be sent.
					if (string.IsNullOrEmpty(GraphQLUri))
					{
						LoggerHelper.Error("wfm address didn't arrived from server");
						return;
					}

					// Reset first so that a failed GetVersion leaves this placeholder to be
					// compared and shown in the warning.
					Version = "0.0.0.0";
			
					try
					{
						// When already logged in, the existing client and refresh loop are kept
						// untouched.
						if (!IsLoggedIn)
						{
							// The client must exist before GetVersion and Login, since both send
							// through _client.
							_client = new GraphQLHttpClient(GraphQLUri, new NewtonsoftJsonSerializer());
					
							await GetVersion();

							// A version mismatch only pushes a warning; login is still attempted.
							if (Version != ExpectedServerVersion)
							{
								UserInteractionHelper.PushToWindow(($"WFM server address {GraphQLUri}, version incompatible, server version is {Version} but MDC2000 expect version {ExpectedServerVersion}.", "WFM Login Warning", UserMessageOption.Error));
							}
							
							await Login();
						}
					}
					catch (Exception e)
					{
						LoggerHelper.Error(e);
					}
				}
			
			private async Task GetVersion()
				{
					// Sent through DoQueryAsync on the new client, before Login has set any
					// Authorization header.
					var mutation = new WfmAppSchemaQueryBuilder()
						.WithGetApiVersion(new ApiVersionTypeQueryBuilder().WithAllFields())
						.Build(Formatting.Indented);
			
					try
					{
						var graphQlResponse = await DoQueryAsync(mutation);
						// Version changes only when the server returns a version object.
						if (graphQlResponse?.GetApiVersion != null)
						{
							Version = graphQlResponse.GetApiVersion.ApiVersion;
						}
					}
					catch (Exception e)
					{
						LoggerHelper.Error("WFM get-version fail - " + e);
					}
				}
			#endregion
		#endregion
	}
}
