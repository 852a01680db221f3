/*
 * Holds a named media item's id and type as a GraphQL input object. Setters pair each value with
 * its GraphQL name, and GetPropertyValues yields name, media_id and media_type in that order,
 * omitting any never assigned.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
 
namespace Infrastructure.Common.Interfaces.WFM 
{ 
	public class MissionMediaInputPair : IGraphQlInputObject
	{
		private InputPropertyInfo _name;
		private InputPropertyInfo _mediaId;
		private InputPropertyInfo _mediaType;

		[JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
		public QueryBuilderParameter<string> Name
		{
			get => (QueryBuilderParameter<string>)_name.Value;
			set => _name = new InputPropertyInfo { Name = "name", Value = value };
		}

		/// <summary>
		/// media_id is a string here, unlike MediaReportInputPair where it is Guid?, so callers
		/// must pass the id already in text form.
		/// </summary>
		[JsonProperty("media_id")]
		[JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
		public QueryBuilderParameter<string> MediaId
		{
			get => (QueryBuilderParameter<string>)_mediaId.Value;
			set => _mediaId = new InputPropertyInfo { Name = "media_id", Value = value };
		}

		[JsonProperty("media_type")]
		[JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
		public QueryBuilderParameter<string> MediaType
		{
			get => (QueryBuilderParameter<string>)_mediaType.Value;
			set => _mediaType = new InputPropertyInfo { Name = "media_type", Value = value };
		}

		/// <summary>
		/// An explicit null still appears in the output, because only an unset Name causes a field
		/// to be skipped.
		/// </summary>
		IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
		{
			if (_name.Name != null)
				yield return _name;

			if (_mediaId.Name != null)
				yield return _mediaId;

			if (_mediaType.Name != null)
				yield return _mediaType;
		}
	}
} 
