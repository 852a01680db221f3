/*
 * Turns a dragged mission into a new ordered-mission entry for a Telerik drag-and-drop behavior.
 * Only the string format is handled, and the payload is read from the "DragData" slot.
 */
using BusinessModules.WfmModule.ViewModels;
using Telerik.Windows.DragDrop.Behaviors;

namespace BusinessModules.WfmModule.Helpers
{
    class MissionToOrderMissionConverter : DataConverter
    {
        public override object ConvertTo(object data, string format)
        {
            if (format == typeof(string).FullName)
            {
                if (DataObjectHelper.GetDataPresent(data, "DragData", false))
                {
                    // A payload that is not a MissionViewModel gives null here. An entry is still
                    // built, with a null MissionId and MissionVM.
                    var mission = DataObjectHelper.GetData(data, "DragData", false) as MissionViewModel;
                    // New entries start at serial number 1, and at both minimum and maximum times
                    // of 1.
                    var orderedMissionVm = new OrderedMissionViewModel()
                    {
                        SerialNumber = 1,
                        MissionId = mission?.Id,
                        MinTimes = 1,
                        MaxTimes = 1,
                        MissionVM = mission
                    };
                    return orderedMissionVm;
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
