using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using BusinessModules.MapModule.ViewModels;
using Telerik.Windows.Controls.Map;

namespace BusinessModules.MapModule.Converters
{
    class LocationsToPathDataConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or empty input gives no geometry rather than an empty figure. A user's history
            // track (its position view models in time order) gives its positions.
            IEnumerable<UserIconOnMapViewModel> track = value as IEnumerable<UserIconOnMapViewModel>;
            IList<Location> locations = value as IList<Location> ?? track?.Select(p => p.Position).ToList();
            if (locations == null || locations.Count == 0)
            {
                return null;
            }

            MapPathGeometryView geometry = new MapPathGeometryView();

            // IsClosed joins the last point back to the first, so the locations draw as a polygon
            // outline; a track stays open, from its first position to its last.
            MapPathFigureView figure = new MapPathFigureView
            {
                StartPoint = locations.First(),
                IsClosed = track == null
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
