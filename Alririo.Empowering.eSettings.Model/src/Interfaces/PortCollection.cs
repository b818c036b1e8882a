using System.Collections;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
    /// <summary>
    /// Serial, infrared or parallel ports. The Enabled/Exists checks ask the BIOS; a collection
    /// that has no such port kind answers false.
    /// </summary>
    public class PortCollection : CollectionBase
    {
        public void Add(IPort item)
        {
            List.Add(item);
        }

        public IPort this[int index]
        {
            get { return (IPort)List[index]; }
        }

        public virtual bool SerialEnabled() { return false; }
        public virtual bool SerialExists() { return false; }
        public virtual bool IREnabled() { return false; }
        public virtual bool IRExists() { return false; }
        public virtual bool ParallelEnabled() { return false; }
        public virtual bool ParallelExists() { return false; }
    }
}
