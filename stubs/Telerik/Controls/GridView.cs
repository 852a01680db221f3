// Stand-in for Telerik UI for WPF, written for this project: RadGridView as a WPF DataGrid with Telerik's
// column, sort, filter-event and search-panel members, and its CSV, workbook and text PDF exports.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls.GridView.SearchPanel;
using Telerik.Windows.Data;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Controls
{
    public enum SortingState
    {
        Ascending,
        Descending,
        None,
    }

    public enum ExportFormat
    {
        Csv,
        Text,
        Html,
        ExcelML,
    }

    public enum ExportElement
    {
        Table,
        HeaderRow,
        HeaderCell,
        Row,
        Cell,
        FooterRow,
        FooterCell,
        GroupHeaderRow,
        GroupHeaderCell,
    }

    public class GridViewExportOptions
    {
        public ExportFormat Format { get; set; }

        public bool ShowColumnHeaders { get; set; }

        /// <summary>
        /// Export ignores this and ShowGroupFooters and writes no footers, while Telerik's export
        /// includes column and group footers when these are set.
        /// </summary>
        public bool ShowColumnFooters { get; set; }

        public bool ShowGroupFooters { get; set; }

        public Encoding Encoding { get; set; } = new UTF8Encoding(true);
    }

    public class GridViewDocumentExportOptions
    {
        public bool ShowColumnHeaders { get; set; }

        public IList<GridViewColumn> ExcludedColumns { get; } = new List<GridViewColumn>();
    }

    public class GridViewDocumentVisualExportParameters
    {
        public CellSelectionStyle Style { get; set; }
    }

    public class GridViewElementExportingToDocumentEventArgs : EventArgs
    {
        public GridViewElementExportingToDocumentEventArgs(ExportElement element, object context, object value)
        {
            Element = element;
            Context = context;
            Value = value;
            VisualParameters = new GridViewDocumentVisualExportParameters();
        }

        public ExportElement Element { get; }

        public object Context { get; }

        public object Value { get; set; }

        public object VisualParameters { get; set; }

        public bool Cancel { get; set; }
    }

    [RuntimeNameProperty(nameof(Name))]
    public abstract class GridViewColumn : DataGridTemplateColumn
    {
        public string Name { get; set; }

        public bool IsVisible
        {
            get => Visibility == Visibility.Visible;
            set => Visibility = value ? Visibility.Visible : Visibility.Collapsed;
        }

        public SortingState SortingState
        {
            get => SortDirection switch
            {
                ListSortDirection.Ascending => SortingState.Ascending,
                ListSortDirection.Descending => SortingState.Descending,
                _ => SortingState.None,
            };
            set => SortDirection = value switch
            {
                SortingState.Ascending => ListSortDirection.Ascending,
                SortingState.Descending => ListSortDirection.Descending,
                _ => (ListSortDirection?)null,
            };
        }

        /// <summary>The column's value for a data item, as the export writes it.</summary>
        public abstract object GetValueForItem(object item);

        public void ClearFilters() => (DataGridOwner as RadGridView)?.FilterDescriptors.Remove(this);
    }

    public class GridViewBoundColumnBase : GridViewColumn
    {
        private Binding dataMemberBinding;

        public Binding DataMemberBinding
        {
            get => dataMemberBinding;
            set
            {
                dataMemberBinding = value;
                if (string.IsNullOrEmpty(SortMemberPath))
                {
                    SortMemberPath = value?.Path?.Path;
                }
            }
        }

        public override object GetValueForItem(object item) => PropertyPath.Evaluate(item, DataMemberBinding?.Path?.Path);

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            if (CellTemplate != null || DataMemberBinding == null)
            {
                return base.GenerateElement(cell, dataItem);
            }

            var text = new TextBlock { Margin = new Thickness(2, 0, 2, 0), VerticalAlignment = VerticalAlignment.Center };
            text.SetBinding(TextBlock.TextProperty, CopyBinding(BindingMode.OneWay));
            return text;
        }

        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            if (CellEditingTemplate != null || DataMemberBinding == null)
            {
                return base.GenerateEditingElement(cell, dataItem);
            }

            var box = new TextBox();
            box.SetBinding(TextBox.TextProperty, CopyBinding(DataMemberBinding.Mode == BindingMode.Default ? BindingMode.TwoWay : DataMemberBinding.Mode));
            return box;
        }

        private Binding CopyBinding(BindingMode mode) => new Binding
        {
            Path = DataMemberBinding.Path,
            Converter = DataMemberBinding.Converter,
            ConverterParameter = DataMemberBinding.ConverterParameter,
            StringFormat = DataMemberBinding.StringFormat,
            Mode = mode,
            UpdateSourceTrigger = UpdateSourceTrigger.LostFocus,
        };
    }

    public class GridViewDataColumn : GridViewBoundColumnBase
    {
    }

    public class ColumnSortDescriptor
    {
        public GridViewColumn Column { get; set; }

        public ListSortDirection SortDirection { get; set; }
    }

    public class GridViewSortedEventArgs : RoutedEventArgs
    {
        public GridViewSortedEventArgs(GridViewColumn column)
        {
            Column = column;
        }

        public GridViewColumn Column { get; }
    }

    public class GridViewRow : DataGridRow
    {
    }

    public class RowLoadedEventArgs : EventArgs
    {
        public RowLoadedEventArgs(GridViewRow row)
        {
            Row = row;
        }

        public GridViewRow Row { get; }
    }

    public class GridViewPreparingCellForEditEventArgs : RoutedEventArgs
    {
        public GridViewPreparingCellForEditEventArgs(GridViewColumn column, FrameworkElement editingElement, object row)
        {
            Column = column;
            EditingElement = editingElement;
            Row = row;
        }

        public GridViewColumn Column { get; }

        public FrameworkElement EditingElement { get; }

        public object Row { get; }
    }

    /// <summary>The grid's filters by column; notifications can be held back while several change.</summary>
    public class FilterDescriptorCollection
    {
        private readonly Dictionary<GridViewColumn, Predicate<object>> filters = new Dictionary<GridViewColumn, Predicate<object>>();
        private readonly Action changed;
        private int suspended;

        internal FilterDescriptorCollection(Action changed)
        {
            this.changed = changed;
        }

        public int Count => filters.Count;

        internal IEnumerable<Predicate<object>> Filters => filters.Values;

        public void Add(GridViewColumn column, Predicate<object> filter)
        {
            filters[column] = filter;
            Notify();
        }

        public void Remove(GridViewColumn column)
        {
            if (filters.Remove(column))
            {
                Notify();
            }
        }

        public void Clear()
        {
            filters.Clear();
            Notify();
        }

        public void SuspendNotifications() => suspended++;

        public void ResumeNotifications()
        {
            if (suspended > 0 && --suspended == 0)
            {
                changed();
            }
        }

        private void Notify()
        {
            if (suspended == 0)
            {
                changed();
            }
        }
    }

    public class RadGridView : DataGrid
    {
        /// <summary>
        /// ShowGroupPanel only stores its value in this stub: no group panel is shown and rows
        /// cannot be grouped, unlike Telerik, which shows a panel above the rows where column
        /// headers are dropped to group by them.
        /// </summary>
        public static readonly DependencyProperty ShowGroupPanelProperty = DependencyProperty.Register(
            nameof(ShowGroupPanel), typeof(bool), typeof(RadGridView), new PropertyMetadata(true));

        public static readonly DependencyProperty ShowSearchPanelProperty = DependencyProperty.Register(
            nameof(ShowSearchPanel), typeof(bool), typeof(RadGridView),
            new PropertyMetadata(true, (d, e) => ((RadGridView)d).searchPanel.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed));

        private readonly GridViewSearchPanel searchPanel;
        private bool syncingSort;

        public RadGridView()
        {
            searchPanel = new GridViewSearchPanel { DataContext = new SearchViewModel(ApplyFilters) };
            FilterDescriptors = new FilterDescriptorCollection(ApplyFilters);
            SortDescriptors = new ObservableCollection<ColumnSortDescriptor>();
            SortDescriptors.CollectionChanged += SortDescriptors_CollectionChanged;
        }

        public bool ShowGroupPanel
        {
            get => (bool)GetValue(ShowGroupPanelProperty);
            set => SetValue(ShowGroupPanelProperty, value);
        }

        public bool ShowSearchPanel
        {
            get => (bool)GetValue(ShowSearchPanelProperty);
            set => SetValue(ShowSearchPanelProperty, value);
        }

        public ObservableCollection<ColumnSortDescriptor> SortDescriptors { get; }

        public FilterDescriptorCollection FilterDescriptors { get; }

        public event EventHandler<GridViewSortedEventArgs> Sorted;

        public event EventHandler<RowLoadedEventArgs> RowLoaded;

        /// <summary>
        /// There is no filtering UI in this stub, so these two events fire only through the
        /// internal Raise methods below; Telerik raises them while a column's filtering control
        /// builds its editor and its list of operators.
        /// </summary>
        public event EventHandler<EditorCreatedEventArgs> FieldFilterEditorCreated;

        public event EventHandler<FilterOperatorsLoadingEventArgs> FilterOperatorsLoading;

        public new event EventHandler<GridViewPreparingCellForEditEventArgs> PreparingCellForEdit;

        public event EventHandler<GridViewElementExportingToDocumentEventArgs> ElementExportingToDocument;

        public new GridViewColumn ColumnFromDisplayIndex(int displayIndex) => base.ColumnFromDisplayIndex(displayIndex) as GridViewColumn;

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The search panel goes above the rows, inside the grid's own border.
            if (searchPanel.Parent == null && GetTemplateChild("DG_ScrollViewer") is UIElement rows && VisualTreeHelperParent(rows) is Border border)
            {
                border.Child = null;
                var dock = new DockPanel();
                DockPanel.SetDock(searchPanel, Dock.Top);
                dock.Children.Add(searchPanel);
                dock.Children.Add(rows);
                border.Child = dock;
            }
        }

        private static DependencyObject VisualTreeHelperParent(DependencyObject element) => System.Windows.Media.VisualTreeHelper.GetParent(element);

        protected override DependencyObject GetContainerForItemOverride() => new GridViewRow();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is GridViewRow;

        protected override void OnLoadingRow(DataGridRowEventArgs e)
        {
            base.OnLoadingRow(e);
            RowLoaded?.Invoke(this, new RowLoadedEventArgs(e.Row as GridViewRow));
        }

        protected override void OnAutoGeneratingColumn(DataGridAutoGeneratingColumnEventArgs e)
        {
            base.OnAutoGeneratingColumn(e);
            e.Column = new GridViewDataColumn
            {
                Header = e.Column.Header,
                Name = e.PropertyName,
                DataMemberBinding = new Binding(e.PropertyName),
                IsReadOnly = e.Column.IsReadOnly,
            };
        }

        protected override void OnPreparingCellForEdit(DataGridPreparingCellForEditEventArgs e)
        {
            base.OnPreparingCellForEdit(e);
            PreparingCellForEdit?.Invoke(this, new GridViewPreparingCellForEditEventArgs(e.Column as GridViewColumn, e.EditingElement as FrameworkElement, e.Row));
        }

        protected override void OnSorting(DataGridSortingEventArgs eventArgs)
        {
            base.OnSorting(eventArgs);
            syncingSort = true;
            SortDescriptors.Clear();
            foreach (var column in Columns.OfType<GridViewColumn>().Where(c => c.SortDirection != null))
            {
                SortDescriptors.Add(new ColumnSortDescriptor { Column = column, SortDirection = column.SortDirection.Value });
            }

            syncingSort = false;
            Sorted?.Invoke(this, new GridViewSortedEventArgs(eventArgs.Column as GridViewColumn) { RoutedEvent = null });
        }

        private void SortDescriptors_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (syncingSort)
            {
                return;
            }

            Items.SortDescriptions.Clear();
            foreach (var column in Columns)
            {
                column.SortDirection = null;
            }

            foreach (var descriptor in SortDescriptors.Where(d => d.Column != null))
            {
                descriptor.Column.SortDirection = descriptor.SortDirection;
                if (!string.IsNullOrEmpty(descriptor.Column.SortMemberPath))
                {
                    Items.SortDescriptions.Add(new SortDescription(descriptor.Column.SortMemberPath, descriptor.SortDirection));
                }
            }
        }

        /// <summary>Keeps the rows that pass every column filter and contain the search text in some column.</summary>
        private void ApplyFilters()
        {
            var text = ((SearchViewModel)searchPanel.DataContext).SearchText;
            var filters = FilterDescriptors.Filters.ToList();
            if (string.IsNullOrEmpty(text) && filters.Count == 0)
            {
                Items.Filter = null;
                return;
            }

            Items.Filter = item => filters.All(f => f(item)) &&
                (string.IsNullOrEmpty(text) || Columns.OfType<GridViewColumn>().Any(c =>
                    Convert.ToString(c.GetValueForItem(item), CultureInfo.CurrentCulture)?.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0));
        }

        internal void RaiseFieldFilterEditorCreated(EditorCreatedEventArgs e) => FieldFilterEditorCreated?.Invoke(this, e);

        internal void RaiseFilterOperatorsLoading(FilterOperatorsLoadingEventArgs e) => FilterOperatorsLoading?.Invoke(this, e);

        private List<GridViewColumn> ExportedColumns(IEnumerable<GridViewColumn> excluded) =>
            Columns.OfType<GridViewColumn>().Where(c => c.IsVisible && !excluded.Contains(c)).OrderBy(c => c.DisplayIndex).ToList();

        private List<object> ExportedItems() => Items.Cast<object>().Where(i => i != CollectionView.NewItemPlaceholder).ToList();

        /// <summary>Writes the shown rows of the visible columns as CSV (or tab separated text).</summary>
        public void Export(Stream stream, GridViewExportOptions options)
        {
            // Every format other than Csv, Html and ExcelML included, gives tab-separated text in
            // this stub, whereas Telerik writes HTML or ExcelML markup for those formats.
            var separator = options.Format == ExportFormat.Csv ? "," : "\t";
            var columns = ExportedColumns(Enumerable.Empty<GridViewColumn>());
            var writer = new StreamWriter(stream, options.Encoding ?? new UTF8Encoding(true), 1024, true);
            if (options.ShowColumnHeaders)
            {
                writer.WriteLine(string.Join(separator, columns.Select(c => Quote(c.Header, separator))));
            }

            foreach (var item in ExportedItems())
            {
                writer.WriteLine(string.Join(separator, columns.Select(c => Quote(c.GetValueForItem(item), separator))));
            }

            writer.Flush();
        }

        private static string Quote(object value, string separator)
        {
            var text = Convert.ToString(value, CultureInfo.CurrentCulture) ?? string.Empty;
            return text.Contains(separator) || text.Contains("\"") || text.Contains("\n")
                ? "\"" + text.Replace("\"", "\"\"") + "\""
                : text;
        }

        /// <summary>Copies the header and the shown rows into a new workbook, raising ElementExportingToDocument for each.</summary>
        public Workbook ExportToWorkbook(GridViewDocumentExportOptions options)
        {
            var workbook = new Workbook();
            var worksheet = workbook.Worksheets.Add();
            var columns = ExportedColumns(options.ExcludedColumns);
            var row = 0;

            if (options.ShowColumnHeaders)
            {
                var style = Raise(ExportElement.HeaderRow, null, null).Style;
                for (var c = 0; c < columns.Count; c++)
                {
                    var cell = Raise(ExportElement.HeaderCell, columns[c], columns[c].Header);
                    WriteCell(worksheet, row, c, cell.Value, cell.Style ?? style);
                }

                row++;
            }

            foreach (var item in ExportedItems())
            {
                var style = Raise(ExportElement.Row, item, null).Style;
                for (var c = 0; c < columns.Count; c++)
                {
                    var cell = Raise(ExportElement.Cell, item, columns[c].GetValueForItem(item));
                    WriteCell(worksheet, row, c, cell.Value, cell.Style ?? style);
                }

                row++;
            }

            return workbook;
        }

        private (object Value, CellSelectionStyle Style) Raise(ExportElement element, object context, object value)
        {
            var args = new GridViewElementExportingToDocumentEventArgs(element, context, value);
            ElementExportingToDocument?.Invoke(this, args);
            return (args.Value, (args.VisualParameters as GridViewDocumentVisualExportParameters)?.Style);
        }

        private static void WriteCell(Worksheet worksheet, int row, int column, object value, CellSelectionStyle style)
        {
            var cell = worksheet.Cells[row, column];
            cell.SetValue(value);
            if (style != null)
            {
                cell.SetStyle(style);
            }
        }

        /// <summary>Writes the header and the shown rows as lines of text in a plain PDF document.</summary>
        public void ExportToPdf(Stream stream)
        {
            var columns = ExportedColumns(Enumerable.Empty<GridViewColumn>());
            var lines = new List<string> { string.Join(" | ", columns.Select(c => Convert.ToString(c.Header, CultureInfo.CurrentCulture))) };
            lines.AddRange(ExportedItems().Select(item =>
                string.Join(" | ", columns.Select(c => Convert.ToString(c.GetValueForItem(item), CultureInfo.CurrentCulture)))));
            TextPdfWriter.Write(stream, lines);
        }
    }

    /// <summary>Reads a dotted property path ("A.B") off an object by reflection.</summary>
    internal static class PropertyPath
    {
        public static object Evaluate(object item, string path)
        {
            if (string.IsNullOrEmpty(path) || path == ".")
            {
                return item;
            }

            foreach (var name in path.Split('.'))
            {
                if (item == null)
                {
                    return null;
                }

                item = item.GetType().GetProperty(name)?.GetValue(item);
            }

            return item;
        }
    }

    /// <summary>A minimal PDF writer: lines of text in Helvetica, 50 lines a page.</summary>
    internal static class TextPdfWriter
    {
        public static void Write(Stream stream, IList<string> lines)
        {
            const int perPage = 50;
            var pages = Enumerable.Range(0, Math.Max(1, (lines.Count + perPage - 1) / perPage))
                .Select(p => lines.Skip(p * perPage).Take(perPage).ToList()).ToList();
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((_, i) => $"{4 + i * 2} 0 R")) + $"] /Count {pages.Count} >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
            };

            foreach (var page in pages)
            {
                var content = new StringBuilder("BT /F1 9 Tf 30 810 Td 14 TL\n");
                foreach (var line in page)
                {
                    content.Append('(').Append((line ?? string.Empty).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") '\n");
                }

                content.Append("ET");
                var pageNumber = objects.Count + 1;
                objects.Add($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents {pageNumber + 1} 0 R >>");
                var bytes = Encoding.GetEncoding(1252).GetByteCount(content.ToString());
                objects.Add($"<< /Length {bytes} >>\nstream\n{content}\nendstream");
            }

            var encoding = Encoding.GetEncoding(1252);
            var offsets = new List<long>();
            var output = new MemoryStream();
            void Put(string text)
            {
                var data = encoding.GetBytes(text);
                output.Write(data, 0, data.Length);
            }

            Put("%PDF-1.4\n");
            for (var i = 0; i < objects.Count; i++)
            {
                offsets.Add(output.Length);
                Put($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
            }

            var xref = output.Length;
            Put($"xref\n0 {objects.Count + 1}\n0000000000 65535 f \n");
            foreach (var offset in offsets)
            {
                Put($"{offset:D10} 00000 n \n");
            }

            Put($"trailer\n<< /Size {objects.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            output.WriteTo(stream);
        }
    }
}

namespace Telerik.Windows.Controls.GridView
{
    public class EditorCreatedEventArgs : EventArgs
    {
        public EditorCreatedEventArgs(FrameworkElement editor)
        {
            Editor = editor;
        }

        public FrameworkElement Editor { get; }
    }

    public class FilterOperatorsLoadingEventArgs : EventArgs
    {
        public FilterOperatorsLoadingEventArgs(GridViewColumn column, IEnumerable<FilterOperator> availableOperators)
        {
            Column = column;
            AvailableOperators = new ObservableCollection<FilterOperator>(availableOperators);
        }

        public GridViewColumn Column { get; }

        public ObservableCollection<FilterOperator> AvailableOperators { get; }

        public FilterOperator DefaultOperator1 { get; set; }

        public FilterOperator DefaultOperator2 { get; set; }
    }

    /// <summary>The grid's search box: the text typed (or set on its view model) filters the rows.</summary>
    public class GridViewSearchPanel : ContentControl
    {
        public GridViewSearchPanel()
        {
            var box = new TextBox();
            box.SetBinding(TextBox.TextProperty, new Binding(nameof(SearchViewModel.SearchText)) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            Content = box;
        }
    }
}

namespace Telerik.Windows.Controls.GridView.SearchPanel
{
    public class SearchViewModel : INotifyPropertyChanged
    {
        private readonly Action changed;
        private string searchText;

        public SearchViewModel(Action changed)
        {
            this.changed = changed;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string SearchText
        {
            get => searchText;
            set
            {
                if (searchText == value)
                {
                    return;
                }

                searchText = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SearchText)));
                changed();
            }
        }
    }
}

namespace Telerik.Windows.Controls.GridView
{
    using System.Windows.Controls;

    public static class GridViewColumnExtensions
    {
        /// <summary>A RadGridView's columns are GridViewColumns: clears the filter of one reached through the
        /// grid's column list.</summary>
        public static void ClearFilters(this DataGridColumn column) => (column as Telerik.Windows.Controls.GridViewColumn)?.ClearFilters();
    }
}
