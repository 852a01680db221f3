/*
 * Describes a location as a GraphQL input object, and MissionListAssignmentInputType sends a
 * collection of these. Each setter replaces its backing field with the GraphQL name and the value.
 * GetPropertyValues walks all seven backing fields in declaration order and yields only those
 * assigned, so a partial location carries just the fields the caller set.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
 
namespace Infrastructure.Common.Interfaces.WFM 
{ 
	public class LocationInputType: IGraphQlInputObject
	{
		/// <summary>
		/// Each backing field starts with a null Name until its property is set. That null is the
		/// only signal GetPropertyValues uses to tell assigned fields from unassigned ones.
		/// </summary>
		private InputPropertyInfo _id;
		private InputPropertyInfo _name;
		private InputPropertyInfo _description;
		private InputPropertyInfo _location;
		private InputPropertyInfo _zoomLevel;
		private InputPropertyInfo _mapCenter;
		private InputPropertyInfo _radius;

		/// <summary>
		/// The leading underscore is kept in both the JSON name and the GraphQL name, so both refer
		/// to _id rather than id.
		/// </summary>
		[JsonProperty("_id")]
		[JsonConverter(typeof(QueryBuilderParameterConverter<object>))]
		public QueryBuilderParameter<object> Id
		{
			get => (QueryBuilderParameter<object>)_id.Value;
			set => _id = new InputPropertyInfo { Name = "_id", Value = value };
		}

		[JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
		public QueryBuilderParameter<string> Name
		{
			get => (QueryBuilderParameter<string>)_name.Value;
			set => _name = new InputPropertyInfo { Name = "name", Value = value };
		}

		[JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
		public QueryBuilderParameter<string> Description
		{
			get => (QueryBuilderParameter<string>)_description.Value;
			set => _description = new InputPropertyInfo { Name = "description", Value = value };
		}

		/// <summary>
		/// Location is a collection of coordinate pairs, while MapCenter below is a single pair.
		/// Both reuse LocationInputPair.
		/// </summary>
		[JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<LocationInputPair>>))]
		public QueryBuilderParameter<ICollection<LocationInputPair>> Location
		{
			get => (QueryBuilderParameter<ICollection<LocationInputPair>>)_location.Value;
			set => _location = new InputPropertyInfo { Name = "location", Value = value };
		}

		/// <summary>
		/// zoom_level is snake_case on the wire, and int? lets a caller send null explicitly
		/// instead of omitting the field.
		/// </summary>
		[JsonProperty("zoom_level")]
		[JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
		public QueryBuilderParameter<int?> ZoomLevel
		{
			get => (QueryBuilderParameter<int?>)_zoomLevel.Value;
			set => _zoomLevel = new InputPropertyInfo { Name = "zoom_level", Value = value };
		}
	
		[JsonConverter(typeof(QueryBuilderParameterConverter<LocationInputPair>))]
		public QueryBuilderParameter<LocationInputPair> MapCenter
		{
			get => (QueryBuilderParameter<LocationInputPair>)_mapCenter.Value;
			set => _mapCenter = new InputPropertyInfo { Name = "mapCenter", Value = value };
		}

		/// <summary>
		/// Radius is passed through as given. This class applies no unit conversion or bounds.
		/// </summary>
		[JsonConverter(typeof(QueryBuilderParameterConverter<decimal?>))]
		public QueryBuilderParameter<decimal?> Radius
		{
			get => (QueryBuilderParameter<decimal?>)_radius.Value;
			set => _radius = new InputPropertyInfo { Name = "radius", Value = value };
		}

		/// <summary>
		/// The output order is id, name, description, location, zoom_level, mapCenter, radius, with
		/// each entry skipped when its field was never set.
		/// </summary>
		IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
		{
			if (_id.Name != null)
				yield return _id;

			if (_name.Name != null)
				yield return _name;

			if (_description.Name != null)
				yield return _description;

			if (_location.Name != null)
				yield return _location;

			if (_zoomLevel.Name != null)
				yield return _zoomLevel;

			if (_mapCenter.Name != null)
				yield return _mapCenter;

			if (_radius.Name != null)
				yield return _radius;
		}
	}
} 
