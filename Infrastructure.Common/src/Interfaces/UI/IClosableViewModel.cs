using System;

namespace Infrastructure.Common.Interfaces.UI
{
    /// <summary>
    /// Implemented in viewmodels that needs to request to close the view
    /// </summary>
    public interface IClosableViewModel
    {
        /// <summary>
        /// The event that the viewmodel raises to tell that the view should be closed
        /// </summary>
        event EventHandler OnRequestClose;
    }
}
