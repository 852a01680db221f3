/*
 * Builds a GraphQL field selection for IncidenceTypesOutputPair, the element type nested under
 * IncidenceType's types field. It covers five fields: an id, a name, a default flag, a checklist
 * id, and a checklist object that takes a CheckListTypeQueryBuilder. Each With/Except method adds
 * or removes one field by its literal schema name through the base class and returns this builder
 * type for chaining.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class IncidenceTypesOutputPairQueryBuilder : GraphQlQueryBuilder<IncidenceTypesOutputPairQueryBuilder>
    {
        /// <summary>
        /// Schema type name read by the base; it must match the server's spelling.
        /// </summary>
        protected override string TypeName => "IncidenceTypesOutputPair";
        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;
        /// <summary>
        /// checklist is the one entry with a QueryBuilderType; _id and checklist_id set IsComplex
        /// without one and are selected as scalars.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = {new FieldMetadata {
                                                                          Name = "_id",
                                                                          IsComplex = true
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "name"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "isDefault"
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "checklist_id",
                                                                          IsComplex = true
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "checklist",
                                                                          IsComplex = true,
                                                                          QueryBuilderType = typeof(CheckListTypeQueryBuilder)
                                                                      }};
        
        /// <summary>
        /// The leading underscore in "_id" belongs to the schema field, so it stays in the literal
        /// even though the method name leaves it out.
        /// </summary>
        public IncidenceTypesOutputPairQueryBuilder WithId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("_id", alias, new GraphQlDirective[]{include, skip});
        }

        public IncidenceTypesOutputPairQueryBuilder ExceptId()
        {
            return ExceptField("_id");
        }
        public IncidenceTypesOutputPairQueryBuilder WithName(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("name", alias, new GraphQlDirective[]{include, skip});
        }

        public IncidenceTypesOutputPairQueryBuilder ExceptName()
        {
            return ExceptField("name");
        }
        public IncidenceTypesOutputPairQueryBuilder WithIsDefault(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("isDefault", alias, new GraphQlDirective[]{include, skip});
        }

        public IncidenceTypesOutputPairQueryBuilder ExceptIsDefault()
        {
            return ExceptField("isDefault");
        }
        /// <summary>
        /// checklist_id returns only the reference value; to read the checklist's own fields, use
        /// WithChecklist with a nested builder.
        /// </summary>
        public IncidenceTypesOutputPairQueryBuilder WithChecklistId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("checklist_id", alias, new GraphQlDirective[]{include, skip});
        }

        public IncidenceTypesOutputPairQueryBuilder ExceptChecklistId()
        {
            return ExceptField("checklist_id");
        }
        /// <summary>
        /// The CheckListTypeQueryBuilder passed in decides which checklist fields are requested
        /// inside this element; include and skip are passed as a two-slot array in that order.
        /// </summary>
        public IncidenceTypesOutputPairQueryBuilder WithChecklist(CheckListTypeQueryBuilder checkListTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("checklist", alias, checkListTypeQueryBuilder, new GraphQlDirective[]{include, skip});
        }

        /// <summary>
        /// Removes only the checklist object; checklist_id stays selected unless ExceptChecklistId
        /// is also called.
        /// </summary>
        public IncidenceTypesOutputPairQueryBuilder ExceptChecklist()
        {
            return ExceptField("checklist");
        }
    }
}
