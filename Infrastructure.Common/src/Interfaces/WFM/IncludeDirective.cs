/*
 * Builds the GraphQL include directive and adds its boolean if argument.
 */
using IprsHandler;

namespace Infrastructure.Common.Interfaces.WFM
{
    public class IncludeDirective : GraphQlDirective
    {
        public IncludeDirective(QueryBuilderParameter<bool> @if) : base("include") 
        {
            AddArgument("if", @if);
        }
    }
}
