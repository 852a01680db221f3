// Stand-in for Telerik UI for WPF, written for this project: RadMap as a plain control that draws the
// provider's tiles around Center at ZoomLevel and lays its layers' items out at their locations.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Telerik.Windows.Controls.Map
{
    public class MapMouseRoutedEventArgs : RoutedEventArgs
    {
        public MapMouseRoutedEventArgs(RoutedEvent routedEvent, object source, Location location) : base(routedEvent, source)
        {
            Location = location;
        }

        public Location Location { get; }
    }

    /// <summary>
    /// Only the tiles of a TiledProvider's current source and the control's own items are drawn
    /// here, with no navigation, zoom or scale controls, whereas Telerik's RadMap shows such
    /// controls over the map by default.
    /// </summary>
    public class RadMap : ItemsControl, IDisposable
    {
        public static readonly DependencyProperty CenterProperty = DependencyProperty.Register(
            nameof(Center), typeof(Location), typeof(RadMap),
            new FrameworkPropertyMetadata(new Location(0, 0), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.AffectsRender, OnViewChanged));

        public static readonly DependencyProperty ZoomLevelProperty = DependencyProperty.Register(
            nameof(ZoomLevel), typeof(int), typeof(RadMap),
            new FrameworkPropertyMetadata(3, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.AffectsRender, OnViewChanged, CoerceZoom));

        public static readonly DependencyProperty ProviderProperty = DependencyProperty.Register(
            nameof(Provider), typeof(MapProviderBase), typeof(RadMap),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, (d, e) => ((RadMap)d).OnProviderChanged((MapProviderBase)e.NewValue)));

        public static readonly DependencyProperty UseSpringAnimationsProperty = DependencyProperty.Register(
            nameof(UseSpringAnimations), typeof(bool), typeof(RadMap), new PropertyMetadata(true));

        public static readonly DependencyProperty MinZoomLevelProperty = DependencyProperty.Register(
            nameof(MinZoomLevel), typeof(int), typeof(RadMap), new PropertyMetadata(1));

        public static readonly DependencyProperty MaxZoomLevelProperty = DependencyProperty.Register(
            nameof(MaxZoomLevel), typeof(int), typeof(RadMap), new PropertyMetadata(20));

        public static readonly RoutedEvent MapMouseClickEvent = EventManager.RegisterRoutedEvent(
            nameof(MapMouseClick), RoutingStrategy.Bubble, typeof(EventHandler<MapMouseRoutedEventArgs>), typeof(RadMap));

        public static readonly RoutedEvent MapMouseDoubleClickEvent = EventManager.RegisterRoutedEvent(
            nameof(MapMouseDoubleClick), RoutingStrategy.Bubble, typeof(EventHandler<MapMouseRoutedEventArgs>), typeof(RadMap));

        private readonly Dictionary<Uri, BitmapImage> tiles = new Dictionary<Uri, BitmapImage>();
        private Point? dragStart;
        private bool dragged;

        public RadMap()
        {
            ClipToBounds = true;
            Background = Brushes.Transparent;
            ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(Grid)));
        }

        public Location Center
        {
            get => (Location)GetValue(CenterProperty);
            set => SetValue(CenterProperty, value);
        }

        public int ZoomLevel
        {
            get => (int)GetValue(ZoomLevelProperty);
            set => SetValue(ZoomLevelProperty, value);
        }

        public MapProviderBase Provider
        {
            get => (MapProviderBase)GetValue(ProviderProperty);
            set => SetValue(ProviderProperty, value);
        }

        /// <summary>
        /// The value is stored but never read, so every change of Center or ZoomLevel takes effect
        /// at once, whereas in Telerik it makes the map animate its panning and zooming.
        /// </summary>
        public bool UseSpringAnimations
        {
            get => (bool)GetValue(UseSpringAnimationsProperty);
            set => SetValue(UseSpringAnimationsProperty, value);
        }

        public int MinZoomLevel
        {
            get => (int)GetValue(MinZoomLevelProperty);
            set => SetValue(MinZoomLevelProperty, value);
        }

        public int MaxZoomLevel
        {
            get => (int)GetValue(MaxZoomLevelProperty);
            set => SetValue(MaxZoomLevelProperty, value);
        }

        public event EventHandler<MapMouseRoutedEventArgs> MapMouseClick
        {
            add => AddHandler(MapMouseClickEvent, value);
            remove => RemoveHandler(MapMouseClickEvent, value);
        }

        public event EventHandler<MapMouseRoutedEventArgs> MapMouseDoubleClick
        {
            add => AddHandler(MapMouseDoubleClickEvent, value);
            remove => RemoveHandler(MapMouseDoubleClickEvent, value);
        }

        internal event EventHandler ViewChanged;

        private ISpatialReference Projection => Provider?.SpatialReference ?? new MercatorProjection();

        private double WorldSize => 256 * Math.Pow(2, ZoomLevel);

        private static object CoerceZoom(DependencyObject d, object value)
        {
            var map = (RadMap)d;
            return Math.Max(map.MinZoomLevel, Math.Min(map.MaxZoomLevel, (int)value));
        }

        private static void OnViewChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((RadMap)d).ViewChanged?.Invoke(d, EventArgs.Empty);

        private void OnProviderChanged(MapProviderBase provider)
        {
            tiles.Clear();
            provider?.Initialize();
            InvalidateVisual();
        }

        /// <summary>The control point (pixels) of a location in the current view.</summary>
        public Point PointFromLocation(Location location)
        {
            var logical = Projection.GeographicToLogical(location);
            var center = Projection.GeographicToLogical(Center);
            return new Point((logical.X - center.X) * WorldSize + ActualWidth / 2, (logical.Y - center.Y) * WorldSize + ActualHeight / 2);
        }

        public Location LocationFromPoint(Point point)
        {
            var center = Projection.GeographicToLogical(Center);
            return Projection.LogicalToGeographic(new Point(center.X + (point.X - ActualWidth / 2) / WorldSize, center.Y + (point.Y - ActualHeight / 2) / WorldSize));
        }

        /// <summary>Centers the map on the rectangle at the largest zoom level that shows all of it.</summary>
        public void SetView(LocationRect rect)
        {
            Center = rect.Center;
            var nw = Projection.GeographicToLogical(rect.Northwest);
            var se = Projection.GeographicToLogical(rect.Southeast);
            var width = Math.Max(ActualWidth, 1);
            var height = Math.Max(ActualHeight, 1);
            var zoom = MaxZoomLevel;
            while (zoom > MinZoomLevel && ((se.X - nw.X) * 256 * Math.Pow(2, zoom) > width || (se.Y - nw.Y) * 256 * Math.Pow(2, zoom) > height))
            {
                zoom--;
            }

            ZoomLevel = zoom;
        }

        /// <summary>Lets go of the provider and the tiles loaded for it.</summary>
        public void Dispose()
        {
            Provider = null;
            tiles.Clear();
        }

        /// <summary>Writes the map as it is drawn now to the stream as a PNG image.</summary>
        public void ExportToImage(Stream stream, bool useDefaultSize)
        {
            var width = (int)Math.Max(1, double.IsNaN(Width) ? ActualWidth : Width);
            var height = (int)Math.Max(1, double.IsNaN(Height) ? ActualHeight : Height);
            if (ActualWidth <= 0 || ActualHeight <= 0)
            {
                Measure(new Size(width, height));
                Arrange(new Rect(0, 0, width, height));
                UpdateLayout();
            }

            var bitmap = new RenderTargetBitmap(width, height, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(this);
            var encoder = new PngBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            encoder.Save(stream);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            drawingContext.DrawRectangle(Background ?? Brushes.Transparent, null, new Rect(0, 0, ActualWidth, ActualHeight));
            if (!(Provider is TiledProvider provider) || !(provider.CurrentSource is TiledMapSource source) || ActualWidth <= 0)
            {
                return;
            }

            var zoom = Math.Max(source.MinZoomLevel, Math.Min(source.MaxZoomLevel, ZoomLevel));
            var count = 1 << zoom;
            var topLeft = LogicalAt(new Point(0, 0));
            var bottomRight = LogicalAt(new Point(ActualWidth, ActualHeight));
            var size = WorldSize / count;
            for (var x = (int)Math.Floor(topLeft.X * count); x <= (int)Math.Floor(bottomRight.X * count); x++)
            {
                for (var y = Math.Max(0, (int)Math.Floor(topLeft.Y * count)); y <= Math.Min(count - 1, (int)Math.Floor(bottomRight.Y * count)); y++)
                {
                    var uri = source.GetTileUri(zoom, ((x % count) + count) % count, y);
                    if (uri == null)
                    {
                        continue;
                    }

                    if (!tiles.TryGetValue(uri, out var image))
                    {
                        image = new BitmapImage();
                        image.BeginInit();
                        image.UriSource = uri;
                        image.CacheOption = BitmapCacheOption.OnLoad;
                        image.EndInit();
                        if (image.IsDownloading)
                        {
                            image.DownloadCompleted += (s, e) => InvalidateVisual();
                        }

                        tiles[uri] = image;
                    }

                    var corner = PointFromLogical(new Point((double)x / count, (double)y / count));
                    drawingContext.DrawImage(image, new Rect(corner.X, corner.Y, size, size));
                }
            }
        }

        private Point LogicalAt(Point point)
        {
            var center = Projection.GeographicToLogical(Center);
            return new Point(center.X + (point.X - ActualWidth / 2) / WorldSize, center.Y + (point.Y - ActualHeight / 2) / WorldSize);
        }

        private Point PointFromLogical(Point logical)
        {
            var center = Projection.GeographicToLogical(Center);
            return new Point((logical.X - center.X) * WorldSize + ActualWidth / 2, (logical.Y - center.Y) * WorldSize + ActualHeight / 2);
        }

        protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
        {
            base.OnRenderSizeChanged(sizeInfo);
            ViewChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            ZoomLevel += Math.Sign(e.Delta);
            e.Handled = true;
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            var location = LocationFromPoint(e.GetPosition(this));
            if (e.ClickCount == 2)
            {
                RaiseEvent(new MapMouseRoutedEventArgs(MapMouseDoubleClickEvent, this, location));
                return;
            }

            dragStart = e.GetPosition(this);
            dragged = false;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragStart is Point start && e.LeftButton == MouseButtonState.Pressed)
            {
                var now = e.GetPosition(this);
                if (dragged || (now - start).Length > SystemParameters.MinimumHorizontalDragDistance)
                {
                    dragged = true;
                    Center = LocationFromPoint(new Point(ActualWidth / 2 - (now.X - start.X), ActualHeight / 2 - (now.Y - start.Y)));
                    dragStart = now;
                }
            }
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            if (dragStart != null && !dragged)
            {
                RaiseEvent(new MapMouseRoutedEventArgs(MapMouseClickEvent, this, LocationFromPoint(e.GetPosition(this))));
            }

            dragStart = null;
        }
    }
}
