/// <summary> Summary description for ProcessedByFody. </summary>
internal class ProcessedByFody
{
    /// <summary>
    /// These constants hold version strings only; changing them alters no build behaviour in the
    /// shown code.
    /// </summary>
    internal const string FodyVersion = "3.0.3.0";
    internal const string PropertyChanged = "2.5.6.0";
}
