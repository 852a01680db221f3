using System;
using System.Collections.Generic;
using System.Composition;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using GraphQL;
using GraphQL.Client.Http;
using GraphQL.Client.Serializer.Newtonsoft;
using Infrastructure.Common;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using IprsHandler;
using Newtonsoft.Json;
using Formatting = Infrastructure.Common.Interfaces.WFM.Formatting;
using Prism.Events;

namespace Proxies.ProxyServices.WFM
{
    /// <summary>
    ///     WFM lifecyle management and state exposure for WFM related services.
    /// </summary>
    [Shared]
    [Export(typeof(IWfmProxyService))]
    public partial class WfmProxyService:ThreadAwareBindableBase,IWfmProxyService
    {
        #region Constructors

        [ImportingConstructor]
        public WfmProxyService(IEventAggregator es, IDispatcherInformationService info)
        {
            _infoService = info;
            _eventService = es;

            // Subscriptions are made once, in the constructor, and never removed; the service is
            // shared, so one instance receives every event.
            es.GetEvent<PrivilegesUpdated>().Subscribe(OnUpdatePrivileges);

            // The address arrives through an event rather than the constructor, so queries made
            // before it arrives run against a null address.
            es.GetEvent<PtxWfmAddressArrived>().Subscribe(s => GraphQLUri = s);
            es.GetEvent<Shutdown>().Subscribe(OnShutdown);
        }
        #endregion

        #region UI bindable fields

        private string _graphQlUri;

        /// <summary>
        ///     URL of the WFM service.
        /// </summary>
        public string GraphQLUri
        {
            get => _graphQlUri;
            private set
            {
                // Ordinal comparison suppresses change notifications when the same address is sent
                // again.
                if (string.Equals(_graphQlUri, value, StringComparison.Ordinal))
                    return;
                _graphQlUri = value;
                OnPropertyChanged(nameof(GraphQLUri));
            }
        }

        private bool _isLoggedIn;

        /// <summary>
        ///     Indicates whether the service is currently available, logged in and validated, for making queries.
        /// </summary>
        public bool IsLoggedIn
        {
            get => _isLoggedIn;
            private set{
                if (_isLoggedIn == value)
                    return;
                _isLoggedIn = value;
                OnPropertyChanged(nameof(IsLoggedIn));
            }  
        }

        private string _error;

        /// <summary>
        ///     Indicates the current or last error encountered by the proxy service.
        /// </summary>
        public string Error
        {
            get => _error;
            private set
            {
                if (string.Equals(_error, value, StringComparison.Ordinal))
                    return;
                _error = value;
                OnPropertyChanged(nameof(Error));
            }
        }

        private string _version;
        
        /// <summary>
        ///     The WFM version of the server. Empty if not logged in.
        /// </summary>
        public string Version
        {
            get => _version;
            private set
            {
                if (string.Equals(_version, value, StringComparison.Ordinal))
                    return;
                _version = value;
                OnPropertyChanged(nameof(Version));
            }
        }

        #endregion

        #region Private fields of the WfmProxyService

        private readonly IDispatcherInformationService _infoService;
        private GraphQLHttpClient _client;
        private CancellationTokenSource _refreshTokenCts;
        /// <summary>
        /// Server and feature versions this client is built against.
        /// </summary>
        private const string ExpectedServerVersion = "v2.1.4";
        private const string ExpectedFeatureVersion = "v2.1.11";

        private readonly IEventAggregator _eventService;

        /// <summary>
        ///     Put the service in not logged in state (useful when console is in not ready/signed in state)
        /// </summary>
        private void SignOut()
        {
            _refreshTokenCts?.Cancel();
            IsLoggedIn = false;
        }

        #endregion

        #region WfmProxyService handlers

        /// <summary>
        /// Shutdown only signs out; the GraphQL client is kept.
        /// </summary>
        private void OnShutdown(DeferralSource obj)
        {
            SignOut();
        }

        /// <summary>
        /// Runs on every privilege change: signs out when WFM rights are lost while logged in, and
        /// initialises when rights exist while logged out. The second check reads IsLoggedIn again,
        /// so a sign-out from the first branch is followed by Init only if CanWfm is true, which
        /// the first branch already ruled out.
        /// </summary>
        private void OnUpdatePrivileges(DispatcherPrivilege obj)
        {
            if (IsLoggedIn && !_infoService.CanWfm)
            {
                SignOut();
            }

            if (!IsLoggedIn && _infoService.CanWfm)
            {
                Init();
            }
        }
        
        #endregion

        #region Public functions, asynchronous services

        /// <summary>
        ///     Fetches all missions, available to the logged in user (stand alone, withouth extra fields)
        /// </summary>
        public async Task<IEnumerable<IMissionType>> GetAllMissionsLight()
        {
            return await GetMissionsAsync();
        }
        /// <summary>
        ///     Fetches detailed information about a mission.
        /// </summary>
        public async Task<IMissionType> GetMissionLight(object documentId,
            CancellationToken cT)
        {
            return await GetMissionAsync(documentId, cT);
        }

        /// <summary>
        ///     Fetches all fields of a specific missions.
        /// </summary>
        public async Task<IMissionType> GetMissionAllFields(object documentId)
        {
            return await GetMissionById(documentId);
        }

        /// <summary>
        ///     Fetches the missions whose description holds the search term.
        /// </summary>
        public async Task<IEnumerable<IMissionType>> GetAllMissionByDescription(string description)
        {
            var query = new WfmAppSchemaQueryBuilder()
                .WithMissions(new MissionTypeQueryBuilder().WithAllFields(), description: description)
                .Build(Formatting.Indented);
            return (await DoQueryAsync(query))?.Missions;
        }
        
        


        public async Task<string> UploadFile(string filePath)
        {
            try
            {
                // The upload endpoint is the GraphQL address with "/upload" appended, so a null
                // address yields just "/upload" and the post fails inside the inner catch,
                // returning an empty string.
                var uri = GraphQLUri + "/upload";
                
                try
                {
                    var fileName = Path.GetFileName(filePath);
                    // The whole file is read into memory before sending, so very large attachments
                    // cost their full size in memory; a missing file throws and ends in an empty
                    // string.
                    var fileContent = new ByteArrayContent(File.ReadAllBytes(filePath));
                    
                    // The field name "attachments" and the form-data disposition are what the
                    // server reads the file from; the file name is percent-escaped so non-ASCII
                    // names survive the header, e.g. "ä.pdf" is sent as "%C3%A4.pdf".
                    fileContent.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data")
                    {
                        Name = "attachments",
                        FileName = Uri.EscapeDataString(fileName)
                    };
                    
                    
                    var multipartFormDataContent = new MultipartFormDataContent
                    {
                        fileContent
                    };

                    using (var client = new HttpClient())
                    {
                        // The upload reuses the bearer of the GraphQL client, so it carries the
                        // same credentials as queries; if the service was never initialised,
                        // reading _client throws here and the caller gets an empty string.
                        client.DefaultRequestHeaders.Authorization = _client.HttpClient.DefaultRequestHeaders.Authorization;
                        using (var response = await client.PostAsync(uri, multipartFormDataContent))
                        {
                            var content = await response.Content.ReadAsStringAsync()
                                .ConfigureAwait(continueOnCapturedContext: false);
                            
                            // A non-success status returns an empty string rather than throwing,
                            // so callers must treat an empty result as failure.
                            if (!response.IsSuccessStatusCode)
                            {
                                LoggerHelper.Error("Failed Upload File, return with error: " + content, "UploadFile");
                                return "";
                            }

                            LoggerHelper.Error("The file upload was successful", "UploadFile");
                            var uploadFileResponse = JsonConvert.DeserializeObject<UploadFileResponse>(content);
                            
                            // A success body that does not parse to an UploadFileResponse, or that
                            // has no id, yields null rather than an empty string, so callers
                            // should check for both.
                            return uploadFileResponse?.FileId;
                        }
                    }
                    
                }
                catch (Exception e)
                {
                    LoggerHelper.Error("Failed Upload File",e, "UploadFile");

                }

            }
            catch (Exception e)
            {
                LoggerHelper.Error("Failed Upload File while creating URI ", e, "UploadFile");

            }

            return string.Empty;
        }

        public async Task<IMissionType> AddMission(IMissionType input)
        {
            var query = new MutationQueryBuilder()
                .WithAddMissionWithoutTemplate(new MissionTypeQueryBuilder().WithAllFields(), input.Name, input.Description,
                    input.ChecklistId, MissionTime(input.StartTime), input.Duration, MissionPoints(input.Location), input.PrQrCode, input.Nfc,
                    input.Activity, input.Tags?.ToList(), input.OrgId, MissionLocations(input.LocationCollection),
                    input.PrQrCodeCollection?.ToList(), input.NfcCollection?.ToList(), input.SupervisorId, breakCategory: input.BreakCategory)
                .Build(Formatting.Indented);
            return (await DoMutationAsync(query))?.AddMissionWithoutTemplate;
        }
        public async Task<IMissionType> UpdateMission(IMissionType input)
        {
            var query = new MutationQueryBuilder()
                .WithUpdateMission(new MissionTypeQueryBuilder().WithAllFields(), input.Id, input.Name, input.Description,
                    input.ChecklistId, MissionTime(input.StartTime), null, MissionPoints(input.Location), input.PrQrCode, input.Nfc, null, input.Duration,
                    input.Activity, input.Tags?.ToList(), MissionLocations(input.LocationCollection), prQrCodeCollection: input.PrQrCodeCollection?.ToList(),
                    nfcCollection: input.NfcCollection?.ToList(), breakCategory: input.BreakCategory, supervisorId: input.SupervisorId)
                .Build(Formatting.Indented);
            return (await DoMutationAsync(query))?.UpdateMission;
        }

        /// <summary>
        ///     A mission's start time as the proxy sends every time: round-trip ("O") text, whatever
        ///     the culture.
        /// </summary>
        private static string MissionTime(object time)
        {
            if (string.IsNullOrEmpty(time?.ToString())) return null;
            DateTime.TryParse(time.ToString(), out var dateTime);
            return dateTime.ToString("O");
        }

        private static List<LocationInputPair> MissionPoints(IEnumerable<LocationOutputPair> points) =>
            points?.Select(p => new LocationInputPair { Latitude = p.Latitude, Longitude = p.Longitude }).ToList();

        private static List<LocationInputType> MissionLocations(IEnumerable<LocationType> locations) =>
            locations?.Select(l => new LocationInputType
            {
                Id = new QueryBuilderParameter<object>(l.Id), Name = l.Name, Description = l.Description, Location = MissionPoints(l.Location),
                ZoomLevel = l.ZoomLevel, Radius = l.Radius,
                MapCenter = l.MapCenter == null ? null : new LocationInputPair { Latitude = l.MapCenter.Latitude, Longitude = l.MapCenter.Longitude }
            }).ToList();
        public async Task<IMissionType> DeleteMission(IMissionType input)
        {
            return await DeleteMissionType(input);
        }

        public async Task<IEnumerable<IUserTimeSheetByDayType>> GetUserTimesheetsAllFields(
            DateTime from, DateTime to, string user)
        {
            return await GetUserTimeSheetByDay(from, to, user);
        }
        public async Task<IEnumerable<IOrderedMissionType>> GetAllOrderTypesLight()
        {
            return await GetOrderTypes();
        }
        public async Task<IOrderedMissionType> GetOrderedMissionByDocumentId(object documentId,
            CancellationToken ct)
        {
            var query = new WfmAppSchemaQueryBuilder()
                .WithOrdertypes(new OrderedMissionTypeQueryBuilder().WithAllFields(), documentId)
                .Build(Formatting.Indented);
            return (await DoQueryAsync(query, ct))?.Ordertypes?.FirstOrDefault();
        }
        public async Task<IOrderedMissionType> AddOrderType(IOrderedMissionType input)
        {
            return await AddOrderedMissionType(input);
        }
#if false // second copy; the builder-based one in WfmProxyService.UpdateListAssignmentsAndOrders.cs is built
        public async Task<IOrderedMissionType> UpdateOrderType(IOrderedMissionType input)
        {
            return await Wfm.OrderMissionMutation.UpdateOrderMission(_client, input as OrderedMissionType,
                _infoService.ApiKey);
        }
#endif
        public async Task<IOrderedMissionType> DeleteOrderType(IOrderedMissionType input)
        {
            return await DeleteOrderedMissionType(input);
        }
        public async Task<ILocationType> AddLocation(ILocationType input)
        {
            return await AddLocationAsync(input);
        }
#if false // second copy; the builder-based one in WfmProxyService.AddQuestionsAndDeletes.cs is built
        public async Task<ILocationType> DeleteLocation(ILocationType input)
        {
            var apiKey = _infoService.ApiKey;
            if (input is LocationType type)
            {
                type.Active = false;
                return await Wfm.LocationMutation.DeleteLocation(_client, type, apiKey);
            }

            return await Wfm.LocationMutation.DeleteLocation(_client, null, apiKey);
        }
#endif
        public async Task<IEnumerable<ILocationType>> GetAllLocationsLight()
        {
            return await GetLocationsAsync();
        }
        public async Task<ILocationType> GetLocationLight(object documentId,
            CancellationToken cT)
        {
            return await GetLocationById(documentId);
        }
        /// <summary>
        /// Always returns null; callers must handle a null list.
        /// </summary>
        public async Task<IEnumerable<string>> GetAllTagSuggestionsLight()
        {
            return await Task.FromResult<IEnumerable<string>>(null);
        }
        public async Task<IUserMissionType> GetUserMissionAllFields(object documentId)
        {
            return await GetActiveMissionByDocumentIdAsync(documentId);
        }
        public async Task<IUserMissionType> GetUserMissionLight(object documentId, CancellationToken cT)
        {
            return await GetActiveMissionByDocumentIdAsync(documentId, cT);
        }
#if false // second copy; the builder-based one in WfmProxyService.Deletes.cs is built
        public async Task<IMissionListType> DeleteMissionList(IMissionListType input)
        {
            var apiKey = _infoService.ApiKey;
            if (input is MissionListType type)
            {
                type.Active = false;
                return await Wfm.MissionListMutation.DeleteMissionList(_client, type, apiKey);
            }

            return await Wfm.MissionListMutation.DeleteMissionList(_client, null, apiKey);
        }
#endif
        public async Task<IEnumerable<IMissionListType>> GetAllMissionListsLight()
        {
            return await GetMissionListsAsync();
        }
#if false // second copy; the builder-based one in WfmProxyService.UpdateAssignmentsAndMissionLists.cs is built
        public async Task<IMissionListType> UpdateMissionList(IMissionListType input)
        {
            return await Wfm.MissionListMutation.UpdateMissionList(_client,
                input as MissionListType, _infoService.ApiKey);
        }
#endif
        public async Task<IMissionListType> AddMissionList(IMissionListType input)
        {
            return await AddMissionListAsync(input);
        }
        public async Task<IMissionListType> GetMissionListLight(object documentId,
            CancellationToken cT)
        {
            var query = new WfmAppSchemaQueryBuilder()
                .WithMissionList(new MissionListTypeQueryBuilder().WithAllFields(), documentId)
                .Build(Formatting.Indented);
            return (await DoQueryAsync(query, cT))?.MissionList?.FirstOrDefault();
        }
#if false // second copy; the builder-based one in WfmProxyService.QuestionQueries.cs is built
        public async Task<IEnumerable<IQuestionType>> GetAllQuestions()
        {
            var apiKey = _infoService.ApiKey;
            var allQuestions = await Wfm.Query.QueryGetAllQuestions(_client, apiKey);
            return allQuestions;
        }
#endif
        public async Task<IEnumerable<IQuestionType>> GetAllQuestionsLight()
        {
            return await GetAllQuestions();
        }
#if false // second copy; the builder-based one in WfmProxyService.AddQuestionsAndDeletes.cs / WfmProxyService.UpdateIncidencesAndQuestions.cs is built
        public async Task<IQuestionType> AddQuestion(IQuestionType input)
        {
            return await Wfm.QuestionMutation.AddQuestion(_client, input as QuestionType, _infoService.ApiKey);
        }
        public async Task<IQuestionType> UpdateQuestion(IQuestionType input)
        {
            return await Wfm.QuestionMutation.UpdateQuestion(_client, input as QuestionType,
                _infoService.ApiKey);
        }
#endif
        public async Task<IQuestionType> DeleteQuestion(IQuestionType input)
        {
            return await SoftDeleteQuestion(input);
        }
        public async Task<IQuestionType> GetQuestionTypeLight(object documentId, CancellationToken cT)
        {
            return (await GetQuestionByIds(new[] { documentId.ToString() }))?.FirstOrDefault();
        }
        /// <summary>
        /// A null server result becomes an empty checklist, so callers never get null back.
        /// </summary>
        public async Task<ICheckListType> AddChecklist(ICheckListType newChecklist)
        {
            var input = newChecklist;
            var result = await AddCheckListAsync(input);
            return result ?? new CheckListType();
        }
        public async Task<ICheckListType> UpdateChecklist(ICheckListType updatedChecklist)
        {
            var input = updatedChecklist;
           
            var result = await UpdateCheckList(input);
            return result ?? new CheckListType();
        }
        public async Task<ICheckListType> DeleteChecklist(ICheckListType toDelete)
        {
            return await DeleteCheckList(toDelete);
        }
        /// <summary>
        /// Always returns null; the light variant is the one that queries the server.
        /// </summary>
        public async Task<IEnumerable<ICheckListType>> GetAllChecklists()
        {
            return await Task.FromResult<IEnumerable<ICheckListType>>(null);
        }
        public async Task<IEnumerable<ICheckListType>> GetAllChecklistsLight()
        {
            return await GetChecklistsAsync();
        }
        public async Task<ICheckListType> GetCheckListTypeLight(object documentId,
            CancellationToken cT)
        {
            return await GetCheckListByIdAsync(documentId);
        }
        public async Task<IOrderedQuestionType> AddOrderQuestionType(IOrderedQuestionType input)
        {
            return await AddQuestionOrderTypeAsync(input);
        }
        public async Task<IOrderedQuestionType> UpdateOrderQuestionType(IOrderedQuestionType input)
        {
            return await UpdateQuestionOrderType(input);
        }
        #endregion
    }
}
