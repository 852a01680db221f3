using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
    /// <summary>
    /// Query builder for the "ReportType" schema type. It adds or removes report fields, nests
    /// sub-builders for linked objects, and chains by returning the same builder type.
    /// </summary>
    public class ReportTypeQueryBuilder : GraphQlQueryBuilder<ReportTypeQueryBuilder>
    {
        
        /// <summary>
        /// Type name reported to the base builder. It must match the schema type exactly.
        /// </summary>
        protected override string TypeName => "ReportType";
        
        /// <summary>
        /// Catalogue of every ReportType field, shared statically. Names keep the schema's mixed
        /// casing and underscores (for example "UserMissionList", "QR_Detail",
        /// "user_missionList_id"), and With/Except literals must match them character for
        /// character. "usermission" and "userMissionForToday" both use UserMissionTypeQueryBuilder
        /// but are distinct fields. "_id", "mission_assignment_id" and "reportTime" are flagged
        /// IsComplex with no QueryBuilderType, yet their With methods add them as scalars.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[]
        {
            new FieldMetadata { Name = "_id", IsComplex = true }, 
            new FieldMetadata { Name = "name" }, 
            new FieldMetadata { Name = "reportsType" }, 
            new FieldMetadata { Name = "mission_assignment_id", IsComplex = true }, 
            new FieldMetadata { Name = "missionassignment", IsComplex = true, QueryBuilderType = typeof(MissionAssignmentTypeQueryBuilder) }, 
            new FieldMetadata { Name = "user_mission_id" }, 
            new FieldMetadata { Name = "usermission", IsComplex = true, QueryBuilderType = typeof(UserMissionTypeQueryBuilder) }, 
            new FieldMetadata { Name = "user_missionList_id" }, 
            new FieldMetadata { Name = "UserMissionList", IsComplex = true, QueryBuilderType = typeof(UserMissionListTypeQueryBuilder) }, 
            new FieldMetadata { Name = "reportTime", IsComplex = true }, 
            new FieldMetadata { Name = "location", IsComplex = true, QueryBuilderType = typeof(LocationOutputPairQueryBuilder) }, 
            new FieldMetadata { Name = "priority" }, 
            new FieldMetadata { Name = "media", IsComplex = true, QueryBuilderType = typeof(MediaReportOutputPairQueryBuilder) }, 
            new FieldMetadata { Name = "createdAt" }, 
            new FieldMetadata { Name = "updatedAt" }, 
            new FieldMetadata { Name = "deletedAt" }, 
            new FieldMetadata { Name = "QR_Detail", IsComplex = true, QueryBuilderType = typeof(QrDetailOutPairQueryBuilder) }, 
            new FieldMetadata { Name = "NFC_Detail", IsComplex = true, QueryBuilderType = typeof(NfcDetailOutputPairQueryBuilder) }, 
            new FieldMetadata { Name = "textData" }, 
            new FieldMetadata { Name = "report_result" }, 
            new FieldMetadata { Name = "org_id" }, 
            new FieldMetadata { Name = "submittedBy" }, 
            new FieldMetadata { Name = "createdBy" }, 
            new FieldMetadata { Name = "createdUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) }, 
            new FieldMetadata { Name = "reportUpdateCount" }, 
            new FieldMetadata { Name = "updatedBy" }, 
            new FieldMetadata { Name = "updatedUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) }, 
            new FieldMetadata { Name = "deletedBy" }, 
            new FieldMetadata { Name = "deletedUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) }, 
            new FieldMetadata { Name = "isDeleted" }, 
            new FieldMetadata { Name = "userMissionForToday", IsComplex = true, QueryBuilderType = typeof(UserMissionTypeQueryBuilder) }, 
            new FieldMetadata { Name = "dailyReportCheckListId" }, 
            new FieldMetadata { Name = "dailyReportCheckList", IsComplex = true, QueryBuilderType = typeof(DailyReportCheckListTypeQueryBuilder) }
        };
        
        /// <summary>
        /// Read-only view of the static catalogue for the base class to enumerate.
        /// </summary>
        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;
        

        
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("_id", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Removes "_id" by literal name. The string must match the catalogue.
        /// </summary>
        public ReportTypeQueryBuilder ExceptId() => ExceptField("_id");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithName(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("name", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Matches the "name" entry.
        /// </summary>
        public ReportTypeQueryBuilder ExceptName() => ExceptField("name");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithReportsType(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("reportsType", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Matches the "reportsType" entry, which is distinct from the TypeName "ReportType".
        /// </summary>
        public ReportTypeQueryBuilder ExceptReportsType() => ExceptField("reportsType");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithMissionAssignmentId(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("mission_assignment_id", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Removes the scalar id "mission_assignment_id". The linked object "missionassignment" is
        /// removed separately.
        /// </summary>
        public ReportTypeQueryBuilder ExceptMissionAssignmentId() => ExceptField("mission_assignment_id");
    
        /// <param name="missionAssignmentTypeQueryBuilder">Sub query builder for type Mission_AssignmentType to build the field</param>
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithMissionassignment(MissionAssignmentTypeQueryBuilder missionAssignmentTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithObjectField("missionassignment", alias: alias, queryBuilder: missionAssignmentTypeQueryBuilder, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Removes the lower-case "missionassignment" object and its nested selection.
        /// </summary>
        public ReportTypeQueryBuilder ExceptMissionassignment() => ExceptField("missionassignment");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithUserMissionId(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("user_mission_id", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Scalar "user_mission_id" only. The "usermission" object is unaffected.
        /// </summary>
        public ReportTypeQueryBuilder ExceptUserMissionId() => ExceptField("user_mission_id");
    
        /// <param name="userMissionTypeQueryBuilder">Sub query builder for type UserMissionType to build the field</param>
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithUsermission(UserMissionTypeQueryBuilder userMissionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithObjectField("usermission", alias: alias, queryBuilder: userMissionTypeQueryBuilder, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Removes "usermission". "userMissionForToday" shares its builder type but stays selected.
        /// </summary>
        public ReportTypeQueryBuilder ExceptUsermission() => ExceptField("usermission");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithUserMissionListId(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("user_missionList_id", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Matches "user_missionList_id", whose casing differs from the method name.
        /// </summary>
        public ReportTypeQueryBuilder ExceptUserMissionListId() => ExceptField("user_missionList_id");
    
        /// <param name="userMissionListTypeQueryBuilder">Sub query builder for type UserMissionListType to build the field</param>
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithUserMissionList(UserMissionListTypeQueryBuilder userMissionListTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithObjectField("UserMissionList", alias: alias, queryBuilder: userMissionListTypeQueryBuilder, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// The schema field starts with a capital U ("UserMissionList"). A lower-case literal would
        /// not match the catalogue.
        /// </summary>
        public ReportTypeQueryBuilder ExceptUserMissionList() => ExceptField("UserMissionList");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithReportTime(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("reportTime", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Matches the "reportTime" entry.
        /// </summary>
        public ReportTypeQueryBuilder ExceptReportTime() => ExceptField("reportTime");
    
        /// <param name="locationOutputPairQueryBuilder">Sub query builder for type locationOutputPairType to build the field</param>
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithLocation(LocationOutputPairQueryBuilder locationOutputPairQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithObjectField("location", alias: alias, queryBuilder: locationOutputPairQueryBuilder, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Removes "location" and its LocationOutputPairQueryBuilder sub-selection.
        /// </summary>
        public ReportTypeQueryBuilder ExceptLocation() => ExceptField("location");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithPriority(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("priority", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Matches the "priority" entry.
        /// </summary>
        public ReportTypeQueryBuilder ExceptPriority() => ExceptField("priority");
    
        /// <param name="mediaReportOutputPairQueryBuilder">Sub query builder for type mediaReportOutputPairType to build the field</param>
        /// <param name="mediaId">The value to be bound to argument 'media_id' with field 'media'</param>
        /// <param name="mediaType">The value to be bound to argument 'media_type' with field 'media'</param>
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithMedia(MediaReportOutputPairQueryBuilder mediaReportOutputPairQueryBuilder, QueryBuilderParameter<System.Guid?> mediaId = null, QueryBuilderParameter<MediaType?> mediaType = null, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // Only arguments actually supplied are added, so the list is empty when neither filter
            // is given and "media" is then requested without arguments.
            List<QueryBuilderArgumentInfo> queryBuilderArgumentInfos = new List<QueryBuilderArgumentInfo>();
            // The check is on the parameter wrapper, not its value. A supplied
            // QueryBuilderParameter holding a null Guid is non-null here and still adds
            // "media_id".
            if (mediaId != null)
                queryBuilderArgumentInfos.Add(new QueryBuilderArgumentInfo {ArgumentName = "media_id", ArgumentValue = mediaId});
            // Same wrapper-level check for "media_type". The two filters are independent, so
            // either, both or neither may be sent.
            if (mediaType != null)
                queryBuilderArgumentInfos.Add(new QueryBuilderArgumentInfo {ArgumentName = "media_type", ArgumentValue = mediaType});
           // The arguments go in the order added: "media_id" first, then "media_type". The
           // directives array passes include and skip as given, either of which may be null.
           return WithObjectField("media", alias: alias, queryBuilder: mediaReportOutputPairQueryBuilder, directives: new GraphQlDirective[] { include, skip }, arguments: queryBuilderArgumentInfos);
        }
        /// <summary>
        /// Removes "media" whatever arguments it was added with.
        /// </summary>
        public ReportTypeQueryBuilder ExceptMedia() => ExceptField("media");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("createdAt", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Matches the "createdAt" entry.
        /// </summary>
        public ReportTypeQueryBuilder ExceptCreatedAt() => ExceptField("createdAt");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithUpdatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("updatedAt", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Matches the "updatedAt" entry.
        /// </summary>
        public ReportTypeQueryBuilder ExceptUpdatedAt() => ExceptField("updatedAt");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithDeletedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("deletedAt", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Matches the "deletedAt" entry.
        /// </summary>
        public ReportTypeQueryBuilder ExceptDeletedAt() => ExceptField("deletedAt");
    
        /// <param name="qrDetailOutPairQueryBuilder">Sub query builder for type qrDetailOutPairType to build the field</param>
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithQrDetail(QrDetailOutPairQueryBuilder qrDetailOutPairQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithObjectField("QR_Detail", alias: alias, queryBuilder: qrDetailOutPairQueryBuilder, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// The schema name is "QR_Detail", upper case with an underscore, while the C# name is
        /// QrDetail.
        /// </summary>
        public ReportTypeQueryBuilder ExceptQrDetail() => ExceptField("QR_Detail");
    
        /// <param name="nfcDetailOutputPairQueryBuilder">Sub query builder for type nfcDetailOutputPairType to build the field</param>
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithNfcDetail(NfcDetailOutputPairQueryBuilder nfcDetailOutputPairQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithObjectField("NFC_Detail", alias: alias, queryBuilder: nfcDetailOutputPairQueryBuilder, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// The schema name is "NFC_Detail". Only the literal must track the schema.
        /// </summary>
        public ReportTypeQueryBuilder ExceptNfcDetail() => ExceptField("NFC_Detail");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithTextData(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("textData", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Matches the "textData" entry.
        /// </summary>
        public ReportTypeQueryBuilder ExceptTextData() => ExceptField("textData");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithReportResult(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("report_result", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Matches the snake_case "report_result" entry.
        /// </summary>
        public ReportTypeQueryBuilder ExceptReportResult() => ExceptField("report_result");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("org_id", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Matches "org_id".
        /// </summary>
        public ReportTypeQueryBuilder ExceptOrgId() => ExceptField("org_id");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithSubmittedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("submittedBy", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Matches "submittedBy". No linked user object exists for this field in the catalogue,
        /// unlike createdBy.
        /// </summary>
        public ReportTypeQueryBuilder ExceptSubmittedBy() => ExceptField("submittedBy");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithCreatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("createdBy", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Scalar "createdBy" only. "createdUser" is separate.
        /// </summary>
        public ReportTypeQueryBuilder ExceptCreatedBy() => ExceptField("createdBy");
    
        /// <param name="wfmUserTypeQueryBuilder">Sub query builder for type WFMUserType to build the field</param>
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithCreatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithObjectField("createdUser", alias: alias, queryBuilder: wfmUserTypeQueryBuilder, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Removes "createdUser" and its nested user selection.
        /// </summary>
        public ReportTypeQueryBuilder ExceptCreatedUser() => ExceptField("createdUser");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithReportUpdateCount(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("reportUpdateCount", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Matches the "reportUpdateCount" entry.
        /// </summary>
        public ReportTypeQueryBuilder ExceptReportUpdateCount() => ExceptField("reportUpdateCount");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithUpdatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("updatedBy", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Scalar "updatedBy" only.
        /// </summary>
        public ReportTypeQueryBuilder ExceptUpdatedBy() => ExceptField("updatedBy");
    
        /// <param name="wfmUserTypeQueryBuilder">Sub query builder for type WFMUserType to build the field</param>
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithUpdatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithObjectField("updatedUser", alias: alias, queryBuilder: wfmUserTypeQueryBuilder, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Removes "updatedUser" and its nested selection.
        /// </summary>
        public ReportTypeQueryBuilder ExceptUpdatedUser() => ExceptField("updatedUser");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithDeletedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("deletedBy", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Scalar "deletedBy" only.
        /// </summary>
        public ReportTypeQueryBuilder ExceptDeletedBy() => ExceptField("deletedBy");
    
        /// <param name="wfmUserTypeQueryBuilder">Sub query builder for type WFMUserType to build the field</param>
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithDeletedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithObjectField("deletedUser", alias: alias, queryBuilder: wfmUserTypeQueryBuilder, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Removes "deletedUser" and its nested selection.
        /// </summary>
        public ReportTypeQueryBuilder ExceptDeletedUser() => ExceptField("deletedUser");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithIsDeleted(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("isDeleted", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Matches "isDeleted". The deletedAt timestamp is unaffected.
        /// </summary>
        public ReportTypeQueryBuilder ExceptIsDeleted() => ExceptField("isDeleted");
    
        /// <param name="userMissionTypeQueryBuilder">Sub query builder for type UserMissionType to build the field</param>
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithUserMissionForToday(UserMissionTypeQueryBuilder userMissionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithObjectField("userMissionForToday", alias: alias, queryBuilder: userMissionTypeQueryBuilder, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Removes "userMissionForToday" only. "usermission" stays selected even though both use
        /// UserMissionTypeQueryBuilder.
        /// </summary>
        public ReportTypeQueryBuilder ExceptUserMissionForToday() => ExceptField("userMissionForToday");
    
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithDailyReportCheckListId(string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithScalarField("dailyReportCheckListId", alias: alias, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Scalar "dailyReportCheckListId" only. The linked checklist object is removed separately.
        /// </summary>
        public ReportTypeQueryBuilder ExceptDailyReportCheckListId() => ExceptField("dailyReportCheckListId");
    
        /// <param name="dailyReportCheckListTypeQueryBuilder">Sub query builder for type DailyReportCheckListType to build the field</param>
        /// <param name="alias">An alias to use for this field</param>
        /// <param name="include">Conditional inclusion of this field</param>
        /// <param name="skip">Conditional exclusion of this field</param>
        public ReportTypeQueryBuilder WithDailyReportCheckList(DailyReportCheckListTypeQueryBuilder dailyReportCheckListTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null) => WithObjectField("dailyReportCheckList", alias: alias, queryBuilder: dailyReportCheckListTypeQueryBuilder, directives: new GraphQlDirective[] { include, skip });
        /// <summary>
        /// Removes "dailyReportCheckList" and its nested selection. This is the last catalogue
        /// entry.
        /// </summary>
        public ReportTypeQueryBuilder ExceptDailyReportCheckList() => ExceptField("dailyReportCheckList");
    
    
    }
}
