/*
 * Holds a recurrence pattern string and a list of exception occurrences as a GraphQL input object.
 * Each element is an ExceptionOccurrenceInputType carrying a single mission assignment. Only
 * assigned fields are yielded, pattern first.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
 
namespace Infrastructure.Common.Interfaces.WFM 
{ 
	public class RecurrenceRuleInputType: IGraphQlInputObject
	{
		private InputPropertyInfo _recurrencePattern;
		private InputPropertyInfo _exceptionOccurrence;

		/// <summary>
		/// The pattern is a free-form string, and no syntax check is made before it is sent.
		/// </summary>
		[JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
		public QueryBuilderParameter<string> RecurrencePattern
		{
			get => (QueryBuilderParameter<string>)_recurrencePattern.Value;
			set => _recurrencePattern = new InputPropertyInfo { Name = "RecurrencePattern", Value = value };
		}

		/// <summary>
		/// Assigning an empty collection still sends ExceptionOccurrence, since the Name is set.
		/// Only never assigning it omits the field.
		/// </summary>
		[JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<ExceptionOccurrenceInputType>>))]
		public QueryBuilderParameter<ICollection<ExceptionOccurrenceInputType>> ExceptionOccurrence
		{
			get => (QueryBuilderParameter<ICollection<ExceptionOccurrenceInputType>>)_exceptionOccurrence.Value;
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
