/*
 * Gives chainable selection of the five scalar fields of NoLocationType. Each With method forwards
 * a fixed field name, optional alias and an include/skip directive pair to the base class, and
 * each Except method forwards the name alone. LwUserProfileTypeQueryBuilder.WithNoLocation takes
 * an instance for its nested no_location selection.
 */
using System.Collections.Generic;
#nullable enable

namespace Infrastructure.Common.Interfaces.WFM 
{
	public class NoLocationTypeQueryBuilder : GraphQlQueryBuilder<NoLocationTypeQueryBuilder>
	{
		protected override string TypeName => "NoLocationType";

		/// <summary>
		/// Selecting timer with an alias, for example WithTimer("t"), passes "timer" and "t"; the
		/// include and skip slots stay null.
		/// </summary>
		public NoLocationTypeQueryBuilder WithTimer(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("timer", alias, new GraphQlDirective?[] { include, skip });
		}

		public NoLocationTypeQueryBuilder ExceptTimer()
		{
			return ExceptField("timer");
		}

		public NoLocationTypeQueryBuilder WithNumberOfRepetitiveAlarms(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("number_of_repetitive_alarms", alias, new GraphQlDirective?[] { include, skip });
		}

		public NoLocationTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
		{
			return ExceptField("number_of_repetitive_alarms");
		}

		public NoLocationTypeQueryBuilder WithIgnoreIfCharging(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("ignore_if_charging", alias, new GraphQlDirective?[] { include, skip });
		}

		public NoLocationTypeQueryBuilder ExceptIgnoreIfCharging()
		{
			return ExceptField("ignore_if_charging");
		}

		/// <summary>
		/// no_gps and no_wifi_cellular_location are the two fields found only in this builder.
		/// timer, number_of_repetitive_alarms and ignore_if_charging repeat names used by the other
		/// alarm builders.
		/// </summary>
		public NoLocationTypeQueryBuilder WithNoGps(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("no_gps", alias, new GraphQlDirective?[] { include, skip });
		}

		public NoLocationTypeQueryBuilder ExceptNoGps()
		{
			return ExceptField("no_gps");
		}

		public NoLocationTypeQueryBuilder WithNoWifiCellularLocation(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("no_wifi_cellular_location", alias, new GraphQlDirective?[] { include, skip });
		}

		public NoLocationTypeQueryBuilder ExceptNoWifiCellularLocation()
		{
			return ExceptField("no_wifi_cellular_location");
		}

		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

		/// <summary>
		/// Static, shared by all instances, and lists the five With/Except literals in declaration
		/// order. This type has no sensitivity entry, unlike MovementType and NoMovementType.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[] {
			new FieldMetadata { Name = "timer" },
			new FieldMetadata { Name = "number_of_repetitive_alarms" },
			new FieldMetadata { Name = "ignore_if_charging" },
			new FieldMetadata { Name = "no_gps" },
			new FieldMetadata { Name = "no_wifi_cellular_location" }
		};
	}
}
