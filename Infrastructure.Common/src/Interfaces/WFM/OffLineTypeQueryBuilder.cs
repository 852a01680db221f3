/*
 * Lets a caller select or exclude the two scalar fields of OffLineType, timer and
 * number_of_repetitive_alarms, and is the builder LwUserProfileTypeQueryBuilder.WithOffLine takes
 * for off_line.
 */
using System.Collections.Generic;
#nullable enable

namespace Infrastructure.Common.Interfaces.WFM 
{
	public class OffLineTypeQueryBuilder : GraphQlQueryBuilder<OffLineTypeQueryBuilder>
	{
		protected override string TypeName => "OffLineType";

		public OffLineTypeQueryBuilder WithTimer(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("timer", alias, new GraphQlDirective?[] { include, skip });
		}

		public OffLineTypeQueryBuilder ExceptTimer()
		{
			return ExceptField("timer");
		}

		public OffLineTypeQueryBuilder WithNumberOfRepetitiveAlarms(string? alias = null, IncludeDirective? include = null, SkipDirective? skip = null)
		{
			return WithScalarField("number_of_repetitive_alarms", alias, new GraphQlDirective?[] { include, skip });
		}

		public OffLineTypeQueryBuilder ExceptNumberOfRepetitiveAlarms()
		{
			return ExceptField("number_of_repetitive_alarms");
		}

		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

		/// <summary>
		/// At two entries, this is the shortest list of the alarm builders. There is no sensitivity
		/// or ignore_if_charging entry, so no methods exist for them either.
		/// </summary>
		private static readonly FieldMetadata[] AllFieldMetadata = new FieldMetadata[] {
			new FieldMetadata { Name = "timer" },
			new FieldMetadata { Name = "number_of_repetitive_alarms" }
		};
	}
}
