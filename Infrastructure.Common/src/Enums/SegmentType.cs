/*
 * Segment kinds: Work, also called Shift, is 0 and the default; Break is 1 and None is 2.
 */
namespace Infrastructure.Common.Enums
{
    public enum SegmentType
    {
        Work,
        Shift = Work,
        Break,
        None
    }
}
