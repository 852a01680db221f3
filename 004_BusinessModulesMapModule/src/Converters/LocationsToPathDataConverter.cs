using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Telerik.Windows.Controls.Map;

namespace BusinessModules.MapModule.Converters
{
    class LocationsToPathDataConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or empty input gives no geometry rather than an empty figure.
            IList<Location> locations = value as IList<Location>;
            if (locations == null || locations.Count == 0)
            {
                return null;
            }

            MapPathGeometryView geometry = new MapPathGeometryView();

            // IsClosed joins the last point back to the first, so the locations draw as a polygon
            // outline.
            MapPathFigureView figure = new MapPathFigureView
            {
                StartPoint = locations.First(),
                IsClosed = true
            };

            // The first location is the start point, so it is skipped here to avoid a zero-length
            // first segment.
            foreach (Location location in locations.Skip(1))
            {
                figure.Segments.Add(new MapLineSegmentView { Point = location });
            }

            geometry.Figures.Add(figure);

            return geometry;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
