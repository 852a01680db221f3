/*
 * Plays back a slice of a recorded audio file through NAudio and exposes playing and paused flags
 * as bindable properties. Play opens the file and wraps the reader in a chain that converts it to
 * PCM samples and limits output to an offset and a duration, then starts a WaveOutEvent device.
 * PlayInSameSourceFile instead reuses the open reader to seek and restart without those limits.
 * The reader and device live in fields shared by every method, and Stop releases both. A
 * PlaybackStopped handler clears the flags when the current device finishes, and the stored volume
 * is applied to each new device.
 */
using System;
using System.IO;
using Infrastructure.Common;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Helpers;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;

namespace BusinessModules.RecordingManagerModule
{
    public class AudioPlayer : ThreadAwareBindableBase
    {
        private WaveOutEvent _outputSound;
        private WaveFileReader _wave;
        /// <summary>
        /// Kept apart from the device so that a volume set while nothing plays is applied when the
        /// next device is created.
        /// </summary>
        private float _volume = DefaultValues.DefaultOutputVolume;
        private bool _isPlaying;
        private bool _isPaused;

        public bool IsPlaying
        {
            get { return _isPlaying; }
            set
            {
                if (_isPlaying == value) return;
                _isPlaying = value;
                OnPropertyChanged(() => IsPlaying);
            }
        }

        public bool IsPaused
        {
            get { return _isPaused; }
            set
            {
                if (_isPaused == value) return;
                _isPaused = value;
                OnPropertyChanged(() => IsPaused);
            }
        }

        public void Play(string fileName, TimeSpan offset, TimeSpan duration)
        {
            // Releases any earlier device and reader first, so only one file is open and one
            // device plays at a time.
            Stop();
            try
            {
                // ReadWrite sharing lets the file be opened even while another writer still holds
                // it open.
                var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                _wave = new WaveFileReader(fs);
                // SkipOver drops the first offset of audio and Take ends the stream after
                // duration; for an offset of 5 s and a duration of 2 s, only the audio from 5 s to
                // 7 s of the file is heard.
                ISampleProvider playing = new OffsetSampleProvider(new SampleChannel(new BlockAlignReductionStream((WaveFormatConversionStream.CreatePcmStream(_wave))))) { SkipOver = offset, Take = duration };
                _outputSound = new WaveOutEvent();
                _outputSound.Init(playing);
                _outputSound.Volume = _volume;
                _outputSound.Play();
                IsPlaying = true;
                IsPaused = false;
                // Failures in opening or starting the file are logged below and not rethrown.
                _outputSound.PlaybackStopped += OutputSoundOnPlaybackStopped;
            }
            catch (FileNotFoundException)
            {
                LoggerHelper.Error($"File not found: {fileName}");
            }
            catch (Exception ex)
            {
                LoggerHelper.Error($"{ex.Message}");
            }
        }

        public void PlayInSameSourceFile(TimeSpan position)
        {
            // Needs a reader left open by an earlier Play; after Stop there is nothing to seek in.
            if (_wave == null)
                return;
            _outputSound?.Dispose();
            _outputSound = new WaveOutEvent();
            // The device reads the raw reader directly, so the offset and duration limits of Play
            // do not apply and playback runs on to the end of the file.
            _outputSound.Init(_wave);
            _wave.CurrentTime = position;
            _outputSound.Volume = _volume;
            _outputSound.Play();
            IsPlaying = true;
            IsPaused = false;
            _outputSound.PlaybackStopped += OutputSoundOnPlaybackStopped;
        }

        public void Stop()
        {
            _outputSound?.Stop();
            _outputSound?.Dispose();
            IsPlaying = false;
            IsPaused = false;
            _outputSound = null;
            _wave?.Close();
            _wave?.Dispose();
            _wave = null;
        }

        public TimeSpan GetCurrentSourcePosition()
        {
            // Reports the reader's position, or zero when no file is open.
            return _wave?.CurrentTime ?? new TimeSpan();
        }

        /// <summary>
        /// Every stopped device is disposed, but the flags are reset only when the sender is still
        /// the current device, so a device already replaced by Play or PlayInSameSourceFile cannot
        /// clear the state of the newer one.
        /// </summary>
        private void OutputSoundOnPlaybackStopped(object sender, StoppedEventArgs stoppedEventArgs)
        {
            (sender as WaveOutEvent)?.Dispose();
            if (sender != _outputSound) return;
            IsPlaying = false;
            IsPaused = false;
            _outputSound = null;
        }

        public void Pause()
        {
            if (_outputSound != null)
            {
                _outputSound.Pause();
                IsPaused = true;
            }
        }

        public void Resume()
        {
            _outputSound?.Play();
            IsPlaying = true;
            IsPaused = false;
        }

        public void SetOutputVolume(float value)
        {
            _volume = value;
            if (_outputSound == null) return;
            _outputSound.Volume = _volume;
        }
    }
}
