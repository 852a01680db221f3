/*
 * Holds an incidence type's name, linked checklist id and default flag as a GraphQL input object.
 * Setters pair each value with its GraphQL name. GetPropertyValues yields name, checklist_id and
 * isDefault in that order, skipping any that were never assigned.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
 
namespace Infrastructure.Common.Interfaces.WFM 
{ 
	public class IncidenceTypesInputPair: IGraphQlInputObject
	{
		private InputPropertyInfo _name;
		private InputPropertyInfo _checklistId;
		private InputPropertyInfo _isDefault;
	
		/// <summary>
		/// The GraphQL name is the lowercase string in the setter, and without JsonProperty the
		/// JSON name follows the serializer's naming of the C# property. Keep the two in step when
		/// renaming.
		/// </summary>
		[JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
		public QueryBuilderParameter<string> Name
		{
			get => (QueryBuilderParameter<string>)_name.Value;
			set => _name = new InputPropertyInfo { Name = "name", Value = value };
		}

		[JsonProperty("checklist_id")]
		[JsonConverter(typeof(QueryBuilderParameterConverter<object>))]
		public QueryBuilderParameter<object> ChecklistId
		{
			get => (QueryBuilderParameter<object>)_checklistId.Value;
			set => _checklistId = new InputPropertyInfo { Name = "checklist_id", Value = value };
		}
	
		/// <summary>
		/// bool? allows sending an explicit null, whereas leaving the property unassigned omits
		/// isDefault from GetPropertyValues altogether.
		/// </summary>
		[JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
		public QueryBuilderParameter<bool?> IsDefault
		{
			get => (QueryBuilderParameter<bool?>)_isDefault.Value;
			set => _isDefault = new InputPropertyInfo { Name = "isDefault", Value = value };
		}

		IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
		{
			if (_name.Name != null)
				yield return _name;

			if (_checklistId.Name != null)
				yield return _checklistId;

			if (_isDefault.Name != null)
				yield return _isDefault;
		}
	}
} 
