namespace BusinessModules.LoneWorker.Views
{
    /// <summary>
    /// Interaction logic for LwProfileProperties.xaml
    /// </summary>
    public partial class LwProfileProperties
    {
        /// <summary>
        /// Code-behind for a resource dictionary that is declared empty in XAML.
        /// </summary>
        public LwProfileProperties()
        {
        }
    }
}
