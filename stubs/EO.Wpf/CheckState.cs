// Stand-in for EO.Wpf, written for this project: the tri-state check value the PTT service takes as a mute state.
namespace EO.Wpf
{
    public enum CheckState
    {
        Unchecked,
        Checked,
        Indeterminate
    }
}
