/*
 * Builds a field selection over the GraphQL type LeaveType. Its fields cover an id, the requesting
 * user, the organisation, the request type, an all-day flag, a from and to range, a day count,
 * attached media, a description and status, audit fields, and approval, reason and reporter
 * details. Scalar fields go through WithScalarField. The six related objects go through
 * WithObjectField, each with a nested builder the caller has already set up to choose their
 * subfields. Every With method has an Except counterpart naming the same field, and all return the
 * builder for chaining. Only media takes arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GraphQL;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class LeaveTypeQueryBuilder : GraphQlQueryBuilder<LeaveTypeQueryBuilder>
    {
        /// <summary>
        /// The literal LeaveType is the type name given to the base class; it is not derived from
        /// the class name.
        /// </summary>
        protected override string TypeName { get { return @"LeaveType"; } }
    
        public override IReadOnlyList<FieldMetadata> AllFields { get { return AllFieldMetadata; } }
    
        public LeaveTypeQueryBuilder WithId(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The field name starts with an underscore. It is requested as a scalar even though
            // its metadata entry sets IsComplex without naming a nested builder.
            return WithScalarField(@"_id", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public LeaveTypeQueryBuilder ExceptId()
        {
            // Except methods take no alias or directives and identify the field by its schema name
            // alone.
            return ExceptField(@"_id");
        }
        
        public LeaveTypeQueryBuilder WithUserId(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // user_id is the scalar reference, while WithUser selects the related user object. The
            // two are separate fields and can be requested together or apart.
            return WithScalarField(@"user_id", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public LeaveTypeQueryBuilder ExceptUserId()
        {
            return ExceptField(@"user_id");
        }
        
        public LeaveTypeQueryBuilder WithUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The caller hands in a WfmUserTypeQueryBuilder that is already set up, so the caller
            // decides which user subfields appear. The same builder type serves createdUser,
            // updatedUser and approverUser.
            return WithObjectField(@"user", @alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }
        
        public LeaveTypeQueryBuilder ExceptUser()
        {
            return ExceptField(@"user");
        }
        
        public LeaveTypeQueryBuilder WithOrgId(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // org_id is a plain scalar with no paired object method in this builder.
            return WithScalarField(@"org_id", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public LeaveTypeQueryBuilder ExceptOrgId()
        {
            return ExceptField(@"org_id");
        }
        
        public LeaveTypeQueryBuilder WithRequestType(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // requestType is requested as a scalar, and its metadata sets IsComplex without a
            // nested builder. The related object is selected separately through
            // WithRequestTypeDetails.
            return WithScalarField(@"requestType", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public LeaveTypeQueryBuilder ExceptRequestType()
        {
            return ExceptField(@"requestType");
        }
        
        public LeaveTypeQueryBuilder WithRequestTypeDetails(RequestTypeQueryBuilder requestTypeQueryBuilder, string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // requestTypeDetails is the only field here that uses a RequestTypeQueryBuilder, and
            // the metadata entry names the same type.
            return WithObjectField(@"requestTypeDetails", @alias, requestTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }
        
        public LeaveTypeQueryBuilder ExceptRequestTypeDetails()
        {
            return ExceptField(@"requestTypeDetails");
        }
        
        public LeaveTypeQueryBuilder WithIsAllDay(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // isAllDay, from, to and totalDays are independent scalars. Nothing here checks that
            // from precedes to, or relates either one to totalDays or isAllDay.
            return WithScalarField(@"isAllDay", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public LeaveTypeQueryBuilder ExceptIsAllDay()
        {
            return ExceptField(@"isAllDay");
        }
        
        public LeaveTypeQueryBuilder WithFrom(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField(@"from", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public LeaveTypeQueryBuilder ExceptFrom()
        {
            return ExceptField(@"from");
        }
        
        public LeaveTypeQueryBuilder WithTo(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField(@"to", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public LeaveTypeQueryBuilder ExceptTo()
        {
            return ExceptField(@"to");
        }
        
        public LeaveTypeQueryBuilder WithTotalDays(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField(@"totalDays", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public LeaveTypeQueryBuilder ExceptTotalDays()
        {
            return ExceptField(@"totalDays");
        }
        
        /// <summary>
        /// Selects the media object with up to two optional arguments. A parameter left null is
        /// left out of the argument list rather than added with a null value. For example, passing
        /// only mediaId yields one argument, media_id. Passing neither yields an empty list rather
        /// than null.
        /// </summary>
        public LeaveTypeQueryBuilder WithMedia(MediaReportOutputPairQueryBuilder mediaReportOutputPairQueryBuilder, QueryBuilderParameter<Guid?> mediaId = null, QueryBuilderParameter<MediaType?> mediaType = null, string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // A new list is built on every call, so arguments from one WithMedia call do not carry
            // into another.
            var args = new List<QueryBuilderArgumentInfo>();
            if (mediaId != null)
            {
                // The argument names are snake case while the C# parameters are camel case. The
                // QueryBuilderParameter itself is stored as the argument value, not unwrapped.
                args.Add(new QueryBuilderArgumentInfo { ArgumentName = @"media_id", ArgumentValue = mediaId });
            }
            if (mediaType != null)
            {
                // media_type is added after media_id, so when both are given the list holds them
                // in that order.
                args.Add(new QueryBuilderArgumentInfo { ArgumentName = @"media_type", ArgumentValue = mediaType });
            }
            
            // Every other With method here passes null for arguments. This one passes the list,
            // which may be empty.
            return WithObjectField(@"media", @alias, mediaReportOutputPairQueryBuilder, new GraphQlDirective[] { include, skip }, args);
        }
        
        public LeaveTypeQueryBuilder ExceptMedia()
        {
            return ExceptField(@"media");
        }
        
        public LeaveTypeQueryBuilder WithDescription(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField(@"description", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public LeaveTypeQueryBuilder ExceptDescription()
        {
            return ExceptField(@"description");
        }
        
        public LeaveTypeQueryBuilder WithStatus(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // status is requested as a plain scalar; no particular value is assumed or checked
            // here.
            return WithScalarField(@"status", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public LeaveTypeQueryBuilder ExceptStatus()
        {
            return ExceptField(@"status");
        }
        
        public LeaveTypeQueryBuilder WithCreatedAt(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // createdAt and updatedAt are plain scalars, requested alongside their paired By and
            // User fields.
            return WithScalarField(@"createdAt", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public LeaveTypeQueryBuilder ExceptCreatedAt()
        {
            return ExceptField(@"createdAt");
        }
        
        public LeaveTypeQueryBuilder WithCreatedBy(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // createdBy, updatedBy and approver hold scalar values. The related user objects come
            // from the paired createdUser, updatedUser and approverUser methods.
            return WithScalarField(@"createdBy", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public LeaveTypeQueryBuilder ExceptCreatedBy()
        {
            return ExceptField(@"createdBy");
        }
        
        public LeaveTypeQueryBuilder WithCreatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The nested builder decides which subfields appear under createdUser. An alias, if
            // given, renames only this field in the result.
            return WithObjectField(@"createdUser", @alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }
        
        public LeaveTypeQueryBuilder ExceptCreatedUser()
        {
            return ExceptField(@"createdUser");
        }
        
        public LeaveTypeQueryBuilder WithUpdatedAt(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField(@"updatedAt", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public LeaveTypeQueryBuilder ExceptUpdatedAt()
        {
            return ExceptField(@"updatedAt");
        }
        
        public LeaveTypeQueryBuilder WithUpdatedBy(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField(@"updatedBy", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public LeaveTypeQueryBuilder ExceptUpdatedBy()
        {
            return ExceptField(@"updatedBy");
        }
        
        public LeaveTypeQueryBuilder WithUpdatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField(@"updatedUser", @alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }
        
        public LeaveTypeQueryBuilder ExceptUpdatedUser()
        {
            return ExceptField(@"updatedUser");
        }
        
        public LeaveTypeQueryBuilder WithIsDeleted(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // isDeleted only requests the flag; no deleted records are filtered out by this
            // builder.
            return WithScalarField(@"isDeleted", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public LeaveTypeQueryBuilder ExceptIsDeleted()
        {
            return ExceptField(@"isDeleted");
        }
        
        public LeaveTypeQueryBuilder WithApprover(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField(@"approver", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public LeaveTypeQueryBuilder ExceptApprover()
        {
            return ExceptField(@"approver");
        }
        
        public LeaveTypeQueryBuilder WithApproverUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // approverUser is selected like the other user objects, through a caller-configured
            // WfmUserTypeQueryBuilder.
            return WithObjectField(@"approverUser", @alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
        }
        
        public LeaveTypeQueryBuilder ExceptApproverUser()
        {
            return ExceptField(@"approverUser");
        }
        
        public LeaveTypeQueryBuilder WithApprovalDate(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // approvalDate is requested as a scalar, though its metadata entry sets IsComplex, as
            // do _id and requestType.
            return WithScalarField(@"approvalDate", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public LeaveTypeQueryBuilder ExceptApprovalDate()
        {
            return ExceptField(@"approvalDate");
        }
        
        public LeaveTypeQueryBuilder WithReason(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField(@"reason", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public LeaveTypeQueryBuilder ExceptReason()
        {
            return ExceptField(@"reason");
        }
        
        public LeaveTypeQueryBuilder WithReportedBy(string @alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // reportedBy is a plain scalar with no paired user object method, unlike createdBy,
            // updatedBy and approver.
            return WithScalarField(@"reportedBy", @alias, new GraphQlDirective[] { include, skip }, null);
        }
        
        public LeaveTypeQueryBuilder ExceptReportedBy()
        {
            return ExceptField(@"reportedBy");
        }

        #region "dev"
        /// <summary>
        /// The 25 entries follow the method order and must carry exactly the same names. The six
        /// object fields record their nested builder type in QueryBuilderType. _id, requestType and
        /// approvalDate set IsComplex without one.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = {
            new FieldMetadata{ Name = @"_id", IsComplex = true },
            new FieldMetadata{ Name = @"user_id" },
            new FieldMetadata{ Name = @"user", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata{ Name = @"org_id" },
            new FieldMetadata{ Name = @"requestType", IsComplex = true },
            new FieldMetadata{ Name = @"requestTypeDetails", IsComplex = true, QueryBuilderType = typeof(RequestTypeQueryBuilder) },
            new FieldMetadata{ Name = @"isAllDay" },
            new FieldMetadata{ Name = @"from" },
            new FieldMetadata{ Name = @"to" },
            new FieldMetadata{ Name = @"totalDays" },
            new FieldMetadata{ Name = @"media", IsComplex = true, QueryBuilderType = typeof(MediaReportOutputPairQueryBuilder) },
            new FieldMetadata{ Name = @"description" },
            new FieldMetadata{ Name = @"status" },
            new FieldMetadata{ Name = @"createdAt" },
            new FieldMetadata{ Name = @"createdBy" },
            new FieldMetadata{ Name = @"createdUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata{ Name = @"updatedAt" },
            new FieldMetadata{ Name = @"updatedBy" },
            new FieldMetadata{ Name = @"updatedUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata{ Name = @"isDeleted" },
            new FieldMetadata{ Name = @"approver" },
            new FieldMetadata{ Name = @"approverUser", IsComplex = true, QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
            new FieldMetadata{ Name = @"approvalDate", IsComplex = true },
            new FieldMetadata{ Name = @"reason" },
            new FieldMetadata{ Name = @"reportedBy" }
        };
        #endregion
    }
}
