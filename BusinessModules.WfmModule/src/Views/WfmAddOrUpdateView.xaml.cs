/*
 * Code-behind for a mission add/update form built on a Telerik RadMap. It checks the task name
 * against existing missions, lets the user draw an area on the map, loads that area from a saved
 * location or a bound mission, and prints a QR code. Drawing works as a mode switch.
 * ReleaseMouse_New turns on the Cross cursor, clicks add vertices to _polyline, mouse moves drag
 * its last point, and a double click commits the outline into _polygon. Each path that commits or
 * loads an area writes it as LocationOutputPair items into the DataContext collection of the layer
 * named "InformationLayerGeo". It then swaps the old _polygon out of that layer's Items for a new
 * one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BusinessModules.MapModule.Providers;
using BusinessModules.WfmModule.Services;
using BusinessModules.WfmModule.ViewModels;
using CommonServiceLocator;
using Infrastructure.Common.Constants;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.WFM;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Map;

namespace BusinessModules.WfmModule.Views
{
    public partial class WfmAddOrUpdateView : UserControl
    {
        /// <summary>
        /// Outline being drawn, non-null only from the first click in draw mode until the mouse is
        /// released. Its last point is a moving end point that follows the mouse rather than a
        /// fixed vertex.
        /// </summary>
        private MapPolyline _polyline;
        /// <summary>
        /// Committed area currently shown on the information layer. It is replaced rather than
        /// edited, and the old instance is removed from the layer before the new one is added.
        /// </summary>
        private MapPolygon _polygon;
        /// <summary>
        /// Resolved once at construction; ClearMapSelection reads its stored live-map centre when
        /// resetting the view.
        /// </summary>
        private readonly IDispatcherInformationService _dispatcherInfo;

        public WfmAddOrUpdateView()
        {
            InitializeComponent();
            _dispatcherInfo = ServiceLocator.Current.TryResolve<IDispatcherInformationService>();
        }

        /// <summary>
        /// Moves keyboard focus into the text box each time it becomes visible, and does nothing
        /// when it is hidden.
        /// </summary>
        private void NameTxtBox_OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                var textbox = sender as TextBox;
                textbox?.Focus();
            }
        }

        /// <summary>
        /// Leading spaces are stripped as the user types, and a whitespace-only entry is emptied
        /// with the warning hidden. Otherwise the name is compared against every mission, ignoring
        /// case and trailing spaces. The task's .Result blocks this handler until the missions are
        /// loaded. Missions whose name equals the box's Tag are skipped. Example: with Tag "North",
        /// typing "north " is not flagged by the mission "North", but it is flagged by a mission
        /// named "NORTH".
        /// </summary>
        private void TaskNameTxtBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            var tb = sender as TextBox;
            if (tb != null)
            {
                tb.Text = tb.Text.TrimStart();
                if (string.IsNullOrWhiteSpace(tb.Text))
                {
                    tb.Text = string.Empty;
                    TaskNameIsValid.Visibility = Visibility.Hidden;
                }
                else
                {
                    var isTaken = ServiceLocator.Current
                        .GetInstance<WfmDataProviderService>()
                        .GetAllWfmMissions().Result
                        .Any(m => m.Name != tb.Tag as string &&
                                  String.Equals(m.Name, tb.Text.TrimEnd(), StringComparison.CurrentCultureIgnoreCase)
                        );
                    // Visible shows the "name taken" indicator. Collapsed frees its layout space,
                    // unlike the Hidden used for an empty name.
                    TaskNameIsValid.Visibility = isTaken ? Visibility.Visible : Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Acts only while the map shows the Cross cursor, which marks draw mode.
        /// </summary>
        private void MapMouseClick_New(object sender, MapMouseRoutedEventArgs eventargs)

        {
            var map = sender as RadMap;
            if (map?.Cursor != null && map.Cursor.Equals(Cursors.Cross))
            {
                // The first click creates the outline and adds it to the information layer if that
                // layer exists.
                if (_polyline == null)
                {
                    var color = Colors.Red;
                    color.A = 90;


                    _polyline = new MapPolyline
                    {
                        Points = new LocationCollection(),
                        Fill = new SolidColorBrush(color),
                        Stroke = new SolidColorBrush(Colors.Red),
                        StrokeThickness = 3
                    };
                    var infoLayer = map.ChildrenOfType<InformationLayer>().FirstOrDefault(c =>
                        c.Name.Equals("InformationLayerGeo"));

                    infoLayer?.Items.Add(_polyline);

                    // The clicked location is added twice: once as the first fixed vertex and once
                    // as the moving end point for MapMouseMove_New. Capturing the mouse keeps move
                    // events coming even when the pointer leaves the map.
                    var location = eventargs.Location;
                    _polyline.Points.Add(location);
                    _polyline.Points.Add(location);
                    map.CaptureMouse();
                }
                else
                {
                    // Later clicks insert before the moving end point so it stays last. Example:
                    // [A, A'] plus a click at B gives [A, B, A'].
                    _polyline?.Points.Insert(
                        _polyline.Points.Count - 1, eventargs.Location);
                }
            }
        }

        /// <summary>
        /// Double click commits the drawing, or enters draw mode if the map is not already in it.
        /// </summary>
        private void MapMouseDoubleClick_New(object sender, MapMouseRoutedEventArgs eventargs)
        {
            ReleaseMouse_New(true, sender);
        }

        /// <summary>
        /// Escape abandons the current drawing without saving. When the map is not in draw mode, it
        /// switches draw mode on through the same toggle.
        /// </summary>
        private void Map_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                ReleaseMouse_New(false, sender);
            }
        }

        /// <summary>
        /// Builds a 400x400 QR code from the BarCode text box content, encoded as UTF-8 binary.
        /// </summary>
        private void PrintBarCode_OnClick(object sender, RoutedEventArgs e)
        {
            var barCodeQR = BarCode;
            var barcode = new RadBarcode
            {
                Value = barCodeQR.Text,
                Foreground = Brushes.Black,
                Width = 400,
                Height = 400,
                Symbology = new QRCode
                {
                    SizingMode = SizingMode.Snap,
                    CodeMode = CodeMode.Binary,
                    ECIMode = ECIMode.UTF8
                }
            };
            // The barcode is never placed in a window, so it is measured, arranged and laid out in
            // a throwaway Grid to get a real size before PrintVisual renders it.
            var grid = new Grid();
            grid.Children.Add(barcode);
            grid.Measure(new Size(barcode.Width, barcode.Height));
            grid.Arrange(new Rect(new Size(barcode.Width, barcode.Height)));
            grid.UpdateLayout();

            var printDialog = new PrintDialog();
            if (printDialog.ShowDialog() == true)
            {
                printDialog.PrintVisual(barcode, "Printing BarCodeQR");
            }
        }

        /// <summary>
        /// Gives the numeric control keyboard focus when the mouse enters, unless focus is already
        /// inside it.
        /// </summary>
        private void RadNumericUpDown_OnMouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            var updown = sender as RadNumericUpDown;
            if (updown != null)
            {
                if (!updown.IsKeyboardFocusWithin)
                {
                    updown.Focus();
                }
            }
        }

        /// <summary>
        /// Toggles draw mode. In Cross mode it ends the drawing: it releases capture and switches
        /// to Arrow. When save is true it may commit _polyline into _polygon, and either way it
        /// removes the outline. Outside draw mode it only switches to Cross. The delete button is
        /// then shown or hidden to match the new mode.
        /// </summary>
        private void ReleaseMouse_New(bool save, object sender)
        {
            var map = sender as RadMap;
            if (map != null)
            {
                if (map.Cursor != null && map.Cursor.Equals(Cursors.Cross))
                {
                    map.ReleaseMouseCapture();
                    map.Cursor = Cursors.Arrow;
                    if (_polyline != null)
                    {
                        // Get the mission layer on map 
                        var infoLayer =
                            map.ChildrenOfType<InformationLayer>()
                                .FirstOrDefault(c => c.Name.Equals("InformationLayerGeo"));

                        // Save polyline direction into mission layer 
                        // if only there're at least three points
                        if (save && infoLayer != null && _polyline.Points.Count > 2)
                        {
                            // If the layer's DataContext is not a LocationOutputPair collection,
                            // nothing is saved and the old polygon stays.
                            var locationsList = infoLayer.DataContext as ICollection<LocationOutputPair>;
                            if (locationsList != null)
                            {
                                // The bound list is replaced wholesale with the drawn points,
                                // converted from double to decimal.
                                locationsList.Clear();
                                foreach (var location in _polyline.Points)
                                {
                                    locationsList.Add(new LocationOutputPair()
                                    {
                                        Longitude = Convert.ToDecimal(location.Longitude),
                                        Latitude = Convert.ToDecimal(location.Latitude)
                                    });
                                }

                                infoLayer.Items.Remove(_polygon);
                                // The polygon takes the outline's Points collection itself.
                                // Nulling _polyline afterwards leaves the polygon's points in
                                // place.
                                _polygon = new MapPolygon
                                {
                                    Points = _polyline.Points,
                                    ShapeFill = new MapShapeFill
                                    {
                                        Stroke = new SolidColorBrush(Colors.Blue),
                                        StrokeThickness = 2,
                                        Fill = new SolidColorBrush(Color.FromArgb(90,
                                            128, 128,
                                            128))
                                    }
                                };

                                infoLayer.Items.Add(_polygon);
                            }
                        }

                        // Reached whether or not the drawing was saved, so a cancelled or
                        // too-short drawing simply disappears.
                        infoLayer?.Items.Remove(_polyline);
                        _polyline = null;
                    }
                }
                else
                {
                    map.Cursor = Cursors.Cross;
                }

                // In Arrow mode the delete button appears only when the layer exists and the
                // committed polygon has more than two points. Entering Cross mode always hides it.
                if (map.Cursor == Cursors.Arrow)
                {
                    if (map.ChildrenOfType<InformationLayer>()
                            .FirstOrDefault(c => c.Name.Equals("InformationLayerGeo")) != null &&
                        _polygon != null &&
                        ((MapPolyline)_polygon).Points.Count > 2)
                    {
                        RadButtonDeleteSelectedLocation.Visibility = Visibility.Visible;
                    }
                }
                else if (map.Cursor == Cursors.Cross)
                {
                    RadButtonDeleteSelectedLocation.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Rubber-band effect: each mouse move overwrites the last point with the location under
        /// the pointer. This needs at least two points, so it only starts after the first click.
        /// </summary>
        private void MapMouseMove_New(object sender, MouseEventArgs e)
        {
            var map = sender as RadMap;
            if (map != null)
            {
                if (_polyline?.Points != null && _polyline.Points.Count > 1)
                {
                    var location = Location.GetCoordinates(map, e.GetPosition(map));

                    _polyline.Points[_polyline.Points.Count - 1] = location;
                }
            }
        }

        /// <summary>
        /// On load, the map takes its language from the default thread culture and its tile
        /// provider from MapProviderFactory.
        /// </summary>
        private void Map_OnLoaded_RefreshProvider(object sender, RoutedEventArgs e)
        {
            var map = sender as RadMap;
            if (map != null)
            {
                map.Language =
                    System.Windows.Markup.XmlLanguage.GetLanguage(System.Globalization.CultureInfo
                        .DefaultThreadCurrentCulture.Name);

                map.Provider = (MapProviderBase)MapProviderFactory.Create();
            }
        }

        /// <summary>
        /// Shows the location chosen in the combo box. An empty selection resets the map through
        /// ClearMapSelection. Otherwise the map zooms and centres on the location, its points are
        /// copied into the bound collection, and they are drawn as the new _polygon.
        /// </summary>
        private void Selector_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            RadComboBox cbx = RadComboBoxLocations;
            RadMap mapWfm = RadMapGeo;

            if (cbx.SelectedItem == null)
            {
                ClearMapSelection(mapWfm);
            }
            else
            {
                // Only the first added item is used, and anything other than a LocationViewModel
                // is ignored.
                if (!(e.AddedItems[0] is LocationViewModel locationViewModel))
                {
                    return;
                }

                // Zoom changes only when the location carries a level; otherwise the current zoom
                // stays.
                if (locationViewModel.ZoomLevel != null)
                {
                    mapWfm.ZoomLevel = (int)locationViewModel.ZoomLevel;
                }

                // Centres on the first stored point. A location with no points leaves the centre
                // unchanged.
                var firstLocation = locationViewModel.Location.FirstOrDefault();
                if (firstLocation != null)
                {
                    mapWfm.Center = new Location(Convert.ToDouble(firstLocation.Latitude),
                        Convert.ToDouble(firstLocation.Longitude));
                }

                var color = Colors.Red;
                color.A = 90;
                // The outline here is only a holder for the converted points. It is not added to
                // the layer, and the polygon below reuses its Points.
                _polyline = new MapPolyline
                {
                    Points = new LocationCollection(),
                    Fill = new SolidColorBrush(color),
                    Stroke = new SolidColorBrush(Colors.Red),
                    StrokeThickness = 3
                };

                foreach (var locationPair in locationViewModel.Location)
                {
                    // Values are passed through their string form. Location takes latitude first,
                    // so latitude comes before longitude.
                    double longitude = double.Parse(locationPair.Longitude.ToString());
                    double latitude = double.Parse(locationPair.Latitude.ToString());
                    var location = new Location(latitude, longitude);
                    _polyline.Points.Add(location);
                }


                // The polygon is rebuilt only when the layer exists and its DataContext is a
                // LocationOutputPair collection. Otherwise only zoom and centre change.
                var infoLayer = mapWfm.ChildrenOfType<InformationLayer>()
                    .FirstOrDefault(c => c.Name.Equals("InformationLayerGeo"));
                if (infoLayer != null)
                {
                    if (infoLayer.DataContext is ICollection<LocationOutputPair> locationsCollection)
                    {
                        locationsCollection.Clear();

                        foreach (var location in locationViewModel.Location)
                        {
                            locationsCollection.Add(new LocationOutputPair()
                            {
                                Longitude = Convert.ToDecimal(location.Longitude),
                                Latitude = Convert.ToDecimal(location.Latitude)
                            });
                        }

                        if (_polygon != null)
                        {
                            infoLayer.Items.Remove(_polygon);
                        }

                        _polygon = new MapPolygon
                        {
                            Points = _polyline?.Points,
                            ShapeFill = new MapShapeFill
                            {
                                Stroke = new SolidColorBrush(Colors.Blue),
                                StrokeThickness = 2,
                                Fill = new SolidColorBrush(Color.FromArgb(90,
                                    128, 128,
                                    128))
                            }
                        };

                        infoLayer.Items.Add(_polygon);
                        // Fewer than three points cannot form an area, so the delete button is
                        // shown only above two.
                        if (((MapPolyline)_polygon).Points.Count > 2)
                        {
                            RadButtonDeleteSelectedLocation.Visibility = Visibility.Visible;
                        }
                    }
                }

                // Dropping the reference means a later click in draw mode starts a fresh outline.
                infoLayer?.Items.Remove(_polyline);
                _polyline = null;
            }
        }

        /// <summary>
        /// Empties the bound location list and removes the polygon from the layer, then hides the
        /// delete button. It also resets the centre to the stored live-map centre and the zoom to
        /// the default. Clearing the combo box selection can raise Selector_OnSelectionChanged,
        /// which calls back here once; that pass finds the selection already null.
        /// </summary>
        private void ClearMapSelection(RadMap map)
        {
            var infoLayer = map.ChildrenOfType<InformationLayer>()
                .FirstOrDefault(c => c.Name.Equals("InformationLayerGeo"));
            if (infoLayer != null)
            {
                if (infoLayer.DataContext is ICollection<LocationOutputPair> locationsCollection)
                {
                    locationsCollection.Clear();

                    if (_polygon != null)
                    {
                        infoLayer.Items.Remove(_polygon);
                    }
                }
            }

            RadButtonDeleteSelectedLocation.Visibility = Visibility.Hidden;

            map.Center = _dispatcherInfo.StoredDetails.LiveMapCenter;
            map.ZoomLevel = DefaultValues.DefaultZoomLevel;
            RadComboBoxLocations.SelectedItem = null;
        }

        /// <summary>
        /// Applies the shared short-date pattern and a 24-hour "HH:mm" time pattern to the picker
        /// through a culture copy.
        /// </summary>
        private void RadDateTimePicker_OnLoaded(object sender, RoutedEventArgs e)
        {
            var radDateTimePicker = sender as RadDateTimePicker;
            if (radDateTimePicker != null)
            {
                var dateTimeFormatInfo = new System.Globalization.DateTimeFormatInfo()
                {
                    ShortDatePattern = UIElements.ShortDateStringFormat,
                    ShortTimePattern = "HH:mm"
                };

                // The date format goes onto a copy, so the shared DefaultThreadCurrentCulture
                // object keeps its own.
                var cultureInfo = (System.Globalization.CultureInfo)System.Globalization.CultureInfo.DefaultThreadCurrentCulture.Clone();
                cultureInfo.DateTimeFormat = dateTimeFormatInfo;
                radDateTimePicker.Culture = cultureInfo;
            }
        }

        /// <summary>
        /// Opens the location editor modally with a fresh view model. This handler runs no further
        /// code after the dialog closes.
        /// </summary>
        private void CreateNewLocation_OnClick(object sender, RoutedEventArgs e)
        {
            var locationsWfmWindow = new WfmLocationsView();
            var locationWindowViewModel = new WfmLocationsWindowViewModel();

            locationsWfmWindow.DataContext = locationWindowViewModel;

            locationsWfmWindow.ShowDialog();
        }

        /// <summary>
        /// Runs when the information layer's DataContext changes, such as when a mission is loaded
        /// for editing. A non-LocationOutputPair value is ignored. Each accepted change hides the
        /// delete button and sets the Arrow cursor, so the map is outside draw mode.
        /// </summary>
        private void UpdatedMissionChanged_LoadPolygon(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is InformationLayer infoLayer)
            {
                if (!(e.NewValue is ICollection<LocationOutputPair> locationsList))
                {
                    return;
                }

                RadButtonDeleteSelectedLocation.Visibility = Visibility.Hidden;
                RadMapGeo.Cursor = Cursors.Arrow;
                // A non-empty list is drawn as the new polygon, with decimals converted back to
                // double.
                if (locationsList.Any())
                {
                    var locations = new LocationCollection();

                    locations.AddRange(locationsList.Select(s =>
                        new Location
                        {
                            Latitude = Convert.ToDouble(s.Latitude),
                            Longitude = Convert.ToDouble(s.Longitude)
                        }));

                    infoLayer.Items.Remove(_polygon);
                    _polygon = new MapPolygon
                    {
                        Points = locations,
                        ShapeFill = new MapShapeFill
                        {
                            Stroke = new SolidColorBrush(Colors.Blue),
                            StrokeThickness = 2,
                            Fill = new SolidColorBrush(Color.FromArgb(90,
                                128, 128,
                                128))
                        }
                    };

                    infoLayer.Items.Add(_polygon);
                    if (((MapPolyline)_polygon).Points.Count > 2)
                    {
                        RadButtonDeleteSelectedLocation.Visibility = Visibility.Visible;
                    }

                    // The map is centred on the last stored point at the default zoom. If no
                    // parent RadMap is found, the polygon is still shown and the failure is only
                    // logged.
                    var map = infoLayer.ParentOfType<RadMap>();
                    if (map != null)
                    {
                        map.Center = ((MapPolyline)_polygon).Points.Last();
                        map.ZoomLevel = DefaultValues.DefaultZoomLevel;
                    }
                    else
                    {
                        LoggerHelper.Error("update layer can't fount parent map", "UpdatedMissionChanged_LoadPolygon");
                    }
                }
                else
                {
                    // An empty list clears the bound collection and removes and forgets the
                    // polygon, so the delete button stays hidden afterwards.
                    var locationsCollection = infoLayer.DataContext as ICollection<LocationOutputPair>;
                    if (locationsCollection != null)
                    {
                        locationsCollection.Clear();

                        if (_polygon != null)
                        {
                            infoLayer.Items.Remove(_polygon);
                            _polygon = null;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Delete button handler: resets the map and selection through ClearMapSelection, then
        /// hides the button.
        /// </summary>
        private void DeleteSelectedLocation(object sender, RoutedEventArgs e)
        {
            ClearMapSelection(RadMapGeo);
            RadButtonDeleteSelectedLocation.Visibility = Visibility.Hidden;
        }
    }
}
