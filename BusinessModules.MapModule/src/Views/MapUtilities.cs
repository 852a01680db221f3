/*
 * Adds an attached ShapeFill property so a MapShapeFill can be set on map polygons, for example
 * through styles or bindings. Each change is copied onto the polygon's own ShapeFill.
 */
using Telerik.Windows.Controls.Map;
using System.Windows;

namespace BusinessModules.MapModule.Views
{
    public class MapUtilities
    {
        public static readonly DependencyProperty ShapeFillProperty =
            DependencyProperty.RegisterAttached("ShapeFill", typeof(MapShapeFill), typeof(MapUtilities),
                new PropertyMetadata(default(MapShapeFill), OnShapeFillChanged));

        public static MapShapeFill GetShapeFill(DependencyObject obj)
        {
            return (MapShapeFill)obj.GetValue(ShapeFillProperty);
        }

        public static void SetShapeFill(DependencyObject obj, MapShapeFill value)
        {
            obj.SetValue(ShapeFillProperty, value);
        }

        private static void OnShapeFillChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The cast throws if the property is attached to anything other than a MapPolygon.
            var mapPolygon = (MapPolygon)d;
            // A null new value leaves the polygon's existing fill in place.
            if (e.NewValue != null)
            {
                mapPolygon.ShapeFill = (MapShapeFill)e.NewValue;
            }
        }
    }
}
