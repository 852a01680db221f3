#pragma warning disable 162
// ReSharper disable InconsistentNaming

using System;
using System.Collections.Generic;
using System.Composition;
using System.Net.Http;
using System.Threading.Tasks;
using GraphQL.Client.Abstractions;
using GraphQL.Client.Http;
using GraphQL.Client.Serializer.Newtonsoft;
using Infrastructure.Common;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Formatting = Infrastructure.Common.Interfaces.WFM.Formatting;

namespace Proxies.ProxyServices.WFM
{
    public partial class WfmProxyService : ThreadAwareBindableBase, IWfmProxyService
    {

        public async Task<IEnumerable<ICheckListType>> GetChecklistsAsync()
        {
            // WithAllFields lets the builder choose the selection set, so the shape of the result
            // follows the builder rather than a fixed list written here, unlike the overload
            // below.
            var query = new WfmAppSchemaQueryBuilder().WithChecklist(new CheckListTypeQueryBuilder().WithAllFields())
                .Build(Formatting.Indented);
            var schema = await DoQueryAsync(query);

            // Null-conditional access: when DoQueryAsync yields no schema, callers receive null
            // rather than an empty sequence, so they must check for null before enumerating.
            return schema?.Checklist;
        }

        /// <summary>
        /// The checkListType argument is never read; this overload always fetches every checklist,
        /// with the same explicit field selection a caller would otherwise get only by naming
        /// fields one by one.
        /// </summary>
        public async Task<IEnumerable<ICheckListType>> GetChecklistsAsync(
            ICheckListType checkListType)
        {
            /*
query {
  checklist {
    id
    name
    questionId
    questions {
      id
      question
      questionsType
      createdAt
      expectedAns
      isRequired
      options
    }
    createdAt
    updatedAt
    createdBy
    deletedAt
    orgId
    updatedBy
    deletedBy
    order
    orderedQuestionIds
    orderedQuestions {
      id
      minTimes
      maxTimes
      serialNumber
      questionId
      question {
        id
        question
      }
    }
    createdUser {
      id
      name
    }
    tags
  }
}
*/

            var query = new WfmAppSchemaQueryBuilder().WithChecklist(
                    new CheckListTypeQueryBuilder()
                        .WithId()
                        .WithName()
                        .WithQuestionId()
                        .WithQuestions(new QuestionTypeQueryBuilder()
                            .WithId()
                            .WithQuestion()
                            .WithQuestionsType()
                            .WithCreatedAt()
                            .WithExpectedAns()
                            .WithIsRequired()
                            .WithOptions()
                        )
                        .WithCreatedAt()
                        .WithUpdatedAt()
                        .WithCreatedBy()
                        .WithDeletedAt()
                        .WithOrgId()
                        .WithUpdatedBy()
                        .WithDeletedBy()
                        .WithOrder()
                        .WithOrderedQuestionIds()
                        .WithOrderedQuestions(new OrderedQuestionTypeQueryBuilder()
                            .WithId()
                            .WithMinTimes()
                            .WithMaxTimes()
                            .WithSerialNumber()
                            .WithQuestionId()
                            .WithQuestion(new QuestionTypeQueryBuilder()
                                .WithId()
                                .WithQuestion())
                        )
                        .WithCreatedUser(new WfmUserTypeQueryBuilder()
                            .WithId()
                            .WithName()
                        )
                        .WithTags())
                .Build(Formatting.Indented);
            // The nested question under each ordered question asks only for id and question text;
            // the other question fields on an ordered question come back unset, so read them from
            // the checklist's own questions list.
            var schema = await DoQueryAsync(query);

            // As with the parameterless overload, a missing schema gives null, not an empty list.
            return schema?.Checklist;
        }

        /// <summary>
        /// Location and mapCenter are separate coordinate pairs, each requested with latitude and
        /// longitude; dropping either field from a pair leaves that coordinate unset on the
        /// returned objects.
        /// </summary>
        public async Task<IEnumerable<ILocationType>> GetLocationsAsync()
        {
            // query {
            //   locations {
            //     id
            //     name
            //     description
            //     zoomLevel
            //     createdAt
            //     createdBy
            //     createdUser {
            //       id
            //       name
            //     }
            //     location {
            //       latitude
            //       longitude
            //     }
            //     mapCenter {
            //       latitude
            //       longitude
            //     }
            //     radius
            //   }
            // }
            var query = new WfmAppSchemaQueryBuilder().WithLocations(new LocationTypeQueryBuilder()
                    .WithId()
                    .WithName()
                    .WithDescription()
                    .WithZoomLevel()
                    .WithCreatedAt()
                    .WithCreatedBy()
                    .WithCreatedUser(new WfmUserTypeQueryBuilder()
                        .WithId()
                        .WithName()
                    )
                    .WithLocation(new LocationOutputPairQueryBuilder()
                        .WithLatitude()
                        .WithLongitude())
                    .WithMapCenter(new LocationOutputPairQueryBuilder()
                        .WithLatitude()
                        .WithLongitude())
                    .WithRadius())
                .Build(Formatting.Indented);
            var schema = await DoQueryAsync(query);

            // Returns null when no schema comes back, so callers should treat null and an empty
            // list as distinct results.
            return schema?.Locations;
        }

#if false // other version: nothing calls it; its notification/tolerance builders are not in the schema (GetMissionAssignmentsAsync in WfmProxyService.AssignmentQueries.cs does this job)
        /// <summary>
        /// Linked checklist and user objects request only identifying fields, so they are suitable
        /// for display and lookup, not as full records; fetch the full checklist through
        /// GetChecklistsAsync when more is needed.
        /// </summary>
        public async Task<IEnumerable<IMissionAssignmentType>> GetMissionsAssignmentAsync()
        {
            // query {
            //   missionAssignments {
            //     checklistId
            //     checklist {
            //       id
            //       name
            //     }
            //     createdAt
            //     createdBy
            //     createdUser {
            //       id
            //       name
            //     }
            //     id
            //     name
            //     updatedAt
            //     updatedBy
            //     updatedUser {
            //       id
            //       name
            //     }
            //     usersIds
            //     users {
            //       id
            //       fullName
            //     }
            //     locations
            //     pastDuration
            //     futureDuration
            //     notifications {
            //       unit
            //       offset
            //       isActive
            //     }
            //     toleranceThresholds {
            //       unit
            //       offset
            //       isActive
            //     }
            //     tags
            //   }
            // }
            var query = new WfmAppSchemaQueryBuilder()
                .WithMissionAssignments(new MissionAssignmentTypeQueryBuilder()
                    .WithChecklistId()
                    .WithChecklist(new CheckListTypeQueryBuilder()
                        .WithId()
                        .WithName())
                    .WithCreatedAt()
                    .WithCreatedBy()
                    .WithCreatedUser(new WfmUserTypeQueryBuilder()
                        .WithId()
                        .WithName())
                    .WithId()
                    .WithName()
                    .WithUpdatedAt()
                    .WithUpdatedBy()
                    .WithUpdatedUser(new WfmUserTypeQueryBuilder()
                        .WithId()
                        .WithName())
                    .WithUsersIds()
                    .WithUsers(new WfmUserTypeQueryBuilder()
                        .WithId()
                        .WithFullname())
                    .WithLocations()
                    .WithPastDuration()
                    .WithFutureDuration()
                    .WithNotifications(new NotificationConfigurationTypeQueryBuilder()
                        .WithUnit()
                        .WithOffset()
                        .WithIsActive())
                    .WithToleranceThresholds(new ToleranceConfigurationTypeQueryBuilder()
                        .WithUnit()
                        .WithOffset()
                        .WithIsActive())
                    .WithTags()
                ).Build(Formatting.Indented);
            // Notifications and tolerance thresholds share the same unit, offset and isActive
            // fields but use separate builders, so a field added to one must be added to the other
            // by hand.
            var schema = await DoQueryAsync(query);


            // Null when the query yields no schema; callers must guard before enumerating.
            return schema?.MissionAssignments;
        }
#endif
    } // End of Class
} // End of File
