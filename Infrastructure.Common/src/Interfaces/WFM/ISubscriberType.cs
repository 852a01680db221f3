/*
 * Three string values: its own id, an organisation id and a name.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public interface ISubscriberType
    {
        string Id { get; set; }
        string OrganizationId { get; set; }
        string Name { get; set; }
        

    }
}
