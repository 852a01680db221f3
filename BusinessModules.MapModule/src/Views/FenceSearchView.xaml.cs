/*
 * Lets the window's own text box drive the grid's built-in Telerik search. When the fence grid
 * loads and contains a search panel, that panel is hidden and the box's TextChanged is hooked.
 * From then on, each edit or clear copies the box text into the panel's SearchViewModel, so the
 * grid searches as if typed into its own panel. Column filters are limited to text-matching
 * operators.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace BusinessModules.MapModule.Views
{
    public partial class FenceSearchView : RadWindow
    {
        public FenceSearchView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// If the panel or its view model cannot be found, the text is not forwarded and the grid
        /// stays unsearched.
        /// </summary>
        private void OnSearchTextChanged_UpdateTelerikSearchText()
        {
            var searchPanel = this.FenceListGrid.ChildrenOfType<GridViewSearchPanel>().FirstOrDefault();
            if (searchPanel != null)
            {
                var viewModel = (searchPanel as FrameworkElement).DataContext as Telerik.Windows.Controls.GridView.SearchPanel.SearchViewModel;
                if (viewModel != null)
                {
                    viewModel.SearchText = this.SearchTextBox.Text;
                }
            }
        }

        private void FenceListGrid_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The hook is added only when a search panel exists, so without one, typing in the box
            // has no effect on the grid.
            if (this.FenceListGrid.ChildrenOfType<GridViewSearchPanel>().FirstOrDefault() != null)
            {
                this.FenceListGrid.ShowSearchPanel = false;
                this.SearchTextBox.TextChanged += this.SearchText_OnChanged;
            }
        }

        private void SearchText_OnChanged(object sender, TextChangedEventArgs e)
        {
            this.OnSearchTextChanged_UpdateTelerikSearchText();
        }

        private void ClearButton_OnClick(object sender, RoutedEventArgs e)
        {
             this.SearchTextBox.Text = string.Empty;
            // The explicit call after clearing makes sure the empty text reaches the search.
            this.OnSearchTextChanged_UpdateTelerikSearchText();
        }

        private void FenceListGrid_OnFilterOperatorsLoading(object sender, FilterOperatorsLoadingEventArgs e)
        {
            // Operators are gathered first and removed afterwards, because removing from
            // AvailableOperators while enumerating it would break the loop.
            var operatorsToRemove = new List<Telerik.Windows.Data.FilterOperator>();
            foreach (var filterOperator in e.AvailableOperators)
            {
                if (filterOperator != Telerik.Windows.Data.FilterOperator.StartsWith &&
                    filterOperator != Telerik.Windows.Data.FilterOperator.EndsWith &&
                    filterOperator != Telerik.Windows.Data.FilterOperator.IsEqualTo &&
                    filterOperator != Telerik.Windows.Data.FilterOperator.IsNotEqualTo &&
                  filterOperator != Telerik.Windows.Data.FilterOperator.IsContainedIn)
                {
                    operatorsToRemove.Add(filterOperator);
                }
            }

            operatorsToRemove.ForEach(f => e.AvailableOperators.Remove(f));

            // Defaults match the kept set: exact match first, prefix match second.
            e.DefaultOperator1 = Telerik.Windows.Data.FilterOperator.IsEqualTo;
            e.DefaultOperator2 = Telerik.Windows.Data.FilterOperator.StartsWith;
        }
    }
}
