/*
 * Typed list of IVideo entries; while WatcherEnable is on, the watcher clears and refills it, then
 * raises OnUpdate.
 */
namespace Alririo.Empowering.eSettings.Model.Interfaces
{
    /// <summary>
    /// Video adapters of the computer.
    /// </summary>
    public class VideoCollection : WatchedCollection
    {
        public void Add(IVideo item)
        {
            List.Add(item);
        }

        public IVideo this[int index]
        {
            get { return (IVideo)List[index]; }
        }
    }
}
