using System;
using System.Threading.Tasks;
using Infrastructure.Common.Helpers;

namespace Infrastructure.Common.Extensions
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Fire-and-forget: the caller does not wait. A fault in target is logged here and not
        /// rethrown, since the caller cannot catch it from this async void method.
        /// </summary>
        public static async void RunInBackground(this Task target)
        {
            try
            {
                await target.ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                ex.Error();
            }
        }
    }
}
