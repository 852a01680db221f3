/*
 * Builds the field selection for a GraphQL query on the WFMUserType type.
 * CheckListTypeQueryBuilder nests this builder under createdUser, updatedUser and deletedUser.
 * Each of the twenty-three fields has a With method, which forwards the schema name, an optional
 * alias and an include/skip directive pair to the generic base. It also has an Except method,
 * which forwards only the name. Every With method here goes through WithScalarField, so this
 * builder takes no nested builders and ends the nesting that starts from a checklist. The static
 * metadata table mirrors the methods field for field and in the same order.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    
/// <summary>
/// Naming itself as the generic argument lets the inherited WithScalarField and ExceptField return
/// WfmUserTypeQueryBuilder, which keeps chained calls typed to this class.
/// </summary>
public class WfmUserTypeQueryBuilder : GraphQlQueryBuilder<WfmUserTypeQueryBuilder>
{
    /// <summary>
    /// The casing here, WFMUserType, differs from the class name and must match the schema
    /// spelling, since this literal and not the class name is what the base receives.
    /// </summary>
    protected override string TypeName => "WFMUserType";

    /// <summary>
    /// The same static array is returned for every instance, exposed only through IReadOnlyList.
    /// </summary>
    public override System.Collections.Generic.IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

    public WfmUserTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        // Two directive slots are always sent, include then skip, with null in a slot whose
        // argument was left out; alias likewise stays null unless given.
        return WithScalarField(@"_id", alias, new GraphQlDirective[] { include, skip });
    }

    public WfmUserTypeQueryBuilder ExceptId()
    {
        // An exclusion carries only the name: no alias or directives apply.
        return ExceptField(@"_id");
    }
    
    public WfmUserTypeQueryBuilder WithUserId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        // Method names are PascalCase but the literals keep the schema's snake_case, so renaming a
        // method changes nothing in the query, while editing the string changes the field
        // requested.
        return WithScalarField(@"user_id", alias, new GraphQlDirective[] { include, skip });
    }

    public WfmUserTypeQueryBuilder ExceptUserId()
    {
        return ExceptField(@"user_id");
    }
    
    public WfmUserTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"org_id", alias, new GraphQlDirective[] { include, skip });
    }

    public WfmUserTypeQueryBuilder ExceptOrgId()
    {
        return ExceptField(@"org_id");
    }
    
    public WfmUserTypeQueryBuilder WithStartTime(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"startTime", alias, new GraphQlDirective[] { include, skip });
    }

    public WfmUserTypeQueryBuilder ExceptStartTime()
    {
        return ExceptField(@"startTime");
    }
    
    public WfmUserTypeQueryBuilder WithEndTime(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"endTime", alias, new GraphQlDirective[] { include, skip });
    }

    public WfmUserTypeQueryBuilder ExceptEndTime()
    {
        return ExceptField(@"endTime");
    }
    
    public WfmUserTypeQueryBuilder WithMissionId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"mission_id", alias, new GraphQlDirective[] { include, skip });
    }

    public WfmUserTypeQueryBuilder ExceptMissionId()
    {
        return ExceptField(@"mission_id");
    }
    
    public WfmUserTypeQueryBuilder WithGroupId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"group_id", alias, new GraphQlDirective[] { include, skip });
    }

    public WfmUserTypeQueryBuilder ExceptGroupId()
    {
        return ExceptField(@"group_id");
    }
    
    public WfmUserTypeQueryBuilder WithRuleId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"rule_id", alias, new GraphQlDirective[] { include, skip });
    }

    public WfmUserTypeQueryBuilder ExceptRuleId()
    {
        return ExceptField(@"rule_id");
    }
    
    public WfmUserTypeQueryBuilder WithLocationId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"location_id", alias, new GraphQlDirective[] { include, skip });
    }

    public WfmUserTypeQueryBuilder ExceptLocationId()
    {
        return ExceptField(@"location_id");
    }
    
    public WfmUserTypeQueryBuilder WithAreaId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"area_id", alias, new GraphQlDirective[] { include, skip });
    }

    public WfmUserTypeQueryBuilder ExceptAreaId()
    {
        return ExceptField(@"area_id");
    }
    
    public WfmUserTypeQueryBuilder WithAvailabilityTime(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        // The metadata marks availabilityTime as complex, yet it is selected here through
        // WithScalarField with no nested builder, like the other flagged entries in this class.
        return WithScalarField(@"availabilityTime", alias, new GraphQlDirective[] { include, skip });
    }

    public WfmUserTypeQueryBuilder ExceptAvailabilityTime()
    {
        return ExceptField(@"availabilityTime");
    }
    
    public WfmUserTypeQueryBuilder WithName(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"name", alias, new GraphQlDirective[] { include, skip });
    }

    public WfmUserTypeQueryBuilder ExceptName()
    {
        return ExceptField(@"name");
    }
    
    public WfmUserTypeQueryBuilder WithPhoneNumber(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"phone_number", alias, new GraphQlDirective[] { include, skip });
    }

    public WfmUserTypeQueryBuilder ExceptPhoneNumber()
    {
        return ExceptField(@"phone_number");
    }
    
    public WfmUserTypeQueryBuilder WithCurrentToken(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        // Selected like any other scalar: the string is the only thing tying this method to the
        // schema field current_token.
        return WithScalarField(@"current_token", alias, new GraphQlDirective[] { include, skip });
    }

    public WfmUserTypeQueryBuilder ExceptCurrentToken()
    {
        return ExceptField(@"current_token");
    }
    
    public WfmUserTypeQueryBuilder WithIsAdmin(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"is_admin", alias, new GraphQlDirective[] { include, skip });
    }

    public WfmUserTypeQueryBuilder ExceptIsAdmin()
    {
        return ExceptField(@"is_admin");
    }
    
    public WfmUserTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"createdAt", alias, new GraphQlDirective[] { include, skip });
    }

    public WfmUserTypeQueryBuilder ExceptCreatedAt()
    {
        return ExceptField(@"createdAt");
    }
    
    public WfmUserTypeQueryBuilder WithUpdatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"updatedAt", alias, new GraphQlDirective[] { include, skip });
    }

    public WfmUserTypeQueryBuilder ExceptUpdatedAt()
    {
        return ExceptField(@"updatedAt");
    }
    
    public WfmUserTypeQueryBuilder WithDeletedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"deletedAt", alias, new GraphQlDirective[] { include, skip });
    }

    public WfmUserTypeQueryBuilder ExceptDeletedAt()
    {
        return ExceptField(@"deletedAt");
    }
    
    /// <summary>
    /// This type offers updatedBy and deletedBy but no createdBy method or metadata entry, unlike
    /// the checklist type, so a createdBy selection cannot be built here.
    /// </summary>
    public WfmUserTypeQueryBuilder WithUpdatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"updatedBy", alias, new GraphQlDirective[] { include, skip });
    }

    public WfmUserTypeQueryBuilder ExceptUpdatedBy()
    {
        return ExceptField(@"updatedBy");
    }
    
    public WfmUserTypeQueryBuilder WithDeletedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"deletedBy", alias, new GraphQlDirective[] { include, skip });
    }

    public WfmUserTypeQueryBuilder ExceptDeletedBy()
    {
        return ExceptField(@"deletedBy");
    }
    
    public WfmUserTypeQueryBuilder WithIsDeleted(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"isDeleted", alias, new GraphQlDirective[] { include, skip });
    }

    public WfmUserTypeQueryBuilder ExceptIsDeleted()
    {
        return ExceptField(@"isDeleted");
    }
    
    public WfmUserTypeQueryBuilder WithDeviceFullName(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        return WithScalarField(@"device_full_name", alias, new GraphQlDirective[] { include, skip });
    }

    public WfmUserTypeQueryBuilder ExceptDeviceFullName()
    {
        return ExceptField(@"device_full_name");
    }
    
    public WfmUserTypeQueryBuilder WithHardDeletedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
    {
        // The last field in both the method list and the metadata table; a new field needs a
        // method pair and a matching table entry to stay in step.
        return WithScalarField(@"hardDeletedAt", alias, new GraphQlDirective[] { include, skip });
    }

    public WfmUserTypeQueryBuilder ExceptHardDeletedAt()
    {
        return ExceptField(@"hardDeletedAt");
    }
    
    /// <summary>
    /// Shared by all instances because it is static; readonly fixes the reference only. IsComplex
    /// is set on _id, mission_id, group_id, rule_id, location_id, area_id, availabilityTime and
    /// hardDeletedAt, and no entry sets QueryBuilderType, matching the absence of builder-typed
    /// With parameters.
    /// </summary>
    private static readonly FieldMetadata[] AllFieldMetadata = 
    {
        new FieldMetadata{ Name = @"_id", IsComplex = true },
        new FieldMetadata{ Name = @"user_id" },
        new FieldMetadata{ Name = @"org_id" },
        new FieldMetadata{ Name = @"startTime" },
        new FieldMetadata{ Name = @"endTime" },
        new FieldMetadata{ Name = @"mission_id", IsComplex = true },
        new FieldMetadata{ Name = @"group_id", IsComplex = true },
        new FieldMetadata{ Name = @"rule_id", IsComplex = true },
        new FieldMetadata{ Name = @"location_id", IsComplex = true },
        new FieldMetadata{ Name = @"area_id", IsComplex = true },
        new FieldMetadata{ Name = @"availabilityTime", IsComplex = true },
        new FieldMetadata{ Name = @"name" },
        new FieldMetadata{ Name = @"phone_number" },
        new FieldMetadata{ Name = @"current_token" },
        new FieldMetadata{ Name = @"is_admin" },
        new FieldMetadata{ Name = @"createdAt" },
        new FieldMetadata{ Name = @"updatedAt" },
        new FieldMetadata{ Name = @"deletedAt" },
        new FieldMetadata{ Name = @"updatedBy" },
        new FieldMetadata{ Name = @"deletedBy" },
        new FieldMetadata{ Name = @"isDeleted" },
        new FieldMetadata{ Name = @"device_full_name" },
        new FieldMetadata{ Name = @"hardDeletedAt", IsComplex = true },
    };

    /// <summary>
    /// Forwards null for both base constructor parameters and takes none itself, so each builder is
    /// created bare and filled through the With methods.
    /// </summary>
    public WfmUserTypeQueryBuilder() : base(null, null)
    {}
}

}
