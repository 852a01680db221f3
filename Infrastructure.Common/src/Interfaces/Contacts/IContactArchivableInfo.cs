/*
 * Archivable contact fields stored as strings, including the end times for blocked PTT and an open
 * kiosk.
 */
namespace Infrastructure.Common.Interfaces.Contacts
{
    public interface IContactArchivableInfo
    {
        string Id { get; set; }
        string EndBlockPttTime { get; set; }
        string EndOpenKioskTime { get; set; }
        string Sip { get; set; }
        string Color { get; set; }
        string SecondColor { get; set; }
        string BrandName { get; set; }
    }
}
