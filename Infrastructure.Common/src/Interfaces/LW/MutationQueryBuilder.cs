/*
 * Builds the text of a GraphQL mutation by chaining calls that each add or remove one root
 * mutation field, with arguments and an optional sub-selection. Each With method collects named
 * arguments into a list in a fixed order, skipping optional ones left null, and passes that list
 * to the base class's WithObjectField. The base class also gets the field name, an alias, the
 * nested builder for the returned type, and an include/skip directive pair. Except methods remove
 * a field by the same name string. The name strings in AllFieldMetadata, the With methods and the
 * Except methods must agree exactly for a field to be found.
 */
using System;
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;

namespace Infrastructure.Common.Interfaces.LW
{
	#region body

	/// <summary>
	/// The generic argument is the class itself, so every chained call inherited from the base can
	/// return MutationQueryBuilder rather than the base type, and calls can continue without casts.
	/// </summary>
	public class MutationQueryBuilder : GraphQlQueryBuilder<MutationQueryBuilder>
	{
		#region fields

		/// <summary>
		/// Thirteen root fields, one per With/Except pair below, each marked complex and tied to
		/// the builder type for its result. Several fields share a result builder: addEvent,
		/// updateEvent and deleteEvent use EventTypeQueryBuilder; addProfile, updateProfile and
		/// deleteProfile use ProfileTypeQueryBuilder; both assignment fields use
		/// ProfileAssignmentTypeQueryBuilder. Adding a mutation means adding an entry here whose
		/// Name matches the string used by its With and Except methods, e.g. "addLWReport" with
		/// upper-case LW, even though the method is spelled AddLwReport.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata =
		{
			new FieldMetadata { Name = "lwUserLogin", IsComplex = true, QueryBuilderType = typeof(TokenOutputQueryBuilder) },
			new FieldMetadata { Name = "refreshToken", IsComplex = true, QueryBuilderType = typeof(RefreshTokenOutputTypeQueryBuilder) },
			new FieldMetadata { Name = "lwUserLogout", IsComplex = true, QueryBuilderType = typeof(LoneWorkerUserTypeQueryBuilder) },
			new FieldMetadata { Name = "addProfileAssignment", IsComplex = true, QueryBuilderType = typeof(ProfileAssignmentTypeQueryBuilder) },
			new FieldMetadata { Name = "deleteProfileAssignment", IsComplex = true, QueryBuilderType = typeof(ProfileAssignmentTypeQueryBuilder) },
			new FieldMetadata { Name = "addEvent", IsComplex = true, QueryBuilderType = typeof(EventTypeQueryBuilder) },
			new FieldMetadata { Name = "updateEvent", IsComplex = true, QueryBuilderType = typeof(EventTypeQueryBuilder) },
			new FieldMetadata { Name = "deleteEvent", IsComplex = true, QueryBuilderType = typeof(EventTypeQueryBuilder) },
			new FieldMetadata { Name = "addLWReport", IsComplex = true, QueryBuilderType = typeof(ReportTypeQueryBuilder) },
			new FieldMetadata { Name = "addProfile", IsComplex = true, QueryBuilderType = typeof(ProfileTypeQueryBuilder) },
			new FieldMetadata { Name = "updateProfile", IsComplex = true, QueryBuilderType = typeof(ProfileTypeQueryBuilder) },
			new FieldMetadata { Name = "deleteProfile", IsComplex = true, QueryBuilderType = typeof(ProfileTypeQueryBuilder) },
			new FieldMetadata { Name = "updateTracking", IsComplex = true, QueryBuilderType = typeof(LwTrackingTypeQueryBuilder) }
		};

		#endregion

		#region overrides

		/// <summary>
		/// Schema type name for the root of the mutation, handed to the base through this override.
		/// </summary>
		protected override string TypeName { get { return "Mutation"; } }

		/// <summary>
		/// Returns the single static array itself, so every instance of this builder sees the same
		/// field list and no copy is made per call.
		/// </summary>
		public override IReadOnlyList<FieldMetadata> AllFields { get { return AllFieldMetadata; } }

		#endregion

		#region constructors and destructors

		/// <summary>
		/// Fixes the operation keyword to "mutation"; operationName is optional and a null is
		/// passed to the base unchanged.
		/// </summary>
		public MutationQueryBuilder(String operationName = null) : base("mutation", operationName)
		{
		}

		#endregion

		#region methods

		/// <summary>
		/// Generic over the parameter's value type so a variable of any type can be declared on the
		/// operation.
		/// </summary>
		public MutationQueryBuilder WithParameter<T>(GraphQlQueryParameter<T> parameter)
		{
			// The base does the work; this wrapper only exists so the chain keeps the
			// MutationQueryBuilder return type.
			return WithParameterInternal(parameter);
		}

		/// <summary>
		/// username and password are always sent; fcmToken and serverVersion are sent only when
		/// supplied. For example, calling with a username, a password and serverVersion but no
		/// fcmToken yields the argument list username, password, server_version, in that order.
		/// </summary>
		public MutationQueryBuilder WithLwUserLogin(TokenOutputQueryBuilder tokenOutputQueryBuilder, QueryBuilderParameter<String> username, QueryBuilderParameter<String> password, QueryBuilderParameter<String> fcmToken = null, QueryBuilderParameter<String> serverVersion = null, String alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// A fresh list per call, so arguments from one field never leak into another field
			// added on the same builder.
			var argumentInfos = new List<QueryBuilderArgumentInfo>();
			// Required arguments are added without a null check, so passing null here still adds
			// an entry named username with a null value.
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "username", ArgumentValue = username });
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "password", ArgumentValue = password });
			// The test is on the parameter object, not on any value it wraps, so only an omitted
			// or null parameter drops the argument.
			if (fcmToken != null)
			{
				// Sent under the snake_case name fcm_token; the refresh mutation below uses
				// FCM_Token, and each string is sent exactly as written.
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "fcm_token", ArgumentValue = fcmToken });
			}

			// Same rule as fcmToken: appended after it when present, so argument order follows the
			// order of these checks, not the order of the call's named arguments.
			if (serverVersion != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "server_version", ArgumentValue = serverVersion });
			}

			// The directive array always has two slots, include first and skip second, and either
			// may be null when the caller gave none.
			return WithObjectField("lwUserLogin", alias, tokenOutputQueryBuilder, new GraphQlDirective[] { include, skip }, argumentInfos);
		}

		/// <summary>
		/// Removes the field by the same name string used when it was added; a mismatch in spelling
		/// or case would not match the entry.
		/// </summary>
		public MutationQueryBuilder ExceptLwUserLogin()
		{
			return ExceptField("lwUserLogin");
		}

		/// <summary>
		/// Only the token is required; the result shape comes from the refresh token output builder
		/// passed in.
		/// </summary>
		public MutationQueryBuilder WithRefreshToken(RefreshTokenOutputTypeQueryBuilder refreshTokenOutputTypeQueryBuilder, QueryBuilderParameter<String> token, QueryBuilderParameter<String> fcmToken = null, String alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			var argumentInfos = new List<QueryBuilderArgumentInfo>();
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "token", ArgumentValue = token });
			if (fcmToken != null)
			{
				// Upper-case FCM_Token is the literal argument name for this field and differs
				// from fcm_token on lwUserLogin, so the two cannot share one constant without
				// changing what is sent.
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "FCM_Token", ArgumentValue = fcmToken });
			}

			// Field name refreshToken matches its AllFieldMetadata entry and ExceptRefreshToken
			// below.
			return WithObjectField("refreshToken", alias, refreshTokenOutputTypeQueryBuilder, new GraphQlDirective[] { include, skip }, argumentInfos);
		}

		public MutationQueryBuilder ExceptRefreshToken()
		{
			return ExceptField("refreshToken");
		}

		/// <summary>
		/// userId is required and always sent as user_id; logoutDate is optional and, when present,
		/// follows it.
		/// </summary>
		public MutationQueryBuilder WithLwUserLogout(LoneWorkerUserTypeQueryBuilder loneWorkerUserTypeQueryBuilder, QueryBuilderParameter<String> userId, QueryBuilderParameter<String> logoutDate = null, String alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			var argumentInfos = new List<QueryBuilderArgumentInfo>();
			// Logout is addressed by user id alone; no token argument is sent for this field.
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId });
			// A logout date left as null means the argument list holds only user_id.
			if (logoutDate != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "logout_date", ArgumentValue = logoutDate });
			}

			// The returned user fields are chosen by the caller through the
			// LoneWorkerUserTypeQueryBuilder passed in.
			return WithObjectField("lwUserLogout", alias, loneWorkerUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, argumentInfos);
		}

		public MutationQueryBuilder ExceptLwUserLogout()
		{
			return ExceptField("lwUserLogout");
		}

		/// <summary>
		/// Both arguments are required, so the list is always user_id then profile_id. profileId is
		/// typed as Object, so its value is not type-checked here.
		/// </summary>
		public MutationQueryBuilder WithAddProfileAssignment(ProfileAssignmentTypeQueryBuilder profileAssignmentTypeQueryBuilder, QueryBuilderParameter<String> userId, QueryBuilderParameter<Object> profileId, String alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			var argumentInfos = new List<QueryBuilderArgumentInfo>();
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId });
			// No null check on either required argument; nulls still produce entries.
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "profile_id", ArgumentValue = profileId });
			return WithObjectField("addProfileAssignment", alias, profileAssignmentTypeQueryBuilder, new GraphQlDirective[] { include, skip }, argumentInfos);
		}

		public MutationQueryBuilder ExceptAddProfileAssignment()
		{
			return ExceptField("addProfileAssignment");
		}

		/// <summary>
		/// Here the user argument is optional and typed as a sequence of strings rather than a
		/// single string as in WithAddProfileAssignment. profile_id is always sent.
		/// </summary>
		public MutationQueryBuilder WithDeleteProfileAssignment(ProfileAssignmentTypeQueryBuilder profileAssignmentTypeQueryBuilder, QueryBuilderParameter<Object> profileId, QueryBuilderParameter<IEnumerable<String>> userId = null, String alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			var argumentInfos = new List<QueryBuilderArgumentInfo>();
			// When userId is given it is placed before profile_id, so the order is user_id,
			// profile_id; when omitted only profile_id is sent.
			if (userId != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId });
			}
			// Added after the optional check, which is why the required argument ends up last in
			// the list.
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "profile_id", ArgumentValue = profileId });
			return WithObjectField("deleteProfileAssignment", alias, profileAssignmentTypeQueryBuilder, new GraphQlDirective[] { include, skip }, argumentInfos);
		}

		public MutationQueryBuilder ExceptDeleteProfileAssignment()
		{
			return ExceptField("deleteProfileAssignment");
		}

		/// <summary>
		/// Every argument is optional, so a call with only the result builder adds addEvent with an
		/// empty argument list. Arguments are appended in the fixed order of the checks below, from
		/// user_id through EventEnum. For example, supplying userId and timestamp gives user_id
		/// then timestamp, whatever order the named arguments were written in.
		/// </summary>
		public MutationQueryBuilder WithAddEvent(EventTypeQueryBuilder eventTypeQueryBuilder, QueryBuilderParameter<String> userId = null, QueryBuilderParameter<String> movementSensitivity = null, QueryBuilderParameter<String> noMovementTime = null, QueryBuilderParameter<String> highSpeedValue = null, QueryBuilderParameter<String> offLineTime = null, QueryBuilderParameter<String> noLocationTime = null, QueryBuilderParameter<String> lowBatteryPercentage = null, QueryBuilderParameter<String> batteryTemperature = null, QueryBuilderParameter<String> noPttImTime = null, QueryBuilderParameter<String> iAmOkButtonTime = null, QueryBuilderParameter<String> pinCode = null, QueryBuilderParameter<String> qrScan = null, QueryBuilderParameter<String> nfcScan = null, QueryBuilderParameter<String> fingerprintScan = null, QueryBuilderParameter<DateTimeOffset?> timestamp = null, QueryBuilderParameter<EnumType?> eventEnum = null, String alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// Built up by the sixteen independent null checks that follow; each supplied parameter
			// contributes exactly one entry.
			var argumentInfos = new List<QueryBuilderArgumentInfo>();
			if (userId != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId });
			}
			if (movementSensitivity != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "movement_sensitivity", ArgumentValue = movementSensitivity });
			}
			if (noMovementTime != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "no_movement_time", ArgumentValue = noMovementTime });
			}
			if (highSpeedValue != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "high_speed_value", ArgumentValue = highSpeedValue });
			}
			if (offLineTime != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "off_line_time", ArgumentValue = offLineTime });
			}
			if (noLocationTime != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "no_location_time", ArgumentValue = noLocationTime });
			}
			if (lowBatteryPercentage != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "low_battery_percentage", ArgumentValue = lowBatteryPercentage });
			}
			if (batteryTemperature != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "battery_temperature", ArgumentValue = batteryTemperature });
			}
			if (noPttImTime != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "no_ptt_im_time", ArgumentValue = noPttImTime });
			}
			if (iAmOkButtonTime != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "i_am_ok_button_time", ArgumentValue = iAmOkButtonTime });
			}
			if (pinCode != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "pin_code", ArgumentValue = pinCode });
			}
			if (qrScan != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "qr_scan", ArgumentValue = qrScan });
			}
			if (nfcScan != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "nfc_scan", ArgumentValue = nfcScan });
			}
			if (fingerprintScan != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "fingerprint_scan", ArgumentValue = fingerprintScan });
			}
			if (timestamp != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "timestamp", ArgumentValue = timestamp });
			}
			if (eventEnum != null)
			{
				// EventEnum is the only Pascal-case argument name in this method; the rest are
				// snake_case, and each is sent exactly as written.
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "EventEnum", ArgumentValue = eventEnum });
			}

			// Returns the base's result, so the call chains; the event fields returned are those
			// selected on eventTypeQueryBuilder.
			return WithObjectField("addEvent", alias, eventTypeQueryBuilder, new GraphQlDirective[] { include, skip }, argumentInfos);
		}

		/// <summary>
		/// Drops addEvent by name; updateEvent and deleteEvent share the same result builder type
		/// but are separate fields and are removed separately.
		/// </summary>
		public MutationQueryBuilder ExceptAddEvent()
		{
			return ExceptField("addEvent");
		}

		/// <summary>
		/// Takes the same optional arguments as WithAddEvent plus two required ones, sosId as a
		/// Decimal and eventAction as an EventEnumType. The required pair is always first, so
		/// supplying only pinCode yields sos_id, event_action, pin_code.
		/// </summary>
		public MutationQueryBuilder WithUpdateEvent(EventTypeQueryBuilder eventTypeQueryBuilder, QueryBuilderParameter<Decimal> sosId, QueryBuilderParameter<EventEnumType> eventAction, QueryBuilderParameter<String> userId = null, QueryBuilderParameter<String> movementSensitivity = null, QueryBuilderParameter<String> noMovementTime = null, QueryBuilderParameter<String> highSpeedValue = null, QueryBuilderParameter<String> offLineTime = null, QueryBuilderParameter<String> noLocationTime = null, QueryBuilderParameter<String> lowBatteryPercentage = null, QueryBuilderParameter<String> batteryTemperature = null, QueryBuilderParameter<String> noPttImTime = null, QueryBuilderParameter<String> iAmOkButtonTime = null, QueryBuilderParameter<String> pinCode = null, QueryBuilderParameter<String> qrScan = null, QueryBuilderParameter<String> nfcScan = null, QueryBuilderParameter<String> fingerprintScan = null, QueryBuilderParameter<DateTimeOffset?> timestamp = null, QueryBuilderParameter<EnumType?> eventEnum = null, String alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			var argumentInfos = new List<QueryBuilderArgumentInfo>();
			// Required, so added unconditionally before any optional argument.
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "sos_id", ArgumentValue = sosId });
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "event_action", ArgumentValue = eventAction });
			// From here the optional checks repeat WithAddEvent's order and names exactly;
			// changing one without the other makes the two mutations send differently named
			// arguments.
			if (userId != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId });
			}
			if (movementSensitivity != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "movement_sensitivity", ArgumentValue = movementSensitivity });
			}
			if (noMovementTime != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "no_movement_time", ArgumentValue = noMovementTime });
			}
			if (highSpeedValue != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "high_speed_value", ArgumentValue = highSpeedValue });
			}
			if (offLineTime != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "off_line_time", ArgumentValue = offLineTime });
			}
			if (noLocationTime != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "no_location_time", ArgumentValue = noLocationTime });
			}
			if (lowBatteryPercentage != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "low_battery_percentage", ArgumentValue = lowBatteryPercentage });
			}
			if (batteryTemperature != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "battery_temperature", ArgumentValue = batteryTemperature });
			}
			if (noPttImTime != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "no_ptt_im_time", ArgumentValue = noPttImTime });
			}
			if (iAmOkButtonTime != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "i_am_ok_button_time", ArgumentValue = iAmOkButtonTime });
			}
			if (pinCode != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "pin_code", ArgumentValue = pinCode });
			}
			if (qrScan != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "qr_scan", ArgumentValue = qrScan });
			}
			if (nfcScan != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "nfc_scan", ArgumentValue = nfcScan });
			}
			if (fingerprintScan != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "fingerprint_scan", ArgumentValue = fingerprintScan });
			}
			if (timestamp != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "timestamp", ArgumentValue = timestamp });
			}
			if (eventEnum != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "EventEnum", ArgumentValue = eventEnum });
			}

			return WithObjectField("updateEvent", alias, eventTypeQueryBuilder, new GraphQlDirective[] { include, skip }, argumentInfos);
		}

		public MutationQueryBuilder ExceptUpdateEvent()
		{
			return ExceptField("updateEvent");
		}

		/// <summary>
		/// sosId here is a String parameter while WithUpdateEvent takes a Decimal; each method
		/// sends its own type under the same name sos_id.
		/// </summary>
		public MutationQueryBuilder WithDeleteEvent(EventTypeQueryBuilder eventTypeQueryBuilder, QueryBuilderParameter<String> sosId, String alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			var argumentInfos = new List<QueryBuilderArgumentInfo>();
			// The only argument, always sent, so the list has exactly one entry.
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "sos_id", ArgumentValue = sosId });
			return WithObjectField("deleteEvent", alias, eventTypeQueryBuilder, new GraphQlDirective[] { include, skip }, argumentInfos);
		}

		public MutationQueryBuilder ExceptDeleteEvent()
		{
			return ExceptField("deleteEvent");
		}

		/// <summary>
		/// All twelve arguments are optional and are appended in the order of the checks below.
		/// Names mix styles: camelCase (reportTime, reportsType, textData), snake_case (org_id,
		/// mission_assignment_id) and upper-case prefixes (QR_Detail, NFC_Detail). Each string goes
		/// out exactly as written.
		/// </summary>
		public MutationQueryBuilder WithAddLwReport(ReportTypeQueryBuilder reportTypeQueryBuilder, QueryBuilderParameter<String> name = null, QueryBuilderParameter<String> reportTime = null, QueryBuilderParameter<Incidence?> reportsType = null, QueryBuilderParameter<String> incidence = null, QueryBuilderParameter<Priority?> priority = null, QueryBuilderParameter<IEnumerable<LocationInputPair>> location = null, QueryBuilderParameter<IEnumerable<Object>> attachments = null, QueryBuilderParameter<IEnumerable<QrDetailInputPair>> qrDetail = null, QueryBuilderParameter<IEnumerable<NfcDetailInputPair>> nfcDetail = null, QueryBuilderParameter<String> textData = null, QueryBuilderParameter<Int32?> orgId = null, QueryBuilderParameter<Object> missionAssignmentId = null, String alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			var argumentInfos = new List<QueryBuilderArgumentInfo>();
			if (name != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "name", ArgumentValue = name });
			}
			if (reportTime != null)
			{
				// reportTime is passed as a string here, not a date type, so any formatting is up
				// to the caller.
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "reportTime", ArgumentValue = reportTime });
			}
			if (reportsType != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "reportsType", ArgumentValue = reportsType });
			}
			if (incidence != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "incidence", ArgumentValue = incidence });
			}
			if (priority != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "priority", ArgumentValue = priority });
			}
			if (location != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "location", ArgumentValue = location });
			}
			if (attachments != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "attachments", ArgumentValue = attachments });
			}
			if (qrDetail != null)
			{
				// Takes a sequence of QR detail pairs, whereas WithAddProfile's qrScan takes a
				// single pair.
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "QR_Detail", ArgumentValue = qrDetail });
			}
			if (nfcDetail != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "NFC_Detail", ArgumentValue = nfcDetail });
			}
			if (textData != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "textData", ArgumentValue = textData });
			}
			// orgId wraps a nullable Int32; the check is on the wrapper, so a wrapper holding a
			// null value is still added.
			if (orgId != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "org_id", ArgumentValue = orgId });
			}
			if (missionAssignmentId != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "mission_assignment_id", ArgumentValue = missionAssignmentId });
			}

			// Field name uses upper-case LW (addLWReport), which must stay in step with
			// AllFieldMetadata and ExceptAddLwReport.
			return WithObjectField("addLWReport", alias, reportTypeQueryBuilder, new GraphQlDirective[] { include, skip }, argumentInfos);
		}

		/// <summary>
		/// The literal is addLWReport, not the method's AddLwReport spelling; ExceptField matches
		/// on this string.
		/// </summary>
		public MutationQueryBuilder ExceptAddLwReport()
		{
			return ExceptField("addLWReport");
		}

		/// <summary>
		/// Only name is required and always comes first; the nineteen optional settings follow in
		/// the order of the checks below. Most settings take a dedicated input type, such as
		/// NoMovementInputType, while a few are nullable Booleans or Int32. For example, giving
		/// name and isTracking yields name then is_tracking.
		/// </summary>
		public MutationQueryBuilder WithAddProfile(ProfileTypeQueryBuilder profileTypeQueryBuilder, QueryBuilderParameter<String> name, QueryBuilderParameter<Boolean?> onScreenButton = null, QueryBuilderParameter<Boolean?> emergencyButtonDoublePress = null, QueryBuilderParameter<Boolean?> allowManualDeactivation = null, QueryBuilderParameter<Int32?> preAlarmTime = null, QueryBuilderParameter<MovementInputType> tiltsShakenDropped = null, QueryBuilderParameter<NoMovementInputType> noMovement = null, QueryBuilderParameter<HighSpeedInputType> highSpeed = null, QueryBuilderParameter<OffLineInputType> offLine = null, QueryBuilderParameter<NoLocationInputType> noLocation = null, QueryBuilderParameter<LowBatteryInputType> lowBattery = null, QueryBuilderParameter<BatteryHighTemperatureInputType> batteryHighTemperature = null, QueryBuilderParameter<NoPttImInputType> noPttIm = null, QueryBuilderParameter<WrongPinInputType> wrongPinCode = null, QueryBuilderParameter<OkButtonInputType> iAmOkButton = null, QueryBuilderParameter<NfcScanInputType> nfcScan = null, QueryBuilderParameter<QrDetailInputPair> qrScan = null, QueryBuilderParameter<FingerPrintScanInputType> fingerprintScan = null, QueryBuilderParameter<Boolean?> isTracking = null, QueryBuilderParameter<IEnumerable<SensorInputType>> sensor = null, String alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			var argumentInfos = new List<QueryBuilderArgumentInfo>();
			// Added before any optional argument without a null check.
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "name", ArgumentValue = name });
			if (onScreenButton != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "on_screen_button", ArgumentValue = onScreenButton });
			}
			if (emergencyButtonDoublePress != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "emergency_button_double_press", ArgumentValue = emergencyButtonDoublePress });
			}
			if (allowManualDeactivation != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "allow_manual_deactivation", ArgumentValue = allowManualDeactivation });
			}
			if (preAlarmTime != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "pre_alarm_time", ArgumentValue = preAlarmTime });
			}
			// The parameter is named tiltsShakenDropped but takes a MovementInputType; it is sent
			// as tilts_shaken_dropped.
			if (tiltsShakenDropped != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "tilts_shaken_dropped", ArgumentValue = tiltsShakenDropped });
			}
			if (noMovement != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "no_movement", ArgumentValue = noMovement });
			}
			if (highSpeed != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "high_speed", ArgumentValue = highSpeed });
			}
			if (offLine != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "off_line", ArgumentValue = offLine });
			}
			if (noLocation != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "no_location", ArgumentValue = noLocation });
			}
			if (lowBattery != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "low_battery", ArgumentValue = lowBattery });
			}
			if (batteryHighTemperature != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "battery_high_temperature", ArgumentValue = batteryHighTemperature });
			}
			if (noPttIm != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "no_ptt_im", ArgumentValue = noPttIm });
			}
			if (wrongPinCode != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "wrong_pin_code", ArgumentValue = wrongPinCode });
			}
			if (iAmOkButton != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "i_am_ok_button", ArgumentValue = iAmOkButton });
			}
			if (nfcScan != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "nfc_scan", ArgumentValue = nfcScan });
			}
			if (qrScan != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "qr_scan", ArgumentValue = qrScan });
			}
			if (fingerprintScan != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "fingerprint_scan", ArgumentValue = fingerprintScan });
			}
			if (isTracking != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "is_tracking", ArgumentValue = isTracking });
			}
			if (sensor != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "sensor", ArgumentValue = sensor });
			}

			// The profile fields returned are those selected on profileTypeQueryBuilder.
			return WithObjectField("addProfile", alias, profileTypeQueryBuilder, new GraphQlDirective[] { include, skip }, argumentInfos);
		}

		public MutationQueryBuilder ExceptAddProfile()
		{
			return ExceptField("addProfile");
		}

		/// <summary>
		/// Mirrors WithAddProfile argument for argument, except that the required first argument is
		/// profile_id (typed as Object) instead of name. Because the optional checks and their
		/// order are copied, a change to one profile setting usually needs the same change in both
		/// methods.
		/// </summary>
		public MutationQueryBuilder WithUpdateProfile(ProfileTypeQueryBuilder profileTypeQueryBuilder, QueryBuilderParameter<Object> profileId, QueryBuilderParameter<Boolean?> onScreenButton = null, QueryBuilderParameter<Boolean?> emergencyButtonDoublePress = null, QueryBuilderParameter<Boolean?> allowManualDeactivation = null, QueryBuilderParameter<Int32?> preAlarmTime = null, QueryBuilderParameter<MovementInputType> tiltsShakenDropped = null, QueryBuilderParameter<NoMovementInputType> noMovement = null, QueryBuilderParameter<HighSpeedInputType> highSpeed = null, QueryBuilderParameter<OffLineInputType> offLine = null, QueryBuilderParameter<NoLocationInputType> noLocation = null, QueryBuilderParameter<LowBatteryInputType> lowBattery = null, QueryBuilderParameter<BatteryHighTemperatureInputType> batteryHighTemperature = null, QueryBuilderParameter<NoPttImInputType> noPttIm = null, QueryBuilderParameter<WrongPinInputType> wrongPinCode = null, QueryBuilderParameter<OkButtonInputType> iAmOkButton = null, QueryBuilderParameter<NfcScanInputType> nfcScan = null, QueryBuilderParameter<QrDetailInputPair> qrScan = null, QueryBuilderParameter<FingerPrintScanInputType> fingerprintScan = null, QueryBuilderParameter<Boolean?> isTracking = null, QueryBuilderParameter<IEnumerable<SensorInputType>> sensor = null, String alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			var argumentInfos = new List<QueryBuilderArgumentInfo>();
			// The profile is addressed by id; no name argument is available on this field.
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "profile_id", ArgumentValue = profileId });
			if (onScreenButton != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "on_screen_button", ArgumentValue = onScreenButton });
			}
			if (emergencyButtonDoublePress != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "emergency_button_double_press", ArgumentValue = emergencyButtonDoublePress });
			}
			if (allowManualDeactivation != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "allow_manual_deactivation", ArgumentValue = allowManualDeactivation });
			}
			if (preAlarmTime != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "pre_alarm_time", ArgumentValue = preAlarmTime });
			}
			if (tiltsShakenDropped != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "tilts_shaken_dropped", ArgumentValue = tiltsShakenDropped });
			}
			if (noMovement != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "no_movement", ArgumentValue = noMovement });
			}
			if (highSpeed != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "high_speed", ArgumentValue = highSpeed });
			}
			if (offLine != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "off_line", ArgumentValue = offLine });
			}
			if (noLocation != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "no_location", ArgumentValue = noLocation });
			}
			if (lowBattery != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "low_battery", ArgumentValue = lowBattery });
			}
			if (batteryHighTemperature != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "battery_high_temperature", ArgumentValue = batteryHighTemperature });
			}
			if (noPttIm != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "no_ptt_im", ArgumentValue = noPttIm });
			}
			if (wrongPinCode != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "wrong_pin_code", ArgumentValue = wrongPinCode });
			}
			if (iAmOkButton != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "i_am_ok_button", ArgumentValue = iAmOkButton });
			}
			if (nfcScan != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "nfc_scan", ArgumentValue = nfcScan });
			}
			if (qrScan != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "qr_scan", ArgumentValue = qrScan });
			}
			if (fingerprintScan != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "fingerprint_scan", ArgumentValue = fingerprintScan });
			}
			if (isTracking != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "is_tracking", ArgumentValue = isTracking });
			}
			if (sensor != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "sensor", ArgumentValue = sensor });
			}

			// Same result builder type as addProfile and deleteProfile, but a distinct root field
			// name.
			return WithObjectField("updateProfile", alias, profileTypeQueryBuilder, new GraphQlDirective[] { include, skip }, argumentInfos);
		}

		public MutationQueryBuilder ExceptUpdateProfile()
		{
			return ExceptField("updateProfile");
		}

		/// <summary>
		/// Only profile_id is sent; it is always added, so the list has a single entry.
		/// </summary>
		public MutationQueryBuilder WithDeleteProfile(ProfileTypeQueryBuilder profileTypeQueryBuilder, QueryBuilderParameter<Object> profileId, String alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			var argumentInfos = new List<QueryBuilderArgumentInfo>();
			argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "profile_id", ArgumentValue = profileId });
			return WithObjectField("deleteProfile", alias, profileTypeQueryBuilder, new GraphQlDirective[] { include, skip }, argumentInfos);
		}

		public MutationQueryBuilder ExceptDeleteProfile()
		{
			return ExceptField("deleteProfile");
		}

		/// <summary>
		/// Both arguments are optional, so the list can be empty, only user_id, only is_tracking,
		/// or both in that order.
		/// </summary>
		public MutationQueryBuilder WithUpdateTracking(LwTrackingTypeQueryBuilder lwTrackingTypeQueryBuilder, QueryBuilderParameter<String> userId = null, QueryBuilderParameter<Boolean?> isTracking = null, String alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			var argumentInfos = new List<QueryBuilderArgumentInfo>();
			// userId is checked first, so when both are given user_id precedes is_tracking.
			if (userId != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "user_id", ArgumentValue = userId });
			}
			if (isTracking != null)
			{
				argumentInfos.Add(new QueryBuilderArgumentInfo { ArgumentName = "is_tracking", ArgumentValue = isTracking });
			}

			// Result fields come from the LwTrackingTypeQueryBuilder passed in.
			return WithObjectField("updateTracking", alias, lwTrackingTypeQueryBuilder, new GraphQlDirective[] { include, skip }, argumentInfos);
		}

		/// <summary>
		/// Removes updateTracking by name; its string matches the last AllFieldMetadata entry.
		/// </summary>
		public MutationQueryBuilder ExceptUpdateTracking()
		{
			return ExceptField("updateTracking");
		}

		#endregion
	}

	#endregion
}
