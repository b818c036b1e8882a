/*
 * Contract for a paint callback that receives a clip rectangle.
 */
using System.Drawing;

namespace Alririo.Empowering.Windows.Forms
{
    public interface IAlririoTransParent
    {
        void OnPaint(Rectangle rectClip);

    }
}
