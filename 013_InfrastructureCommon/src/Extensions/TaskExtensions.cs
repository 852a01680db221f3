using System.Threading.Tasks;

namespace Infrastructure.Common.Extensions
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Fire-and-forget: the caller does not wait. A fault in target is rethrown from this async
        /// void method, where the caller cannot catch it.
        /// </summary>
        public static async void RunInBackground(this Task target)
        {
            await target.ConfigureAwait(false);
        }
    }
}
