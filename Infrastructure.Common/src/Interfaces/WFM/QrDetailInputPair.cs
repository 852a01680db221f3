/*
 * Holds a QR code's type, status and code as a GraphQL input object. Setters pair each value with
 * its QR_-prefixed GraphQL name. GetPropertyValues yields them in declaration order and skips any
 * never assigned, so a caller can send, for example, only QR_Code.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
 
namespace Infrastructure.Common.Interfaces.WFM 
{ 
	public class QrDetailInputPair : IGraphQlInputObject
	{
		private InputPropertyInfo _qrType;
		private InputPropertyInfo _qrStatus;
		private InputPropertyInfo _qrCode;

		/// <summary>
		/// The JsonProperty names and the setter strings share the same mixed-case spelling. Keep
		/// both in step when either changes.
		/// </summary>
		[JsonProperty("QR_type")]
		[JsonConverter(typeof(QueryBuilderParameterConverter<QrType?>))]
		public QueryBuilderParameter<QrType?> QrType
		{
			get => (QueryBuilderParameter<QrType?>)_qrType.Value;
			set => _qrType = new InputPropertyInfo { Name = "QR_type", Value = value };
		}

		[JsonProperty("QR_Status")]
		[JsonConverter(typeof(QueryBuilderParameterConverter<QrStatus?>))]
		public QueryBuilderParameter<QrStatus?> QrStatus
		{
			get => (QueryBuilderParameter<QrStatus?>)_qrStatus.Value;
			set => _qrStatus = new InputPropertyInfo { Name = "QR_Status", Value = value };
		}

		[JsonProperty("QR_Code")]
		[JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
		public QueryBuilderParameter<string> QrCode
		{
			get => (QueryBuilderParameter<string>)_qrCode.Value;
			set => _qrCode = new InputPropertyInfo { Name = "QR_Code", Value = value };
		}

		/// <summary>
		/// The output order is QR_type, QR_Status, QR_Code. A field set to null is still yielded
		/// because its Name is non-null.
		/// </summary>
		IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
		{
			if (_qrType.Name != null)
				yield return _qrType;

			if (_qrStatus.Name != null)
				yield return _qrStatus;

			if (_qrCode.Name != null)
				yield return _qrCode;
		}
	}
} 
