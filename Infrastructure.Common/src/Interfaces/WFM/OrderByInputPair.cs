/*
 * Holds one sort criterion, a field value and a direction, as a GraphQL input object.
 * GetPropertyValues yields value before type, skipping whichever was never assigned.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
 
namespace Infrastructure.Common.Interfaces.WFM 
{ 
	public class OrderByInputPair : IGraphQlInputObject
	{
		private InputPropertyInfo _value;
		private InputPropertyInfo _type;

		[JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
		public QueryBuilderParameter<string> Value
		{
			get => (QueryBuilderParameter<string>)_value.Value;
			set => _value = new InputPropertyInfo { Name = "value", Value = value };
		}

		/// <summary>
		/// The direction is a nullable OrderByEnum, so callers can send null explicitly or leave
		/// the field out by never setting it.
		/// </summary>
		[JsonConverter(typeof(QueryBuilderParameterConverter<OrderByEnum?>))]
		public QueryBuilderParameter<OrderByEnum?> Type
		{
			get => (QueryBuilderParameter<OrderByEnum?>)_type.Value;
			set => _type = new InputPropertyInfo { Name = "type", Value = value };
		}

		IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
		{
			if (_value.Name != null)
				yield return _value;

			if (_type.Name != null)
				yield return _type;
		}
	}
} 
