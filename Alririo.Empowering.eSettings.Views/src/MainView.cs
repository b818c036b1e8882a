using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alririo.Empowering.eSettings.Interfaces.Main;
using log4net;

namespace Alririo.Empowering.eSettings.Views
{
    /// <summary>
    /// The plug-in's page: holds the page views the presenter loads and shows one at a time.
    /// </summary>
    [ToolboxItem(true)]
    public class MainView : Alririo.Empowering.Windows.Forms.UserControl, IMainView
    {
        private static readonly ILog logger = LogManager.GetLogger("MainView");

        private System.ComponentModel.Container components = null;

        public event LanscopeHandler.LanscopeEventHandler LanscopeStateChange;

        public MainView(IEsettingsMainViewPresenter p)
        {
            InitializeComponent();
            // The presenter loads the first page into this view as soon as it is attached.
            p.AttachView(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MainView
            // 
            this.Name = "MainView";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Adds a page; the view takes the size of the page it shows, each time that page is shown.
        /// </summary>
        public void LoadPage(Control control)
        {
            this.Controls.Add(control);
            this.Size = control.Size;
            control.VisibleChanged += delegate { if (control.Visible) this.Size = control.Size; };
        }

        /// <summary>
        /// Tells the user that the page is locked while the machine is managed by LanScope.
        /// </summary>
        public void LanscopeWarn()
        {
            logger.Info("LanScope managed: page refused");
            using (MSGLANScope dialog = new MSGLANScope())
            {
                dialog.ShowDialog(this);
            }
        }
    }
}
