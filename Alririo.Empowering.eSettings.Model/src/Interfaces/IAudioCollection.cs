/*
 * Typed list of IAudio entries; while WatcherEnable is on, the watcher clears and refills it, then
 * raises OnUpdate.
 */
namespace Alririo.Empowering.eSettings.Model.Interfaces
{
    /// <summary>
    /// Audio devices of the computer.
    /// </summary>
    public class IAudioCollection : WatchedCollection
    {
        public void Add(IAudio item)
        {
            List.Add(item);
        }

        public IAudio this[int index]
        {
            // An index outside 0 to Count-1 throws ArgumentOutOfRangeException.
            get { return (IAudio)List[index]; }
        }
    }
}
