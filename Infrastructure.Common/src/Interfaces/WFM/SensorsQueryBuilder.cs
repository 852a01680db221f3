/*
 * Builds GraphQL selection sets for ten schema types: alarm settings for battery temperature,
 * PTT/IM inactivity, wrong PIN, the OK button and QR, NFC and fingerprint scans, the fingerprint
 * value pair, sensor descriptions, and tracked-user records. Each builder subclasses the generic
 * GraphQlQueryBuilder with itself as the type argument, so every With and Except call returns the
 * concrete builder and calls chain. A builder reports its schema type through TypeName and its
 * fields through AllFields, which is backed by one static metadata array shared by all its
 * instances. With methods pass a field name, an optional alias and an include and a skip directive
 * to the base class's WithScalarField, or to WithObjectField with a child builder for nested
 * objects. Except methods pass the same name to ExceptField, and nested selections are built by
 * configuring the child builder and handing it to the parent.
 */
using GraphQL;

#pragma warning disable 1591

namespace Infrastructure.Common.Interfaces.WFM
{
    /// <summary>
    /// Builds selections on BatteryHighTemperatureType, whose four fields are all scalars, so every
    /// With method here goes through WithScalarField and none takes a child builder.
    /// </summary>
    public class BatteryHighTemperatureTypeQueryBuilder : GraphQlQueryBuilder<BatteryHighTemperatureTypeQueryBuilder>
    {
        /// <summary>
        /// The schema's type name. GraphQL names are case-sensitive, so this literal must match the
        /// schema exactly, even where it differs from the class name.
        /// </summary>
        protected override string TypeName => "BatteryHighTemperatureType";

        /// <summary>
        /// Returns the static array below through a read-only interface; no copy is made, so every
        /// instance reports the same four entries in array order.
        /// </summary>
        public override System.Collections.Generic.IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// Initialised once per class and shared by all instances. Nothing here checks these names
        /// against the literals in the With and Except methods, so a rename must touch both places.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata
            {
                // Entries that leave IsComplex unset describe plain scalar fields; only the
                // entries further down that set IsComplex describe nested objects.
                Name = "timer"
            },
            new FieldMetadata
            {
                Name = "celsius"
            },
            new FieldMetadata
            {
                Name = "number_of_repetitive_alarms"
            },
            new FieldMetadata
            {
                Name = "ignore_if_charging"
            }
        };

        /// <summary>
        /// Adds timer to the selection. A non-null alias renames the field in the response, which
        /// lets one field be requested twice under different keys; include and skip attach
        /// GraphQL's conditional directives, and either may be null.
        /// </summary>
        public BatteryHighTemperatureTypeQueryBuilder WithTimer(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The two directives are always packed into one two-element array, include first, even
            // when both are null; how null entries are treated is up to WithScalarField.
            return WithScalarField("timer", alias, new GraphQlDirective[]{ include, skip });
        }

        /// <summary>
        /// Counterpart of WithTimer. It passes the identical literal, so both methods and the
        /// metadata entry have to change together if the schema field is renamed.
        /// </summary>
        public BatteryHighTemperatureTypeQueryBuilder ExceptTimer()
        {
            return ExceptField("timer");
        }

        /// <summary>
        /// Selects celsius with the same alias and directive handling as WithTimer.
        /// </summary>
        public BatteryHighTemperatureTypeQueryBuilder WithCelsius(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("celsius", alias, new GraphQlDirective[]{ include, skip });
        }

        /// <summary>
        /// Removes celsius by the same name that WithCelsius adds.
        /// </summary>
        public BatteryHighTemperatureTypeQueryBuilder ExceptCelsius()
        {
            return ExceptField("celsius");
        }

        /// <summary>
        /// number_of_repetitive_alarms appears with this same spelling in all seven alarm-setting
        /// builders in this file. Each repeats the literal, so a schema rename has to be applied to
        /// every one of them.
        /// </summary>
        public BatteryHighTemperatureTypeQueryBuilder WithNumberOfRepetitiveAlarms(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("number_of_repetitive_alarms", alias, new GraphQlDirective[]{ include, skip });
        }

        public BatteryHighTemperatureTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
        {
            return ExceptField("number_of_repetitive_alarms");
        }

        /// <summary>
        /// Selects ignore_if_charging. Because each call returns this builder type,
        /// WithCelsius().WithIgnoreIfCharging("charging") asks for celsius, plus ignore_if_charging
        /// under the response key charging.
        /// </summary>
        public BatteryHighTemperatureTypeQueryBuilder WithIgnoreIfCharging(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("ignore_if_charging", alias, new GraphQlDirective[]{ include, skip });
        }

        /// <summary>
        /// Last pair of this class; the four metadata entries map one for one onto the four
        /// With/Except pairs above.
        /// </summary>
        public BatteryHighTemperatureTypeQueryBuilder ExceptIgnoreIfCharging()
        {
            return ExceptField("ignore_if_charging");
        }
    }

    /// <summary>
    /// Builds selections on the schema type NoPTT_IMType. Its three fields are scalars, and it
    /// shares timer and number_of_repetitive_alarms with the other alarm builders.
    /// </summary>
    public class NoPttImTypeQueryBuilder : GraphQlQueryBuilder<NoPttImTypeQueryBuilder>
    {
        /// <summary>
        /// The schema name keeps an underscore and upper-case letters that the class name drops, so
        /// the name cannot be derived from the class and is spelled out here.
        /// </summary>
        protected override string TypeName => "NoPTT_IMType";

        public override System.Collections.Generic.IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// Three entries, matching the three With/Except pairs below.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata
            {
                Name = "timer"
            },
            new FieldMetadata
            {
                Name = "min_ptt_burst_length"
            },
            new FieldMetadata
            {
                Name = "number_of_repetitive_alarms"
            }
        };

        /// <summary>
        /// Same literal and handling as the timer methods of the other alarm builders, but it
        /// returns NoPttImTypeQueryBuilder, so chaining stays on this type.
        /// </summary>
        public NoPttImTypeQueryBuilder WithTimer(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("timer", alias, new GraphQlDirective[]{ include, skip });
        }

        public NoPttImTypeQueryBuilder ExceptTimer()
        {
            return ExceptField("timer");
        }

        /// <summary>
        /// Selects min_ptt_burst_length, the one field this type does not share with the other
        /// alarm builders.
        /// </summary>
        public NoPttImTypeQueryBuilder WithMinPttBurstLength(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("min_ptt_burst_length", alias, new GraphQlDirective[]{ include, skip });
        }

        /// <summary>
        /// Removes min_ptt_burst_length by the literal that WithMinPttBurstLength uses.
        /// </summary>
        public NoPttImTypeQueryBuilder ExceptMinPttBurstLength()
        {
            return ExceptField("min_ptt_burst_length");
        }

        /// <summary>
        /// An alias here is useful when one query selects this field from several alarm types whose
        /// results are merged under a single parent.
        /// </summary>
        public NoPttImTypeQueryBuilder WithNumberOfRepetitiveAlarms(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("number_of_repetitive_alarms", alias, new GraphQlDirective[]{ include, skip });
        }

        public NoPttImTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
        {
            return ExceptField("number_of_repetitive_alarms");
        }
    }

    /// <summary>
    /// Builds selections on WrongPinType, which has four scalar fields: timer,
    /// number_of_repetitive_alarms, pin_code and attempts.
    /// </summary>
    public class WrongPinTypeQueryBuilder : GraphQlQueryBuilder<WrongPinTypeQueryBuilder>
    {
        protected override string TypeName => "WrongPinType";

        public override System.Collections.Generic.IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// The order of these entries is the order AllFields reports. It does not depend on the
        /// order in which With methods are called.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata
            {
                Name = "timer"
            },
            new FieldMetadata
            {
                Name = "number_of_repetitive_alarms"
            },
            new FieldMetadata
            {
                Name = "pin_code"
            },
            new FieldMetadata
            {
                Name = "attempts"
            }
        };

        /// <summary>
        /// Selects timer. A null alias keeps the schema name as the response key.
        /// </summary>
        public WrongPinTypeQueryBuilder WithTimer(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("timer", alias, new GraphQlDirective[]{ include, skip });
        }

        public WrongPinTypeQueryBuilder ExceptTimer()
        {
            return ExceptField("timer");
        }

        /// <summary>
        /// Passing a non-null include together with a non-null skip puts both directives on the
        /// field, and GraphQL then requests it only when include is true and skip is false.
        /// </summary>
        public WrongPinTypeQueryBuilder WithNumberOfRepetitiveAlarms(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("number_of_repetitive_alarms", alias, new GraphQlDirective[]{ include, skip });
        }

        public WrongPinTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
        {
            return ExceptField("number_of_repetitive_alarms");
        }

        /// <summary>
        /// Selects pin_code as a scalar, declared here without a child builder.
        /// </summary>
        public WrongPinTypeQueryBuilder WithPinCode(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("pin_code", alias, new GraphQlDirective[]{ include, skip });
        }

        /// <summary>
        /// Removes pin_code; uses the same literal as WithPinCode and the metadata entry.
        /// </summary>
        public WrongPinTypeQueryBuilder ExceptPinCode()
        {
            return ExceptField("pin_code");
        }

        /// <summary>
        /// attempts also appears on the three scan builders below, and each of them declares it as
        /// a scalar.
        /// </summary>
        public WrongPinTypeQueryBuilder WithAttempts(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("attempts", alias, new GraphQlDirective[]{ include, skip });
        }

        /// <summary>
        /// Removes attempts from this builder only; the scan builders have their own
        /// ExceptAttempts.
        /// </summary>
        public WrongPinTypeQueryBuilder ExceptAttempts()
        {
            return ExceptField("attempts");
        }
    }

    /// <summary>
    /// Builds selections on OkButtonType, the smallest alarm builder, with only timer and
    /// number_of_repetitive_alarms.
    /// </summary>
    public class OkButtonTypeQueryBuilder : GraphQlQueryBuilder<OkButtonTypeQueryBuilder>
    {
        protected override string TypeName => "OkButtonType";

        public override System.Collections.Generic.IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// Two scalar entries. Adding a schema field to this type means adding an entry here and a
        /// matching With/Except pair.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata
            {
                Name = "timer"
            },
            new FieldMetadata
            {
                Name = "number_of_repetitive_alarms"
            }
        };

        /// <summary>
        /// Selects timer; the returned OkButtonTypeQueryBuilder lets WithNumberOfRepetitiveAlarms
        /// be chained straight after.
        /// </summary>
        public OkButtonTypeQueryBuilder WithTimer(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("timer", alias, new GraphQlDirective[]{ include, skip });
        }

        public OkButtonTypeQueryBuilder ExceptTimer()
        {
            return ExceptField("timer");
        }

        public OkButtonTypeQueryBuilder WithNumberOfRepetitiveAlarms(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("number_of_repetitive_alarms", alias, new GraphQlDirective[]{ include, skip });
        }

        /// <summary>
        /// Removes number_of_repetitive_alarms by the same literal that
        /// WithNumberOfRepetitiveAlarms uses.
        /// </summary>
        public OkButtonTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
        {
            return ExceptField("number_of_repetitive_alarms");
        }
    }

    /// <summary>
    /// Builds selections on QRScanType. Three of its fields are scalars, while values is a nested
    /// object whose sub-fields come from a QrDetailOutPairQueryBuilder.
    /// </summary>
    public class QrScanTypeQueryBuilder : GraphQlQueryBuilder<QrScanTypeQueryBuilder>
    {
        protected override string TypeName => "QRScanType";

        public override System.Collections.Generic.IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// The values entry sets IsComplex and names its child builder type, so the metadata
        /// records how that field is expanded. The other three entries are plain scalars.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata
            {
                Name = "timer"
            },
            new FieldMetadata
            {
                Name = "number_of_repetitive_alarms"
            },
            new FieldMetadata
            {
                Name = "values",
                IsComplex = true,
                QueryBuilderType = typeof(QrDetailOutPairQueryBuilder)
            },
            new FieldMetadata
            {
                Name = "attempts"
            }
        };

        /// <summary>
        /// Scalar selection of timer, the same as on the other alarm builders.
        /// </summary>
        public QrScanTypeQueryBuilder WithTimer(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("timer", alias, new GraphQlDirective[]{ include, skip });
        }

        public QrScanTypeQueryBuilder ExceptTimer()
        {
            return ExceptField("timer");
        }

        public QrScanTypeQueryBuilder WithNumberOfRepetitiveAlarms(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("number_of_repetitive_alarms", alias, new GraphQlDirective[]{ include, skip });
        }

        public QrScanTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
        {
            return ExceptField("number_of_repetitive_alarms");
        }

        /// <summary>
        /// Unlike the scalar With methods, this one requires a child builder as its first argument.
        /// It is passed to WithObjectField as the source of the sub-selection that an object field
        /// such as values needs in GraphQL; alias and directives apply to values itself, not to its
        /// sub-fields.
        /// </summary>
        public QrScanTypeQueryBuilder WithValues(QrDetailOutPairQueryBuilder qrDetailOutPairQueryBuilder, 
                                                 string alias = null, 
                                                 IncludeDirective include = null, 
                                                 SkipDirective skip = null)
        {
            // The child builder goes between the alias and the directive array, which is the
            // argument order WithObjectField takes here.
            return WithObjectField("values", alias, qrDetailOutPairQueryBuilder, new GraphQlDirective[]{ include, skip });
        }

        /// <summary>
        /// Removes values by name alone; removing a nested field needs no child builder.
        /// </summary>
        public QrScanTypeQueryBuilder ExceptValues()
        {
            return ExceptField("values");
        }

        /// <summary>
        /// Selects attempts as a scalar, next to the nested values field.
        /// </summary>
        public QrScanTypeQueryBuilder WithAttempts(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("attempts", alias, new GraphQlDirective[]{ include, skip });
        }

        public QrScanTypeQueryBuilder ExceptAttempts()
        {
            return ExceptField("attempts");
        }
    }

    /// <summary>
    /// Builds selections on NFCScanType. It has the same four fields as QRScanType, but values is
    /// expanded with an NfcDetailOutputPairQueryBuilder.
    /// </summary>
    public class NfcScanTypeQueryBuilder : GraphQlQueryBuilder<NfcScanTypeQueryBuilder>
    {
        protected override string TypeName => "NFCScanType";

        public override System.Collections.Generic.IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// Same layout as the QR metadata; only the child builder type on values differs.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata
            {
                Name = "timer"
            },
            new FieldMetadata
            {
                Name = "number_of_repetitive_alarms"
            },
            new FieldMetadata
            {
                Name = "values",
                IsComplex = true,
                QueryBuilderType = typeof(NfcDetailOutputPairQueryBuilder)
            },
            new FieldMetadata
            {
                Name = "attempts"
            }
        };

        /// <summary>
        /// Scalar selection of timer; returns NfcScanTypeQueryBuilder for chaining.
        /// </summary>
        public NfcScanTypeQueryBuilder WithTimer(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("timer", alias, new GraphQlDirective[]{ include, skip });
        }

        public NfcScanTypeQueryBuilder ExceptTimer()
        {
            return ExceptField("timer");
        }

        public NfcScanTypeQueryBuilder WithNumberOfRepetitiveAlarms(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("number_of_repetitive_alarms", alias, new GraphQlDirective[]{ include, skip });
        }

        public NfcScanTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
        {
            return ExceptField("number_of_repetitive_alarms");
        }

        /// <summary>
        /// The parameter type is fixed to NfcDetailOutputPairQueryBuilder, so handing in a QR or
        /// fingerprint child builder is rejected at compile time.
        /// </summary>
        public NfcScanTypeQueryBuilder WithValues(NfcDetailOutputPairQueryBuilder nfcDetailOutputPairQueryBuilder, 
                                                  string alias = null, 
                                                  IncludeDirective include = null, 
                                                  SkipDirective skip = null)
        {
            return WithObjectField("values", alias, nfcDetailOutputPairQueryBuilder, new GraphQlDirective[]{ include, skip });
        }

        /// <summary>
        /// Removes values by name; it needs no child builder.
        /// </summary>
        public NfcScanTypeQueryBuilder ExceptValues()
        {
            return ExceptField("values");
        }

        /// <summary>
        /// Selects attempts as a scalar.
        /// </summary>
        public NfcScanTypeQueryBuilder WithAttempts(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("attempts", alias, new GraphQlDirective[]{ include, skip });
        }

        public NfcScanTypeQueryBuilder ExceptAttempts()
        {
            return ExceptField("attempts");
        }
    }

    /// <summary>
    /// Builds selections on FingerPrintScanType. Its values field is expanded with
    /// FingerPrintDetailOutputPairQueryBuilder, the one child builder that is also defined in this
    /// file.
    /// </summary>
    public class FingerPrintScanTypeQueryBuilder : GraphQlQueryBuilder<FingerPrintScanTypeQueryBuilder>
    {
        protected override string TypeName => "FingerPrintScanType";

        public override System.Collections.Generic.IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// The values entry points at FingerPrintDetailOutputPairQueryBuilder, whose own two fields
        /// are listed further down.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata
            {
                Name = "timer"
            },
            new FieldMetadata
            {
                Name = "number_of_repetitive_alarms"
            },
            new FieldMetadata
            {
                Name = "values",
                IsComplex = true,
                QueryBuilderType = typeof(FingerPrintDetailOutputPairQueryBuilder)
            },
            new FieldMetadata
            {
                Name = "attempts"
            }
        };

        /// <summary>
        /// Scalar selection of timer, the same as on the QR and NFC builders.
        /// </summary>
        public FingerPrintScanTypeQueryBuilder WithTimer(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("timer", alias, new GraphQlDirective[]{ include, skip });
        }

        public FingerPrintScanTypeQueryBuilder ExceptTimer()
        {
            return ExceptField("timer");
        }

        public FingerPrintScanTypeQueryBuilder WithNumberOfRepetitiveAlarms(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("number_of_repetitive_alarms", alias, new GraphQlDirective[]{ include, skip });
        }

        public FingerPrintScanTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
        {
            return ExceptField("number_of_repetitive_alarms");
        }

        /// <summary>
        /// Takes a configured FingerPrintDetailOutputPairQueryBuilder. For example, new
        /// FingerPrintDetailOutputPairQueryBuilder().WithStatus() passed here asks for values with
        /// only its Status sub-field.
        /// </summary>
        public FingerPrintScanTypeQueryBuilder WithValues(FingerPrintDetailOutputPairQueryBuilder fingerPrintDetailOutputPairQueryBuilder, 
                                                          string alias = null, 
                                                          IncludeDirective include = null, 
                                                          SkipDirective skip = null)
        {
            return WithObjectField("values", alias, fingerPrintDetailOutputPairQueryBuilder, new GraphQlDirective[]{ include, skip });
        }

        public FingerPrintScanTypeQueryBuilder ExceptValues()
        {
            return ExceptField("values");
        }

        /// <summary>
        /// Selects attempts as a scalar.
        /// </summary>
        public FingerPrintScanTypeQueryBuilder WithAttempts(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("attempts", alias, new GraphQlDirective[]{ include, skip });
        }

        public FingerPrintScanTypeQueryBuilder ExceptAttempts()
        {
            return ExceptField("attempts");
        }
    }

    /// <summary>
    /// Builds the sub-selection for the values field of FingerPrintScanType from two scalar fields,
    /// Status and value. An instance is set up with its fields and then passed to
    /// FingerPrintScanTypeQueryBuilder.WithValues.
    /// </summary>
    public class FingerPrintDetailOutputPairQueryBuilder : GraphQlQueryBuilder<FingerPrintDetailOutputPairQueryBuilder>
    {
        protected override string TypeName => "FingerPrintDetailOutputPair";

        public override System.Collections.Generic.IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata
            {
                // Status is capitalised while value is not. Both literals follow the schema
                // spelling, and since GraphQL field names are case-sensitive, WithStatus must send
                // exactly Status.
                Name = "Status"
            },
            new FieldMetadata
            {
                Name = "value"
            }
        };

        /// <summary>
        /// The method name and the field literal happen to share capitalisation here; the literal
        /// is what reaches the query.
        /// </summary>
        public FingerPrintDetailOutputPairQueryBuilder WithStatus(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("Status", alias, new GraphQlDirective[]{ include, skip });
        }

        public FingerPrintDetailOutputPairQueryBuilder ExceptStatus()
        {
            return ExceptField("Status");
        }

        /// <summary>
        /// Selects the lower-case value field; WithStatus and WithValue can be chained to request
        /// both.
        /// </summary>
        public FingerPrintDetailOutputPairQueryBuilder WithValue(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("value", alias, new GraphQlDirective[]{ include, skip });
        }

        public FingerPrintDetailOutputPairQueryBuilder ExceptValue()
        {
            return ExceptField("value");
        }
    }

    /// <summary>
    /// Builds selections on SensorType, whose ten fields are all scalars, so none of its With
    /// methods takes a child builder.
    /// </summary>
    public class SensorTypeQueryBuilder : GraphQlQueryBuilder<SensorTypeQueryBuilder>
    {
        protected override string TypeName => "SensorType";

        public override System.Collections.Generic.IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// Ten entries in schema spelling, each paired with one With and one Except method below.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata
            {
                // Most names are snake_case, but isWakeUpSensor is camelCase; each literal copies
                // the schema spelling rather than following a single convention.
                Name = "name"
            },
            new FieldMetadata
            {
                Name = "vendor"
            },
            new FieldMetadata
            {
                Name = "power"
            },
            new FieldMetadata
            {
                Name = "resolution"
            },
            new FieldMetadata
            {
                Name = "max_range"
            },
            new FieldMetadata
            {
                Name = "min_delay"
            },
            new FieldMetadata
            {
                Name = "type"
            },
            new FieldMetadata
            {
                Name = "max_delay"
            },
            new FieldMetadata
            {
                Name = "reporting_mode"
            },
            new FieldMetadata
            {
                Name = "isWakeUpSensor"
            }
        };

        /// <summary>
        /// Selects name; an alias lets it be renamed in the response where another selected field
        /// already uses that key.
        /// </summary>
        public SensorTypeQueryBuilder WithName(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("name", alias, new GraphQlDirective[]{ include, skip });
        }

        public SensorTypeQueryBuilder ExceptName()
        {
            return ExceptField("name");
        }

        public SensorTypeQueryBuilder WithVendor(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("vendor", alias, new GraphQlDirective[]{ include, skip });
        }

        public SensorTypeQueryBuilder ExceptVendor()
        {
            return ExceptField("vendor");
        }

        public SensorTypeQueryBuilder WithPower(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("power", alias, new GraphQlDirective[]{ include, skip });
        }

        public SensorTypeQueryBuilder ExceptPower()
        {
            return ExceptField("power");
        }

        public SensorTypeQueryBuilder WithResolution(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("resolution", alias, new GraphQlDirective[]{ include, skip });
        }

        public SensorTypeQueryBuilder ExceptResolution()
        {
            return ExceptField("resolution");
        }

        /// <summary>
        /// Selects max_range. The C# method name drops the underscore, and only the literal keeps
        /// the schema form.
        /// </summary>
        public SensorTypeQueryBuilder WithMaxRange(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("max_range", alias, new GraphQlDirective[]{ include, skip });
        }

        public SensorTypeQueryBuilder ExceptMaxRange()
        {
            return ExceptField("max_range");
        }

        /// <summary>
        /// min_delay and max_delay are separate schema fields with separate method pairs, and
        /// selecting one does not select the other.
        /// </summary>
        public SensorTypeQueryBuilder WithMinDelay(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("min_delay", alias, new GraphQlDirective[]{ include, skip });
        }

        public SensorTypeQueryBuilder ExceptMinDelay()
        {
            return ExceptField("min_delay");
        }

        /// <summary>
        /// Selects the schema field named type. This is unrelated to the TypeName property, which
        /// names SensorType itself.
        /// </summary>
        public SensorTypeQueryBuilder WithType(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("type", alias, new GraphQlDirective[]{ include, skip });
        }

        public SensorTypeQueryBuilder ExceptType()
        {
            return ExceptField("type");
        }

        public SensorTypeQueryBuilder WithMaxDelay(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("max_delay", alias, new GraphQlDirective[]{ include, skip });
        }

        public SensorTypeQueryBuilder ExceptMaxDelay()
        {
            return ExceptField("max_delay");
        }

        /// <summary>
        /// Selects reporting_mode as a scalar.
        /// </summary>
        public SensorTypeQueryBuilder WithReportingMode(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("reporting_mode", alias, new GraphQlDirective[]{ include, skip });
        }

        public SensorTypeQueryBuilder ExceptReportingMode()
        {
            return ExceptField("reporting_mode");
        }

        /// <summary>
        /// Sends isWakeUpSensor in camelCase. The method name capitalises the first letter, but the
        /// literal must not.
        /// </summary>
        public SensorTypeQueryBuilder WithIsWakeUpSensor(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("isWakeUpSensor", alias, new GraphQlDirective[]{ include, skip });
        }

        public SensorTypeQueryBuilder ExceptIsWakeUpSensor()
        {
            return ExceptField("isWakeUpSensor");
        }
    }

    /// <summary>
    /// Builds selections on LWTrackingDataType, the largest builder here with twenty fields:
    /// identifiers and timestamps, a nested user object, and a run of scalar settings.
    /// </summary>
    public class LwTrackingDataTypeQueryBuilder : GraphQlQueryBuilder<LwTrackingDataTypeQueryBuilder>
    {
        protected override string TypeName => "LWTrackingDataType";

        public override System.Collections.Generic.IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// user is the only entry that names a child builder type, so WithUser is the only method
        /// in this class that takes a nested builder.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata
            {
                Name = "_id",
                IsComplex = true
            },
            new FieldMetadata
            {
                Name = "user_id"
            },
            new FieldMetadata
            {
                Name = "user",
                IsComplex = true,
                QueryBuilderType = typeof(WfmUserTypeQueryBuilder)
            },
            new FieldMetadata
            {
                Name = "org_id"
            },
            new FieldMetadata
            {
                Name = "createdAt"
            },
            new FieldMetadata
            {
                Name = "updatedAt"
            },
            new FieldMetadata
            {
                Name = "movement_sensitivity"
            },
            new FieldMetadata
            {
                Name = "no_movement_time"
            },
            new FieldMetadata
            {
                Name = "high_speed_value"
            },
            new FieldMetadata
            {
                Name = "off_line_time"
            },
            new FieldMetadata
            {
                Name = "no_location_time"
            },
            new FieldMetadata
            {
                Name = "low_battery_percentage"
            },
            new FieldMetadata
            {
                Name = "battery_temperature"
            },
            new FieldMetadata
            {
                Name = "no_ptt_im_time"
            },
            new FieldMetadata
            {
                Name = "i_am_ok_button_time"
            },
            new FieldMetadata
            {
                Name = "pin_code"
            },
            new FieldMetadata
            {
                Name = "qr_scan"
            },
            new FieldMetadata
            {
                Name = "nfc_scan"
            },
            new FieldMetadata
            {
                Name = "fingerprint_scan"
            },
            new FieldMetadata
            {
                Name = "timestamp"
            }
        };

        /// <summary>
        /// Maps to the schema field _id; the leading underscore exists only in the literal, not in
        /// the method name.
        /// </summary>
        public LwTrackingDataTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("_id", alias, new GraphQlDirective[]{ include, skip });
        }

        public LwTrackingDataTypeQueryBuilder ExceptId()
        {
            return ExceptField("_id");
        }

        /// <summary>
        /// user_id and user are separate fields. user_id is a scalar, user is the nested object,
        /// and both can be selected in one query.
        /// </summary>
        public LwTrackingDataTypeQueryBuilder WithUserId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("user_id", alias, new GraphQlDirective[]{ include, skip });
        }

        public LwTrackingDataTypeQueryBuilder ExceptUserId()
        {
            return ExceptField("user_id");
        }

        /// <summary>
        /// Requires a WfmUserTypeQueryBuilder that chooses which user sub-fields are fetched; alias
        /// and directives apply to the user field as a whole.
        /// </summary>
        public LwTrackingDataTypeQueryBuilder WithUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, 
                                                       string alias = null, 
                                                       IncludeDirective include = null, 
                                                       SkipDirective skip = null)
        {
            return WithObjectField("user", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[]{ include, skip });
        }

        /// <summary>
        /// Removes user by name; no child builder is needed to drop it.
        /// </summary>
        public LwTrackingDataTypeQueryBuilder ExceptUser()
        {
            return ExceptField("user");
        }

        /// <summary>
        /// Selects org_id as a scalar.
        /// </summary>
        public LwTrackingDataTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("org_id", alias, new GraphQlDirective[]{ include, skip });
        }

        public LwTrackingDataTypeQueryBuilder ExceptOrgId()
        {
            return ExceptField("org_id");
        }

        /// <summary>
        /// createdAt and updatedAt are camelCase, while the neighbouring fields are snake_case; the
        /// literals keep the schema spelling.
        /// </summary>
        public LwTrackingDataTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("createdAt", alias, new GraphQlDirective[]{ include, skip });
        }

        public LwTrackingDataTypeQueryBuilder ExceptCreatedAt()
        {
            return ExceptField("createdAt");
        }

        public LwTrackingDataTypeQueryBuilder WithUpdatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("updatedAt", alias, new GraphQlDirective[]{ include, skip });
        }

        public LwTrackingDataTypeQueryBuilder ExceptUpdatedAt()
        {
            return ExceptField("updatedAt");
        }

        /// <summary>
        /// Selects movement_sensitivity, the first of the scalar settings that run through
        /// fingerprint_scan.
        /// </summary>
        public LwTrackingDataTypeQueryBuilder WithMovementSensitivity(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("movement_sensitivity", alias, new GraphQlDirective[]{ include, skip });
        }

        public LwTrackingDataTypeQueryBuilder ExceptMovementSensitivity()
        {
            return ExceptField("movement_sensitivity");
        }

        public LwTrackingDataTypeQueryBuilder WithNoMovementTime(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("no_movement_time", alias, new GraphQlDirective[]{ include, skip });
        }

        public LwTrackingDataTypeQueryBuilder ExceptNoMovementTime()
        {
            return ExceptField("no_movement_time");
        }

        public LwTrackingDataTypeQueryBuilder WithHighSpeedValue(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("high_speed_value", alias, new GraphQlDirective[]{ include, skip });
        }

        public LwTrackingDataTypeQueryBuilder ExceptHighSpeedValue()
        {
            return ExceptField("high_speed_value");
        }

        public LwTrackingDataTypeQueryBuilder WithOffLineTime(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("off_line_time", alias, new GraphQlDirective[]{ include, skip });
        }

        public LwTrackingDataTypeQueryBuilder ExceptOffLineTime()
        {
            return ExceptField("off_line_time");
        }

        public LwTrackingDataTypeQueryBuilder WithNoLocationTime(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("no_location_time", alias, new GraphQlDirective[]{ include, skip });
        }

        public LwTrackingDataTypeQueryBuilder ExceptNoLocationTime()
        {
            return ExceptField("no_location_time");
        }

        /// <summary>
        /// Selects low_battery_percentage as a scalar.
        /// </summary>
        public LwTrackingDataTypeQueryBuilder WithLowBatteryPercentage(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("low_battery_percentage", alias, new GraphQlDirective[]{ include, skip });
        }

        public LwTrackingDataTypeQueryBuilder ExceptLowBatteryPercentage()
        {
            return ExceptField("low_battery_percentage");
        }

        /// <summary>
        /// battery_temperature is a single scalar here, separate from the
        /// BatteryHighTemperatureType builder above.
        /// </summary>
        public LwTrackingDataTypeQueryBuilder WithBatteryTemperature(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("battery_temperature", alias, new GraphQlDirective[]{ include, skip });
        }

        public LwTrackingDataTypeQueryBuilder ExceptBatteryTemperature()
        {
            return ExceptField("battery_temperature");
        }

        public LwTrackingDataTypeQueryBuilder WithNoPttImTime(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("no_ptt_im_time", alias, new GraphQlDirective[]{ include, skip });
        }

        public LwTrackingDataTypeQueryBuilder ExceptNoPttImTime()
        {
            return ExceptField("no_ptt_im_time");
        }

        /// <summary>
        /// Selects i_am_ok_button_time; the method name turns each snake_case part into a
        /// capitalised word, giving IAmOk.
        /// </summary>
        public LwTrackingDataTypeQueryBuilder WithIAmOkButtonTime(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("i_am_ok_button_time", alias, new GraphQlDirective[]{ include, skip });
        }

        public LwTrackingDataTypeQueryBuilder ExceptIAmOkButtonTime()
        {
            return ExceptField("i_am_ok_button_time");
        }

        public LwTrackingDataTypeQueryBuilder WithPinCode(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("pin_code", alias, new GraphQlDirective[]{ include, skip });
        }

        public LwTrackingDataTypeQueryBuilder ExceptPinCode()
        {
            return ExceptField("pin_code");
        }

        /// <summary>
        /// qr_scan, nfc_scan and fingerprint_scan are declared scalar on this type and selected
        /// through WithScalarField, so none of the scan builders above is used for them.
        /// </summary>
        public LwTrackingDataTypeQueryBuilder WithQrScan(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("qr_scan", alias, new GraphQlDirective[]{ include, skip });
        }

        public LwTrackingDataTypeQueryBuilder ExceptQrScan()
        {
            return ExceptField("qr_scan");
        }

        public LwTrackingDataTypeQueryBuilder WithNfcScan(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("nfc_scan", alias, new GraphQlDirective[]{ include, skip });
        }

        public LwTrackingDataTypeQueryBuilder ExceptNfcScan()
        {
            return ExceptField("nfc_scan");
        }

        public LwTrackingDataTypeQueryBuilder WithFingerprintScan(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("fingerprint_scan", alias, new GraphQlDirective[]{ include, skip });
        }

        public LwTrackingDataTypeQueryBuilder ExceptFingerprintScan()
        {
            return ExceptField("fingerprint_scan");
        }

        /// <summary>
        /// timestamp is distinct from createdAt and updatedAt, and each has its own method pair.
        /// </summary>
        public LwTrackingDataTypeQueryBuilder WithTimestamp(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("timestamp", alias, new GraphQlDirective[]{ include, skip });
        }

        /// <summary>
        /// Last pair. The metadata has twenty entries and the class has twenty With/Except pairs,
        /// so each name has exactly one of each.
        /// </summary>
        public LwTrackingDataTypeQueryBuilder ExceptTimestamp()
        {
            return ExceptField("timestamp");
        }
    }
}

#pragma warning restore 1591
