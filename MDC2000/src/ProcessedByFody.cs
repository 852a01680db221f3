/// <summary>
/// Holds two version strings as compile-time constants and nothing more.
/// </summary>
internal class ProcessedByFody
{
    internal const string FodyVersion = "3.0.3.0";
    internal const string PropertyChanged = "2.5.6.0";
}
