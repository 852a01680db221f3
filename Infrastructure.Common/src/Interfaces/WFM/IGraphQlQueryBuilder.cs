using Infrastructure.Common.Interfaces.WFM;

namespace Infrastructure.Common.Interfaces.WFM
{
    /// <summary>
    /// Output layout of the built query string.
    /// </summary>
    public enum Formatting
    {
        /// <summary>
        /// No special formatting is applied. This is the default.
        /// </summary>
        None,

        Indented
    }
    /// <summary>
    /// Accumulates selected fields and renders them to a GraphQL query string.
    /// </summary>
    public interface IGraphQlQueryBuilder
    {
        void Clear();

        void IncludeAllFields();

        /// <summary>
        /// indentationSize is a byte, so the indent is limited to at most 255 characters.
        /// </summary>
        string Build(Formatting formatting = Formatting.None, byte indentationSize = 2);
    }
}
