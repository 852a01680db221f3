/*
 * Sends GraphQL mutations that update an incidence type or a question. Each method builds the
 * mutation text with MutationQueryBuilder, naming the fields the server should send back, and
 * sends it through DoMutationAsync. It then returns the matching member of the response, or null
 * when the response is null. A question update also publishes that result, which may be null,
 * through the event service before returning it.
 */
using GraphQL;
using Infrastructure.Common;
using Infrastructure.Common.Events;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Formatting = Infrastructure.Common.Interfaces.WFM.Formatting;

namespace Proxies.ProxyServices.WFM
{
	#region internals

	internal class UploadFileResponse
	{
		[JsonProperty("file_id")]
		public string FileId { get; set; }
	}

	#endregion internals

	public partial class WfmProxyService : ThreadAwareBindableBase, IWfmProxyService
	{
		public async Task<IIncidenceTypesOutputPair> UpdateSingleIncidence(IIncidenceTypesOutputPair updatedReportHeader)
		{
			object checklistId = updatedReportHeader.ChecklistId;
			// An empty-string checklist id is replaced by null before it reaches the builder. Any
			// other value, including whitespace, passes through unchanged.
			if (checklistId != null && checklistId.Equals(string.Empty)) checklistId = null;
			var queryString = new MutationQueryBuilder()
				.WithUpdateSingleIncidence(new IncidenceTypesOutputPairQueryBuilder()
					.WithId()
					.WithName()
					.WithIsDefault()
					.WithChecklistId()
					.WithChecklist(new CheckListTypeQueryBuilder()
						.WithId()
						.WithName()),
					updatedReportHeader.Id,
					updatedReportHeader.Name,
					updatedReportHeader.IsDefault,
					checklistId)
				.Build(Formatting.Indented);
			var response = await DoMutationAsync(queryString);

			return response?.UpdateSingleIncidence;
		}

		public async Task<IQuestionType> UpdateQuestion(IQuestionType input)
		{
			// The list fields are passed as named GraphQL variables with declared types. Options
			// and expected answers are lists of non-null strings, while tags also allows null
			// elements.
			var optionsParameter = new GraphQlQueryParameter<IEnumerable<string>>("question", "[String!]", input.Options);
			var expectedAnsParameter = new GraphQlQueryParameter<IEnumerable<string>>("expectedAns", "[String!]", input.ExpectedAns);
			var tagsParameter = new GraphQlQueryParameter<IEnumerable<string>>("tags", "[String]", input.Tags);
			var queryString = new MutationQueryBuilder()
				.WithUpdateQuestion(new QuestionTypeQueryBuilder()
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
					input.Id,
					input.QuestionsType,
					optionsParameter,
					expectedAnsParameter,
					input.Question,
					input.IsRequired,
					null,
					tagsParameter)
				.WithParameter(optionsParameter)
				.WithParameter(expectedAnsParameter)
				.WithParameter(tagsParameter)
				.Build(Formatting.Indented);
			var response = await DoMutationAsync(queryString);
			// Subscribers are notified before the caller gets the result, and they receive null if
			// the mutation returned no response.
			_eventService.GetEvent<ProxyWfmQuestionUpdated>()
				.Publish(response?.UpdateQuestion);

			return response?.UpdateQuestion;
		}
	}
}
