/*
 * Describes the fields of the server's "eventType" type for the GraphQL query builder base class
 * and lets callers choose among them. The static AllFieldMetadata table lists 25 field names. Each
 * field has a With method that calls WithScalarField (WithObjectField for "actions") and an Except
 * method that calls ExceptField with the same name string. Every method returns this builder, so
 * selections chain, and LwAppSchemaQueryBuilder.WithEvents takes an instance of it to shape its
 * "events" root field. The name strings, not the C# method names, are what must match the schema.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;

namespace Infrastructure.Common.Interfaces.LW
{
    /// <summary>
    /// Query builder for the "eventType" schema type; scalar fields use WithScalarField and the
    /// nested "actions" object uses WithObjectField with its own builder.
    /// </summary>
    public class EventTypeQueryBuilder : GraphQlQueryBuilder<EventTypeQueryBuilder>
    {
        // ReSharper disable once MemberHidesStaticFromOuterClass
        private static readonly FieldMetadata[] AllFieldMetadata = new[]
        {
            new FieldMetadata
            {
                // "_id" is flagged IsComplex here, yet WithId selects it as a scalar with no
                // sub-builder; keep both entries consistent with the schema if it changes.
                Name = "_id",
                IsComplex = true,
            },
            new FieldMetadata
            {
                Name = "sos_id",
            },
            new FieldMetadata
            {
                Name = "user_id",
            },
            new FieldMetadata
            {
                Name = "name",
            },
            new FieldMetadata
            {
                Name = "org_id",
            },
            new FieldMetadata
            {
                Name = "createdAt",
            },
            new FieldMetadata
            {
                Name = "updatedAt",
            },
            new FieldMetadata
            {
                Name = "movement_sensitivity",
            },
            new FieldMetadata
            {
                Name = "no_movement_time",
            },
            new FieldMetadata
            {
                Name = "high_speed_value",
            },
            new FieldMetadata
            {
                Name = "off_line_time",
            },
            new FieldMetadata
            {
                Name = "no_location_time",
            },
            new FieldMetadata
            {
                Name = "low_battery_percentage",
            },
            new FieldMetadata
            {
                Name = "battery_temperature",
            },
            new FieldMetadata
            {
                Name = "no_ptt_im_time",
            },
            new FieldMetadata
            {
                Name = "i_am_ok_button_time",
            },
            new FieldMetadata
            {
                Name = "pin_code",
            },
            new FieldMetadata
            {
                Name = "qr_scan",
            },
            new FieldMetadata
            {
                Name = "nfc_scan",
            },
            new FieldMetadata
            {
                Name = "fingerprint_scan",
            },
            new FieldMetadata
            {
                Name = "timestamp",
            },
            new FieldMetadata
            {
                Name = "EventEnum",
            },
            new FieldMetadata
            {
                Name = "event_Remakrs",
            },
            new FieldMetadata
            {
                Name = "isOpenEvent",
            },
            new FieldMetadata
            {
                Name = "actions",
                IsComplex = true,
                QueryBuilderType = typeof(ActionsTypeQueryBuilder),
            },
        };

        /// <summary>
        /// The type name starts with a lowercase letter; it must match the schema exactly, so do
        /// not capitalise it to fit the other builders.
        /// </summary>
        protected override string TypeName { get; } = "eventType";

        // ReSharper disable once RedundantOverriddenMember
        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        /// <summary>
        /// WithId drops the leading underscore from "_id" only in the C# name; the query still
        /// selects "_id".
        /// </summary>
        public EventTypeQueryBuilder WithId(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // The include and skip directives always travel as a two-element array in that order;
            // either slot holds null when the caller passes none, and alias stays null unless
            // given.
            return WithScalarField("_id", alias, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Excludes by the same "_id" string, underscore kept, that WithId selects; each
        /// With/Except pair in this class shares one literal, so a rename must change both.
        /// </summary>
        public EventTypeQueryBuilder ExceptId()
        {
            return ExceptField("_id");
        }

        public EventTypeQueryBuilder WithSosId(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // The snake_case literal "sos_id" is the schema name; WithSosId is only its PascalCase
            // rendering, and only the literal is passed on to the base class.
            return WithScalarField("sos_id", alias, new GraphQlDirective[] { include, skip });
        }

        public EventTypeQueryBuilder ExceptSosId()
        {
            // Except methods take no alias or directives; they pass only the field name to
            // ExceptField.
            return ExceptField("sos_id");
        }

        public EventTypeQueryBuilder WithUserId(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // Same pattern as WithSosId: "user_id" becomes WithUserId, and the literal here must
            // also appear as a Name in AllFieldMetadata, as every field string in this class does.
            return WithScalarField("user_id", alias, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Except methods return the builder too, so one chain may mix selections and exclusions,
        /// for example WithName() followed by ExceptUserId().
        /// </summary>
        public EventTypeQueryBuilder ExceptUserId()
        {
            return ExceptField("user_id");
        }

        public EventTypeQueryBuilder WithName(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // The field is plain lowercase "name"; choosing it with an alias, such as "eventName",
            // passes that alias alongside the unchanged field name.
            return WithScalarField("name", alias, new GraphQlDirective[] { include, skip });
        }

        public EventTypeQueryBuilder ExceptName()
        {
            return ExceptField("name");
        }

        public EventTypeQueryBuilder WithOrgId(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // Passes "org_id" with the caller's alias and directives; with all defaults that is a
            // null alias and an array holding two nulls.
            return WithScalarField("org_id", alias, new GraphQlDirective[] { include, skip });
        }

        public EventTypeQueryBuilder ExceptOrgId()
        {
            return ExceptField("org_id");
        }

        public EventTypeQueryBuilder WithCreatedAt(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // "createdAt" and "updatedAt" are camelCase in the schema, unlike the snake_case
            // fields that follow, so these literals keep that case.
            return WithScalarField("createdAt", alias, new GraphQlDirective[] { include, skip });
        }

        public EventTypeQueryBuilder ExceptCreatedAt()
        {
            return ExceptField("createdAt");
        }

        /// <summary>
        /// Pairs with WithCreatedAt: both are camelCase literals selected as scalars.
        /// </summary>
        public EventTypeQueryBuilder WithUpdatedAt(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("updatedAt", alias, new GraphQlDirective[] { include, skip });
        }

        public EventTypeQueryBuilder ExceptUpdatedAt()
        {
            // Removes "updatedAt"; ExceptCreatedAt is a separate method, so each camelCase field
            // is dropped on its own.
            return ExceptField("updatedAt");
        }

        public EventTypeQueryBuilder WithMovementSensitivity(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // The fields from here through "i_am_ok_button_time" are all selected as scalars; none
            // of them has a sub-builder in AllFieldMetadata.
            return WithScalarField("movement_sensitivity", alias, new GraphQlDirective[] { include, skip });
        }

        public EventTypeQueryBuilder ExceptMovementSensitivity()
        {
            return ExceptField("movement_sensitivity");
        }

        public EventTypeQueryBuilder WithNoMovementTime(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // "no_movement_time", like the other fields ending in _time, is a scalar; its value is
            // not interpreted here.
            return WithScalarField("no_movement_time", alias, new GraphQlDirective[] { include, skip });
        }

        public EventTypeQueryBuilder ExceptNoMovementTime()
        {
            return ExceptField("no_movement_time");
        }

        public EventTypeQueryBuilder WithHighSpeedValue(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // "high_speed_value" ends in _value rather than _time but is handled the same way, as
            // a scalar passed by its literal name.
            return WithScalarField("high_speed_value", alias, new GraphQlDirective[] { include, skip });
        }

        public EventTypeQueryBuilder ExceptHighSpeedValue()
        {
            // Removes "high_speed_value" by the same literal as WithHighSpeedValue.
            return ExceptField("high_speed_value");
        }

        public EventTypeQueryBuilder WithOffLineTime(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // The C# name splits "off_line" into OffLine, so WithOffLineTime maps to
            // "off_line_time", not to an "offline_time" field.
            return WithScalarField("off_line_time", alias, new GraphQlDirective[] { include, skip });
        }

        public EventTypeQueryBuilder ExceptOffLineTime()
        {
            // Removes "off_line_time" with the same three-part literal WithOffLineTime uses.
            return ExceptField("off_line_time");
        }

        public EventTypeQueryBuilder WithNoLocationTime(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("no_location_time", alias, new GraphQlDirective[] { include, skip });
        }

        public EventTypeQueryBuilder ExceptNoLocationTime()
        {
            return ExceptField("no_location_time");
        }

        public EventTypeQueryBuilder WithLowBatteryPercentage(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // This method adds no checks of its own: duplicate or conflicting selections are left
            // to WithScalarField in the base class.
            return WithScalarField("low_battery_percentage", alias, new GraphQlDirective[] { include, skip });
        }

        public EventTypeQueryBuilder ExceptLowBatteryPercentage()
        {
            return ExceptField("low_battery_percentage");
        }

        public EventTypeQueryBuilder WithBatteryTemperature(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // "battery_temperature" and "low_battery_percentage" are separate scalars, each
            // selected by its own call, so choosing one does not choose the other.
            return WithScalarField("battery_temperature", alias, new GraphQlDirective[] { include, skip });
        }

        public EventTypeQueryBuilder ExceptBatteryTemperature()
        {
            return ExceptField("battery_temperature");
        }

        public EventTypeQueryBuilder WithNoPttImTime(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // "no_ptt_im_time" becomes WithNoPttImTime, with each underscore-separated word
            // capitalised; the literal keeps the lowercase schema spelling.
            return WithScalarField("no_ptt_im_time", alias, new GraphQlDirective[] { include, skip });
        }

        public EventTypeQueryBuilder ExceptNoPttImTime()
        {
            // Drops "no_ptt_im_time"; the string must equal the one in WithNoPttImTime and in
            // AllFieldMetadata.
            return ExceptField("no_ptt_im_time");
        }

        public EventTypeQueryBuilder WithIAmOkButtonTime(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // Likewise "i_am_ok_button_time" maps to WithIAmOkButtonTime; searching the code by
            // the schema name needs the literal, not the method name.
            return WithScalarField("i_am_ok_button_time", alias, new GraphQlDirective[] { include, skip });
        }

        public EventTypeQueryBuilder ExceptIAmOkButtonTime()
        {
            return ExceptField("i_am_ok_button_time");
        }

        /// <summary>
        /// Field names like "pin_code", "qr_scan" and "fingerprint_scan" are sent as written and
        /// must match the server's snake_case spelling.
        /// </summary>
        public EventTypeQueryBuilder WithPinCode(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("pin_code", alias, new GraphQlDirective[] { include, skip });
        }

        public EventTypeQueryBuilder ExceptPinCode()
        {
            // Drops "pin_code" by the same snake_case literal used to select it.
            return ExceptField("pin_code");
        }

        public EventTypeQueryBuilder WithQrScan(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // "qr_scan" is passed as written; its C# form WithQrScan capitalises only the first
            // letter of each word.
            return WithScalarField("qr_scan", alias, new GraphQlDirective[] { include, skip });
        }

        public EventTypeQueryBuilder ExceptQrScan()
        {
            return ExceptField("qr_scan");
        }

        public EventTypeQueryBuilder WithNfcScan(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // "nfc_scan" follows the same scalar pattern as "qr_scan" and "fingerprint_scan"; all
            // three are separate fields that can be chosen or dropped one by one.
            return WithScalarField("nfc_scan", alias, new GraphQlDirective[] { include, skip });
        }

        public EventTypeQueryBuilder ExceptNfcScan()
        {
            // Drops "nfc_scan" by the literal that WithNfcScan and the metadata table both use.
            return ExceptField("nfc_scan");
        }

        public EventTypeQueryBuilder WithFingerprintScan(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("fingerprint_scan", alias, new GraphQlDirective[] { include, skip });
        }

        public EventTypeQueryBuilder ExceptFingerprintScan()
        {
            return ExceptField("fingerprint_scan");
        }

        public EventTypeQueryBuilder WithTimestamp(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // "timestamp" is one lowercase word in the schema, so the C# name WithTimestamp adds
            // no capital inside it.
            return WithScalarField("timestamp", alias, new GraphQlDirective[] { include, skip });
        }

        public EventTypeQueryBuilder ExceptTimestamp()
        {
            return ExceptField("timestamp");
        }

        /// <summary>
        /// "EventEnum" is PascalCase in the schema, unlike its neighbours, so the string must keep
        /// that case.
        /// </summary>
        public EventTypeQueryBuilder WithEventEnum(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("EventEnum", alias, new GraphQlDirective[] { include, skip });
        }

        public EventTypeQueryBuilder ExceptEventEnum()
        {
            // Removes "EventEnum" with the PascalCase literal described above WithEventEnum.
            return ExceptField("EventEnum");
        }

        /// <summary>
        /// The method name copies the spelling of the schema field "event_Remakrs", capital R
        /// included; correcting the string alone would select a field the server does not know.
        /// </summary>
        public EventTypeQueryBuilder WithEventRemakrs(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField("event_Remakrs", alias, new GraphQlDirective[] { include, skip });
        }

        public EventTypeQueryBuilder ExceptEventRemakrs()
        {
            // ExceptEventRemakrs passes the identical "event_Remakrs" literal, so both methods of
            // the pair stay tied to the one schema field.
            return ExceptField("event_Remakrs");
        }

        public EventTypeQueryBuilder WithIsOpenEvent(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // "isOpenEvent" is camelCase like "createdAt"; the literal must keep that case to name
            // the schema field.
            return WithScalarField("isOpenEvent", alias, new GraphQlDirective[] { include, skip });
        }

        public EventTypeQueryBuilder ExceptIsOpenEvent()
        {
            // Excludes "isOpenEvent" with the same camelCase literal used to select it.
            return ExceptField("isOpenEvent");
        }

        /// <summary>
        /// The caller supplies an ActionsTypeQueryBuilder that decides which sub-fields of
        /// "actions" are selected; its entry in AllFieldMetadata names the same builder type.
        /// </summary>
        public EventTypeQueryBuilder WithActions(
            ActionsTypeQueryBuilder actionsTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // Unlike the scalar fields, "actions" is an object, so it needs WithObjectField and a
            // nested selection.
            return WithObjectField("actions", alias, actionsTypeQueryBuilder, new GraphQlDirective[] { include, skip });
        }

        /// <summary>
        /// Unlike WithActions, excluding "actions" needs no ActionsTypeQueryBuilder; the field name
        /// alone identifies what to drop.
        /// </summary>
        public EventTypeQueryBuilder ExceptActions()
        {
            return ExceptField("actions");
        }
    }
}
