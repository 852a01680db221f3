/*
 * Prism module that puts the video view into "CameraPanelRegion" only when the command-line value
 * for "-video" is exactly "1".
 */
using Infrastructure.Common.Interfaces.Services;
using Prism.Modularity;
using Prism.Regions;

namespace BusinessModules.VideoModule
{
    public class VideoModule : IModule
    {
        private readonly IRegionManager _rm;
        private readonly ICommandLineService _cl;

        public VideoModule(IRegionManager rm, ICommandLineService cl)
        {
            _rm = rm;
            _cl = cl;
        }

        public void Initialize()
        {
            if (_cl.TryGetValue("-video") == "1")
            {
                // Creating the view here runs its view model's constructor, which starts the
                // camera fetch during module initialization.
                _rm.AddToRegion("CameraPanelRegion",
                    new PriviLixVideoView());
            }
        }
    }
}
