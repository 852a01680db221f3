/*
 * A tag string collection tied to one nullable organisation id.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public interface ITagsType
    {
        System.Collections.Generic.ICollection<string> Tags { get; set; }
        int? OrgId { get; set; }
    }
}
