/*
 * Despite its name, this is a static list of string constants, not a view model. Each constant
 * holds the exact name of one ReportViewModel member, taken through nameof, so removing or
 * renaming that member breaks the build rather than leaving a stale string. Code referencing these
 * constants gets the literal text at compile time.
 */
namespace BusinessModules.WfmModule.ViewModels
{
    /// <summary>
    /// Property names of ReportViewModel, for its change notifications.
    /// </summary>
    public static class ReportTypeViewModel
    {
        /// <summary>
        /// Entries follow ordinal, case-sensitive alphabetical order. To add one, insert it in that
        /// order and keep the nameof form so the compiler checks that the member exists.
        /// </summary>
        public const string Audios = nameof(ReportViewModel.Audios);
        public const string CreatedAt = nameof(ReportViewModel.CreatedAt);
        public const string CreatedBy = nameof(ReportViewModel.CreatedBy);
        public const string CreatedUser = nameof(ReportViewModel.CreatedUser);
        public const string DailyReportCheckList = nameof(ReportViewModel.DailyReportCheckList);
        public const string DailyReportCheckListId = nameof(ReportViewModel.DailyReportCheckListId);
        public const string DeletedAt = nameof(ReportViewModel.DeletedAt);
        public const string DeletedBy = nameof(ReportViewModel.DeletedBy);
        public const string DeletedUser = nameof(ReportViewModel.DeletedUser);
        public const string Id = nameof(ReportViewModel.Id);
        public const string Images = nameof(ReportViewModel.Images);
        public const string IsDeleted = nameof(ReportViewModel.IsDeleted);
        public const string Location = nameof(ReportViewModel.Location);
        public const string Media = nameof(ReportViewModel.Media);
        public const string MissionAssignmentId = nameof(ReportViewModel.MissionAssignmentId);
        /// <summary>
        /// The value copies the member's casing exactly, so Missionassignment yields
        /// "Missionassignment", not "MissionAssignment". An ordinal comparison against a
        /// differently cased name will not match.
        /// </summary>
        public const string Missionassignment = nameof(ReportViewModel.Missionassignment);
        public const string Name = nameof(ReportViewModel.Name);
        public const string NfcDetail = nameof(ReportViewModel.NfcDetail);
        public const string OrgId = nameof(ReportViewModel.OrgId);
        public const string PinLocation = nameof(ReportViewModel.PinLocation);
        public const string Priority = nameof(ReportViewModel.Priority);
        public const string QrDetail = nameof(ReportViewModel.QrDetail);
        public const string ReportResult = nameof(ReportViewModel.ReportResult);
        public const string ReportTime = nameof(ReportViewModel.ReportTime);
        public const string ReportUpdateCount = nameof(ReportViewModel.ReportUpdateCount);
        public const string ReportsType = nameof(ReportViewModel.ReportsType);
        public const string SubmittedBy = nameof(ReportViewModel.SubmittedBy);
        public const string TextData = nameof(ReportViewModel.TextData);
        public const string UpdatedAt = nameof(ReportViewModel.UpdatedAt);
        public const string UpdatedBy = nameof(ReportViewModel.UpdatedBy);
        public const string UpdatedUser = nameof(ReportViewModel.UpdatedUser);
        public const string UserMissionForToday = nameof(ReportViewModel.UserMissionForToday);
        public const string UserMissionId = nameof(ReportViewModel.UserMissionId);
        public const string UserMissionList = nameof(ReportViewModel.UserMissionList);
        public const string UserMissionListId = nameof(ReportViewModel.UserMissionListId);
        /// <summary>
        /// Usermission likewise keeps the member's lower-case m. Ordinal order places it after
        /// UserMissionListId because lower-case letters sort after upper-case ones.
        /// </summary>
        public const string Usermission = nameof(ReportViewModel.Usermission);
        public const string Videos = nameof(ReportViewModel.Videos);
    }
}
