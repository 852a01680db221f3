namespace Proxies.ProxyServices.WFM
{
    using System;
    using System.Collections.Generic;
    using System.Composition;
    using System.Linq;
    using System.Net.Sockets;
    using System.Threading.Tasks;
    using GraphQL.Client.Http;
    using Infrastructure.Common;
    using Infrastructure.Common.Events;
    using Infrastructure.Common.Interfaces;
    using Infrastructure.Common.Interfaces.Services;
    using Infrastructure.Common.Interfaces.WFM;
    using Infrastructure.Common.Services;

    /// <summary>
    /// APOLLO GraphQL client proxy service
    /// </summary>
    public partial class WfmProxyService : ThreadAwareBindableBase, IWfmProxyService
    {

#if false // other version: nothing calls it; its project/checklist builders are not in the schema
        public async Task<IEnumerable<ICheckListType>> GetAllAppChecklists()
        {

                // The null arguments leave the optional project and checklist parameters unset, so
                // no filter is applied to either.
                var query = new QueryBuilder()
                    .WithProjects(new ProjectTypeQueryBuilder()
                        .WithChecklists(new ChecklistTypeQueryBuilder()
                            .WithAllFields(),
                            null, null, null
                              ),
                        null, null, null, null)
                    .Build(Formatting.Indented, 2);
                WfmAppSchema queryResults = await this.DoQueryAsync(query);
                // Only the first project's checklists are returned; any further projects in the
                // result are ignored. The result is null when the query returns no data, no
                // projects, or a project without checklists.
                return queryResults?.Projects?.FirstOrDefault()?.Checklists;


        }
#endif

        /// <summary>
        /// Soft deletes a checklist
        /// </summary>
        /// <param name="id">the id of the checklist </param>
        /// <returns>the id of the deleted checklist</returns>
#if false // other version: nothing calls it; DeleteCheckList (WfmProxyService.AddQuestionsAndDeletes.cs) is the built soft delete
        public async Task<IChecklistType> SoftDeleteChecklist(object id)
        {

            // The id is passed through untyped, and all checklist fields are selected so the
            // caller gets the full soft-deleted checklist back.
            var softDeleteChecklist = new MutationQueryBuilder()
                .WithSoftdeleteChecklist(new ChecklistTypeQueryBuilder().WithAllFields(), id);
            var query = softDeleteChecklist.Build(Formatting.Indented, 2);
            // The result is null when the mutation returns no data.
            Mutation queryDeleteResults = await this.DoMutationAsync(query);
            return queryDeleteResults?.SoftdeleteChecklist;
            
        }
#endif

        /// <summary>
        /// Soft Deletes (sets isDeleted = true) a mission assignment
        /// </summary>
        /// <param name="missionAssignmentId">the id of the mission assignment</param>
        /// <returns></returns>
        public async Task<IMissionAssignmentType> SoftDeleteMissionAssignment(object missionAssignmentId)
        {

            string query = new MutationQueryBuilder()
                .WithSoftdeleteMissionAssignment(new MissionAssignmentTypeQueryBuilder().WithAllFields(), missionAssignmentId)
                .Build(Formatting.Indented, 2);
            Mutation queryDeleteResults = await this.DoMutationAsync(query);
            return queryDeleteResults?.SoftdeleteMissionAssignment;


        }
        /// <summary>
        /// Deletes the mission list
        /// </summary>
        /// <param name="input">the mission list</param>
        /// <returns></returns>
        public async Task<IMissionListType> DeleteMissionList(IMissionListType input)
        {

            // The input must not be null, since its Id is read before any request is sent.
            string query = new MutationQueryBuilder().WithSoftdeleteMissionList(
             new MissionListTypeQueryBuilder().WithAllFields(), input.Id
              ).Build(Formatting.Indented, 2);

            Mutation queryDeleteResults = await this.DoMutationAsync(query);

            // The event is published even when the mutation returns nothing, so subscribers
            // receive null in that case and must check for it. Publishing happens before the
            // caller gets the result back, so subscribers run first.
            this._eventService.GetEvent<ProxyWfmMissionListDeleted>().Publish(queryDeleteResults?.SoftdeleteMissionList);
            return queryDeleteResults?.SoftdeleteMissionList;


        }

        /// <summary>
        /// Deletes the Mission List Assignment
        /// </summary>
        /// <param name="toDelete">The GraphQl <see cref="IMissionListAssignmentType"/></param>
        /// <returns>a task with a <see cref="IMissionListAssignmentType"/></returns>
        public async Task<IMissionListAssignmentType> DeleteMissionListAssignment(IMissionListAssignmentType toDelete)
        {
            string query = new MutationQueryBuilder()
                .WithSoftdeleteMissionListAssignment(new MissionListAssignmentTypeQueryBuilder().WithAllFields(), toDelete.Id)
                .Build(Formatting.Indented, 2);
            Mutation queryDeleteResults = await this.DoMutationAsync(query);
            // Published after the mutation completes, with a null payload when the server returns
            // no result; subscribers need to handle null.
            this._eventService.GetEvent<ProxyWfmMissionListAssignmentDeleted>().Publish(queryDeleteResults?.SoftdeleteMissionListAssignment);
            return queryDeleteResults?.SoftdeleteMissionListAssignment;
        }

        /// <summary>
        /// Deletes the Question Order Type
        /// </summary>
        /// <param name="input">the <see cref="IOrderedQuestionType"/> to delete</param>
        /// <returns></returns>
        public async Task<IOrderedQuestionType> DeleteQuestionOrderType(IOrderedQuestionType input)
        {
            // Only the id is requested back, so the returned ordering carries nothing but its id.
            // Reading any other property from the result will not give server data.
            var deleteQuestionOrder =
                  new MutationQueryBuilder().WithDeleteQuestionOrderType(
                      new OrderedQuestionTypeQueryBuilder().WithId(), input.Id);
            var query = deleteQuestionOrder.Build(Formatting.Indented, 2);
            Mutation queryDeleteResults = await this.DoMutationAsync(query);
            return queryDeleteResults?.DeleteQuestionOrderType;
        }

        /// <summary>
        /// Deletes the Ordered Mission Type
        /// </summary>
        /// <param name="input">The GraphQL <see cref="IOrderedMissionType"/></param>
        /// <returns>the deleted <see cref="IOrderedMissionType"/></returns>
        public async Task<IOrderedMissionType> DeleteOrderedMissionType(IOrderedMissionType input)
        {
            // Only the id is requested; the returned ordering holds just the id.
            var deleteSingleMissionOrder = new MutationQueryBuilder()
                .WithDeleteOrderType(new OrderedMissionTypeQueryBuilder().WithId(), input.Id);
            var query = deleteSingleMissionOrder.Build(Formatting.Indented, 2);
            Mutation queryDeleteResults = await this.DoMutationAsync(query);
            return queryDeleteResults?.DeleteOrderType;
        }

        /// <summary>
        /// Soft Deletes the Question in the GraphQl Database
        /// </summary>
        /// <param name="input">the GraphQL question to delete</param>
        /// <returns>the deleted mutation</returns>
        public async Task<IQuestionType> SoftDeleteQuestion(IQuestionType input)
        {
            // Unlike the other soft deletes, this selects an explicit field list, including the
            // creating user's id, name and org id. A field added to the question type is therefore
            // not returned unless it is listed here.
            string query = new MutationQueryBuilder().WithSoftdeleteQuestion(
                new QuestionTypeQueryBuilder().WithId()
                    .WithTags()
                    .WithCreatedAt()
                    .WithCreatedBy()
                    .WithCreatedUser(new WfmUserTypeQueryBuilder().WithId().WithName().WithOrgId())
                    .WithDeletedAt()
                    .WithDeletedBy()
                    .WithIsDeleted()
                    .WithExpectedAns()
                    .WithIsRequired()
                    .WithOptions()
                    .WithOrgId()
                    .WithQuestion()
                    .WithQuestionsType(), input.Id).Build(Formatting.Indented, 2);
            Mutation queryDeleteResults = await this.DoMutationAsync(query);
            // The deleted question is announced to the rest of the app, and the payload may be
            // null when the mutation yields no data. Of the delete methods here, only the mission
            // list, mission list assignment and question deletions publish an event.
            this._eventService.GetEvent<ProxyWfmQuestionDelete>().Publish(queryDeleteResults?.SoftdeleteQuestion);
            return queryDeleteResults?.SoftdeleteQuestion;
        }

        /// <summary>
        /// Deletes a single <see cref="IIncidenceTypesOutputPair"/> from the GraphQl database
        /// </summary>
        /// <param name="deletedReportHeader"></param>
        /// <returns></returns>
        public async Task<IIncidenceTypesOutputPair> DeleteIncidenceReportHeader(
            IIncidenceTypesOutputPair deletedReportHeader)
        {
            // This is a delete rather than a soft delete, and the returned header contains only
            // id, name, default flag and checklist id.
            string query = new MutationQueryBuilder().WithDeleteSingleIncidence(
                new IncidenceTypesOutputPairQueryBuilder().WithId().WithName().WithIsDefault().WithChecklistId(),
                deletedReportHeader.Id).Build(Formatting.Indented, 2);
            Mutation queryDeleteResults = await this.DoMutationAsync(query);
            return queryDeleteResults?.DeleteSingleIncidence;
        }
    }
}
