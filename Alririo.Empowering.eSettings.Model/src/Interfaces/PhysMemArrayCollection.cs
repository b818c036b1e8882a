using System.Collections;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
    /// <summary>
    /// The physical memory arrays SMBIOS lists.
    /// </summary>
    public class PhysMemArrayCollection : CollectionBase
    {
        public void Add(PhysMemArray item)
        {
            List.Add(item);
        }

        public PhysMemArray this[int index]
        {
            get { return (PhysMemArray)List[index]; }
        }

        /// <summary>
        /// The array with this SMBIOS handle, or null.
        /// </summary>
        public PhysMemArray FindByHandle(int handle)
        {
            foreach (PhysMemArray array in List)
                if (array.Handle == handle)
                    return array;
            return null;
        }

        /// <summary>
        /// Memory installed in all slots of all arrays, in bytes.
        /// </summary>
        public ulong InstalledSize
        {
            get
            {
                ulong size = 0;
                foreach (PhysMemArray array in List)
                    foreach (MemoryDevice device in array.MemDevices)
                        size += device.Size;
                return size;
            }
        }
    }
}
