/*
 * Keeps IWebcam items in the list inherited from CollectionBase, and the indexer casts each one
 * back to IWebcam.
 */
using System.Collections;

namespace Alririo.Empowering.eSettings.Model.Interfaces
{
    /// <summary>
    /// Webcams.
    /// </summary>
    public class IWebcamCollection : CollectionBase
    {
        public void Add(IWebcam item)
        {
            List.Add(item);
        }

        public IWebcam this[int index]
        {
            get { return (IWebcam)List[index]; }
        }
    }
}
