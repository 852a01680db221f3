/*
 * Draws a scrolling bar waveform on a WPF canvas, in which the full canvas width stands for
 * BufferSize samples. Each new AudioData list is resampled to a proportional number of bar heights
 * and appended to a buffer capped at one canvas width of bars. Entries pruned from the front shift
 * the existing Line shapes left, and any that move off-canvas are removed. Bars for the new data
 * are then drawn at the right end. The steps must run in this order because the pruned count and
 * the buffer tail are read by the later steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Infrastructure.Common.UIControls
{
    public partial class WaveFormRealTime : UserControl
    {
        /// <summary>
        /// Each bar uses LineWidth + LineGap = 5 pixels of horizontal space.
        /// </summary>
        private const int LineWidth = 3;
        private const int LineGap = 2;
        private const int BufferSize = 22050;
        private readonly LinkedList<double> _waveformBuffer;
        /// <summary>
        /// Written by PruneWaveformBuffer and read by UpdateVisualizedWaveform within the same
        /// DrawWaveform call.
        /// </summary>
        private int _prunedLineCount;
        /// <summary>
        /// Floor on the bar's top offset, so no bar is taller than 60% of the canvas: an amplitude
        /// of 0.8 gives (1 - 0.8) / 2 = 0.1, which is raised to 0.2, so the bar spans 0.2h to 0.8h.
        /// </summary>
        private const double MinNormalizedHeight = 0.2;

        public WaveFormRealTime()
        {
            InitializeComponent();
            _waveformBuffer = new LinkedList<double>();
        }

        /// <summary>
        /// Null if the resource is missing or is not a SolidColorBrush, because of the as cast.
        /// </summary>
        private readonly SolidColorBrush _waveFormColor =
            Application.Current.Resources["ControlForeground_Normal"] as SolidColorBrush;

        public static readonly DependencyProperty AudioDataProperty =
            DependencyProperty.Register("AudioData", typeof(List<double>), typeof(WaveFormRealTime),
                new PropertyMetadata(null, OnAudioDataChanged));

        public List<double> AudioData
        {
            get => (List<double>)GetValue(AudioDataProperty);
            set => SetValue(AudioDataProperty, value);
        }

        /// <summary>
        /// WPF calls this only when the value changes, so reassigning the same list instance does
        /// not redraw.
        /// </summary>
        private static void OnAudioDataChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as WaveFormRealTime)?.DrawWaveform((List<double>)e.NewValue);
        }

        public void DrawWaveform(List<double> incomingAudioData)
        {
            // A null value resets both the drawn bars and the buffer.
            if (incomingAudioData == null)
            {
                Canvas.Children.Clear();
                _waveformBuffer.Clear();
                return;
            }

            AddAudioDataToWaveformBuffer(incomingAudioData);
            PruneWaveformBuffer();
            UpdateVisualizedWaveform();
            DrawNewWaveformLines(incomingAudioData);
        }

        private void AddAudioDataToWaveformBuffer(List<double> incomingAudioData)
        {
            // For a 900 px canvas, 2205 samples give 2205 * 900 / (22050 * 5) = 18 bars.
            var lineCount = CalculateLineCount(incomingAudioData.Count);
            var resampledData = Resample(incomingAudioData, lineCount);
            foreach (var audioData in resampledData) _waveformBuffer.AddLast(audioData);
        }

        private void PruneWaveformBuffer()
        {
            // For a 900 px canvas, the cap is 22050 * 900 / 110250 = 180 buffer entries.
            var lineCount = CalculateLineCount(BufferSize);
            _prunedLineCount = 0;
            while (_waveformBuffer.Count > lineCount)
            {
                _waveformBuffer.RemoveFirst();
                _prunedLineCount++;
            }
        }

        private void UpdateVisualizedWaveform()
        {
            foreach (var line in Canvas.Children.OfType<Line>())
            {
                // Each existing bar moves left by one slot (LineWidth + LineGap) for every entry
                // pruned from the front of the buffer, so it stays at its buffer index.
                line.X1 -= _prunedLineCount * (LineWidth + LineGap);
                line.X2 -= _prunedLineCount * (LineWidth + LineGap);
            }

            // Iterating backwards keeps the indices not yet visited valid after each RemoveAt.
            for (var i = Canvas.Children.Count - 1; i >= 0; i--)
                if (Canvas.Children[i] is Line line && line.X1 < 0)
                    Canvas.Children.RemoveAt(i);
        }

        private void DrawNewWaveformLines(List<double> incomingAudioData)
        {
            var lineCount = CalculateLineCount(incomingAudioData.Count);
            // This is the buffer index of the first new entry, and a bar's x position is its index
            // times 5.
            var start = _waveformBuffer.Count - lineCount;

            foreach (var audioData in _waveformBuffer.Skip(start))
            {
                var normalizedHeight = Math.Max((1d - Math.Abs(audioData)) / 2, MinNormalizedHeight);
                var line = new Line
                {
                    X1 = start * (LineWidth + LineGap),
                    X2 = start * (LineWidth + LineGap),
                    Y1 = Canvas.ActualHeight * normalizedHeight,
                    Y2 = Canvas.ActualHeight * (1d - normalizedHeight),
                    StrokeThickness = LineWidth,
                    Stroke = _waveFormColor
                };
                Canvas.Children.Add(line);
                start++;
            }
        }

        private int CalculateLineCount(int audioDataLength)
        {
            // The result is truncated, so short inputs or a canvas with zero width yield 0 bars,
            // and nothing is added.
            return (int)(audioDataLength * Canvas.ActualWidth / (BufferSize * (LineWidth + LineGap)));
        }

        private double[] Resample(List<double> originalData, int newSize)
        {
            var resampled = new double[newSize];
            // Resampling uses linear interpolation: 10 samples into 4 gives a step of 2.5, so
            // entry 1 averages samples 2 and 3.
            var step = (double)originalData.Count / newSize;

            for (var i = 0; i < newSize; i++)
            {
                var position = i * step;
                var lowerIndex = (int)position;
                var upperIndex = Math.Min(lowerIndex + 1, originalData.Count - 1);
                var fraction = position - lowerIndex;
                resampled[i] = originalData[lowerIndex] * (1d - fraction) + originalData[upperIndex] * fraction;
            }

            return resampled;
        }
    }
}
