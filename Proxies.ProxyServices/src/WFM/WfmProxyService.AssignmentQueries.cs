/*
 * Builds query text with typed builders, runs it through the shared DoQueryAsync path and returns
 * one collection from the result. Every method returns null when DoQueryAsync yields no result.
 */
#region

using System.Collections.Generic;
using System.Threading.Tasks;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;

#endregion

namespace Proxies.ProxyServices.WFM
{
    public partial class WfmProxyService : ThreadAwareBindableBase, IWfmProxyService
    {
        #region Typed Query Helpers

        /// <summary>
        /// Fetches every mission assignment with all its fields. Returns null when the query
        /// yields no result.
        /// </summary>
        public async Task<IEnumerable<IMissionAssignmentType>> GetMissionAssignmentsAsync()
        {
            // Only the mission-assignment selection is added to the schema builder, so the result
            // carries no other collection.
            var query = new WfmAppSchemaQueryBuilder().WithMissionAssignments(new MissionAssignmentTypeQueryBuilder().WithAllFields())
                .Build(Formatting.Indented);
            var result = await DoQueryAsync(query);
            return result?.MissionAssignments;
        }

        /// <summary>
        /// Fetches every mission list assignment with all its fields, the same way as
        /// GetMissionAssignmentsAsync.
        /// </summary>
        public async Task<IEnumerable<IMissionListAssignmentType>> GetMissionListAssignmentsAsync()
        {
            var query = new WfmAppSchemaQueryBuilder().WithMissionListAssignments(new MissionListAssignmentTypeQueryBuilder().WithAllFields())
                .Build(Formatting.Indented);
            var result = await DoQueryAsync(query);
            return result?.MissionListAssignments;
        }

        /// <summary>
        /// Fetches the same collection as GetMissionListAssignmentsAsync, but with a hand-picked
        /// field set.
        /// </summary>
        public async Task<IEnumerable<IMissionListAssignmentType>> GetMissionListAssignmentsAsync2()
        {
            // Nested selections go past the assignment: the mission list with its missions, the
            // users, and the stored recurrence rule. Each exception occurrence of that rule
            // carries a second assignment output limited to mission list id, start and end time.
            var query = new WfmAppSchemaQueryBuilder().WithMissionListAssignments(new MissionListAssignmentTypeQueryBuilder().WithId().WithMissionList(new MissionListTypeQueryBuilder().WithId().WithName().WithMissions(new MissionTypeQueryBuilder().WithId().WithName()))
                    .WithMissionListId().WithCreatedAt().WithCreatedBy().WithDeletedBy().WithOrgId().WithUsers(new WfmUserTypeQueryBuilder().WithId().WithName().WithMissionId().WithUserId()).WithUserId().WithIsDeleted().WithIsAllDay().WithStartTime().WithEndTime().WithStoredRecurrenceRule(new StoredRecurrenceRuleMissionListTypeQueryBuilder().WithRecurrencePattern().WithExceptionOccurrence(new ExceptionOccurrenceMissionListTypeQueryBuilder().WithExceptionDate().WithMissionListAssignment(new MissionListAssignmentOutputTypeQueryBuilder().WithMissionListId().WithStartTime().WithEndTime()))))
                .Build(Formatting.Indented);
            var result = await DoQueryAsync(query);
            // The null-conditional turns an empty query result into a null return instead of an
            // exception.
            return result?.MissionListAssignments;
        }

        #endregion
    }
}
