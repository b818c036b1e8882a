/*
 * Keeps a list of IsReady flags without duplicates, guarded by a lock, and raises OnUpdate once
 * for each newly added flag; Remove raises nothing.
 */
using System.Collections.Generic;

namespace Alririo.Empowering.eSettings.Model.Interfaces.Computer
{
    /// <summary>
    /// The ready flags raised so far; each change is reported through OnUpdate.
    /// </summary>
    public class IsReadyFlagCollection
    {
        private readonly List<IsReady> flags = new List<IsReady>();

        public event IsReadyFlagOnUpdateEventHandler OnUpdate;

        public void Add(IsReady flag)
        {
            lock (flags)
            {
                // A flag that is already present returns before the event fires, so adding it
                // again sends no second notification.
                if (flags.Contains(flag))
                    return;
                flags.Add(flag);
            }
            // The handler is copied and called after the lock is released, so subscribers run
            // without holding the list lock.
            IsReadyFlagOnUpdateEventHandler handler = OnUpdate;
            if (handler != null)
                handler(this, new IsReadyEventArgs(flag));
        }

        public void Remove(IsReady flag)
        {
            lock (flags) { flags.Remove(flag); }
        }

        public bool Contains(IsReady flag)
        {
            lock (flags) { return flags.Contains(flag); }
        }
    }
}
