/*
 * Assigns a mission list to users over a time window, with optional locations, QR and NFC code
 * lists and a recurrence rule, all as one GraphQL input object. Each setter overwrites its backing
 * field with the GraphQL name and value. GetPropertyValues yields the assigned fields in
 * declaration order and skips the rest, so an update can send only the fields it changes. Nested
 * LocationInputType values use the same omit-if-unassigned scheme.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
 
namespace Infrastructure.Common.Interfaces.WFM 
{ 
	public class MissionListAssignmentInputType: IGraphQlInputObject
	{
		/// <summary>
		/// Eight backing fields, one per property. A field's Name stays null until its setter runs.
		/// </summary>
		private InputPropertyInfo _userId;
		private InputPropertyInfo _missionListId;
		private InputPropertyInfo _startTime;
		private InputPropertyInfo _endTime;
		private InputPropertyInfo _locationCollection;
		private InputPropertyInfo _prQrCodecollection;
		private InputPropertyInfo _nfcCollection;
		private InputPropertyInfo _storedRecurrenceRule;

		/// <summary>
		/// Although named UserId, this carries a collection of strings, so one assignment can
		/// target several users.
		/// </summary>
		[JsonProperty("user_id")]
		[JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<string>>))]
		public QueryBuilderParameter<ICollection<string>> UserId
		{
			get => (QueryBuilderParameter<ICollection<string>>)_userId.Value;
			set => _userId = new InputPropertyInfo { Name = "user_id", Value = value };
		}

		/// <summary>
		/// The mixed-case name missionList_id is used verbatim in both JSON and GraphQL.
		/// </summary>
		[JsonProperty("missionList_id")]
		[JsonConverter(typeof(QueryBuilderParameterConverter<object>))]
		public QueryBuilderParameter<object> MissionListId
		{
			get => (QueryBuilderParameter<object>)_missionListId.Value;
			set => _missionListId = new InputPropertyInfo { Name = "missionList_id", Value = value };
		}

		/// <summary>
		/// StartTime and EndTime are untyped objects. Nothing here checks their format or that the
		/// start precedes the end.
		/// </summary>
		[JsonConverter(typeof(QueryBuilderParameterConverter<object>))]
		public QueryBuilderParameter<object> StartTime
		{
			get => (QueryBuilderParameter<object>)_startTime.Value;
			set => _startTime = new InputPropertyInfo { Name = "startTime", Value = value };
		}
	
		[JsonConverter(typeof(QueryBuilderParameterConverter<object>))]
		public QueryBuilderParameter<object> EndTime
		{
			get => (QueryBuilderParameter<object>)_endTime.Value;
			set => _endTime = new InputPropertyInfo { Name = "endTime", Value = value };
		}

		[JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<LocationInputType>>))]
		public QueryBuilderParameter<ICollection<LocationInputType>> LocationCollection
		{
			get => (QueryBuilderParameter<ICollection<LocationInputType>>)_locationCollection.Value;
			set => _locationCollection = new InputPropertyInfo { Name = "locationCollection", Value = value };
		}

		/// <summary>
		/// The wire name PR_QRCodecollection differs in case and underscores from the C# name, so
		/// the JsonProperty and the setter string must both be kept in step.
		/// </summary>
		[JsonProperty("PR_QRCodecollection")]
		[JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<string>>))]
		public QueryBuilderParameter<ICollection<string>> PrQrCodecollection
		{
			get => (QueryBuilderParameter<ICollection<string>>)_prQrCodecollection.Value;
			set => _prQrCodecollection = new InputPropertyInfo { Name = "PR_QRCodecollection", Value = value };
		}

		/// <summary>
		/// The GraphQL name is NFCCollection, but with no JsonProperty the JSON name follows the
		/// serializer's naming of NfcCollection.
		/// </summary>
		[JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<string>>))]
		public QueryBuilderParameter<ICollection<string>> NfcCollection
		{
			get => (QueryBuilderParameter<ICollection<string>>)_nfcCollection.Value;
			set => _nfcCollection = new InputPropertyInfo { Name = "NFCCollection", Value = value };
		}

		/// <summary>
		/// The recurrence rule is carried here as a plain string. The structured
		/// StoredRecurrenceRuleInputType is a separate type not referenced by this property.
		/// </summary>
		[JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
		public QueryBuilderParameter<string> StoredRecurrenceRule
		{
			get => (QueryBuilderParameter<string>)_storedRecurrenceRule.Value;
			set => _storedRecurrenceRule = new InputPropertyInfo { Name = "StoredRecurrenceRule", Value = value };
		}

		/// <summary>
		/// A property assigned null is still yielded because its Name is set. Only never-assigned
		/// properties are left out.
		/// </summary>
		IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
		{
			if (_userId.Name != null)
				yield return _userId;

			if (_missionListId.Name != null)
				yield return _missionListId;

			if (_startTime.Name != null)
				yield return _startTime;

			if (_endTime.Name != null)
				yield return _endTime;

			if (_locationCollection.Name != null)
				yield return _locationCollection;

			if (_prQrCodecollection.Name != null)
				yield return _prQrCodecollection;

			if (_nfcCollection.Name != null)
				yield return _nfcCollection;

			if (_storedRecurrenceRule.Name != null)
				yield return _storedRecurrenceRule;
		}
	}
} 
