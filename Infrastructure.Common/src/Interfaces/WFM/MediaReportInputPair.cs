using System.Collections.Generic;
using System;
using Newtonsoft.Json;
 
namespace Infrastructure.Common.Interfaces.WFM 
{ 
	/// <summary>
	/// Media reference for a report; the media identifier is typed as a Guid here, unlike the
	/// string identifier in the mission media pair.
	/// </summary>
	public class MediaReportInputPair : IGraphQlInputObject
	{
		private InputPropertyInfo _mediaId;
		private InputPropertyInfo _mediaType;

		[JsonProperty("media_id")]
		[JsonConverter(typeof(QueryBuilderParameterConverter<Guid?>))]
		public QueryBuilderParameter<Guid?> MediaId
		{
			get => (QueryBuilderParameter<Guid?>)_mediaId.Value;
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
		/// Only assigned members are sent; assigning a parameter that wraps null still sends the
		/// field with a null value.
		/// </summary>
		IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
		{
			if (_mediaId.Name != null)
				yield return _mediaId;

			if (_mediaType.Name != null)
				yield return _mediaType;
		}
	}
} 
