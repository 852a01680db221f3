/*
 * Builds the GraphQL input for assigning a mission: target user ids, the mission id, a priority, a
 * start and end time, location, QR code and NFC collections, and a stored recurrence rule. Every
 * setter wraps its value with the exact field name the query expects. GetPropertyValues yields the
 * assigned entries in declaration order. Fields left unset are omitted, while a field set to null
 * is sent with a null value.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class MissionAssignmentInputType : IGraphQlInputObject
    {
        /// <summary>
        /// Takes a collection of ids even though the field name is singular; the collection is
        /// stored as given.
        /// </summary>
        private InputPropertyInfo _userId;

        [JsonProperty("user_id")]
        [JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<string>>))]
        public QueryBuilderParameter<ICollection<string>> UserId
        {
            get => (QueryBuilderParameter<ICollection<string>>) _userId.Value;
            set => _userId = new InputPropertyInfo {Name = "user_id", Value = value};
        }

        private InputPropertyInfo _missionId;

        /// <summary>
        /// Typed as object, as are StartTime and EndTime, so this class places no constraint on the
        /// kind of value assigned.
        /// </summary>
        [JsonConverter(typeof(QueryBuilderParameterConverter<object>))]
        [JsonProperty("mission_id")]
        public QueryBuilderParameter<object> MissionId
        {
            get => (QueryBuilderParameter<object>) _missionId.Value;
            set => _missionId = new InputPropertyInfo {Name = "mission_id", Value = value};
        }

        private InputPropertyInfo _priority;

        /// <summary>
        /// Priority is a nullable OneToTenPriority, so any range limit comes from that type, not
        /// from this class.
        /// </summary>
        [JsonConverter(typeof(QueryBuilderParameterConverter<OneToTenPriority?>))]
        public QueryBuilderParameter<OneToTenPriority?> Priority
        {
            get => (QueryBuilderParameter<OneToTenPriority?>) _priority.Value;
            set => _priority = new InputPropertyInfo {Name = "priority", Value = value};
        }

        private InputPropertyInfo _startTime;

        [JsonConverter(typeof(QueryBuilderParameterConverter<object>))]
        public QueryBuilderParameter<object> StartTime
        {
            get => (QueryBuilderParameter<object>) _startTime.Value;
            // Field names in this class mix casings, such as startTime, PR_QRCodecollection,
            // NFCCollection and StoredRecurrenceRule. Each string is sent exactly as written, so
            // changing a string changes the field sent, while renaming the C# property does not.
            set => _startTime = new InputPropertyInfo {Name = "startTime", Value = value};
        }

        private InputPropertyInfo _endTime;

        [JsonConverter(typeof(QueryBuilderParameterConverter<object>))]
        public QueryBuilderParameter<object> EndTime
        {
            get => (QueryBuilderParameter<object>) _endTime.Value;
            set => _endTime = new InputPropertyInfo {Name = "endTime", Value = value};
        }

        private InputPropertyInfo _locationCollection;

        /// <summary>
        /// Carries a collection of LocationInputType objects, so this field nests further input
        /// objects inside the argument.
        /// </summary>
        [JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<LocationInputType>>))]
        public QueryBuilderParameter<ICollection<LocationInputType>> LocationCollection
        {
            get => (QueryBuilderParameter<ICollection<LocationInputType>>) _locationCollection.Value;
            set => _locationCollection = new InputPropertyInfo {Name = "locationCollection", Value = value};
        }

        private InputPropertyInfo _prQrCodecollection;

        [JsonProperty("PR_QRCodecollection")]
        [JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<string>>))]
        public QueryBuilderParameter<ICollection<string>> PrQrCodecollection
        {
            get => (QueryBuilderParameter<ICollection<string>>) _prQrCodecollection.Value;
            set => _prQrCodecollection = new InputPropertyInfo {Name = "PR_QRCodecollection", Value = value};
        }

        private InputPropertyInfo _nfcCollection;

        /// <summary>
        /// Without a JsonProperty attribute, Newtonsoft names this NfcCollection by default. The
        /// query path uses NFCCollection instead.
        /// </summary>
        [JsonConverter(typeof(QueryBuilderParameterConverter<ICollection<string>>))]
        public QueryBuilderParameter<ICollection<string>> NfcCollection
        {
            get => (QueryBuilderParameter<ICollection<string>>) _nfcCollection.Value;
            set => _nfcCollection = new InputPropertyInfo {Name = "NFCCollection", Value = value};
        }

        private InputPropertyInfo _storedRecurrenceRule;

        [JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
        public QueryBuilderParameter<string> StoredRecurrenceRule
        {
            get => (QueryBuilderParameter<string>) _storedRecurrenceRule.Value;
            set => _storedRecurrenceRule = new InputPropertyInfo {Name = "StoredRecurrenceRule", Value = value};
        }

        /// <summary>
        /// Checks the nine fields in a fixed order. For example, with UserId, MissionId and
        /// Priority set, it yields user_id, mission_id and priority regardless of the order in
        /// which they were assigned.
        /// </summary>
        IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
        {
            if (_userId.Name != null) yield return _userId;
            if (_missionId.Name != null) yield return _missionId;
            if (_priority.Name != null) yield return _priority;
            if (_startTime.Name != null) yield return _startTime;
            if (_endTime.Name != null) yield return _endTime;
            if (_locationCollection.Name != null) yield return _locationCollection;
            if (_prQrCodecollection.Name != null) yield return _prQrCodecollection;
            if (_nfcCollection.Name != null) yield return _nfcCollection;
            if (_storedRecurrenceRule.Name != null) yield return _storedRecurrenceRule;
        }
    }
}
