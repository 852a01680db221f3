using Telerik.Windows.Controls;

namespace Infrastructure.Common.Interfaces.Authentication
{
    /// <summary>
    /// The stored sort of the recordings grid: the column name and its direction.
    /// </summary>
    public class RecordingOrder
    {
        public string Description { get; set; }
        public SortingState Direction { get; set; }

        public override bool Equals(object obj) => obj is RecordingOrder other && other.Description == Description && other.Direction == Direction;

        public override int GetHashCode() => (Description ?? string.Empty).GetHashCode() ^ Direction.GetHashCode();
    }
}
