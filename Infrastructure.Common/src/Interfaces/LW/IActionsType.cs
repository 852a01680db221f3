/*
 * Records who took an action, when, and a numeric type code.
 */
namespace Infrastructure.Common.Interfaces.LW
{
    public interface IActionsType
    {
        string By { get; set; }

        object Time { get; set; }

        int? TypeNum { get; set; }
    }
}
