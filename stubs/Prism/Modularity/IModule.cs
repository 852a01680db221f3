// Stand-in for Prism (Prism.Modularity), written for this project: a module the bootstrapper initializes.
namespace Prism.Modularity
{
    public interface IModule
    {
        void Initialize();
    }
}
