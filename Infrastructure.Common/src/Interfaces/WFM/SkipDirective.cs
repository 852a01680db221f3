/*
 * Builds the GraphQL skip directive and adds its boolean if argument.
 */
using IprsHandler;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class SkipDirective : GraphQlDirective
    {
        public SkipDirective(QueryBuilderParameter<bool> @if) : base("skip")
        {
            AddArgument("if", @if);
        }
    }
}
