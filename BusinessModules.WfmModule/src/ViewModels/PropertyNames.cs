/*
 * Holds, as compile-time constants, the exact member names of UserMissionViewModel, so its setters
 * pass a checked name such as PropertyNames.Id, whose value is "Id", to OnPropertyChanged. Because
 * each value comes from nameof, deleting or renaming a property without updating its constant
 * stops the build instead of sending a stale name.
 */
namespace BusinessModules.WfmModule.ViewModels
{
    /// <summary>
    /// Property names of UserMissionViewModel, for its change notifications.
    /// </summary>
    public static class PropertyNames
    {
        /// <summary>
        /// The constants follow ordinal alphabetical order, not declaration order. Since they are
        /// const, other assemblies compile the string itself into their code, so they see a changed
        /// name only after they are rebuilt.
        /// </summary>
        public const string ChecklistProgressValue = nameof(UserMissionViewModel.ChecklistProgressValue);
        public const string CreatedAt = nameof(UserMissionViewModel.CreatedAt);
        public const string CreatedBy = nameof(UserMissionViewModel.CreatedBy);
        public const string CreatedUser = nameof(UserMissionViewModel.CreatedUser);
        public const string DeletedAt = nameof(UserMissionViewModel.DeletedAt);
        public const string DeletedBy = nameof(UserMissionViewModel.DeletedBy);
        public const string DeletedUser = nameof(UserMissionViewModel.DeletedUser);
        public const string EndTime = nameof(UserMissionViewModel.EndTime);
        public const string Id = nameof(UserMissionViewModel.Id);
        public const string IsDeleted = nameof(UserMissionViewModel.IsDeleted);
        public const string LocationResult = nameof(UserMissionViewModel.LocationResult);
        public const string Mission = nameof(UserMissionViewModel.Mission);
        public const string MissionAssignment = nameof(UserMissionViewModel.MissionAssignment);
        public const string MissionAssignmentId = nameof(UserMissionViewModel.MissionAssignmentId);
        public const string MissionId = nameof(UserMissionViewModel.MissionId);
        public const string MissionStatus = nameof(UserMissionViewModel.MissionStatus);
        public const string OrgId = nameof(UserMissionViewModel.OrgId);
        public const string StartTime = nameof(UserMissionViewModel.StartTime);
        public const string SubmittedBy = nameof(UserMissionViewModel.SubmittedBy);
        public const string UpdatedAt = nameof(UserMissionViewModel.UpdatedAt);
        public const string UpdatedBy = nameof(UserMissionViewModel.UpdatedBy);
        public const string UpdatedUser = nameof(UserMissionViewModel.UpdatedUser);
        public const string User = nameof(UserMissionViewModel.User);
        public const string UserId = nameof(UserMissionViewModel.UserId);
        public const string UserMissionStatuses = nameof(UserMissionViewModel.UserMissionStatuses);
    }
}
