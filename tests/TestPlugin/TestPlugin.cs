/*
 * Gives the framework tests a minimal plug-in that declares a widget and a close handler, returns
 * fixed names and fresh images, and counts calls to ShowPage, ClosePage and BarCloseHandler in
 * public fields the tests read. ProtectedTestPlugin is the same plug-in with a password
 * requirement added.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using Alririo.Empowering.Framework.Interface;
using Alririo.Empowering.Windows.Forms;

namespace Alririo.Empowering.Test.Plugin
{
    /// <summary>A plug-in with a page, a function button and a widget.</summary>
    public class TestPlugin : IPlugin
    {
        private AppFeatureCollection features = new AppFeatureCollection();
        private Form widget;
        private System.Windows.Forms.UserControl page;
        private AlphaImageList hover = new AlphaImageList();
        /// <summary>
        /// The counters let a test see how often the framework opened or closed the page or invoked
        /// the bar close handler.
        /// </summary>
        public int PageShown, PageClosed, CloseHandled;

        public TestPlugin()
        {
            features.Add(AppFeature.HasWidget);
            features.Add(AppFeature.NeedCloseHandler);
            // The hover list holds a single 24×24 frame.
            hover.Add(new Bitmap(24, 24));
        }

        public AppFeatureCollection AppFeatures { get { return features; } }
        public virtual string AppName { get { return "Test plug-in"; } }
        public StringCollection Version { get { StringCollection v = new StringCollection(); v.Add("1.0"); return v; } }
        public string Tooltip { get { return "Test tooltip"; } }
        public int ID { get { return 0; } }
        /// <summary>
        /// Each read of an image property creates a new bitmap, so callers never share one
        /// instance.
        /// </summary>
        public Image AppIcon { get { return new Bitmap(24, 24); } }
        public AlphaImageList AppHoverImage { get { return hover; } }
        public int AppHoverImageInterval { get { return -1; } }
        public Image AppHoverTextImage { get { return new Bitmap(60, 16); } }
        public Image AppFormImage { get { return new Bitmap(32, 32); } }
        public Image AppFormTextImage { get { return new Bitmap(100, 20); } }
        public Cursor AppDNDCursor { get { return Cursors.Hand; } }
        /// <summary>
        /// A new list with a single new button is built on every read.
        /// </summary>
        public ArrayList AppFuncBtns { get { ArrayList a = new ArrayList(); a.Add(new System.Windows.Forms.Button()); return a; } }
        public bool Ready { get { return true; } }

        public Form Widget
        {
            get
            {
                // Closing a shown form disposes it, so a new widget is made after CloseWidget;
                // otherwise ShowWidget would fail on a disposed form.
                if (widget == null || widget.IsDisposed)
                {
                    widget = new Form();
                    widget.Size = new Size(160, 120);
                }
                return widget;
            }
        }

        public System.Windows.Forms.UserControl AppPage
        {
            get
            {
                // The page is created once and kept; HidePage only hides it, so later reads return
                // the same control.
                if (page == null)
                {
                    page = new System.Windows.Forms.UserControl();
                    page.Size = new Size(300, 200);
                }
                return page;
            }
        }

        public void ShowWidget() { Widget.Show(); }
        /// <summary>
        /// Close and Hide act only on a widget that already exists, so calling them before
        /// ShowWidget creates nothing.
        /// </summary>
        public void CloseWidget() { if (widget != null) widget.Close(); }
        public void HideWidget() { if (widget != null) widget.Hide(); }
        public void ShowPage() { PageShown++; AppPage.Show(); }
        public void ClosePage() { PageClosed++; }
        public void HidePage() { AppPage.Hide(); }
        public void LaunchHelp() { }
        public event IPluginDelegates.UpdateHandler OnUpdateApp;
        public void BarCloseHandler(object sender, EventArgs args) { CloseHandled++; }
    }

    /// <summary>A plug-in that opens only with the framework password.</summary>
    public class ProtectedTestPlugin : TestPlugin
    {
        public ProtectedTestPlugin()
        {
            // The base constructor has already run, so NeedPassword joins HasWidget and
            // NeedCloseHandler in the same collection.
            AppFeatures.Add(AppFeature.NeedPassword);
        }

        public override string AppName { get { return "Protected test plug-in"; } }
    }
}
