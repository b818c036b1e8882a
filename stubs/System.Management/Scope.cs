// Stand-in for the framework's System.Management (WMI): scopes, paths and typed queries. Every
// namespace is answered from this machine (see Machine.cs); connecting always succeeds.
namespace System.Management
{
    public class ConnectionOptions
    {
        public string Username { get; set; }
        public string Password { get; set; }
    }

    public class ManagementScope
    {
        public ManagementScope(string path, ConnectionOptions options) { }

        public ManagementScope(string path) : this(path, null) { }

        public void Connect() { }
    }

    public class ManagementPath
    {
        public ManagementPath(string path) { Path = path; }

        public string Path { get; private set; }
    }

    public class ObjectGetOptions
    {
    }

    public class WqlObjectQuery : ObjectQuery
    {
        public WqlObjectQuery(string query) : base(query) { }
    }
}
