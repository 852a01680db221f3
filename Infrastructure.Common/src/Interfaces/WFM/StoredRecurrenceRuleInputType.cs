/*
 * Has the same two fields as RecurrenceRuleInputType, but its exception list holds
 * ExceptionOccurrenceInputMissionListType, each entry nesting a mission list assignment.
 * GetPropertyValues yields RecurrencePattern then ExceptionOccurrence, skipping any never
 * assigned.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
 
namespace Infrastructure.Common.Interfaces.WFM 
{ 
	public class StoredRecurrenceRuleInputType: IGraphQlInputObject
	{
		private InputPropertyInfo _recurrencePattern;
		private InputPropertyInfo _exceptionOccurrence;

		[JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
		public QueryBuilderParameter<string> RecurrencePattern
		{
			get => (QueryBuilderParameter<string>)_recurrencePattern.Value;
			set => _recurrencePattern = new InputPropertyInfo { Name = "RecurrencePattern", Value = value };
		}

		/// <summary>
		/// The element type is the only difference from RecurrenceRuleInputType, so the two classes
		/// cannot share exception lists without conversion.
		/// </summary>
		[JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<ExceptionOccurrenceInputMissionListType>>))]
		public QueryBuilderParameter<ICollection<ExceptionOccurrenceInputMissionListType>> ExceptionOccurrence
		{
			get => (QueryBuilderParameter<ICollection<ExceptionOccurrenceInputMissionListType>>)_exceptionOccurrence.Value;
			set => _exceptionOccurrence = new InputPropertyInfo { Name = "ExceptionOccurrence", Value = value };
		}

		IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
		{
			if (_recurrencePattern.Name != null)
				yield return _recurrencePattern;

			if (_exceptionOccurrence.Name != null)
				yield return _exceptionOccurrence;
		}
	}
} 
