/*
 * Offers chainable With and Except calls for the four scalar fields of LowBatteryType. Each pair
 * addresses its field by the same string literal, and alias and include/skip directives are passed
 * on to the base class. LwUserProfileTypeQueryBuilder.WithLowBattery accepts an instance to
 * describe its nested low_battery selection.
 */
using System.Collections.Generic;
#nullable enable

namespace Infrastructure.Common.Interfaces.WFM 
{
	public class LowBatteryTypeQueryBuilder : GraphQlQueryBuilder<LowBatteryTypeQueryBuilder>
	{
		protected override string TypeName => "LowBatteryType";

		public LowBatteryTypeQueryBuilder WithTimer(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("timer", alias, new GraphQlDirective?[] { include, skip });
		}

		public LowBatteryTypeQueryBuilder ExceptTimer()
		{
			return ExceptField("timer");
		}

		/// <summary>
		/// MovementType and HighSpeedType also have timer, number_of_repetitive_alarms and
		/// ignore_if_charging fields. Each builder has its own copy of those methods, so a change
		/// to one does not reach the others.
		/// </summary>
		public LowBatteryTypeQueryBuilder WithLowPercentage(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("low_percentage", alias, new GraphQlDirective?[] { include, skip });
		}

		public LowBatteryTypeQueryBuilder ExceptLowPercentage()
		{
			return ExceptField("low_percentage");
		}

		public LowBatteryTypeQueryBuilder WithNumberOfRepetitiveAlarms(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("number_of_repetitive_alarms", alias, new GraphQlDirective?[] { include, skip });
		}

		public LowBatteryTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
		{
			return ExceptField("number_of_repetitive_alarms");
		}

		public LowBatteryTypeQueryBuilder WithIgnoreIfCharging(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("ignore_if_charging", alias, new GraphQlDirective?[] { include, skip });
		}

		public LowBatteryTypeQueryBuilder ExceptIgnoreIfCharging()
		{
			return ExceptField("ignore_if_charging");
		}

		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

		/// <summary>
		/// One static array shared by all instances. Its four names match the With/Except literals
		/// one for one, in declaration order.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[] {
			new FieldMetadata { Name = "timer" },
			new FieldMetadata { Name = "low_percentage" },
			new FieldMetadata { Name = "number_of_repetitive_alarms" },
			new FieldMetadata { Name = "ignore_if_charging" }
		};
	}
}
