/*
 * Contract letting a control's transparency flag be set and read back, alongside InvalidParent.
 */
using System.Windows.Forms;

namespace Alririo.Empowering.Windows.Forms
{
    public interface IAlririoControl
    {
        #region Method

        void SetTransparentComponent(bool bValue);
        bool GetTransparentComponent();
        void InvalidParent();

        #endregion
    }
}
