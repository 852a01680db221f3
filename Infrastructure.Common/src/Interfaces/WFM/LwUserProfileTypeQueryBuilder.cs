/*
 * Builds the selection for LWUserProfileType by mapping each of its 25 fields to a With/Except
 * pair. Ten With methods select plain values through WithScalarField. The other fifteen take a
 * builder for a nested type and pass it to WithObjectField. A profile query is therefore composed
 * by first configuring those child builders, such as HighSpeedTypeQueryBuilder or
 * LowBatteryTypeQueryBuilder, and then handing them in. The static metadata list repeats the same
 * 25 names and records, for each nested field, which builder class describes it.
 */
using System.Collections.Generic;
#nullable enable

namespace Infrastructure.Common.Interfaces.WFM 
{
	/// <summary>
	/// Passing its own type as the generic argument lets the base methods' results be returned
	/// directly from these LwUserProfileTypeQueryBuilder-typed methods, with no cast, so calls
	/// chain.
	/// </summary>
	public class LwUserProfileTypeQueryBuilder : GraphQlQueryBuilder<LwUserProfileTypeQueryBuilder>
	{
		/// <summary>
		/// The name is written "LWUserProfileType", with both leading letters upper case, unlike
		/// the class name. It is a fixed literal, not something derived from the class.
		/// </summary>
		protected override string TypeName => "LWUserProfileType";

		public LwUserProfileTypeQueryBuilder WithId(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("_id", alias, new GraphQlDirective?[] { include, skip });
		}

		public LwUserProfileTypeQueryBuilder ExceptId()
		{
			return ExceptField("_id");
		}

		public LwUserProfileTypeQueryBuilder WithUserId(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("user_id", alias, new GraphQlDirective?[] { include, skip });
		}

		public LwUserProfileTypeQueryBuilder ExceptUserId()
		{
			return ExceptField("user_id");
		}

		/// <summary>
		/// This is the first object-field method. Unlike the scalar ones, it needs a builder
		/// argument with no default, placed before the optional alias and directives, so it cannot
		/// be called with no arguments. Its parameter type, WfmUserTypeQueryBuilder, is the
		/// QueryBuilderType recorded for "user" in the metadata list below.
		/// </summary>
		public LwUserProfileTypeQueryBuilder WithUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithObjectField("user", alias, wfmUserTypeQueryBuilder, new GraphQlDirective?[] { include, skip });
		}

		public LwUserProfileTypeQueryBuilder ExceptUser()
		{
			return ExceptField("user");
		}

		public LwUserProfileTypeQueryBuilder WithOrgId(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("org_id", alias, new GraphQlDirective?[] { include, skip });
		}

		public LwUserProfileTypeQueryBuilder ExceptOrgId()
		{
			return ExceptField("org_id");
		}

		public LwUserProfileTypeQueryBuilder WithCreatedAt(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			// The literal switches to camelCase here (createdAt, updatedAt), while most fields of
			// this type are snake_case. The PascalCase method names hide the difference, so check
			// the literal, not the method name, when editing.
			return WithScalarField("createdAt", alias, new GraphQlDirective?[] { include, skip });
		}

		public LwUserProfileTypeQueryBuilder ExceptCreatedAt()
		{
			return ExceptField("createdAt");
		}

		public LwUserProfileTypeQueryBuilder WithUpdatedAt(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("updatedAt", alias, new GraphQlDirective?[] { include, skip });
		}

		public LwUserProfileTypeQueryBuilder ExceptUpdatedAt()
		{
			return ExceptField("updatedAt");
		}

		public LwUserProfileTypeQueryBuilder WithOnScreenButton(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("on_screen_button", alias, new GraphQlDirective?[] { include, skip });
		}

		public LwUserProfileTypeQueryBuilder ExceptOnScreenButton()
		{
			return ExceptField("on_screen_button");
		}

		public LwUserProfileTypeQueryBuilder WithEmergencyButtonDoublePress(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("emergency_button_double_press", alias, new GraphQlDirective?[] { include, skip });
		}

		public LwUserProfileTypeQueryBuilder ExceptEmergencyButtonDoublePress()
		{
			return ExceptField("emergency_button_double_press");
		}

		public LwUserProfileTypeQueryBuilder WithAllowManualDeactivation(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("allow_manual_deactivation", alias, new GraphQlDirective?[] { include, skip });
		}

		public LwUserProfileTypeQueryBuilder ExceptAllowManualDeactivation()
		{
			return ExceptField("allow_manual_deactivation");
		}

		public LwUserProfileTypeQueryBuilder WithPreAlarmTime(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("pre_alarm_time", alias, new GraphQlDirective?[] { include, skip });
		}

		public LwUserProfileTypeQueryBuilder ExceptPreAlarmTime()
		{
			return ExceptField("pre_alarm_time");
		}

		/// <summary>
		/// The field name and the builder type differ here: tilts_shaken_dropped is described by
		/// MovementTypeQueryBuilder. The metadata entry records typeof(MovementTypeQueryBuilder) to
		/// match.
		/// </summary>
		public LwUserProfileTypeQueryBuilder WithTiltsShakenDropped(MovementTypeQueryBuilder movementTypeQueryBuilder, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithObjectField("tilts_shaken_dropped", alias, movementTypeQueryBuilder, new GraphQlDirective?[] { include, skip });
		}

		public LwUserProfileTypeQueryBuilder ExceptTiltsShakenDropped()
		{
			return ExceptField("tilts_shaken_dropped");
		}

		/// <summary>
		/// NoMovementTypeQueryBuilder has the same four field names as MovementTypeQueryBuilder but
		/// reports a different TypeName. Because the parameter types differ, passing a
		/// MovementTypeQueryBuilder here does not compile.
		/// </summary>
		public LwUserProfileTypeQueryBuilder WithNoMovement(NoMovementTypeQueryBuilder noMovementTypeQueryBuilder, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithObjectField("no_movement", alias, noMovementTypeQueryBuilder, new GraphQlDirective?[] { include, skip });
		}

		public LwUserProfileTypeQueryBuilder ExceptNoMovement()
		{
			return ExceptField("no_movement");
		}

		public LwUserProfileTypeQueryBuilder WithHighSpeed(HighSpeedTypeQueryBuilder highSpeedTypeQueryBuilder, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			// The nested HighSpeedTypeQueryBuilder itself has a scalar field called high_speed, so
			// a full selection uses that name at two levels.
			return WithObjectField("high_speed", alias, highSpeedTypeQueryBuilder, new GraphQlDirective?[] { include, skip });
		}

		public LwUserProfileTypeQueryBuilder ExceptHighSpeed()
		{
			return ExceptField("high_speed");
		}

		public LwUserProfileTypeQueryBuilder WithOffLine(OffLineTypeQueryBuilder offLineTypeQueryBuilder, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			// OffLineTypeQueryBuilder has only two fields, timer and number_of_repetitive_alarms,
			// so this nested selection is the smallest of the group.
			return WithObjectField("off_line", alias, offLineTypeQueryBuilder, new GraphQlDirective?[] { include, skip });
		}

		public LwUserProfileTypeQueryBuilder ExceptOffLine()
		{
			return ExceptField("off_line");
		}

		public LwUserProfileTypeQueryBuilder WithNoLocation(NoLocationTypeQueryBuilder noLocationTypeQueryBuilder, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			// no_location is described by NoLocationTypeQueryBuilder, whose no_gps and
			// no_wifi_cellular_location fields appear in no other nested builder here.
			return WithObjectField("no_location", alias, noLocationTypeQueryBuilder, new GraphQlDirective?[] { include, skip });
		}

		public LwUserProfileTypeQueryBuilder ExceptNoLocation()
		{
			return ExceptField("no_location");
		}

		public LwUserProfileTypeQueryBuilder WithLowBattery(LowBatteryTypeQueryBuilder lowBatteryTypeQueryBuilder, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			// low_battery takes LowBatteryTypeQueryBuilder, the one builder here with a
			// low_percentage field.
			return WithObjectField("low_battery", alias, lowBatteryTypeQueryBuilder, new GraphQlDirective?[] { include, skip });
		}

		public LwUserProfileTypeQueryBuilder ExceptLowBattery()
		{
			return ExceptField("low_battery");
		}

		public LwUserProfileTypeQueryBuilder WithBatteryHighTemperature(BatteryHighTemperatureTypeQueryBuilder batteryHighTemperatureTypeQueryBuilder, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			// battery_high_temperature passes its builder exactly like the other object fields;
			// the metadata entry names the same BatteryHighTemperatureTypeQueryBuilder type.
			return WithObjectField("battery_high_temperature", alias, batteryHighTemperatureTypeQueryBuilder, new GraphQlDirective?[] { include, skip });
		}

		public LwUserProfileTypeQueryBuilder ExceptBatteryHighTemperature()
		{
			return ExceptField("battery_high_temperature");
		}

		public LwUserProfileTypeQueryBuilder WithNoPttIm(NoPttImTypeQueryBuilder noPttImTypeQueryBuilder, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithObjectField("no_ptt_im", alias, noPttImTypeQueryBuilder, new GraphQlDirective?[] { include, skip });
		}

		public LwUserProfileTypeQueryBuilder ExceptNoPttIm()
		{
			return ExceptField("no_ptt_im");
		}

		/// <summary>
		/// The method says WrongPinCode and the field says wrong_pin_code, but the builder class is
		/// WrongPinTypeQueryBuilder, without "Code". Search by that name when changing the nested
		/// type.
		/// </summary>
		public LwUserProfileTypeQueryBuilder WithWrongPinCode(WrongPinTypeQueryBuilder wrongPinTypeQueryBuilder, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithObjectField("wrong_pin_code", alias, wrongPinTypeQueryBuilder, new GraphQlDirective?[] { include, skip });
		}

		public LwUserProfileTypeQueryBuilder ExceptWrongPinCode()
		{
			return ExceptField("wrong_pin_code");
		}

		public LwUserProfileTypeQueryBuilder WithIAmOkButton(OkButtonTypeQueryBuilder okButtonTypeQueryBuilder, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithObjectField("i_am_ok_button", alias, okButtonTypeQueryBuilder, new GraphQlDirective?[] { include, skip });
		}

		public LwUserProfileTypeQueryBuilder ExceptIAmOkButton()
		{
			return ExceptField("i_am_ok_button");
		}

		public LwUserProfileTypeQueryBuilder WithQrScan(QrScanTypeQueryBuilder qrScanTypeQueryBuilder, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithObjectField("qr_scan", alias, qrScanTypeQueryBuilder, new GraphQlDirective?[] { include, skip });
		}

		public LwUserProfileTypeQueryBuilder ExceptQrScan()
		{
			return ExceptField("qr_scan");
		}

		public LwUserProfileTypeQueryBuilder WithNfcScan(NfcScanTypeQueryBuilder nfcScanTypeQueryBuilder, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithObjectField("nfc_scan", alias, nfcScanTypeQueryBuilder, new GraphQlDirective?[] { include, skip });
		}

		public LwUserProfileTypeQueryBuilder ExceptNfcScan()
		{
			return ExceptField("nfc_scan");
		}

		public LwUserProfileTypeQueryBuilder WithFingerprintScan(FingerPrintScanTypeQueryBuilder fingerPrintScanTypeQueryBuilder, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			// The builder class is spelled FingerPrintScanTypeQueryBuilder, with a capital P,
			// while the method and field use Fingerprint and fingerprint_scan.
			return WithObjectField("fingerprint_scan", alias, fingerPrintScanTypeQueryBuilder, new GraphQlDirective?[] { include, skip });
		}

		public LwUserProfileTypeQueryBuilder ExceptFingerprintScan()
		{
			return ExceptField("fingerprint_scan");
		}

		/// <summary>
		/// is_tracking sits among the object fields in declaration order but is a plain scalar. Its
		/// metadata entry has neither IsComplex nor QueryBuilderType.
		/// </summary>
		public LwUserProfileTypeQueryBuilder WithIsTracking(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("is_tracking", alias, new GraphQlDirective?[] { include, skip });
		}

		public LwUserProfileTypeQueryBuilder ExceptIsTracking()
		{
			return ExceptField("is_tracking");
		}

		public LwUserProfileTypeQueryBuilder WithSensor(SensorTypeQueryBuilder sensorTypeQueryBuilder, string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			// sensor is the last of the fifteen object fields; it takes a SensorTypeQueryBuilder
			// like the metadata entry records.
			return WithObjectField("sensor", alias, sensorTypeQueryBuilder, new GraphQlDirective?[] { include, skip });
		}

		public LwUserProfileTypeQueryBuilder ExceptSensor()
		{
			return ExceptField("sensor");
		}

		/// <summary>
		/// Exposes the static array as IReadOnlyList, so every LwUserProfileTypeQueryBuilder hands
		/// out the same list object.
		/// </summary>
		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

		/// <summary>
		/// There are 25 entries, in the same order as the methods above. Each of the fifteen object
		/// fields carries IsComplex and a QueryBuilderType equal to its With method's parameter
		/// type. For example, "tilts_shaken_dropped" pairs with MovementTypeQueryBuilder. user_id
		/// and is_tracking carry neither flag and are selected through WithScalarField.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[] {
			new FieldMetadata { Name = "_id", IsComplex = true },
			new FieldMetadata { Name = "user_id" },
			new FieldMetadata { Name = "user", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
			new FieldMetadata { Name = "org_id" },
			new FieldMetadata { Name = "createdAt" },
			new FieldMetadata { Name = "updatedAt" },
			new FieldMetadata { Name = "on_screen_button" },
			new FieldMetadata { Name = "emergency_button_double_press" },
			new FieldMetadata { Name = "allow_manual_deactivation" },
			new FieldMetadata { Name = "pre_alarm_time" },
			new FieldMetadata { Name = "tilts_shaken_dropped", IsComplex = true, QueryBuilderType = typeof(MovementTypeQueryBuilder) },
			new FieldMetadata { Name = "no_movement", IsComplex = true, QueryBuilderType = typeof(NoMovementTypeQueryBuilder) },
			new FieldMetadata { Name = "high_speed", IsComplex = true, QueryBuilderType = typeof(HighSpeedTypeQueryBuilder) },
			new FieldMetadata { Name = "off_line", IsComplex = true, QueryBuilderType = typeof(OffLineTypeQueryBuilder) },
			new FieldMetadata { Name = "no_location", IsComplex = true, QueryBuilderType = typeof(NoLocationTypeQueryBuilder) },
			new FieldMetadata { Name = "low_battery", IsComplex = true, QueryBuilderType = typeof(LowBatteryTypeQueryBuilder) },
			new FieldMetadata { Name = "battery_high_temperature", IsComplex = true, QueryBuilderType = typeof(BatteryHighTemperatureTypeQueryBuilder) },
			new FieldMetadata { Name = "no_ptt_im", IsComplex = true, QueryBuilderType = typeof(NoPttImTypeQueryBuilder) },
			new FieldMetadata { Name = "wrong_pin_code", IsComplex = true, QueryBuilderType = typeof(WrongPinTypeQueryBuilder) },
			new FieldMetadata { Name = "i_am_ok_button", IsComplex = true, QueryBuilderType = typeof(OkButtonTypeQueryBuilder) },
			new FieldMetadata { Name = "qr_scan", IsComplex = true, QueryBuilderType = typeof(QrScanTypeQueryBuilder) },
			new FieldMetadata { Name = "nfc_scan", IsComplex = true, QueryBuilderType = typeof(NfcScanTypeQueryBuilder) },
			new FieldMetadata { Name = "fingerprint_scan", IsComplex = true, QueryBuilderType = typeof(FingerPrintScanTypeQueryBuilder) },
			new FieldMetadata { Name = "is_tracking" },
			new FieldMetadata { Name = "sensor", IsComplex = true, QueryBuilderType = typeof(SensorTypeQueryBuilder) }
		};
	}
}
