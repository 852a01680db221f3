/*
 * Holds process-wide static drag-and-drop state that any caller can read or overwrite.
 */
using Infrastructure.Common.Enums;

namespace Infrastructure.Common.Helpers
{
    public class DragDropHelper
    {
        public static DroppedUserControlName CurrentDroppedUserControl { get; set; }
        public static ulong CurrentDroppedOngoingAdHocSessionId;
    }
}
