/*
 * Names the kinds of message shown to the user; each alias equals the distinct member above it, so
 * many names give the same option.
 */
namespace Infrastructure.Common.Enums
{
    /// <summary>
    /// Members are numbered in the order listed, starting with Warning as 0.
    /// </summary>
    public enum UserMessageOption
    {
        Warning,
        MessageAndWarning = Warning,
        WarningMessage = Warning,
        Warn = Warning,
        WarningOkCancel,
        Cancel = WarningOkCancel,
        OkCancel = WarningOkCancel,
        OKCancel = WarningOkCancel,
        Error,
        Question,
        YesNo = Question,
        YesOrNo = Question,
        QuestionWithCancel,
        YesNoCancle = QuestionWithCancel,
        YesCancel = QuestionWithCancel,
        CancelOkButtons = QuestionWithCancel,
        /// <summary>
        /// Information is 5, the last distinct value, and Ok and OK are two separate names for it.
        /// </summary>
        Information,
        MessageBox = Information,
        OkOption = Information,
        OkBox = Information,
        Ok = Information,
        OK = Information
    }
}
