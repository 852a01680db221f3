// Stand-in for Prism's ServiceLocator extension, written for this project: TryResolve in the namespace
// the callers import (CommonServiceLocator).
namespace CommonServiceLocator
{
    public static class ServiceLocatorExtensions
    {
        /// <summary>The exported instance of T, or null where nothing is exported.</summary>
        public static T TryResolve<T>(this IServiceLocator locator) where T : class
        {
            try
            {
                return locator.GetInstance<T>();
            }
            catch (ActivationException)
            {
                return null;
            }
        }
    }
}
