/*
 * View model that records mono microphone audio with NAudio, offers start, pause, resume and
 * remove as bindable commands, and writes the captured audio to a WAV file on request.
 * StartRecording creates a one-second DispatcherTimer and a WaveInEvent. The WaveInEvent's
 * DataAvailable handler appends raw 16-bit PCM bytes to a MemoryStream and publishes a scaled
 * sample list in AudioData. The timer advances CurrentTime and stops recording at three minutes.
 * StopRecording resets the timer state and releases the device but keeps the stream, which
 * SaveToFile later copies into a file and disposes.
 */
using Infrastructure.Common;
using Infrastructure.Common.Helpers;
using NAudio.Wave;
using Prism.Commands;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Input;
using System.Windows.Threading;

namespace BusinessModules.ChatModule.ViewModels
{
    public class AudioRecorder : BaseViewModel
    {
        /// <summary>
        /// Holds the raw PCM bytes from every DataAvailable event since StartRecording; it outlives
        /// StopRecording so SaveToFile can still read it.
        /// </summary>
        private MemoryStream _memoryStream;
        private string filePath;
        private bool isRecording, isPaused;
        private DispatcherTimer _recordingTimer;
        /// <summary>
        /// Created by StartRecording and set to null by StopRecording; pause and resume use
        /// null-conditional calls, so they skip the device once it has been released.
        /// </summary>
        public WaveInEvent WaveIn;
        private TimeSpan currentTime;
        private List<double> audioData;
        private ICommand startRecordingCommand;
        private ICommand pauseRecordingCommand;
        private ICommand resumeRecordingCommand;
        private ICommand removeRecordingCommand;

        public string FilePath
        {
            get => filePath;
            set
            {
                if (string.Equals(filePath, value, StringComparison.Ordinal))
                    return;

                filePath = value;
                OnPropertyChanged(nameof(FilePath));
            }
        }

        public bool IsRecording
        {
            get => isRecording;
            private set
            {
                if (isRecording == value)
                    return;

                isRecording = value;
                OnPropertyChanged(nameof(IsRecording));
            }
        }

        public bool IsPaused
        {
            get => isPaused;
            private set
            {
                if (isPaused == value)
                    return;

                isPaused = value;
                OnPropertyChanged(nameof(IsPaused));
            }
        }

        public TimeSpan CurrentTime
        {
            get => currentTime;
            private set
            {
                if (TimeSpan.Equals(currentTime, value))
                    return;

                currentTime = value;
                OnPropertyChanged(nameof(CurrentTime));
            }
        }

        public List<double> AudioData
        {
            get => audioData;
            private set
            {
                // Lists do not override Equals, so this compares references, and each new list
                // from OnDataAvailable raises a notification even if its samples repeat.
                if (object.Equals(audioData, value))
                    return;

                audioData = value;
                OnPropertyChanged(nameof(AudioData));
            }
        }

        public ICommand StartRecordingCommand
        {
            get => startRecordingCommand;
            set
            {
                if (object.Equals(startRecordingCommand, value))
                    return;

                startRecordingCommand = value;
                OnPropertyChanged(nameof(StartRecordingCommand));
            }
        }

        public ICommand PauseRecordingCommand
        {
            get => pauseRecordingCommand;
            set
            {
                if (object.Equals(pauseRecordingCommand, value))
                    return;

                pauseRecordingCommand = value;
                OnPropertyChanged(nameof(PauseRecordingCommand));
            }
        }

        public ICommand ResumeRecordingCommand
        {
            get => resumeRecordingCommand;
            set
            {
                if (object.Equals(resumeRecordingCommand, value))
                    return;

                resumeRecordingCommand = value;
                OnPropertyChanged(nameof(ResumeRecordingCommand));
            }
        }

        public ICommand RemoveRecordingCommand
        {
            get => removeRecordingCommand;
            set
            {
                if (object.Equals(removeRecordingCommand, value))
                    return;

                removeRecordingCommand = value;
                OnPropertyChanged(nameof(RemoveRecordingCommand));
            }
        }

        /// <summary>
        /// The four commands are fixed here; StopRecording and SaveToFile have no command and are
        /// called directly.
        /// </summary>
        public AudioRecorder()
        {
            StartRecordingCommand = new DelegateCommand(StartRecording);
            PauseRecordingCommand = new DelegateCommand(PauseRecording);
            ResumeRecordingCommand = new DelegateCommand(ResumeRecording);
            RemoveRecordingCommand = new DelegateCommand(RemoveRecording);
        }

        /// <summary>
        /// Start recording
        /// </summary>
        public void StartRecording()
        {
            try
            {
                // A new timer is made on each start and ticks on the dispatcher of the calling
                // thread.
                _recordingTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
                _recordingTimer.Tick += Timer_Tick;
                _recordingTimer.Start();

                IsRecording = true;

                // Initialize NAudio WaveIn
                WaveIn = new WaveInEvent
                {
                    WaveFormat = new WaveFormat(44100, 16, 1),
                    BufferMilliseconds = 100 // Set the buffer size to respond faster
                };

                // Event handler for audio data received
                WaveIn.DataAvailable += OnDataAvailable;
                // The stream exists before capture starts, so the first DataAvailable call has
                // somewhere to write.
                _memoryStream = new MemoryStream();

                WaveIn.StartRecording();
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, nameof(StartRecording));
            }
        }

        /// <summary>
        /// Counts ticks instead of measuring elapsed time, so CurrentTime only advances while the
        /// timer runs; the 180th tick reaches 3:00 and calls StopRecording, which sets it back to
        /// zero.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            // Update the current time
            CurrentTime = CurrentTime.Add(TimeSpan.FromSeconds(1));

            // Check for the maximum time limit (3 minutes)
            if (CurrentTime >= TimeSpan.FromMinutes(3))
                StopRecording();
        }

        /// <summary>
        /// On data recorded
        /// </summary>
        private void OnDataAvailable(object sender, WaveInEventArgs e)
        {
            // Only the first BytesRecorded bytes of the buffer hold new audio.
            _memoryStream.Write(e.Buffer, 0, e.BytesRecorded);

            // Each mono 16-bit sample is two bytes, so a full 100 ms buffer at 44100 Hz is 8820
            // bytes and yields 4410 samples.
            int bytesToUse = e.BytesRecorded / 2;
            List<double> address = new List<double>(bytesToUse);
            for (int i = 0; i < bytesToUse; i++)
            {
                // The factor of 2 doubles the usual 1/32768 scaling, so values span [-2, 2); for
                // example, 16384 becomes 16384*2/32768 = 1.0 and -32768 becomes -2.0.
                address.Add(BitConverter.ToInt16(e.Buffer, i * 2) * 2 / 32768.00);
            }
            AudioData = address;
        }
        /// <summary>
        /// Stop recording
        /// </summary>
        public void StopRecording()
        {
            try
            {
                // Clears the shown time and waveform before the device is released; if any step
                // throws, it is logged and the remaining steps are skipped.
                _recordingTimer.Stop();
                CurrentTime = TimeSpan.Zero;
                AudioData = null;
                IsRecording = false;
                IsPaused = false;
                WaveIn.StopRecording();
                WaveIn.Dispose();
                WaveIn = null;
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, nameof(StopRecording));
            }
        }

        /// <summary>
        /// Stops both the timer and capture, so CurrentTime freezes and nothing is appended, while
        /// the stream keeps what was already captured.
        /// </summary>
        public void PauseRecording()
        {
            _recordingTimer.Stop();
            IsPaused = true;
            WaveIn?.StopRecording();
        }

        public void ResumeRecording()
        {
            _recordingTimer.Start();
            IsPaused = false;
            // Restarting the same WaveInEvent appends to the same stream, so the saved file joins
            // the segments without the paused gap.
            WaveIn?.StartRecording();
        }

        public void RemoveRecording()
        {
            // Also drops the captured audio, so a later SaveToFile has no stream to copy and only
            // logs an error.
            StopRecording();
            _memoryStream?.Dispose();
            _memoryStream = null;
        }

        public void SaveToFile()
        {
            try
            {
                var milliseconds = (ulong)(DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
                var directoryToSaveImage = AccessControlHelper.GetLocalFolder("ImImages\\SentFiles");
                FilePath = Path.Combine(directoryToSaveImage, $"{milliseconds}.wav");
                // This must match the capture format in StartRecording, because the stream holds
                // headerless raw samples that the writer wraps.
                var waveFormat = new WaveFormat(44100, 16, 1);
                using (var recorder = new WaveFileWriter(FilePath, waveFormat))
                {
                    // Rewinds first, because the stream's position sits at its end after the
                    // writes in OnDataAvailable.
                    _memoryStream.Seek(0, SeekOrigin.Begin);
                    _memoryStream.CopyTo(recorder);
                    // The stream is disposed once it has been copied, so a recording can be saved
                    // only once per StartRecording.
                    _memoryStream.Dispose();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex, nameof(SaveToFile));
            }
        }
    }
}
