/*
 * Fetches a single WFM user or user-mission record from a remote query service. Each method builds
 * a fresh query from nested builders, renders it as indented text and awaits DoQueryAsync, which
 * lives elsewhere in this partial class. It then returns the first matching item, or null when the
 * result is empty or missing. The overloads that take a CancellationToken forward it to
 * DoQueryAsync, and no fields are shared between the methods.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;

namespace Proxies.ProxyServices.WFM
{
    public partial class WfmProxyService : ThreadAwareBindableBase, IWfmProxyService {
        /// <summary>
        /// The document id is the first filter argument and user id is left null, so only the
        /// document id narrows the search. DataListType.NotDeleted limits the search to active records.
        /// </summary>
        public async Task<IWfmUserType> GetWfmUserByDocumentIdAsync(object documentId)
        {
            // Nine user fields are requested, including the deletion flag and creation time, so
            // callers can inspect them without a second query.
            var queryBuilder = new WfmAppSchemaQueryBuilder()
                .WithWfmUsers(
                    new WfmUserTypeQueryBuilder()
                        .WithId()
                        .WithUserId()
                        .WithName()
                        .WithPhoneNumber()
                        .WithIsAdmin()
                        .WithDeviceFullName()
                        .WithOrgId()
                        .WithIsDeleted()
                        .WithCreatedAt(),
                    documentId, null, null, null, null, DataListType.NotDeleted);

            var wfmAppSchema = await this.DoQueryAsync(queryBuilder.Build(Formatting.Indented));
            // The null-conditional gives null when DoQueryAsync returns no schema, and
            // FirstOrDefault gives null when no user matched, so callers must check for null.
            return wfmAppSchema?.WfmUsers.FirstOrDefault();
        }

        /// <summary>
        /// Requests the same nine fields as the document-id lookup, in a different order. The user
        /// id goes in the second filter slot and the document id is left null, so the search is by
        /// user id among non-deleted records.
        /// </summary>
        public async Task<IWfmUserType> GetWfmUserByUserIdAsync(string userId)
        {
            var queryBuilder = new WfmAppSchemaQueryBuilder()
                .WithWfmUsers(
                    new WfmUserTypeQueryBuilder()
                        .WithId()
                        .WithUserId()
                        .WithName()
                        .WithPhoneNumber()
                        .WithIsAdmin()
                        .WithIsDeleted()
                        .WithDeviceFullName()
                        .WithOrgId()
                        .WithCreatedAt(),
                    null, userId, null, null, null, DataListType.NotDeleted);

            var wfmAppSchema = await this.DoQueryAsync(queryBuilder.Build(Formatting.Indented));
            // If several users share the user id, only the first one returned is used.
            return wfmAppSchema?.WfmUsers.FirstOrDefault();
        }

        public async Task<IUserMissionType> GetActiveMissionByDocumentIdAsync(object documentId)
        {
            // Requests every mission field, with the document id as the only filter argument
            // passed.
            var queryBuilder = new WfmAppSchemaQueryBuilder()
                .WithUserMission(new UserMissionTypeQueryBuilder().WithAllFields(), documentId);

            var wfmAppSchema = await this.DoQueryAsync(queryBuilder.Build(Formatting.Indented));
            // Reads the UserMission list rather than WfmUsers, and returns null under the same
            // conditions as the user lookups.
            return wfmAppSchema?.UserMission.FirstOrDefault();
        }

        /// <summary>
        /// Unlike the overload without a token, this one selects a narrower field set: only id and
        /// name of the mission, creator and user, plus status, location result and times. It also
        /// passes DataListType.NotDeleted explicitly.
        /// </summary>
        public async Task<IUserMissionType> GetActiveMissionByDocumentIdAsync(object documentId, CancellationToken cT)
        {
            // Related mission, creator and user objects are built as nested sub-queries, so each
            // carries only the fields chosen here.
            var queryBuilder = new WfmAppSchemaQueryBuilder()
                .WithUserMission(
                    new UserMissionTypeQueryBuilder()
                        .WithId()
                        .WithMission(new MissionTypeQueryBuilder()
                            .WithId()
                            .WithName()
                            .WithActivity())
                        .WithMissionStatus()
                        .WithLocationResult()
                        .WithCreatedUser(new WfmUserTypeQueryBuilder()
                            .WithId()
                            .WithName())
                        .WithUser(new WfmUserTypeQueryBuilder()
                            .WithId()
                            .WithName())
                        .WithStartTime()
                        .WithIsDeleted()
                        .WithEndTime(),
                    documentId, null, null, null, null, null, null, null, null, null, DataListType.NotDeleted);

            // Passing the token lets a caller abandon the remote query while it is still running.
            var wfmAppSchema = await this.DoQueryAsync(queryBuilder.Build(Formatting.Indented), cT);
            return wfmAppSchema?.UserMission.FirstOrDefault();
        }

        /// <summary>
        /// Reads the UserMissionList part of the schema and returns the list type instead of the
        /// single-mission type.
        /// </summary>
        public async Task<IUserMissionListType> GetActiveMissionByDocumentId_2LAsync(object documentId)
        {
            var queryBuilder = new WfmAppSchemaQueryBuilder()
                .WithUserMissionList(new UserMissionListTypeQueryBuilder().WithAllFields(), documentId);

            var wfmAppSchema = await this.DoQueryAsync(queryBuilder.Build(Formatting.Indented));
            return wfmAppSchema?.UserMissionList.FirstOrDefault();
        }

        /// <summary>
        /// Builds the same all-fields query as the overload without a token. Only the token
        /// forwarding differs.
        /// </summary>
        public async Task<IUserMissionListType> GetActiveMissionByDocumentId_2LAsync(object documentId, CancellationToken cT)
        {
            var queryBuilder = new WfmAppSchemaQueryBuilder()
                .WithUserMissionList(new UserMissionListTypeQueryBuilder().WithAllFields(), documentId);

            var wfmAppSchema = await this.DoQueryAsync(queryBuilder.Build(Formatting.Indented), cT);
            // Returns null when there is no schema or no list entry, as the other lookups do.
            return wfmAppSchema?.UserMissionList.FirstOrDefault();
        }
    }
}
