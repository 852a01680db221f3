/*
 * Exposes chainable With and Except calls for the four scalar fields of NoMovementType, forwarding
 * field names, optional aliases and include/skip directives to the base class.
 * LwUserProfileTypeQueryBuilder.WithNoMovement takes an instance for its nested no_movement
 * selection.
 */
using System.Collections.Generic;
#nullable enable

namespace Infrastructure.Common.Interfaces.WFM 
{
	public class NoMovementTypeQueryBuilder : GraphQlQueryBuilder<NoMovementTypeQueryBuilder>
	{
		/// <summary>
		/// Apart from this name and the return types, every member matches
		/// MovementTypeQueryBuilder. The distinct class keeps no_movement and tilts_shaken_dropped
		/// selections from being mixed up at compile time.
		/// </summary>
		protected override string TypeName => "NoMovementType";

		public NoMovementTypeQueryBuilder WithTimer(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("timer", alias, new GraphQlDirective?[] { include, skip });
		}

		public NoMovementTypeQueryBuilder ExceptTimer()
		{
			return ExceptField("timer");
		}

		public NoMovementTypeQueryBuilder WithSensitivity(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("sensitivity", alias, new GraphQlDirective?[] { include, skip });
		}

		public NoMovementTypeQueryBuilder ExceptSensitivity()
		{
			return ExceptField("sensitivity");
		}

		public NoMovementTypeQueryBuilder WithNumberOfRepetitiveAlarms(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("number_of_repetitive_alarms", alias, new GraphQlDirective?[] { include, skip });
		}

		public NoMovementTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
		{
			return ExceptField("number_of_repetitive_alarms");
		}

		public NoMovementTypeQueryBuilder WithIgnoreIfCharging(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("ignore_if_charging", alias, new GraphQlDirective?[] { include, skip });
		}

		public NoMovementTypeQueryBuilder ExceptIgnoreIfCharging()
		{
			return ExceptField("ignore_if_charging");
		}

		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

		/// <summary>
		/// Identical in names and order to MovementTypeQueryBuilder's list; edits here are not
		/// reflected there.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[] {
			new FieldMetadata { Name = "timer" },
			new FieldMetadata { Name = "sensitivity" },
			new FieldMetadata { Name = "number_of_repetitive_alarms" },
			new FieldMetadata { Name = "ignore_if_charging" }
		};
	}
}
