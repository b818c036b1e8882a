/*
 * Keeps IDrive items in the list inherited from CollectionBase, and the indexer casts each one
 * back to IDrive.
 */
using System.Collections;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
    /// <summary>
    /// Drives.
    /// </summary>
    public class IDriveCollection : CollectionBase
    {
        public void Add(IDrive item)
        {
            List.Add(item);
        }

        public IDrive this[int index]
        {
            get { return (IDrive)List[index]; }
        }
    }
}
