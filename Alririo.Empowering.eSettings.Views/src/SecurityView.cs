/*
 * Hosts the password-management panel for two levels, supervisor and user. Each button click
 * becomes a CreateChangeClicked or RemoveClicked event carrying a UserLevel. Whoever handles those
 * events calls back into the modal Show...Flow and message methods to collect passwords or report
 * results. It then pushes state back through SupervisorPasswdExist and UserPasswordExist, which
 * enable buttons, swap the Create/Change captions and show or hide the tip. Separately, the
 * constructor registers the control's window for session notifications, WndProc turns console or
 * remote connects into OnSessionChanges, and Dispose unregisters; layout, text and most visual
 * properties are loaded from resources in InitializeComponent.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Alririo.Empowering.Windows.Forms;
using Alririo.Empowering.eSettings.Interfaces.Security;
using Alririo.Empowering.eSettings.Interfaces;
using Alririo.Empowering.eSettings.Views.Resources;

namespace Alririo.Empowering.eSettings.Views
{
    // Summary:
    // User Control of SecurityView
    [ToolboxItem(true)]
    public class SecurityView : Alririo.Empowering.Windows.Forms.UserControl, ISecurityView
    {
        // Summary:
        // WTS_SESSION_CHANGE; argument indicate the session identified whose state has
        // changed. See MSDN for more information.
        private const int WM_WTSSESSION_CHANGE = 0x02B1;

        //
        // Summary:
        // A session was connected to the console terminal.
        private const int WTS_CONSOLE_CONNECT = 0x1;
        //
        // Summary:
        // A session was connected to the remote terminal.
        private const int WTS_REMOTE_CONNECT = 0x3;

        // Summary:
        // Canvas of SecurityView.
        private System.Windows.Forms.GroupBox groupBox2;
        //
        // Summary:
        // Canvas of SecurityView.
        private System.Windows.Forms.GroupBox groupBox1;
        //
        // Summary:
        // Caption of supervisor password
        private System.Windows.Forms.Label labelSupervisorPassword;
        //
        // Summary:
        // Caption of user password
        private System.Windows.Forms.Label labelUserPassword;
        //
        //
        // Summary:
        // Represents the description of  SET SUPERVISOR PASSWORD
        private System.Windows.Forms.Label labelDescription1;
        //
        //
        // Summary:
        // Represents the description of USER PASSWORD
        private System.Windows.Forms.Label labelDescription2;
        //
        // Summary:
        // Represents the tip which indicates password must be setted first
        private System.Windows.Forms.Label labelTip;
        //
        // Summary:
        // Button to change or create supervisor's password
        private Alririo.Empowering.Windows.Forms.Button btnSupersivorPasswordCreate;
        //
        // Summary:
        // Button to remove supervisor's password
        private Alririo.Empowering.Windows.Forms.Button btnSupervisorPasswordRemove;
        //
        // Summary:
        // Button to change or create user's password
        private Alririo.Empowering.Windows.Forms.Button btnUserPasswordCreate;
        //
        // Summary:
        // Button to remove user's password
        private Alririo.Empowering.Windows.Forms.Button btnUserPasswordRemove;
        //
        // Summary:
        // Represents if the user password is setted
        private Boolean userPasswordSetted;

        // Summary:
        // Used to tell user that password must be created
        // before change user's password
        private System.Windows.Forms.PictureBox tipBackground;
        // Summary:
        // Register for session notifications.  After this call, the window will
        // received WM_WTSSESSION_CHANGE messages for the session specified.
        //
        // Parameters:
        //   hWnd:
        //     Handle to the window which is called always.
        //
        //   dwFlags:
        //     Indicate the session for notification. NOTIFY_FOR_ALL_SESSIONS is for
        //     all sessions on the server, and NOTIFY_FOR_THIS_SESSION is for the current
        //     session only.
        //
        // Returns:
        //     Return true for success or false for failure
        [DllImport("wtsapi32.dll")]
        private static extern bool WTSRegisterSessionNotification(IntPtr hWnd, int dwFlags);

        // Summary:
        // Unregisters for session notifications when we are no longer interested.
        //
        // Parameters:
        //   hWnd:
        //     Open handle to the window whose message procdure will no longer get window
        //     station change notifications.
        //
        // Returns:
        //     Return true for success or false for failure
        [DllImport("wtsapi32.dll")]
        private static extern bool WTSUnRegisterSessionNotification(IntPtr hWnd);

        // Summary:
        // SessionChangeHandler
        private SessionChangeHandler sessionChange;
        //
        // Summary:
        // Event fires when session changes
        public event SessionChangeHandler OnSessionChanges
        {
            // Synchronized accessors lock on this instance, so concurrent subscribe and
            // unsubscribe calls cannot lose a delegate while the combined delegate field is being
            // rebuilt; the same pattern guards all three events.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                sessionChange += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                sessionChange -= value;
            }
        }

        //
        // Summary:
        // CreateChangeClicked
        private PasswordButtonHandler createChangeClicked;
        //
        // Summary:
        // Event fires when create or change button is clicked
        public event PasswordButtonHandler CreateChangeClicked
        {
            // Both create/change buttons raise this one event; handlers tell supervisor from user
            // by the UserLevel argument, not by the sender, which is always this control.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                createChangeClicked += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                createChangeClicked -= value;
            }
        }

        //
        // Summary:
        // RemoveClicked
        private PasswordButtonHandler removeClicked;
        //
        // Summary:
        // Event fires when remove button is clicked
        public event PasswordButtonHandler RemoveClicked
        {
            // Like CreateChangeClicked, the two remove buttons share this event and differ only in
            // the UserLevel passed.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                removeClicked += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                removeClicked -= value;
            }
        }

        // Summary:
        // If true, the control is registered for session notifications
        private Boolean registered = false;

        //
        // Summary:
        // Designer container for the components of this control.
        private System.ComponentModel.Container components = null;
        //
        // Summary:
        // Constructor for SecurityView
        public SecurityView()
        {
            // Designer generated code for this user control. Instantiates Designer component variables,
            // sets given properties of the component and adds Event Handlers for the component.
            InitializeComponent();

            // The session notification functions come from wtsapi32, so registration is attempted
            // only on NT-family platforms at version 5.1 or later.
            OperatingSystem environment = Environment.OSVersion;

            // register to be notified of session changes.
            if (environment.Platform == PlatformID.Win32NT)
            {
                // Because && binds tighter than ||, the minor number is checked only when the
                // major number is exactly 5. For example, version 5.0 fails both tests and skips
                // registration, 5.1 passes the second test, and 6.0 passes the first.
                if (environment.Version.Major > 5 || environment.Version.Major == 5 && environment.Version.Minor >= 1)
                {
                    // Reading Handle here forces the window handle to be created before the
                    // control is shown. A false result leaves registered false, so Dispose will
                    // not try to unregister. Flag 0 limits notifications to the current session.
                    this.registered = SecurityView.WTSRegisterSessionNotification(this.Handle, 0 /*NOTIFY_FOR_THIS_SESSION*/);
                }
            }
        }

        // Summary:
        // Overrides the handler for the Microsoft Windows message to handle session changes.
        // So when a session is connect, we can get messages.
        //
        // Parameters:
        //   m:
        //     A Message, passed by reference, that represents the Windows message to process.
        protected override void WndProc(ref Message m)
        {
            // Only the session-change message is inspected here; every other message goes straight
            // on to base.WndProc.
            switch (m.Msg)
            {
                case WM_WTSSESSION_CHANGE:
                    {
                        // This will only occur on Windows NT systems
                        // LParam contains session ID, WParam contains session state
                        int wParam = ((IntPtr)m.WParam).ToInt32();
                        // Only connect events raise OnSessionChanges; any other wParam value is
                        // ignored here. For example, a wParam of 3 (remote connect) fires the
                        // event.
                        if (wParam == WTS_CONSOLE_CONNECT || wParam == WTS_REMOTE_CONNECT)
                        {
                            // The null check avoids a NullReferenceException when nothing has
                            // subscribed. The handler receives no arguments, so listeners must
                            // re-query whatever state they need themselves.
                            if (sessionChange != null)
                                sessionChange();
                        }
                        break;
                    }
                default:
                    break;
            }
            // Calling the base procedure after the switch keeps normal processing for every
            // message, including the session-change message itself.
            base.WndProc(ref m);
        }

        // Summary:
        // Clean up any resources being used. Disposes of the components if it is disposing. 
        // Indicates whether the component was disposed explicitly or finalized by a garbage collector.
        //
        // Parameters:
        //   disposing:
        //     True, dispose all the member which implement IDispose interface, false dispose domain objects only
        protected override void Dispose(bool disposing)
        {
            // Unregistering runs on both the disposing and the finalizing path, because the
            // registration is tied to the window handle rather than to a managed component.
            // Resetting the flag makes a second Dispose call skip it.
            if (registered)
            {
                SecurityView.WTSUnRegisterSessionNotification(this.Handle);
                registered = false;
            }

            // Designer components are released only on an explicit Dispose, following the standard
            // pattern of not touching other managed objects from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SecurityView));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelSupervisorPassword = new System.Windows.Forms.Label();
            this.labelUserPassword = new System.Windows.Forms.Label();
            this.labelDescription1 = new System.Windows.Forms.Label();
            this.labelDescription2 = new System.Windows.Forms.Label();
            this.labelTip = new System.Windows.Forms.Label();
            this.btnSupersivorPasswordCreate = new Alririo.Empowering.Windows.Forms.Button();
            this.btnSupervisorPasswordRemove = new Alririo.Empowering.Windows.Forms.Button();
            this.btnUserPasswordCreate = new Alririo.Empowering.Windows.Forms.Button();
            this.btnUserPasswordRemove = new Alririo.Empowering.Windows.Forms.Button();
            this.tipBackground = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = resources.GetString("groupBox2.AccessibleDescription");
            this.groupBox2.AccessibleName = resources.GetString("groupBox2.AccessibleName");
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox2.Anchor")));
            this.groupBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox2.BackgroundImage")));
            this.groupBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox2.Dock")));
            this.groupBox2.Enabled = ((bool)(resources.GetObject("groupBox2.Enabled")));
            this.groupBox2.Font = ((System.Drawing.Font)(resources.GetObject("groupBox2.Font")));
            this.groupBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox2.ImeMode")));
            this.groupBox2.Location = ((System.Drawing.Point)(resources.GetObject("groupBox2.Location")));
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox2.RightToLeft")));
            this.groupBox2.Size = ((System.Drawing.Size)(resources.GetObject("groupBox2.Size")));
            this.groupBox2.TabIndex = ((int)(resources.GetObject("groupBox2.TabIndex")));
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = resources.GetString("groupBox2.Text");
            this.groupBox2.Visible = ((bool)(resources.GetObject("groupBox2.Visible")));
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
            this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
            this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
            this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
            this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
            this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
            this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
            this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
            this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
            this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = resources.GetString("groupBox1.Text");
            this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
            // 
            // labelSupervisorPassword
            // 
            this.labelSupervisorPassword.AccessibleDescription = resources.GetString("labelSupervisorPassword.AccessibleDescription");
            this.labelSupervisorPassword.AccessibleName = resources.GetString("labelSupervisorPassword.AccessibleName");
            this.labelSupervisorPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelSupervisorPassword.Anchor")));
            this.labelSupervisorPassword.AutoSize = ((bool)(resources.GetObject("labelSupervisorPassword.AutoSize")));
            this.labelSupervisorPassword.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelSupervisorPassword.Dock")));
            this.labelSupervisorPassword.Enabled = ((bool)(resources.GetObject("labelSupervisorPassword.Enabled")));
            this.labelSupervisorPassword.Font = ((System.Drawing.Font)(resources.GetObject("labelSupervisorPassword.Font")));
            this.labelSupervisorPassword.ForeColor = Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.labelSupervisorPassword.Image = ((System.Drawing.Image)(resources.GetObject("labelSupervisorPassword.Image")));
            this.labelSupervisorPassword.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelSupervisorPassword.ImageAlign")));
            this.labelSupervisorPassword.ImageIndex = ((int)(resources.GetObject("labelSupervisorPassword.ImageIndex")));
            this.labelSupervisorPassword.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelSupervisorPassword.ImeMode")));
            this.labelSupervisorPassword.Location = ((System.Drawing.Point)(resources.GetObject("labelSupervisorPassword.Location")));
            this.labelSupervisorPassword.Name = "labelSupervisorPassword";
            this.labelSupervisorPassword.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelSupervisorPassword.RightToLeft")));
            this.labelSupervisorPassword.Size = ((System.Drawing.Size)(resources.GetObject("labelSupervisorPassword.Size")));
            this.labelSupervisorPassword.TabIndex = ((int)(resources.GetObject("labelSupervisorPassword.TabIndex")));
            this.labelSupervisorPassword.Text = resources.GetString("labelSupervisorPassword.Text");
            this.labelSupervisorPassword.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelSupervisorPassword.TextAlign")));
            this.labelSupervisorPassword.Visible = ((bool)(resources.GetObject("labelSupervisorPassword.Visible")));
            // 
            // labelUserPassword
            // 
            this.labelUserPassword.AccessibleDescription = resources.GetString("labelUserPassword.AccessibleDescription");
            this.labelUserPassword.AccessibleName = resources.GetString("labelUserPassword.AccessibleName");
            this.labelUserPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelUserPassword.Anchor")));
            this.labelUserPassword.AutoSize = ((bool)(resources.GetObject("labelUserPassword.AutoSize")));
            this.labelUserPassword.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelUserPassword.Dock")));
            this.labelUserPassword.Enabled = ((bool)(resources.GetObject("labelUserPassword.Enabled")));
            this.labelUserPassword.Font = ((System.Drawing.Font)(resources.GetObject("labelUserPassword.Font")));
            this.labelUserPassword.ForeColor = Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.labelUserPassword.Image = ((System.Drawing.Image)(resources.GetObject("labelUserPassword.Image")));
            this.labelUserPassword.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelUserPassword.ImageAlign")));
            this.labelUserPassword.ImageIndex = ((int)(resources.GetObject("labelUserPassword.ImageIndex")));
            this.labelUserPassword.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelUserPassword.ImeMode")));
            this.labelUserPassword.Location = ((System.Drawing.Point)(resources.GetObject("labelUserPassword.Location")));
            this.labelUserPassword.Name = "labelUserPassword";
            this.labelUserPassword.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelUserPassword.RightToLeft")));
            this.labelUserPassword.Size = ((System.Drawing.Size)(resources.GetObject("labelUserPassword.Size")));
            this.labelUserPassword.TabIndex = ((int)(resources.GetObject("labelUserPassword.TabIndex")));
            this.labelUserPassword.Text = resources.GetString("labelUserPassword.Text");
            this.labelUserPassword.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelUserPassword.TextAlign")));
            this.labelUserPassword.Visible = ((bool)(resources.GetObject("labelUserPassword.Visible")));
            // 
            // labelDescription1
            // 
            this.labelDescription1.AccessibleDescription = resources.GetString("labelDescription1.AccessibleDescription");
            this.labelDescription1.AccessibleName = resources.GetString("labelDescription1.AccessibleName");
            this.labelDescription1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelDescription1.Anchor")));
            this.labelDescription1.AutoSize = ((bool)(resources.GetObject("labelDescription1.AutoSize")));
            this.labelDescription1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelDescription1.Dock")));
            this.labelDescription1.Enabled = ((bool)(resources.GetObject("labelDescription1.Enabled")));
            this.labelDescription1.Font = ((System.Drawing.Font)(resources.GetObject("labelDescription1.Font")));
            this.labelDescription1.ForeColor = Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.labelDescription1.Image = ((System.Drawing.Image)(resources.GetObject("labelDescription1.Image")));
            this.labelDescription1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelDescription1.ImageAlign")));
            this.labelDescription1.ImageIndex = ((int)(resources.GetObject("labelDescription1.ImageIndex")));
            this.labelDescription1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelDescription1.ImeMode")));
            this.labelDescription1.Location = ((System.Drawing.Point)(resources.GetObject("labelDescription1.Location")));
            this.labelDescription1.Name = "labelDescription1";
            this.labelDescription1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelDescription1.RightToLeft")));
            this.labelDescription1.Size = ((System.Drawing.Size)(resources.GetObject("labelDescription1.Size")));
            this.labelDescription1.TabIndex = ((int)(resources.GetObject("labelDescription1.TabIndex")));
            this.labelDescription1.Text = resources.GetString("labelDescription1.Text");
            this.labelDescription1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelDescription1.TextAlign")));
            this.labelDescription1.Visible = ((bool)(resources.GetObject("labelDescription1.Visible")));
            // 
            // labelDescription2
            // 
            this.labelDescription2.AccessibleDescription = resources.GetString("labelDescription2.AccessibleDescription");
            this.labelDescription2.AccessibleName = resources.GetString("labelDescription2.AccessibleName");
            this.labelDescription2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelDescription2.Anchor")));
            this.labelDescription2.AutoSize = ((bool)(resources.GetObject("labelDescription2.AutoSize")));
            this.labelDescription2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelDescription2.Dock")));
            this.labelDescription2.Enabled = ((bool)(resources.GetObject("labelDescription2.Enabled")));
            this.labelDescription2.Font = ((System.Drawing.Font)(resources.GetObject("labelDescription2.Font")));
            this.labelDescription2.ForeColor = Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.labelDescription2.Image = ((System.Drawing.Image)(resources.GetObject("labelDescription2.Image")));
            this.labelDescription2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelDescription2.ImageAlign")));
            this.labelDescription2.ImageIndex = ((int)(resources.GetObject("labelDescription2.ImageIndex")));
            this.labelDescription2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelDescription2.ImeMode")));
            this.labelDescription2.Location = ((System.Drawing.Point)(resources.GetObject("labelDescription2.Location")));
            this.labelDescription2.Name = "labelDescription2";
            this.labelDescription2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelDescription2.RightToLeft")));
            this.labelDescription2.Size = ((System.Drawing.Size)(resources.GetObject("labelDescription2.Size")));
            this.labelDescription2.TabIndex = ((int)(resources.GetObject("labelDescription2.TabIndex")));
            this.labelDescription2.Text = resources.GetString("labelDescription2.Text");
            this.labelDescription2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelDescription2.TextAlign")));
            this.labelDescription2.Visible = ((bool)(resources.GetObject("labelDescription2.Visible")));
            // 
            // labelTip
            // 
            this.labelTip.AccessibleDescription = resources.GetString("labelTip.AccessibleDescription");
            this.labelTip.AccessibleName = resources.GetString("labelTip.AccessibleName");
            this.labelTip.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelTip.Anchor")));
            this.labelTip.AutoSize = ((bool)(resources.GetObject("labelTip.AutoSize")));
            this.labelTip.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelTip.Dock")));
            this.labelTip.Enabled = ((bool)(resources.GetObject("labelTip.Enabled")));
            this.labelTip.Font = ((System.Drawing.Font)(resources.GetObject("labelTip.Font")));
            this.labelTip.ForeColor = Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.labelTip.Image = ((System.Drawing.Image)(resources.GetObject("labelTip.Image")));
            this.labelTip.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelTip.ImageAlign")));
            this.labelTip.ImageIndex = ((int)(resources.GetObject("labelTip.ImageIndex")));
            this.labelTip.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelTip.ImeMode")));
            this.labelTip.Location = ((System.Drawing.Point)(resources.GetObject("labelTip.Location")));
            this.labelTip.Name = "labelTip";
            this.labelTip.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelTip.RightToLeft")));
            this.labelTip.Size = ((System.Drawing.Size)(resources.GetObject("labelTip.Size")));
            this.labelTip.TabIndex = ((int)(resources.GetObject("labelTip.TabIndex")));
            this.labelTip.Text = resources.GetString("labelTip.Text");
            this.labelTip.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelTip.TextAlign")));
            this.labelTip.Visible = ((bool)(resources.GetObject("labelTip.Visible")));
            // 
            // btnSupersivorPasswordCreate
            // 
            this.btnSupersivorPasswordCreate.AccessibleDescription = resources.GetString("btnSupersivorPasswordCreate.AccessibleDescription");
            this.btnSupersivorPasswordCreate.AccessibleName = resources.GetString("btnSupersivorPasswordCreate.AccessibleName");
            this.btnSupersivorPasswordCreate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSupersivorPasswordCreate.Anchor")));
            this.btnSupersivorPasswordCreate.AutoResizeWithText = true;
            this.btnSupersivorPasswordCreate.BackColor = Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.btnSupersivorPasswordCreate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSupersivorPasswordCreate.BackgroundImage")));
            this.btnSupersivorPasswordCreate.ButtonIcon = null;
            this.btnSupersivorPasswordCreate.DisableTextColor = Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.btnSupersivorPasswordCreate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSupersivorPasswordCreate.Dock")));
            this.btnSupersivorPasswordCreate.Enabled = ((bool)(resources.GetObject("btnSupersivorPasswordCreate.Enabled")));
            this.btnSupersivorPasswordCreate.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSupersivorPasswordCreate.FlatStyle")));
            this.btnSupersivorPasswordCreate.Font = ((System.Drawing.Font)(resources.GetObject("btnSupersivorPasswordCreate.Font")));
            this.btnSupersivorPasswordCreate.ForeColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnSupersivorPasswordCreate.Image = ((System.Drawing.Image)(resources.GetObject("btnSupersivorPasswordCreate.Image")));
            this.btnSupersivorPasswordCreate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSupersivorPasswordCreate.ImageAlign")));
            this.btnSupersivorPasswordCreate.ImageIndex = ((int)(resources.GetObject("btnSupersivorPasswordCreate.ImageIndex")));
            this.btnSupersivorPasswordCreate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSupersivorPasswordCreate.ImeMode")));
            this.btnSupersivorPasswordCreate.Location = ((System.Drawing.Point)(resources.GetObject("btnSupersivorPasswordCreate.Location")));
            this.btnSupersivorPasswordCreate.Name = "btnSupersivorPasswordCreate";
            this.btnSupersivorPasswordCreate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSupersivorPasswordCreate.RightToLeft")));
            this.btnSupersivorPasswordCreate.Size = ((System.Drawing.Size)(resources.GetObject("btnSupersivorPasswordCreate.Size")));
            this.btnSupersivorPasswordCreate.TabIndex = ((int)(resources.GetObject("btnSupersivorPasswordCreate.TabIndex")));
            this.btnSupersivorPasswordCreate.Text = resources.GetString("btnSupersivorPasswordCreate.Text");
            this.btnSupersivorPasswordCreate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSupersivorPasswordCreate.TextAlign")));
            this.btnSupersivorPasswordCreate.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnSupersivorPasswordCreate.Visible = ((bool)(resources.GetObject("btnSupersivorPasswordCreate.Visible")));
            this.btnSupersivorPasswordCreate.Click += new System.EventHandler(this.btnSupersivorPasswordCreate_Click);
            // 
            // btnSupervisorPasswordRemove
            // 
            this.btnSupervisorPasswordRemove.AccessibleDescription = resources.GetString("btnSupervisorPasswordRemove.AccessibleDescription");
            this.btnSupervisorPasswordRemove.AccessibleName = resources.GetString("btnSupervisorPasswordRemove.AccessibleName");
            this.btnSupervisorPasswordRemove.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSupervisorPasswordRemove.Anchor")));
            this.btnSupervisorPasswordRemove.AutoResizeWithText = true;
            this.btnSupervisorPasswordRemove.BackColor = Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.btnSupervisorPasswordRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSupervisorPasswordRemove.BackgroundImage")));
            this.btnSupervisorPasswordRemove.ButtonIcon = null;
            this.btnSupervisorPasswordRemove.DisableTextColor = Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.btnSupervisorPasswordRemove.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSupervisorPasswordRemove.Dock")));
            this.btnSupervisorPasswordRemove.Enabled = ((bool)(resources.GetObject("btnSupervisorPasswordRemove.Enabled")));
            this.btnSupervisorPasswordRemove.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSupervisorPasswordRemove.FlatStyle")));
            this.btnSupervisorPasswordRemove.Font = ((System.Drawing.Font)(resources.GetObject("btnSupervisorPasswordRemove.Font")));
            this.btnSupervisorPasswordRemove.ForeColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnSupervisorPasswordRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnSupervisorPasswordRemove.Image")));
            this.btnSupervisorPasswordRemove.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSupervisorPasswordRemove.ImageAlign")));
            this.btnSupervisorPasswordRemove.ImageIndex = ((int)(resources.GetObject("btnSupervisorPasswordRemove.ImageIndex")));
            this.btnSupervisorPasswordRemove.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSupervisorPasswordRemove.ImeMode")));
            this.btnSupervisorPasswordRemove.Location = ((System.Drawing.Point)(resources.GetObject("btnSupervisorPasswordRemove.Location")));
            this.btnSupervisorPasswordRemove.Name = "btnSupervisorPasswordRemove";
            this.btnSupervisorPasswordRemove.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSupervisorPasswordRemove.RightToLeft")));
            this.btnSupervisorPasswordRemove.Size = ((System.Drawing.Size)(resources.GetObject("btnSupervisorPasswordRemove.Size")));
            this.btnSupervisorPasswordRemove.TabIndex = ((int)(resources.GetObject("btnSupervisorPasswordRemove.TabIndex")));
            this.btnSupervisorPasswordRemove.Text = resources.GetString("btnSupervisorPasswordRemove.Text");
            this.btnSupervisorPasswordRemove.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSupervisorPasswordRemove.TextAlign")));
            this.btnSupervisorPasswordRemove.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnSupervisorPasswordRemove.Visible = ((bool)(resources.GetObject("btnSupervisorPasswordRemove.Visible")));
            this.btnSupervisorPasswordRemove.Click += new System.EventHandler(this.btnSupervisorPasswordRemove_Click);
            // 
            // btnUserPasswordCreate
            // 
            this.btnUserPasswordCreate.AccessibleDescription = resources.GetString("btnUserPasswordCreate.AccessibleDescription");
            this.btnUserPasswordCreate.AccessibleName = resources.GetString("btnUserPasswordCreate.AccessibleName");
            this.btnUserPasswordCreate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnUserPasswordCreate.Anchor")));
            this.btnUserPasswordCreate.AutoResizeWithText = true;
            this.btnUserPasswordCreate.BackColor = Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.btnUserPasswordCreate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUserPasswordCreate.BackgroundImage")));
            this.btnUserPasswordCreate.ButtonIcon = null;
            this.btnUserPasswordCreate.DisableTextColor = Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.btnUserPasswordCreate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnUserPasswordCreate.Dock")));
            this.btnUserPasswordCreate.Enabled = ((bool)(resources.GetObject("btnUserPasswordCreate.Enabled")));
            this.btnUserPasswordCreate.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnUserPasswordCreate.FlatStyle")));
            this.btnUserPasswordCreate.Font = ((System.Drawing.Font)(resources.GetObject("btnUserPasswordCreate.Font")));
            this.btnUserPasswordCreate.ForeColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnUserPasswordCreate.Image = ((System.Drawing.Image)(resources.GetObject("btnUserPasswordCreate.Image")));
            this.btnUserPasswordCreate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnUserPasswordCreate.ImageAlign")));
            this.btnUserPasswordCreate.ImageIndex = ((int)(resources.GetObject("btnUserPasswordCreate.ImageIndex")));
            this.btnUserPasswordCreate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnUserPasswordCreate.ImeMode")));
            this.btnUserPasswordCreate.Location = ((System.Drawing.Point)(resources.GetObject("btnUserPasswordCreate.Location")));
            this.btnUserPasswordCreate.Name = "btnUserPasswordCreate";
            this.btnUserPasswordCreate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnUserPasswordCreate.RightToLeft")));
            this.btnUserPasswordCreate.Size = ((System.Drawing.Size)(resources.GetObject("btnUserPasswordCreate.Size")));
            this.btnUserPasswordCreate.TabIndex = ((int)(resources.GetObject("btnUserPasswordCreate.TabIndex")));
            this.btnUserPasswordCreate.Text = resources.GetString("btnUserPasswordCreate.Text");
            this.btnUserPasswordCreate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnUserPasswordCreate.TextAlign")));
            this.btnUserPasswordCreate.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnUserPasswordCreate.Visible = ((bool)(resources.GetObject("btnUserPasswordCreate.Visible")));
            this.btnUserPasswordCreate.Click += new System.EventHandler(this.btnUserPasswordCreate_Click);
            // 
            // btnUserPasswordRemove
            // 
            this.btnUserPasswordRemove.AccessibleDescription = resources.GetString("btnUserPasswordRemove.AccessibleDescription");
            this.btnUserPasswordRemove.AccessibleName = resources.GetString("btnUserPasswordRemove.AccessibleName");
            this.btnUserPasswordRemove.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnUserPasswordRemove.Anchor")));
            this.btnUserPasswordRemove.AutoResizeWithText = true;
            this.btnUserPasswordRemove.BackColor = Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.btnUserPasswordRemove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUserPasswordRemove.BackgroundImage")));
            this.btnUserPasswordRemove.ButtonIcon = null;
            this.btnUserPasswordRemove.DisableTextColor = Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(229)))), ((int)(((byte)(241)))));
            this.btnUserPasswordRemove.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnUserPasswordRemove.Dock")));
            this.btnUserPasswordRemove.Enabled = ((bool)(resources.GetObject("btnUserPasswordRemove.Enabled")));
            this.btnUserPasswordRemove.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnUserPasswordRemove.FlatStyle")));
            this.btnUserPasswordRemove.Font = ((System.Drawing.Font)(resources.GetObject("btnUserPasswordRemove.Font")));
            this.btnUserPasswordRemove.ForeColor = Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnUserPasswordRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnUserPasswordRemove.Image")));
            this.btnUserPasswordRemove.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnUserPasswordRemove.ImageAlign")));
            this.btnUserPasswordRemove.ImageIndex = ((int)(resources.GetObject("btnUserPasswordRemove.ImageIndex")));
            this.btnUserPasswordRemove.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnUserPasswordRemove.ImeMode")));
            this.btnUserPasswordRemove.Location = ((System.Drawing.Point)(resources.GetObject("btnUserPasswordRemove.Location")));
            this.btnUserPasswordRemove.Name = "btnUserPasswordRemove";
            this.btnUserPasswordRemove.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnUserPasswordRemove.RightToLeft")));
            this.btnUserPasswordRemove.Size = ((System.Drawing.Size)(resources.GetObject("btnUserPasswordRemove.Size")));
            this.btnUserPasswordRemove.TabIndex = ((int)(resources.GetObject("btnUserPasswordRemove.TabIndex")));
            this.btnUserPasswordRemove.Text = resources.GetString("btnUserPasswordRemove.Text");
            this.btnUserPasswordRemove.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnUserPasswordRemove.TextAlign")));
            this.btnUserPasswordRemove.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btnUserPasswordRemove.Visible = ((bool)(resources.GetObject("btnUserPasswordRemove.Visible")));
            this.btnUserPasswordRemove.Click += new System.EventHandler(this.btnUserPasswordRemove_Click);
            // 
            // tipBackground
            // 
            this.tipBackground.AccessibleDescription = resources.GetString("tipBackground.AccessibleDescription");
            this.tipBackground.AccessibleName = resources.GetString("tipBackground.AccessibleName");
            this.tipBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tipBackground.Anchor")));
            this.tipBackground.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tipBackground.BackgroundImage")));
            this.tipBackground.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tipBackground.Dock")));
            this.tipBackground.Enabled = ((bool)(resources.GetObject("tipBackground.Enabled")));
            this.tipBackground.Font = ((System.Drawing.Font)(resources.GetObject("tipBackground.Font")));
            this.tipBackground.Image = ((System.Drawing.Image)(resources.GetObject("tipBackground.Image")));
            this.tipBackground.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tipBackground.ImeMode")));
            this.tipBackground.Location = ((System.Drawing.Point)(resources.GetObject("tipBackground.Location")));
            this.tipBackground.Name = "tipBackground";
            this.tipBackground.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tipBackground.RightToLeft")));
            this.tipBackground.Size = ((System.Drawing.Size)(resources.GetObject("tipBackground.Size")));
            this.tipBackground.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("tipBackground.SizeMode")));
            this.tipBackground.TabIndex = ((int)(resources.GetObject("tipBackground.TabIndex")));
            this.tipBackground.TabStop = false;
            this.tipBackground.Text = resources.GetString("tipBackground.Text");
            this.tipBackground.Visible = ((bool)(resources.GetObject("tipBackground.Visible")));
            // 
            // SecurityView
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.labelSupervisorPassword);
            this.Controls.Add(this.btnUserPasswordRemove);
            this.Controls.Add(this.btnUserPasswordCreate);
            this.Controls.Add(this.btnSupervisorPasswordRemove);
            this.Controls.Add(this.btnSupersivorPasswordCreate);
            this.Controls.Add(this.labelTip);
            this.Controls.Add(this.labelDescription1);
            this.Controls.Add(this.labelUserPassword);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.labelDescription2);
            this.Controls.Add(this.tipBackground);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "SecurityView";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);
        }

        //
        // Summary:
        // Show password create dialog hall
        //
        // Returns:
        // If the dialog is confirmed, return the password. Otherwise, return null.
        public String ShowCreatePasswordFlow()
        {
            // Any result other than OK, including cancel, returns null. Callers must therefore
            // treat null as an abandoned flow, not as an empty password.
            CreatePasswordDialog passwordDialog = new CreatePasswordDialog();
            if (passwordDialog.ShowDialog(this) == DialogResult.OK)
                return passwordDialog.Password;
            else
                return null;
        }

        // Summary:
        // Show password change dialog hall
        //
        // Returns:
        // If the dialog is confirmed, return the old and the new password. Otherwise, return null.
        public String[] ShowChangePasswordFlow()
        {
            // The two-element array is allocated before the dialog opens but is returned only on
            // OK. Index 0 holds the old password and index 1 the new one; cancel yields null
            // rather than an array of nulls.
            String[] result = new string[2];            
            ChangePasswordDialog passwordDialog = new ChangePasswordDialog();
            if (passwordDialog.ShowDialog(this) == DialogResult.OK)
            {
                result[0] = passwordDialog.OldPassword;
                result[1] = passwordDialog.NewPassword;
                return result;
            }
            else
                return null;
        }
     

        // Summary:
        // Show ShowRemovePasswordFlow dialog hall
        //
        // Returns:
        // If the dialog is confirmed, return the password. Otherwise, return null.
        public String ShowRemovePasswordFlow()
        {
            // Same contract as ShowCreatePasswordFlow: the entered password on OK, null otherwise,
            // with this control as the dialog's owner.
            RemovePasswordDialog passwordDialog = new RemovePasswordDialog();
            if (passwordDialog.ShowDialog(this) == DialogResult.OK)
                return passwordDialog.Password;
            else
                return null;
        }

        //
        // Summary:
        // Show retry message box when error occured..
        // Parameters:
        //   messageString:
        //     message that will be displayed.
        //
        //   titleString:
        //     title that will be displayed on message box.
        public bool ShowRetryMessage(string messageString, String titleString)
        {
            // Shows Retry/Cancel buttons with the Hand icon and returns true only for Retry.
            // Cancel, or closing the box any other way, returns false, so the caller should stop
            // retrying.
            eSettingsMessageBox message = new eSettingsMessageBox(this, messageString, titleString, MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand);
            if (message.ShowDialog() == DialogResult.Retry)
                return true;
            else
                return false;
        }

        //
        // Summary:
        // show eSettingsMessageBox
        // Parameters:
        //   messageString:
        //     message that will be displayed.
        //
        //   titleString:
        //     title that will be displayed on message box.
        public void ShowMessageBox(string messageString, String titleString)
        {
            // Informational variant with an OK button and no icon. The result is discarded, so the
            // call only blocks until the box is closed.
            eSettingsMessageBox message = new eSettingsMessageBox(this, messageString, titleString, MessageBoxButtons.OK, MessageBoxIcon.None);
            message.ShowDialog();            
        }

        // Summary:
        // show eSettingsMessageBox
        // Parameters:
        //   messageString:
        //     message that will be displayed.
        //
        //   titleString:
        //     title that will be displayed on message box.
        public void ShowErrorMessage(string messageString, String titleString)
        {
            // Differs from ShowMessageBox only in using the Hand icon.
            eSettingsMessageBox message = new eSettingsMessageBox(this, messageString, titleString, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            message.ShowDialog();
        }

        //
        // Summary:
        // get control reference
        public Control ControlObject
        {
            get
            {
                // Returns the control itself, letting callers that hold only the view interface
                // place it in a container.
                return this;
            }
        }
      
        //
        // Summary:
        // Get or set if the supervisor password has been setted
        public Boolean SupervisorPasswdExist
        {
            get
            {
                // No separate field backs this flag: the supervisor remove button's Enabled state
                // is the stored value. Anything else that enables or disables that button
                // therefore changes what this getter reports.
                return btnSupervisorPasswordRemove.Enabled;
            }

            set
            {
                // One flag drives both buttons, so the user password cannot be created until a
                // supervisor password exists. For example, setting false disables supervisor
                // remove and user create, captions the supervisor button Create, and shows the tip
                // with its background.
                btnSupervisorPasswordRemove.Enabled = value;
                btnUserPasswordCreate.Enabled = value;
         
                // change the label
                btnSupersivorPasswordCreate.Text = value ? SecurityViewStringsResources.Change : SecurityViewStringsResources.Create;
                // The button was just set to value, so this test is equivalent to !value. The tip
                // label and its picture box are always shown and hidden together.
                if (!btnSupervisorPasswordRemove.Enabled)
                {
                    labelTip.Visible = true;
                    tipBackground.Visible = true;
                }
                else
                {
                    labelTip.Visible = false;
                    tipBackground.Visible = false;
                }
            }
        }

        //
        // Summary:
        // Get or set if the user password has been setted
        public Boolean UserPasswordExist
        {
            get
            {
                return this.userPasswordSetted;
            }

            set
            {
                // Unlike the supervisor flag, this one is kept in a field, and it governs only the
                // user remove button and the user caption. Whether the user create button is
                // enabled stays under SupervisorPasswdExist, so set that flag as well when
                // refreshing state.
                this.userPasswordSetted = value;
                btnUserPasswordRemove.Enabled = value;

                // change the label
                btnUserPasswordCreate.Text = value ? SecurityViewStringsResources.Change : SecurityViewStringsResources.Create;
            }
        }

        //
        // Summary:
        // To solve btnCreateChangeSecurity clicked event
        // Parameters:
        //   sender:
        //     sender
        //
        //   e:
        //     event argument.
        private void btnSupersivorPasswordCreate_Click(object sender, EventArgs e)
        {
            // Raises CreateChangeClicked with the supervisor level; nothing happens when no
            // handler is attached.
            if (createChangeClicked != null)
                createChangeClicked(this, UserLevel.Supervisor);
        }

        // Summary:
        // To solve btnRemoveSecurityPassword clicked event
        // Parameters:
        //   sender:
        //     sender
        //
        //   e:
        //     event argument.
        private void btnSupervisorPasswordRemove_Click(object sender, EventArgs e)
        {
            // Raises RemoveClicked with the supervisor level; nothing happens when no handler is
            // attached.
            if (removeClicked != null)
                removeClicked(this, UserLevel.Supervisor);
        }

        // Summary:
        // To solve btnCreateChangeUser clicked event
        // Parameters:
        //   sender:
        //     sender
        //
        //   e:
        //     event argument.
        private void btnUserPasswordCreate_Click(object sender, EventArgs e)
        {
            // Raises CreateChangeClicked with the user level, through the same event as the
            // supervisor create button.
            if (createChangeClicked != null)
                createChangeClicked(this, UserLevel.User);
        }

        // Summary:
        // To solve btnRemoveUserPassword clicked event
        // Parameters:
        //   sender:
        //     sender
        //
        //   e:
        //     event argument.
        private void btnUserPasswordRemove_Click(object sender, EventArgs e)
        {
            // Raises RemoveClicked with the user level; the remove handler must branch on this
            // argument to know which password is meant.
            if (removeClicked != null)
                removeClicked(this, UserLevel.User);
        }
    }
}
