/*
 * Builds fresh collections for configuring a Telerik ScheduleView: major and minor tick providers
 * for the time ruler, named time markers, and appointment categories with solid brushes. Each
 * method creates and returns a new collection on every call, so callers never share an instance
 * and nothing is kept between calls. The methods are independent and can be called in any order.
 */
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ScheduleView;
using System.Collections.ObjectModel;
using System.Windows.Media;
using Prism.Commands;
using Prism.Mvvm;
using System;
using System.ComponentModel;
using Telerik.Windows.Data;

namespace BusinessModules.WfmModule.ViewModels
{
    public static class ScheduleViewHelper
    {
        /// <summary>
        /// Fixed major tick lengths rise from 1 to 6 hours, and Telerik's automatic major provider
        /// is added after them.
        /// </summary>
        public static ObservableCollection<ITickProvider> InitMajorTickProviders()
        {
            return new ObservableCollection<ITickProvider>
            {
                new FixedTickProvider(new DateTimeInterval(0, 1, 0, 0, 0)), // 1 hour=60/15=4
                new FixedTickProvider(new DateTimeInterval(0, 2, 0, 0, 0)), // 2 hours=120/15=8
                new FixedTickProvider(new DateTimeInterval(0, 3, 0, 0, 0)), // 3 hours=180/15=12
                new FixedTickProvider(new DateTimeInterval(0, 6, 0, 0, 0)), // 6 hours=360/15=24
                AutomaticTickLengthProvider.MajorProvider
            };
        }

        /// <summary>
        /// Minor ticks follow the same pattern at finer steps: 15 and 30 minutes, then 1 and 2
        /// hours, ending with the automatic minor provider.
        /// </summary>
        public static ObservableCollection<ITickProvider> InitMinorTickProviders()
        {
            return new ObservableCollection<ITickProvider>
            {
                new FixedTickProvider(new DateTimeInterval(15, 0, 0, 0, 0)),
                new FixedTickProvider(new DateTimeInterval(30, 0, 0, 0, 0)),
                new FixedTickProvider(new DateTimeInterval(0, 1, 0, 0, 0)), // 1 hour=60/15=4
                new FixedTickProvider(new DateTimeInterval(0, 2, 0, 0, 0)), // 2 hours=120/15=8
                AutomaticTickLengthProvider.MinorProvider
            };
        }

        public static TimeMarkerCollection InitTimeMarkers()
        {
            // There are three markers, each identified by its name and drawn with its own solid
            // brush.
            var timeMarkers = new TimeMarkerCollection
            {
                new TimeMarker {TimeMarkerName = "Low", TimeMarkerBrush = new SolidColorBrush(Colors.Blue)},
                new TimeMarker {TimeMarkerName = "Normal", TimeMarkerBrush = new SolidColorBrush(Colors.Black)},
                new TimeMarker {TimeMarkerName = "High", TimeMarkerBrush = new SolidColorBrush(Colors.Red)}
            };
            return timeMarkers;
        }
        public static CategoryCollection InitCategories()
        {
            var categories = new CategoryCollection
            {
                new Category("Completed", new SolidColorBrush(new Color() { A = byte.MaxValue, R = 48, G = 155, B= 70 })),
                new Category("In Progress", new SolidColorBrush(Color.FromArgb(255, 126, 81, 161))),
                new Category("Not Started", new SolidColorBrush(Color.FromArgb(255,00, 153,188))),
            };
            return categories;
        }
    }
}
