/*
 * Runs login asynchronously, reporting success, and can close the login window.
 */
using System.Threading.Tasks;

namespace Infrastructure.Common.Interfaces.Services
{
    public interface IAuthenticationService
    {
        Task<bool> LoginAsync();
        void CloseLoginWindow();
    }
}
