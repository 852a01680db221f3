/*
 * Defines GraphQL input objects for a location pair, QR and NFC details, and several settings
 * types: movement, no movement, high speed, offline, no location, low battery and battery
 * temperature. Every class follows one pattern: each public property wraps its value in a
 * QueryBuilderParameter<T>, and its setter records the field's GraphQL name together with that
 * value in a private InputPropertyInfo. IGraphQlInputObject.GetPropertyValues then yields only the
 * fields that have been assigned, in declaration order. A field that was never assigned is left
 * out, but a field assigned null is still yielded under its name. Newtonsoft attributes choose the
 * JSON converter and, for multi-word names, the JSON property name.
 */
#pragma warning disable 162, 219, 414, 1591, 1592, 1573, 8073

using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;
using Newtonsoft.Json;

namespace Infrastructure.Common.Interfaces.LW
{
  /// <summary>
  /// Latitude and longitude pair, each a nullable decimal, so either coordinate can be omitted or
  /// sent as null.
  /// </summary>
  public class LocationInputPair : IGraphQlInputObject
  {
    /// <summary>
    /// GetPropertyValues treats a backing field as unset while its Name is null, and each setter
    /// fills Name and Value together.
    /// </summary>
    private InputPropertyInfo _latitude;
  	private InputPropertyInfo _longitude;
  
  	/// <summary>
  	/// Routes Newtonsoft JSON reading and writing of this property through
  	/// QueryBuilderParameterConverter&lt;decimal?&gt;.
  	/// </summary>
  	[JsonConverter(typeof(QueryBuilderParameterConverter<decimal?>))]
	public QueryBuilderParameter<decimal?> Latitude 
	{
		// The cast returns exactly what the setter stored. A second assignment replaces the first
		// rather than merging with it.
		get { return (QueryBuilderParameter<decimal?>)_latitude.Value; }
		// GetPropertyValues reports this lower-case name, not the C# property name.
		set { _latitude = new InputPropertyInfo { Name = "latitude", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<decimal?>))]
	public QueryBuilderParameter<decimal?> Longitude 
	{
		get { return (QueryBuilderParameter<decimal?>)_longitude.Value; }
		set { _longitude = new InputPropertyInfo { Name = "longitude", Value = value }; }
	}
  
    /// <summary>
    /// This is an explicit interface implementation, so it can only be reached through an
    /// IGraphQlInputObject reference. As an iterator it checks the fields when enumerated, not when
    /// called. With only Longitude assigned, it yields just the longitude entry.
    /// </summary>
    System.Collections.Generic.IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
    {
      if (_latitude.Name != null)
        yield return _latitude;
      if (_longitude.Name != null)
        yield return _longitude;
    }
  }
  
  
  /// <summary>
  /// Three of its four fields carry JsonProperty names with the same mixed-case spelling their
  /// setters record: QR_type, QR_Status and QR_Code.
  /// </summary>
  public class QrDetailInputPair : IGraphQlInputObject
  {
    private InputPropertyInfo _qrType;
  	private InputPropertyInfo _qrStatus;
  	private InputPropertyInfo _qrCode;
  	private InputPropertyInfo _isSelected;
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<QrType?>))]
  	[JsonProperty("QR_type")]
	public QueryBuilderParameter<QrType?> QrType 
	{
		get { return (QueryBuilderParameter<QrType?>)_qrType.Value; }
		// The recorded name has a lower-case t, while the status and code names use capitals. Keep
		// this string and the JsonProperty above it in step.
		set { _qrType = new InputPropertyInfo { Name = "QR_type", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<QrStatus?>))]
  	[JsonProperty("QR_Status")]
	public QueryBuilderParameter<QrStatus?> QrStatus 
	{
		get { return (QueryBuilderParameter<QrStatus?>)_qrStatus.Value; }
		set { _qrStatus = new InputPropertyInfo { Name = "QR_Status", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
  	[JsonProperty("QR_Code")]
	public QueryBuilderParameter<string> QrCode 
	{
		get { return (QueryBuilderParameter<string>)_qrCode.Value; }
		// The code is a plain string wrapped like the other values, so assigning null still marks
		// the field as set.
		set { _qrCode = new InputPropertyInfo { Name = "QR_Code", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
	public QueryBuilderParameter<bool?> IsSelected 
	{
		get { return (QueryBuilderParameter<bool?>)_isSelected.Value; }
		set { _isSelected = new InputPropertyInfo { Name = "isSelected", Value = value }; }
	}
  
    /// <summary>
    /// Yields in declaration order whatever order the properties were assigned in. Assigning
    /// IsSelected and then QrCode yields QR_Code first, then isSelected.
    /// </summary>
    System.Collections.Generic.IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
    {
      if (_qrType.Name != null)
        yield return _qrType;
      if (_qrStatus.Name != null)
        yield return _qrStatus;
      if (_qrCode.Name != null)
        yield return _qrCode;
      if (_isSelected.Name != null)
        yield return _isSelected;
    }
  }
  
  
  /// <summary>
  /// NFC detail input with a status enum and a code string. Unlike the QR detail, it has no
  /// isSelected flag.
  /// </summary>
  public class NfcDetailInputPair : IGraphQlInputObject
  {
    private InputPropertyInfo _nfcStatus;
  	private InputPropertyInfo _nfcCode;
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<NfcStatus?>))]
  	[JsonProperty("NFC_Status")]
	public QueryBuilderParameter<NfcStatus?> NfcStatus 
	{
		get { return (QueryBuilderParameter<NfcStatus?>)_nfcStatus.Value; }
		set { _nfcStatus = new InputPropertyInfo { Name = "NFC_Status", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
  	[JsonProperty("NFC_Code")]
	public QueryBuilderParameter<string> NfcCode 
	{
		get { return (QueryBuilderParameter<string>)_nfcCode.Value; }
		set { _nfcCode = new InputPropertyInfo { Name = "NFC_Code", Value = value }; }
	}
  
    /// <summary>
    /// Yields at most two entries. An object with neither property assigned yields an empty
    /// sequence, not null.
    /// </summary>
    System.Collections.Generic.IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
    {
      if (_nfcStatus.Name != null)
        yield return _nfcStatus;
      if (_nfcCode.Name != null)
        yield return _nfcCode;
    }
  }
  
  
  /// <summary>
  /// Field for field and name for name, this is identical to NoMovementInputType.
  /// </summary>
  public class MovementInputType : IGraphQlInputObject
  {
    /// <summary>
    /// There is one backing slot per property, and each counts as set only after its property is
    /// assigned.
    /// </summary>
    private InputPropertyInfo _timer;
  	private InputPropertyInfo _sensitivity;
  	private InputPropertyInfo _numberOfRepetitiveAlarms;
  	private InputPropertyInfo _ignoreIfCharging;
  	private InputPropertyInfo _isSelected;
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
	public QueryBuilderParameter<int?> Timer 
	{
		get { return (QueryBuilderParameter<int?>)_timer.Value; }
		// No range is enforced on the timer, so any int, including zero or a negative number, is
		// recorded as given.
		set { _timer = new InputPropertyInfo { Name = "timer", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
	public QueryBuilderParameter<int?> Sensitivity 
	{
		get { return (QueryBuilderParameter<int?>)_sensitivity.Value; }
		set { _sensitivity = new InputPropertyInfo { Name = "sensitivity", Value = value }; }
	}
  
  	/// <summary>
  	/// Multi-word names like this carry an explicit JsonProperty that matches the recorded name.
  	/// Single-word ones such as timer have none.
  	/// </summary>
  	[JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
  	[JsonProperty("number_of_repetitive_alarms")]
	public QueryBuilderParameter<int?> NumberOfRepetitiveAlarms 
	{
		get { return (QueryBuilderParameter<int?>)_numberOfRepetitiveAlarms.Value; }
		set { _numberOfRepetitiveAlarms = new InputPropertyInfo { Name = "number_of_repetitive_alarms", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
  	[JsonProperty("ignore_if_charging")]
	public QueryBuilderParameter<bool?> IgnoreIfCharging 
	{
		get { return (QueryBuilderParameter<bool?>)_ignoreIfCharging.Value; }
		set { _ignoreIfCharging = new InputPropertyInfo { Name = "ignore_if_charging", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
	public QueryBuilderParameter<bool?> IsSelected 
	{
		get { return (QueryBuilderParameter<bool?>)_isSelected.Value; }
		// isSelected keeps camel case, unlike the snake_case names beside it.
		set { _isSelected = new InputPropertyInfo { Name = "isSelected", Value = value }; }
	}
  
    /// <summary>
    /// Yields up to five entries, in the order timer, sensitivity, number_of_repetitive_alarms,
    /// ignore_if_charging, isSelected.
    /// </summary>
    System.Collections.Generic.IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
    {
      if (_timer.Name != null)
        yield return _timer;
      if (_sensitivity.Name != null)
        yield return _sensitivity;
      if (_numberOfRepetitiveAlarms.Name != null)
        yield return _numberOfRepetitiveAlarms;
      if (_ignoreIfCharging.Name != null)
        yield return _ignoreIfCharging;
      if (_isSelected.Name != null)
        yield return _isSelected;
    }
  }
  
  
  /// <summary>
  /// Has the same five settings and names as MovementInputType but is a distinct type, so one
  /// cannot be passed where the other is expected.
  /// </summary>
  public class NoMovementInputType : IGraphQlInputObject
  {
    private InputPropertyInfo _timer;
  	private InputPropertyInfo _sensitivity;
  	private InputPropertyInfo _numberOfRepetitiveAlarms;
  	private InputPropertyInfo _ignoreIfCharging;
  	private InputPropertyInfo _isSelected;
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
	public QueryBuilderParameter<int?> Timer 
	{
		get { return (QueryBuilderParameter<int?>)_timer.Value; }
		set { _timer = new InputPropertyInfo { Name = "timer", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
	public QueryBuilderParameter<int?> Sensitivity 
	{
		get { return (QueryBuilderParameter<int?>)_sensitivity.Value; }
		set { _sensitivity = new InputPropertyInfo { Name = "sensitivity", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
  	[JsonProperty("number_of_repetitive_alarms")]
	public QueryBuilderParameter<int?> NumberOfRepetitiveAlarms 
	{
		get { return (QueryBuilderParameter<int?>)_numberOfRepetitiveAlarms.Value; }
		set { _numberOfRepetitiveAlarms = new InputPropertyInfo { Name = "number_of_repetitive_alarms", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
  	[JsonProperty("ignore_if_charging")]
	public QueryBuilderParameter<bool?> IgnoreIfCharging 
	{
		get { return (QueryBuilderParameter<bool?>)_ignoreIfCharging.Value; }
		set { _ignoreIfCharging = new InputPropertyInfo { Name = "ignore_if_charging", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
	public QueryBuilderParameter<bool?> IsSelected 
	{
		get { return (QueryBuilderParameter<bool?>)_isSelected.Value; }
		set { _isSelected = new InputPropertyInfo { Name = "isSelected", Value = value }; }
	}
  
    /// <summary>
    /// Unassigned settings are omitted. Assigning null to IgnoreIfCharging still yields
    /// ignore_if_charging, carrying a null value.
    /// </summary>
    System.Collections.Generic.IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
    {
      if (_timer.Name != null)
        yield return _timer;
      if (_sensitivity.Name != null)
        yield return _sensitivity;
      if (_numberOfRepetitiveAlarms.Name != null)
        yield return _numberOfRepetitiveAlarms;
      if (_ignoreIfCharging.Name != null)
        yield return _ignoreIfCharging;
      if (_isSelected.Name != null)
        yield return _isSelected;
    }
  }
  
  
  /// <summary>
  /// Extends the movement-style settings with high_speed, which is a string rather than a number.
  /// </summary>
  public class HighSpeedInputType : IGraphQlInputObject
  {
    private InputPropertyInfo _timer;
  	private InputPropertyInfo _sensitivity;
  	/// <summary>
  	/// Declared third, so high_speed comes between sensitivity and number_of_repetitive_alarms in
  	/// the yielded sequence.
  	/// </summary>
  	private InputPropertyInfo _highSpeed;
  	private InputPropertyInfo _numberOfRepetitiveAlarms;
  	private InputPropertyInfo _ignoreIfCharging;
  	private InputPropertyInfo _isSelected;
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
	public QueryBuilderParameter<int?> Timer 
	{
		get { return (QueryBuilderParameter<int?>)_timer.Value; }
		set { _timer = new InputPropertyInfo { Name = "timer", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
	public QueryBuilderParameter<int?> Sensitivity 
	{
		get { return (QueryBuilderParameter<int?>)_sensitivity.Value; }
		set { _sensitivity = new InputPropertyInfo { Name = "sensitivity", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<string>))]
  	[JsonProperty("high_speed")]
	public QueryBuilderParameter<string> HighSpeed 
	{
		get { return (QueryBuilderParameter<string>)_highSpeed.Value; }
		// The value is stored unchanged, with no parsing or validation of the text.
		set { _highSpeed = new InputPropertyInfo { Name = "high_speed", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
  	[JsonProperty("number_of_repetitive_alarms")]
	public QueryBuilderParameter<int?> NumberOfRepetitiveAlarms 
	{
		get { return (QueryBuilderParameter<int?>)_numberOfRepetitiveAlarms.Value; }
		set { _numberOfRepetitiveAlarms = new InputPropertyInfo { Name = "number_of_repetitive_alarms", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
  	[JsonProperty("ignore_if_charging")]
	public QueryBuilderParameter<bool?> IgnoreIfCharging 
	{
		get { return (QueryBuilderParameter<bool?>)_ignoreIfCharging.Value; }
		set { _ignoreIfCharging = new InputPropertyInfo { Name = "ignore_if_charging", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
	public QueryBuilderParameter<bool?> IsSelected 
	{
		get { return (QueryBuilderParameter<bool?>)_isSelected.Value; }
		set { _isSelected = new InputPropertyInfo { Name = "isSelected", Value = value }; }
	}
  
    /// <summary>
    /// Yields up to six entries. With only Timer and HighSpeed assigned, it yields timer and then
    /// high_speed.
    /// </summary>
    System.Collections.Generic.IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
    {
      if (_timer.Name != null)
        yield return _timer;
      if (_sensitivity.Name != null)
        yield return _sensitivity;
      if (_highSpeed.Name != null)
        yield return _highSpeed;
      if (_numberOfRepetitiveAlarms.Name != null)
        yield return _numberOfRepetitiveAlarms;
      if (_ignoreIfCharging.Name != null)
        yield return _ignoreIfCharging;
      if (_isSelected.Name != null)
        yield return _isSelected;
    }
  }
  
  
  /// <summary>
  /// Has only three settings (a timer, a repeat count and a selection flag), with no sensitivity
  /// and no ignore_if_charging.
  /// </summary>
  public class OffLineInputType : IGraphQlInputObject
  {
    private InputPropertyInfo _timer;
  	private InputPropertyInfo _numberOfRepetitiveAlarms;
  	private InputPropertyInfo _isSelected;
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
	public QueryBuilderParameter<int?> Timer 
	{
		get { return (QueryBuilderParameter<int?>)_timer.Value; }
		set { _timer = new InputPropertyInfo { Name = "timer", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
  	[JsonProperty("number_of_repetitive_alarms")]
	public QueryBuilderParameter<int?> NumberOfRepetitiveAlarms 
	{
		get { return (QueryBuilderParameter<int?>)_numberOfRepetitiveAlarms.Value; }
		set { _numberOfRepetitiveAlarms = new InputPropertyInfo { Name = "number_of_repetitive_alarms", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
	public QueryBuilderParameter<bool?> IsSelected 
	{
		get { return (QueryBuilderParameter<bool?>)_isSelected.Value; }
		set { _isSelected = new InputPropertyInfo { Name = "isSelected", Value = value }; }
	}
  
    /// <summary>
    /// Yields between zero and three entries, always in the order timer,
    /// number_of_repetitive_alarms, isSelected.
    /// </summary>
    System.Collections.Generic.IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
    {
      if (_timer.Name != null)
        yield return _timer;
      if (_numberOfRepetitiveAlarms.Name != null)
        yield return _numberOfRepetitiveAlarms;
      if (_isSelected.Name != null)
        yield return _isSelected;
    }
  }
  
  
  /// <summary>
  /// Adds two flags, no_gps and no_wifi_cellular_location, to the timer, repeat count and charging
  /// settings. It has no sensitivity.
  /// </summary>
  public class NoLocationInputType : IGraphQlInputObject
  {
    private InputPropertyInfo _timer;
  	private InputPropertyInfo _numberOfRepetitiveAlarms;
  	private InputPropertyInfo _ignoreIfCharging;
  	/// <summary>
  	/// Each flag is a nullable bool, so it has four states: true, false, explicitly null, or never
  	/// assigned and omitted.
  	/// </summary>
  	private InputPropertyInfo _noGps;
  	private InputPropertyInfo _noWifiCellularLocation;
  	private InputPropertyInfo _isSelected;
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
	public QueryBuilderParameter<int?> Timer 
	{
		get { return (QueryBuilderParameter<int?>)_timer.Value; }
		set { _timer = new InputPropertyInfo { Name = "timer", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
  	[JsonProperty("number_of_repetitive_alarms")]
	public QueryBuilderParameter<int?> NumberOfRepetitiveAlarms 
	{
		get { return (QueryBuilderParameter<int?>)_numberOfRepetitiveAlarms.Value; }
		set { _numberOfRepetitiveAlarms = new InputPropertyInfo { Name = "number_of_repetitive_alarms", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
  	[JsonProperty("ignore_if_charging")]
	public QueryBuilderParameter<bool?> IgnoreIfCharging 
	{
		get { return (QueryBuilderParameter<bool?>)_ignoreIfCharging.Value; }
		set { _ignoreIfCharging = new InputPropertyInfo { Name = "ignore_if_charging", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
  	[JsonProperty("no_gps")]
	public QueryBuilderParameter<bool?> NoGps 
	{
		get { return (QueryBuilderParameter<bool?>)_noGps.Value; }
		set { _noGps = new InputPropertyInfo { Name = "no_gps", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
  	[JsonProperty("no_wifi_cellular_location")]
	public QueryBuilderParameter<bool?> NoWifiCellularLocation 
	{
		get { return (QueryBuilderParameter<bool?>)_noWifiCellularLocation.Value; }
		set { _noWifiCellularLocation = new InputPropertyInfo { Name = "no_wifi_cellular_location", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
	public QueryBuilderParameter<bool?> IsSelected 
	{
		get { return (QueryBuilderParameter<bool?>)_isSelected.Value; }
		set { _isSelected = new InputPropertyInfo { Name = "isSelected", Value = value }; }
	}
  
    /// <summary>
    /// The two location flags are yielded after ignore_if_charging and before isSelected.
    /// </summary>
    System.Collections.Generic.IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
    {
      if (_timer.Name != null)
        yield return _timer;
      if (_numberOfRepetitiveAlarms.Name != null)
        yield return _numberOfRepetitiveAlarms;
      if (_ignoreIfCharging.Name != null)
        yield return _ignoreIfCharging;
      if (_noGps.Name != null)
        yield return _noGps;
      if (_noWifiCellularLocation.Name != null)
        yield return _noWifiCellularLocation;
      if (_isSelected.Name != null)
        yield return _isSelected;
    }
  }
  
  
  /// <summary>
  /// low_percentage takes the place of the timer that most other settings types start with.
  /// </summary>
  public class LowBatteryInputType : IGraphQlInputObject
  {
    private InputPropertyInfo _lowPercentage;
  	private InputPropertyInfo _numberOfRepetitiveAlarms;
  	private InputPropertyInfo _ignoreIfCharging;
  	private InputPropertyInfo _isSelected;
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
  	[JsonProperty("low_percentage")]
	public QueryBuilderParameter<int?> LowPercentage 
	{
		get { return (QueryBuilderParameter<int?>)_lowPercentage.Value; }
		// There is no bounds check here, and whatever int is assigned is recorded.
		set { _lowPercentage = new InputPropertyInfo { Name = "low_percentage", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
  	[JsonProperty("number_of_repetitive_alarms")]
	public QueryBuilderParameter<int?> NumberOfRepetitiveAlarms 
	{
		get { return (QueryBuilderParameter<int?>)_numberOfRepetitiveAlarms.Value; }
		set { _numberOfRepetitiveAlarms = new InputPropertyInfo { Name = "number_of_repetitive_alarms", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
  	[JsonProperty("ignore_if_charging")]
	public QueryBuilderParameter<bool?> IgnoreIfCharging 
	{
		get { return (QueryBuilderParameter<bool?>)_ignoreIfCharging.Value; }
		set { _ignoreIfCharging = new InputPropertyInfo { Name = "ignore_if_charging", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
	public QueryBuilderParameter<bool?> IsSelected 
	{
		get { return (QueryBuilderParameter<bool?>)_isSelected.Value; }
		set { _isSelected = new InputPropertyInfo { Name = "isSelected", Value = value }; }
	}
  
    /// <summary>
    /// Yields low_percentage first when it is set, then the shared settings in declaration order.
    /// </summary>
    System.Collections.Generic.IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
    {
      if (_lowPercentage.Name != null)
        yield return _lowPercentage;
      if (_numberOfRepetitiveAlarms.Name != null)
        yield return _numberOfRepetitiveAlarms;
      if (_ignoreIfCharging.Name != null)
        yield return _ignoreIfCharging;
      if (_isSelected.Name != null)
        yield return _isSelected;
    }
  }
  
  
  /// <summary>
  /// Same shape as LowBatteryInputType, except the threshold is celsius, a nullable decimal that
  /// keeps fractional values.
  /// </summary>
  public class BatteryHighTemperatureInputType : IGraphQlInputObject
  {
    private InputPropertyInfo _celsius;
  	private InputPropertyInfo _numberOfRepetitiveAlarms;
  	private InputPropertyInfo _ignoreIfCharging;
  	private InputPropertyInfo _isSelected;
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<decimal?>))]
	public QueryBuilderParameter<decimal?> Celsius 
	{
		get { return (QueryBuilderParameter<decimal?>)_celsius.Value; }
		// celsius and the shared settings are independent, so any subset of them may be assigned.
		set { _celsius = new InputPropertyInfo { Name = "celsius", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<int?>))]
  	[JsonProperty("number_of_repetitive_alarms")]
	public QueryBuilderParameter<int?> NumberOfRepetitiveAlarms 
	{
		get { return (QueryBuilderParameter<int?>)_numberOfRepetitiveAlarms.Value; }
		set { _numberOfRepetitiveAlarms = new InputPropertyInfo { Name = "number_of_repetitive_alarms", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
  	[JsonProperty("ignore_if_charging")]
	public QueryBuilderParameter<bool?> IgnoreIfCharging 
	{
		get { return (QueryBuilderParameter<bool?>)_ignoreIfCharging.Value; }
		set { _ignoreIfCharging = new InputPropertyInfo { Name = "ignore_if_charging", Value = value }; }
	}
  
  	[JsonConverter(typeof(QueryBuilderParameterConverter<bool?>))]
	public QueryBuilderParameter<bool?> IsSelected 
	{
		get { return (QueryBuilderParameter<bool?>)_isSelected.Value; }
		set { _isSelected = new InputPropertyInfo { Name = "isSelected", Value = value }; }
	}
  
    /// <summary>
    /// Yields in the order celsius, number_of_repetitive_alarms, ignore_if_charging, isSelected,
    /// skipping any never assigned. An object with nothing assigned yields no entries.
    /// </summary>
    System.Collections.Generic.IEnumerable<InputPropertyInfo> IGraphQlInputObject.GetPropertyValues()
    {
      if (_celsius.Name != null)
        yield return _celsius;
      if (_numberOfRepetitiveAlarms.Name != null)
        yield return _numberOfRepetitiveAlarms;
      if (_ignoreIfCharging.Name != null)
        yield return _ignoreIfCharging;
      if (_isSelected.Name != null)
        yield return _isSelected;
    }
  }
  
}
