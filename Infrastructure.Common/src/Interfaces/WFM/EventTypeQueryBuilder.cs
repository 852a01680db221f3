/*
 * Builds the GraphQL selection set for event records: document id, source, operation type,
 * remarks, creation data, the event object, submitter and org id. Most fields are added as
 * scalars. createdUser takes a caller-supplied WfmUserTypeQueryBuilder, whose own selection is
 * rendered in braces beneath it. WithAllFields builds from AllFieldMetadata instead; there only
 * createdUser names a builder type, so it is the one field that gets nested. For it the base class
 * creates the user builder by reflection and fills that builder with its own fields. The builder
 * has no operation type and renders only a braced selection.
 */
using System.Collections.Generic;
using System.Composition;

namespace Infrastructure.Common.Interfaces.WFM
{
    /// <summary>
    /// Builder for EventType records. Field names use mixed casing, such as "document_Id" and
    /// "org_id", and must be kept exactly as the server spells them.
    /// </summary>
    public class EventTypeQueryBuilder : GraphQlQueryBuilder<EventTypeQueryBuilder>
    {
        protected override string TypeName => "EventType";

        /// <summary>
        /// The base class decides nesting only from QueryBuilderType, not from IsComplex, so
        /// WithAllFields adds document_Id and eventObject as plain fields.
        /// </summary>
        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

        public EventTypeQueryBuilder WithDocumentId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("document_Id", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public EventTypeQueryBuilder ExceptDocumentId()
        {
            return ExceptField("document_Id");
        }
        /// <summary>
        /// Example: WithEventSource().WithCreatedUser(userBuilder, "by") gives {eventSource
        /// by:createdUser {...}}, the inner braces holding whatever userBuilder has selected.
        /// </summary>
        public EventTypeQueryBuilder WithEventSource(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("eventSource", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public EventTypeQueryBuilder ExceptEventSource()
        {
            return ExceptField("eventSource");
        }
        public EventTypeQueryBuilder WithEventOperationType(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("eventOperationType", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public EventTypeQueryBuilder ExceptEventOperationType()
        {
            return ExceptField("eventOperationType");
        }
        public EventTypeQueryBuilder WithEventRemarks(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("eventRemarks", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public EventTypeQueryBuilder ExceptEventRemarks()
        {
            return ExceptField("eventRemarks");
        }
        public EventTypeQueryBuilder WithCreatedAt(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("createdAt", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public EventTypeQueryBuilder ExceptCreatedAt()
        {
            return ExceptField("createdAt");
        }
        /// <summary>
        /// createdBy is a plain scalar next to the nested createdUser; selecting one does not
        /// select the other.
        /// </summary>
        public EventTypeQueryBuilder WithCreatedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("createdBy", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public EventTypeQueryBuilder ExceptCreatedBy()
        {
            return ExceptField("createdBy");
        }
        /// <summary>
        /// createdUser is fetched through a nested WfmUserTypeQueryBuilder, which selects the user
        /// fields; createdBy is a separate scalar field.
        /// </summary>
        public EventTypeQueryBuilder WithCreatedUser(WfmUserTypeQueryBuilder wfmUserTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // The nested builder is stored by reference, so fields added to it after this call,
            // but before Build, still appear in the output; a null builder renders createdUser
            // with no selection set.
            return WithObjectField("createdUser", alias, wfmUserTypeQueryBuilder, new GraphQlDirective[] { include, skip }, null);
            
        }
        /// <summary>
        /// Removes createdUser together with its whole nested selection.
        /// </summary>
        public EventTypeQueryBuilder ExceptCreatedUser()
        {
            return ExceptField("createdUser");
        }
        public EventTypeQueryBuilder WithEventObjectReturnType(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // eventObjectReturnType is a separate scalar from eventObject, so each needs its own
            // With call.
            return WithScalarField("eventObjectReturnType", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public EventTypeQueryBuilder ExceptEventObjectReturnType()
        {
            return ExceptField("eventObjectReturnType");
        }
        public EventTypeQueryBuilder WithEventObject(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            // eventObject is added as a scalar here, but the table marks it complex, so the two
            // places treat it differently.
            return WithScalarField("eventObject", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public EventTypeQueryBuilder ExceptEventObject()
        {
            return ExceptField("eventObject");
        }
        public EventTypeQueryBuilder WithSubmittedBy(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("submittedBy", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public EventTypeQueryBuilder ExceptSubmittedBy()
        {
            return ExceptField("submittedBy");
        }
        public EventTypeQueryBuilder WithOrgId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("org_id", alias, new GraphQlDirective[] { include, skip }, null);

        }
        public EventTypeQueryBuilder ExceptOrgId()
        {
            return ExceptField("org_id");
        }

        /// <summary>
        /// Public and parameterless, as the base class needs when it creates builders by reflection
        /// for nested fields.
        /// </summary>
        public EventTypeQueryBuilder() : base(null, null)
        {
        }

        /// <summary>
        /// Entry order follows the With methods; each name must equal the string that its With and
        /// Except methods use.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata =
        {
           new FieldMetadata{ Name = "document_Id", IsComplex = true  },
           new FieldMetadata{ Name = "eventSource" },
           new FieldMetadata{ Name = "eventOperationType" },
           new FieldMetadata{ Name = "eventRemarks" },
           new FieldMetadata{ Name = "createdAt" },
           new FieldMetadata{ Name = "createdBy" },
           new FieldMetadata{ Name = "createdUser", IsComplex = true , QueryBuilderType = typeof(WfmUserTypeQueryBuilder) },
           new FieldMetadata{ Name = "eventObjectReturnType" },
           new FieldMetadata{ Name = "eventObject", IsComplex = true  },
           new FieldMetadata{ Name = "submittedBy" },
           new FieldMetadata{ Name = "org_id" },

        };
    }
  }
