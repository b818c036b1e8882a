// Stand-in for the framework's System.Management (WMI) event watchers. A watcher starts and
// stops, but no event ever arrives: this machine has no WMI event source.
namespace System.Management
{
    public class EventQuery
    {
        public EventQuery(string query) { QueryString = query; }

        public string QueryString { get; set; }
    }

    public class WqlEventQuery : EventQuery
    {
        public WqlEventQuery(string query) : base(query) { }
    }

    public class EventArrivedEventArgs : EventArgs
    {
        public ManagementBaseObject NewEvent { get { return null; } }
    }

    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    public class ManagementEventWatcher : IDisposable
    {
        public ManagementEventWatcher(EventQuery query) { Query = query; }

        public EventQuery Query { get; set; }

        public event EventArrivedEventHandler EventArrived;

        public void Start() { }

        public void Stop() { }

        public void Dispose() { }
    }
}
