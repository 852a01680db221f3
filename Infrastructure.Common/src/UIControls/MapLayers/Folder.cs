/*
 * Holds one KML folder as an XML element and turns it into Telerik map shapes only when the folder
 * is first expanded, by saving the element to a memory stream and passing that stream to
 * KmlReader. The parsed list is kept, so later expansions reuse it. The expand, collapse and
 * search-button commands switch the search button and search control on and off, and collapsing
 * raises ClearSearch. The static Filter method matches a shape's label against search text without
 * regard to case.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Xml.Linq;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.UI;
using Prism.Commands;
using Telerik.Windows.Controls.Map;
using MapPath = Telerik.Windows.Controls.Map.MapPath;
using MapPolygon = Telerik.Windows.Controls.Map.MapPolygon;
using MapPolyline = Telerik.Windows.Controls.Map.MapPolyline;

namespace Infrastructure.Common.UIControls.MapLayers
{
    public class Folder : BaseViewModel, ISelectable, IClearSearchDataContext
    {
        private string _name;
        /// <summary>
        /// Stays null until the first expansion parses successfully; a non-null value is what stops
        /// later expansions from parsing again.
        /// </summary>
        private List<FrameworkElement> _mapShapesList;
        private XElement _xElement;
        private int _id;
        private bool _isSelected;
        private bool _isSearchButtonShown;
        private bool _isSearchControlShown;
        private DelegateCommand _delegateCommand;
        private DelegateCommand _collapsedCommand;
        private DelegateCommand _searchButtonChecked;

        public Folder(string name, XElement xElement)
        {
            Name = name;
            Xelement = xElement;
            // Reads the static counter and then increments it, so the first Folder built gets 1,
            // the next gets 2, and so on for every instance in the process.
            FolderId = _folderId++;
            ExpandedCommand = new DelegateCommand(OnExpandedCommandExe);
            CollapsedCommand = new DelegateCommand(OnCollapsedCommandExe);
            SearchButtonCheckedCommand = new DelegateCommand(OnSearchButtonCheckedCommandExe);            
        }

        private void OnExpandedCommandExe()
        {
            // The search button is shown on every expansion, even when the shapes were loaded
            // earlier.
            IsSearchButtonShown = true;
            // Returns once the shapes are loaded, so a later change to Xelement is never parsed
            // into new shapes.
            if (MapShapesList != null) { return; }
            var stream = new MemoryStream();
            try
            {
                Xelement.Save(stream);
                // Save leaves the position at the end of the stream; rewinding to 0 lets KmlReader
                // read the element from its start.
                stream.Position = 0;
                // The cast throws if the result is not a List<FrameworkElement>. That error, like
                // any parse error, is caught below and leaves MapShapesList null, so the next
                // expansion tries again.
                var shapes = (List<FrameworkElement>)KmlReader.Read(stream);
                MapShapesList = new List<FrameworkElement>(shapes);
            }
            catch (Exception e)
            {
                // The error is logged and swallowed, so expanding does not throw and the folder
                // stays without shapes.
                LoggerHelper.Error(e, "OnExpandedCommandExe");
            }
            finally
            {
                // Runs whether parsing succeeded or failed.
                stream.Dispose();
            }
        }

        private void OnCollapsedCommandExe()
        {
            IsSearchButtonShown = false;
            // Collapsing hides both search elements, so the folder starts with neither the next
            // time it is expanded.
            IsSearchControlShown = false;
            // The null-conditional call means collapsing still works when nothing has subscribed.
            ClearSearch?.Invoke();
        }

        private void OnSearchButtonCheckedCommandExe()
        {
            IsSearchButtonShown = false;
            // Checking the search button swaps it for the search control; collapsing is the only
            // path that hides the control again.
            IsSearchControlShown = true;
        }

        public string Name
        {
            get => _name;
            set
            {
                // Uses ordinal comparison, so a change in case alone still counts as a new name
                // and raises PropertyChanged.
                if (string.Equals(_name, value, StringComparison.Ordinal)) { return; }
                _name = value;
                OnPropertyChanged(nameof(Name));
            }
        }
        
        public List<FrameworkElement> MapShapesList
        {
            get => _mapShapesList;
            set
            {
                // List does not override Equals, so this compares references. Assigning the same
                // list raises nothing, and changing its contents raises nothing either.
                if (Equals(_mapShapesList, value))
                {
                    return;
                }

                _mapShapesList = value;
                OnPropertyChanged(nameof(MapShapesList));
            }
        }

        public XElement Xelement
        {
            get => _xElement;
            set
            {
                if (Equals(_xElement, value))
                {
                    return;
                }

                _xElement = value;
                OnPropertyChanged(nameof(Xelement));
            }
        }
        
        public int FolderId
        {
            get => _id;
            set
            {
                if (_id == value)
                {
                    return;
                }

                _id = value;
                OnPropertyChanged(nameof(FolderId));
            }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected == value)
                {
                    return;
                }

                _isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        public bool IsSearchButtonShown
        {
            get => _isSearchButtonShown;
            set
            {
                if (_isSearchButtonShown == value)
                {
                    return;
                }

                _isSearchButtonShown = value;
                OnPropertyChanged(nameof(IsSearchButtonShown));
            }
        }

        public bool IsSearchControlShown
        {
            get => _isSearchControlShown;
            set
            {
                if (_isSearchControlShown == value)
                {
                    return;
                }

                _isSearchControlShown = value;
                OnPropertyChanged(nameof(IsSearchControlShown));
            }
        }

        public DelegateCommand ExpandedCommand
        {
            get => _delegateCommand;
            set
            {
                if (Equals(_delegateCommand, value))
                {
                    return;
                }

                _delegateCommand = value;
                OnPropertyChanged(nameof(ExpandedCommand));
            }
        }

        public DelegateCommand CollapsedCommand
        {
            get => _collapsedCommand;
            set
            {
                if (Equals(_collapsedCommand, value))
                {
                    return;
                }

                _collapsedCommand = value;
                OnPropertyChanged(nameof(CollapsedCommand));
            }
        }

        public DelegateCommand SearchButtonCheckedCommand
        {
            get => _searchButtonChecked;
            set
            {
                if (Equals(_searchButtonChecked, value))
                {
                    return;
                }

                _searchButtonChecked = value;
                OnPropertyChanged(nameof(SearchButtonCheckedCommand));
            }
        }
        /// <summary>
        /// Raised by the collapse command after both search flags have been cleared.
        /// </summary>
        public event Action ClearSearch;

        /// <summary>
        /// Exposes the static Filter as a delegate that a bound search control can call with each
        /// item and the current text.
        /// </summary>
        public Func<object, string, bool> FilterProperty => Filter;

        /// <summary>
        /// Pin points are matched on Text, and polygons, polylines and paths on their
        /// "Placemark.Name" extended data. For example, a name of "North Field" with text "field"
        /// gives IndexOf 6, and 6 &gt;= 0, so it matches. A missing name gives a null int?, and
        /// null &gt;= 0 is false, so only blank text matches it.
        /// </summary>
        private static bool Filter(object item, string text)
        {
            switch (item)
            {
                case MapPinPoint pinPoint:
                    return pinPoint.Text?.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0
                           || string.IsNullOrWhiteSpace(text);
                case MapPolygon polygon:
                    return polygon.ExtendedData.GetValue("Placemark.Name")?.ToString()?.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0
                           || string.IsNullOrWhiteSpace(text);
                case MapPolyline polyline:
                    return polyline.ExtendedData.GetValue("Placemark.Name")?.ToString()?.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0
                           || string.IsNullOrWhiteSpace(text);
                case MapPath path:
                    return path.ExtendedData.GetValue("Placemark.Name")?.ToString()?.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0
                           || string.IsNullOrWhiteSpace(text);
            }
            // Any other item type never matches, even when the search text is blank.
            return false;
        }

        /// <summary>
        /// Shared by all instances and never reset; it is the source of each new FolderId.
        /// </summary>
        private static int _folderId = 1;
    }
}
