using Infrastructure.Common;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Composition;
using System.IO;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Prism.Regions;
using System.Net.WebSockets;
using Infrastructure.Common.Interfaces.WFM;
using Infrastructure.Common.Interfaces.Services;
using Dictionary = System.Collections.Generic.Dictionary<string, string>;
using System.Runtime.CompilerServices;

namespace Proxies.ProxyServices.WFM
{
    public partial class WfmProxyService : ThreadAwareBindableBase, IWfmProxyService
    {
        public async Task<IEnumerable<IMissionListType>> GetMissionListsAsync()
        {
            // Builds a single query that fetches each mission list with its own fields, a summary
            // of its missions, its ordered missions (each with a reduced nested mission), the
            // ordering field and the creating user. The nested mission selections are smaller than
            // in GetMissionsAsync, so fields such as checklist, locations and supervisor are never
            // filled on these objects.
            var query = new WfmAppSchemaQueryBuilder()
                   .WithMissionList(
                      new MissionListTypeQueryBuilder()
                            .WithId()
                            .WithName()
                            .WithDescription()
                            .WithOrgId()
                            .WithCreatedAt()
                            .WithUpdatedAt()
                            .WithIsDeleted()
                            .WithMissionIds()
                            .WithTags()
                            .WithMissions(
                                new MissionTypeQueryBuilder()
                                .WithId()
                                .WithName()
                                .WithActivity()
                                .WithCreatedAt()
                                .WithDescription()
                                .WithDuration()
                                .WithStartTime()
                                .WithPrQrCode()
                                .WithPrQrCodeCollection()
                           )
                            .WithOrderedMissionIds()
                            .WithOrderedMissions(
                            new OrderedMissionTypeQueryBuilder()
                            .WithId()
                            .WithMissionId()
                            .WithMinTimes()
                            .WithMaxTimes()
                            .WithMissionId()
                            .WithSerialNumber()
                            .WithMission(
                            new MissionTypeQueryBuilder()
                            .WithId()
                            .WithName()
                            .WithDescription()
                            .WithPrQrCode()
                            .WithActivity()
                            .WithDuration()
                                )
                            )
                            .WithOrder()
                            .WithCreatedUser(
                                new WfmUserTypeQueryBuilder()
                                    .WithId()
                                    .WithName())
                   );
            // Indentation only changes how the query text is laid out, not which fields the server
            // returns.
            var res = await DoQueryAsync(query.Build(Formatting.Indented));
            // If DoQueryAsync gives null, the null-conditional access returns null rather than
            // throwing. Callers therefore get null, not an empty list, and must handle both cases.
            return res?.MissionList;
        }
        public async Task<IEnumerable<IMissionType>> GetMissionsAsync()
        {
            // Fetches the full mission detail: attachments, codes, NFC data, audit users,
            // checklist questions, the single location and the location collection with map
            // settings. This is the only query here that loads checklist and location data, so
            // screens that need them must use this method.
            var query = new WfmAppSchemaQueryBuilder()
            .WithMissions(
                new MissionTypeQueryBuilder()
                .WithId()
                .WithName()
                .WithDescription()
                .WithActivity()
                .WithBreakCategory()
                .WithStartTime()
                .WithAttachments(
                    new MediaReportOutputPairQueryBuilder()
                    .WithMediaId()
                    .WithMediaType()
                    .WithName())
                .WithPrQrCode()
                .WithNfc()
                .WithCreatedAt()
                .WithCreatedBy()
                .WithCreatedUser(
                        new WfmUserTypeQueryBuilder()
                            .WithId()
                            .WithName())
                .WithUpdatedAt()
                .WithUpdatedBy()
                .WithDuration()
                .WithDeletedAt()
                .WithDeletedBy()
                .WithChecklistId()
                .WithTags()
                .WithSupervisorUser(
                        new WfmUserTypeQueryBuilder()
                            .WithId()
                            .WithName()
                            .WithUserId())
                .WithSupervisorId()
                .WithIsDeleted()
                .WithNfcCollection()
                .WithPrQrCodeCollection()
                .WithChecklist(
                    new CheckListTypeQueryBuilder()
                    .WithId()
                    .WithName()
                    .WithQuestions(
                        new QuestionTypeQueryBuilder()
                        .WithQuestion()
                        .WithExpectedAns()
                        .WithOptions()))
                .WithLocation(
                    new LocationOutputPairQueryBuilder()
                    .WithLatitude()
                    .WithLongitude())
                .WithLocationCollection(
                new LocationTypeQueryBuilder()
                .WithId()
                .WithName()
                .WithDescription()
                .WithLocation(
                    new LocationOutputPairQueryBuilder()
                      .WithLatitude()
                      .WithLongitude())
                .WithZoomLevel()
                .WithMapCenter(
                    new LocationOutputPairQueryBuilder()
                      .WithLatitude()
                      .WithLongitude())
                .WithOrgId()
                .WithRadius())
                );
            // The built text is sent unchanged, so every field selected above must exist in the
            // server schema for the request to succeed.
            var res = await DoQueryAsync(query.Build(Formatting.Indented));
            // Same rule as the other queries: a null response comes back as a null sequence, so
            // callers have to test for null.
            return res?.Missions;
        }

#if false // other version: nothing calls it; the schema has no orderedMissions query
        /// <summary>
        /// Asks for ordered missions with their repeat limits, serial number and a short form of
        /// the linked mission. The parameter list declares the arguments name, type, isAll,
        /// startDate, endDate and order with the GraphQL types the schema expects. Each parameter's
        /// name and type must match the server schema exactly, or the server rejects the whole
        /// query.
        /// </summary>
        public async Task<IEnumerable<IOrderedMissionType>> GetOrderedMissionsAsync()
        {
            var query = new WfmAppSchemaQueryBuilder()
                .WithOrderedMissions(
                    new OrderedMissionTypeQueryBuilder()
                    .WithId()
                    .WithMissionId()
                    .WithMinTimes()
                    .WithMaxTimes()
                    .WithMission(
                    new MissionTypeQueryBuilder()
                    .WithId()
                    .WithName()
                    .WithDescription()
                    .WithActivity()
                    .WithBreakCategory()
                    .WithStartTime()
                    .WithPrQrCode()
                    .WithCreatedAt()
                    .WithCreatedBy()
                    .WithDuration()
                    )
                    .WithMissionId()
                    .WithSerialNumber(),
                    new[] {
                        QueryBuilderParameter.Create("name", "String"),
                        QueryBuilderParameter.Create("type", "DataListType"),
                        QueryBuilderParameter.Create("isAll", "Boolean"),
                        QueryBuilderParameter.Create("startDate","DateTime"),
                        QueryBuilderParameter.Create("endDate", "DateTime"),
                        QueryBuilderParameter.Create("order", "[OrderByInputPair]"),
                        });
            var q = query.Build(Formatting.Indented);
            var res = await DoQueryAsync(q);
            // Returns null, not an empty sequence, when the query gives no data. Callers must
            // check for null before enumerating.
            var orderedMissions = res?.OrderedMissions;
            return orderedMissions;
        }
#endif
    }
}
