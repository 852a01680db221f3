/*
 * Converts a dragged ordered-question entry back into its full question view model. The question
 * is fetched by its id through the WFM data provider service, which the constructor resolves from
 * the service locator. Only the string format is offered, and a drag without a "DragData" payload
 * gives null.
 */
using BusinessModules.WfmModule.Services;
using BusinessModules.WfmModule.ViewModels;
using Infrastructure.Common.Helpers;
using System.Threading;
using Telerik.Windows.DragDrop.Behaviors;

namespace BusinessModules.WfmModule.Helpers
{
    class OrderQuestionToQuestionConverter : DataConverter
    {
        private readonly WfmDataProviderService _wfmData;
        public OrderQuestionToQuestionConverter()
        {
            _wfmData = CommonServiceLocator.ServiceLocator.Current.GetInstance<WfmDataProviderService>();
        }

        public override object ConvertTo(object data, string format)
        {
            if (format == typeof(string).FullName)
            {
                if (DataObjectHelper.GetDataPresent(data, "DragData", false))
                {
                    var orderedQuestion = DataObjectHelper.GetData(data, "DragData", false) as OrderedQuestionViewModel;
                    // Waiting on .Result blocks the calling thread until the lookup finishes,
                    // using a token that is never cancelled. If the payload is not an
                    // OrderedQuestionViewModel, a null id is passed in.
                    var questionVm = _wfmData.GetQuestionByDocumentId(orderedQuestion?.QuestionId, new CancellationToken()).Result;
                    LoggerHelper.Trace("Get Question By DocumentId" + questionVm.Id, "ConvertTo");
                    return questionVm;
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
