// Stand-in for Telerik UI for WPF, written for this project: map layers (items placed at their
// MapLayer.Location) and the map shapes (ellipse, polygon, polyline, path, pushpin, pin point) drawn in
// map coordinates.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Telerik.Windows.Controls.Map
{
    public enum ClusterState
    {
        Collapsed,
        Expanded,
        Empty,
    }

    /// <summary>Where an item's anchor lies, as fractions of its width and height.</summary>
    public class HotSpot
    {
        public double X { get; set; }

        public double Y { get; set; }

        /// <summary>
        /// Not read by this stub, which always anchors on the item itself; in Telerik it names an
        /// element inside the item to use as the anchor.
        /// </summary>
        public string ElementName { get; set; }
    }

    public class MapLayer : ItemsControl
    {
        public static readonly DependencyProperty LocationProperty = DependencyProperty.RegisterAttached(
            "Location", typeof(Location), typeof(MapLayer),
            new FrameworkPropertyMetadata(Location.Empty, FrameworkPropertyMetadataOptions.AffectsParentArrange, OnPlacementChanged));

        public static readonly DependencyProperty HotSpotProperty = DependencyProperty.RegisterAttached(
            "HotSpot", typeof(HotSpot), typeof(MapLayer), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsParentArrange, OnPlacementChanged));

        public MapLayer()
        {
            ItemsPanel = new ItemsPanelTemplate(new FrameworkElementFactory(typeof(MapLayerPanel)));
        }

        public static Location GetLocation(DependencyObject element) => (Location)element.GetValue(LocationProperty);

        public static void SetLocation(DependencyObject element, Location value) => element.SetValue(LocationProperty, value);

        public static HotSpot GetHotSpot(DependencyObject element) => (HotSpot)element.GetValue(HotSpotProperty);

        public static void SetHotSpot(DependencyObject element, HotSpot value) => element.SetValue(HotSpotProperty, value);

        private static void OnPlacementChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) =>
            (d as FrameworkElement)?.ParentOfType<MapLayerPanel>()?.InvalidateArrange();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is UIElement;
    }

    public class InformationLayer : MapLayer
    {
    }

    /// <summary>
    /// Adds nothing to MapLayer in this stub, unlike Telerik's VisualizationLayer, which brings its
    /// own features such as item clustering.
    /// </summary>
    public class VisualizationLayer : MapLayer
    {
    }

    /// <summary>Arranges a layer's items at the map points of their locations.</summary>
    public class MapLayerPanel : Panel
    {
        private RadMap map;

        public MapLayerPanel()
        {
            Loaded += (s, e) =>
            {
                map = this.ParentOfType<RadMap>();
                if (map != null)
                {
                    map.ViewChanged += Map_ViewChanged;
                }

                InvalidateArrange();
            };
            Unloaded += (s, e) =>
            {
                if (map != null)
                {
                    map.ViewChanged -= Map_ViewChanged;
                }
            };
        }

        private void Map_ViewChanged(object sender, EventArgs e)
        {
            InvalidateArrange();
            foreach (var shape in InternalChildren.OfType<UIElement>().Select(ShapeOf).Where(s => s != null))
            {
                shape.InvalidateVisual();
            }
        }

        private static MapShape ShapeOf(UIElement child) =>
            child as MapShape ?? (child is ContentPresenter p && VisualTreeHelper.GetChildrenCount(p) > 0 ? VisualTreeHelper.GetChild(p, 0) as MapShape : null);

        private static DependencyObject Anchor(UIElement child) =>
            child is ContentPresenter p && VisualTreeHelper.GetChildrenCount(p) > 0 && GetLocationOrEmpty(child).IsEmpty ? VisualTreeHelper.GetChild(p, 0) : child;

        private static Location GetLocationOrEmpty(DependencyObject element) => MapLayer.GetLocation(element);

        protected override Size MeasureOverride(Size availableSize)
        {
            foreach (UIElement child in InternalChildren)
            {
                child.Measure(ShapeOf(child) != null ? availableSize : new Size(double.PositiveInfinity, double.PositiveInfinity));
            }

            return new Size(double.IsInfinity(availableSize.Width) ? 0 : availableSize.Width, double.IsInfinity(availableSize.Height) ? 0 : availableSize.Height);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            foreach (UIElement child in InternalChildren)
            {
                if (ShapeOf(child) != null)
                {
                    child.Arrange(new Rect(finalSize));
                    continue;
                }

                var anchor = Anchor(child);
                var location = MapLayer.GetLocation(anchor);
                if (map == null || location.IsEmpty)
                {
                    child.Arrange(new Rect(new Point(-10000, -10000), child.DesiredSize));
                    continue;
                }

                var hotSpot = MapLayer.GetHotSpot(anchor) ?? new HotSpot { X = 0.5, Y = 0.5 };
                var point = map.PointFromLocation(location);
                child.Arrange(new Rect(new Point(point.X - child.DesiredSize.Width * hotSpot.X, point.Y - child.DesiredSize.Height * hotSpot.Y), child.DesiredSize));
            }

            return finalSize;
        }
    }

    public class MapShapeFill
    {
        public Brush Fill { get; set; }

        public Brush Stroke { get; set; }

        public double StrokeThickness { get; set; } = 1;
    }

    /// <summary>Named values of a shape (KML placemark name, description, ...).</summary>
    public class ExtendedData
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public object GetValue(string name) => values.TryGetValue(name, out var value) ? value : null;

        public void SetValue(string name, object value) => values[name] = value;

        public IEnumerable<string> PropertyNames => values.Keys;
    }

    /// <summary>A shape drawn in map coordinates over the whole layer.</summary>
    public abstract class MapShape : FrameworkElement
    {
        public static readonly DependencyProperty FillProperty = DependencyProperty.Register(
            nameof(Fill), typeof(Brush), typeof(MapShape), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register(
            nameof(Stroke), typeof(Brush), typeof(MapShape), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty StrokeThicknessProperty = DependencyProperty.Register(
            nameof(StrokeThickness), typeof(double), typeof(MapShape), new FrameworkPropertyMetadata(1d, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty ShapeFillProperty = DependencyProperty.Register(
            nameof(ShapeFill), typeof(MapShapeFill), typeof(MapShape), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public Brush Fill { get => (Brush)GetValue(FillProperty); set => SetValue(FillProperty, value); }

        public Brush Stroke { get => (Brush)GetValue(StrokeProperty); set => SetValue(StrokeProperty, value); }

        public double StrokeThickness { get => (double)GetValue(StrokeThicknessProperty); set => SetValue(StrokeThicknessProperty, value); }

        public MapShapeFill ShapeFill { get => (MapShapeFill)GetValue(ShapeFillProperty); set => SetValue(ShapeFillProperty, value); }

        public ExtendedData ExtendedData { get; set; } = new ExtendedData();

        protected Brush ActualFill => Fill ?? ShapeFill?.Fill;

        protected Pen ActualPen
        {
            get
            {
                var brush = Stroke ?? ShapeFill?.Stroke;
                var thickness = ReadLocalValue(StrokeThicknessProperty) != DependencyProperty.UnsetValue || ShapeFill == null ? StrokeThickness : ShapeFill.StrokeThickness;
                return brush == null ? null : new Pen(brush, thickness);
            }
        }

        protected RadMap Map => this.ParentOfType<RadMap>();

        protected override void OnRender(DrawingContext drawingContext)
        {
            var map = Map;
            var geometry = map == null ? null : CreateGeometry(map);
            if (geometry != null)
            {
                drawingContext.DrawGeometry(ActualFill, ActualPen, geometry);
            }
        }

        protected override HitTestResult HitTestCore(PointHitTestParameters hitTestParameters)
        {
            var map = Map;
            var geometry = map == null ? null : CreateGeometry(map);
            return geometry != null && geometry.FillContains(hitTestParameters.HitPoint) ? new PointHitTestResult(this, hitTestParameters.HitPoint) : null;
        }

        protected abstract Geometry CreateGeometry(RadMap map);

        internal static Geometry PolyGeometry(RadMap map, IList<Location> points, bool closed)
        {
            if (points == null || points.Count == 0)
            {
                return null;
            }

            var figure = new PathFigure { StartPoint = map.PointFromLocation(points[0]), IsClosed = closed, IsFilled = closed };
            figure.Segments.Add(new PolyLineSegment(points.Skip(1).Select(map.PointFromLocation), true));
            return new PathGeometry(new[] { figure });
        }
    }

    /// <summary>An ellipse centred on Location, Width and Height in kilometres.</summary>
    public class MapEllipse : MapShape
    {
        public static readonly DependencyProperty LocationProperty = DependencyProperty.Register(
            nameof(Location), typeof(Location), typeof(MapEllipse), new FrameworkPropertyMetadata(Location.Empty, FrameworkPropertyMetadataOptions.AffectsRender));

        public static new readonly DependencyProperty WidthProperty = DependencyProperty.Register(
            nameof(Width), typeof(double), typeof(MapEllipse), new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.AffectsRender));

        public static new readonly DependencyProperty HeightProperty = DependencyProperty.Register(
            nameof(Height), typeof(double), typeof(MapEllipse), new FrameworkPropertyMetadata(0d, FrameworkPropertyMetadataOptions.AffectsRender));

        public Location Location { get => (Location)GetValue(LocationProperty); set => SetValue(LocationProperty, value); }

        /// <summary>
        /// Width and Height are always kilometres in this stub; Telerik takes the unit from the
        /// map's DistanceUnit.
        /// </summary>
        public new double Width { get => (double)GetValue(WidthProperty); set => SetValue(WidthProperty, value); }

        public new double Height { get => (double)GetValue(HeightProperty); set => SetValue(HeightProperty, value); }

        protected override Geometry CreateGeometry(RadMap map)
        {
            if (Location.IsEmpty)
            {
                return null;
            }

            // One degree of latitude is about 111.32 km; a degree of longitude shrinks with the latitude.
            var halfHeightDegrees = Height / 2 / 111.32;
            var halfWidthDegrees = Width / 2 / (111.32 * Math.Max(0.01, Math.Cos(Location.Latitude * Math.PI / 180)));
            var center = map.PointFromLocation(Location);
            var north = map.PointFromLocation(new Location(Location.Latitude + halfHeightDegrees, Location.Longitude));
            var east = map.PointFromLocation(new Location(Location.Latitude, Location.Longitude + halfWidthDegrees));
            return new EllipseGeometry(center, Math.Abs(east.X - center.X), Math.Abs(center.Y - north.Y));
        }
    }

    public abstract class MapPointsShape : MapShape
    {
        public static readonly DependencyProperty PointsProperty = DependencyProperty.Register(
            nameof(Points), typeof(LocationCollection), typeof(MapPointsShape),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, OnPointsChanged));

        public LocationCollection Points { get => (LocationCollection)GetValue(PointsProperty); set => SetValue(PointsProperty, value); }

        private static void OnPointsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var shape = (MapPointsShape)d;
            if (e.OldValue is LocationCollection old)
            {
                old.CollectionChanged -= shape.Points_CollectionChanged;
            }

            if (e.NewValue is LocationCollection points)
            {
                points.CollectionChanged += shape.Points_CollectionChanged;
            }
        }

        private void Points_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => InvalidateVisual();
    }

    public class MapPolyline : MapPointsShape
    {
        protected virtual bool IsClosed => false;

        protected override Geometry CreateGeometry(RadMap map) => PolyGeometry(map, Points, IsClosed);
    }

    /// <summary>A polyline whose last point joins the first, filled.</summary>
    public class MapPolygon : MapPolyline
    {
        protected override bool IsClosed => true;
    }

    public class MapLineSegmentView
    {
        public Location Point { get; set; }
    }

    public class MapPathFigureView
    {
        public Location StartPoint { get; set; }

        public bool IsClosed { get; set; }

        public ObservableCollection<MapLineSegmentView> Segments { get; } = new ObservableCollection<MapLineSegmentView>();
    }

    public class MapPathGeometryView
    {
        public ObservableCollection<MapPathFigureView> Figures { get; } = new ObservableCollection<MapPathFigureView>();
    }

    public class MapPath : MapShape
    {
        public static readonly DependencyProperty DataProperty = DependencyProperty.Register(
            nameof(Data), typeof(MapPathGeometryView), typeof(MapPath), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public MapPathGeometryView Data { get => (MapPathGeometryView)GetValue(DataProperty); set => SetValue(DataProperty, value); }

        protected override Geometry CreateGeometry(RadMap map)
        {
            if (Data == null)
            {
                return null;
            }

            var geometry = new GeometryGroup { FillRule = FillRule.EvenOdd };
            foreach (var figure in Data.Figures)
            {
                var points = new List<Location> { figure.StartPoint };
                points.AddRange(figure.Segments.Select(s => s.Point));
                geometry.Children.Add(PolyGeometry(map, points, figure.IsClosed));
            }

            return geometry;
        }
    }

    /// <summary>A marker placed at MapLayer.Location.</summary>
    public class Pushpin : ContentControl
    {
        public Pushpin()
        {
            MinWidth = 12;
            MinHeight = 12;
            Background = Brushes.Red;
            MapLayer.SetHotSpot(this, new HotSpot { X = 0.5, Y = 0.5 });
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);
            drawingContext.DrawEllipse(Background, new Pen(Brushes.White, 2), new Point(ActualWidth / 2, ActualHeight / 2), ActualWidth / 2, ActualHeight / 2);
        }
    }

    /// <summary>A KML point: a marker with its name beside it, placed at MapLayer.Location.</summary>
    public class MapPinPoint : ContentControl
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            nameof(Text), typeof(string), typeof(MapPinPoint), new PropertyMetadata(null, (d, e) => ((MapPinPoint)d).label.Text = (string)e.NewValue));

        private readonly TextBlock label = new TextBlock { Margin = new Thickness(4, 0, 0, 0) };

        public MapPinPoint()
        {
            var panel = new StackPanel { Orientation = Orientation.Horizontal };
            panel.Children.Add(new Pushpin());
            panel.Children.Add(label);
            Content = panel;
            MapLayer.SetHotSpot(this, new HotSpot { X = 0, Y = 0.5 });
        }

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }

        public ExtendedData ExtendedData { get; set; } = new ExtendedData();
    }
}
