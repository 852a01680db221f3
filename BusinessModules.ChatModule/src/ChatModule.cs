/*
 * Prism module that, when initialized, builds a ChatView bound to the injected ChatViewModel and
 * adds it to the region named "ChatRegion" through the region manager.
 */
using BusinessModules.ChatModule.ViewModels;
using BusinessModules.ChatModule.Views;
using Infrastructure.Common.Interfaces.Services;
using Prism.Events;
using Prism.Modularity;
using Prism.Regions;

namespace BusinessModules.ChatModule
{
    public class ChatModule : IModule
    {
        private readonly ChatViewModel _chatVM;
        private readonly IRegionManager _regionManager;

        public ChatModule(ChatViewModel chvm, IEventAggregator es, IRegionManager rm)
        {
            _chatVM = chvm;
            _regionManager = rm;
        }

        public void Initialize()
        {
            AddModuleViewsToRegions();
        }

        private void AddModuleViewsToRegions()
        {
            // The view is created directly, not resolved, so its DataContext is the same view
            // model instance that was passed to the constructor.
            var chatView = new ChatView() {DataContext = _chatVM};
            _regionManager.AddToRegion("ChatRegion", chatView);
        }
    }
}
