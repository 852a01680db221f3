/*
 * Exposes parsed command-line key-value pairs and key lookups that return a string.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.Services
{
    public interface ICommandLineService
    {
        IReadOnlyCollection<KeyValuePair<string, string>> Values { get; }
        string TryConsume(string key);

        string TryGetValue(string key);
    }
}
