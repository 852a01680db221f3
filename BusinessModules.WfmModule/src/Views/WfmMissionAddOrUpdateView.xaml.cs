/*
 * Code-behind for a mission add/edit form with a map. It validates and focuses form fields, draws
 * new location outlines on the map and saves them, shows saved location shapes, shows the address
 * of a clicked point, and searches for places. A double-click first switches the map into drawing
 * mode. Each click then adds a point, and a second double-click opens a naming popup. Enter or the
 * add button in that popup saves the outline through the proxy service. The handlers share three
 * fields: the outline being drawn, the last loaded shape and the address marker, so each handler
 * clears or replaces them before the next one uses them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BusinessModules.WfmModule.Services;
using BusinessModules.WfmModule.ViewModels;
using CommonServiceLocator;
using Infrastructure.Common;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.UI;
using Infrastructure.Common.Interfaces.WFM;
using Infrastructure.Common.Services;
using Telerik.Windows.Controls;
using BusinessModules.MapModule.Providers;
using Telerik.Windows.Controls.Map;

namespace BusinessModules.WfmModule.Views
{
    public partial class WfmMissionAddOrUpdateView
    {
        /// <summary>
        /// Resolved once through the service locator when the type is first used, and shared by
        /// every instance of the view.
        /// </summary>
        private static readonly INominatimProxyService nominatimProxy =
            ServiceLocator.Current.GetInstance<INominatimProxyService>();

        /// <summary>
        /// The outline being drawn, or null when nothing is being drawn; its last point follows the
        /// mouse until the next click fixes it.
        /// </summary>
        private MapPolyline _polyline;
        /// <summary>
        /// The shape most recently drawn by LoadPolygon or CreateNewLocation, kept so that
        /// CreateNewLocation can remove it before adding the newly saved one.
        /// </summary>
        private MapShape _mapShape;
        /// <summary>
        /// The marker showing the reverse-geocoded address of a clicked point, or null when hidden;
        /// clicking again, Escape or leaving the map hides it and sets it back to null.
        /// </summary>
        private Infrastructure.Common.UIControls.CurrentLocation _currentLocation;

        public WfmMissionAddOrUpdateView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// e.NewValue is the new IsVisible value, so focus moves to the box only when it appears,
        /// not when it hides.
        /// </summary>
        private void NameTxtBox_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                if (sender is TextBox tb) tb.Focus();
            }
        }

        /// <summary>
        /// Leading spaces are stripped while typing, so "  Patrol " becomes "Patrol ", and the
        /// trailing space is ignored later in the duplicate check.
        /// </summary>
        private void TaskNameTxtBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox tb)
            {
                tb.Text = tb.Text.TrimStart();

                // Whitespace-only input is emptied and the duplicate warning hidden, so a blank
                // name never shows as a duplicate.
                if (string.IsNullOrWhiteSpace(tb.Text))
                {
                    tb.Text = string.Empty;
                    TaskNameIsValid.Visibility = Visibility.Collapsed;
                    return;
                }
                TaskNameIsValid.Visibility = IsTaskNameExists(tb.Tag, tb.Text) ? Visibility.Visible : Visibility.Collapsed;
            }

        }

        /// <summary>
        /// Compares the trailing-trimmed name in lower case with every mission name, waiting
        /// synchronously for the list, and skips any mission whose name equals Tag exactly. For
        /// example, with Tag "Alpha", typing "alpha" matches no other mission and is not flagged.
        /// </summary>
        private bool IsTaskNameExists(object tag, string name)
        {
            return ServiceLocator.Current.GetInstance<WfmDataProviderService>().GetAllWfmMissions().Result
                .Any(m =>
                    m.Name != tag as string && m.Name.ToLower().Equals(name.TrimEnd().ToLower()));
        }

        /// <summary>
        /// Gives the numeric control keyboard focus on hover, unless focus is already somewhere
        /// inside it.
        /// </summary>
        private void RadNumericUpDown_OnMouseEnter(object sender, MouseEventArgs e)
        {
            if (sender is RadNumericUpDown numericUpDown && !numericUpDown.IsKeyboardFocusWithin) numericUpDown.Focus();
        }

        private void RadDateTimePicker_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (sender is RadDateTimePicker drp)
            {
                // The default culture is cloned so that only this picker gets the custom date
                // pattern and the 24-hour time pattern.
                var culture = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.DefaultThreadCurrentCulture.Clone();
                culture.DateTimeFormat = new System.Globalization.DateTimeFormatInfo
                    { ShortDatePattern = Infrastructure.Common.Constants.UIElements.ShortDateStringFormat, ShortTimePattern = "HH:mm" };
                drp.Culture = culture;
            }
        }

        /// <summary>
        /// Opens the suggestion list for the current search text on focus, but only if it is not
        /// already open, so an open list is not refreshed again.
        /// </summary>
        private void AutoCompleteBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (sender is RadAutoCompleteBox autoComplete && !autoComplete.IsDropDownOpen)
                autoComplete.Populate(autoComplete.SearchText);
        }

        private void RadAutoCompleteBox_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is RadAutoCompleteBox autoComplete && !autoComplete.IsDropDownOpen)
                autoComplete.Populate(autoComplete.SearchText);
        }

        /// <summary>
        /// A chosen ISelectable item is flagged as selected and the search text emptied; then
        /// SelectedItems is cleared so the box itself keeps no selection.
        /// </summary>
        private void Selectable_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is RadAutoCompleteBox autoComplete)
            {
                if (autoComplete.SelectedItem is ISelectable selectable)
                {
                    selectable.IsSelected = true;
                    autoComplete.SearchText = string.Empty;
                }

                if (autoComplete.SelectedItems is IList<object> list && list.Any()) list.Clear();
            }
        }

        /// <summary>
        /// Text made up only of whitespace is reset to empty.
        /// </summary>
        private void TextBox_OnSelectionChanged(object sender, RoutedEventArgs e)
        {
            if (sender is TextBox tb && string.IsNullOrWhiteSpace(tb.Text))
                tb.Text = string.Empty;
        }

        #region Geo Map

        /// <summary>
        /// Ends or starts drawing mode, depending on whether the cursor is the cross. When drawing,
        /// it releases the mouse and either keeps the outline and opens the naming popup, or
        /// discards it. When not drawing, save=true (double-click) turns on drawing mode and
        /// save=false (Escape) does nothing.
        /// </summary>
        private void ReleaseMouse_New(bool save, object sender)
        {
            if (sender is not RadMap rmap) return;

            if (rmap.Cursor?.Equals(Cursors.Cross) ?? false)
            {
                rmap.ReleaseMouseCapture();
                rmap.Cursor = Cursors.Arrow;

                if (_polyline != null)
                {
                    // More than two points are needed because the first click stores the start
                    // point twice; three or more means at least one further click was made.
                    if (save && _polyline.Points.Count > 2)
                    {
                        var action = new Action(() =>
                        {
                            PopupNewLocation.IsOpen = true;
                            WatermarkNewLocation.Focus();
                        });

                        // Deferred through the dispatcher so the popup opens and takes focus after
                        // the current mouse event has finished.
                        Dispatcher.BeginInvoke(action);
                    }
                    else
                    {
                        InformationLayerGeo?.Items.Remove(_polyline);
                        _polyline = null;
                    }
                }
            }
            else
            {
                if (save)
                    rmap.Cursor = Cursors.Cross;
            }
        }

        // Capturing the mouse capture when clicked the app draws the red lines until stop the event double click
        private void MapMouseMove_New(object sender, MouseEventArgs e)
        {
            // Moves the floating last point to the mouse position; it needs at least two points so
            // that the fixed start point is never the one moved.
            if (sender is RadMap rmap && rmap.Cursor.Equals(Cursors.Cross) && _polyline?.Points != null && _polyline.Points.Count > 1)
            {
                var location = Location.GetCoordinates(rmap, e.GetPosition(rmap));
                _polyline.Points[_polyline.Points.Count - 1] = location;
            }
        }

        private void Map_OnLoaded_RefreshProvider(object sender, RoutedEventArgs e)
        {
            // The language is set first and the provider then recreated, so that the new provider
            // uses that language.
            if (sender is RadMap rmap)
            {
                // Set the current culture language to the Map
                rmap.Language = System.Windows.Markup.XmlLanguage.GetLanguage(System.Globalization.CultureInfo.DefaultThreadCurrentCulture.Name);
                // Reload the provider again with the correct language
                rmap.Provider = (MapProviderBase)MapProviderFactory.Create();
            }
        }

        /// <summary>
        /// In drawing mode a click starts or extends the outline; otherwise it toggles the address
        /// marker for the clicked point.
        /// </summary>
        private async void MapMouseClick_New(object sender, MapMouseRoutedEventArgs eventargs)
        {
            if (sender is not RadMap rmap) return;

            if (rmap.Cursor?.Equals(Cursors.Cross) == true)
            {
                if (_polyline == null)
                {
                    _polyline = CreateNewPolyLine();
                    InformationLayerGeo?.Items.Add(_polyline);

                    // it will help us for drawing to stop duplicate start
                    var clickpoint = eventargs.Location;
                    // The start point is added twice: the first copy stays fixed and the second is
                    // the floating end moved by MapMouseMove_New.
                    _polyline.Points.Add(clickpoint);
                    _polyline.Points.Add(clickpoint);

                    rmap.CaptureMouse();
                }
                else
                {
                    // it will add new item of the map shape point for random other clicks
                    _polyline?.Points?.Insert(_polyline.Points.Count - 1, eventargs.Location);
                }
            }
            else // it is the element for my location
            {
                if (_currentLocation != null)
                {
                    _currentLocation.Visibility = Visibility.Collapsed;
                    _currentLocation = null;
                    return;
                }

                // The marker is replaced only after the reverse geocoding call returns; the layer
                // is cleared so that at most one marker is shown.
                var reverseLocation = await nominatimProxy.GetReverseGeocoding(eventargs.Location);
                _currentLocation = new Infrastructure.Common.UIControls.CurrentLocation() { DataContext = reverseLocation };
                InformationLayerCurrentLocation.Items.Clear();
                InformationLayerCurrentLocation.Items.Add(_currentLocation);
                MapLayer.SetLocation(_currentLocation, eventargs.Location);
            }
        }

        private void MapMouseDoubleClick_New(object sender, MapMouseRoutedEventArgs eventargs) => this.ReleaseMouse_New(true, sender);

        /// <summary>
        /// Escape cancels any drawing without saving and hides the address marker.
        /// </summary>
        private void Map_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.ReleaseMouse_New(false, sender);
                if (_currentLocation != null)
                {
                    _currentLocation.Visibility = Visibility.Collapsed;
                    _currentLocation = null;
                }
            }
        }

        private void CreateNewLocation_OnClick(object sender, RoutedEventArgs e)
        {
            // Opened modally, so this handler waits until the locations window is closed.
            var win = new WfmLocationsView() { DataContext = new WfmLocationsWindowViewModel() };
            win.ShowDialog();
        }

        private void RadWatermarkTextBox_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is RadWatermarkTextBox tb)
            {
                tb.Text = string.Empty;
            }
        }

        private void AddLocation_OnClick(object sender, RoutedEventArgs e)
        {
            CreateNewLocation();
        }

        private void WatermarkNewLocation_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key.Equals(Key.Return))
            {
                CreateNewLocation();
            }
        }

        /// <summary>
        /// Saves the drawn outline under the name typed in the popup, with all points (including
        /// the floating end), the current map center and zoom. On success it reloads the stored
        /// location by document id, adds it to the collection bound to the layer, and swaps the
        /// last shape for the stored one drawn with its radius. The popup is closed and the draft
        /// removed whether or not the save returned a document.
        /// </summary>
        private async void CreateNewLocation()
        {
            var vm = new LocationViewModel
            {
                Name = WatermarkNewLocation.Text,
                Location = new Collection<LocationOutputPair>().AddRange(_polyline.Points.Select(ApiObjectsTranslation.ToOutput)),
                MapCenter = RadMapGeo.Center.ToOutput(),
                ZoomLevel = RadMapGeo.ZoomLevel
            };
            var doc = await ServiceLocator.Current.GetInstance<IWfmProxyService>().AddLocation(vm);
            if (doc != null)
            {
                LoggerHelper.Trace($"New location added {doc.Name}");

                var addedLocation = await ServiceLocator.Current.GetInstance<WfmDataProviderService>().GetLocationByDocumentId(doc.Id);
                (InformationLayerGeo.DataContext as ObservableCollection<LocationViewModel>)?.Add(addedLocation);

                InformationLayerGeo.Items.Remove(_mapShape);
                _mapShape = addedLocation.Location.Select(ApiObjectsTranslation.ToLocation).ToLocationCollection().CreateMapShape(addedLocation.Radius);
                InformationLayerGeo.Items.Add(_mapShape);
            }

            ClearPopup();
        }

        /// <summary>
        /// Spring animations are turned off while the left button is held and turned back on when
        /// it is released.
        /// </summary>
        private void RadMapGeo_OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) => RadMapGeo.UseSpringAnimations = false;

        private void RadMapGeo_OnPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e) => RadMapGeo.UseSpringAnimations = true;

        private void ClearPopup()
        {
            PopupNewLocation.IsOpen = false;
            InformationLayerGeo?.Items.Remove(_polyline);
            _polyline = null;
        }

        private MapPolyline CreateNewPolyLine()
        {
            // The fill is red with alpha 90 of 255, so it is mostly transparent, while the stroke
            // is solid red.
            var color = Colors.Red;
            color.A = 90;
            var polyline = new MapPolyline { Points = new LocationCollection(), Fill = new SolidColorBrush(color), Stroke = new SolidColorBrush(Colors.Red), StrokeThickness = 3 };
            return polyline;
        }

        private void PopupNewLocation_OnOpened(object sender, EventArgs e)
        {
            WatermarkNewLocation.Focus();
        }

        /// <summary>
        /// Leaving the name box closes the popup and throws away the drawn outline.
        /// </summary>
        private void WatermarkNewLocation_OnLostFocus(object sender, RoutedEventArgs e)
        {
            ClearPopup();
        }

        private void PopupNewLocation_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                ClearPopup();
            }
        }

        private void MissionChanged_LoadPolygons(object sender, DependencyPropertyChangedEventArgs e)
        {
            ShowAllPolygons_OnClick();
        }

        /// <summary>
        /// Clears the layer and draws one shape per location in the collection. Center and zoom
        /// come from the first location that has each value, which may be two different locations.
        /// If the collection is empty, or is not a collection of locations, the layer is only
        /// cleared.
        /// </summary>
        private void ShowAllPolygons_OnClick(object sender = null, RoutedEventArgs e = null)
        {
            InformationLayerGeo.Items.Clear();

            if (InformationLayerGeo.DataContext is ObservableCollection<LocationViewModel> vms && vms.Any())
            {
                InformationLayerGeo.Items.AddRange(vms.Select(element => element.Location.Select(ApiObjectsTranslation.ToLocation).ToLocationCollection().CreateMapShape(element.Radius)));
                var mapCenter = vms.FirstOrDefault(vm => vm.MapCenter != null)?.MapCenter;
                if (mapCenter != null) RadMapGeo.Center = mapCenter.ToLocation();
                var zoomLevel = vms.FirstOrDefault(vm => vm.ZoomLevel.HasValue)?.ZoomLevel;
                if (zoomLevel.HasValue) RadMapGeo.ZoomLevel = zoomLevel.Value;
                LoggerHelper.Trace($"show all polygons with zoom:{zoomLevel} and center:{mapCenter}");
            }            
        }

        /// <summary>
        /// Shows one location on its own. The center is its stored center or, failing that, its
        /// first point, and the zoom is its stored zoom or the default, for example no MapCenter
        /// and points [P1, P2] centers on P1.
        /// </summary>
        private void LoadPolygon(ILocationType vm)
        {
            RadMapGeo.Center = (vm.MapCenter ?? vm.Location.FirstOrDefault()).ToLocation();
            RadMapGeo.ZoomLevel = vm.ZoomLevel ?? DefaultValues.DefaultZoomLevel;

            InformationLayerGeo.Items.Clear();
            _mapShape = vm.Location.Select(ApiObjectsTranslation.ToLocation).ToLocationCollection().CreateMapShape(vm.Radius);
            InformationLayerGeo.Items.Add(_mapShape);
        }

        /// <summary>
        /// A cleared selection also clears the list selection. A chosen location is selected in the
        /// list, but it is added and drawn only if the bound collection does not already contain
        /// it.
        /// </summary>
        private void Polygons_ComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is RadComboBox combo)
            {
                if(combo.SelectedItem == null)
                {
                    ListBoxSelectedLocations.SelectedItem = null;
                    return;
                }
                if (!(combo.SelectedItem is LocationViewModel vm)) return;

                ListBoxSelectedLocations.SelectedItem = vm;

                if (InformationLayerGeo.DataContext is ObservableCollection<LocationViewModel> vms && !vms.Contains(vm))
                {
                    vms.Add(vm);
                    LoadPolygon(vm);
                }
            }
        }

        /// <summary>
        /// Search results are always removed. If the combo has a selection, only that selection is
        /// cleared; otherwise the list selection and all location shapes are cleared.
        /// </summary>
        private void ClearAllPolygons_Button_OnClick(object sender, RoutedEventArgs e)
        {
            SearchLayer.Items.Clear();
            if(RadComboBoxLocations.SelectedItem != null)
            {
                RadComboBoxLocations.SelectedItem = null;
            }else
            {
                ListBoxSelectedLocations.SelectedItem = null;
                InformationLayerGeo.Items.Clear();
            }
            
        }

        private void Polygon_ToggleButton_OnChecked(object sender, RoutedEventArgs e)
        {
            if (sender is RadToggleButton tb)
            {
                if (tb.DataContext is LocationViewModel vm)
                {
                    LoadPolygon(vm);
                }
            }
        }

        /// <summary>
        /// Removes the first MapPolygon whose points match the location's points in the same order.
        /// Shapes of other types are not checked, and nothing is removed if no polygon matches.
        /// </summary>
        private void ToggleButton_OnUnchecked(object sender, RoutedEventArgs e)
        {
            var shapes = InformationLayerGeo.Items.OfType<MapPolygon>();
            MapPolygon removeAble = null;
            if (sender is RadToggleButton tb)
            {
                if (tb.DataContext is LocationViewModel vm && vm.Location.Any())
                {
                    var location = vm.Location.Select(ApiObjectsTranslation.ToLocation).ToLocationCollection();

                    foreach (var shape in shapes)
                    {
                        if (shape.Points?.SequenceEqual(location) == true)
                        {
                            removeAble = shape;
                            break;
                        }
                    }

                    if (removeAble != null)
                    {
                        InformationLayerGeo.Items.Remove(removeAble);
                        LoggerHelper.Trace("Unchecked and removed: " + vm.Name);
                    }
                }
            }
        }

        /// <summary>
        /// The location is removed from the mission's collection, which is reached through the list
        /// box's DataContext.
        /// </summary>
        private void DeleteSelectedLocation_OnClick(object sender, RoutedEventArgs e)
        {
            if (sender is Button bt)
            {
                if (bt.DataContext is LocationViewModel vm)
                {
                    var missionVm = ListBoxSelectedLocations.DataContext as MissionViewModel;
                    missionVm?.LocationCollectionVm.Remove(vm);
                }
            }
        }

        #endregion

        #region Attachments

        /// <summary>
        /// Enter adds the text to the collection held in Tag only if it is not blank and not
        /// already present (exact, case-sensitive match). Rejected text stays in the box.
        /// </summary>
        private void TextBox_OnKeyDown(object sender, KeyEventArgs e)
        {
            string txt = TextBox.Text;
            if (e.Key == Key.Return)
            {
                if (TextBox.Tag is ObservableCollection<string> collection && !string.IsNullOrWhiteSpace(txt) &&
                    !collection.Contains(txt))
                {
                    collection.Add(txt);
                    TextBox.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same rules as the text attachment box, applied to the QR entry collection.
        /// </summary>
        private void QrTextBox_OnKeyDown(object sender, KeyEventArgs e)
        {
            string txt = QrTextBox.Text;
            if (e.Key == Key.Return)
            {
                if (QrTextBox.Tag is ObservableCollection<string> collection && !string.IsNullOrWhiteSpace(txt) && !collection.Contains(txt))
                {
                    collection.Add(txt);
                    QrTextBox.Text = string.Empty;
                }
            }
        }

        #endregion

        #region Map Search

        /// <summary>
        /// A selected suggestion is turned into an OSM key by joining its OSM type and id; with no
        /// suggestion, an empty key is passed and the search uses only the typed text.
        /// </summary>
        private async void SearchLocation_OnClick(object sender = null, RoutedEventArgs e = null)
        {
            var type = string.Empty;
            if (AutoCompleteBoxSearchLocation.SelectedItem is PhotonAutocompletePrediction pac)
            {
                type = $"{pac.OsmType}{pac.OsmId}";
            }
            await MoveMapToAddress(AutoCompleteBoxSearchLocation.SearchText, type);
        }

        private async void SearchLocation_OnKeyDown(object sender, KeyEventArgs e)
        {
            // The selected item is passed as is; MoveMapToAddress builds the same key from it.
            if (e.Key == Key.Return)
                await MoveMapToAddress(AutoCompleteBoxSearchLocation.SearchText, AutoCompleteBoxSearchLocation.SelectedItem);
        }

        private void SearchLocation_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // No search runs when the item just deselected was a suggestion; otherwise the current
            // text and selection are searched.
            if (e.RemovedItems.Count > 0 && e.RemovedItems[0] is PhotonAutocompletePrediction)
                return;
            SearchLocation_OnClick();
        }

        /// <summary>
        /// Accepts either a suggestion (type and id joined) or a ready key string; any other item
        /// gives an empty key. A null result leaves the map unchanged; otherwise the search layer
        /// is replaced with the result shapes, the view is fitted to their bounds and the
        /// suggestion list is closed.
        /// </summary>
        private async Task MoveMapToAddress(string address, object selectedItem)
        {
            var selectOsmType = string.Empty;
            if (selectedItem is PhotonAutocompletePrediction pac)
            {
                selectOsmType = $"{pac.OsmType}{pac.OsmId}";
            }
            else if (selectedItem is string osmType)
            {
                selectOsmType = osmType;
            }

            var polygonDetails = await MapHelper.GetPolygonDetails(address, selectOsmType);

            if (polygonDetails == null) return;

            SearchLayer.Items.Clear();
            foreach (var shapeObject in polygonDetails.ShapeObject)
                SearchLayer.Items.Add(shapeObject);

            RadMapGeo.SetView(polygonDetails.GeoBounds);
            AutoCompleteBoxSearchLocation.IsDropDownOpen = false;
            RadMapGeo.Focus();
        }

        private void ButtonZoomIn_OnClick(object sender, RoutedEventArgs e)
        {
            // Each click changes the zoom level by one step.
            RadMapGeo.ZoomLevel += 1;
        }

        private void ButtonZoomOut_OnClick(object sender, RoutedEventArgs e)
        {
            RadMapGeo.ZoomLevel -= 1;
        }

        /// <summary>
        /// Leaving the map hides the address marker and forgets it.
        /// </summary>
        private void RadMapGeo_OnMouseLeave(object sender, MouseEventArgs e)
        {
            if (_currentLocation != null)
            {
                _currentLocation.Visibility = Visibility.Collapsed;
                _currentLocation = null;
            }
        }

        #endregion
    }
}
