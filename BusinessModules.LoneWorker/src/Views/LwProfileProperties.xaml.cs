namespace BusinessModules.LoneWorker.Views
{
    /// <summary>
    /// Interaction logic for LwProfileProperties.xaml
    /// </summary>
    public partial class LwProfileProperties
    {
        /// <summary>
        /// Code-behind for the profile editor's templates; LwProfilesView merges the dictionary by
        /// its Source, which loads the markup.
        /// </summary>
        public LwProfileProperties()
        {
        }
    }
}
