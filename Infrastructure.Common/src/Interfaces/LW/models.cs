/*
 * Defines typed GraphQL selection builders for several output types and for the subscription root.
 * Each builder is a subclass of GraphQlQueryBuilder bound to itself, so every call returns the
 * concrete builder type and calls can be chained. A caller picks fields with With methods: scalar
 * fields are picked by name, and object fields take another builder that describes the nested
 * selection. Except methods drop fields by the same name. These classes keep no instance fields,
 * so all selection state goes through the inherited WithScalarField, WithObjectField and
 * ExceptField calls. Each class reports its GraphQL type name and a static list of its fields,
 * marking object fields and the builder type that expands them.
 */
using System;
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;
// ReSharper disable LoopCanBeConvertedToQuery
// ReSharper disable RedundantNameQualifier

namespace Infrastructure.Common.Interfaces.LW
{
	/// <summary>
	/// Builds selections over the TokenOutput type, whose four fields are all scalars; none takes
	/// arguments or a nested builder, so every With method here goes through WithScalarField.
	/// </summary>
	public class TokenOutputQueryBuilder : GraphQlQueryBuilder<TokenOutputQueryBuilder>
	{
		/// <summary>
		/// This string, not the C# class name, is the type name handed to the base, so renaming the
		/// class leaves the query unchanged.
		/// </summary>
		protected override string TypeName => "TokenOutput";
		/// <summary>
		/// Every instance returns the same static array, so the list has to be kept in step with
		/// the With and Except methods below; a field added to only one side is either selectable
		/// but unlisted, or listed with no typed method.
		/// </summary>
		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;
		/// <summary>
		/// alias, when given, is the key the field takes in the response instead of its own name.
		/// include and skip are packed into a two-slot array in that order, and a slot stays null
		/// when the caller passes no directive.
		/// </summary>
		public TokenOutputQueryBuilder WithUserId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// The string sent is user_id in snake case while the method is WithUserId, so editing
			// the literal changes the requested field, not just the C# API.
			return WithScalarField("user_id", alias, new GraphQlDirective[] { include, skip });
		}

		/// <summary>
		/// Uses the same literal as WithUserId and the metadata entry; all three must stay spelled
		/// alike for the removal to name the field that was added.
		/// </summary>
		public TokenOutputQueryBuilder ExceptUserId()
		{
			return ExceptField("user_id");
		}
		
		/// <summary>
		/// token is selected as a plain scalar with no arguments, like every field of this type.
		/// </summary>
		public TokenOutputQueryBuilder WithToken(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("token", alias, new GraphQlDirective[] { include, skip });
		}

		public TokenOutputQueryBuilder ExceptToken()
		{
			return ExceptField("token");
		}
		
		/// <summary>
		/// org_id appears with the same snake-case spelling in TokenOutput, ReportType,
		/// LW_TrackingType and AllEventType, each through its own method.
		/// </summary>
		public TokenOutputQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("org_id", alias, new GraphQlDirective[] { include, skip });
		}

		public TokenOutputQueryBuilder ExceptOrgId()
		{
			return ExceptField("org_id");
		}
		
		/// <summary>
		/// server_version is the fourth and last field of this type, matching the last metadata
		/// entry.
		/// </summary>
		public TokenOutputQueryBuilder WithServerVersion(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("server_version", alias, new GraphQlDirective[] { include, skip });
		}

		public TokenOutputQueryBuilder ExceptServerVersion()
		{
			return ExceptField("server_version");
		}
		
		/// <summary>
		/// Four entries in the same order as the With methods; IsComplex false marks each as a leaf
		/// field that has no nested builder type.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata = 
		{
			new FieldMetadata { Name = "user_id", IsComplex = false },
			new FieldMetadata { Name = "token", IsComplex = false },
			new FieldMetadata { Name = "org_id", IsComplex = false },
			new FieldMetadata { Name = "server_version", IsComplex = false }
		};
	}
	/// <summary>
	/// Builds the selection for a type with a single scalar field, NewToken.
	/// </summary>
	public class RefreshTokenOutputTypeQueryBuilder : GraphQlQueryBuilder<RefreshTokenOutputTypeQueryBuilder>
	{
		/// <summary>
		/// The type name starts with a lower-case letter, unlike the other type names in this file,
		/// and is passed to the base exactly as written.
		/// </summary>
		protected override string TypeName => "refreshTokenOutputType";
		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;
		public RefreshTokenOutputTypeQueryBuilder WithNewToken(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// NewToken is in Pascal case, unlike the snake-case names of TokenOutput, so the
			// literal cannot be derived from a naming rule and must be copied exactly.
			return WithScalarField("NewToken", alias, new GraphQlDirective[] { include, skip });
		}

		public RefreshTokenOutputTypeQueryBuilder ExceptNewToken()
		{
			return ExceptField("NewToken");
		}
		
		/// <summary>
		/// The only entry is NewToken, a scalar, so AllFields for this builder has length one.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata = 
		{
			new FieldMetadata { Name = "NewToken", IsComplex = false }
		};
	}
	/// <summary>
	/// Builds selections over ReportType, the largest type in this file. It mixes scalar fields
	/// with four object fields, location, media, QR_Detail and NFC_Detail, and each of those takes
	/// a nested builder that decides its sub-selection.
	/// </summary>
	public class ReportTypeQueryBuilder : GraphQlQueryBuilder<ReportTypeQueryBuilder>
	{
		protected override string TypeName => "ReportType";
		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;
		public ReportTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// _id keeps its leading underscore. The metadata flags it complex without naming a
			// builder type, and this method selects it as a scalar, with no nested selection.
			return WithScalarField("_id", alias, new GraphQlDirective[] { include, skip });
		}

		public ReportTypeQueryBuilder ExceptId()
		{
			return ExceptField("_id");
		}
		
		public ReportTypeQueryBuilder WithName(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("name", alias, new GraphQlDirective[] { include, skip });
		}

		public ReportTypeQueryBuilder ExceptName()
		{
			return ExceptField("name");
		}
		
		public ReportTypeQueryBuilder WithReportsType(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("reportsType", alias, new GraphQlDirective[] { include, skip });
		}

		public ReportTypeQueryBuilder ExceptReportsType()
		{
			return ExceptField("reportsType");
		}
		
		public ReportTypeQueryBuilder WithReportTime(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// reportTime is selected as a scalar here, although its metadata entry is flagged
			// complex with no builder type, the same pattern as _id.
			return WithScalarField("reportTime", alias, new GraphQlDirective[] { include, skip });
		}

		public ReportTypeQueryBuilder ExceptReportTime()
		{
			return ExceptField("reportTime");
		}
		
		/// <summary>
		/// The nested builder decides which sub-fields of location, latitude and longitude, are
		/// requested; this method only attaches it under the name location with the given alias and
		/// directives.
		/// </summary>
		public ReportTypeQueryBuilder WithLocation(LocationOutputPairQueryBuilder locationOutputPairQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("location", alias, locationOutputPairQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		/// <summary>
		/// Removal is by field name only; to drop a single sub-field such as longitude, call
		/// ExceptLongitude on the nested builder instead.
		/// </summary>
		public ReportTypeQueryBuilder ExceptLocation()
		{
			return ExceptField("location");
		}
		
		public ReportTypeQueryBuilder WithPriority(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("priority", alias, new GraphQlDirective[] { include, skip });
		}

		public ReportTypeQueryBuilder ExceptPriority()
		{
			return ExceptField("priority");
		}
		
		/// <summary>
		/// media is the only field in this file that takes arguments, and both arguments are
		/// optional. For example, with mediaId given and mediaType null, the list holds one entry
		/// named media_id; with both null, an empty list is passed.
		/// </summary>
		public ReportTypeQueryBuilder WithMedia(MediaReportOutputPairQueryBuilder mediaReportOutputPairQueryBuilder, QueryBuilderParameter<Guid?> mediaId = null, QueryBuilderParameter<MediaType?> mediaType = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			var arguments = new List<QueryBuilderArgumentInfo>();
			// The test is on the parameter wrapper itself, so a null wrapper leaves the media_id
			// argument out of the query entirely.
			if (mediaId != null)
			{
				arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "media_id", ArgumentValue = mediaId });
			}

			// Checked after mediaId, so when both are given the arguments are listed media_id
			// first, then media_type.
			if (mediaType != null)
			{
				arguments.Add(new QueryBuilderArgumentInfo { ArgumentName = "media_type", ArgumentValue = mediaType });
			}

			// The argument list, possibly empty, is passed last; the directives array is built the
			// same way as in the scalar methods.
			return WithObjectField("media", alias, mediaReportOutputPairQueryBuilder, new GraphQlDirective[] { include, skip }, arguments);
		}

		public ReportTypeQueryBuilder ExceptMedia()
		{
			return ExceptField("media");
		}
		
		public ReportTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("createdAt", alias, new GraphQlDirective[] { include, skip });
		}

		public ReportTypeQueryBuilder ExceptCreatedAt()
		{
			return ExceptField("createdAt");
		}
		
		public ReportTypeQueryBuilder WithUpdatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("updatedAt", alias, new GraphQlDirective[] { include, skip });
		}

		public ReportTypeQueryBuilder ExceptUpdatedAt()
		{
			return ExceptField("updatedAt");
		}
		
		public ReportTypeQueryBuilder WithDeletedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("deletedAt", alias, new GraphQlDirective[] { include, skip });
		}

		public ReportTypeQueryBuilder ExceptDeletedAt()
		{
			return ExceptField("deletedAt");
		}
		
		/// <summary>
		/// The wire name QR_Detail keeps its underscore and capitals while the method is
		/// WithQrDetail, so the two names cannot be converted into each other by a simple case
		/// rule.
		/// </summary>
		public ReportTypeQueryBuilder WithQrDetail(QrDetailOutPairQueryBuilder qrDetailOutPairQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("QR_Detail", alias, qrDetailOutPairQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public ReportTypeQueryBuilder ExceptQrDetail()
		{
			return ExceptField("QR_Detail");
		}
		
		/// <summary>
		/// Same pattern as QR_Detail: the literal NFC_Detail is upper-case with an underscore, and
		/// the nested builder supplies its sub-selection.
		/// </summary>
		public ReportTypeQueryBuilder WithNfcDetail(NfcDetailOutputPairQueryBuilder nfcDetailOutputPairQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("NFC_Detail", alias, nfcDetailOutputPairQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public ReportTypeQueryBuilder ExceptNfcDetail()
		{
			return ExceptField("NFC_Detail");
		}
		
		/// <summary>
		/// textData is a scalar with no arguments; any structure inside it is not exposed through
		/// this builder.
		/// </summary>
		public ReportTypeQueryBuilder WithTextData(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("textData", alias, new GraphQlDirective[] { include, skip });
		}

		public ReportTypeQueryBuilder ExceptTextData()
		{
			return ExceptField("textData");
		}
		
		/// <summary>
		/// report_result is in snake case, while most other ReportType fields here, such as
		/// reportTime and textData, are in camel case; each literal has to be copied as written.
		/// </summary>
		public ReportTypeQueryBuilder WithReportResult(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("report_result", alias, new GraphQlDirective[] { include, skip });
		}

		public ReportTypeQueryBuilder ExceptReportResult()
		{
			return ExceptField("report_result");
		}
		
		public ReportTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("org_id", alias, new GraphQlDirective[] { include, skip });
		}

		public ReportTypeQueryBuilder ExceptOrgId()
		{
			return ExceptField("org_id");
		}
		
		public ReportTypeQueryBuilder WithSubmittedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("submittedBy", alias, new GraphQlDirective[] { include, skip });
		}

		public ReportTypeQueryBuilder ExceptSubmittedBy()
		{
			return ExceptField("submittedBy");
		}
		
		public ReportTypeQueryBuilder WithCreatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("createdBy", alias, new GraphQlDirective[] { include, skip });
		}

		public ReportTypeQueryBuilder ExceptCreatedBy()
		{
			return ExceptField("createdBy");
		}
		
		/// <summary>
		/// reportUpdateCount is selected as a scalar like the other audit fields around it.
		/// </summary>
		public ReportTypeQueryBuilder WithReportUpdateCount(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("reportUpdateCount", alias, new GraphQlDirective[] { include, skip });
		}

		public ReportTypeQueryBuilder ExceptReportUpdateCount()
		{
			return ExceptField("reportUpdateCount");
		}
		
		public ReportTypeQueryBuilder WithUpdatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("updatedBy", alias, new GraphQlDirective[] { include, skip });
		}

		public ReportTypeQueryBuilder ExceptUpdatedBy()
		{
			return ExceptField("updatedBy");
		}
		
		public ReportTypeQueryBuilder WithDeletedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("deletedBy", alias, new GraphQlDirective[] { include, skip });
		}

		public ReportTypeQueryBuilder ExceptDeletedBy()
		{
			return ExceptField("deletedBy");
		}
		
		/// <summary>
		/// isDeleted sits alongside deletedAt and deletedBy; each is a separate scalar and has to
		/// be selected on its own.
		/// </summary>
		public ReportTypeQueryBuilder WithIsDeleted(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("isDeleted", alias, new GraphQlDirective[] { include, skip });
		}

		public ReportTypeQueryBuilder ExceptIsDeleted()
		{
			return ExceptField("isDeleted");
		}
		
		/// <summary>
		/// Entries follow the order of the With methods. Four object fields name the builder type
		/// that expands them. _id and reportTime are flagged complex but have no builder type, and
		/// the remaining fields are scalars.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata = 
		{
			new FieldMetadata { Name = "_id", IsComplex = true },
			new FieldMetadata { Name = "name", IsComplex = false },
			new FieldMetadata { Name = "reportsType", IsComplex = false },
			new FieldMetadata { Name = "reportTime", IsComplex = true },
			new FieldMetadata { Name = "location", IsComplex = true, QueryBuilderType = typeof(LocationOutputPairQueryBuilder) },
			new FieldMetadata { Name = "priority", IsComplex = false },
			new FieldMetadata { Name = "media", IsComplex = true, QueryBuilderType = typeof(MediaReportOutputPairQueryBuilder) },
			new FieldMetadata { Name = "createdAt", IsComplex = false },
			new FieldMetadata { Name = "updatedAt", IsComplex = false },
			new FieldMetadata { Name = "deletedAt", IsComplex = false },
			new FieldMetadata { Name = "QR_Detail", IsComplex = true, QueryBuilderType = typeof(QrDetailOutPairQueryBuilder) },
			new FieldMetadata { Name = "NFC_Detail", IsComplex = true, QueryBuilderType = typeof(NfcDetailOutputPairQueryBuilder) },
			new FieldMetadata { Name = "textData", IsComplex = false },
			new FieldMetadata { Name = "report_result", IsComplex = false },
			new FieldMetadata { Name = "org_id", IsComplex = false },
			new FieldMetadata { Name = "submittedBy", IsComplex = false },
			new FieldMetadata { Name = "createdBy", IsComplex = false },
			new FieldMetadata { Name = "reportUpdateCount", IsComplex = false },
			new FieldMetadata { Name = "updatedBy", IsComplex = false },
			new FieldMetadata { Name = "deletedBy", IsComplex = false },
			new FieldMetadata { Name = "isDeleted", IsComplex = false }
		};
	}
	/// <summary>
	/// Leaf builder for the location object; ReportTypeQueryBuilder.WithLocation takes an instance
	/// of it. Both of its fields are scalars.
	/// </summary>
	public class LocationOutputPairQueryBuilder : GraphQlQueryBuilder<LocationOutputPairQueryBuilder>
	{
		protected override string TypeName => "LocationOutputPair";
		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;
		public LocationOutputPairQueryBuilder WithLatitude(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// latitude is requested as a plain scalar; the builder applies no numeric format or
			// range of its own.
			return WithScalarField("latitude", alias, new GraphQlDirective[] { include, skip });
		}

		public LocationOutputPairQueryBuilder ExceptLatitude()
		{
			return ExceptField("latitude");
		}
		
		public LocationOutputPairQueryBuilder WithLongitude(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("longitude", alias, new GraphQlDirective[] { include, skip });
		}

		public LocationOutputPairQueryBuilder ExceptLongitude()
		{
			return ExceptField("longitude");
		}
		
		/// <summary>
		/// Two scalar entries, latitude then longitude, matching the two With methods above.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata = 
		{
			new FieldMetadata { Name = "latitude", IsComplex = false },
			new FieldMetadata { Name = "longitude", IsComplex = false }
		};
	}
	/// <summary>
	/// Leaf builder passed to ReportTypeQueryBuilder.WithMedia. Its media_id and media_type fields
	/// share names with the arguments of that media field, but here they are only output fields
	/// being selected.
	/// </summary>
	public class MediaReportOutputPairQueryBuilder : GraphQlQueryBuilder<MediaReportOutputPairQueryBuilder>
	{
		protected override string TypeName => "MediaReportOutputPair";
		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;
		public MediaReportOutputPairQueryBuilder WithMediaId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			// Selecting media_id here only reads it back; it is unrelated to the optional media_id
			// argument that WithMedia may add on the parent field.
			return WithScalarField("media_id", alias, new GraphQlDirective[] { include, skip });
		}

		public MediaReportOutputPairQueryBuilder ExceptMediaId()
		{
			return ExceptField("media_id");
		}
		
		public MediaReportOutputPairQueryBuilder WithMediaType(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("media_type", alias, new GraphQlDirective[] { include, skip });
		}

		public MediaReportOutputPairQueryBuilder ExceptMediaType()
		{
			return ExceptField("media_type");
		}
		
		public MediaReportOutputPairQueryBuilder WithName(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("name", alias, new GraphQlDirective[] { include, skip });
		}

		public MediaReportOutputPairQueryBuilder ExceptName()
		{
			return ExceptField("name");
		}
		
		/// <summary>
		/// Three scalar entries in the order of the With methods: media_id, media_type and name.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata = 
		{
			new FieldMetadata { Name = "media_id", IsComplex = false },
			new FieldMetadata { Name = "media_type", IsComplex = false },
			new FieldMetadata { Name = "name", IsComplex = false }
		};
	}
	/// <summary>
	/// Builds selections over LW_TrackingType. Like ReportType, it has an _id field that the
	/// metadata flags complex without a builder type and that is selected as a scalar.
	/// </summary>
	public class LwTrackingTypeQueryBuilder : GraphQlQueryBuilder<LwTrackingTypeQueryBuilder>
	{
		/// <summary>
		/// The underscore in LW_TrackingType is part of the type name handed to the base; the class
		/// name drops it.
		/// </summary>
		protected override string TypeName => "LW_TrackingType";
		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;
		public LwTrackingTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("_id", alias, new GraphQlDirective[] { include, skip });
		}

		public LwTrackingTypeQueryBuilder ExceptId()
		{
			return ExceptField("_id");
		}
		
		public LwTrackingTypeQueryBuilder WithUserId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("user_id", alias, new GraphQlDirective[] { include, skip });
		}

		public LwTrackingTypeQueryBuilder ExceptUserId()
		{
			return ExceptField("user_id");
		}
		
		public LwTrackingTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("org_id", alias, new GraphQlDirective[] { include, skip });
		}

		public LwTrackingTypeQueryBuilder ExceptOrgId()
		{
			return ExceptField("org_id");
		}
		
		public LwTrackingTypeQueryBuilder WithUpdatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("updatedAt", alias, new GraphQlDirective[] { include, skip });
		}

		public LwTrackingTypeQueryBuilder ExceptUpdatedAt()
		{
			return ExceptField("updatedAt");
		}
		
		/// <summary>
		/// is_tracking is a scalar flag and the only field unique to this type; the others are
		/// shared names such as _id, user_id, org_id and updatedAt.
		/// </summary>
		public LwTrackingTypeQueryBuilder WithIsTracking(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("is_tracking", alias, new GraphQlDirective[] { include, skip });
		}

		public LwTrackingTypeQueryBuilder ExceptIsTracking()
		{
			return ExceptField("is_tracking");
		}
		
		/// <summary>
		/// Five entries. Only _id is flagged complex, and it has no builder type; the rest are
		/// scalars.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata = 
		{
			new FieldMetadata { Name = "_id", IsComplex = true },
			new FieldMetadata { Name = "user_id", IsComplex = false },
			new FieldMetadata { Name = "org_id", IsComplex = false },
			new FieldMetadata { Name = "updatedAt", IsComplex = false },
			new FieldMetadata { Name = "is_tracking", IsComplex = false }
		};
	}
	/// <summary>
	/// Root builder for a subscription operation, and the only builder in this file with an
	/// explicit constructor. The others declare none and so use the base's parameterless
	/// constructor. Every field of this type is an object field, so each With method needs a nested
	/// builder.
	/// </summary>
	public class SubscriptionQueryBuilder : GraphQlQueryBuilder<SubscriptionQueryBuilder>
	{
		protected override string TypeName => "Subscription";
		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;
		/// <summary>
		/// The operation kind is always the literal subscription. operationName is optional and is
		/// passed on unchanged, including when it is null.
		/// </summary>
		public SubscriptionQueryBuilder(string operationName = null)
			: base("subscription", operationName)
		{
		}

		/// <summary>
		/// Declares an operation variable by forwarding to the base's WithParameterInternal. No
		/// other builder in this file has this method, so variables are added only on this root.
		/// </summary>
		public SubscriptionQueryBuilder WithParameter<T>(GraphQlQueryParameter<T> parameter)
		{
			return WithParameterInternal(parameter);
		}

		/// <summary>
		/// Each call attaches the given builder under its own field name. The same builder type
		/// serves the new, update and delete profile-assignment fields, so each of the three can be
		/// given its own selection.
		/// </summary>
		public SubscriptionQueryBuilder WithNewProfileAssignment(ProfileAssignmentTypeQueryBuilder profileAssignmentTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("newProfileAssignment", alias, profileAssignmentTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public SubscriptionQueryBuilder ExceptNewProfileAssignment()
		{
			return ExceptField("newProfileAssignment");
		}
		
		public SubscriptionQueryBuilder WithUpdateProfileAssignment(ProfileAssignmentTypeQueryBuilder profileAssignmentTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("updateProfileAssignment", alias, profileAssignmentTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public SubscriptionQueryBuilder ExceptUpdateProfileAssignment()
		{
			return ExceptField("updateProfileAssignment");
		}
		
		public SubscriptionQueryBuilder WithDeleteProfileAssignment(ProfileAssignmentTypeQueryBuilder profileAssignmentTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("deleteProfileAssignment", alias, profileAssignmentTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public SubscriptionQueryBuilder ExceptDeleteProfileAssignment()
		{
			return ExceptField("deleteProfileAssignment");
		}
		
		/// <summary>
		/// newEvent, updateEvent and deleteEvent all take an EventTypeQueryBuilder, following the
		/// same three-field pattern as profile assignments and profiles.
		/// </summary>
		public SubscriptionQueryBuilder WithNewEvent(EventTypeQueryBuilder eventTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("newEvent", alias, eventTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public SubscriptionQueryBuilder ExceptNewEvent()
		{
			return ExceptField("newEvent");
		}
		
		public SubscriptionQueryBuilder WithUpdateEvent(EventTypeQueryBuilder eventTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("updateEvent", alias, eventTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public SubscriptionQueryBuilder ExceptUpdateEvent()
		{
			return ExceptField("updateEvent");
		}
		
		public SubscriptionQueryBuilder WithDeleteEvent(EventTypeQueryBuilder eventTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("deleteEvent", alias, eventTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public SubscriptionQueryBuilder ExceptDeleteEvent()
		{
			return ExceptField("deleteEvent");
		}
		
		/// <summary>
		/// The three profile fields take a ProfileTypeQueryBuilder, each attached under its own
		/// field name.
		/// </summary>
		public SubscriptionQueryBuilder WithNewProfile(ProfileTypeQueryBuilder profileTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("newProfile", alias, profileTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public SubscriptionQueryBuilder ExceptNewProfile()
		{
			return ExceptField("newProfile");
		}
		
		public SubscriptionQueryBuilder WithUpdateProfile(ProfileTypeQueryBuilder profileTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("updateProfile", alias, profileTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public SubscriptionQueryBuilder ExceptUpdateProfile()
		{
			return ExceptField("updateProfile");
		}
		
		public SubscriptionQueryBuilder WithDeleteProfile(ProfileTypeQueryBuilder profileTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("deleteProfile", alias, profileTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public SubscriptionQueryBuilder ExceptDeleteProfile()
		{
			return ExceptField("deleteProfile");
		}
		
		/// <summary>
		/// allEvent takes AllEventTypeQueryBuilder, defined below, rather than the
		/// EventTypeQueryBuilder used by the three event fields above.
		/// </summary>
		public SubscriptionQueryBuilder WithAllEvent(AllEventTypeQueryBuilder allEventTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("allEvent", alias, allEventTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public SubscriptionQueryBuilder ExceptAllEvent()
		{
			return ExceptField("allEvent");
		}
		
		/// <summary>
		/// eventAction is the only field here that takes an EventActionTypeQueryBuilder.
		/// </summary>
		public SubscriptionQueryBuilder WithEventAction(EventActionTypeQueryBuilder eventActionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("eventAction", alias, eventActionTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public SubscriptionQueryBuilder ExceptEventAction()
		{
			return ExceptField("eventAction");
		}
		
		/// <summary>
		/// Eleven entries, all complex. The QueryBuilderType of each matches the builder parameter
		/// type of its With method, so the list records which builder expands each field.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata = 
		{
			new FieldMetadata { Name = "newProfileAssignment", IsComplex = true, QueryBuilderType = typeof(ProfileAssignmentTypeQueryBuilder) },
			new FieldMetadata { Name = "updateProfileAssignment", IsComplex = true, QueryBuilderType = typeof(ProfileAssignmentTypeQueryBuilder) },
			new FieldMetadata { Name = "deleteProfileAssignment", IsComplex = true, QueryBuilderType = typeof(ProfileAssignmentTypeQueryBuilder) },
			new FieldMetadata { Name = "newEvent", IsComplex = true, QueryBuilderType = typeof(EventTypeQueryBuilder) },
			new FieldMetadata { Name = "updateEvent", IsComplex = true, QueryBuilderType = typeof(EventTypeQueryBuilder) },
			new FieldMetadata { Name = "deleteEvent", IsComplex = true, QueryBuilderType = typeof(EventTypeQueryBuilder) },
			new FieldMetadata { Name = "newProfile", IsComplex = true, QueryBuilderType = typeof(ProfileTypeQueryBuilder) },
			new FieldMetadata { Name = "updateProfile", IsComplex = true, QueryBuilderType = typeof(ProfileTypeQueryBuilder) },
			new FieldMetadata { Name = "deleteProfile", IsComplex = true, QueryBuilderType = typeof(ProfileTypeQueryBuilder) },
			new FieldMetadata { Name = "allEvent", IsComplex = true, QueryBuilderType = typeof(AllEventTypeQueryBuilder) },
			new FieldMetadata { Name = "eventAction", IsComplex = true, QueryBuilderType = typeof(EventActionTypeQueryBuilder) }
		};
	}
	/// <summary>
	/// Builds selections over AllEventType. It mixes scalars with one object field, createdUser,
	/// which takes a LoneWorkerUserTypeQueryBuilder.
	/// </summary>
	public class AllEventTypeQueryBuilder : GraphQlQueryBuilder<AllEventTypeQueryBuilder>
	{
		protected override string TypeName => "AllEventType";
		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;
		public AllEventTypeQueryBuilder WithDocumentId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("document_Id", alias, new GraphQlDirective[] { include, skip });
		}

		public AllEventTypeQueryBuilder ExceptDocumentId()
		{
			return ExceptField("document_Id");
		}
		
		public AllEventTypeQueryBuilder WithEventSource(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("eventSource", alias, new GraphQlDirective[] { include, skip });
		}

		public AllEventTypeQueryBuilder ExceptEventSource()
		{
			return ExceptField("eventSource");
		}
		
		public AllEventTypeQueryBuilder WithEventRemarks(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("eventRemarks", alias, new GraphQlDirective[] { include, skip });
		}

		public AllEventTypeQueryBuilder ExceptEventRemarks()
		{
			return ExceptField("eventRemarks");
		}
		
		public AllEventTypeQueryBuilder WithEventType(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("eventType", alias, new GraphQlDirective[] { include, skip });
		}

		public AllEventTypeQueryBuilder ExceptEventType()
		{
			return ExceptField("eventType");
		}
		
		public AllEventTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("createdAt", alias, new GraphQlDirective[] { include, skip });
		}

		public AllEventTypeQueryBuilder ExceptCreatedAt()
		{
			return ExceptField("createdAt");
		}
		
		public AllEventTypeQueryBuilder WithCreatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("createdBy", alias, new GraphQlDirective[] { include, skip });
		}

		public AllEventTypeQueryBuilder ExceptCreatedBy()
		{
			return ExceptField("createdBy");
		}
		
		/// <summary>
		/// createdUser is the only field of this type with a nested builder; createdBy above is a
		/// separate scalar field.
		/// </summary>
		public AllEventTypeQueryBuilder WithCreatedUser(LoneWorkerUserTypeQueryBuilder loneWorkerUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithObjectField("createdUser", alias, loneWorkerUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
		}

		public AllEventTypeQueryBuilder ExceptCreatedUser()
		{
			return ExceptField("createdUser");
		}
		
		/// <summary>
		/// eventObjectReturnType is a plain scalar in the metadata.
		/// </summary>
		public AllEventTypeQueryBuilder WithEventObjectReturnType(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("eventObjectReturnType", alias, new GraphQlDirective[] { include, skip });
		}

		public AllEventTypeQueryBuilder ExceptEventObjectReturnType()
		{
			return ExceptField("eventObjectReturnType");
		}
		
		/// <summary>
		/// eventObject is flagged complex in the metadata without a builder type, yet it is
		/// selected through WithScalarField, like document_Id.
		/// </summary>
		public AllEventTypeQueryBuilder WithEventObject(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("eventObject", alias, new GraphQlDirective[] { include, skip });
		}

		public AllEventTypeQueryBuilder ExceptEventObject()
		{
			return ExceptField("eventObject");
		}
		
		public AllEventTypeQueryBuilder WithSubmittedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("submittedBy", alias, new GraphQlDirective[] { include, skip });
		}

		public AllEventTypeQueryBuilder ExceptSubmittedBy()
		{
			return ExceptField("submittedBy");
		}
		
		public AllEventTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("org_id", alias, new GraphQlDirective[] { include, skip });
		}

		public AllEventTypeQueryBuilder ExceptOrgId()
		{
			return ExceptField("org_id");
		}
		
		/// <summary>
		/// Eleven entries. Three are complex: createdUser with its builder type, and document_Id
		/// and eventObject without one. The remaining eight are scalars.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata = 
		{
			new FieldMetadata { Name = "document_Id", IsComplex = true },
			new FieldMetadata { Name = "eventSource", IsComplex = false },
			new FieldMetadata { Name = "eventRemarks", IsComplex = false },
			new FieldMetadata { Name = "eventType", IsComplex = false },
			new FieldMetadata { Name = "createdAt", IsComplex = false },
			new FieldMetadata { Name = "createdBy", IsComplex = false },
			new FieldMetadata { Name = "createdUser", IsComplex = true, QueryBuilderType = typeof(LoneWorkerUserTypeQueryBuilder) },
			new FieldMetadata { Name = "eventObjectReturnType", IsComplex = false },
			new FieldMetadata { Name = "eventObject", IsComplex = true },
			new FieldMetadata { Name = "submittedBy", IsComplex = false },
			new FieldMetadata { Name = "org_id", IsComplex = false }
		};
	}
}
