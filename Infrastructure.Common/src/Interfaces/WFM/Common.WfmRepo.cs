/*
 * Defines typed GraphQL query builders and matching data classes for an incidence type, a
 * violation type and an LW user config history type, plus two enums. Each builder subclasses
 * GraphQlQueryBuilder with itself as the type argument, so every With/Except call returns the
 * derived builder and calls can be chained. Each builder supplies a schema type name and a static
 * field list. Its paired With/Except methods forward a field name to the base class's
 * WithScalarField, WithObjectField or ExceptField. Object fields take a child builder, so a
 * ViolationType query can nest mission and createdUser selections. The data classes use Json.NET
 * attributes to map underscored field names onto C# properties.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
	using System;
	using System.Collections.Generic;
	using Newtonsoft.Json; 
	using Interfaces.LW;
	using Interfaces.Chat;


/// <summary>
/// Builds selections for the two fields IncidentType and Counts; both are scalar, so neither
/// selection takes a child builder.
/// </summary>
public class IncidenceQueryBuilder : GraphQlQueryBuilder<IncidenceQueryBuilder>
{
	/// <summary>
	/// The base class reads this name as the schema type the selection targets, so it must match
	/// the server's type name exactly, including the upper case used here.
	/// </summary>
	protected override string TypeName
	{
		get { return "INCIDENCE"; }
	}
	
	/// <summary>
	/// Returns the shared static array, so all instances of this builder see the same field list.
	/// </summary>
	public override IReadOnlyList<FieldMetadata> AllFields
	{
		get { return AllFieldMetadata; }
	}
	
	/// <summary>
	/// Each Name here must equal the string passed by the matching With/Except method, or the
	/// metadata and the selection methods refer to different fields.
	/// </summary>
	private static readonly FieldMetadata[] AllFieldMetadata =
	{
		new FieldMetadata{Name = "IncidentType"},
		new FieldMetadata{Name = "Counts"},
	};	
	
	
	
	/// <summary>
	/// The alias, include and skip parameters all default to null. Include and skip go to the base
	/// class in one two-element array, include first.
	/// </summary>
	public IncidenceQueryBuilder WithIncidentType(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
	{
		return WithScalarField("IncidentType", alias, new GraphQlDirective[] { include, skip });
	}

	/// <summary>
	/// Names the same field string as WithIncidentType, so the two calls act on one entry.
	/// </summary>
	public IncidenceQueryBuilder ExceptIncidentType()
	{
		return ExceptField("IncidentType");
	}
	
	public IncidenceQueryBuilder WithCounts(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
	{
		return WithScalarField("Counts", alias, new GraphQlDirective[] { include, skip });
	}

	public IncidenceQueryBuilder ExceptCounts()
	{
		return ExceptField("Counts");
	}
}

}

namespace Infrastructure.Common.Interfaces.WFM
{
	using System;
	using System.Collections.Generic;
	using Newtonsoft.Json; 
	using Interfaces.LW;
	using Interfaces.Chat;


/// <summary>
/// Sixteen fields are declared. Only mission and createdUser are selected through WithObjectField;
/// the other fourteen go through WithScalarField.
/// </summary>
public class ViolationTypeQueryBuilder : GraphQlQueryBuilder<ViolationTypeQueryBuilder>
{
	protected override string TypeName
	{
		get { return "ViolationType"; }
	}
	
	public override IReadOnlyList<FieldMetadata> AllFields
	{
		get { return AllFieldMetadata; }
	}
	
	/// <summary>
	/// QueryBuilderType on mission and createdUser names the builder type whose instance
	/// WithMission and WithCreatedUser expect. Entries such as document_Id also carry IsComplex =
	/// true but have no QueryBuilderType.
	/// </summary>
	private static readonly FieldMetadata[] AllFieldMetadata =
	{
		new FieldMetadata{Name = "document_Id", IsComplex = true},
		new FieldMetadata{Name = "mission_id", IsComplex = true},
		new FieldMetadata{Name = "mission", IsComplex = true, QueryBuilderType = typeof(MissionTypeQueryBuilder)},
		new FieldMetadata{Name = "missionList_id", IsComplex = true},
		new FieldMetadata{Name = "errorMessage"},
		new FieldMetadata{Name = "eventSource"},
		new FieldMetadata{Name = "eventOperationType"},
		new FieldMetadata{Name = "eventRemarks"},
		new FieldMetadata{Name = "startTime", IsComplex = true},
		new FieldMetadata{Name = "createdAt"},
		new FieldMetadata{Name = "createdBy"},
		new FieldMetadata{Name = "createdUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder)},
		new FieldMetadata{Name = "eventObjectReturnType"},
		new FieldMetadata{Name = "eventObject", IsComplex = true},
		new FieldMetadata{Name = "submittedBy"},
		new FieldMetadata{Name = "org_id"},
	};	
	
	
	
	/// <summary>
	/// Uses the underscored wire name document_Id rather than the C# property name.
	/// </summary>
	public ViolationTypeQueryBuilder WithDocumentId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
	{
		return WithScalarField("document_Id", alias, new GraphQlDirective[] { include, skip });
	}

	public ViolationTypeQueryBuilder ExceptDocumentId()
	{
		return ExceptField("document_Id");
	}
	
	public ViolationTypeQueryBuilder WithMissionId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
	{
		return WithScalarField("mission_id", alias, new GraphQlDirective[] { include, skip });
	}

	public ViolationTypeQueryBuilder ExceptMissionId()
	{
		return ExceptField("mission_id");
	}
	
	/// <summary>
	/// The caller builds the child selection first and passes it in. The child builder's own With
	/// calls decide which mission fields appear under the mission field.
	/// </summary>
	public ViolationTypeQueryBuilder WithMission(MissionTypeQueryBuilder missionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
	{
		return WithObjectField("mission", alias, missionTypeQueryBuilder, new GraphQlDirective[] { include, skip });
	}

	public ViolationTypeQueryBuilder ExceptMission()
	{
		return ExceptField("mission");
	}
	
	public ViolationTypeQueryBuilder WithMissionListId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
	{
		return WithScalarField("missionList_id", alias, new GraphQlDirective[] { include, skip });
	}

	public ViolationTypeQueryBuilder ExceptMissionListId()
	{
		return ExceptField("missionList_id");
	}
	
	public ViolationTypeQueryBuilder WithErrorMessage(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
	{
		return WithScalarField("errorMessage", alias, new GraphQlDirective[] { include, skip });
	}

	public ViolationTypeQueryBuilder ExceptErrorMessage()
	{
		return ExceptField("errorMessage");
	}
	
	public ViolationTypeQueryBuilder WithEventSource(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
	{
		return WithScalarField("eventSource", alias, new GraphQlDirective[] { include, skip });
	}

	public ViolationTypeQueryBuilder ExceptEventSource()
	{
		return ExceptField("eventSource");
	}
	
	public ViolationTypeQueryBuilder WithEventOperationType(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
	{
		return WithScalarField("eventOperationType", alias, new GraphQlDirective[] { include, skip });
	}

	public ViolationTypeQueryBuilder ExceptEventOperationType()
	{
		return ExceptField("eventOperationType");
	}
	
	public ViolationTypeQueryBuilder WithEventRemarks(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
	{
		return WithScalarField("eventRemarks", alias, new GraphQlDirective[] { include, skip });
	}

	public ViolationTypeQueryBuilder ExceptEventRemarks()
	{
		return ExceptField("eventRemarks");
	}
	
	/// <summary>
	/// Selected through WithScalarField, like eventObject, although the metadata entry is marked
	/// IsComplex.
	/// </summary>
	public ViolationTypeQueryBuilder WithStartTime(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
	{
		return WithScalarField("startTime", alias, new GraphQlDirective[] { include, skip });
	}

	public ViolationTypeQueryBuilder ExceptStartTime()
	{
		return ExceptField("startTime");
	}
	
	public ViolationTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
	{
		return WithScalarField("createdAt", alias, new GraphQlDirective[] { include, skip });
	}

	public ViolationTypeQueryBuilder ExceptCreatedAt()
	{
		return ExceptField("createdAt");
	}
	
	public ViolationTypeQueryBuilder WithCreatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
	{
		return WithScalarField("createdBy", alias, new GraphQlDirective[] { include, skip });
	}

	public ViolationTypeQueryBuilder ExceptCreatedBy()
	{
		return ExceptField("createdBy");
	}
	
	/// <summary>
	/// Takes a WfmUserTypeQueryBuilder, matching the QueryBuilderType recorded for createdUser in
	/// the metadata array.
	/// </summary>
	public ViolationTypeQueryBuilder WithCreatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
	{
		return WithObjectField("createdUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip });
	}

	public ViolationTypeQueryBuilder ExceptCreatedUser()
	{
		return ExceptField("createdUser");
	}
	
	public ViolationTypeQueryBuilder WithEventObjectReturnType(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
	{
		return WithScalarField("eventObjectReturnType", alias, new GraphQlDirective[] { include, skip });
	}

	public ViolationTypeQueryBuilder ExceptEventObjectReturnType()
	{
		return ExceptField("eventObjectReturnType");
	}
	
	/// <summary>
	/// Passes no child builder, so any sub-structure of eventObject comes back as whatever the
	/// server returns for a scalar.
	/// </summary>
	public ViolationTypeQueryBuilder WithEventObject(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
	{
		return WithScalarField("eventObject", alias, new GraphQlDirective[] { include, skip });
	}

	public ViolationTypeQueryBuilder ExceptEventObject()
	{
		return ExceptField("eventObject");
	}
	
	public ViolationTypeQueryBuilder WithSubmittedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
	{
		return WithScalarField("submittedBy", alias, new GraphQlDirective[] { include, skip });
	}

	public ViolationTypeQueryBuilder ExceptSubmittedBy()
	{
		return ExceptField("submittedBy");
	}
	
	public ViolationTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
	{
		return WithScalarField("org_id", alias, new GraphQlDirective[] { include, skip });
	}

	public ViolationTypeQueryBuilder ExceptOrgId()
	{
		return ExceptField("org_id");
	}
}

}

namespace Infrastructure.Common.Interfaces.WFM
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using Newtonsoft.Json; 
	using Interfaces.LW;
	using Interfaces.Chat;



/// <summary>
/// Data shape for one violation record. Property names line up with the field names selected by
/// ViolationTypeQueryBuilder.
/// </summary>
public class ViolationType
{
	/// <summary>
	/// Typed as object, so the JSON value is kept in whatever form Json.NET produces for it. The
	/// same applies to MissionId, MissionListId, StartTime and EventObject.
	/// </summary>
	[JsonProperty("document_Id")]
	public object DocumentId{ get; set; }

	[JsonProperty("mission_id")]
	public object MissionId{ get; set; }

	/// <summary>
	/// Has no JsonProperty. Json.NET matches property names case-insensitively when reading, so the
	/// field mission fills this property, and likewise for ErrorMessage and the other camel-case
	/// fields.
	/// </summary>
	public MissionType Mission{ get; set; }

	[JsonProperty("missionList_id")]
	public object MissionListId{ get; set; }

	public string ErrorMessage{ get; set; }

	/// <summary>
	/// Nullable enum, so an absent or null eventSource leaves it null instead of the enum's zero
	/// value. EventOperationType, EventRemarks and EventObjectReturnType follow the same rule.
	/// </summary>
	public EventSourceType? EventSource{ get; set; }

	public Event? EventOperationType{ get; set; }

	public EventRemarksType? EventRemarks{ get; set; }

	public object StartTime{ get; set; }

	public DateTimeOffset? CreatedAt{ get; set; }

	public string CreatedBy{ get; set; }

	public WfmUserType CreatedUser{ get; set; }

	public EventObjectReturnType? EventObjectReturnType{ get; set; }

	public object EventObject{ get; set; }

	public string SubmittedBy{ get; set; }

	/// <summary>
	/// Needs the attribute because case-insensitive matching does not bridge the underscore in
	/// org_id. A missing value yields null rather than 0.
	/// </summary>
	[JsonProperty("org_id")]
	public int? OrgId{ get; set; }					
}

}
namespace Infrastructure.Common.Interfaces.LW
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using Newtonsoft.Json; 
	using Interfaces.WFM;
	using Interfaces.Chat;


/// <summary>
/// Same pattern as the other builders, over five scalar fields of LW_UserConfigHistoryType.
/// </summary>
public class LwUserConfigHistoryTypeQueryBuilder : GraphQlQueryBuilder<LwUserConfigHistoryTypeQueryBuilder>
{
	protected override string TypeName
	{
		get { return "LW_UserConfigHistoryType"; }
	}
	
	public override IReadOnlyList<FieldMetadata> AllFields
	{
		get { return AllFieldMetadata; }
	}
	
	/// <summary>
	/// _id is flagged IsComplex but has no QueryBuilderType, and WithId selects it as a scalar.
	/// </summary>
	private static readonly FieldMetadata[] AllFieldMetadata =
	{
		new FieldMetadata{Name = "_id", IsComplex = true},
		new FieldMetadata{Name = "user_id"},
		new FieldMetadata{Name = "org_id"},
		new FieldMetadata{Name = "createdAt"},
		new FieldMetadata{Name = "createdBy"},
	};	
	
	
	
	/// <summary>
	/// Method names drop the leading underscore, so WithId and ExceptId refer to the field _id.
	/// </summary>
	public LwUserConfigHistoryTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
	{
		return WithScalarField("_id", alias, new GraphQlDirective[] { include, skip });
	}

	public LwUserConfigHistoryTypeQueryBuilder ExceptId()
	{
		return ExceptField("_id");
	}
	
	public LwUserConfigHistoryTypeQueryBuilder WithUserId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
	{
		return WithScalarField("user_id", alias, new GraphQlDirective[] { include, skip });
	}

	public LwUserConfigHistoryTypeQueryBuilder ExceptUserId()
	{
		return ExceptField("user_id");
	}
	
	public LwUserConfigHistoryTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
	{
		return WithScalarField("org_id", alias, new GraphQlDirective[] { include, skip });
	}

	public LwUserConfigHistoryTypeQueryBuilder ExceptOrgId()
	{
		return ExceptField("org_id");
	}
	
	public LwUserConfigHistoryTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
	{
		return WithScalarField("createdAt", alias, new GraphQlDirective[] { include, skip });
	}

	public LwUserConfigHistoryTypeQueryBuilder ExceptCreatedAt()
	{
		return ExceptField("createdAt");
	}
	
	public LwUserConfigHistoryTypeQueryBuilder WithCreatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
	{
		return WithScalarField("createdBy", alias, new GraphQlDirective[] { include, skip });
	}

	public LwUserConfigHistoryTypeQueryBuilder ExceptCreatedBy()
	{
		return ExceptField("createdBy");
	}
}

}

namespace Infrastructure.Common.Interfaces.LW
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using Newtonsoft.Json; 
	using Interfaces.WFM;
	using Interfaces.Chat;



/// <summary>
/// Data shape for one user config history entry, mirroring the five fields of
/// LwUserConfigHistoryTypeQueryBuilder.
/// </summary>
public class LwUserConfigHistoryType
{
	/// <summary>
	/// Typed as object, so whatever JSON form the _id value takes is kept as Json.NET parses it.
	/// </summary>
	[JsonProperty("_id")]
	public object Id{ get; set; }

	[JsonProperty("user_id")]
	public string UserId{ get; set; }

	[JsonProperty("org_id")]
	public int? OrgId{ get; set; }

	/// <summary>
	/// Filled from createdAt by case-insensitive name matching. It stays null when the field is
	/// absent or not selected.
	/// </summary>
	public DateTimeOffset? CreatedAt{ get; set; }

	public string CreatedBy{ get; set; }					
}

}

namespace Infrastructure.Common.Interfaces.Chat
{
	using System;
	using System.Collections.Generic;
	using Newtonsoft.Json; 
	using Interfaces.WFM;
	using Interfaces.LW;

	
/// <summary>
/// Flags enum on a UInt32, with every member a distinct power of two, so states combine bitwise.
/// For example, LowQuality | IncomingDownloadingHighQuality is 2 | 32 = 34, and (34 &amp;
/// HighQuality) == 0 shows HighQuality is not set.
/// </summary>
[Flags]
public enum ImImageStatus
	: UInt32
{
	/// <summary>
	/// No member has the value 0, so default(ImImageStatus) names no state and prints as 0.
	/// </summary>
	NoImage = 1,

	LowQuality = 2,

	HighQuality = 4,

	IncomingImageDeleted = 8,

	IncomingDownloadingLowQuality = 16,

	IncomingDownloadingHighQuality = 32,

	SentUploadingHigh = 64,

	SentImageDeleted = 128,

	/// <summary>
	/// Highest bit in use is 256. A new member should take 512 to keep bits distinct.
	/// </summary>
	SentCompressingFile = 256,

}
}
namespace Infrastructure.Common.Interfaces.WFM
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using Newtonsoft.Json; 
	using Interfaces.LW;
	using Interfaces.Chat;

	/// <summary>
	/// Numeric values 0 and 1 are the CLR values. The EnumMember strings are what serializers
	/// honouring that attribute write and read.
	/// </summary>
	public enum LeaveTypeEnum
	{
		/// <summary>
		/// With a serializer that honours EnumMember, such as Json.NET's StringEnumConverter, the
		/// text ABSENCE maps to Absence and SHIFT maps to Shift.
		/// </summary>
		[EnumMember(Value = "ABSENCE")]
		Absence = 0,
		[EnumMember(Value = "SHIFT")]
		Shift = 1,
	}

}
