/*
 * Declares a user type that has no members, data or behavior.
 */
namespace Proxies.ProxyServices.IXNENIX.Local
{
    public class IxnenixUser
    {
        
    }
}
