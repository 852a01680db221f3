#pragma warning disable CS0067

namespace Infrastructure.Common.Interfaces.WFM
{
    using System;
    using System.Runtime.CompilerServices;


    public partial class MutationQueryBuilder : GraphQlQueryBuilder<MutationQueryBuilder>
    {
        
        /// <summary>
        /// Registers the "addLeave" field with its arguments and the child builder that chooses
        /// which sub-fields come back. requestType, from and to have no default, so they are always
        /// sent. userId, isAllDay, uploadMedia and description are sent only when given. For
        /// example, a call with requestType, from, to and description produces four entries:
        /// requestType, from, to, description. from and to are non-nullable DateTimeOffset here,
        /// while WithUpdateLeave takes nullable ones.
        /// </summary>
        public MutationQueryBuilder WithAddLeave(LeaveTypeQueryBuilder leaveTypeQueryBuilder, QueryBuilderParameter<object> requestType, QueryBuilderParameter<DateTimeOffset> from, QueryBuilderParameter<DateTimeOffset> to, QueryBuilderParameter<string> userId = default(QueryBuilderParameter<string>), QueryBuilderParameter<bool?> isAllDay = default(QueryBuilderParameter<bool?>), QueryBuilderParameter<System.Collections.Generic.IEnumerable<object>> uploadMedia = default(QueryBuilderParameter<System.Collections.Generic.IEnumerable<object>>), QueryBuilderParameter<string> description = default(QueryBuilderParameter<string>), System.String alias = default, IncludeDirective include = default, SkipDirective skip = default)
        {
            // A new list on each call, so nothing carries over from one field to the next or from
            // one call to the next; its order is the order handed to WithObjectField.
            var arguments = new System.Collections.Generic.List<QueryBuilderArgumentInfo>();
            
            // An omitted optional parameter keeps its default, which compares equal to null, and
            // is left out of the list entirely rather than being sent as an explicit null. The
            // same test guards every optional argument in this file.
            if (userId != null)
            {
                // The schema name is "user_id" in snake case, while the C# parameter is userId;
                // the names are not derived from each other, so each literal must match the schema
                // exactly.
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "user_id",
                    ArgumentValue = userId
                });
            }
            
            // Added with no null check, as are from and to below. A null passed here still adds an
            // entry, and what that entry becomes is left to WithObjectField.
            arguments.Add(new QueryBuilderArgumentInfo
            {
                ArgumentName = "requestType",
                ArgumentValue = requestType
            });
            
            // isAllDay sits between requestType and from in the list. This follows the order of
            // these checks, not the order of the method's parameters, in which userId comes after
            // to.
            if (isAllDay != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "isAllDay",
                    ArgumentValue = isAllDay
                });
            }
            
            // from and to are always added as a pair, after requestType and the optional isAllDay.
            arguments.Add(new QueryBuilderArgumentInfo
            {
                ArgumentName = "from",
                ArgumentValue = from
            });
            
            arguments.Add(new QueryBuilderArgumentInfo
            {
                ArgumentName = "to",
                ArgumentValue = to
            });
            
            // uploadMedia is an untyped sequence of objects. It is handed over as the parameter
            // object, with no check on its contents or count.
            if (uploadMedia != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "uploadMedia",
                    ArgumentValue = uploadMedia
                });
            }
            
            // description is the last argument, so when it is given it always ends the list.
            if (description != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "description",
                    ArgumentValue = description
                });
            }
            
            // Include and skip both default to null. The two-element array is always built, in
            // that order, whether either is set or not. The alias is passed unchanged, and what a
            // null alias means is decided by WithObjectField.
            return WithObjectField("addLeave", alias, leaveTypeQueryBuilder, new GraphQlDirective[] {include, skip}, arguments);
        }
        
        /// <summary>
        /// Takes "addLeave" off this builder. The literal must stay identical to the one in
        /// WithAddLeave, or the field would not be matched.
        /// </summary>
        public MutationQueryBuilder ExceptAddLeave()
        {
            return this.ExceptField("addLeave");
        }
        
        /// <summary>
        /// Registers "updateLeave". Only id has no default; every other parameter is optional. For
        /// example, a call with id and status gives two entries, "_id" then "status". Fields the
        /// caller does not pass are simply left out of the request. Beyond WithAddLeave it adds
        /// isDeleted, status, reason and oldUploadedMedia, and from and to are nullable.
        /// </summary>
        public MutationQueryBuilder WithUpdateLeave(LeaveTypeQueryBuilder leaveTypeQueryBuilder, QueryBuilderParameter<object> id, QueryBuilderParameter<bool?> isDeleted = default(QueryBuilderParameter<bool?>), QueryBuilderParameter<object> requestType = default(QueryBuilderParameter<object>), QueryBuilderParameter<bool?> isAllDay = default(QueryBuilderParameter<bool?>), QueryBuilderParameter<DateTimeOffset?> from = default(QueryBuilderParameter<DateTimeOffset?>), QueryBuilderParameter<DateTimeOffset?> to = default(QueryBuilderParameter<DateTimeOffset?>), QueryBuilderParameter<System.Collections.Generic.IEnumerable<object>> uploadMedia = default(QueryBuilderParameter<System.Collections.Generic.IEnumerable<object>>), QueryBuilderParameter<string> description = default(QueryBuilderParameter<string>), QueryBuilderParameter<LeaveStatus?> status = default(QueryBuilderParameter<LeaveStatus?>), QueryBuilderParameter<string> reason = default(QueryBuilderParameter<string>), QueryBuilderParameter<System.Collections.Generic.IEnumerable<string>> oldUploadedMedia = default(QueryBuilderParameter<System.Collections.Generic.IEnumerable<string>>), System.String alias = default, IncludeDirective include = default, SkipDirective skip = default)
        {
            // Arguments are appended in the fixed order of the checks below, starting with "_id".
            var arguments = new System.Collections.Generic.List<QueryBuilderArgumentInfo>();
            
            // The id is sent as "_id" with a leading underscore and no check for null. Its type is
            // object, so any value the caller passes is accepted at compile time.
            arguments.Add(new QueryBuilderArgumentInfo
            {
                ArgumentName = "_id",
                ArgumentValue = id
            });
            
            // isDeleted is sent when given and comes right after "_id". Leaving it out means the
            // request carries no isDeleted argument at all.
            if (isDeleted != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "isDeleted",
                    ArgumentValue = isDeleted
                });
            }
            
            // requestType is optional here, unlike in WithAddLeave, so an update may leave it out.
            if (requestType != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "requestType",
                    ArgumentValue = requestType
                });
            }
            
            if (isAllDay != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "isAllDay",
                    ArgumentValue = isAllDay
                });
            }
            
            // from and to are checked separately, so an update may send one without the other.
            if (from != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "from",
                    ArgumentValue = from
                });
            }
            
            if (to != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "to",
                    ArgumentValue = to
                });
            }
            
            // uploadMedia, an untyped sequence, is sent when given; oldUploadedMedia below is a
            // separate argument made of strings.
            if (uploadMedia != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "uploadMedia",
                    ArgumentValue = uploadMedia
                });
            }
            
            if (description != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "description",
                    ArgumentValue = description
                });
            }
            
            // status is a nullable LeaveStatus wrapped in the parameter type. A parameter that is
            // set but holds a null status still passes this check, because only the wrapper is
            // compared to null.
            if (status != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "status",
                    ArgumentValue = status
                });
            }
            
            // reason is a plain string sent when given; it comes after status and before
            // oldUploadedMedia.
            if (reason != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "reason",
                    ArgumentValue = reason
                });
            }
            
            // oldUploadedMedia is a sequence of strings, the last optional argument. When given it
            // always closes the list.
            if (oldUploadedMedia != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "oldUploadedMedia",
                    ArgumentValue = oldUploadedMedia
                });
            }
            
            // The field name "updateLeave" is written in lower camel case, like the other leave
            // and request-type fields. The profile and tracking fields below use upper-case names.
            return WithObjectField("updateLeave", alias, leaveTypeQueryBuilder, new GraphQlDirective[] {include, skip}, arguments);
        }
        
        /// <summary>
        /// Removes "updateLeave"; the literal must match WithUpdateLeave's.
        /// </summary>
        public MutationQueryBuilder ExceptUpdateLeave()
        {
            return this.ExceptField("updateLeave");
        }
        
        /// <summary>
        /// Registers "deleteLeave" with one argument, "_id". It is built the same way as
        /// WithCancelLeave; the two differ only in the field name.
        /// </summary>
        public MutationQueryBuilder WithDeleteLeave(LeaveTypeQueryBuilder leaveTypeQueryBuilder, QueryBuilderParameter<object> id, System.String alias = default, IncludeDirective include = default, SkipDirective skip = default)
        {
            // A collection initializer fills the list with its single "_id" entry. The trailing
            // comma after that entry has no effect.
            var arguments = new System.Collections.Generic.List<QueryBuilderArgumentInfo>
            {
                new QueryBuilderArgumentInfo
                {
                    ArgumentName = "_id",
                    ArgumentValue = id
                },
                
            };
            
            // No optional arguments exist here, so the list always holds exactly one entry.
            return WithObjectField("deleteLeave", alias, leaveTypeQueryBuilder, new GraphQlDirective[] {include, skip}, arguments);
        }
        
        /// <summary>
        /// Removes "deleteLeave" from this builder.
        /// </summary>
        public MutationQueryBuilder ExceptDeleteLeave()
        {
            return this.ExceptField("deleteLeave");
        }
        
        /// <summary>
        /// Registers "cancelLeave" with "_id" as its only argument. It is built just like
        /// WithDeleteLeave, so a change to one should be checked against the other.
        /// </summary>
        public MutationQueryBuilder WithCancelLeave(LeaveTypeQueryBuilder leaveTypeQueryBuilder, QueryBuilderParameter<object> id, System.String alias = default, IncludeDirective include = default, SkipDirective skip = default)
        {
            var arguments = new System.Collections.Generic.List<QueryBuilderArgumentInfo>
            {
                new QueryBuilderArgumentInfo
                {
                    ArgumentName = "_id",
                    ArgumentValue = id
                },
                
            };
            
            // Passes the one-entry list and the include/skip pair to WithObjectField.
            return WithObjectField("cancelLeave", alias, leaveTypeQueryBuilder, new GraphQlDirective[] {include, skip}, arguments);
        }
        
        /// <summary>
        /// Removes "cancelLeave" from this builder.
        /// </summary>
        public MutationQueryBuilder ExceptCancelLeave()
        {
            return this.ExceptField("cancelLeave");
        }
        
        /// <summary>
        /// Registers "addRequestType". The only argument is "name", added with no null check, and
        /// it uses RequestTypeQueryBuilder as the child builder instead of the leave builder.
        /// </summary>
        public MutationQueryBuilder WithAddRequestType(RequestTypeQueryBuilder requestTypeQueryBuilder, QueryBuilderParameter<string> name, System.String alias = default, IncludeDirective include = default, SkipDirective skip = default)
        {
            var arguments = new System.Collections.Generic.List<QueryBuilderArgumentInfo>
            {
                new QueryBuilderArgumentInfo
                {
                    ArgumentName = "name",
                    ArgumentValue = name
                },
                
            };
            
            // The list always holds exactly one entry, "name".
            return WithObjectField("addRequestType", alias, requestTypeQueryBuilder, new GraphQlDirective[] {include, skip}, arguments);
        }
        
        /// <summary>
        /// Removes "addRequestType" from this builder.
        /// </summary>
        public MutationQueryBuilder ExceptAddRequestType()
        {
            return this.ExceptField("addRequestType");
        }
        
        /// <summary>
        /// Registers "updateRequestType". id and name are always sent; orgId is optional. A call
        /// with all three gives "_id", "name", "org_id" in that order, and without orgId only the
        /// first two.
        /// </summary>
        public MutationQueryBuilder WithUpdateRequestType(RequestTypeQueryBuilder requestTypeQueryBuilder, QueryBuilderParameter<object> id, QueryBuilderParameter<string> name, QueryBuilderParameter<int?> orgId = default(QueryBuilderParameter<int?>), System.String alias = default, IncludeDirective include = default, SkipDirective skip = default)
        {
            var arguments = new System.Collections.Generic.List<QueryBuilderArgumentInfo>();
            
            arguments.Add(new QueryBuilderArgumentInfo
            {
                ArgumentName = "_id",
                ArgumentValue = id
            });
            
            // name is required here as well, so every update of a request type sends a name even
            // if it has not changed.
            arguments.Add(new QueryBuilderArgumentInfo
            {
                ArgumentName = "name",
                ArgumentValue = name
            });
            
            // orgId is a nullable int sent as "org_id". It is the only argument in this method
            // that can be left out.
            if (orgId != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "org_id",
                    ArgumentValue = orgId
                });
            }
            
            // Returns the result of WithObjectField, so calls can go on chaining.
            return WithObjectField("updateRequestType", alias, requestTypeQueryBuilder, new GraphQlDirective[] {include, skip}, arguments);
        }
        
        /// <summary>
        /// Removes "updateRequestType" from this builder.
        /// </summary>
        public MutationQueryBuilder ExceptUpdateRequestType()
        {
            return this.ExceptField("updateRequestType");
        }

        /// <summary>
        /// Registers "deleteRequestType" with a single "_id" argument. It has the same shape as
        /// WithDeleteLeave but uses the request-type child builder.
        /// </summary>
        public MutationQueryBuilder WithDeleteRequestType(RequestTypeQueryBuilder requestTypeQueryBuilder, QueryBuilderParameter<object> id, System.String alias = default, IncludeDirective include = default, SkipDirective skip = default)
        {
            var arguments = new System.Collections.Generic.List<QueryBuilderArgumentInfo>
            {
                new QueryBuilderArgumentInfo
                {
                    ArgumentName = "_id",
                    ArgumentValue = id
                },
                
            };
            
            // The list always holds exactly one entry here.
            return WithObjectField("deleteRequestType", alias, requestTypeQueryBuilder, new GraphQlDirective[] {include, skip}, arguments);
        }
        
        /// <summary>
        /// Removes "deleteRequestType" from this builder.
        /// </summary>
        public MutationQueryBuilder ExceptDeleteRequestType()
        {
            return this.ExceptField("deleteRequestType");
        }
        
        /// <summary>
        /// Registers "AddLWUserProfile". userId is the only argument without a default and is
        /// always sent as "user_id". Each of the many optional settings is sent only when supplied,
        /// so a call with just userId and lowBattery gives two entries, "user_id" and
        /// "low_battery". Most settings take a dedicated input type, and sensor takes a sequence of
        /// SensorInputType. This method has no isTracking parameter, which WithUpdateLwUserProfile
        /// has.
        /// </summary>
        public MutationQueryBuilder WithAddLwUserProfile(LwUserProfileTypeQueryBuilder lwUserProfileTypeQueryBuilder, QueryBuilderParameter<string> userId, QueryBuilderParameter<bool?> onScreenButton = default(QueryBuilderParameter<bool?>), QueryBuilderParameter<bool?> emergencyButtonDoublePress = default(QueryBuilderParameter<bool?>), QueryBuilderParameter<bool?> allowManualDeactivation = default(QueryBuilderParameter<bool?>), QueryBuilderParameter<int?> preAlarmTime = default(QueryBuilderParameter<int?>), QueryBuilderParameter<MovementInputType> tiltsShakenDropped = default(QueryBuilderParameter<MovementInputType>), QueryBuilderParameter<NoMovementInputType> noMovement = default(QueryBuilderParameter<NoMovementInputType>), QueryBuilderParameter<HighSpeedInputType> highSpeed = default(QueryBuilderParameter<HighSpeedInputType>), QueryBuilderParameter<OffLineInputType> offLine = default(QueryBuilderParameter<OffLineInputType>), QueryBuilderParameter<NoLocationInputType> noLocation = default(QueryBuilderParameter<NoLocationInputType>), QueryBuilderParameter<LowBatteryInputType> lowBattery = default(QueryBuilderParameter<LowBatteryInputType>), QueryBuilderParameter<BatteryHighTemperatureInputType> batteryHighTemperature = default(QueryBuilderParameter<BatteryHighTemperatureInputType>), QueryBuilderParameter<NoPttImInputType> noPttIm = default(QueryBuilderParameter<NoPttImInputType>), QueryBuilderParameter<WrongPinInputType> wrongPinCode = default(QueryBuilderParameter<WrongPinInputType>), QueryBuilderParameter<OkButtonInputType> iAmOkButton = default(QueryBuilderParameter<OkButtonInputType>), QueryBuilderParameter<NfcScanInputType> nfcScan = default(QueryBuilderParameter<NfcScanInputType>), QueryBuilderParameter<FingerPrintScanInputType> fingerprintScan = default(QueryBuilderParameter<FingerPrintScanInputType>), QueryBuilderParameter<System.Collections.Generic.IEnumerable<SensorInputType>> sensor = default(QueryBuilderParameter<System.Collections.Generic.IEnumerable<SensorInputType>>), System.String alias = default, IncludeDirective include = default, SkipDirective skip = default)
        {
            // Entries follow the order of the checks below, and each camel-case parameter maps to
            // a snake-case literal; for example, iAmOkButton becomes "i_am_ok_button".
            var arguments = new System.Collections.Generic.List<QueryBuilderArgumentInfo>();
            
            // Added with no null check, so every add request carries a "user_id" entry.
            arguments.Add(new QueryBuilderArgumentInfo
            {
                ArgumentName = "user_id",
                ArgumentValue = userId
            });
            
            // The three booleans and preAlarmTime are simple nullable values. The remaining
            // settings are structured input objects, passed through as the caller built them.
            if (onScreenButton != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "on_screen_button",
                    ArgumentValue = onScreenButton
                });
            }
            
            if (emergencyButtonDoublePress != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "emergency_button_double_press",
                    ArgumentValue = emergencyButtonDoublePress
                });
            }
            
            if (allowManualDeactivation != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "allow_manual_deactivation",
                    ArgumentValue = allowManualDeactivation
                });
            }
            
            // preAlarmTime is a nullable int. The code does no range check, so any int the caller
            // supplies is sent.
            if (preAlarmTime != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "pre_alarm_time",
                    ArgumentValue = preAlarmTime
                });
            }
            
            // tiltsShakenDropped has type MovementInputType and is sent as "tilts_shaken_dropped";
            // the argument name does not follow the type name.
            if (tiltsShakenDropped != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "tilts_shaken_dropped",
                    ArgumentValue = tiltsShakenDropped
                });
            }
            
            if (noMovement != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "no_movement",
                    ArgumentValue = noMovement
                });
            }
            
            if (highSpeed != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "high_speed",
                    ArgumentValue = highSpeed
                });
            }
            
            // offLine is sent as "off_line", split into two words, to match the schema name.
            if (offLine != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "off_line",
                    ArgumentValue = offLine
                });
            }
            
            if (noLocation != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "no_location",
                    ArgumentValue = noLocation
                });
            }
            
            if (lowBattery != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "low_battery",
                    ArgumentValue = lowBattery
                });
            }
            
            if (batteryHighTemperature != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "battery_high_temperature",
                    ArgumentValue = batteryHighTemperature
                });
            }
            
            if (noPttIm != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "no_ptt_im",
                    ArgumentValue = noPttIm
                });
            }
            
            // wrongPinCode uses WrongPinInputType and is sent as "wrong_pin_code".
            if (wrongPinCode != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "wrong_pin_code",
                    ArgumentValue = wrongPinCode
                });
            }
            
            // iAmOkButton uses OkButtonInputType and is sent as "i_am_ok_button".
            if (iAmOkButton != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "i_am_ok_button",
                    ArgumentValue = iAmOkButton
                });
            }
            
            if (nfcScan != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "nfc_scan",
                    ArgumentValue = nfcScan
                });
            }
            
            if (fingerprintScan != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "fingerprint_scan",
                    ArgumentValue = fingerprintScan
                });
            }
            
            // sensor is the only setting that takes a sequence, and it is always the last entry
            // when present.
            if (sensor != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "sensor",
                    ArgumentValue = sensor
                });
            }
            
            // The field name "AddLWUserProfile" starts with a capital and has "LW" in capitals,
            // unlike the method name. Any rename must change this literal and the one in
            // ExceptAddLwUserProfile together.
            return WithObjectField("AddLWUserProfile", alias, lwUserProfileTypeQueryBuilder, new GraphQlDirective[] {include, skip}, arguments);
        }
        
        /// <summary>
        /// Removes "AddLWUserProfile"; the capitalized literal must match the one in
        /// WithAddLwUserProfile.
        /// </summary>
        public MutationQueryBuilder ExceptAddLwUserProfile()
        {
            return this.ExceptField("AddLWUserProfile");
        }
        
        /// <summary>
        /// Registers "UpdateLWUserProfile". It takes the same settings as WithAddLwUserProfile plus
        /// isTracking, but here every argument is optional, userId included. A call that passes
        /// only the child builder sends an empty argument list. For example, passing only
        /// isTracking gives the single entry "is_tracking".
        /// </summary>
        public MutationQueryBuilder WithUpdateLwUserProfile(LwUserProfileTypeQueryBuilder lwUserProfileTypeQueryBuilder, QueryBuilderParameter<string> userId = default(QueryBuilderParameter<string>), QueryBuilderParameter<bool?> onScreenButton = default(QueryBuilderParameter<bool?>), QueryBuilderParameter<bool?> emergencyButtonDoublePress = default(QueryBuilderParameter<bool?>), QueryBuilderParameter<bool?> allowManualDeactivation = default(QueryBuilderParameter<bool?>), QueryBuilderParameter<int?> preAlarmTime = default(QueryBuilderParameter<int?>), QueryBuilderParameter<MovementInputType> tiltsShakenDropped = default(QueryBuilderParameter<MovementInputType>), QueryBuilderParameter<NoMovementInputType> noMovement = default(QueryBuilderParameter<NoMovementInputType>), QueryBuilderParameter<HighSpeedInputType> highSpeed = default(QueryBuilderParameter<HighSpeedInputType>), QueryBuilderParameter<OffLineInputType> offLine = default(QueryBuilderParameter<OffLineInputType>), QueryBuilderParameter<NoLocationInputType> noLocation = default(QueryBuilderParameter<NoLocationInputType>), QueryBuilderParameter<LowBatteryInputType> lowBattery = default(QueryBuilderParameter<LowBatteryInputType>), QueryBuilderParameter<BatteryHighTemperatureInputType> batteryHighTemperature = default(QueryBuilderParameter<BatteryHighTemperatureInputType>), QueryBuilderParameter<NoPttImInputType> noPttIm = default(QueryBuilderParameter<NoPttImInputType>), QueryBuilderParameter<WrongPinInputType> wrongPinCode = default(QueryBuilderParameter<WrongPinInputType>), QueryBuilderParameter<OkButtonInputType> iAmOkButton = default(QueryBuilderParameter<OkButtonInputType>), QueryBuilderParameter<NfcScanInputType> nfcScan = default(QueryBuilderParameter<NfcScanInputType>), QueryBuilderParameter<FingerPrintScanInputType> fingerprintScan = default(QueryBuilderParameter<FingerPrintScanInputType>), QueryBuilderParameter<bool?> isTracking = default(QueryBuilderParameter<bool?>), QueryBuilderParameter<System.Collections.Generic.IEnumerable<SensorInputType>> sensor = default(QueryBuilderParameter<System.Collections.Generic.IEnumerable<SensorInputType>>), System.String alias = default, IncludeDirective include = default, SkipDirective skip = default)
        {
            var arguments = new System.Collections.Generic.List<QueryBuilderArgumentInfo>();
            
            // userId is optional in the update, unlike in the add, so "user_id" is sent only when
            // the caller supplies it.
            if (userId != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "user_id",
                    ArgumentValue = userId
                });
            }
            
            // The checks from here on repeat those in WithAddLwUserProfile with the same argument
            // names and order. A change to one method's argument names should be made in both.
            if (onScreenButton != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "on_screen_button",
                    ArgumentValue = onScreenButton
                });
            }
            
            if (emergencyButtonDoublePress != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "emergency_button_double_press",
                    ArgumentValue = emergencyButtonDoublePress
                });
            }
            
            if (allowManualDeactivation != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "allow_manual_deactivation",
                    ArgumentValue = allowManualDeactivation
                });
            }
            
            if (preAlarmTime != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "pre_alarm_time",
                    ArgumentValue = preAlarmTime
                });
            }
            
            if (tiltsShakenDropped != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "tilts_shaken_dropped",
                    ArgumentValue = tiltsShakenDropped
                });
            }
            
            if (noMovement != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "no_movement",
                    ArgumentValue = noMovement
                });
            }
            
            if (highSpeed != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "high_speed",
                    ArgumentValue = highSpeed
                });
            }
            
            if (offLine != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "off_line",
                    ArgumentValue = offLine
                });
            }
            
            if (noLocation != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "no_location",
                    ArgumentValue = noLocation
                });
            }
            
            if (lowBattery != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "low_battery",
                    ArgumentValue = lowBattery
                });
            }
            
            if (batteryHighTemperature != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "battery_high_temperature",
                    ArgumentValue = batteryHighTemperature
                });
            }
            
            if (noPttIm != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "no_ptt_im",
                    ArgumentValue = noPttIm
                });
            }
            
            if (wrongPinCode != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "wrong_pin_code",
                    ArgumentValue = wrongPinCode
                });
            }
            
            if (iAmOkButton != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "i_am_ok_button",
                    ArgumentValue = iAmOkButton
                });
            }
            
            if (nfcScan != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "nfc_scan",
                    ArgumentValue = nfcScan
                });
            }
            
            if (fingerprintScan != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "fingerprint_scan",
                    ArgumentValue = fingerprintScan
                });
            }
            
            // isTracking exists only in this update method and is placed just before "sensor", so
            // sensor stays last.
            if (isTracking != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "is_tracking",
                    ArgumentValue = isTracking
                });
            }
            
            // sensor, a sequence of SensorInputType, closes the list when given.
            if (sensor != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "sensor",
                    ArgumentValue = sensor
                });
            }
            
            // "UpdateLWUserProfile" uses the same capitalization as the add field.
            return WithObjectField("UpdateLWUserProfile", alias, lwUserProfileTypeQueryBuilder, new GraphQlDirective[] {include, skip}, arguments);
        }
        
        /// <summary>
        /// Removes "UpdateLWUserProfile" from this builder.
        /// </summary>
        public MutationQueryBuilder ExceptUpdateLwUserProfile()
        {
            return this.ExceptField("UpdateLWUserProfile");
        }
        
        /// <summary>
        /// Registers "AddLWTrackingData". Every argument is optional, and all of them except
        /// timestamp are plain strings, so values such as percentages or times are sent as text
        /// with no parsing or checks here. A call that supplies only userId and timestamp gives two
        /// entries, "user_id" and "timestamp". Supplying none gives an empty list.
        /// </summary>
        public MutationQueryBuilder WithAddLwTrackingData(LwTrackingDataTypeQueryBuilder lwTrackingDataTypeQueryBuilder, QueryBuilderParameter<string> userId = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> movementSensitivity = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> noMovementTime = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> highSpeedValue = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> offLineTime = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> noLocationTime = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> lowBatteryPercentage = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> batteryTemperature = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> noPttImTime = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> iAmOkButtonTime = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> pinCode = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> qrScan = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> nfcScan = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> fingerprintScan = default(QueryBuilderParameter<string>), QueryBuilderParameter<DateTimeOffset?> timestamp = default(QueryBuilderParameter<DateTimeOffset?>), System.String alias = default, IncludeDirective include = default, SkipDirective skip = default)
        {
            // Built fresh and appended in the order of the checks below; with no optional values
            // supplied it stays empty.
            var arguments = new System.Collections.Generic.List<QueryBuilderArgumentInfo>();
            
            // Unlike in WithAddLwUserProfile, userId is optional here, so this add may be sent
            // with no "user_id" entry.
            if (userId != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "user_id",
                    ArgumentValue = userId
                });
            }
            
            // Each string parameter maps to a snake-case name; movementSensitivity, for example,
            // becomes "movement_sensitivity".
            if (movementSensitivity != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "movement_sensitivity",
                    ArgumentValue = movementSensitivity
                });
            }
            
            if (noMovementTime != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "no_movement_time",
                    ArgumentValue = noMovementTime
                });
            }
            
            if (highSpeedValue != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "high_speed_value",
                    ArgumentValue = highSpeedValue
                });
            }
            
            if (offLineTime != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "off_line_time",
                    ArgumentValue = offLineTime
                });
            }
            
            if (noLocationTime != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "no_location_time",
                    ArgumentValue = noLocationTime
                });
            }
            
            // lowBatteryPercentage is a string, so a value such as "20" goes out as text. Any
            // numeric meaning is left to the receiver.
            if (lowBatteryPercentage != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "low_battery_percentage",
                    ArgumentValue = lowBatteryPercentage
                });
            }
            
            if (batteryTemperature != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "battery_temperature",
                    ArgumentValue = batteryTemperature
                });
            }
            
            if (noPttImTime != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "no_ptt_im_time",
                    ArgumentValue = noPttImTime
                });
            }
            
            if (iAmOkButtonTime != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "i_am_ok_button_time",
                    ArgumentValue = iAmOkButtonTime
                });
            }
            
            // pinCode, qrScan, nfcScan and fingerprintScan are strings here. The profile methods
            // instead take structured input types for their scan and pin settings.
            if (pinCode != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "pin_code",
                    ArgumentValue = pinCode
                });
            }
            
            if (qrScan != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "qr_scan",
                    ArgumentValue = qrScan
                });
            }
            
            if (nfcScan != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "nfc_scan",
                    ArgumentValue = nfcScan
                });
            }
            
            if (fingerprintScan != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "fingerprint_scan",
                    ArgumentValue = fingerprintScan
                });
            }
            
            // timestamp is the only non-string argument, a nullable DateTimeOffset. It is always
            // the last entry when present.
            if (timestamp != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "timestamp",
                    ArgumentValue = timestamp
                });
            }
            
            // "AddLWTrackingData" is capitalized like the profile fields, and
            // ExceptAddLwTrackingData must use the same literal.
            return WithObjectField("AddLWTrackingData", alias, lwTrackingDataTypeQueryBuilder, new GraphQlDirective[] {include, skip}, arguments);
        }
        
        /// <summary>
        /// Removes "AddLWTrackingData" from this builder.
        /// </summary>
        public MutationQueryBuilder ExceptAddLwTrackingData()
        {
            return this.ExceptField("AddLWTrackingData");
        }
        
        /// <summary>
        /// Registers "UpdateLWTrackingData". Its parameters, argument names and order match
        /// WithAddLwTrackingData, and only the field name differs. Every argument is optional, so a
        /// call with only the child builder sends no arguments.
        /// </summary>
        public MutationQueryBuilder WithUpdateLwTrackingData(LwTrackingDataTypeQueryBuilder lwTrackingDataTypeQueryBuilder, QueryBuilderParameter<string> userId = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> movementSensitivity = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> noMovementTime = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> highSpeedValue = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> offLineTime = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> noLocationTime = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> lowBatteryPercentage = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> batteryTemperature = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> noPttImTime = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> iAmOkButtonTime = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> pinCode = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> qrScan = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> nfcScan = default(QueryBuilderParameter<string>), QueryBuilderParameter<string> fingerprintScan = default(QueryBuilderParameter<string>), QueryBuilderParameter<DateTimeOffset?> timestamp = default(QueryBuilderParameter<DateTimeOffset?>), System.String alias = default, IncludeDirective include = default, SkipDirective skip = default)
        {
            // The list follows the same fixed order as in WithAddLwTrackingData, from "user_id" to
            // "timestamp".
            var arguments = new System.Collections.Generic.List<QueryBuilderArgumentInfo>();
            
            if (userId != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "user_id",
                    ArgumentValue = userId
                });
            }
            
            if (movementSensitivity != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "movement_sensitivity",
                    ArgumentValue = movementSensitivity
                });
            }
            
            if (noMovementTime != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "no_movement_time",
                    ArgumentValue = noMovementTime
                });
            }
            
            if (highSpeedValue != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "high_speed_value",
                    ArgumentValue = highSpeedValue
                });
            }
            
            if (offLineTime != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "off_line_time",
                    ArgumentValue = offLineTime
                });
            }
            
            if (noLocationTime != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "no_location_time",
                    ArgumentValue = noLocationTime
                });
            }
            
            if (lowBatteryPercentage != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "low_battery_percentage",
                    ArgumentValue = lowBatteryPercentage
                });
            }
            
            if (batteryTemperature != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "battery_temperature",
                    ArgumentValue = batteryTemperature
                });
            }
            
            if (noPttImTime != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "no_ptt_im_time",
                    ArgumentValue = noPttImTime
                });
            }
            
            if (iAmOkButtonTime != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "i_am_ok_button_time",
                    ArgumentValue = iAmOkButtonTime
                });
            }
            
            if (pinCode != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "pin_code",
                    ArgumentValue = pinCode
                });
            }
            
            if (qrScan != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "qr_scan",
                    ArgumentValue = qrScan
                });
            }
            
            if (nfcScan != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "nfc_scan",
                    ArgumentValue = nfcScan
                });
            }
            
            if (fingerprintScan != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "fingerprint_scan",
                    ArgumentValue = fingerprintScan
                });
            }
            
            // timestamp is sent last when present, the same as in the add method.
            if (timestamp != null)
            {
                arguments.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "timestamp",
                    ArgumentValue = timestamp
                });
            }
            
            // Registers the field as "UpdateLWTrackingData", with the same capitalization as the
            // other tracking and profile fields.
            return WithObjectField("UpdateLWTrackingData", alias, lwTrackingDataTypeQueryBuilder, new GraphQlDirective[] {include, skip}, arguments);
        }
    }
}
