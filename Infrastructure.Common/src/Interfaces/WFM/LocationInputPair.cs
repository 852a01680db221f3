/*
 * Holds a latitude/longitude pair as a GraphQL input object. LocationInputType uses it both as the
 * element of its location list and as its single map centre. Only assigned coordinates are
 * yielded.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
 
namespace Infrastructure.Common.Interfaces.WFM 
{ 
	public class LocationInputPair : IGraphQlInputObject
	{
		private InputPropertyInfo _latitude;
		private InputPropertyInfo _longitude;

		/// <summary>
		/// decimal? keeps coordinates exact and permits an explicit null. No range is checked, so
		/// values outside ±90 or ±180 pass through unchanged.
		/// </summary>
		[JsonConverter(typeof(QueryBuilderParameterConverter<decimal?>))]
		public QueryBuilderParameter<decimal?> Latitude
		{
			get => (QueryBuilderParameter<decimal?>)_latitude.Value;
			set => _latitude = new InputPropertyInfo { Name = "latitude", Value = value };
		}

		[JsonConverter(typeof(QueryBuilderParameterConverter<decimal?>))]
		public QueryBuilderParameter<decimal?> Longitude
		{
			get => (QueryBuilderParameter<decimal?>)_longitude.Value;
			set => _longitude = new InputPropertyInfo { Name = "longitude", Value = value };
		}

		IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
		{
			if (_latitude.Name != null)
				yield return _latitude;

			if (_longitude.Name != null)
				yield return _longitude;
		}
	}
} 
