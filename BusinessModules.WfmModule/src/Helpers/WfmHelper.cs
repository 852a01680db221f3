using BusinessModules.WfmModule.Services;
using BusinessModules.WfmModule.ViewModels;
using CommonServiceLocator;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ScheduleView;

namespace BusinessModules.WfmModule.Helpers
{
    /// <summary>
    /// Conversions the WFM view models share: model collections to view models, event details,
    /// local media paths and schedule priorities.
    /// </summary>
    public static class WfmHelper
    {
        public static ObservableCollection<LocationViewModel> LocationCollectionToVm(ICollection<LocationType> locations)
        {
            return new ObservableCollection<LocationViewModel>((locations ?? new LocationType[0]).Select(l => new LocationViewModel(l)));
        }

        public static ObservableCollection<AttachmentViewModel> AttachmentsToVm(ICollection<MediaReportOutputPair> attachments)
        {
            return new ObservableCollection<AttachmentViewModel>((attachments ?? new MediaReportOutputPair[0]).Select(a => new AttachmentViewModel(a)));
        }

        /// <summary>
        /// Local path of a downloaded media file: the WFM folder of its kind (audio, image, video,
        /// else documents) under the application's data folder.
        /// </summary>
        public static string PathByFileExtension(this string fileName, string mediaType)
        {
            var type = mediaType ?? string.Empty;
            var folder = type.StartsWith("audio", StringComparison.OrdinalIgnoreCase) ? MediaFolder.WfmAudioFiles
                : type.StartsWith("image", StringComparison.OrdinalIgnoreCase) ? MediaFolder.WfmImageFiles
                : type.StartsWith("video", StringComparison.OrdinalIgnoreCase) ? MediaFolder.WfmVideoFiles
                : MediaFolder.WfmDocumentFiles;
            return Path.Combine(AccessControlHelper.GetLocalFolder(folder.ToString()), fileName ?? string.Empty);
        }

        /// <summary>
        /// An event with its creator and the object it is about, as the dispatch window lists it.
        /// </summary>
        public static async Task<WfmEventViewModel> SetEventDetails(IEventType source)
        {
            var vm = new WfmEventViewModel(source);
            await SetEventCreatorUser(vm);
            await SetEventObject(vm, CancellationToken.None);
            return vm;
        }

        /// <summary>
        /// The creator is taken from the known WFM users by user id, else from the user the event
        /// carries.
        /// </summary>
        public static async Task SetEventCreatorUser(WfmEventViewModel vm)
        {
            var users = await ServiceLocator.Current.GetInstance<WfmDataProviderService>().GetAllWfmUser();
            vm.CreatedByUser = users.FirstOrDefault(u => u.UserId == vm.CreatedBy)
                               ?? (vm.CreatedUser == null ? null : new WfmUserViewModel(vm.CreatedUser));
        }

        /// <summary>
        /// Loads the object the event is about, by its kind, and keeps its view model in
        /// EventObject. Kinds without a query leave EventObject empty.
        /// </summary>
        public static async Task SetEventObject(WfmEventViewModel vm, CancellationToken ct)
        {
            var proxy = ServiceLocator.Current.GetInstance<IWfmProxyService>();
            var id = vm.DocumentId;
            try
            {
                switch (vm.EventObjectReturnType)
                {
                    case EventObjectReturnType.ReportType:
                        vm.EventObject = new ReportViewModel(await proxy.GetReportLight(id, ct));
                        break;
                    case EventObjectReturnType.UserMissionType:
                        vm.EventObject = new UserMissionViewModel(await proxy.GetUserMissionLight(id, ct));
                        break;
                    case EventObjectReturnType.UserMissionListType:
                        vm.EventObject = new UserMissionListViewModel(await proxy.GetUserMissionListLight(id, ct));
                        break;
                    case EventObjectReturnType.DailyUserCheckListType:
                        vm.EventObject = new DailyUserChecklistViewModel(await proxy.GetDailyUserChecklistTypeLight(id, ct));
                        break;
                    case EventObjectReturnType.MissionType:
                        vm.EventObject = new MissionViewModel(await proxy.GetMissionLight(id, ct));
                        break;
                    case EventObjectReturnType.MissionListType:
                        vm.EventObject = new MissionListViewModel(await proxy.GetMissionListLight(id, ct));
                        break;
                    case EventObjectReturnType.QuestionType:
                        vm.EventObject = new QuestionViewModel(await proxy.GetQuestionTypeLight(id, ct));
                        break;
                    case EventObjectReturnType.CheckListType:
                        vm.EventObject = new ChecklistViewModel(await proxy.GetCheckListTypeLight(id, ct));
                        break;
                    case EventObjectReturnType.MissionAssignmentType:
                        vm.EventObject = new MissionAssignmentViewModel(await proxy.GetMissionAssignmentLight(id, ct));
                        break;
                    case EventObjectReturnType.MissionListAssignmentType:
                        vm.EventObject = new MissionListAssignmentViewModel(await proxy.GetMissionListAssignmentsLight(id, ct));
                        break;
                    case EventObjectReturnType.LocationType:
                        vm.EventObject = new LocationViewModel(await proxy.GetLocationLight(id, ct));
                        break;
                    case EventObjectReturnType.WFMUserType:
                        vm.EventObject = new WfmUserViewModel(await proxy.GetUserByDocumentId(id));
                        break;
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, nameof(SetEventObject));
            }
        }

        /// <summary>
        /// The schedule's markers (ScheduleViewHelper.InitTimeMarkers) as priorities: Low is One,
        /// Normal is Five, High is Ten; no marker is Normal.
        /// </summary>
        public static OneToTenPriority TimeMarkerToPriority(TimeMarker timeMarker)
        {
            switch (timeMarker?.TimeMarkerName)
            {
                case "Low": return OneToTenPriority.One;
                case "High": return OneToTenPriority.Ten;
                default: return OneToTenPriority.Five;
            }
        }

        /// <summary>
        /// The marker of a priority: One to Three is Low, Eight to Ten is High, the rest Normal;
        /// no priority has no marker.
        /// </summary>
        public static TimeMarker PriorityToTimeMarker(this OneToTenPriority? priority)
        {
            if (priority == null) return null;
            var name = priority <= OneToTenPriority.Three ? "Low" : priority >= OneToTenPriority.Eight ? "High" : "Normal";
            return ScheduleViewHelper.InitTimeMarkers().Cast<TimeMarker>().First(m => m.TimeMarkerName == name);
        }
    }
}
