/*
 * Lists the current profile's recordings and plays one of them through the shared AudioPlayer.
 * Recordings are loaded from the storage service at construction and on the reload command. IDs
 * already seen are kept, so each reload only adds new recordings, placed in front of the existing
 * list. Play, pause, resume and stop start or stop a dispatcher timer whose ticks copy the player
 * position into SliderValue, and the track mouse-down/up commands pause and then seek to the
 * slider position. Two property-change subscriptions keep IsPlayingItemSelected in step with
 * SelectedItem and PlayingItem, and volume changes published for other sessions are mirrored into
 * the volume and mute state.
 */
namespace BusinessModules.RecordingManagerModule.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Threading;
    using Infrastructure.Common;
    using Infrastructure.Common.Events;
    using Infrastructure.Common.Extensions;
    using Infrastructure.Common.Helpers;
    using Infrastructure.Common.Interfaces.Services;
    using MvvmHelpers;
    using BaseViewModel = Infrastructure.Common.BaseViewModel;
    using Prism.Commands;
    using Prism.Events;

    public class RecordingManagerViewModel : BaseViewModel
    {
        /// <summary>
        /// Runs while playback is active; each tick calls UpdateSliderValue so the track slider
        /// follows the player.
        /// </summary>
        private readonly DispatcherTimer _timer = new DispatcherTimer();
        private readonly IDispatcherInformationService _dis;
        private bool _isMuted;
        private double _volumeSliderValue;
        /// <summary>
        /// Set while OnVolumeChangedByOther applies an outside volume, so VolumeSliderValue stores
        /// the value as given instead of truncating it; it is cleared again right after that set.
        /// </summary>
        private bool _volChangedFromPTX;
        /// <summary>
        /// Holds the two property-change subscriptions made in the constructor, released in
        /// Dispose.
        /// </summary>
        private readonly IDisposable[] _subscriptions;
        /// <summary>
        /// Track position in TimeSpan ticks.
        /// </summary>
        private long _sliderValue;
        private int _recordingsCount;
        private RecordingViewModel _selectedItem;
        private RecordingViewModel _playingItem;
        private bool _isPlayingItemSelected;
        private bool _isCountBusy;
        private IRecordingInfoStorageService _storage;
        /// <summary>
        /// IDs of recordings already turned into view models; LoadRecordings filters these out, so
        /// a reload never adds the same record twice.
        /// </summary>
        private HashSet<LiteDB.ObjectId> _existIDs = new HashSet<LiteDB.ObjectId>();

        public RecordingManagerViewModel(IRecordingInfoStorageService storage, IDispatcherInformationService dis,
            AudioPlayer player)
        {
            Storage = storage;
            _dis = dis;
            Player = player;
            Recordings = new ObservableRangeCollection<RecordingViewModel>();
            LoadRecordingsWithLowPriority();

            PlayCommand = new DelegateCommand(Play);
            PauseCommand = new DelegateCommand(Pause);
            StopCommand = new DelegateCommand(Stop);
            ResumeCommand = new DelegateCommand(Resume);
            ReloadCommand = new DelegateCommand(LoadRecordings);
            TrackControlMouseUpCommand = new DelegateCommand(TrackMouseUpExecute);
            TrackControlMouseDownCommand = new DelegateCommand(TrackMouseDownExecute);
            SaveCompleteWaveFileCommand = new DelegateCommand(SaveCompleteWaveFileExecute);
            _subscriptions = new IDisposable[2];
            // On a new selection the flag is recomputed, and the slider jumps to the new item's
            // start offset unless the player is playing, in which case it keeps showing the live
            // position.
            _subscriptions[0] = NotificationHelper.OnPropertyChanges(this, m => m.SelectedItem)
                .Subscribe(i =>
                {
                    IsPlayingItemSelected = PlayingItem == i;
                    UpdateSliderValue();
                });
            // Stop sets PlayingItem to null, which clears the flag unless nothing is selected
            // either.
            _subscriptions[1] = NotificationHelper.OnPropertyChanges(this, m => m.PlayingItem)
                .Subscribe(i =>
                {
                    IsPlayingItemSelected = SelectedItem == i;
                });
            // Delivered on the UI thread, where the handler sets the bound volume and mute
            // properties.
            EventService.GetEvent<PTXDeviceVolumeChangedByOther>().Subscribe(OnVolumeChangedByOther, ThreadOption.UIThread);
            // A one-tick interval makes the timer fire as often as the dispatcher gets to it.
            _timer.Interval = TimeSpan.FromTicks(1);
            _timer.Tick += UpdateSliderValue;
            // Starts at full volume: in the setter 100 becomes an output volume of 1.0.
            VolumeSliderValue = 100;
        }

        public ObservableRangeCollection<RecordingViewModel> Recordings { get; }

        public int RecordingsCount
        {
            get => _recordingsCount;
            set
            {
                if (_recordingsCount == value)
                {
                    return;
                }

                _recordingsCount = value;
                OnPropertyChanged();
            }
        }

        public RecordingViewModel SelectedItem
        {
            get => _selectedItem;
            set
            {
                if (Equals(_selectedItem, value))
                {
                    return;
                }

                _selectedItem = value;
                OnPropertyChanged();
            }
        }

        public RecordingViewModel PlayingItem
        {
            get => _playingItem;
            set
            {
                if (Equals(_playingItem, value))
                {
                    return;
                }

                _playingItem = value;
                OnPropertyChanged();
            }
        }

        public AudioPlayer Player { get; }

        public bool IsPlayingItemSelected
        {
            get => _isPlayingItemSelected;
            set
            {
                if (_isPlayingItemSelected == value)
                {
                    return;
                }

                _isPlayingItemSelected = value;
                OnPropertyChanged();
            }
        }

        public ICommand PlayCommand { get; }

        public ICommand PauseCommand { get; }

        public ICommand StopCommand { get; }

        public ICommand ReloadCommand { get; }

        public ICommand TrackControlMouseUpCommand { get; }

        public ICommand TrackControlMouseDownCommand { get; }

        public ICommand ResumeCommand { get; }

        public ICommand SaveCompleteWaveFileCommand { get; }

        /// <summary>
        /// UpdateSliderValue writes this, and TrackMouseUpExecute reads it back as the seek target.
        /// </summary>
        public long SliderValue
        {
            get => _sliderValue;
            set
            {
                if (_sliderValue == value)
                {
                    return;
                }

                _sliderValue = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Volume in percent, turned into a 0–1 player volume by dividing by 100.
        /// </summary>
        public double VolumeSliderValue
        {
            get => _volumeSliderValue;
            set
            {
                if (_volumeSliderValue == value)
                {
                    return;
                }

                // A value from outside is stored exactly and the flag is reset, so only the first
                // set after OnVolumeChangedByOther skips truncation.
                if (_volChangedFromPTX)
                {
                    _volumeSliderValue = value;
                    OnPropertyChanged();
                    _volChangedFromPTX = false;
                }
                else
                {
                    // User values are truncated and stored only if they differ from the current
                    // value by at least one. For example, 57.3 over 56 stores 57, but 56.8 over 56
                    // keeps 56, though the player volume is still pushed below.
                    var intVal = (int)value;
                    if (Math.Abs(_volumeSliderValue - intVal) >= 1)
                    {
                        _volumeSliderValue = intVal;
                        OnPropertyChanged();
                    }
                }

                // Zero while muted, otherwise percent over 100; for example, 75 gives 0.75.
                Player.SetOutputVolume(IsMuted ? 0 : Convert.ToSingle(_volumeSliderValue / 100));
            }
        }

        public bool IsMuted
        {
            get => _isMuted;
            set
            {
                if (_isMuted != value)
                {
                    _isMuted = value;
                    OnPropertyChanged();
                    // Unmuting pushes the current slider volume back to the player.
                    Player.SetOutputVolume(_isMuted ? 0 : Convert.ToSingle(VolumeSliderValue / 100));
                }
            }
        }

        public bool IsCountBusy
        {
            get => _isCountBusy;
            set
            {
                if (_isCountBusy == value)
                {
                    return;
                }

                _isCountBusy = value;
                OnPropertyChanged();
            }
        }

        private IRecordingInfoStorageService Storage
        {
            get => _storage;
            set
            {
                if (Equals(_storage, value))
                {
                    return;
                }

                _storage = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Its signature matches the timer's Tick handler, and it is also called with no arguments.
        /// While playing it shows the live player position; otherwise it shows the selected
        /// recording's start offset, or zero with no selection.
        /// </summary>
        private void UpdateSliderValue(object __ = null, EventArgs d = null)
        {
            var value = Player.IsPlaying
                ? Player.GetCurrentSourcePosition()
                : SelectedItem?.PositionInSource ?? default(TimeSpan);
            SliderValue = value.Ticks;
        }

        /// <summary>
        /// Clearing PlayingItem also clears IsPlayingItemSelected through the subscription.
        /// </summary>
        private void Stop()
        {
            Player.Stop();
            PlayingItem = null;
            _timer.Stop();
        }

        private void Pause()
        {
            Player.Pause();
            _timer.Stop();
        }

        /// <summary>
        /// Expects SelectedItem to be set, and plays just that recording's segment: from its offset
        /// for its duration.
        /// </summary>
        internal void Play()
        {
            Player.Play(SelectedItem.SourcePath, SelectedItem.PositionInSource, SelectedItem.Duration);
            PlayingItem = SelectedItem;
            _timer.Start();
        }

        private void Resume()
        {
            Player.Resume();
            _timer.Start();
        }

        /// <summary>
        /// Stops slider updates while the user drags, so timer ticks do not overwrite the dragged
        /// position.
        /// </summary>
        private void TrackMouseDownExecute()
        {
            Pause();
            _timer.Stop();
        }

        /// <summary>
        /// On release, a paused player seeks inside the file it already has open. Otherwise the
        /// selected recording's file is played again from the slider position, passing
        /// SourceFileDuration where Play passes Duration.
        /// </summary>
        private void TrackMouseUpExecute()
        {
            if (Player.IsPaused)
            {
                Player.PlayInSameSourceFile(TimeSpan.FromTicks(SliderValue));
            }
            else
            {
                Player.Play(SelectedItem.SourcePath, TimeSpan.FromTicks(SliderValue), SelectedItem.SourceFileDuration);
            }

            _timer.Start();
        }

        /// <summary>
        /// Builds the view models on a pool thread and returns them in the same order as infos.
        /// </summary>
        private async System.Threading.Tasks.Task<List<RecordingViewModel>> InfoToVM(List<RecordingInfo> infos)
        {
            List<RecordingViewModel> vms = new List<RecordingViewModel>();
            await System.Threading.Tasks.Task.Run(() =>
            {
                infos.ForEach(inf => vms.Add(new RecordingViewModel(inf)));
            });
            return vms;
        }

        private void LoadRecordingsWithLowPriority()
        {
            // Hands LoadRecordings to the application dispatcher at ContextIdle priority; if
            // Dispatcher is null, nothing is loaded here.
            Application.Current.Dispatcher?.Invoke(LoadRecordings, DispatcherPriority.ContextIdle);
        }

        private async void LoadRecordings()
        {
            try
            {
                IsCountBusy = true;
                // Keeps only records created by the current dispatcher profile that are not loaded
                // yet.
                var newInfos = Storage.GetAll().Where(r =>
                    r.RecordingCreatorProfileID.Equals(_dis.StoredDetails.Id) && !_existIDs.Contains(r.Id)).ToList();
                // ConfigureAwait(false) lets the code after this await continue on a thread other
                // than the UI thread.
                var viewModels = await InfoToVM(newInfos).ConfigureAwait(false);
                // IDs are recorded only after conversion finishes, so if conversion throws, those
                // records are still picked up by the next reload.
                foreach (var ri in newInfos)
                {
                    _existIDs.Add(ri.Id);
                }

                // New recordings come first, followed by those already listed; with 3 listed and 2
                // new, the list becomes the 2 new then the 3 old.
                if (Recordings.Any())
                {
                    viewModels = viewModels.Concat(Recordings).ToList();
                }

                Recordings.ReplaceRange(viewModels);
                RecordingsCount = Recordings.Count;
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e, $"{nameof(LoadRecordings)}");
            }
            finally
            {
                IsCountBusy = false;
            }
        }

        /// <summary>
        /// Acts only when the session's output device lookup returns 0, and only if the volume
        /// differs by at least one or the mute state disagrees. Mute is only ever cleared here, and
        /// a volume of 0 is not applied, so the slider keeps its value. The flag is reset at the
        /// end in every case, including when VolumeSliderValue returned early.
        /// </summary>
        private void OnVolumeChangedByOther((ulong pid, int volume, EO.Wpf.CheckState mute) obj)
        {
            if (SoundHelper.GetOutputDeviceForSession(obj.pid) == 0)
            {
                if (Math.Abs(obj.volume - VolumeSliderValue) > 0.99 || (obj.mute == EO.Wpf.CheckState.Checked && !IsMuted) || (obj.mute == EO.Wpf.CheckState.Unchecked && IsMuted))
                {
                    _volChangedFromPTX = true;
                    if (obj.mute.Equals(EO.Wpf.CheckState.Unchecked))
                    {
                        IsMuted = false;
                    }

                    if (obj.volume != 0)
                    {
                        VolumeSliderValue = obj.volume;
                    }
                }
            }

            _volChangedFromPTX = false;
        }

        private void SaveCompleteWaveFileExecute()
        {
            // The target is the Downloads folder under the parent of the Personal folder, and the
            // copy keeps the source file's name.
            var folder = System.IO.Path.GetDirectoryName(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            if (folder != null && SelectedItem?.SourcePath != null)
            {
                folder = System.IO.Path.Combine(folder, "Downloads",
                    System.IO.Path.GetFileName(SelectedItem.SourcePath));
                AccessControlHelper.CopyWaveFile(SelectedItem.SourcePath, folder);
            }
        }

        /// <summary>
        /// Releases the two property subscriptions, the volume event handler and the timer's tick
        /// handler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _subscriptions.ForEach(s => s?.Dispose());
            EventService.GetEvent<PTXDeviceVolumeChangedByOther>().Unsubscribe(OnVolumeChangedByOther);
            _timer.Tick -= UpdateSliderValue;
        }
    }
}
