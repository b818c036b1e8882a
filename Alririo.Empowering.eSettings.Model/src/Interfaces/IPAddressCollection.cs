/*
 * Keeps the IP addresses of an adapter in the list inherited from CollectionBase, and the indexer
 * casts each entry back to System.Net.IPAddress.
 */
using System.Collections;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
    /// <summary>
    /// IP addresses of a network adapter.
    /// </summary>
    public class IPAddressCollection : CollectionBase
    {
        public void Add(System.Net.IPAddress item)
        {
            List.Add(item);
        }

        public System.Net.IPAddress this[int index]
        {
            get { return (System.Net.IPAddress)List[index]; }
        }
    }
}
