/*
 * Converts a dragged ordered-mission entry back into its full mission view model. The mission is
 * fetched by its id through the WFM data provider service, which the constructor resolves from the
 * service locator. Only the string format is offered, and a drag without a "DragData" payload
 * gives null.
 */
using BusinessModules.WfmModule.Services;
using BusinessModules.WfmModule.ViewModels;
using Infrastructure.Common.Helpers;
using System.Threading;
using Telerik.Windows.DragDrop.Behaviors;

namespace BusinessModules.WfmModule.Helpers
{
    class OrderMissionToMissionConverter : DataConverter
    {
        private readonly WfmDataProviderService _wfmData;
        public OrderMissionToMissionConverter()
        {
            _wfmData = CommonServiceLocator.ServiceLocator.Current.GetInstance<WfmDataProviderService>();
        }

        public override object ConvertTo(object data, string format)
        {
            if (format == typeof(string).FullName)
            {
                if (DataObjectHelper.GetDataPresent(data, "DragData", false))
                {
                    var orderedMission = DataObjectHelper.GetData(data, "DragData", false) as OrderedMissionViewModel;
                    // Waiting on .Result blocks the calling thread until the lookup finishes,
                    // using a token that is never cancelled. If the payload is not an
                    // OrderedMissionViewModel, a null id is passed in.
                    var missionVm = _wfmData.GetMissionByDocumentId(orderedMission?.MissionId, new CancellationToken()).Result;
                    LoggerHelper.Trace("Get Mission By DocumentId" + missionVm.Id, "ConvertTo");
                    return missionVm;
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
