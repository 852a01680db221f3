/*
 * Fetches a single mission, mission assignment or location by id. Each method builds a query
 * string with WfmAppSchemaQueryBuilder that names one collection, the fields to return and the id
 * filter, then renders it indented. It sends that string through DoQueryAsync, defined elsewhere
 * in this partial class, and takes the first item of the matching collection on the response. Only
 * the assignment-list query accepts a cancellation token, and only the last two methods pass a
 * dataType.
 */
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using System.Composition;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Proxies.ProxyServices.WFM
{
    /// <summary>
    /// Datalayer layer for web server api.
    /// </summary>
    public partial class WfmProxyService : ThreadAwareBindableBase, IWfmProxyService
    {
        /// <summary>
        /// Gets the mission list by Id.
        /// </summary>
        /// <param name="documentId">Id to get by.</param>
        /// <returns>MissionType instance.</returns>
        public async Task<IMissionType> GetMissionById(object documentId)
        {
            // WithAllFields selects every mission field instead of listing them, and the id
            // argument restricts the missions collection to the given document id.
            var queryString = new WfmAppSchemaQueryBuilder()
                .WithMissions(new MissionTypeQueryBuilder()
                    .WithAllFields(),
                        id: documentId)
                .Build(Formatting.Indented);

            // DoQueryAsync can yield null, which the next line allows for.
            var missionType = await DoQueryAsync(queryString);

            // Returns null when the response is null or when no mission matched the id, so callers
            // must handle a null result.
            return missionType?.Missions.FirstOrDefault();
        }

        /// <summary>
        /// Gets the mission assignment by Id.
        /// </summary>
        /// <param name="documentId">Id to get by.</param>
        /// <returns>MissionAssignmentType instance.</returns>
        public async Task<IMissionAssignmentType> GetMissionAssignmentById(object documentId)
        {
            // Same shape as the mission query but against the mission assignments collection. No
            // dataType is passed, so the builder's default applies.
            var queryString = new WfmAppSchemaQueryBuilder()
                .WithMissionAssignments(new MissionAssignmentTypeQueryBuilder()
                    .WithAllFields(),
                        id: documentId)
                .Build(Formatting.Indented);

            var missionType = await DoQueryAsync(queryString);

            return missionType?.MissionAssignments.FirstOrDefault();
        }

        /// <summary>
        /// Gets the mission Assignment list by Id.
        /// </summary>
        /// <param name="documentId">Id to get by.</param>
        /// <returns>MissionAssignmentType instance.</returns>
        public async Task<IMissionAssignmentType> GetMissionAssignmentListById(object documentId, CancellationToken cT)
        {
            // Unlike GetMissionAssignmentById, this lists the fields explicitly. The creating
            // user, the assigned users and the mission are nested selections limited to id and
            // name, and the mission also includes its activity. DataListType.All is sent along
            // with the id filter.
            var queryString = new WfmAppSchemaQueryBuilder()
                .WithMissionAssignments(new MissionAssignmentTypeQueryBuilder()
                                        .WithId()
                                        .WithMissionId()
                                        .WithStartTime()
                                        .WithEndTime()
                                        .WithIsAllDay()
                                        .WithPriority()
                                        .WithCreatedAt()
                                        .WithIsDeleted()
                                        .WithStartReminderTime()
                                        .WithEndReminderTime()
                                        .WithIsSnooze()
                                        .WithCreatedUser(new WfmUserTypeQueryBuilder()
                                        .WithId()
                                        .WithName())
                                        .WithUsers(new WfmUserTypeQueryBuilder()
                                        .WithId()
                                        .WithName())
                                        .WithMission(new MissionTypeQueryBuilder()
                                        .WithId()
                                        .WithName()
                                        .WithActivity()),
                        id: documentId,
                        dataType: DataListType.All)
                .Build(Formatting.Indented);

            // The token is passed on so callers can abandon the request.
            var missionType = await DoQueryAsync(queryString, cT);

            // Despite the method name, only the first matching assignment is returned, or null.
            return missionType?.MissionAssignments.FirstOrDefault();
        }
        /// <summary>
        ///  Location type  GetById query.
        /// </summary>
        /// <param name="documentId">Id to get by.</param>
        /// <returns>LocationType instance.</returns>
        public async Task<ILocationType> GetLocationById(object documentId)
        {

            // Location and map centre each come back as a latitude/longitude pair from separate
            // LocationOutputPairQueryBuilder instances. The creator is requested both as a nested
            // user with id and name and through the createdBy field.
            var queryString = new WfmAppSchemaQueryBuilder()
                .WithLocations(new LocationTypeQueryBuilder()
                        .WithId()
                        .WithName()
                        .WithLocation(new LocationOutputPairQueryBuilder()
                        .WithLatitude()
                        .WithLongitude())
                        .WithMapCenter(new LocationOutputPairQueryBuilder()
                        .WithLatitude()
                        .WithLongitude())
                        .WithCreatedUser(
                         new WfmUserTypeQueryBuilder()
                         .WithId()
                         .WithName())
                        .WithCreatedAt()
                        .WithCreatedBy()
                        .WithDescription()
                        .WithZoomLevel()
                        .WithRadius()
                        .WithIsDeleted(),
                        id: documentId,
                        dataType: DataListType.All)
                .Build(Formatting.Indented);

            // The variable name aside, the response is read for its Locations collection.
            var missionExecutiveType = await DoQueryAsync(queryString);
            // Null when the response is null or no location matched the id.
            return missionExecutiveType?.Locations.FirstOrDefault();
        }
    }
}
