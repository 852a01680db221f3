/*
 * Provides chainable With and Except calls for the four scalar fields of MovementType, passing
 * each fixed field name with an optional alias and include/skip directives to the base class.
 * LwUserProfileTypeQueryBuilder uses it for the tilts_shaken_dropped field, not for a field named
 * after movement.
 */
using System.Collections.Generic;
#nullable enable

namespace Infrastructure.Common.Interfaces.WFM 
{
	public class MovementTypeQueryBuilder : GraphQlQueryBuilder<MovementTypeQueryBuilder>
	{
		/// <summary>
		/// The only member that differs from NoMovementTypeQueryBuilder besides the class name:
		/// both builders expose timer, sensitivity, number_of_repetitive_alarms and
		/// ignore_if_charging.
		/// </summary>
		protected override string TypeName => "MovementType";

		public MovementTypeQueryBuilder WithTimer(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("timer", alias, new GraphQlDirective?[] { include, skip });
		}

		public MovementTypeQueryBuilder ExceptTimer()
		{
			return ExceptField("timer");
		}

		public MovementTypeQueryBuilder WithSensitivity(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("sensitivity", alias, new GraphQlDirective?[] { include, skip });
		}

		public MovementTypeQueryBuilder ExceptSensitivity()
		{
			return ExceptField("sensitivity");
		}

		public MovementTypeQueryBuilder WithNumberOfRepetitiveAlarms(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			// The same literal, "number_of_repetitive_alarms", is passed by
			// ExceptNumberOfRepetitiveAlarms below, so the pair always addresses one field.
			return WithScalarField("number_of_repetitive_alarms", alias, new GraphQlDirective?[] { include, skip });
		}

		public MovementTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
		{
			return ExceptField("number_of_repetitive_alarms");
		}

		public MovementTypeQueryBuilder WithIgnoreIfCharging(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("ignore_if_charging", alias, new GraphQlDirective?[] { include, skip });
		}

		public MovementTypeQueryBuilder ExceptIgnoreIfCharging()
		{
			return ExceptField("ignore_if_charging");
		}

		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

		/// <summary>
		/// These four names and their order match NoMovementTypeQueryBuilder's list exactly. A
		/// field added to one class is not added to the other.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[] {
			new FieldMetadata { Name = "timer" },
			new FieldMetadata { Name = "sensitivity" },
			new FieldMetadata { Name = "number_of_repetitive_alarms" },
			new FieldMetadata { Name = "ignore_if_charging" }
		};
	}
}
