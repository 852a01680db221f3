/*
 * Builds a GraphQL field selection for the AllMissionAssignmentType schema object. The static
 * metadata table lists its six fields, and each With/Except pair adds or removes one of them by
 * its literal schema name through the generic base class. userMission and mission are object
 * fields, so the caller builds the child builder first and passes it in, nesting one selection
 * inside another. Because the base is parameterised with this class, every method returns this
 * builder type and calls can be chained.
 */
using System.Collections.Generic;
using Infrastructure.Common.Interfaces.WFM;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class AllMissionAssignmentTypeQueryBuilder : GraphQlQueryBuilder<AllMissionAssignmentTypeQueryBuilder>
    {
        /// <summary>
        /// Schema type name given to the base class; it is the class name minus the QueryBuilder
        /// suffix and must keep the schema's exact spelling.
        /// </summary>
        protected override string TypeName => "AllMissionAssignmentType";
        /// <summary>
        /// Returns the shared static array through the read-only list interface without copying it,
        /// so every instance of this builder reports the same field set.
        /// </summary>
        public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;
        /// <summary>
        /// Only userMission and mission name a QueryBuilderType, which is the builder class their
        /// With methods accept; mission_id, user_mission_id and startTime set IsComplex with no
        /// builder type, and priority sets neither flag.
        /// </summary>
        private static readonly FieldMetadata[] AllFieldMetadata = {new FieldMetadata {
                                                                          Name = "mission_id",
                                                                          IsComplex = true
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "user_mission_id",
                                                                          IsComplex = true
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "userMission",
                                                                          IsComplex = true,
                                                                          QueryBuilderType = typeof(UserMissionTypeQueryBuilder)
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "mission",
                                                                          IsComplex = true,
                                                                          QueryBuilderType = typeof(MissionTypeQueryBuilder)
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "startTime",
                                                                          IsComplex = true
                                                                      },
                                                                      new FieldMetadata {
                                                                          Name = "priority"
                                                                      }};
        
        /// <summary>
        /// include and skip are always packed into a two-slot array in that order, with null slots
        /// kept, so the base method receives both positions whichever ones the caller supplied.
        /// </summary>
        public AllMissionAssignmentTypeQueryBuilder WithMissionId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("mission_id", alias, new GraphQlDirective[]{include, skip});
        }

        /// <summary>
        /// Uses the same literal "mission_id" as the metadata entry and WithMissionId; renaming the
        /// schema field means changing all three together.
        /// </summary>
        public AllMissionAssignmentTypeQueryBuilder ExceptMissionId()
        {
            return ExceptField("mission_id");
        }
        public AllMissionAssignmentTypeQueryBuilder WithUserMissionId(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("user_mission_id", alias, new GraphQlDirective[]{include, skip});
        }

        public AllMissionAssignmentTypeQueryBuilder ExceptUserMissionId()
        {
            return ExceptField("user_mission_id");
        }
        /// <summary>
        /// The caller-built UserMissionTypeQueryBuilder supplies the child selection under
        /// userMission, the same type recorded for this field in the metadata table.
        /// </summary>
        public AllMissionAssignmentTypeQueryBuilder WithUserMission(UserMissionTypeQueryBuilder userMissionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("userMission", alias, userMissionTypeQueryBuilder, new GraphQlDirective[]{include, skip});
        }

        public AllMissionAssignmentTypeQueryBuilder ExceptUserMission()
        {
            return ExceptField("userMission");
        }
        /// <summary>
        /// Same pattern as WithUserMission, with a MissionTypeQueryBuilder for the nested mission
        /// object.
        /// </summary>
        public AllMissionAssignmentTypeQueryBuilder WithMission(MissionTypeQueryBuilder missionTypeQueryBuilder, string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithObjectField("mission", alias, missionTypeQueryBuilder, new GraphQlDirective[]{include, skip});
        }

        public AllMissionAssignmentTypeQueryBuilder ExceptMission()
        {
            return ExceptField("mission");
        }
        /// <summary>
        /// startTime goes through WithScalarField even though its metadata entry sets IsComplex, so
        /// no child builder is taken.
        /// </summary>
        public AllMissionAssignmentTypeQueryBuilder WithStartTime(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("startTime", alias, new GraphQlDirective[]{include, skip});
        }

        public AllMissionAssignmentTypeQueryBuilder ExceptStartTime()
        {
            return ExceptField("startTime");
        }
        /// <summary>
        /// priority is the only entry in this table with neither IsComplex nor a QueryBuilderType.
        /// </summary>
        public AllMissionAssignmentTypeQueryBuilder WithPriority(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
        {
            return WithScalarField("priority", alias, new GraphQlDirective[]{include, skip});
        }

        public AllMissionAssignmentTypeQueryBuilder ExceptPriority()
        {
            return ExceptField("priority");
        }
    }
}
