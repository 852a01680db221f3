/*
 * Holds an exception date and a mission list assignment as a GraphQL input object, and is the
 * element type of StoredRecurrenceRuleInputType.ExceptionOccurrence. Each setter records the
 * GraphQL name and value together. GetPropertyValues yields only the assigned fields, in
 * declaration order.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
 
namespace Infrastructure.Common.Interfaces.WFM 
{ 
	public class ExceptionOccurrenceInputMissionListType: IGraphQlInputObject
	{
		private InputPropertyInfo _exceptionDate;
		private InputPropertyInfo _missionListAssignment;

		/// <summary>
		/// There is no JsonProperty here, so the JSON name comes from the serializer's naming of
		/// the C# property, while the GraphQL name is fixed separately in the setter string.
		/// </summary>
		[JsonConverter(typeof(QueryBuilderParameterConverter<object>))]
		public QueryBuilderParameter<object> ExceptionDate
		{
			get => (QueryBuilderParameter<object>)_exceptionDate.Value;
			set => _exceptionDate = new InputPropertyInfo { Name = "ExceptionDate", Value = value };
		}

		[JsonConverter(typeof(QueryBuilderParameterConverter<MissionListAssignmentInputType>))]
		public QueryBuilderParameter<MissionListAssignmentInputType> MissionListAssignment
		{
			get => (QueryBuilderParameter<MissionListAssignmentInputType>)_missionListAssignment.Value;
			set => _missionListAssignment = new InputPropertyInfo { Name = "MissionListAssignment", Value = value };
		}

		IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
		{
			if (_exceptionDate.Name != null)
				yield return _exceptionDate;

			if (_missionListAssignment.Name != null)
				yield return _missionListAssignment;
		}
	}
} 
