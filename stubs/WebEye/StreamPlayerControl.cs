// Stand-in for the WebEye stream player (a native FFmpeg video renderer), written for this project: a plain
// control with the player's events and calls. It has no decoder, so every StartPlay ends in StreamFailed.
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace WebEye.Controls.Wpf.StreamPlayerControl
{
    public class StreamPlayerControl : UserControl
    {
        public static readonly RoutedEvent StreamStartedEvent = EventManager.RegisterRoutedEvent(
            "StreamStarted", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(StreamPlayerControl));

        public static readonly RoutedEvent StreamStoppedEvent = EventManager.RegisterRoutedEvent(
            "StreamStopped", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(StreamPlayerControl));

        public static readonly RoutedEvent StreamFailedEvent = EventManager.RegisterRoutedEvent(
            "StreamFailed", RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(StreamPlayerControl));

        public StreamPlayerControl()
        {
            Background = System.Windows.Media.Brushes.Black;
        }

        public event RoutedEventHandler StreamStarted
        {
            add => AddHandler(StreamStartedEvent, value);
            remove => RemoveHandler(StreamStartedEvent, value);
        }

        public event RoutedEventHandler StreamStopped
        {
            add => AddHandler(StreamStoppedEvent, value);
            remove => RemoveHandler(StreamStoppedEvent, value);
        }

        public event RoutedEventHandler StreamFailed
        {
            add => AddHandler(StreamFailedEvent, value);
            remove => RemoveHandler(StreamFailedEvent, value);
        }

        /// <summary>True between StreamStarted and StreamStopped; never true here, as no stream can be decoded.</summary>
        public bool IsPlaying => false;

        /// <summary>Starts playing the stream; the outcome comes later through StreamStarted or StreamFailed.</summary>
        public void StartPlay(Uri uri)
        {
            if (uri == null) throw new ArgumentNullException(nameof(uri));
            Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                RaiseEvent(new StreamFailedEventArgs(StreamFailedEvent, this,
                    $"Cannot play {uri}: this build has no video decoder."))));
        }

        /// <summary>Stops a playing stream; nothing ever plays here.</summary>
        public void Stop() => throw new InvalidOperationException("The player is not playing.");

        /// <summary>The frame on screen; there is one only while playing, which never happens here.</summary>
        public Bitmap GetCurrentFrame() => throw new InvalidOperationException("The player is not playing.");
    }

    public class StreamFailedEventArgs : RoutedEventArgs
    {
        public StreamFailedEventArgs(RoutedEvent routedEvent, object source, string error)
            : base(routedEvent, source)
        {
            Error = error;
        }

        public string Error { get; }
    }
}
