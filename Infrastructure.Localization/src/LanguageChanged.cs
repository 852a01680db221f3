/*
 * Prism event type with no payload, so its subscribers receive no arguments.
 */
using Prism.Events;

namespace Infrastructure.Localization
{
    public class LanguageChanged : PubSubEvent
    {
    }
}
