/*
 * Holds a checklist question id and its answer strings as a GraphQL input object. Each setter
 * stores the GraphQL field name together with the value. GetPropertyValues later yields only
 * fields whose Name was set, so a property never assigned is left out, while one assigned null is
 * still sent.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
 
namespace Infrastructure.Common.Interfaces.WFM 
{ 
	public class ChecklistInputPair: IGraphQlInputObject
	{
		private InputPropertyInfo _questionId;
		private InputPropertyInfo _actualAnswer;

		[JsonProperty("question_id")]
		[JsonConverter(typeof(QueryBuilderParameterConverter<object>))]
		public QueryBuilderParameter<object> QuestionId
		{
			get => (QueryBuilderParameter<object>)_questionId.Value;
			set => _questionId = new InputPropertyInfo { Name = "question_id", Value = value };
		}
	
		[JsonProperty("actual_answer")]
		[JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<string>>))]
		public QueryBuilderParameter<ICollection<string>> ActualAnswer
		{
			get => (QueryBuilderParameter<ICollection<string>>)_actualAnswer.Value;
			set => _actualAnswer = new InputPropertyInfo { Name = "actual_answer", Value = value };
		}

		/// <summary>
		/// Yields question_id before actual_answer, following field declaration order.
		/// </summary>
		IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
		{
			if (_questionId.Name != null)
				yield return _questionId;

			if (_actualAnswer.Name != null)
				yield return _actualAnswer;
		}
	}
} 
