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
using Prism.Events;
using WorkforceManagement;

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
            var apiKey = _infoService.ApiKey;
            return await Wfm.Query.QueryGetAllMissions(_client, apiKey);
        }
        /// <summary>
        ///     Fetches detailed information about a mission.
        /// </summary>
        public async Task<IMissionType> GetMissionLight(object documentId,
            CancellationToken cT)
        {
            return await Wfm.Query.QueryGetMission(_client, documentId,_infoService.ApiKey);
        }

        /// <summary>
        ///     Fetches all fields of a specific missions.
        /// </summary>
        public async Task<IMissionType> GetMissionAllFields(object documentId)
        {
            return await Wfm.Query.QueryGetMission(_client, documentId,_infoService.ApiKey);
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
            return await Wfm.MissionMutation.AddMission(_client, input as MissionType, _infoService.ApiKey);
        }
        public async Task<IMissionType> UpdateMission(IMissionType input)
        {
            return await Wfm.MissionMutation.UpdateMission(_client, input as MissionType, _infoService.ApiKey);
        }
        /// <summary>
        /// Deletion is soft: the item is marked inactive before being sent. An input that is not a
        /// MissionType is sent as null, and the mutation decides what that means.
        /// </summary>
        public async Task<IMissionType> DeleteMission(IMissionType input)
        {
            var missionType = input as MissionType;
            var apiKey = _infoService.ApiKey;

            if (missionType != null)
            {
                missionType.Active = false;
                return await Wfm.MissionMutation.DeleteMission(_client, missionType, apiKey);
            }

            return await Wfm.MissionMutation.DeleteMission(_client, null, apiKey);
        }

        /// <summary>
        /// Returns one day entry for the start date with no missions; the server is not queried and
        /// the range and user are not used.
        /// </summary>
        public async Task<IEnumerable<IUserTimeSheetByDayType>> GetUserTimesheetsAllFields(
            DateTime from, DateTime to, string user)
        {
            var apiKey = _infoService.ApiKey;
            var variables = new { ApiKey = apiKey, From = from, To = to, User = user };
            var timeSheetResponse= new [] { new UserTimeSheetByDayType { Day = from.Day,UserMission = new List<UserMissionType>() } as IUserTimeSheetByDayType};
            return timeSheetResponse;
            
        }
        public async Task<IEnumerable<IOrderedMissionType>> GetAllOrderTypesLight()
        {
            var apiKey = _infoService.ApiKey;
            return await Wfm.Query.QueryGetAllOrderedMissionsLight(_client, apiKey);
        }
        public async Task<IOrderedMissionType> GetOrderedMissionByDocumentId(object documentId,
            CancellationToken ct)
        {
            return await Wfm.Query.QueryGetOrderedMission(_client, documentId, _infoService.ApiKey);
        }
        public async Task<IOrderedMissionType> AddOrderType(IOrderedMissionType input)
        {
            return await Wfm.OrderMissionMutation.AddOrderMission(_client, input as OrderedMissionType,
                _infoService.ApiKey);
        }
        public async Task<IOrderedMissionType> UpdateOrderType(IOrderedMissionType input)
        {
            return await Wfm.OrderMissionMutation.UpdateOrderMission(_client, input as OrderedMissionType,
                _infoService.ApiKey);
        }
        /// <summary>
        /// Same soft-delete pattern as missions: Active is cleared on the caller's object, so the
        /// caller sees it inactive even if the server call fails.
        /// </summary>
        public async Task<IOrderedMissionType> DeleteOrderType(IOrderedMissionType input)
        {
            var apiKey = _infoService.ApiKey;
            if (input is OrderedMissionType type)
            {
                type.Active = false;
                return await Wfm.OrderMissionMutation.DeleteOrderMission(_client, type, apiKey);
            }

            return await Wfm.OrderMissionMutation.DeleteOrderMission(_client, null, apiKey);
        }
        public async Task<ILocationType> AddLocation(ILocationType input)
        {
            return await Wfm.LocationMutation.AddLocation(_client, input as LocationType, _infoService.ApiKey);
        }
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
        public async Task<IEnumerable<ILocationType>> GetAllLocationsLight()
        {
            var apiKey = _infoService.ApiKey;
            return await Wfm.Query
                .QueryGetAllLocations(_client, apiKey);
        }
        public async Task<ILocationType> GetLocationLight(object documentId,
            CancellationToken cT)
        {
            return await Wfm.Query.QueryGetLocation(_client, documentId, _infoService.ApiKey);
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
            var apiKey = _infoService.ApiKey;
            return await Wfm.Query.QueryGetUserMission(_client, documentId, apiKey);
        }
        public async Task<IUserMissionType> GetUserMissionLight(object documentId, CancellationToken cT)
        {
            var apiKey = _infoService.ApiKey;
            return await Wfm.Query.QueryGetUserMission(_client, documentId, apiKey );
        }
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
        public async Task<IEnumerable<IMissionListType>> GetAllMissionListsLight()
        {
            var response = await Wfm.Query
                .QueryGetAllMissionsLists(_client, _infoService.ApiKey);
            return response;
        }
        public async Task<IMissionListType> UpdateMissionList(IMissionListType input)
        {
            return await Wfm.MissionListMutation.UpdateMissionList(_client,
                input as MissionListType, _infoService.ApiKey);
        }
        public async Task<IMissionListType> AddMissionList(IMissionListType input)
        {
            return await Wfm.MissionListMutation.AddMissionList(_client, input as MissionListType,
                _infoService.ApiKey);
        }
        public async Task<IMissionListType> GetMissionListLight(object documentId,
            CancellationToken cT)
        {
            return await Wfm.Query.QueryGetMissionsList(_client, documentId, _infoService.ApiKey);
        }
        public async Task<IEnumerable<IQuestionType>> GetAllQuestions()
        {
            var apiKey = _infoService.ApiKey;
            var allQuestions = await Wfm.Query.QueryGetAllQuestions(_client, apiKey);
            return allQuestions;
        }
        public async Task<IEnumerable<IQuestionType>> GetAllQuestionsLight()
        {
            var apiKey = _infoService.ApiKey;
            return await Wfm.Query.QueryGetAllQuestions(_client, apiKey);
        }
        public async Task<IQuestionType> AddQuestion(IQuestionType input)
        {
            return await Wfm.QuestionMutation.AddQuestion(_client, input as QuestionType, _infoService.ApiKey);
        }
        public async Task<IQuestionType> UpdateQuestion(IQuestionType input)
        {
            return await Wfm.QuestionMutation.UpdateQuestion(_client, input as QuestionType,
                _infoService.ApiKey);
        }
        public async Task<IQuestionType> DeleteQuestion(IQuestionType input)
        {
            var apiKey = _infoService.ApiKey;
            if (input is QuestionType type)
            {
                type.Active = false;
                return await Wfm.QuestionMutation.DeleteQuestion(_client, type, apiKey);
            }

            return await Wfm.QuestionMutation.DeleteQuestion(_client, null, apiKey);
        }
        public async Task<IQuestionType> GetQuestionTypeLight(object documentId, CancellationToken cT)
        {
            return await Wfm.Query.QueryGetQuestion(_client, documentId, _infoService.ApiKey);
        }
        /// <summary>
        /// The input is copied into a new CheckListType so any ICheckListType implementation can be
        /// sent. A null server result becomes an empty checklist, so callers never get null back.
        /// </summary>
        public async Task<ICheckListType> AddChecklist(ICheckListType newChecklist)
        {
            var input = new CheckListType(newChecklist);
            var result = await Wfm.CheckListMutation.AddCheckList(_client, input, _infoService.ApiKey);
            return result ?? new CheckListType();
        }
        public async Task<ICheckListType> UpdateChecklist(ICheckListType updatedChecklist)
        {
            var input = new CheckListType(updatedChecklist);
           
            var result = await Wfm.CheckListMutation.UpdateCheckList(_client, input, _infoService.ApiKey);
            return result ?? new CheckListType();
        }
        /// <summary>
        /// Unlike the other deletes, Active is set through the interface for any non-null input,
        /// but only a CheckListType is actually sent; any other implementation goes as null.
        /// </summary>
        public async Task<ICheckListType> DeleteChecklist(ICheckListType toDelete)
        {
            ICheckListType respons =null;
            if (toDelete != null)
            {
                toDelete.Active = false;
                respons = await Wfm.CheckListMutation.DeleteCheckList(_client, toDelete as CheckListType, _infoService.ApiKey);
            }
            else
            {
                respons = await Wfm.CheckListMutation.DeleteCheckList(_client, null, _infoService.ApiKey);
            }

            return respons;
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
            var response = await Wfm.Query
                .QueryGetAllCheckLists(_client, _infoService.ApiKey);
            return response;
        }
        public async Task<ICheckListType> GetCheckListTypeLight(object documentId,
            CancellationToken cT)
        {
            return await Wfm.Query.QueryGetCheckList(_client, documentId, _infoService.ApiKey);
        }
        public async Task<IOrderedQuestionType> AddOrderQuestionType(IOrderedQuestionType input)
        {
            return await Wfm.OrderCheckRunQuestionMutation.AddOrderCheckRunQuestion(_client, input as OrderedQuestionType,
                _infoService.ApiKey);
        }
        /// <summary>
        /// Copying into a new OrderedQuestionType lets any implementation be sent; the add method
        /// just casts, so a foreign implementation there is sent as null.
        /// </summary>
        public async Task<IOrderedQuestionType> UpdateOrderQuestionType(IOrderedQuestionType input)
        {
            var newInput = new OrderedQuestionType(input);
            return await Wfm.OrderCheckRunQuestionMutation.UpdateOrderedQuestion(_client, newInput as OrderedQuestionType,
                _infoService.ApiKey);
        }
        #endregion
    }
}
