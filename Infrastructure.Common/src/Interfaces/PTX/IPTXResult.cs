/*
 * Generic result wrapper: a validity flag, an error message and the value.
 */
namespace Infrastructure.Common.Interfaces.PTX
{
    public interface IPTXResult<T>
    {
        bool IsValid { get; set; }

        string ErrorMessage { get; set; }

        T Result { get; set; }
    }
}
