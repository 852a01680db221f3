/// <summary>
/// Holds two internal version-string constants, named for Fody and PropertyChanged.
/// </summary>
internal class ProcessedByFody
{
    internal const string FodyVersion = "3.0.3.0";
    internal const string PropertyChanged = "2.5.6.0";
}
