/*
 * Lets a caller choose, through chained calls, which of the five scalar fields of the
 * HighSpeedType schema type a query selects. Each With method passes a fixed field name, an
 * optional alias and an include/skip directive pair to the base class, and each Except method
 * passes the same name alone. LwUserProfileTypeQueryBuilder.WithHighSpeed takes an instance of
 * this class for its nested high_speed selection.
 */
using System.Collections.Generic;
#nullable enable

namespace Infrastructure.Common.Interfaces.WFM 
{
	public class HighSpeedTypeQueryBuilder : GraphQlQueryBuilder<HighSpeedTypeQueryBuilder>
	{
		protected override string TypeName => "HighSpeedType";

		/// <summary>
		/// Called with no arguments, WithTimer() passes "timer", a null alias and a two-element
		/// directive array holding two nulls. The array is always built in include-then-skip order,
		/// whichever of the two is supplied.
		/// </summary>
		public HighSpeedTypeQueryBuilder WithTimer(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("timer", alias, new GraphQlDirective?[] { include, skip });
		}

		public HighSpeedTypeQueryBuilder ExceptTimer()
		{
			return ExceptField("timer");
		}

		public HighSpeedTypeQueryBuilder WithSensitivity(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("sensitivity", alias, new GraphQlDirective?[] { include, skip });
		}

		public HighSpeedTypeQueryBuilder ExceptSensitivity()
		{
			return ExceptField("sensitivity");
		}

		public HighSpeedTypeQueryBuilder WithHighSpeed(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			// This scalar high_speed has the same name as the object field high_speed one level up
			// in LWUserProfileType, which is the field this whole builder fills.
			return WithScalarField("high_speed", alias, new GraphQlDirective?[] { include, skip });
		}

		public HighSpeedTypeQueryBuilder ExceptHighSpeed()
		{
			return ExceptField("high_speed");
		}

		public HighSpeedTypeQueryBuilder WithNumberOfRepetitiveAlarms(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("number_of_repetitive_alarms", alias, new GraphQlDirective?[] { include, skip });
		}

		public HighSpeedTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
		{
			return ExceptField("number_of_repetitive_alarms");
		}

		public HighSpeedTypeQueryBuilder WithIgnoreIfCharging(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("ignore_if_charging", alias, new GraphQlDirective?[] { include, skip });
		}

		public HighSpeedTypeQueryBuilder ExceptIgnoreIfCharging()
		{
			return ExceptField("ignore_if_charging");
		}

		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

		/// <summary>
		/// Held in a static field, so every instance shares it. Its five names are the same
		/// literals the With/Except pairs use, and keeping the list matching the methods means
		/// adding an entry here for any new field.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[] {
			new FieldMetadata { Name = "timer" },
			new FieldMetadata { Name = "sensitivity" },
			new FieldMetadata { Name = "high_speed" },
			new FieldMetadata { Name = "number_of_repetitive_alarms" },
			new FieldMetadata { Name = "ignore_if_charging" }
		};
	}
}
