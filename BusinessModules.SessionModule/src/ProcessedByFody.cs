/*
 * Records two string constants naming the Fody and PropertyChanged versions.
 */
using System.Runtime.CompilerServices;

class ProcessedByFody
{
	internal const string FodyVersion = "3.0.3.0";
	internal const string PropertyChanged = "2.5.6.0";
}
