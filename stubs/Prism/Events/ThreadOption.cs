// Stand-in for Prism (Prism.Events), written for this project: where a subscriber's handler runs.
namespace Prism.Events
{
    public enum ThreadOption
    {
        /// <summary>At once, on the thread that publishes.</summary>
        PublisherThread,
        /// <summary>Posted to the synchronization context current when the aggregator was made (at once where there was none).</summary>
        UIThread,
        /// <summary>On a thread-pool thread.</summary>
        BackgroundThread
    }
}
