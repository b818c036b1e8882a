/*
 * Keeps untyped items: Add accepts any object and the indexer returns it unchanged, so callers
 * must cast it themselves.
 */
using System.Collections;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
    /// <summary>
    /// Memory slots.
    /// </summary>
    public class MemorySlotCollection : CollectionBase
    {
        public void Add(object item)
        {
            List.Add(item);
        }

        public object this[int index]
        {
            get { return (object)List[index]; }
        }
    }
}
