/*
 * Request body for a user holding an organization node id, name, password and an integer role.
 */
namespace Proxies.ProxyServices.IXNENIX.Remote
{
    class UserRequest
    {
        public int OrgNodeId { get; set; }

        public string Name { get; set; }

        public string Password { get; set; }

        public int Role { get; set; }
    }
}
