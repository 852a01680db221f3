using System;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using Infrastructure.Common;

namespace Proxies.ProxyServices.WFM
{
    /// <summary>
    ///     Proxy service for Wfm APIs
    /// </summary>
    public partial class WfmProxyService : ThreadAwareBindableBase, IWfmProxyService
    {
        /// <summary>
        /// Gets a mission
        /// </summary>
        /// <param name="documentId"></param>
        /// <param name="cT"></param>
        /// <returns></returns>
        public async Task<IMissionType> GetMissionAsync(object documentId, CancellationToken cT)
        {
            // The id filter is the only argument given. The eight nulls leave the other filters
            // unset, and DataListType.All is passed as the final argument.
            var queryBuilder = new WfmAppSchemaQueryBuilder()
                .WithMissions(new MissionTypeQueryBuilder().WithId().WithName().WithDescription().WithActivity().WithBreakCategory().WithStartTime().WithAttachments(new MediaReportOutputPairQueryBuilder().WithMediaId().WithMediaType().WithName()).WithPrQrCode().WithNfc().WithCreatedAt().WithCreatedBy().WithUpdatedAt().WithUpdatedBy().WithDuration().WithDeletedAt().WithDeletedBy().WithIsDeleted().WithTags().WithSupervisorUser(new WfmUserTypeQueryBuilder().WithId().WithName().WithUserId()).WithSupervisorId().WithNfcCollection().WithPrQrCodeCollection().WithChecklist(new CheckListTypeQueryBuilder().WithId().WithName()).WithLocation(new LocationOutputPairQueryBuilder().WithLatitude().WithLongitude()).WithLocationCollection(new LocationTypeQueryBuilder().WithId().WithName().WithDescription().WithLocation(new LocationOutputPairQueryBuilder().WithLatitude().WithLongitude())).WithOrgId(), documentId, null, null, null, null, null, null, null, null, DataListType.All);

            // Indented formatting only affects how the query text is laid out, not which fields
            // are selected.
            var queryString = queryBuilder.Build(Formatting.Indented);

            var query = await DoQueryAsync(queryString, cT);

            // A null query result gives null. The ?. guards only the query, so a non-null result
            // with a null Missions list would throw. With the id filter, at most one match is
            // expected, and an empty list gives null.
            return query?.Missions.FirstOrDefault();
        }

        /// <summary>
        /// Gets a mission list assignment
        /// </summary>
        /// <param name="documentId"></param>
        /// <returns></returns>
        public async Task<IMissionListAssignmentType> GetMissionListAssignmentAsync(object documentId)
        {
            // Every field is selected, and include is left null, unlike the cancellable overload,
            // which asks for DataListType.All and a narrower field set. This overload also
            // cannot be cancelled, because it passes default(CancellationToken).
            var queryBuilder = new WfmAppSchemaQueryBuilder().WithMissionListAssignments(new MissionListAssignmentTypeQueryBuilder().WithAllFields(), id: documentId);

            var queryString = queryBuilder.Build(Formatting.Indented);

            var query = await DoQueryAsync(queryString, default(CancellationToken));

            // This returns null when the query is null or has no assignments, in the same way as
            // the mission lookup.
            return query?.MissionListAssignments.FirstOrDefault();
        }

        /// <summary>
        /// Gets a mission list assignment
        /// </summary>
        /// <param name="documentId"></param>
        /// <param name="cT"></param>
        /// <returns></returns>
        public async Task<IMissionListAssignmentType> GetMissionListAssignmentAsync(object documentId, CancellationToken cT)
        {
            // Only ids and names are selected for nested mission lists, missions and users.
            // Callers needing more fields on those must extend these builders, since unselected
            // fields come back unset.
            var queryBuilder = new WfmAppSchemaQueryBuilder().WithMissionListAssignments(new MissionListAssignmentTypeQueryBuilder().WithId().WithMissionList(new MissionListTypeQueryBuilder().WithId().WithName().WithMissions(new MissionTypeQueryBuilder().WithId().WithName())).WithMissionListId().WithCreatedAt().WithCreatedBy().WithDeletedBy().WithOrgId().WithUsers(new WfmUserTypeQueryBuilder().WithId().WithName().WithMissionId().WithUserId()).WithUserId().WithIsDeleted().WithIsAllDay().WithStartTime().WithEndTime(), id: documentId, dataType: DataListType.All);

            var queryString = queryBuilder.Build(Formatting.Indented);

            var query = await DoQueryAsync(queryString, cT);

            return query?.MissionListAssignments.FirstOrDefault();
        }
    }
}
