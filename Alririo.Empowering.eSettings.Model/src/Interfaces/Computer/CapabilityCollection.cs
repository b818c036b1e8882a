/*
 * Keeps a list of Capability values without duplicates, locking the list in both Add and Contains
 * so calls from several threads do not interleave.
 */
using System.Collections.Generic;

namespace Alririo.Empowering.eSettings.Model.Interfaces.Computer
{
    /// <summary>
    /// Capabilities found once the computer object is complete.
    /// </summary>
    public class CapabilityCollection
    {
        private readonly List<Capability> capabilities = new List<Capability>();

        public void Add(Capability capability)
        {
            lock (capabilities)
            {
                // A capability that is already present is not added again, so adding it twice has
                // no effect.
                if (!capabilities.Contains(capability))
                    capabilities.Add(capability);
            }
        }

        public bool Contains(Capability capability)
        {
            lock (capabilities) { return capabilities.Contains(capability); }
        }
    }
}
