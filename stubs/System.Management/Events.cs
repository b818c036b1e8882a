// Stand-in for the framework's System.Management (WMI) event watchers. A watcher starts and
// stops, but no event ever arrives: this machine has no WMI event source.
namespace System.Management
{
    public class EventQuery
    {
        public EventQuery(string query) { }
    }

    public class WqlEventQuery : EventQuery
    {
        public WqlEventQuery(string query) : base(query) { }
    }

    public class EventArrivedEventArgs : EventArgs
    {
    }

    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    public class ManagementEventWatcher : IDisposable
    {
        public ManagementEventWatcher(EventQuery query) { }

        public event EventArrivedEventHandler EventArrived;

        public void Start() { }

        public void Stop() { }

        public void Dispose() { }
    }
}
