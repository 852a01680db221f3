/*
 * Declares a GraphQL query builder whose Build returns compact or indented text, two spaces per
 * level by default, and an internal contract for an input object's property values.
 */
using Infrastructure.Common.Interfaces.WFM;
namespace Infrastructure.Common.Interfaces.LW
{
    public enum Formatting
    {
        None,

        Indented
    }

    internal interface IGraphQlInputObject
    {
        System.Collections.Generic.IEnumerable<InputPropertyInfo> GetPropertyValues();
    }

    public interface IGraphQlQueryBuilder
    {
        void Clear();

        void IncludeAllFields();

        string Build(Formatting formatting = Formatting.None, byte indentationSize = 2);
    }
}
