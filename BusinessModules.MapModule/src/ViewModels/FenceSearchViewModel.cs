using System.Collections.ObjectModel;
using System.Linq;

namespace BusinessModules.MapModule.ViewModels
{
    /// <summary>
    /// The fence search window's list: one searchable entry per fence of the live map.
    /// </summary>
    public class FenceSearchViewModel
    {
        public FenceSearchViewModel(ObservableCollection<FenceViewModel> fences)
        {
            Fences = new ObservableCollection<SearchableFenceViewModel>(fences.Select(f => new SearchableFenceViewModel(f)));
        }

        public ObservableCollection<SearchableFenceViewModel> Fences { get; }
    }
}
