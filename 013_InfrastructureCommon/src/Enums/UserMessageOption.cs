namespace Infrastructure.Common.Enums
{
    /// <summary>
    /// Members are numbered in the order listed, starting with Warning as 0.
    /// </summary>
    public enum UserMessageOption
    {
        Warning,
        WarningOkCancel,
        Error,
        Question,
        QuestionWithCancel,
        Information
    }
}
