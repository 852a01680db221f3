/*
 * Has the same shape as ExceptionOccurrenceInputMissionListType but nests a single
 * MissionAssignmentInputType, and is the element type of
 * RecurrenceRuleInputType.ExceptionOccurrence. Only assigned fields are yielded by
 * GetPropertyValues.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
 
namespace Infrastructure.Common.Interfaces.WFM 
{ 
	public class ExceptionOccurrenceInputType: IGraphQlInputObject
	{
		private InputPropertyInfo _exceptionDate;
		private InputPropertyInfo _missionAssignment;

		[JsonConverter(typeof(QueryBuilderParameterConverter<object>))]
		public QueryBuilderParameter<object> ExceptionDate
		{
			get => (QueryBuilderParameter<object>)_exceptionDate.Value;
			set => _exceptionDate = new InputPropertyInfo { Name = "ExceptionDate", Value = value };
		}

		[JsonConverter(typeof(QueryBuilderParameterConverter<MissionAssignmentInputType>))]
		public QueryBuilderParameter<MissionAssignmentInputType> MissionAssignment
		{
			get => (QueryBuilderParameter<MissionAssignmentInputType>)_missionAssignment.Value;
			// Every set replaces the whole InputPropertyInfo, so the last assignment wins and
			// nothing is merged with an earlier value.
			set => _missionAssignment = new InputPropertyInfo { Name = "MissionAssignment", Value = value };
		}

		IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
		{
			if (_exceptionDate.Name != null)
				yield return _exceptionDate;

			if (_missionAssignment.Name != null)
				yield return _missionAssignment;
		}
	}
} 
