/*
 * Wraps the pipe's Begin/End wait-for-connection pair in a Task that completes when a client
 * connects; waiting starts at the call and errors surface through the task.
 */
using System.IO.Pipes;
using System.Threading.Tasks;

namespace Infrastructure.Common.Extensions
{
    public static class NamedPipeEx
    {
        public static Task WaitForConnectionAsync(this NamedPipeServerStream pipe)
        {
            return
                Task.Factory.FromAsync(pipe.BeginWaitForConnection(null, null),
                                       pipe.EndWaitForConnection);
        }
    }
}
