/*
 * Builds a GraphQL selection for the MissionType object, the child type that
 * MissionListTypeQueryBuilder.WithMissions takes. Scalar fields go through WithScalarField. Object
 * fields go through WithObjectField with a caller-built child builder: CheckListTypeQueryBuilder,
 * LocationOutputPairQueryBuilder, LocationTypeQueryBuilder, WfmUserTypeQueryBuilder or
 * MediaReportOutputPairQueryBuilder. Every field can be removed again by name with ExceptField.
 * WithAttachments alone sends field arguments, turning its two optional parameters into a list of
 * named arguments. AllFieldMetadata mirrors the 31 fields for the base class through AllFields.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    /// <summary>
    /// Uses the same self-referencing base as MissionListTypeQueryBuilder, so chained calls stay
    /// typed as MissionTypeQueryBuilder.
    /// </summary>
    public class MissionTypeQueryBuilder : GraphQlQueryBuilder<MissionTypeQueryBuilder>
    {
        public MissionTypeQueryBuilder WithId(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // Field names come from the literals as written; only the literal, never the C# method
            // name, is handed to WithScalarField. The alias and the two-slot include/skip array
            // pass through unchanged, and null marks no field arguments.
            return WithScalarField(@"_id", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptId()
        {
            return ExceptField(@"_id");
        }

        public MissionTypeQueryBuilder WithName(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField(@"name", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptName()
        {
            return ExceptField(@"name");
        }

        public MissionTypeQueryBuilder WithDescription(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField(@"description", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptDescription()
        {
            return ExceptField(@"description");
        }

        public MissionTypeQueryBuilder WithStartTime(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // "startTime" is requested as a scalar. Its metadata entry sets IsComplex but names no
            // builder, and this method has no parameter for a sub-selection.
            return WithScalarField(@"startTime", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptStartTime()
        {
            return ExceptField(@"startTime");
        }

        public MissionTypeQueryBuilder WithChecklistId(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // Scalar id paired with WithChecklist: this fetches only "checklist_id", while
            // WithChecklist fetches the nested checklist object.
            return WithScalarField(@"checklist_id", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptChecklistId()
        {
            return ExceptField(@"checklist_id");
        }

        public MissionTypeQueryBuilder WithChecklist(
            CheckListTypeQueryBuilder checkListTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // The CheckListTypeQueryBuilder defines what is read from the checklist; its type
            // matches the QueryBuilderType of the "checklist" entry.
            return WithObjectField(@"checklist", alias, checkListTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptChecklist()
        {
            return ExceptField(@"checklist");
        }

        public MissionTypeQueryBuilder WithActivity(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField(@"activity", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptActivity()
        {
            return ExceptField(@"activity");
        }

        public MissionTypeQueryBuilder WithBreakCategory(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField(@"breakCategory", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptBreakCategory()
        {
            return ExceptField(@"breakCategory");
        }

        public MissionTypeQueryBuilder WithPrQrCode(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // The method is named PrQrCode but the field passed is "PR_QRCode", with its uppercase
            // prefix and underscore, so searches for the field must use the literal.
            return WithScalarField(@"PR_QRCode", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptPrQrCode()
        {
            return ExceptField(@"PR_QRCode");
        }

        public MissionTypeQueryBuilder WithNfc(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // Sends "NFC" in capitals; "NFCCollection" below is a separate field with its own pair
            // of methods.
            return WithScalarField(@"NFC", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptNfc()
        {
            return ExceptField(@"NFC");
        }

        public MissionTypeQueryBuilder WithAcknowledge(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // Shares the name "acknowledge" with a field of MissionListType, but this builder adds
            // it only to a MissionType selection.
            return WithScalarField(@"acknowledge", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptAcknowledge()
        {
            return ExceptField(@"acknowledge");
        }

        public MissionTypeQueryBuilder WithTags(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // "tags" is chosen here as a scalar, though the metadata marks it IsComplex without a
            // builder type.
            return WithScalarField(@"tags", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptTags()
        {
            return ExceptField(@"tags");
        }

        public MissionTypeQueryBuilder WithCreatedAt(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField(@"createdAt", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptCreatedAt()
        {
            return ExceptField(@"createdAt");
        }

        public MissionTypeQueryBuilder WithUpdatedAt(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField(@"updatedAt", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptUpdatedAt()
        {
            return ExceptField(@"updatedAt");
        }

        public MissionTypeQueryBuilder WithDeletedAt(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField(@"deletedAt", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptDeletedAt()
        {
            return ExceptField(@"deletedAt");
        }

        public MissionTypeQueryBuilder WithDuration(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // "duration" is a plain scalar requested on its own; this builder does not tie it to
            // startTime.
            return WithScalarField(@"duration", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptDuration()
        {
            return ExceptField(@"duration");
        }

        public MissionTypeQueryBuilder WithLocation(
            LocationOutputPairQueryBuilder locationOutputPairQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // "location" takes a LocationOutputPairQueryBuilder, while "locationCollection"
            // further down takes a LocationTypeQueryBuilder, so the two fields need different
            // child builders.
            return WithObjectField(@"location", alias, locationOutputPairQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptLocation()
        {
            return ExceptField(@"location");
        }

        public MissionTypeQueryBuilder WithOrgId(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField(@"org_id", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptOrgId()
        {
            return ExceptField(@"org_id");
        }

        public MissionTypeQueryBuilder WithCreatedBy(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField(@"createdBy", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptCreatedBy()
        {
            return ExceptField(@"createdBy");
        }

        public MissionTypeQueryBuilder WithCreatedUser(
            WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // createdUser, updatedUser, deletedUser and SupervisorUser all take a
            // WfmUserTypeQueryBuilder. Each pairs with a scalar id field (createdBy, updatedBy,
            // deletedBy, SupervisorID) that can be asked for alone.
            return WithObjectField(@"createdUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptCreatedUser()
        {
            return ExceptField(@"createdUser");
        }

        public MissionTypeQueryBuilder WithUpdatedBy(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField(@"updatedBy", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptUpdatedBy()
        {
            return ExceptField(@"updatedBy");
        }

        public MissionTypeQueryBuilder WithUpdatedUser(
            WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithObjectField(@"updatedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptUpdatedUser()
        {
            return ExceptField(@"updatedUser");
        }

        public MissionTypeQueryBuilder WithDeletedBy(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField(@"deletedBy", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptDeletedBy()
        {
            return ExceptField(@"deletedBy");
        }

        public MissionTypeQueryBuilder WithDeletedUser(
            WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithObjectField(@"deletedUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptDeletedUser()
        {
            return ExceptField(@"deletedUser");
        }

        public MissionTypeQueryBuilder WithIsDeleted(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // isDeleted, deletedAt and deletedBy are three independent requests; selecting one
            // does not add the others.
            return WithScalarField(@"isDeleted", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptIsDeleted()
        {
            return ExceptField(@"isDeleted");
        }

        public MissionTypeQueryBuilder WithLocationCollection(
            LocationTypeQueryBuilder locationTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // The same field name "locationCollection" appears in the metadata with
            // LocationTypeQueryBuilder as its builder type, matching this parameter.
            return WithObjectField(@"locationCollection", alias, locationTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptLocationCollection()
        {
            return ExceptField(@"locationCollection");
        }

        public MissionTypeQueryBuilder WithPrQrCodeCollection(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // "PR_QRCodeCollection" and "NFCCollection" are requested as scalars, although their
            // metadata entries set IsComplex with no builder type.
            return WithScalarField(@"PR_QRCodeCollection", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptPrQrCodeCollection()
        {
            return ExceptField(@"PR_QRCodeCollection");
        }

        public MissionTypeQueryBuilder WithNfcCollection(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            return WithScalarField(@"NFCCollection", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptNfcCollection()
        {
            return ExceptField(@"NFCCollection");
        }

        public MissionTypeQueryBuilder WithSupervisorId(
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // The field is "SupervisorID", with a capital S and uppercase ID, unlike the
            // camel-case createdBy fields; the literal is passed as written.
            return WithScalarField(@"SupervisorID", alias, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptSupervisorId()
        {
            return ExceptField(@"SupervisorID");
        }

        public MissionTypeQueryBuilder WithSupervisorUser(
            WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // Object counterpart of SupervisorID, built from a WfmUserTypeQueryBuilder like the
            // other user fields.
            return WithObjectField(@"SupervisorUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }

        public MissionTypeQueryBuilder ExceptSupervisorUser()
        {
            return ExceptField(@"SupervisorUser");
        }

        /// <summary>
        /// Adds "Attachments" with a MediaReportOutputPairQueryBuilder for its sub-selection and up
        /// to two field arguments. Only the optional parameters that are actually passed become
        /// arguments.
        /// </summary>
        public MissionTypeQueryBuilder WithAttachments(
            MediaReportOutputPairQueryBuilder mediaReportOutputPairQueryBuilder,
            QueryBuilderParameter<object> mediaId = null,
            QueryBuilderParameter<MediaType?> mediaType = null,
            string alias = null,
            IncludeDirective include = null,
            SkipDirective skip = null)
        {
            // The argument list is created fresh and empty on each call, so arguments from one
            // call never carry into another.
            var queryParameters = new System.Collections.Generic.List<QueryBuilderArgumentInfo>();

            // The test is on the wrapper reference, not on any value inside it. An argument is
            // left out only when no QueryBuilderParameter is given at all.
            if (mediaId != null)
            {
                // The argument name is the snake-case "media_id", while the C# parameter is
                // mediaId. The wrapper itself, not an unwrapped value, is stored as ArgumentValue.
                queryParameters.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "media_id",
                    ArgumentValue = mediaId
                });
            }

            if (mediaType != null)
            {
                // media_type is added after media_id. With both set the list is [media_id,
                // media_type]; with only mediaType set it is [media_type].
                queryParameters.Add(new QueryBuilderArgumentInfo
                {
                    ArgumentName = "media_type",
                    ArgumentValue = mediaType
                });
            }

            // Every other With method in both builders passes null here, but this one passes the
            // list. With neither parameter given, the list is empty rather than null.
            return WithObjectField(@"Attachments", alias, mediaReportOutputPairQueryBuilder, new GraphQlDirective[] { include, skip }, queryParameters);
        }

        public MissionTypeQueryBuilder ExceptAttachments()
        {
            // Names the field only by "Attachments"; this method takes no media_id or media_type
            // values.
            return ExceptField(@"Attachments");
        }

        /// <summary>
        /// The fixed GraphQL type name "MissionType", exposed for the base class to read.
        /// </summary>
        protected override string TypeName => "MissionType";
        /// <summary>
        /// Returns the shared static array directly; no copy is made per instance.
        /// </summary>
        public override System.Collections.Generic.IReadOnlyList<FieldMetadata> AllFields { get { return AllFieldMetadata; } }
        /// <summary>
        /// Holds 31 entries, in the same order as the With/Except pairs. 14 set IsComplex. Eight of
        /// those also name the builder type their With method accepts: checklist, location, the
        /// four user fields, locationCollection and Attachments. "_id", "startTime",
        /// "checklist_id", "tags", "PR_QRCodeCollection" and "NFCCollection" are complex with no
        /// builder. The media_id and media_type arguments of "Attachments" are not recorded here;
        /// they exist only in WithAttachments.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]{
            new FieldMetadata { Name = "_id", IsComplex = true },
            new FieldMetadata { Name = "name" },
            new FieldMetadata { Name = "description" },
            new FieldMetadata { Name = "startTime", IsComplex = true },
            new FieldMetadata { Name = "checklist_id", IsComplex = true },
            new FieldMetadata { Name = "checklist", IsComplex = true, QueryBuilderType = typeof(CheckListTypeQueryBuilder) },
            new FieldMetadata { Name = "activity" },
            new FieldMetadata { Name = "breakCategory" },
            new FieldMetadata { Name = "PR_QRCode" },
            new FieldMetadata { Name = "NFC" },
            new FieldMetadata { Name = "acknowledge" },
            new FieldMetadata { Name = "tags", IsComplex = true },
            new FieldMetadata { Name = "createdAt" },
            new FieldMetadata { Name = "updatedAt" },
            new FieldMetadata { Name = "deletedAt" },
            new FieldMetadata { Name = "duration" },
            new FieldMetadata { Name = "location", IsComplex = true, QueryBuilderType = typeof(LocationOutputPairQueryBuilder) },
            new FieldMetadata { Name = "org_id" },
            new FieldMetadata { Name = "createdBy" },
            new FieldMetadata { Name = "createdUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata { Name = "updatedBy" },
            new FieldMetadata { Name = "updatedUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata { Name = "deletedBy" },
            new FieldMetadata { Name = "deletedUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata { Name = "isDeleted" },
            new FieldMetadata { Name = "locationCollection", IsComplex = true, QueryBuilderType = typeof(LocationTypeQueryBuilder) },
            new FieldMetadata { Name = "PR_QRCodeCollection", IsComplex = true },
            new FieldMetadata { Name = "NFCCollection", IsComplex = true },
            new FieldMetadata { Name = "SupervisorID" },
            new FieldMetadata { Name = "SupervisorUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata { Name = "Attachments", IsComplex = true, QueryBuilderType = typeof(MediaReportOutputPairQueryBuilder) },
        };

    }
}
