/*
 * Finds plug-ins registered under a local-machine registry key, turns each into a PluginExt kept
 * sorted by Order, loads their assemblies on demand, and keeps each widget's per-user location and
 * enabled state in the current-user hive. The constructor works out a grid spacing from the
 * primary screen and preloads the entries. LoadPluginDllFromRegistry then creates the instances,
 * leaving eNet until last. ReadWidgetStateFromHKCURegistry restores saved state and hands widgets
 * with no saved location to InitDefaulPosition, which avoids the slots recorded in conflictArray;
 * SaveWidgetStateToRegistry writes state back. Most failures are logged through log4net rather
 * than thrown.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Timers;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Drawing;

using Microsoft.Win32;
using Alririo.Empowering.Framework.Interface;
using Alririo.Empowering.Framework.Shared;

//add ref to log4net assembly
using log4net;
using log4net.Config;

namespace Alririo.Empowering.Framework.Host
{
    /// <summary>
    /// Holds the plug-in list, the active-widget list and the layout state, all shared by the
    /// loading, widget-state and placement methods below.
    /// </summary>
    public class PluginHost
    {
        #region PRIVATE CLASS Position

        /// <summary>
        /// One occupied slot of the widget grid: X holds the column (1 or 2) and Y the row, which
        /// is what Comparison reads.
        /// </summary>
        internal class Position
        {
            /// <summary>
            /// Column in X and row in Y, as passed to the constructor.
            /// </summary>
            public Point DefPosition
            {
                get
                {
                    return this.position;
                }
                set
                {
                    this.position = value;
                }
            }

            private Point position = Point.Empty;
            private int column;
            private int row;

            /// <summary>
            /// The point is built as (col, row), so callers must pass the column first.
            /// </summary>
            public Position(int col, int row)
            {
                this.column = col;
                this.row = row;
                this.position = new Point(this.column, this.row);
            }
        }

        #endregion

        #region DELEGATE

        /// <summary>
        /// LoadAppHandler is wired to the private InitPluginInstance in the constructor, so outside
        /// code can load a single plug-in through it.
        /// </summary>
        public delegate void LoadAppDelegate(PluginExt pex);
        /// <summary>
        /// Wired to ReadWidgetState; the argument is passed by ref, but that method only sets its
        /// properties.
        /// </summary>
        public delegate void ReadAppStateDelegate(ref PluginExt pex);

        public LoadAppDelegate LoadAppHandler;
        public ReadAppStateDelegate ReadAppStateHandler;

        #endregion

        /// <summary>
        /// Kept in lower case because it is matched against lower-cased registry names with
        /// IndexOf.
        /// </summary>
        private const string eNet = "enet";
        private static readonly log4net.ILog ETFlogger = log4net.LogManager.GetLogger("PluginHostLogger");
        /// <summary>
        /// Framework root key; SaveWidgetStateToRegistry and InitDefaulPosition append "Plugins" to
        /// it, which gives the same path as PLUGINRK.
        /// </summary>
        private readonly string ETFRK = @"Software\Alririo\Empowering Technology 2.5\Framework";
        /// <summary>
        /// Read from the local-machine hive for plug-in registration, and from the current-user
        /// hive for per-user widget location and state.
        /// </summary>
        private readonly string PLUGINRK = @"Software\Alririo\Empowering Technology 2.5\Framework\Plugins";
        /// <summary>
        /// Guards only the reads of the collection references in Plugins and ActiveWidgets.
        /// </summary>
        private object lockobject = new object();
        /// <summary>
        /// Kept in ascending Order by Sort; FindPluginExt and FindPluginExtByFolder return the
        /// first match in this order.
        /// </summary>
        private Collection<PluginExt> plugins;
        /// <summary>
        /// Gets every plug-in whose stored WidgetState is "Enable" each time a widget-state reader
        /// runs for it.
        /// </summary>
        private Collection<PluginExt> activeWidgets;
        /// <summary>
        /// Grid slots already taken, gathered from saved locations and from default placements, so
        /// that InitDefaulPosition does not put two widgets on one slot.
        /// </summary>
        private Collection<Position> conflictArray;
        /// <summary>
        /// Set only when a registered entry named exactly "ePresentation" passes every check in
        /// PreloadPluginIcons.
        /// </summary>
        private bool isePresentationInstalled;
        /// <summary>
        /// Scratch timestamps reused by InitPluginInstance for its timing log lines.
        /// </summary>
        private DateTime start;
        private DateTime end;

        //the position of the first plugin on screen (0,0) is the left corner up 
        private int xOffset = -1;
        private int yOffset = -1;
        /// <summary>
        /// Added to the row spacing: yOffset is a sixth of the screen height plus this value.
        /// </summary>
        private int offset = 15;
        /// <summary>
        /// Origin of the current placement column: 0 for column 1, and xOffset + 380 (X) and
        /// yOffset (Y) for column 2.
        /// </summary>
        private int BaseX;
        private int BaseY;
        /// <summary>
        /// Column currently being filled by InitDefaulPosition, either 1 or 2.
        /// </summary>
        private int colNum = 1;
        /// <summary>
        /// Height reserved for a widget when checking whether a row still fits on screen.
        /// </summary>
        private int maxHeight = 140;

        /// <summary>
        /// Configures logging, then creates the collections before PreloadPluginIcons fills
        /// plugins.
        /// </summary>
        public PluginHost()
        {
            XmlConfigurator.Configure(new FileInfo("ETFConfig.xml"));
            this.plugins = new Collection<PluginExt>();
            this.activeWidgets = new Collection<PluginExt>();
            this.conflictArray = new Collection<Position>();

            LoadAppHandler = InitPluginInstance;
            ReadAppStateHandler = ReadWidgetState;

            Size screenSize = Screen.PrimaryScreen.Bounds.Size;
            // For a 1920×1080 primary screen this gives xOffset = 128 and yOffset = 1080/6 + 15 =
            // 195, the steps used both to place widgets and to recognize saved grid locations.
            this.xOffset = screenSize.Width / 15;
            this.yOffset = screenSize.Height / 6 + this.offset;

            PreloadPluginIcons();
        }

        /// <summary>
        /// Read Only. Read the plugin from a thread safe way
        /// </summary>
        public Collection<PluginExt> Plugins
        {
            // Returns the live collection itself, not a copy, so callers that add to it change the
            // host's list.
            get
            {
                Collection<PluginExt> buffer;

                lock (this.lockobject)
                {
                    buffer = plugins;
                }

                return buffer;
            }
        }

        /// <summary>
        /// Like Plugins, returns the live list, which the widget-state readers append to.
        /// </summary>
        public Collection<PluginExt> ActiveWidgets
        {
            get
            {
                Collection<PluginExt> buffer;

                lock (lockobject)
                {
                    buffer = activeWidgets;
                }

                return buffer;
            }
        }

        public bool IsePresentationInstalled
        {
            get
            {
                return this.isePresentationInstalled;
            }
        }

        #region Plugins
        /// <summary>
        /// Builds one PluginExt per usable registered plug-in, with no assembly loaded yet. It
        /// skips any entry that has no AssemblyName or Class, no assembly file, or no icon, and
        /// inserts each new entry in Order position as it goes.
        /// </summary>
        public void PreloadPluginIcons()
        {
            try
            {
                // A missing key is created and the method returns, leaving the list empty.
                RegistryKey pluginsKey = Registry.LocalMachine.OpenSubKey(PLUGINRK, false);

                if (pluginsKey == null)
                {
                    pluginsKey = Registry.LocalMachine.CreateSubKey(PLUGINRK);
                    return;
                }

                string[] pluginNames = pluginsKey.GetSubKeyNames();

                int idx = 0;

                foreach (string keyName in pluginNames)
                {
                    // Mono's registry gives key names back in lower case; the plug-in's folder
                    // keeps the name as registered.
                    string pluginRegName = keyName;
                    // Every folder under the base directory is checked and none breaks the loop,
                    // so if several match without regard to case, the last one gives the name.
                    foreach (string folder in Directory.GetDirectories(AppDomain.CurrentDomain.BaseDirectory))
                    {
                        if (string.Compare(Path.GetFileName(folder), keyName, true) == 0)
                        {
                            pluginRegName = Path.GetFileName(folder);
                        }
                    }
                    RegistryKey pluginKey = pluginsKey.OpenSubKey(pluginRegName, false);
                    if (pluginKey == null)
                    {
                        continue;
                    }
                    //Read AssemblyName from the registry
                    object assemblyName = pluginKey.GetValue("AssemblyName");
                    //Read Class from the registry
                    object className = pluginKey.GetValue("Class");

                    // Both values must be present and non-empty; otherwise the entry is logged and
                    // skipped.
                    if (assemblyName==null || assemblyName.ToString()=="" || className==null || className.ToString()=="")
                    {
                        ETFlogger.InfoFormat("Invalid AssemblyName or Class value in {0} registry", pluginRegName);
                        pluginKey.Close();
                        continue;
                    }

                    // The assembly is expected in a folder named after the plug-in, under the
                    // application base directory.
                    string assemblyPath = string.Format(@"{0}\{1}\{2}",
                    AppDomain.CurrentDomain.BaseDirectory,
                    pluginRegName,
                    assemblyName.ToString());

                    if(!File.Exists(assemblyPath))
                    {
                        ETFlogger.InfoFormat("Cannot find {0}", assemblyPath);
                        pluginKey.Close();
                        continue;
                    }

                    //load by ETF main UI icon file
                    Image appIcon = null;
                    bool foundIcon = false;
                    // An icon file named in the registry is preferred when it exists; otherwise
                    // the icon built into the host is used.
                    object appIconFile = pluginKey.GetValue("AppIcon", null);
                    if (appIconFile != null && appIconFile.ToString() != string.Empty && File.Exists(appIconFile.ToString()))
                    {
                        appIcon = new Bitmap(appIconFile.ToString());
                        foundIcon = true;
                    }

                    //load by embeded resource in ETF main UI
                    if (!foundIcon)
                    {
                        // Returns null for any name GetIcon does not list, and the entry is then
                        // dropped.
                        appIcon = GetIcon(pluginRegName);
                    }

                    if (appIcon == null)
                    {
                        ETFlogger.InfoFormat("Cannot get {0} AppIcon", pluginRegName);
                        pluginKey.Close();
                        continue;
                    }

                    if (pluginRegName == "ePresentation")
                    {
                        isePresentationInstalled = true;
                    }

                    PluginExt pex = new PluginExt();
                    pex.PluginRegName = pluginRegName;
                    pex.AppIcon = appIcon;
                    pex.AssemblyName = assemblyName.ToString();
                    pex.ClassName = className.ToString();
                    pex.AssemblyPath = assemblyPath;

                    // Convert.ToInt32 throws on a non-numeric ID or Order, and the outer catch
                    // then ends the scan, so later registry entries are not read.
                    object tmpID = pluginKey.GetValue("ID", null);
                    if (tmpID != null && tmpID.ToString() != string.Empty)
                    {
                        pex.ID = Convert.ToInt32(tmpID);
                    }

                    // With no Order value the ID is the sort key; for example ID 4 without Order
                    // sorts as 4.
                    object tmpOrder = pluginKey.GetValue("Order", null);
                    if (tmpOrder != null && tmpOrder.ToString() != string.Empty)
                    {
                        pex.Order = Convert.ToInt32(tmpOrder);
                    }
                    else
                    {
                        pex.Order = pex.ID;
                    }

                    // The new entry goes at index idx, the end of the list, because idx counts
                    // only the entries added so far.
                    Plugins.Add(pex);
                    // One insertion step moves the new entry down past any entry with a larger
                    // Order, so the list stays sorted after each add.
                    Sort(idx);
                    idx++;

                    pluginKey.Close();
                }

                pluginsKey.Close();
            }
            catch (Exception e)
            {
                // Any exception here ends the whole scan; only the entries already added remain.
                ETFlogger.InfoFormat("{0}{1}", e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Case-sensitive map from a registration name to an icon built into the host; "eNet" gives
        /// the eNm resource.
        /// </summary>
        public Image GetIcon(string name)
        {
            switch (name)
            {
                case "eAcoustics":
                    return Properties.Resources.eAcoustics;
                case "eDataSecurity":
                    return Properties.Resources.eDataSecurity;
                case "eLock":
                    return Properties.Resources.eLock;
                case "eNet":
                    return Properties.Resources.eNm;
                case "ePerformance":
                    return Properties.Resources.ePerformance;
                case "ePower":
                    return Properties.Resources.ePower;
                case "ePresentation":
                    return Properties.Resources.ePresentation;
                case "eRecovery":
                    return Properties.Resources.eRecovery;
                case "eSettings":
                    return Properties.Resources.eSettings;
                case "Sample1":
                    return Properties.Resources.Sample1;
                case "Sample2":
                    return Properties.Resources.Sample2;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Restores one plug-in's saved widget location and enabled state from the current-user
        /// hive, creating the key if it is missing. A missing location marks the plug-in for
        /// default placement. A missing state gets a default that depends on machine type, is
        /// written back, and is then read back.
        /// </summary>
        public void ReadWidgetState(ref PluginExt pex)
        {
            try
            {
                string pluginRegName = pex.PluginRegName;

                RegistryKey pluginKey = Registry.CurrentUser.OpenSubKey(string.Format(@"{0}\{1}", PLUGINRK, pluginRegName), true);

                if (pluginKey == null)
                {
                    pluginKey = Registry.CurrentUser.CreateSubKey(string.Format(@"{0}\{1}", PLUGINRK, pluginRegName));
                }

                object widgetLocationX = pluginKey.GetValue("WidgetX", null);
                object widgetLocationY = pluginKey.GetValue("WidgetY", null);

                Point location = Point.Empty;
                // Both coordinates must be present; if either is missing, InitDefaulPosition
                // places the widget later.
                if (widgetLocationX == null || widgetLocationX.ToString().Equals(string.Empty)
                    || widgetLocationY == null || widgetLocationY.ToString().Equals(string.Empty))
                {
                    //Compute the Default Position
                    pex.RequireDefaultPos = true;
                }
                else
                {
                    location = new Point(Convert.ToInt32(widgetLocationX),
                       Convert.ToInt32(widgetLocationY));

                    int cornerX = -1;
                    int cornerY = -1;

                    // A point on the column-1 diagonal has X and Y both multiples of the spacing;
                    // for example (256, 390) with spacing 128×195 is row 2. Column 2 is shifted
                    // right by 380, so (636, 390) gives (636 − 380)/128 = row 2.
                    if (location.X % xOffset == 0 && location.Y % yOffset == 0)
                    {
                        cornerX = location.X / xOffset;
                        cornerY = 1;
                    }
                    //380 = 320(widget width) + 60(space between widgets) / 1
                    else if ((location.X - 380) % xOffset == 0 && location.Y % yOffset == 0)
                    {
                        cornerX = (location.X - 380) / xOffset;
                        cornerY = 2;
                    }

                    // A location matching neither pattern is kept as it is, but is not recorded as
                    // a taken slot.
                    if (cornerX != -1 && cornerY != -1)
                    {
                        // cornerY holds the column and cornerX the row, so the column is passed
                        // first as Position expects.
                        Position pos = new Position(cornerY, cornerX);
                        this.conflictArray.Add(pos);
                        pex.DefaultPosition = new Point(cornerY, cornerX);
                    }

                    pex.WidgetLocation = location;
                }

                object state = pluginKey.GetValue("WidgetState", null);

                if (state == null || state.ToString().Equals(string.Empty))
                {
                    // The default is written to the registry so the read below, and later
                    // sessions, see it. NB enables eNet, ePower and ePerformance; DT enables
                    // eAcoustics and ePerformance; any other machine type disables everything.
                    switch (Common.MachineType)
                    {
                        case "NB":
                            //enet ,Power,performance (if support)
                            if (pluginRegName == "eNet"
                                || pluginRegName == "ePower"
                                || pluginRegName == "ePerformance")
                            {
                                pluginKey.SetValue("WidgetState", PluginExt.WidgetState.Enable.ToString());
                            }
                            else
                            {
                                pluginKey.SetValue("WidgetState", PluginExt.WidgetState.Disable.ToString());
                            }
                            break;
                        case "DT":
                            //acoustics , performance
                            if (pluginRegName == "eAcoustics" || pluginRegName == "ePerformance")
                            {
                                pluginKey.SetValue("WidgetState", PluginExt.WidgetState.Enable.ToString());
                            }
                            else
                            {
                                pluginKey.SetValue("WidgetState", PluginExt.WidgetState.Disable.ToString());
                            }
                            break;
                        default:
                            pluginKey.SetValue("WidgetState", PluginExt.WidgetState.Disable.ToString());
                            break;
                    }
                }

                // Only the exact strings "Enable" and "Disable" are recognized; anything else, or
                // a non-string value, counts as disabled.
                string widgetState = pluginKey.GetValue("WidgetState") as string;

                if (widgetState != null)
                {
                    switch (widgetState)
                    {
                        case "Enable":
                            pex.WidgetEnabled = PluginExt.WidgetState.Enable;
                            activeWidgets.Add(pex);
                            break;
                        case "Disable":
                            pex.WidgetEnabled = PluginExt.WidgetState.Disable;
                            break;
                        default:
                            pex.WidgetEnabled = PluginExt.WidgetState.Disable;
                            break;
                    }
                }
                else
                {
                    pex.WidgetEnabled = PluginExt.WidgetState.Disable;
                }

                ETFlogger.Info(string.Format("[{0}]: Widget Location=[{1}]. Widget State=[{2}]", pex.AppName, pex.WidgetLocation, pex.WidgetEnabled));
            }
            catch (Exception e)
            {
                ETFlogger.InfoFormat("{0}{1}", e.Message, e.StackTrace);
            }
        }

        /// <summary>
        /// Creates the plug-in instances in list order, skipping entries already finished and
        /// logging each failure without stopping. Any entry whose name contains "enet" is deferred
        /// until all others are done. An entry is marked finished only when an instance was
        /// attached.
        /// </summary>
        public void LoadPluginDllFromRegistry()
        {
            if (this.plugins != null && this.plugins.Count > 0)
            {
                bool isPowerPluginExist = false;
                foreach (PluginExt pex in this.Plugins)
                {
                    // Matching ignores case and accepts any name containing "enet", so every such
                    // entry is left out of this loop.
                    if (pex.PluginRegName.ToLower().IndexOf(eNet) >= 0)
                    {
                        isPowerPluginExist = true;
                        continue;
                    }

                    try
                    {
                        if (pex.InitFinish)
                        {
                            continue;
                        }

                        InitPluginInstance(pex);

                        // InitPluginInstance returns without attaching when the class is not an
                        // IPlugin, so the entry stays unfinished and is tried again on the next
                        // call.
                        if (pex.IPluginInst == null )
                        {
                            continue;
                        }

                        pex.InitFinish = true;
                    }
                    catch (Exception e)
                    {
                        ETFlogger.Info(string.Format("Exception occurs while loading {0}", pex.PluginRegName));
                        ETFlogger.Info(string.Format("{0}{1}", e.Message, e.StackTrace));
                        continue;
                    }
                }

                if (isPowerPluginExist)
                {
                    // Only the first entry whose name contains "eNet" is loaded here; any other
                    // deferred matches stay unloaded.
                    PluginExt enetPex = FindPluginExtByFolder("eNet");
                    try
                    {
                        if (enetPex != null && !enetPex.InitFinish)
                        {
                            InitPluginInstance(enetPex);

                            if (enetPex.IPluginInst != null)
                            {
                                enetPex.InitFinish = true;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        ETFlogger.Info(string.Format("Exception occurs while loading {0}", enetPex.PluginRegName));
                        ETFlogger.Info(string.Format("{0}{1}", e.Message, e.StackTrace));
                    }
                }
            }
        }

        /// <summary>
        /// Init Plugin and load assembly by plugin path
        /// </summary>
        /// <param name="pex">PluginExt object instance</param>
        private void InitPluginInstance(PluginExt pex)
        {
            // Loads the assembly from the path found while preloading, creates the class named in
            // the registry and attaches it to pex. A class that cannot be found makes
            // CreateInstance throw, which is left to the caller.
            if (pex == null)
                return;

            start = DateTime.Now;

            // Assembly.LoadFrom loads from the full path found while preloading. Mono takes the
            // plug-in's folder, where its own assemblies are found, from '/' separators only.
            Assembly pluginAssembly = Assembly.LoadFrom(pex.AssemblyPath.Replace('\\', Path.DirectorySeparatorChar));

            end = DateTime.Now;
            // The ticks figure is the full elapsed time; the milliseconds figure subtracts only
            // the millisecond-of-second parts of the two times.
            ETFlogger.InfoFormat("Loading {0} took {1}/{2} ticks/milliseconds", pex.AssemblyName, end.Ticks - start.Ticks, end.Millisecond - start.Millisecond);

            start = DateTime.Now;

            // GetType returns null when the registered Class is not found in the assembly.
            Type pluginClazz = pluginAssembly.GetType(pex.ClassName);
            Alririo.Empowering.Framework.Interface.IPlugin pluginInstance = Activator.CreateInstance(pluginClazz) as Alririo.Empowering.Framework.Interface.IPlugin;

            end = DateTime.Now;
            ETFlogger.InfoFormat("Create {0} instance took {1}/{2} ticks/milliseconds", pex.PluginRegName, end.Ticks - start.Ticks, end.Millisecond - start.Millisecond);

            // A type that does not implement IPlugin gives null through the 'as' cast and is only
            // logged.
            if (pluginInstance == null)
            {
                ETFlogger.InfoFormat("Failed to create {0} instance", pex.PluginRegName);
                return;
            }

            // Callers check pex.IPluginInst after this call to decide whether loading finished.
            pex.Attach(pluginInstance);
            ETFlogger.Info(string.Format("Succeed to load {0}", pex.PluginRegName));
        }

        /// <summary>
        /// Runs the same location and state restore as ReadWidgetState for every plug-in whose
        /// AppFeatures include Widget, catching errors for each plug-in separately. It then fills
        /// in default positions. Nothing at all runs when the list is empty.
        /// </summary>
        public void ReadWidgetStateFromHKCURegistry()
        {
            if (this.plugins.Count > 0)
            {
                foreach (PluginExt pex in Plugins)
                {
                    try
                    {
                        RegistryKey pluginKey = Registry.CurrentUser.OpenSubKey(string.Format(@"{0}\{1}", PLUGINRK, pex.PluginRegName), true);

                        if (pluginKey == null)
                        {
                            pluginKey = Registry.CurrentUser.CreateSubKey(string.Format(@"{0}\{1}", PLUGINRK, pex.PluginRegName));
                        }

                        // Entries with null AppFeatures or without the Widget feature are skipped,
                        // though their current-user key is still created.
                        if (pex.AppFeatures != null && pex.AppFeatures.Contains(AppFeature.Widget))
                        {
                            object widgetLocationX = pluginKey.GetValue("WidgetX", null);
                            object widgetLocationY = pluginKey.GetValue("WidgetY", null);

                            Point location = Point.Empty;
                            if (widgetLocationX == null || widgetLocationX.ToString().Equals(string.Empty)
                                || widgetLocationY == null || widgetLocationY.ToString().Equals(string.Empty))
                            {
                                //Compute the Default Position
                                pex.RequireDefaultPos = true;
                            }
                            else
                            {
                                location = new Point(Convert.ToInt32(widgetLocationX),
                                   Convert.ToInt32(widgetLocationY));

                                int cornerX = -1;
                                int cornerY = -1;

                                // Same grid recognition as in ReadWidgetState: a point on the
                                // column-1 diagonal gives row X/xOffset, and a point shifted right
                                // by 380 gives column 2.
                                if (location.X % xOffset == 0 && location.Y % yOffset == 0)
                                {
                                    cornerX = location.X / xOffset;
                                    cornerY = 1;
                                }
                                //380 = 320(widget width) + 60(space between widgets) / 1
                                else if ((location.X - 380) % xOffset == 0 && location.Y % yOffset == 0)
                                {
                                    cornerX = (location.X - 380) / xOffset;
                                    cornerY = 2;
                                }

                                if (cornerX != -1 && cornerY != -1)
                                {
                                    Position pos = new Position(cornerY, cornerX);
                                    this.conflictArray.Add(pos);
                                    pex.DefaultPosition = new Point(cornerY, cornerX);
                                }

                                pex.WidgetLocation = location;
                            }

                            object state = pluginKey.GetValue("WidgetState", null);

                            //for import setting, there is no widgetstate value, so check machine type and set its value
                            if (state == null || state.ToString().Equals(string.Empty))
                            {
                                switch (Common.MachineType)
                                {
                                    case "NB":
                                        //enet ,Power,performance (if support)
                                        if (pex.PluginRegName == "eNet"
                                            || pex.PluginRegName == "ePower"
                                            || pex.PluginRegName == "ePerformance")
                                        {
                                            pluginKey.SetValue("WidgetState", PluginExt.WidgetState.Enable.ToString());
                                        }
                                        else
                                        {
                                            pluginKey.SetValue("WidgetState", PluginExt.WidgetState.Disable.ToString());
                                        }
                                        break;
                                    case "DT":
                                        //acoustics , performance
                                        if (pex.PluginRegName == "eAcoustics" || pex.PluginRegName == "ePerformance")
                                        {
                                            pluginKey.SetValue("WidgetState", PluginExt.WidgetState.Enable.ToString());
                                        }
                                        else
                                        {
                                            pluginKey.SetValue("WidgetState", PluginExt.WidgetState.Disable.ToString());
                                        }
                                        break;
                                    default:
                                        pluginKey.SetValue("WidgetState", PluginExt.WidgetState.Disable.ToString());
                                        break;
                                }
                            }

                            // Reads back the value that may have just been written, so the default
                            // and a stored value go through the same switch.
                            string widgetState = pluginKey.GetValue("WidgetState") as string;

                            if (widgetState != null)
                            {
                                switch (widgetState)
                                {
                                    case "Enable":
                                        pex.WidgetEnabled = PluginExt.WidgetState.Enable;
                                        activeWidgets.Add(pex);
                                        break;
                                    case "Disable":
                                        pex.WidgetEnabled = PluginExt.WidgetState.Disable;
                                        break;
                                    default:
                                        pex.WidgetEnabled = PluginExt.WidgetState.Disable;
                                        break;
                                }
                            }
                            else
                            {
                                pex.WidgetEnabled = PluginExt.WidgetState.Disable;
                            }

                            ETFlogger.Info(string.Format("[{0}]: Widget Location=[{1}]. Widget State=[{2}]", pex.AppName, pex.WidgetLocation, pex.WidgetEnabled));
                        }
                    }
                    catch (Exception e)
                    {
                        ETFlogger.Info(string.Format("{0}{1}", e.Message, e.StackTrace));
                    }
                }

                //set default pos for widget doesn't have location
                InitDefaulPosition();
            }
        }

        /// <summary>
        /// Gives a location to each plug-in marked RequireDefaultPos, in list order, and saves it
        /// to the current-user hive. Widgets step diagonally down and right, one spacing per row,
        /// in column 1 and then column 2, skipping any slot already in conflictArray.
        /// </summary>
        public void InitDefaulPosition()
        {
            int count = NumberOfHaveDefPosPlugins();
            // With fewer than three widgets already placed, filling starts in column 1 at row 2,
            // since row 1 is kept for eNet Management. With three or more it starts in column 2,
            // row 1.
            int h = (count >= 3) ? 1 : 2;

            BaseX = (count >= 3) ? xOffset + 380 : 0;
            BaseY = (count >= 3) ? yOffset : 0;
            colNum = (count >= 3) ? 2 : 1;
            
            Point location = Point.Empty;
            
            foreach (PluginExt pex in this.Plugins)
            {
                if (pex.RequireDefaultPos.Equals(true))
                {

                    // This widget always goes to (xOffset, yOffset), the row-1 slot of column 1,
                    // and is not added to conflictArray.
                    if (pex.AppName.Equals("Alririo eNet Management"))
                    {
                        location = new Point(this.xOffset, this.yOffset);
                    }
                    else
                    {
                        while (true)
                        {
                            // An occupied row is skipped by moving one row down without taking a
                            // slot.
                            if (Comparison(h))
                            {
                                h++;
                                continue;
                            }

                            // A row is accepted if it is not row 5 and the widget's bottom still
                            // fits on screen. For example, with a 1080-pixel screen in column 1,
                            // row 4 ends at 780 + 140 = 920, which fits, and row 5 is always
                            // refused.
                            if (h != 5 && (this.BaseY + this.yOffset * h + this.maxHeight) <= Screen.PrimaryScreen.Bounds.Height)
                            {
                                break;
                            }

                            // Once in column 2, the current row is accepted even if it runs past
                            // row 5 or off the bottom of the screen.
                            if (colNum == 2)
                            {
                                break;
                            }

                            // Column 1 is full, so filling restarts at row 1 of column 2.
                            BaseX = xOffset + 380;
                            BaseY = yOffset;
                            colNum = 2;
                            h = 1;
                        }

                        // For example, with spacing 128×195, column 1 row 2 gives (256, 390) and
                        // column 2 row 1 gives (508 + 128, 195 + 195) = (636, 390).
                        location = new Point(this.BaseX + this.xOffset * h, this.BaseY + this.yOffset * h);
                        // Records the slot under the row counter used here, which for column 2 is
                        // one less than the row the readers recover from the saved X.
                        Position pos = new Position(this.colNum, h);
                        this.conflictArray.Add(pos);

                        // The next widget starts looking one row further down in the same column.
                        h++;
                    }

                    pex.WidgetLocation = location;

                    // Same key as PLUGINRK under the current-user hive; if it does not exist, the
                    // location stays in memory only.
                    RegistryKey pluginKey = Registry.CurrentUser.OpenSubKey(string.Format(@"{0}\{1}\{2}", ETFRK, "Plugins", pex.PluginRegName), true);
                    if (pluginKey != null)
                    {
                        pluginKey.SetValue("WidgetX", location.X);
                        pluginKey.SetValue("WidgetY", location.Y);
                        pluginKey.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when a recorded slot in the current column matches index. Column-2 slots
        /// recovered from saved coordinates hold (X − 380)/xOffset, and a widget placed at row h in
        /// column 2 has X = 380 + xOffset × (h + 1), so column 2 compares against index + 1.
        /// </summary>
        private bool Comparison(int index)
        {

            if (this.conflictArray.Count > 0)
            {
                foreach (Position position in this.conflictArray)
                {

                    // Slots in the other column never block a row.
                    if (this.colNum == position.DefPosition.X)
                    {
                        switch (this.colNum)
                        {
                            case 1:
                                if (index == position.DefPosition.Y)
                                {
                                    return true;
                                }

                                break;
                            case 2:
                                if ((index + 1) == position.DefPosition.Y)
                                {
                                    return true;
                                }

                                break;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Writes the in-memory location and enabled state of each Widget plug-in back to the
        /// current-user hive. State is stored as the enum name, which is the "Enable"/"Disable"
        /// text the readers parse. Nothing is saved when the Plugins key is missing.
        /// </summary>
        public void SaveWidgetStateToRegistry()
        {
            try
            {
                RegistryKey plugins = Registry.CurrentUser.OpenSubKey(string.Format(@"{0}\Plugins", ETFRK), true);

                if (plugins != null)
                {
                    foreach (PluginExt pex in this.Plugins)
                    {
                        if (pex.AppFeatures != null && pex.AppFeatures.Contains(AppFeature.Widget))
                        {
                            try
                            {
                                RegistryKey pluginKey = plugins.OpenSubKey(pex.PluginRegName, true);

                                if (pluginKey == null)
                                {
                                    pluginKey = plugins.CreateSubKey(pex.PluginRegName);
                                }

                                object widgetLocationX = pluginKey.GetValue("WidgetX", null);
                                object widgetLocationY = pluginKey.GetValue("WidgetY", null);
                                
                                // Values are overwritten only when both coordinates already exist,
                                // so a key just created here gets no location or state.
                                if (widgetLocationX != null && widgetLocationY != null)
                                {
                                    pluginKey.SetValue("WidgetX", pex.WidgetLocation.X);
                                    pluginKey.SetValue("WidgetY", pex.WidgetLocation.Y);
                                    pluginKey.SetValue("WidgetState", pex.WidgetEnabled.ToString());
                                    ETFlogger.Info(string.Format("[{0}]: Widget Location=[{1}]. Widget State=[{2}]", pex.AppName,pex.WidgetLocation, pex.WidgetEnabled));
                                }

                                pluginKey.Close();
                            }
                            catch (Exception e)
                            {
                                ETFlogger.InfoFormat("{0}{1}", e.Message, e.StackTrace);
                            }
                        }
                    }

                    plugins.Close();
                }
            }
            catch( Exception e )
            {
                ETFlogger.Info( string.Format( "{0}{1}", e.Message, e.StackTrace ) );
            }
        }

        #region Common

        /// <summary>
        /// Flags the first entry whose name contains pluginName, ignoring case; nothing happens
        /// when there is no match.
        /// </summary>
        private void SetError(string pluginName)
        {
            PluginExt pex = FindPluginExtByFolder(pluginName);            

            if (pex != null)
            {
                pex.LoadErr = true;
            }
        }
        /// <summary>
        /// Applies Order overrides from the ini file beside the executable, then re-sorts the whole
        /// list by Order. The sort runs even when the file is missing or empty.
        /// </summary>
        public void ReadPluginOrder()
        {
            // The file must sit in the startup folder under exactly this name.
            string iniFilePath = Application.StartupPath + "\\Configuration File.ini";
            FileInfo iniInfo = new FileInfo(iniFilePath);

            if (iniInfo.Exists && iniInfo.Length != 0)
            {
                using (StreamReader reader = iniInfo.OpenText())
                {
                    string s = "";
                    //Read row by row
                    while ((s = reader.ReadLine()) != null)
                    {
                        try
                        {
                            //# : comment, the other is plugin id and order
                            if (s.Substring(0, 1) == "#")
                                continue;

                            // A line has the form id|...|order: the ID comes before the first bar
                            // and the order after the last bar. For example, "3|eLock|7" sets ID 3
                            // to order 7.
                            int order = int.Parse(s.Substring(s.LastIndexOf("|") + 1));
                            int id = int.Parse(s.Substring(0, s.IndexOf("|")));

                            PluginExt pex = FindPluginExt(id);
                            // An order of 0 or an unknown ID is ignored. A blank line, a line with
                            // no bar or a non-number throws and is silently skipped.
                            if (pex != null && order != 0)
                            {
                                pex.Order = order;
                            }
                        }
                        catch
                        {
                        }
                    }
                    reader.Close();
                }
            }

            //Sort plugin by Order value
            for (int i=0; i<plugins.Count; i++ )
            {
                // Calling Sort for each index in turn gives a full insertion sort, because the
                // entries before index i are already in order.
                Sort(i);
            }
        }

        /// <summary>
        /// One insertion step: moves the entry at currentIndex toward the front past every entry
        /// with a larger Order. Entries before currentIndex must already be sorted. Equal orders
        /// are not swapped, so ties keep their relative order. For example, orders [1,3,5,2] with
        /// index 3 become [1,2,3,5].
        /// </summary>
        public void Sort(int currentIndex)
        {
            PluginExt tmp = null;
            for (int j = currentIndex; j > 0; j--)
            {
                if (plugins[j].Order < plugins[j - 1].Order)
                {
                    tmp = plugins[j - 1];
                    plugins[j - 1] = plugins[j];
                    plugins[j] = tmp;
                }
            }
        }

        /// <summary>
        /// Counts Widget plug-ins other than eNet and ePresentation that already have a saved
        /// location, which decides the starting column in InitDefaulPosition. It also adds the
        /// recognized grid slots of these plug-ins to conflictArray.
        /// </summary>
        private int NumberOfHaveDefPosPlugins()
        {
            int width = 0;
            foreach(PluginExt pex in this.plugins)
            {
                if (pex.AppFeatures != null && pex.AppFeatures.Contains(AppFeature.Widget) && 
                    pex.PluginRegName != "eNet" &&
                    pex.PluginRegName != "ePresentation" &&
                    !pex.RequireDefaultPos)
                {      
                    width += 1;

                    // Only locations recognized as grid slots have a DefaultPosition set; other
                    // saved locations count toward the total but take no slot.
                    if (pex.DefaultPosition != Point.Empty)
                    {
                        Position p = new Position(pex.DefaultPosition.X,pex.DefaultPosition.Y);
                        if (!this.conflictArray.Contains(p))
                        {
                            this.conflictArray.Add(p);
                        }
                    }
                }
            }

            return width;
        }

        /// <summary>
        /// Returns the first entry in list order with this ID, or null if there is none.
        /// </summary>
        public PluginExt FindPluginExt(int id)
        {
            foreach (PluginExt pex in plugins)
            {
                if (pex.ID == id)
                {
                    return pex;
                }
            }
            return null;
        }

        public PluginExt FindPluginExtByFolder(string FolderName)
        {
            foreach( PluginExt pex in plugins )
            {
                // Matches any name containing FolderName, ignoring case, so "eNet" also matches
                // longer names that contain it.
                if (pex.PluginRegName.ToLower().IndexOf(FolderName.ToLower()) >= 0)
                {
                    return pex;
                }
            }
            return null;
        }

        /// <summary>
        /// Number of count of loaded plug-ins(IPlugin object instance count)
        /// </summary>
        /// <returns>number of loaded plugins</returns>
        public int NumberOfLoadedlugins()
        {
            // Counts every entry in the list, whether or not its instance was created, so the
            // result equals plugins.Count.
            int retIPluginCount = 0;
            foreach (PluginExt pex in plugins)
            {
                retIPluginCount++;
            }
            return retIPluginCount;
        }

        /// <summary>
        /// Counts entries whose Launched flag is set.
        /// </summary>
        public int NumberOfLaunchedPlugins()
        {
            int count = 0;
            foreach (PluginExt pex in plugins)
            {
                if (pex.Launched)
                {
                    count++;
                }
            }
            return count;
        }
        #endregion

        /// <summary>
        /// Creates plug-ins from test assemblies in the startup folder and appends them unsorted,
        /// without reading the registry. Load or creation errors are not caught here.
        /// </summary>
        public void LoadPluginFromFolder()
        {
            string path = Application.StartupPath;
            string[] filenames = Directory.GetFiles(path, @"Alririo.Empowering.Test.Plugin*.dll");
            foreach (string filename in filenames)
            {
                // Takes the text between the last backslash and ".dll"; for example
                // "C:\App\Alririo.Empowering.Test.Plugin1.dll" gives
                // "Alririo.Empowering.Test.Plugin1".
                string dllName = filename.Substring(filename.LastIndexOf(@"\") + 1, filename.IndexOf(@".dll") - filename.LastIndexOf(@"\") - 1);
                // Loading by simple name resolves the assembly through the application's normal
                // probing, which includes the startup folder.
                Assembly asm = Assembly.Load(dllName);
                Type[] types = asm.GetTypes();

                foreach( Type t in types )
                {
                    // GetInterface looks the interface up by its full name and returns it only
                    // when the type implements it, so only IPlugin types are instantiated.
                    if (t.GetInterface(typeof(Alririo.Empowering.Framework.Interface.IPlugin).ToString()) ==
                        typeof(Alririo.Empowering.Framework.Interface.IPlugin))
                    {
                        // create in iPluin instance
                        Alririo.Empowering.Framework.Interface.IPlugin pluginInstance = Activator.CreateInstance(t) as Alririo.Empowering.Framework.Interface.IPlugin;
                        // Each entry is wrapped around an instance that already exists, unlike the
                        // registry path, which loads later.
                        PluginExt pex = new PluginExt(pluginInstance);
                        plugins.Add(pex);
                    }
                }
            }
        }

        #endregion
    }
}
