/*
 * Turns a dragged question into a new ordered-question entry for a Telerik drag-and-drop behavior.
 * Only the string format is handled, and the payload is read from "DragData".
 */
using BusinessModules.WfmModule.ViewModels;
using Telerik.Windows.DragDrop.Behaviors;

namespace BusinessModules.WfmModule.Helpers
{
    class QuestionToOrderedQuestionConverter : DataConverter
    {
        public override object ConvertTo(object data, string format)
        {
            if (format == typeof(string).FullName)
            {
                if (DataObjectHelper.GetDataPresent(data, "DragData", false))
                {
                    var question = DataObjectHelper.GetData(data, "DragData", false) as QuestionViewModel;
                    // The serial number starts at 1. A payload that is not a QuestionViewModel
                    // still builds an entry, with a null QuestionId and QuestionVM.
                    var orderedQuestionVm = new OrderedQuestionViewModel()
                    {
                        SerialNumber = 1,
                        QuestionId = question?.Id,
                        QuestionVM = question
                    };
                    return orderedQuestionVm;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        public override string[] GetConvertToFormats()
        {
            return new string[]
            {
                    typeof(string).FullName
            };
        }
    }
}
