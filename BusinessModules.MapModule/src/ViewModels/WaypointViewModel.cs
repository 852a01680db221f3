/*
 * Holds a route waypoint's search text and its chosen place prediction, and raises a change notice
 * only when a value really differs.
 */
using System;
using Infrastructure.Common;
using Infrastructure.Common.Services;

namespace BusinessModules.MapModule.ViewModels
{
    public class WaypointViewModel : BaseViewModel
    {
        private string _searchText;
        public string SearchText
        {
            get { return _searchText; }
            set
            {
                // The comparison is ordinal: "a" and "A" differ and notify, while setting the same
                // text, or null again, does nothing.
                if (string.Equals(_searchText, value, StringComparison.Ordinal))
                {
                    return;
                }

                _searchText = value;
                OnPropertyChanged(nameof(SearchText));
            }
        }

        private GoogleAutocompletePrediction _selectedPrediction;
        public GoogleAutocompletePrediction SelectedPrediction
        {
            get { return _selectedPrediction; }
            set
            {
                // object.Equals uses the prediction type's own equality, and two nulls count as
                // equal.
                if (Equals(_selectedPrediction, value))
                {
                    return;
                }

                _selectedPrediction = value;
                OnPropertyChanged(nameof(SelectedPrediction));
            }
        }
    }
}
