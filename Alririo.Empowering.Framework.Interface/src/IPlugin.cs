using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Alririo.Empowering.Windows.Forms;

namespace Alririo.Empowering.Framework.Interface
{
    /// <summary>
    /// Attributes of application perform to bar.
    /// </summary>
    public enum Component:int
    {
        /// <summary>
        /// Icon image shown on hoverbar.
        /// </summary>
        IconImage = 0,
        /// <summary>
        /// Form image shown on hoverbar.
        /// </summary>
        FormImage = 1,
        /// <summary>
        /// Hover image shown on hoverbar.
        /// </summary>
        HoverImage = 2,
        /// <summary>
        /// Hover text image shown on hoverbar.
        /// </summary>
        HoverTextImage = 3,
        /// <summary>
        /// Appliction tooltip text shown on hoverbar.
        /// </summary>
        Tooltip = 4,
        /// <summary>
        /// It is application feature.
        /// </summary>
        Ready = 5
    }

    /// <summary>
    /// Describes Application's addition functions.
    /// </summary>
    public enum AppFeature
    {
        /// <summary>
        /// The application has widget.
        /// </summary>
        HasWidget,
        /// <summary>
        /// The same feature as HasWidget, under the name the host reads.
        /// </summary>
        Widget = HasWidget,
        /// <summary>
        /// The application need update.
        /// </summary>
        NeedUpdate,
        /// <summary>
        /// The application need inner password.
        /// </summary>
        NeedPassword,
        /// <summary>
        /// The application wanna control main program how to close.
        /// </summary>
        NeedCloseHandler,
        /// <summary>
        /// The application shows an icon in the system tray.
        /// </summary>
        SysTray
    }

    /// <summary>
    /// Plug-in Application interface.
    /// </summary>
    public interface IPlugin
    {
        /// <summary>
        /// Attributes of Application.
        /// For Update description.
        /// </summary>
        AppFeatureCollection AppFeatures { get; }

        /// <summary>
        /// Name of Application.
        /// </summary>
        string AppName { get; }

        /// <summary>
        /// Version of Application.
        /// </summary>
        StringCollection Version { get; }

        /// <summary>
        /// Tip of Application.
        /// </summary>
        string Tooltip { get; }

        /// <summary>
        /// ID of Application.
        /// </summary>
        int ID { get; }

        /// <summary>
        /// Icon of Application.
        /// </summary>
        Image AppIcon { get; }

        /// <summary>
        /// Applicaiotn hover image list.
        /// </summary>
        AlphaImageList AppHoverImage { get; }
        
        /// <summary>
        /// Animation for hover image if exist.
        /// </summary>
        int AppHoverImageInterval { get; } 

        /// <summary>
        /// Text of appliction.
        /// </summary>
        Image AppHoverTextImage { get; }

        /// <summary>
        /// Image of form.
        /// </summary>
        Image AppFormImage { get; }
        /// <summary>
        /// Display Text of form
        /// </summary>
        Image AppFormTextImage { get; }

        /// <summary>
        /// Cursor
        /// </summary>
        Cursor AppDNDCursor { get; }

        /// <summary>
        /// Support widget
        /// </summary>
        Form Widget { get; }

        /// <summary>
        /// Support page
        /// </summary>

        System.Windows.Forms.UserControl AppPage { get; }


        /// <summary>
        /// Support Function bar
        /// </summary>
        ArrayList AppFuncBtns { get; }


        /// <summary>
        /// Application ready.
        /// 
        /// </summary>
        bool Ready { get; }

        /// <summary>
        /// Show widget.
        /// </summary>
        void ShowWidget();
        /// <summary>
        /// Close widget.
        /// </summary>
        void CloseWidget();
        /// <summary>
        /// Hide widget.
        /// </summary>
        void HideWidget();

        /// <summary>
        /// Show form
        /// </summary>
        void ShowPage();

        /// <summary>
        /// Close form
        /// </summary>
        void ClosePage();

        /// <summary>
        /// Hide page 
        /// </summary>
        void HidePage();

        /// <summary>
        /// Launch Application help.
        /// </summary>
        void LaunchHelp();

        /// <summary>
        /// Update event.
        /// </summary>
        event IPluginDelegates.UpdateHandler OnUpdateApp;

        /// <summary>
        /// Main function close event handler.
        /// </summary>
        /// <param name="sender">No used</param>
        /// <param name="args">No used</param>
        void BarCloseHandler(object sender, EventArgs args);
    }
}
