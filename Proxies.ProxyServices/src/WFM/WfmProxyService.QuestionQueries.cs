/*
 * Fetches work-management data (order types, questions, incidence types and tag suggestions) by
 * building a query that names each field to return and sending it through DoQueryAsync. That
 * method is shared by all five methods and is declared in another part of this partial class. Each
 * method nests one builder per type, and a nested builder decides which fields of a linked object
 * come back, such as a mission or a creating user. Each method then picks one collection out of
 * the result and passes any null on to the caller. The methods share no state and can be called in
 * any order.
 */
#region Using Directives

using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Infrastructure.Common;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;

#endregion

namespace Proxies.ProxyServices.WFM
{
    public partial class WfmProxyService : ThreadAwareBindableBase, IWfmProxyService
    {
        /// <summary>
        /// Returns each ordered mission type with its mission's details and the id and name of the
        /// user who created it, or null when the query yields no result.
        /// </summary>
        public async Task<IEnumerable<IOrderedMissionType>> GetOrderTypes()
        {
            // Each nested builder passed to a With method sets the fields of that linked object;
            // here the mission builder chooses the mission fields returned with every order type.
            var query = new WfmAppSchemaQueryBuilder()
                                .WithOrdertypes(new OrderedMissionTypeQueryBuilder()
                                                .WithId()
                                                .WithMissionId()
                                                .WithMission(new MissionTypeQueryBuilder()
                                                             .WithId()
                                                             .WithName()
                                                             .WithDescription()
                                                             .WithPrQrCode()
                                                             .WithActivity()
                                                             .WithDuration())
                                                .WithSerialNumber()
                                                .WithMinTimes()
                                                .WithMaxTimes()
                                                .WithCreatedAt()
                                                .WithCreatedBy()
                                                .WithCreatedUser(new WfmUserTypeQueryBuilder()
                                                             .WithId()
                                                             .WithName())
                                                .WithUpdatedAt()
                                                .WithUpdatedBy()
                                                .WithIsDeleted())
                                .Build();

            // The awaited result may be null, which is why the return uses the null-conditional
            // operator.
            var result = await DoQueryAsync(query);

            return result?.Ordertypes;
        }
        /// <summary>
        /// Uses WithAllFields instead of naming fields one by one, and returns every question
        /// unfiltered, or null when there is no result.
        /// </summary>
        public async Task<IEnumerable<IQuestionType>> GetAllQuestions()
        {
            var query = new WfmAppSchemaQueryBuilder()
                                .WithQuestion(new QuestionTypeQueryBuilder()
                                              .WithAllFields())
                                .Build();

            var result = await DoQueryAsync(query);

            return result?.Question;
        }
        /// <summary>
        /// All questions are fetched and then filtered in memory by comparing each question's Id,
        /// as a string, with the given ids. For example, ids {"a1", "b2"} against questions with
        /// Ids a1 and c3 keeps only a1. Because Where is deferred, the filter runs when the caller
        /// enumerates, using the contents of ids at that time.
        /// </summary>
        public async Task<IEnumerable<IQuestionType>> GetQuestionByIds(IEnumerable<string> ids)
        {
            var query = new WfmAppSchemaQueryBuilder()
                                .WithQuestion(new QuestionTypeQueryBuilder()
                                              .WithId()
                                              .WithQuestion()
                                              .WithQuestionsType()
                                              .WithIsRequired()
                                              .WithExpectedAns()
                                              .WithOptions()
                                              .WithOrgId()
                                              .WithCreatedAt()
                                              .WithCreatedBy()
                                              .WithUpdatedAt()
                                              .WithUpdatedBy()
                                              .WithDeletedAt()
                                              .WithDeletedBy()
                                              .WithIsDeleted()
                                              .WithCreatedUser(new WfmUserTypeQueryBuilder()
                                                               .WithId()
                                                               .WithName())
                                              .WithTags())
                                .Build();

            // The field list here is named explicitly and, unlike GetAllQuestions, includes the
            // creating user's id and name and the tags.
            var result = await DoQueryAsync(query);

            // A null result gives null rather than an empty sequence. The schema's question query
            // takes a single _id, so the questions of the given ids are picked here.
            return result?.Question?.Where(q => ids.Contains(q.Id?.ToString()));
        }
        /// <summary>
        /// The orgId is passed as an argument of the incidences selection, so the query itself is
        /// scoped to that organisation, and each incidence type comes with its linked checklist's
        /// name and id.
        /// </summary>
        public async Task<IncidenceType> GetIncidenceTypeByOrgId(int orgId)
        {
            var query = new WfmAppSchemaQueryBuilder()
                                .WithIncidences(new IncidenceTypeQueryBuilder()
                                                .WithId()
                                                .WithTypes(new IncidenceTypesOutputPairQueryBuilder()
                                                            .WithId()
                                                            .WithName()
                                                            .WithIsDefault()
                                                            .WithChecklistId()
                                                            .WithChecklist(new CheckListTypeQueryBuilder()
                                                                           .WithName()
                                                                           .WithId())),
                                                orgId: orgId)
                                .Build();

            // As in the other methods, a null result flows through to the caller instead of
            // raising an error.
            var result = await DoQueryAsync(query);

            // When the query yields no result or no incidences, this returns null, as does an
            // empty incidence list. Only the first incidence is returned; any others are dropped.
            return result?.Incidences?.FirstOrDefault();
        }
        /// <summary>
        /// Requests only the tags field of the tag suggestions.
        /// </summary>
        public async Task<IEnumerable<string>> GetTagSuggestion()
        {
            var query = new WfmAppSchemaQueryBuilder()
                .WithTagSuggestions(new TagSuggestionsTypeQueryBuilder()
                .WithTags())
                .Build();

            // The awaited result may be null, and the return below checks each step for null.
            var result = await DoQueryAsync(query);

            // Only the first suggestion entry's tags are returned. A null result, list or first
            // entry gives null, and so does an empty list.
            return result?.TagSuggestions?.FirstOrDefault()?.Tags;
        }
    }
}
