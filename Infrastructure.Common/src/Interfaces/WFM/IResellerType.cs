/*
 * ParentId holds a parent's int id and Children holds nested ResellerType values, so the type can
 * express a tree.
 */
namespace Infrastructure.Common.Interfaces.WFM
{
    public interface IResellerType
    {
        int? Id { get; set; }
        string Name { get; set; }
        int? ParentId { get; set; }
        string CrmId { get; set; }
        System.Collections.Generic.ICollection<ResellerType> Children { get; set; }
    }
}
