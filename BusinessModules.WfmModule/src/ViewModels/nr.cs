/*
 * Collects the change-notification property names as string constants, so the view models that use
 * them pass the same text for each notification. Each value is the constant's own name, spelled
 * out.
 */
namespace BusinessModules.WfmModule.ViewModels
{
    /// <summary>
    /// Property names of LocationViewModel and OrderedQuestionViewModel, for their change notifications.
    /// </summary>
    public static class nr
    {
        /// <summary>
        /// Renaming a property in those view models does not update these strings, and nothing
        /// checks them at compile time. A stale entry makes the notification name a property that
        /// no longer exists, so bound views miss the change.
        /// </summary>
        public const string Checklist = "Checklist";
        public const string CreatedAt = "CreatedAt";
        public const string CreatedBy = "CreatedBy";
        public const string CreatedUser = "CreatedUser";
        public const string DeletedAt = "DeletedAt";
        public const string DeletedBy = "DeletedBy";
        public const string DeletedUser = "DeletedUser";
        public const string Description = "Description";
        public const string Id = "Id";
        public const string IsDeleted = "IsDeleted";
        public const string Location = "Location";
        public const string MapCenter = "MapCenter";
        public const string MaxTimes = "MaxTimes";
        public const string MinTimes = "MinTimes";
        public const string Name = "Name";
        public const string OrgId = "OrgId";
        public const string PinLocation = "PinLocation";
        public const string Question = "Question";
        public const string QuestionId = "QuestionId";
        public const string QuestionVM = "QuestionVM";
        public const string Radius = "Radius";
        public const string SerialNumber = "SerialNumber";
        public const string UpdatedAt = "UpdatedAt";
        public const string UpdatedBy = "UpdatedBy";
        public const string UpdatedUser = "UpdatedUser";
        public const string WfmData = "WfmData";
        public const string ZoomLevel = "ZoomLevel";
    }
}
