/*
 * Code-behind for the main ribbon window, which links the ShellViewModel and Prism events to the
 * Telerik docking layout. The constructor wires view-model events and event-aggregator
 * subscriptions. When privileges arrive, OnPrivilegesUpdated turns idle-time tracking on or off,
 * which can restart the app after 20 idle minutes. It also adds or removes the map panel,
 * resetting and saving the layout when the stored layout disagrees with the map privilege. Key
 * presses are turned into published events such as push-to-talk, and ribbon drop-down buttons get
 * geometry icons recoloured for enabled, disabled and hover states.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using CommonServiceLocator;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Localization;
using IprsHandler;
using Prism.Events;
using BusinessModules.MapModule;
using Prism.Regions;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Docking;
using FrameworkElement = System.Windows.FrameworkElement;
using HorizontalAlignment = System.Windows.HorizontalAlignment;
using InputManager = System.Windows.Input.InputManager;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using MTDocking = MDC2000.Controls.MTDocking;
using PreProcessInputEventArgs = System.Windows.Input.PreProcessInputEventArgs;
using RadPane = Telerik.Windows.Controls.RadPane;
using ToolWindow = Telerik.Windows.Controls.Docking.ToolWindow;
using ToolTip = System.Windows.Controls.ToolTip;

namespace MDC2000
{
    namespace Controls
    {
        /// <summary>
        /// Derives from RadDocking with only an empty constructor, so it behaves exactly like
        /// RadDocking; the MTDocking alias at the top of the file points here.
        /// </summary>
        public class MTDocking : RadDocking
        {
            public MTDocking()
            {
            }
        }
    }


    [System.Composition.Shared()]
    [System.Composition.Export()]
    public partial class Shell : RadRibbonWindow
    {
        private readonly IEventAggregator _eventService;
        private readonly IDispatcherInformationService _dispatcherInfo;
        private readonly IRegionManager _regionManager;
        private readonly ICommandLineService _commandLine;
        /// <summary>
        /// Null means idle tracking is off and non-null means it is on; OnTracIdleTimeChanged uses
        /// this as the running flag.
        /// </summary>
        private DispatcherTimer _activityTimer;
        /// <summary>
        /// Measures the time since the last input event; OnActivity restarts it and OnTimerTick
        /// reads it.
        /// </summary>
        private Stopwatch _stopwatch;

        static Shell()
        {
            // Runs once for the type, before any Shell instance is built.
            IsWindowsThemeEnabled = false;
        }

        /// <summary>
        /// InitializeComponent runs before any named element such as ChatTabItem is touched, and
        /// the view model is assigned as DataContext before its events are hooked, so later
        /// handlers can cast DataContext to ShellViewModel.
        /// </summary>
        [System.Composition.ImportingConstructor()]
        public Shell(IRegionManager regionManager, IEventAggregator eventAggregator, ShellViewModel model,
            IDispatcherInformationService dispatcherInfo, ICommandLineService commandLine)
        {
            _eventService = eventAggregator;
            _dispatcherInfo = dispatcherInfo;
            _commandLine = commandLine;
            _regionManager = regionManager;
            InitializeComponent();

            IconSources.ChangeIconsSet(IconsSet.Modern);

            
            this.DataContext = model;
            model.ChangeIcon += ChangeIcon;
            model.ChangeCompanyName += ChangeCompanyName;

            model.ChatPanel = ChatTabItem;

            // Calling both handlers directly with null applies the startup icon and company name;
            // with a null name, ChangeCompanyName falls back to the "CompanyName" application
            // resource.
            ChangeIcon(null, null);
            ChangeCompanyName(null, null);

            model.OnPropertyChanges(x => x.ChatHidden).Subscribe(ReUpdateChatHidden);
            model.TalkerPanelIsHiddenChanged += ReUpdateTalkerNameHidden;
            model.TimeToUpdateVideoIsHidden += UpdateCamHidden;

            // ThreadOption.UIThread is needed because the handler sets a property on the
            // ArchiveLed UI element.
            _eventService.GetEvent<ArchiveLoggedInChanged>()
                .Subscribe(isLoggedIn => { ArchiveLed.IsActive = isLoggedIn; }, ThreadOption.UIThread);

            _eventService.GetEvent<PrivilegesUpdated>().Subscribe(OnPrivilegesUpdated);

            _eventService.GetEvent<SignedInCompleted>().Subscribe(() =>
            {
                //Set global culture from "credentials authentication"
                AccessControlHelper.SetThreadCultures();
            });
        }

        /// <summary>
        /// Starts or stops idle tracking from the chat_wfm_attendance_alarm_deactivation flag. The
        /// null checks make repeated privilege updates harmless: tracking only starts when it is
        /// off and only stops when it is on.
        /// </summary>
        private void OnTracIdleTimeChanged(DispatcherPrivilege dispatcherPrivilege)
        {
            if (dispatcherPrivilege.HasFlag(DispatcherPrivilege.chat_wfm_attendance_alarm_deactivation))
            {
                if (_activityTimer == null)
                {
                    StartTrackingIdleTime();
                }
            }
            else
            {
                if (_activityTimer != null)
                {
                    StopTrackingIdleTime();
                }
            }
        }

        /// <summary>
        /// A 5-second dispatcher timer polls the stopwatch, and every input event the InputManager
        /// pre-processes restarts it. For example, if the last key press was at 10:00:00, the tick
        /// that first sees 20 minutes elapsed comes between 10:20:00 and about 10:20:05.
        /// </summary>
        void StartTrackingIdleTime()
        {
            LoggerHelper.Debug("START tracking idle time");
            _stopwatch = Stopwatch.StartNew();
            _activityTimer = new DispatcherTimer()
            {
                Interval = TimeSpan.FromSeconds(5),
                IsEnabled = true,
            };

            _activityTimer.Tick += OnTimerTick;
            InputManager.Current.PreProcessInput += OnActivity;
        }

        /// <summary>
        /// Unhooks both handlers before stopping, then nulls the fields so OnTracIdleTimeChanged
        /// sees tracking as off and a later start builds a fresh timer and stopwatch.
        /// </summary>
        void StopTrackingIdleTime()
        {
            LoggerHelper.Debug("STOP tracking idle time");
            InputManager.Current.PreProcessInput -= OnActivity;
            _activityTimer.Tick -= OnTimerTick;
            _activityTimer.Stop();
            _stopwatch.Stop();
            _activityTimer = null;
            _stopwatch = null;
        }

        /// <summary>
        /// Fires for every input event while tracking, including mouse moves, so any activity
        /// resets the idle count to zero.
        /// </summary>
        void OnActivity(object sender, PreProcessInputEventArgs __)
        {
            _stopwatch.Restart();
        }

        /// <summary>
        /// Each tick that finds 20 minutes or more since the last input calls
        /// RestartHelper.Restart; the timer is not stopped here.
        /// </summary>
        void OnTimerTick(object sender, EventArgs __)
        {
            // idle time limit of 20 min
            if (_stopwatch.Elapsed >= TimeSpan.FromMinutes(20))
            {
                LoggerHelper.Trace("Idle Time Exceeded, restart app");
                RestartHelper.Restart(RestartReason.mtidletime);
            }
        }



        /// <summary>
        /// The order matters. If the stored layout's map state differs from the map_basic_map flag,
        /// the layout is reset first, then the map panel is added or removed, then the result is
        /// written as default and stored. Example: the layout was stored with the map and the
        /// privilege is now missing, so needReset is true; the layout resets, the map container is
        /// removed, and the map-less layout is saved.
        /// </summary>
        private void OnPrivilegesUpdated(DispatcherPrivilege obj)
        {
            OnTracIdleTimeChanged(obj);
            bool needMapSection = obj.HasFlag(DispatcherPrivilege.map_basic_map);
            bool needReset = _dispatcherInfo.StoredDetails.IsLayoutStoredWithMapSection != needMapSection;
            if (needReset)
            {
                ((ShellViewModel)DataContext).ResetLayoutCommand.Execute(Docking);
            }

            AddOrRemoveMapPanel(needMapSection);

            if (needReset)
            {
                ((ShellViewModel)DataContext).OverrideDefaultAndStorage(Docking);
            }
        }

        /// <summary>
        /// removed holds whether a container with the map pane is already in the docking. The panel
        /// is added and the module initialised only when it is absent, and the module is cleaned
        /// and the panel torn down only when it is present, so repeated calls with the same value
        /// do nothing. Any exception is logged and swallowed, leaving whatever state was reached.
        /// </summary>
        private void AddOrRemoveMapPanel(bool needShow)
        {
            try
            {
                MapModule module = ServiceLocator.Current.TryResolve<MapModule>();

                RadSplitContainer paneGroup = FindMapHostContainer();

                bool removed = paneGroup != null;
                if (needShow)
                {
                    if (!removed)
                    {
                        RadSplitContainer src = FindMapResource();
                        Docking.Items.Add(src);
                        // Initialize is called only after the container is in Docking.Items.
                        module.Initialize();
                    }
                }
                else
                {
                    if (removed)
                    {
                        module.Clean();
                        // Each pane group is emptied before the container itself is cleared and
                        // removed from Docking. The cast expects every child to be a RadPaneGroup;
                        // anything else throws and is caught below.
                        for (int i = 0; i < paneGroup.Items.Count; i++)
                        {
                            ((RadPaneGroup) paneGroup.Items[i]).Items.Clear();
                        }

                        paneGroup.Items.Clear();
                        Docking.Items.Remove(paneGroup);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Error("AddOrRemoveMapPanel", ex);
            }
        }

        /// <summary>
        /// Builds the map section from the "MapRadSplitContainer" and "MapRadPane" resources.
        /// Setting RegionManagerProperty on the container attaches this window's Prism region
        /// manager to it. If the container resource is missing, null is returned and the pane is
        /// never attached.
        /// </summary>
        private RadSplitContainer FindMapResource()
        {
            RadSplitContainer hostPanel = FindResource("MapRadSplitContainer") as RadSplitContainer;
            hostPanel?.SetValue(RegionManager.RegionManagerProperty, _regionManager);

            RadPaneGroup paneGroup = new RadPaneGroup();
            RadPane pane = FindResource("MapRadPane") as RadPane;
            try
            {
                paneGroup.Items.Add(pane);
                hostPanel?.Items.Add(paneGroup);
            }
            catch (Exception e)
            {
                // A failure while adding is logged only, and the container is still returned.
                LoggerHelper.Error("failed to find map resource", e);
            }

            return hostPanel;
        }

        /// <summary>
        /// Searches the top-level split containers and their direct child split containers (two
        /// levels, no deeper) for a pane whose header equals the localized
        /// "ShellRibbonPaneMapSectionHdr" text, and returns the first container holding one.
        /// Returns null when none matches.
        /// </summary>
        private RadSplitContainer FindMapHostContainer()
        {
            string header = LocalizeMarkupExtension.Localize<string>("ShellRibbonPaneMapSectionHdr", "", "");
            foreach (var hostContainer in Docking.SplitContainers
                .Concat(Docking.SplitContainers.SelectMany(s => s.Items.OfType<RadSplitContainer>())))
            {
                foreach (var paneGroup in hostContainer.Items.OfType<RadPaneGroup>())
                {
                    foreach (var pane in paneGroup.Items.OfType<RadPane>())
                    {
                        if ((string) pane.Header == header)
                        {
                            return hostContainer;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// async void with a 1 ms delay defers the change to a later dispatcher pass.
        /// ConfigureAwait(true) brings the continuation back to the UI thread so IsHidden can be
        /// set. The try/catch keeps an exception from escaping the async void method.
        /// </summary>
        private async void ReUpdateTalkerNameHidden(object sender, bool show)
        {
            try
            {
                await Task.Delay(1).ConfigureAwait(true);
                OtherTalkerPanel.IsHidden = !show;
            }
            catch (Exception e)
            {
                LoggerHelper.Error("failed, ", e);
            }
        }

        private async void UpdateCamHidden(object sender, object e)
        {
            try
            {
                await Task.Delay(1).ConfigureAwait(true);
                // The camera panel is shown only when the "-video" command-line value is exactly
                // "1"; any other result hides it.
                var showVideo = "1" == _commandLine.TryGetValue("-video");
                CameraPanel.IsHidden = !showVideo;
            }
            catch (Exception exception)
            {
                LoggerHelper.Error("failed, ", exception);
            }
        }

        /// <summary>
        /// After the deferral, IsHidden is written only when it differs from the view model's
        /// value, so the log entry marks a real mismatch. The continuation has no try/catch.
        /// </summary>
        private async void ReUpdateChatHidden(bool chatHidden)
        {
            await Task.Delay(1).ConfigureAwait(true);
            if (chatHidden != ChatTabItem.IsHidden)
            {
                LoggerHelper.Error("re update Chat Panel isHidden needed.");
                ChatTabItem.IsHidden = chatHidden;
            }
        }

        private void ChangeIcon(object sender, string args)
        {
            try
            {
                // The "MTIconBitmap" resource must be a Uri; if it is missing or of another type,
                // the cast or BitmapFrame.Create throws and the error is only logged. The string
                // argument is not used.
                var icon = (Uri)Application.Current.Resources["MTIconBitmap"];
                this.Icon = System.Windows.Media.Imaging.BitmapFrame.Create(icon);
            }
            catch (Exception e)
            {
                LoggerHelper.Error("ChangeIcon error ", e);
            }
        }

        private void ChangeCompanyName(object sender, string companyName)
        {
            // One chained assignment gives the quick-access toolbar Tag and the
            // BindingSrcCmpnyName text the same value.
            QuickAccessToolBarName.Tag = BindingSrcCmpnyName.Text = companyName ?? (string)Application.Current.Resources["CompanyName"];
        }

        /// <summary>
        /// On mouse-up, opens a new tooltip with the element's ToolTip content and closes it once
        /// more than 3.5 seconds have passed. A 1 ms timer polls a stopwatch and stops itself
        /// together with the stopwatch on close. Each click creates its own tooltip and timer, and
        /// elements with no ToolTip do nothing.
        /// </summary>
        private void Stack_OnMouseUp(object sender, MouseButtonEventArgs e)
        {
            object content = ((FrameworkElement)sender).ToolTip;
            if (content != null)
            {
                ToolTip tooltip = new ToolTip
                {
                    Content = content,
                    IsOpen = true
                };

                DispatcherTimer tmr = new DispatcherTimer();
                Stopwatch sw = new Stopwatch();

                tmr.Tick += delegate
                {
                    if (sw.ElapsedMilliseconds > 3500)
                    {
                        tooltip.IsOpen = false;
                        sw.Stop();
                        tmr.Stop();
                    }
                };
                tmr.Interval = new TimeSpan(0, 0, 0, 0, 1);
                tmr.IsEnabled = true;
                tmr.Start();
                sw.Start();
            }
        }

        /// <summary>
        /// Docked panes cannot be closed by the user and floating ones can; ChatTabItem is left out
        /// of this rule. When OtherTalkerPanel floats, its hosting ToolWindow gets a 520 by 80
        /// minimum size and 0.9 opacity.
        /// </summary>
        private void Docking_OnPaneStateChange(object sender, RadRoutedEventArgs e)
        {
            if (e.OriginalSource is RadPane pane)
            {
                if (pane != ChatTabItem) {
                    pane.CanUserClose = pane.IsFloating;
                }

                if (pane.IsFloating && pane == OtherTalkerPanel)
                {
                    ToolWindow parent = OtherTalkerPanel.ParentOfType<ToolWindow>();
                    if (parent != null)
                    {
                        parent.MinWidth = 520;
                        parent.MinHeight = 80;
                        parent.Opacity = 0.9;
                    }
                }
            }
        }

        /// <summary>
        /// The button's Name selects the icon geometry. The image is rebuilt only when the current
        /// drawing's brush differs from the brush for the enabled state, so reloading a button
        /// already in the right colour keeps its image.
        /// </summary>
        private void SetImage_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (sender is RadRibbonDropDownButton button)
            {
                var brush = button.IsEnabled
                    ? Application.Current.Resources["IconColor"] as Brush
                    : Application.Current.Resources["IconDisabledColor"] as Brush;

                if (!Equals(brush, (((button.LargeImage as DrawingImage)?.Drawing) as GeometryDrawing)?.Brush))
                {
                    button.LargeImage = CreateImageSource(button.Name, brush);
                }
            }
        }

        /// <summary>
        /// Every call returns a new DrawingImage with its own GeometryDrawing, so later brush
        /// changes from the hover and enabled handlers affect only that one button.
        /// </summary>
        private ImageSource CreateImageSource(string geometryName, Brush brs)
        {
            string pathAsString;
            switch (geometryName)
            {
                        case "GroupInto":
                            pathAsString = "M 30 29C 30 29 16 29 16 29 16 29 16 18 16 18 16 18 17.1 18 17.1 18 17.05 17.67 17 17.34 17 17 17 13.69 19.69 11 23 11 26.31 11 29 13.69 29 17 29 17.34 28.95 17.67 28.9 18 28.9 18 30 18 30 18 30 18 30 29 30 29ZM 23 13C 20.79 13 19 14.79 19 17 19 17.35 19.06 17.68 19.14 18 19.14 18 26.86 18 26.86 18 26.94 17.68 27 17.35 27 17 27 14.79 25.21 13 23 13ZM 28 20C 28 20 18 20 18 20 18 20 18 27 18 27 18 27 28 27 28 27 28 27 28 20 28 20ZM 22.5 22C 22.5 22 23.5 22 23.5 22 24.33 22 25 22.67 25 23.5 25 24.33 24.33 25 23.5 25 23.5 25 22.5 25 22.5 25 21.67 25 21 24.33 21 23.5 21 22.67 21.67 22 22.5 22ZM 19.01 9.5C 19.01 7.57 17.43 6 15.5 6 13.56 6 11.99 7.57 11.99 9.5 11.99 11.43 13.56 13 15.5 13 15.63 13 15.76 12.98 15.89 12.96 15.54 13.6 15.29 14.3 15.15 15.03 11.89 15.21 9.26 17.77 9.01 21 9.01 21 7 21 7 21 7.19 17.76 9.2 15.01 12.03 13.74 10.79 12.74 9.98 11.22 9.98 9.5 9.98 6.46 12.45 4 15.5 4 18.43 4 20.8 6.28 20.98 9.15 20.27 9.3 19.59 9.55 18.97 9.88 18.98 9.76 19.01 9.63 19.01 9.5ZM 8.5 2C 6.56 2 4.99 3.57 4.99 5.5 4.99 7.26 6.3 8.71 8 8.95 8 8.97 8 8.98 8 9 8 9.63 8.09 10.31 8.24 11.02 4.94 11.15 2.26 13.73 2.01 17 2.01 17 0 17 0 17 0.19 13.76 2.2 11.01 5.03 9.74 3.79 8.74 2.98 7.22 2.98 5.5 2.98 2.46 5.45-0 8.5-0 10.36-0 11.99 0.92 12.99 2.33 12.32 2.53 11.68 2.8 11.11 3.18 10.47 2.46 9.54 2 8.5 2Z";
                            break;
                        case "Reports":
                            pathAsString = "M500.39997,691.29999 L608.19999,766.70001 499.99998,806.5 z M239.09999,686.90002 C280.29997,686.90002 313.59999,720.29999 313.59999,761.40002 313.59999,802.59998 280.19999,835.90002 239.09999,835.90002 197.89997,835.90002 164.59999,802.5 164.59999,761.40002 164.59999,720.29999 197.99998,687 239.09999,686.90002 z M137.19998,441 L642.9,441 609.79997,488 137.19998,488 z M137.19998,317.5 L646.79997,317.5 646.79997,364.5 137.19998,364.5 z M864.29997,313.5 L613.49998,671.5 622.19999,677.59998 872.99998,319.60001 z M831.79997,290.20001 L580.4,649 589.4,655.29999 840.79997,296.5 z M835.49998,213 L942.59995,288 615.19999,755.40002 508.09995,680.40002 z M137.19998,194.10001 L646.79997,194.10001 646.79997,241.10001 137.19998,241.10001 z M894.54466,154.86894 C900.96714,155.02657 907.41245,157 912.99998,160.89999 L966.59995,198.39999 C981.4,208.8 984.09995,228.7 973.69999,243.60001 L951.49998,275.29999 844.49998,200.39999 866.69999,168.7 C873.19999,159.3875 883.84056,154.60625 894.54466,154.86894 z M78.399981,0 L705.59995,0 C748.9,0 783.99998,35.099998 783.99998,78.400002 L783.99998,240.2 725.19999,323.89999 725.19999,117.60001 C725.19999,85.099998 698.9,58.800003 666.4,58.800003 L117.59999,58.800003 C85.099977,58.800003 58.799982,85.099998 58.800005,117.60001 L58.800005,862.40002 C58.799982,894.90002 85.099977,921.20001 117.59999,921.20001 L666.4,921.20001 C698.9,921.20001 725.19999,894.90002 725.19999,862.40002 L725.19999,646.20001 783.99998,562.59998 783.99998,901.59998 C783.99998,944.90002 748.9,980 705.59995,980 L78.399981,980 C35.099977,980 -2.0980835E-05,944.90002 0,901.59998 L0,78.400002 C-2.0980835E-05,35.099998 35.099977,0 78.399981,0 z";
                            break;

                        default:
                            pathAsString = string.Empty;
                            break;
                    }
                    return new DrawingImage
                    {
                        Drawing = new GeometryDrawing
                        {
                            Geometry = Geometry.Parse(pathAsString),
                            Brush = brs
                        }
                    };
        }

        /// <summary>
        /// Recolours the existing drawing in place instead of rebuilding it; this works only for
        /// buttons whose LargeImage is a DrawingImage holding a GeometryDrawing.
        /// </summary>
        private void UIElement_OnMouseEnter(object sender, MouseEventArgs e)
        {
            if ((((sender as RadRibbonDropDownButton)?.LargeImage as DrawingImage)?.Drawing) is GeometryDrawing drawing)
            {
                drawing.Brush = Application.Current.Resources["IconHoverColor"] as Brush;
            }
        }

        /// <summary>
        /// Restores the normal "IconColor" brush in place when the pointer leaves.
        /// </summary>
        private void UIElement_OnMouseLeave(object sender, MouseEventArgs e)
        {
            if ((((sender as RadRibbonDropDownButton)?.LargeImage as DrawingImage)?.Drawing) is GeometryDrawing drawing)
            {
                drawing.Brush = Application.Current.Resources["IconColor"] as Brush;
            }
        }

        /// <summary>
        /// Picks the brush from the state: enabled with the pointer over uses IconHoverColor,
        /// enabled otherwise uses IconColor, and disabled uses IconDisabledColor.
        /// </summary>
        private void UIElement_OnIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is RadRibbonDropDownButton button)
            {
                if (button.LargeImage is DrawingImage image)
                {
                    if (image.Drawing is GeometryDrawing drawing)
                    {
                        if (button.IsEnabled)
                        {
                            if (button.IsMouseOver)
                            {
                                drawing.Brush = Application.Current.Resources["IconHoverColor"] as Brush;
                            }
                            else
                            {
                                drawing.Brush = Application.Current.Resources["IconColor"] as Brush;
                            }
                        }
                        else
                        {
                            drawing.Brush = Application.Current.Resources["IconDisabledColor"] as Brush;
                        }
                    }
                }
            }
        }

        public void KeyDownEventHandler(object sender, KeyEventArgs e)
        {
            // Prevents from PT events being triggered when Key-registered UI events occur
            // (Also triggers PT outside application's limits)
            if (UIElements.IsInTypingMode) return;

            // The IsRepeat check publishes push-to-talk true only on the first press while Space
            // is held; KeyUpEventHandler publishes false on release. Ctrl+A matches only when
            // Control is the sole modifier, so Ctrl+Shift+A falls through.
            if (e.Key == Key.Space && e.IsRepeat == false)
            {
                _eventService.GetEvent<PTTButtonExternalDevice>().Publish(true);
            }
            else if (e.Key == Key.Tab)
            {
                _eventService.GetEvent<SelectNextSession>().Publish();
            }
            else if (e.Key == Key.A && Keyboard.Modifiers == ModifierKeys.Control)
            {
                _eventService.GetEvent<SelectAllContactList>().Publish();
            }
            else if (e.Key == Key.Escape)
            {
                _eventService.GetEvent<UnselectAllContactList>().Publish();
                return;
            }
            else if (e.Key != Key.Space)
            {
                return;
            }

            // Only Space (its auto-repeats too), Tab and Ctrl+A are marked handled here. Escape and
            // every key with no mapping keep routing to the controls below, as in typing mode.
            e.Handled = true;
        }

        /// <summary>
        /// Unlike KeyDownEventHandler, there is no typing-mode check, so releasing Space always
        /// publishes false.
        /// </summary>
        public void KeyUpEventHandler(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                _eventService.GetEvent<PTTButtonExternalDevice>().Publish(false);
            }
        }

        /// <summary>
        /// OtherTalkerPanel is made floating-dockable before LoadedCommand receives the Docking
        /// control.
        /// </summary>
        private void Shell_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (DataContext is ShellViewModel viewModel)
            {
                OtherTalkerPanel.MakeFloatingDockable();

                viewModel.LoadedCommand.Execute(Docking);
            }
        }

        /// <summary>
        /// Hands the Docking control to CloseWindowCommand; the close itself is never cancelled
        /// here.
        /// </summary>
        private void Shell_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (DataContext is ShellViewModel viewModel)
            {
                viewModel.CloseWindowCommand.Execute(Docking);
            }
        }
    }
}
