/*
 * Holds an NFC status and code as a GraphQL input object. Each setter stores the NFC_-prefixed
 * GraphQL name with the value. Only assigned fields are yielded, status before code.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
 
namespace Infrastructure.Common.Interfaces.WFM 
{ 
	public class NfcDetailInputPair : IGraphQlInputObject
	{
		private InputPropertyInfo _nfcStatus;
		private InputPropertyInfo _nfcCode;

		/// <summary>
		/// The nullable enum allows an explicit null status, while leaving the property unset omits
		/// NFC_Status entirely.
		/// </summary>
		[JsonProperty("NFC_Status")]
		[JsonConverter(typeof(QueryBuilderParameterConverter<NfcStatus?>))]
		public QueryBuilderParameter<NfcStatus?> NfcStatus
		{
			get => (QueryBuilderParameter<NfcStatus?>)_nfcStatus.Value;
			set => _nfcStatus = new InputPropertyInfo { Name = "NFC_Status", Value = value };
		}

		[JsonProperty("NFC_Code")]
		[JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
		public QueryBuilderParameter<string> NfcCode
		{
			get => (QueryBuilderParameter<string>)_nfcCode.Value;
			set => _nfcCode = new InputPropertyInfo { Name = "NFC_Code", Value = value };
		}

		/// <summary>
		/// The output order is NFC_Status, then NFC_Code.
		/// </summary>
		IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
		{
			if (_nfcStatus.Name != null)
				yield return _nfcStatus;

			if (_nfcCode.Name != null)
				yield return _nfcCode;
		}
	}
} 
