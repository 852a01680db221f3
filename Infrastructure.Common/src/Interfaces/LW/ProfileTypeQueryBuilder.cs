/*
 * Builds GraphQL selections for profileType. A static list of twenty-four field descriptors feeds
 * AllFields. Ten of them are scalars added through WithScalarField, and fourteen are nested alarm
 * and sensor objects added through WithObjectField together with a caller-supplied builder. Each
 * field also has an Except method that removes it by name through ExceptField. For every nested
 * field, the With method's parameter type matches the QueryBuilderType recorded in the field list,
 * from MovementTypeQueryBuilder for "tilts_shaken_dropped" to SensorTypeQueryBuilder for "sensor",
 * so the two must change together. Every With method packs include and skip into a new two-element
 * directive array; the class keeps no instance fields of its own.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;

namespace Infrastructure.Common.Interfaces.LW
{
    /// <summary>
    /// Selects fields of profileType; each alarm setting is a nested object that needs its own
    /// builder.
    /// </summary>
    public class ProfileTypeQueryBuilder : GraphQlQueryBuilder<ProfileTypeQueryBuilder>
    {
        /// <summary>
        /// The order and names follow the schema; entries with a QueryBuilderType name the builder
        /// used for that nested field.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata {Name = "_id", IsComplex = true},
            new FieldMetadata {Name = "name", IsComplex = false},
            new FieldMetadata {Name = "org_id", IsComplex = false},
            new FieldMetadata {Name = "createdAt", IsComplex = false},
            new FieldMetadata {Name = "updatedAt", IsComplex = false},
            new FieldMetadata {Name = "on_screen_button", IsComplex = false},
            new FieldMetadata {Name = "emergency_button_double_press", IsComplex = false},
            new FieldMetadata {Name = "allow_manual_deactivation", IsComplex = false},
            new FieldMetadata {Name = "pre_alarm_time", IsComplex = false},
            new FieldMetadata {Name = "tilts_shaken_dropped", IsComplex = true , QueryBuilderType = typeof(MovementTypeQueryBuilder)},
            new FieldMetadata {Name = "no_movement", IsComplex = true , QueryBuilderType = typeof(NoMovementTypeQueryBuilder)},
            new FieldMetadata {Name = "high_speed", IsComplex = true , QueryBuilderType = typeof(HighSpeedTypeQueryBuilder)},
            new FieldMetadata {Name = "off_line", IsComplex = true , QueryBuilderType = typeof(OffLineTypeQueryBuilder)},
            new FieldMetadata {Name = "no_location", IsComplex = true , QueryBuilderType = typeof(NoLocationTypeQueryBuilder)},
            new FieldMetadata {Name = "low_battery", IsComplex = true , QueryBuilderType = typeof(LowBatteryTypeQueryBuilder)},
            new FieldMetadata {Name = "battery_high_temperature", IsComplex = true , QueryBuilderType = typeof(BatteryHighTemperatureTypeQueryBuilder)},
            new FieldMetadata {Name = "no_ptt_im", IsComplex = true , QueryBuilderType = typeof(NoPttImTypeQueryBuilder)},
            new FieldMetadata {Name = "wrong_pin_code", IsComplex = true , QueryBuilderType = typeof(WrongPinTypeQueryBuilder)},
            new FieldMetadata {Name = "i_am_ok_button", IsComplex = true , QueryBuilderType = typeof(OkButtonTypeQueryBuilder)},
            new FieldMetadata {Name = "qr_scan", IsComplex = true , QueryBuilderType = typeof(QrScanTypeQueryBuilder)},
            new FieldMetadata {Name = "nfc_scan", IsComplex = true , QueryBuilderType = typeof(NfcScanTypeQueryBuilder)},
            new FieldMetadata {Name = "fingerprint_scan", IsComplex = true , QueryBuilderType = typeof(FingerPrintScanTypeQueryBuilder)},
            new FieldMetadata {Name = "is_tracking", IsComplex = false},
            new FieldMetadata {Name = "sensor", IsComplex = true , QueryBuilderType = typeof(SensorTypeQueryBuilder)},
        };
        /// <summary>
        /// The GraphQL type name this builder stands for, in the casing the schema uses.
        /// </summary>
        protected override string TypeName => "profileType";

        /// <summary>
        /// Returns the static array, so all instances share one list of twenty-four descriptors in
        /// schema order.
        /// </summary>
        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// The "_id" field is marked complex in the field list but is requested here as a scalar.
        /// </summary>
        public ProfileTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The two-element array always holds include first and skip second, and either slot
            // may be null. For example, WithId(skip: s) passes {null, s}.
            return WithScalarField("_id", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public ProfileTypeQueryBuilder ExceptId()
        {
            // Removes "_id" by the same literal used in WithId and AllFieldMetadata; a rename must
            // touch all three.
            return ExceptField("_id");
        }


        public ProfileTypeQueryBuilder WithName(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Only the schema string "name" reaches the base class; the alias, if given, is passed
            // alongside it unchanged.
            return WithScalarField("name", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public ProfileTypeQueryBuilder ExceptName()
        {
            return ExceptField("name");
        }


        public ProfileTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Scalar With methods pass arguments: null, so these fields are requested without
            // GraphQL field arguments.
            return WithScalarField("org_id", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public ProfileTypeQueryBuilder ExceptOrgId()
        {
            return ExceptField("org_id");
        }


        public ProfileTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // "createdAt" and "updatedAt" keep camelCase while most other fields here are
            // snake_case, so each literal has to be copied exactly.
            return WithScalarField("createdAt", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public ProfileTypeQueryBuilder ExceptCreatedAt()
        {
            return ExceptField("createdAt");
        }


        public ProfileTypeQueryBuilder WithUpdatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Paired with ExceptUpdatedAt below, which removes the same "updatedAt" entry.
            return WithScalarField("updatedAt", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public ProfileTypeQueryBuilder ExceptUpdatedAt()
        {
            return ExceptField("updatedAt");
        }


        public ProfileTypeQueryBuilder WithOnScreenButton(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // "on_screen_button" is listed as a plain scalar, unlike the alarm settings that
            // follow, which need nested builders.
            return WithScalarField("on_screen_button", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public ProfileTypeQueryBuilder ExceptOnScreenButton()
        {
            return ExceptField("on_screen_button");
        }


        public ProfileTypeQueryBuilder WithEmergencyButtonDoublePress(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Passed as "emergency_button_double_press", with the underscores the schema uses.
            return WithScalarField("emergency_button_double_press", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public ProfileTypeQueryBuilder ExceptEmergencyButtonDoublePress()
        {
            return ExceptField("emergency_button_double_press");
        }


        public ProfileTypeQueryBuilder WithAllowManualDeactivation(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Like the other scalar fields, this takes no sub-selection.
            return WithScalarField("allow_manual_deactivation", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public ProfileTypeQueryBuilder ExceptAllowManualDeactivation()
        {
            return ExceptField("allow_manual_deactivation");
        }


        public ProfileTypeQueryBuilder WithPreAlarmTime(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // "pre_alarm_time" is the last scalar before the run of fourteen nested fields, ending
            // only at "is_tracking".
            return WithScalarField("pre_alarm_time", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public ProfileTypeQueryBuilder ExceptPreAlarmTime()
        {
            return ExceptField("pre_alarm_time");
        }


        /// <summary>
        /// The schema field "tilts_shaken_dropped" is read through MovementTypeQueryBuilder, so the
        /// movement settings are selected with that builder.
        /// </summary>
        public ProfileTypeQueryBuilder WithTiltsShakenDropped(MovementTypeQueryBuilder movementTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The fields selected on movementTypeQueryBuilder become the sub-selection of
            // "tilts_shaken_dropped". The final null sits where the scalar calls pass arguments.
            return WithObjectField("tilts_shaken_dropped", alias, movementTypeQueryBuilder, new GraphQlDirective[] {include, skip}, null);
        }




        /// <summary>
        /// Removes the whole nested object. Fields chosen on a movement builder matter only while
        /// "tilts_shaken_dropped" is selected.
        /// </summary>
        public ProfileTypeQueryBuilder ExceptTiltsShakenDropped()
        {
            return ExceptField("tilts_shaken_dropped");
        }


        /// <summary>
        /// The no-movement settings use their own builder even though its field list matches the
        /// movement one.
        /// </summary>
        public ProfileTypeQueryBuilder WithNoMovement(NoMovementTypeQueryBuilder noMovementTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The builder type must be NoMovementTypeQueryBuilder, which matches the
            // QueryBuilderType recorded for "no_movement".
            return WithObjectField("no_movement", alias, noMovementTypeQueryBuilder, new GraphQlDirective[] {include, skip}, null);
        }




        public ProfileTypeQueryBuilder ExceptNoMovement()
        {
            return ExceptField("no_movement");
        }


        /// <summary>
        /// Each nested alarm field takes a builder of its own type; the alias and directives apply
        /// to the outer field only.
        /// </summary>
        public ProfileTypeQueryBuilder WithHighSpeed(HighSpeedTypeQueryBuilder highSpeedTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The caller builds and configures highSpeedTypeQueryBuilder before passing it in;
            // this method only attaches it under "high_speed".
            return WithObjectField("high_speed", alias, highSpeedTypeQueryBuilder, new GraphQlDirective[] {include, skip}, null);
        }




        /// <summary>
        /// Except methods for nested fields take no builder, because they remove the field by name
        /// only.
        /// </summary>
        public ProfileTypeQueryBuilder ExceptHighSpeed()
        {
            return ExceptField("high_speed");
        }


        public ProfileTypeQueryBuilder WithOffLine(OffLineTypeQueryBuilder offLineTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // "off_line" keeps its underscore in the schema name, while the method and builder use
            // OffLine.
            return WithObjectField("off_line", alias, offLineTypeQueryBuilder, new GraphQlDirective[] {include, skip}, null);
        }



        public ProfileTypeQueryBuilder ExceptOffLine()
        {
            return ExceptField("off_line");
        }


        public ProfileTypeQueryBuilder WithNoLocation(NoLocationTypeQueryBuilder noLocationTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The builder type here is NoLocationTypeQueryBuilder, the same one recorded for
            // "no_location" in AllFieldMetadata.
            return WithObjectField("no_location", alias, noLocationTypeQueryBuilder, new GraphQlDirective[] {include, skip}, null);
        }



        public ProfileTypeQueryBuilder ExceptNoLocation()
        {
            return ExceptField("no_location");
        }


        public ProfileTypeQueryBuilder WithLowBattery(LowBatteryTypeQueryBuilder lowBatteryTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The alias and the two directives go to "low_battery" itself, not to the fields
            // inside the low-battery builder.
            return WithObjectField("low_battery", alias, lowBatteryTypeQueryBuilder, new GraphQlDirective[] {include, skip}, null);
        }



        public ProfileTypeQueryBuilder ExceptLowBattery()
        {
            return ExceptField("low_battery");
        }


        public ProfileTypeQueryBuilder WithBatteryHighTemperature(BatteryHighTemperatureTypeQueryBuilder batteryHighTemperatureTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // "battery_high_temperature" is a nested object like the other alarm settings, so the
            // caller must supply a builder.
            return WithObjectField("battery_high_temperature", alias, batteryHighTemperatureTypeQueryBuilder, new GraphQlDirective[] {include, skip}, null);
        }



        public ProfileTypeQueryBuilder ExceptBatteryHighTemperature()
        {
            return ExceptField("battery_high_temperature");
        }


        public ProfileTypeQueryBuilder WithNoPttIm(NoPttImTypeQueryBuilder noPttImTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The schema name "no_ptt_im" is passed as written; NoPttIm in the method and builder
            // names is only its PascalCase form.
            return WithObjectField("no_ptt_im", alias, noPttImTypeQueryBuilder, new GraphQlDirective[] {include, skip}, null);
        }



        public ProfileTypeQueryBuilder ExceptNoPttIm()
        {
            return ExceptField("no_ptt_im");
        }


        /// <summary>
        /// The method and field are named for the PIN code, while the builder type is
        /// WrongPinTypeQueryBuilder.
        /// </summary>
        public ProfileTypeQueryBuilder WithWrongPinCode(WrongPinTypeQueryBuilder wrongPinTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The parameter type WrongPinTypeQueryBuilder matches the QueryBuilderType recorded
            // for "wrong_pin_code".
            return WithObjectField("wrong_pin_code", alias, wrongPinTypeQueryBuilder, new GraphQlDirective[] {include, skip}, null);
        }



        public ProfileTypeQueryBuilder ExceptWrongPinCode()
        {
            // Removes "wrong_pin_code" by the same string used in WithWrongPinCode.
            return ExceptField("wrong_pin_code");
        }


        /// <summary>
        /// The schema field "i_am_ok_button" is read through OkButtonTypeQueryBuilder.
        /// </summary>
        public ProfileTypeQueryBuilder WithIAmOkButton(OkButtonTypeQueryBuilder okButtonTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The method name IAmOkButton keeps every word of "i_am_ok_button", while the builder
            // name drops "IAm".
            return WithObjectField("i_am_ok_button", alias, okButtonTypeQueryBuilder, new GraphQlDirective[] {include, skip}, null);
        }



        public ProfileTypeQueryBuilder ExceptIAmOkButton()
        {
            return ExceptField("i_am_ok_button");
        }


        public ProfileTypeQueryBuilder WithQrScan(QrScanTypeQueryBuilder qrScanTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // "qr_scan" and "nfc_scan" each take their own builder type, even though they sit next
            // to each other in the field list.
            return WithObjectField("qr_scan", alias, qrScanTypeQueryBuilder, new GraphQlDirective[] {include, skip}, null);
        }



        public ProfileTypeQueryBuilder ExceptQrScan()
        {
            return ExceptField("qr_scan");
        }


        public ProfileTypeQueryBuilder WithNfcScan(NfcScanTypeQueryBuilder nfcScanTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Attaches the caller's NfcScanTypeQueryBuilder under "nfc_scan", with the alias and
            // directives given here.
            return WithObjectField("nfc_scan", alias, nfcScanTypeQueryBuilder, new GraphQlDirective[] {include, skip}, null);
        }



        public ProfileTypeQueryBuilder ExceptNfcScan()
        {
            return ExceptField("nfc_scan");
        }


        /// <summary>
        /// The builder type is spelled FingerPrint while the schema field is "fingerprint_scan".
        /// </summary>
        public ProfileTypeQueryBuilder WithFingerprintScan(FingerPrintScanTypeQueryBuilder fingerPrintScanTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The parameter type must stay FingerPrintScanTypeQueryBuilder to match the type
            // recorded for "fingerprint_scan".
            return WithObjectField("fingerprint_scan", alias, fingerPrintScanTypeQueryBuilder, new GraphQlDirective[] {include, skip}, null);
        }



        public ProfileTypeQueryBuilder ExceptFingerprintScan()
        {
            // Removes "fingerprint_scan" by its lower-case schema name.
            return ExceptField("fingerprint_scan");
        }


        public ProfileTypeQueryBuilder WithIsTracking(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // "is_tracking" is the only scalar listed after the nested alarm fields, so it is
            // added with WithScalarField rather than WithObjectField.
            return WithScalarField("is_tracking", alias, directives: new GraphQlDirective[] {include, skip}, arguments: null);
        }


        public ProfileTypeQueryBuilder ExceptIsTracking()
        {
            return ExceptField("is_tracking");
        }


        /// <summary>
        /// The nested builder decides which sensor fields are returned under "sensor".
        /// </summary>
        public ProfileTypeQueryBuilder WithSensor(SensorTypeQueryBuilder sensorTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // "sensor" is the last entry in AllFieldMetadata and is selected through
            // SensorTypeQueryBuilder.
            return WithObjectField("sensor", alias, sensorTypeQueryBuilder, new GraphQlDirective[] {include, skip}, null);
        }



        public ProfileTypeQueryBuilder ExceptSensor()
        {
            // The last Except method; it removes "sensor" along with any sub-selection attached to
            // it.
            return ExceptField("sensor");
        }
    }
}
