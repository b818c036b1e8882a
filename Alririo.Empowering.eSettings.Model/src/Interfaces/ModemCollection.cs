/*
 * Keeps IModem items in the List inherited from WatchedCollection, and the indexer casts each one
 * back to IModem.
 */
namespace Alririo.Empowering.eSettings.Model.Interfaces
{
    /// <summary>
    /// Modems of the computer.
    /// </summary>
    public class ModemCollection : WatchedCollection
    {
        public void Add(IModem item)
        {
            List.Add(item);
        }

        public IModem this[int index]
        {
            get { return (IModem)List[index]; }
        }
    }
}
