/*
 * Lists the four scalar fields of the ShiftType2 GraphQL type (shift_name, type, scheduled and
 * actual) and offers a With/Except pair for each, so a caller can choose which fields a query
 * names. UserTimeSheetByDayTypeQueryBuilder records this class as the builder for its details
 * field, and its WithDetails method takes an instance of it. Each With method forwards the field's
 * literal name, an optional alias and the include/skip directive pair to the base class.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.WFM
{
	public  class ShiftType2QueryBuilder : GraphQlQueryBuilder<ShiftType2QueryBuilder>
	{
		protected override string TypeName => "ShiftType2";

		public override IReadOnlyList<FieldMetadata> AllFields => AllFieldMetadata;

		private static readonly FieldMetadata[] AllFieldMetadata =
		{
				new FieldMetadata { Name = "shift_name", IsComplex = false},
				new FieldMetadata { Name = "type", IsComplex = false},
				new FieldMetadata { Name = "scheduled", IsComplex = false},
				new FieldMetadata { Name = "actual", IsComplex = false},
	
		};

		
		/// <summary>
		/// The field surfaces in C# as WithShiftName, but the base class receives the snake_case
		/// literal shift_name, not the method name.
		/// </summary>
		public ShiftType2QueryBuilder WithShiftName(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("shift_name", alias, new GraphQlDirective[] { include, skip });
		}
		public ShiftType2QueryBuilder ExceptShiftName()
		{
			return ExceptField("shift_name");
		}
		
		/// <summary>
		/// Include and skip always occupy a fixed two-slot array with include first. Calling
		/// WithType() with no arguments still builds an array of two nulls.
		/// </summary>
		public ShiftType2QueryBuilder WithType(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("type", alias, new GraphQlDirective[] { include, skip });
		}
		public ShiftType2QueryBuilder ExceptType()
		{
			return ExceptField("type");
		}
		
		public ShiftType2QueryBuilder WithScheduled(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("scheduled", alias, new GraphQlDirective[] { include, skip });
		}
		public ShiftType2QueryBuilder ExceptScheduled()
		{
			return ExceptField("scheduled");
		}
		
		public ShiftType2QueryBuilder WithActual(string alias = null, IncludeDirective include = null, SkipDirective skip = null)
		{
			return WithScalarField("actual", alias, new GraphQlDirective[] { include, skip });
		}
		public ShiftType2QueryBuilder ExceptActual()
		{
			return ExceptField("actual");
		}
	}
}
