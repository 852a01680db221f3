/*
 * Sends GraphQL mutations that add questions, incidences and ordered mission types, and that
 * soft-delete checklists, locations and missions. Each method builds its mutation with
 * MutationQueryBuilder, choosing the fields to return through a nested type query builder. It then
 * awaits DoMutationAsync and reads the result field named after that mutation. The question,
 * checklist and mission methods also publish the returned object through _eventService so
 * subscribers can react. Because results are read with ?., a null mutation result makes a method
 * return null and publish null.
 */
using GraphQL;
using Infrastructure.Common.Interfaces.Services;
using Prism.Events;
using System;
using System.Collections.Generic;
using System.Composition;
using System.Threading.Tasks;
using GraphQlQueryBuilder = Infrastructure.Common.Interfaces.WFM.GraphQlQueryBuilder;
using Infrastructure.Common;
using Infrastructure.Common.Interfaces.WFM;
using Infrastructure.Common.Events;

using Newtonsoft.Json.Linq;


namespace Proxies.ProxyServices.WFM
{
    public partial class WfmProxyService : ThreadAwareBindableBase, IWfmProxyService
    {
        public async Task<IQuestionType> AddQuestion(IQuestionType input)
        {
            // The list inputs are sent as typed GraphQL parameters rather than inline values. The
            // tags type "[String]" allows null elements, while the other two use "[String!]".
            var question = new GraphQlQueryParameter<IEnumerable<string>>("question", "[String!]", input.Options);
            var expectedAns = new GraphQlQueryParameter<IEnumerable<string>>("expectedAns", "[String!]", input.ExpectedAns);
            var tags = new GraphQlQueryParameter<IEnumerable<string>>("tags", "[String]", input.Tags);
            // Each parameter object is passed to WithAddQuestion and also registered with
            // WithParameter. The null between expectedAns and tags leaves that positional argument
            // unset, while the scalar inputs are passed directly as arguments.
            var payload = new MutationQueryBuilder()
                          .WithAddQuestion(new QuestionTypeQueryBuilder()
                            .WithId()
                            .WithTags()
                            .WithCreatedAt()
                            .WithCreatedBy()
                            .WithCreatedUser(new WfmUserTypeQueryBuilder()
                                .WithId()
                                .WithName()
                                .WithOrgId())
                            .WithDeletedAt()
                            .WithDeletedBy()
                            .WithIsDeleted()
                            .WithExpectedAns()
                            .WithIsRequired()
                            .WithOptions()
                            .WithOrgId()
                            .WithQuestion()
                            .WithQuestionsType(),
                            input.Question,
                            input.QuestionsType,
                            input.IsRequired,
                            question,
                            expectedAns,
                            null,
                            tags)
                          .WithParameter(question)
                          .WithParameter(expectedAns)
                          .WithParameter(tags)
                          .Build();

            var results = await DoMutationAsync(payload);

            // The event is published before returning, even when the result is null, so
            // subscribers must tolerate a null question.
            _eventService.GetEvent<ProxyWfmNewQuestionAdded>().Publish(results?.AddQuestion);
            return results?.AddQuestion;
        }

        public async Task<ICheckListType> DeleteCheckList(ICheckListType toDelete)
        {
            // Only toDelete.Id goes into the mutation. WithAllFields asks the server to return the
            // whole soft-deleted checklist, which is then both published and returned.
            var payload = new MutationQueryBuilder()
                                                        .WithSoftdeleteCheckList(new CheckListTypeQueryBuilder()
                                                        .WithAllFields(),

                                                        toDelete.Id)
                                                        .Build();
            // The awaited mutation must finish before the event fires, so subscribers see the
            // server's copy rather than the caller's toDelete object.
            var result = await DoMutationAsync(payload);
            _eventService.GetEvent<ProxyWfmCheckListDelete>().Publish(result?.SoftdeleteCheckList);
            return result?.SoftdeleteCheckList;
        }

        public async Task<ILocationType> DeleteLocation(ILocationType input)
        {
            // Only the Id field is requested back, so the returned location carries no other data
            // from the server.
            var payload = new MutationQueryBuilder()
                           .WithSoftDeleteLocation(new LocationTypeQueryBuilder()
                           .WithId(),
                           input.Id)
                           .Build();
            var result = await DoMutationAsync(payload);
            // The result is read from SoftDeleteLocation, the field the mutation fills. Unlike the
            // other deletions, no event is published here.
            return result?.SoftDeleteLocation;
        }

        public async Task<IMissionType> DeleteMissionType(IMissionType input)
        {
            // Like the checklist deletion, this sends only input.Id and requests all fields of the
            // soft-deleted mission.
            var payload = new MutationQueryBuilder()
                                   .WithSoftdeleteMission(new MissionTypeQueryBuilder()
                                   .WithAllFields(),
                                                            input.Id)
                                                            .Build();

            var result = await DoMutationAsync(payload);
            // The event receives the server's returned mission, or null if the mutation yields no
            // result.
            _eventService.GetEvent<ProxyWfmMissionDeleted>().Publish(result?.SoftdeleteMission);
            return result?.SoftdeleteMission;
        }

        public async Task<IIncidenceTypesOutputPair> PutNewIncidence(IIncidenceTypesOutputPair newReportHeader)
        {
            // The selection also requests the linked checklist's id and name, so the returned pair
            // carries them without a separate query. The null fills the third positional argument,
            // and name, isDefault and checklistId come from the input.
            var payload = new MutationQueryBuilder()
                .WithAddSingleIncidence(
                new IncidenceTypesOutputPairQueryBuilder()
                .WithId()
                .WithName()
                .WithChecklist(new CheckListTypeQueryBuilder()
                    .WithId()
                    .WithName())
                .WithChecklistId()
                .WithIsDefault(),
                newReportHeader.Name,
                newReportHeader.IsDefault,
                null,
                newReportHeader.ChecklistId)
                .Build();

            // No event is published for a new incidence; only the caller receives the result.
            var result = await DoMutationAsync(payload);

            return result?.AddSingleIncidence;
        }

        public async Task<IOrderedMissionType> AddOrderedMissionType(IOrderedMissionType input)
        {
            // Four scalar inputs are sent: MissionId, SerialNumber, MinTimes and MaxTimes. The
            // nested mission selection returns a subset of the mission's fields, so the result can
            // be shown without a further query.
            var payload = new MutationQueryBuilder()
                .WithAddOrderType(
                new OrderedMissionTypeQueryBuilder()
                .WithId()
                .WithCreatedAt()
                .WithCreatedBy()
                .WithDeletedAt()
                .WithDeletedBy()
                .WithMaxTimes()
                .WithMinTimes()
                .WithMission(new MissionTypeQueryBuilder()
                     .WithId()
                     .WithName()
                     .WithDescription()
                     .WithPrQrCode().WithActivity().WithDuration())
                .WithMissionId().WithOrgId().WithSerialNumber(),
                input.MissionId,

                input.SerialNumber,
                input.MinTimes,
                input.MaxTimes)
                .Build();

            var result = await DoMutationAsync(payload);
            // As with incidences, nothing is published here, and a missing AddOrderType field
            // gives the caller null.
            return result?.AddOrderType;
        }
    }
}
