// Stand-in for Telerik UI for WPF, written for this project: KmlReader reads the placemarks of a KML
// document into map shapes (points, line strings, polygons with their holes).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Xml.Linq;

namespace Telerik.Windows.Controls.Map
{
    public static class KmlReader
    {
        public static List<FrameworkElement> Read(Stream stream) => Read(XDocument.Load(stream));

        public static List<FrameworkElement> Read(string kml) => Read(XDocument.Parse(kml));

        private static List<FrameworkElement> Read(XDocument document)
        {
            var shapes = new List<FrameworkElement>();
            foreach (var placemark in document.Descendants().Where(e => e.Name.LocalName == "Placemark"))
            {
                var name = Child(placemark, "name")?.Value;
                var description = Child(placemark, "description")?.Value;
                foreach (var geometry in placemark.Descendants().Where(e => e.Name.LocalName is "Point" or "LineString" or "Polygon"))
                {
                    var shape = ReadGeometry(geometry, name);
                    if (shape == null)
                    {
                        continue;
                    }

                    var data = (shape as MapShape)?.ExtendedData ?? ((MapPinPoint)shape).ExtendedData;
                    data.SetValue("Placemark.Name", name);
                    data.SetValue("Placemark.Description", description);
                    foreach (var value in placemark.Descendants().Where(e => e.Name.LocalName == "Data"))
                    {
                        data.SetValue((string)value.Attribute("name"), Child(value, "value")?.Value);
                    }

                    shape.ToolTip = name;
                    shapes.Add(shape);
                }
            }

            return shapes;
        }

        private static FrameworkElement ReadGeometry(XElement geometry, string name)
        {
            switch (geometry.Name.LocalName)
            {
                case "Point":
                    var point = Coordinates(geometry).FirstOrDefault();
                    var pin = new MapPinPoint { Text = name };
                    MapLayer.SetLocation(pin, point);
                    return pin;
                case "LineString":
                    // Every line string gets a fixed blue stroke in this stub, and polygons below
                    // also get a fixed grey fill; Telerik's reader applies the placemark's KML
                    // style instead.
                    return new MapPolyline { Points = new LocationCollection(Coordinates(geometry)), Stroke = Brushes.Blue, StrokeThickness = 2 };
                default:
                    var outer = geometry.Descendants().FirstOrDefault(e => e.Name.LocalName == "outerBoundaryIs");
                    var inner = geometry.Descendants().Where(e => e.Name.LocalName == "innerBoundaryIs").ToList();
                    if (inner.Count == 0)
                    {
                        return new MapPolygon
                        {
                            Points = new LocationCollection(Coordinates(outer ?? geometry)),
                            Fill = new SolidColorBrush(Color.FromArgb(90, 128, 128, 128)),
                            Stroke = Brushes.Blue,
                            StrokeThickness = 2,
                        };
                    }

                    // A polygon with holes becomes a path of closed figures.
                    var view = new MapPathGeometryView();
                    foreach (var ring in new[] { outer }.Concat(inner).Where(r => r != null))
                    {
                        var locations = Coordinates(ring).ToList();
                        if (locations.Count == 0)
                        {
                            continue;
                        }

                        var figure = new MapPathFigureView { StartPoint = locations[0], IsClosed = true };
                        foreach (var location in locations.Skip(1))
                        {
                            figure.Segments.Add(new MapLineSegmentView { Point = location });
                        }

                        view.Figures.Add(figure);
                    }

                    return new MapPath { Data = view, Fill = new SolidColorBrush(Color.FromArgb(90, 128, 128, 128)), Stroke = Brushes.Blue, StrokeThickness = 2 };
            }
        }

        private static XElement Child(XElement element, string localName) =>
            element.Elements().FirstOrDefault(e => e.Name.LocalName == localName);

        /// <summary>KML coordinates are "longitude,latitude[,altitude]" tuples separated by white space.</summary>
        private static IEnumerable<Location> Coordinates(XElement element)
        {
            var text = element.Descendants().FirstOrDefault(e => e.Name.LocalName == "coordinates")?.Value ?? string.Empty;
            foreach (var tuple in text.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = tuple.Split(',');
                if (parts.Length >= 2 &&
                    double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude) &&
                    double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude))
                {
                    yield return new Location(latitude, longitude);
                }
            }
        }
    }
}
