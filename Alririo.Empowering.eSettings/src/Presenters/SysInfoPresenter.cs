/*
 * Fills a paged system-information view with label/value rows that describe the hardware reported
 * by an IComputer model. Every page load follows the same sequence: the view is cleared, one page
 * loader adds rows through AddData, then ShowData displays them. Loaders check the model's ready
 * flags before they read a collection, so data that is not ready yet is left out rather than shown
 * as blank rows. The pageState field records the page on screen, so that change notifications from
 * the model redraw only the page they affect. enterPage turns every device watcher off and then
 * lets the page being loaded turn its own watcher back on, so only the devices on screen are
 * watched. The presenter also handles asset tag editing and opening the network connections
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Drawing;
using log4net;

using Alririo.Empowering.eSettings.Interfaces;
using Alririo.Empowering.eSettings.Interfaces.SysInfo;
using Alririo.Empowering.eSettings.Devices;
using Alririo.Empowering.eSettings.Model.Interfaces;
using Alririo.Empowering.eSettings.Model.Interfaces.Computer;
using Alririo.Empowering.eSettings.Model.Providers.WMIDefinitions;
using Alririo.Empowering.eSettings.Presenter.Resources;

namespace Alririo.Empowering.eSettings.Presenters
{
    /// <summary>
    /// Represents a presenter for the sysinfo view
    /// </summary>
    public class SysInfoPresenter : eSettings.Interfaces.SysInfo.ISysInfoPresenter
    {
        /// <summary>
        /// One static logger shared by every instance; the presenter logs its load steps at Info
        /// level and its exceptions at Error level.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger("SysInfoPresenter");

        #region page states
        /// <summary>
        /// Specifies the states this Presenter can have
        /// </summary>
        private SysInfoPages pageState = SysInfoPages.Summary;
        #endregion

        /// <summary>
        /// Holds the assinged sysinfo view for this presenter
        /// </summary>
        private ISysInfoView sysInfoView = null;

        /// <summary>
        /// Holds the computer object that describes the system 
        /// we are currently running on
        /// </summary>
        private IComputer computer = null;

        /// <summary>
        /// Additional information displayed read from the INI
        /// </summary>
        private AdditionalInfo additionalInfo = new AdditionalInfo();

        /// <summary>
        /// Placeholder for a font used to display data
        /// </summary>
        private Font normalDataItem = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Point);

        /// <summary>
        /// Bold variant of the data font. It is used for the numbered device heading rows on the
        /// video and audio pages, and for extra INI items whose Bold value is greater than zero.
        /// </summary>
        private Font boldDataItem = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Point);

        /// <summary>
        /// The declared order runs from Bytes to TB, matching the order in which getUnitString
        /// divides by 1024. Each enum name is also printed as the unit label, so renaming a member
        /// changes the displayed text.
        /// </summary>
        public enum UnitMultiplier
        {
            Bytes = 0,
            KB,
            MB,
            GB,
            TB,
            /// <summary>
            /// BestFit never matches any unit check in getUnitString. With BestFit, the conversion
            /// keeps dividing until the value drops below 1024, or until the TB check is reached.
            /// </summary>
            BestFit
        }

        /// <summary>
        /// sysInfoView is dereferenced straight away and must not be null. computer may be null; in
        /// that case the view events are still wired, but no model events are bound and nothing is
        /// loaded.
        /// </summary>
        public SysInfoPresenter(ISysInfoView sysInfoView, IComputer computer)
        {
            this.sysInfoView = sysInfoView;
            this.computer = computer;

			// Check for visibility status change
            this.sysInfoView.VisibleChanged += new EventHandler(sysInfoView_VisibleChanged);
                

            // Page switches, asset tag requests and connection folder requests all arrive from the
            // view as events; the view never calls the presenter directly.
            this.sysInfoView.OnSwitchPage += new eSettings.Interfaces.SysInfo.SwitchPageEvent(sysInfoView_OnSwitchPage);
            this.sysInfoView.SetAssetTag += new  SetAssetTagHandler(OnAssetTagSetRequest);
            this.sysInfoView.OnViewConnections += new ViewConnectionsHandler(OnViewConnectionsRequest);
            
            // Bind to the updated event handler
            if(computer != null)
            {
                // Subscribing before the first load means model updates that arrive during or
                // after that load trigger a partial redraw through computer_OnUpdate.
                this.computer.OnUpdate += new UpdateEventHandler(computer_OnUpdate);

                // Don't allow writes on LITE
                if (this.computer.Features.IsLite || this.computer.IsNb == false)
                {
                    // Editing is disabled for lite feature sets and for any machine whose IsNb is
                    // false, so only non-lite notebooks can reach the edit path. The two flags are
                    // tested before EnableAssetTagEditAlways, so they take precedence over it.
                    this.sysInfoView.AssetTagEnable = false;
                }
                else if (this.computer.Features.EnableAssetTagEditAlways)
                {
                    // Applies only to notebooks that are not lite, because the earlier branch
                    // already caught every other case.
                    this.sysInfoView.AssetTagEditEnabledAlways = true;
                }
                // Ok, load the content
                loadInformationPage();
            }
        }

        #region ISysInfoView_Event_Handlers
        /// <summary>
        /// Handles the event from ISysInfoView to launch Windows Connections folder browser
        /// </summary>
        public void OnViewConnectionsRequest()
        {
            // Starts Rundll32 with the Control_RunDLL entry of shell32.dll and the ncpa.cpl
            // applet, which opens the Windows network connections folder. The presenter does not
            // wait for the process or check its exit code.
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            process.StartInfo.FileName = "Rundll32.exe";
            process.StartInfo.Arguments = "shell32.dll,Control_RunDLL ncpa.cpl";
            try
            {
                process.Start();
            }
            catch (Exception ex)
            {
                // A failure to start the process is only logged; the user gets no message in the
                // view.
                logger.ErrorFormat(ex.Message);
            }
        }

        /// <summary>
        /// Handles the event from ISysInfoView to update the asset tag
        /// </summary>
        public void OnAssetTagSetRequest()
        {   
            
            // The view asks the user for a new tag; a null or empty result means no change is
            // wanted.
            string newAssetTag = sysInfoView.EditAssetTag();
            
            // A null or empty answer ends the request silently, and the BIOS is not written.
            if ((null != newAssetTag) && ("" != newAssetTag))
            {
                // Validation happens before any write, so a tag with a disallowed character never
                // reaches the BIOS.
                bool isValid = isAssetTagStringValid(newAssetTag);
                if (isValid)
                {
                    try
                    {
                        // The tag is written to the BIOS, then read back and shown. This way the
                        // view displays the value the BIOS actually holds, not the text that was
                        // typed.
                        computer.Bios.AssetTag = newAssetTag;
                        sysInfoView.AssetTag = computer.Bios.AssetTag;
                    }
                    catch (Exception e)
                    {
                        // On a failed write or read-back, the view keeps its previous tag and the
                        // error is only logged.
                        logger.ErrorFormat("Exception occurs when setting asset tag. Message: {0}\n{1}", e.Message, e.StackTrace);
                    }
                }
                else
                {
                    // Shows the invalid-character message. If the user chooses to retry, the
                    // method calls itself to prompt again. Each retry adds one call level until
                    // the user enters a valid tag or cancels.
                    if (sysInfoView.ShowRetryMessage(SecurityPresenterResources.PasswordInvalidChar, SysInfoStringsResources.EditAssetTag))
                    {
                       
                        OnAssetTagSetRequest();
                    }
                }
            }
            
        }
        #endregion ISysInfoView_Event_Handlers

        /// <summary>
        /// Process before set asset tag in computer BIOS.
        /// </summary>
        /// <param name="assettag">String, string for one key.</param>
        /// <returns>True for valid; False for invalid.</returns>
        private bool isAssetTagStringValid(string assettag)
        {
            Regex patternRegex;

            // Allowed characters are ASCII letters, digits and - = [ ] . , ; / and backslash. The
            // + makes one match cover the longest contiguous run of those characters.
            patternRegex = new Regex("[0-9a-zA-Z\\-=\\[\\].,;/\\\\]+");

            if (null != assettag)
            {
                Match patternMatch;
                patternMatch = patternRegex.Match(assettag);

                // Only the first run of allowed characters is matched. Its length equals the whole
                // string's length only when every character is allowed. For example, "AB-12"
                // matches all 5 characters and passes. "AB 12" matches only "AB", so 2 is not 5
                // and the tag is rejected.
                if (patternMatch.ToString().Length != assettag.Length)
                {
                    return false;
                }
            }

            // A null tag is reported as valid. An empty tag also passes, because the failed match
            // yields "" with length 0; the caller filters out both cases first.
            return true;
        }

        /// <summary>
        /// Loads the selected information page
        /// </summary>
        private void loadInformationPage()
        {
            
            logger.Info("Loading data");
            // Without a model nothing can be loaded. Even with a model, nothing is drawn until
            // HasComputerData is among its ready flags; a later model update or visibility change
            // triggers the load again.
            if (computer == null)
                return;
            // We can only show data, IF we have processor data
            if (computer.ReadyFlags.Contains(IsReady.HasComputerData))
            {
                logger.Info("Computer data");
                // Do we have the visual shown?
                if (sysInfoView.Visible)
                {
                    // Clear it
                    sysInfoView.ClearData();

                    // Load the correct page information
                    enterPage(pageState);  
                    // Show the data
                    sysInfoView.ShowData();

                    // The asset tag is read only on notebooks, and only after the page rows have
                    // been shown, so a slow or failing BIOS read does not hold back the page.
                    if (computer.IsNb)
                    {
                        try
                        {
                            sysInfoView.AssetTag = computer.Bios.AssetTag;
                        }
                        catch (SEHException)
                        {
                            // An SEHException from the BIOS read is logged and replaced with an
                            // empty tag, so the page still loads.
                            logger.Error("Got SEHException... ");
                            sysInfoView.AssetTag = "";
                        }
                    }
                }
                else
                {
                    // While hidden, the view is left as it is; the next VisibleChanged event calls
                    // this method again and performs the load.
                    logger.Info("SysInfoView is not visible");
                }
            }
        }

        #region Event_Handlers

        /// <summary>
        /// Handles the event when the object model gets updates
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void computer_OnUpdate(object sender, UpdateEventArgs e)
        {
            // Runs on whatever thread raised the model's OnUpdate event, because .NET events call
            // their handlers synchronously on the raising thread.
            logger.Info(string.Format("On update called with parameter {0}", e.Updated.ToString()));
            // Sets the UI culture of this thread to the neutral parent of its current culture, so
            // resource lookups use that parent. For example, a current culture of en-US gives en.
            // A neutral current culture has the invariant culture as its parent, whose name is
            // empty.
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Thread.CurrentThread.CurrentCulture.Parent.Name);
            // Each notification refreshes only when the page it affects is on screen, and only
            // that page is reloaded. A page that is not showing picks up the change the next time
            // it is entered.
            switch (e.Updated)
            {
                // Full reload of the current page. loadInformationPage clears and shows the view
                // itself when the view is visible; the outer ClearData and ShowData also run when
                // it is hidden.
                case UpdatedItem.HardWareInfo:
                    logger.Info("Updating view");
                    // Clear it
                    sysInfoView.ClearData();
                    loadInformationPage();
                    sysInfoView.ShowData();
                    logger.Info("View updated");
                    break;

                // The model number appears only on the summary page, as its product name, so the
                // other pages ignore this update.
                case UpdatedItem.ModelNumberUpdate:
                    if (pageState == SysInfoPages.Summary)
                    {
                        sysInfoView.ClearData();
                        loadSummaryData();
                        sysInfoView.ShowData();
                    }
                    break;
                // Network adapters are listed on both the network page and the summary page, so
                // either page is redrawn.
                case UpdatedItem.NetworkUpdated:
                     if (pageState == SysInfoPages.NetworkPage)
                     {
                         sysInfoView.ClearData();
                         logger.Info("calling load network from onupdate handler, network updated");
                         loadNetworkData();
                         sysInfoView.ShowData();
                     }
                     else if (pageState == SysInfoPages.Summary)
                     {
                         // On the summary page the Bluetooth list is refreshed first, so that the
                         // Bluetooth rows reloaded just after it are current.
                         computer.BTDevices.UpdateBluetoothInformation();
                         sysInfoView.ClearData();
                         loadSummaryData();
                         sysInfoView.ShowData();
                     }
                    break;
                // Modems also appear on both the network page and the summary page, so the
                // handling mirrors the network case without the Bluetooth refresh.
                case UpdatedItem.ModemUpdated:
                    if (pageState == SysInfoPages.NetworkPage)
                    {
                        sysInfoView.ClearData();
                        logger.Info("calling load network from onupdate handler, modem updated");
                        loadNetworkData();
                        sysInfoView.ShowData();
                    }
                    else if (pageState == SysInfoPages.Summary)
                    {
                        sysInfoView.ClearData();
                        loadSummaryData();
                        sysInfoView.ShowData();
                    }
                    break;
                
                // Video and audio changes redraw only their own detail pages; the summary rows for
                // these devices update on the next full load.
                case UpdatedItem.VideoUpdated:
                    if (pageState == SysInfoPages.VideoPage)
                    {
                        sysInfoView.ClearData();
                        loadVideoData();
                        sysInfoView.ShowData();
                    }
                    break;
                case UpdatedItem.AudioUpdated:
                    if (pageState == SysInfoPages.AudioPage)
                    {
                        sysInfoView.ClearData();
                        loadAudioData();
                        sysInfoView.ShowData();
                    }
                    break;
                // Processor and PCI device updates cause no redraw from this handler.
                case UpdatedItem.PCDeviceUpdated:
                    break;
                case UpdatedItem.CPUInfoUpdated:
                    break;
                default:
                    break;
            }

        }
        #endregion Event_Handlers

        #region SummaryPageHandler
        /// <summary>
        /// Loads the data for the display
        /// </summary>
        private void loadSummaryData()
        {
            // Builds the summary page from independent blocks, each gated by its own ready flag,
            // so the page fills in progressively as the model becomes ready. Numbered keys restart
            // at 1 within each block.
            logger.Info("Loading summary information");
            #region Computer data
            string key;
            string value;

            // The core rows (product, OS, processor, chipset, network, modems, memory and video
            // memory) appear only once all seven of these flags are set. If any one is missing,
            // the whole group is left out.
            if ((computer.ReadyFlags.Contains(IsReady.HasMBData)) &&
                (computer.ReadyFlags.Contains(IsReady.HasSMBIOSManufactureData)) &&
                (computer.ReadyFlags.Contains(IsReady.HasProcessorData)) &&
                computer.ReadyFlags.Contains(IsReady.HasVideoInfo) &&
                computer.ReadyFlags.Contains(IsReady.HasBiosData) &&
                computer.ReadyFlags.Contains(IsReady.HasNetworkInfo) &&
                computer.ReadyFlags.Contains(IsReady.HasModemInfo))
            {
                sysInfoView.AddData(SysInfoStringsResources.ProductName, computer.Motherboard.Model, normalDataItem);
                // Media Center and Tablet PC machines get a fixed edition string in place of the
                // name reported by the OS object.
                if (computer.IsMediaCenter)
                {
                    value = "Microsoft Windows XP Media Center Edition";
                }
                else if (computer.IsTabletPC)
                {
                    value = "Microsoft Windows XP Tablet PC Edition";
                }
                else
                {
                    value = computer.OS.Name;
                }
                sysInfoView.AddData(SysInfoStringsResources.OperatingSystem, value, normalDataItem);
                sysInfoView.AddData(SysInfoStringsResources.Processor, computer.Processor.BrandName, normalDataItem);
                // The chipset row is shown only on machines that are not notebooks. Chipset.Name
                // is preferred unless it equals "Unknown"; the SMBIOS chipset name is the
                // fallback. If both are empty, no row is added.
                if(!computer.IsNb)
                {
                    value = string.Empty;
                    if (computer.Chipset.Name != "Unknown") value = computer.Chipset.Name;
                    else if (computer.Smbios.ChipsetName != string.Empty) value = computer.Smbios.ChipsetName;

                    if (value != string.Empty) sysInfoView.AddData(SysInfoStringsResources.Chipset, value, normalDataItem);
                }

                if ((null != computer.NetworkDevices) && ( computer.NetworkDevices.Count > 0 ))
                {
                    // The counter advances only for adapters marked Valid, so labels stay
                    // contiguous. For example, valid, invalid and valid adapters produce "Network
                    // 1" and "Network 2".
                    int numRower = 1;
                        foreach (INetwork organ in computer.NetworkDevices)
                        {
                            if(organ.Valid == true)
                            {
                                key = string.Format("{0} {1}", SysInfoStringsResources.Network, numRower.ToString());
                                value = organ.Name;
                                sysInfoView.AddData(key, value, normalDataItem);
                                numRower += 1;
                            }
                            
                        }
                }
                if ((null != computer.Modems) && (computer.Modems.Count > 0))
                {
                    int numRower = 1;
                    foreach (IModem organ in computer.Modems)
                    {
                        key = string.Format("{0} {1}", SysInfoStringsResources.ModemCard, numRower.ToString());
                        value = organ.Name;
                        sysInfoView.AddData(key, value, normalDataItem);
                        numRower += 1;
                    }
                }
                
                // Installed memory is formatted with MB as the largest unit, so 4 GB is shown as
                // "4096 MB", not "4 GB".
                value = getUnitString(computer.Smbios.PhysMemArrays.InstalledSize, UnitMultiplier.MB);
                sysInfoView.AddData(SysInfoStringsResources.SystemMemory, value, normalDataItem);

                // Video memory comes from the first video device only, and is left out when that
                // device reports a size of 0.
                if ((null != computer.VideoDevices) && (computer.VideoDevices.Count > 0) && (computer.VideoDevices[0].Size != 0))
                {
                    value = getUnitString(computer.VideoDevices[0].Size, UnitMultiplier.MB);
                    sysInfoView.AddData(SysInfoStringsResources.VideoMemory, value, normalDataItem);
                }
            }

            if (computer.ReadyFlags.Contains(IsReady.DriveHDDInfo))
            {
                key = SysInfoStringsResources.HardDrive;
                // "None" is shown only when the drive list is empty. If drives exist but are all
                // excluded as USB or 1394, no hard drive row appears at all.
                if (computer.HDDDrives.Count == 0)
                    sysInfoView.AddData(key, SysInfoStringsResources.None, normalDataItem);
                else
                {
                    int numRower = 1;
                    string getSize = null;
                    foreach (IDrive organ in computer.HDDDrives)
                    {
                        // The interface name must equal "USB" or "1394" exactly to exclude a
                        // drive, unlike the optical drive block below, which excludes by
                        // substring.
                        if ( (organ.IFace != "USB") && (organ.IFace != "1394"))
                        {
                                getSize = getBestFitUnitString(organ.Size);
                                value = string.Format("{0},{1}", organ.Model, getSize);
                                key = string.Format("{0} {1}", SysInfoStringsResources.HardDrive, numRower.ToString());
                                sysInfoView.AddData(key, value, normalDataItem);
                                numRower += 1;
                        }
                    }
                }
            }
            if (computer.ReadyFlags.Contains(IsReady.DriveODDInfo))
            {
                key = SysInfoStringsResources.CDDVD;
                if (computer.ODDDrives.Count == 0)
                    sysInfoView.AddData(key, SysInfoStringsResources.None, normalDataItem);
                else
                {
                    int numRower = 1;
                    foreach (IDrive organ in computer.ODDDrives)
                    {
                        // Optical drives are excluded when their interface name contains USB, SBP2
                        // or 1394 anywhere in the string. The numbering counter advances only for
                        // drives that are kept.
                        if ((organ.IFace.IndexOf("USB") >= 0) || (organ.IFace.IndexOf("SBP2") >= 0) || (organ.IFace.IndexOf("1394") >= 0))
                        {
                            continue;
                        }
                        key = string.Format("{0} {1}", SysInfoStringsResources.CDDVD, numRower.ToString());
                        sysInfoView.AddData(key, organ.Model, normalDataItem);
                        numRower += 1;
                    }
                }
            }
            // Bluetooth devices are listed only when at least one exists; no "None" row is added.
            if (computer.ReadyFlags.Contains(IsReady.HasBTData))
            {
                if (computer.BTDevices.Count > 0)
                {
                    int numRower = 1;
                    foreach (IBluetooth organ in computer.BTDevices)
                    {
                        key = string.Format("{0} {1}", SysInfoStringsResources.Blutooth, numRower.ToString());
                        sysInfoView.AddData(key, organ.Name, normalDataItem);
                        numRower += 1;
                    }
                }
            }
            if (computer.ReadyFlags.Contains(IsReady.DriveSerialInfo))
            {
                key = SysInfoStringsResources.SerialPort;
                // On machines that are not notebooks, the row appears only when serial ports are
                // present and always reads Enabled. On notebooks, it appears whenever a port
                // exists and shows its enabled state.
                if (!computer.IsNb)
                {
                    if (0 != computer.Serials.Count)
                    {
                        sysInfoView.AddData(key, SysInfoStringsResources.Enabled, normalDataItem);
                    }
                }
                else
                {
                    if (computer.Serials.SerialExists())
                    {
                        if (computer.Serials.SerialEnabled())
                        {
                            sysInfoView.AddData(key, SysInfoStringsResources.Enabled, normalDataItem);
                        }
                        else
                        {
                            sysInfoView.AddData(key, SysInfoStringsResources.Disabled, normalDataItem);
                        }
                    }
                }
            }
            // The infrared row follows the serial port pattern. On notebooks, its existence and
            // state are queried through the Serials object, not IRPorts.
            if (computer.ReadyFlags.Contains(IsReady.DriveSirInfo))
            {
                key = SysInfoStringsResources.Infrared;
                if (!computer.IsNb)
                {
                    if (0 != computer.IRPorts.Count)
                    {
                        sysInfoView.AddData(key, SysInfoStringsResources.Enabled, normalDataItem);
                    }

                }
                else
                {
                    if (computer.Serials.IRExists())
                    {
                        if (computer.Serials.IREnabled())
                        {
                            sysInfoView.AddData(key, SysInfoStringsResources.Enabled, normalDataItem);
                        }
                        else
                        {
                            sysInfoView.AddData(key, SysInfoStringsResources.Disabled, normalDataItem);
                        }
                    }

                }
            }
            // The parallel port row follows the same pattern as the serial port row.
            if (computer.ReadyFlags.Contains(IsReady.DriveParallelInfo))
            {
                key = SysInfoStringsResources.ParallelPort;
                if (!computer.IsNb)
                {
                    if (0 != computer.Parallels.Count)
                    {
                        sysInfoView.AddData(key, SysInfoStringsResources.Enabled, normalDataItem);
                    }
                }
                else
                {
                    if (computer.Parallels.ParallelExists())
                    {
                        if (computer.Parallels.ParallelEnabled())
                        {
                            sysInfoView.AddData(key, SysInfoStringsResources.Enabled, normalDataItem);
                        }
                        else
                        {
                            sysInfoView.AddData(key, SysInfoStringsResources.Disabled, normalDataItem);
                        }
                    }
                }
            }
            logger.Info("Going to load video summary information");
            if (computer.ReadyFlags.Contains(IsReady.HasVideoInfo))
            {
                key = SysInfoStringsResources.Video;
                // Turns the video watcher on while the summary is shown. enterPage turned every
                // watcher off before calling this loader.
                if (!computer.VideoDevices.WatcherEnable)
                    computer.VideoDevices.WatcherEnable = true;
                if (computer.VideoDevices.Count == 0)
                {
                    sysInfoView.AddData(key, SysInfoStringsResources.None, normalDataItem);
                    logger.Info("No video objects");
                }
                else
                {
                    logger.Info("Video objects present");
                    // Only the first video device is listed; the loop breaks after one row, so
                    // resetting the key has no effect on later rows.
                    foreach (IVideo organ in computer.VideoDevices)
                    {
                        sysInfoView.AddData(key, organ.Name, normalDataItem);
                        key = "";
                        break;  //now only show the first Video in Summary, refer to spec
                    }
                }
            }
            logger.Info("Video summary information loaded");

            if (computer.ReadyFlags.Contains(IsReady.HasAudioInfo))
            {
                key = SysInfoStringsResources.Audio;
                // Unlike video, every audio device is listed. Only the first row carries the Audio
                // label; the later rows get an empty key so they appear grouped under that one
                // label.
                if (!computer.AudioDevices.WatcherEnable)
                    computer.AudioDevices.WatcherEnable = true;
                if (computer.AudioDevices.Count == 0)
                    sysInfoView.AddData(key, SysInfoStringsResources.None, normalDataItem);
                else
                {
                    foreach (IAudio organ in computer.AudioDevices)
                    {
                        sysInfoView.AddData(key, organ.Name, normalDataItem);
                        key = "";
                    }
                }

            }
#region Webcam


            if (computer.ReadyFlags.Contains(IsReady.HasWebCamInfo))
            {
                if (computer.WebCams.Count > 0)
                {
                    int numRower = 1;
                        foreach (IWebcam organ in computer.WebCams)
                        {
                            key = string.Format("{0} {1}", SysInfoStringsResources.WebcamDevice, numRower.ToString());
                            // Each webcam row shows its name and version separated by a space.
                            sysInfoView.AddData(key, string.Format("{0} {1}",organ.Name, organ.Version), normalDataItem);
                            numRower += 1;
                        }
                }
            }



#endregion webcam
            // UUID and serial number are gated separately from the core group, so they can appear
            // before all seven core flags are set.
            if (computer.ReadyFlags.Contains(IsReady.HasSMBIOSManufactureData))
            {
                key = SysInfoStringsResources.UUID;
                sysInfoView.AddData(key, computer.Smbios.SystemInfo.UUID, normalDataItem);
            }
            if (computer.ReadyFlags.Contains(IsReady.HasMBData))
            {
                key = SysInfoStringsResources.SerialNumber;
                sysInfoView.AddData(key, computer.Motherboard.Serial, normalDataItem);
            }
            if ((computer.ReadyFlags.Contains(IsReady.HasBatteryInfo)) && (computer.Batteries.Count > 0))
            {
                int numRower = 1;
                foreach (IBattery organ in computer.Batteries)
                {
                    key = string.Format("{0} {1}", SysInfoStringsResources.Battery, numRower.ToString());
                    // Battery rows read as capacity followed by "mAh" and the chemistry. For
                    // example, capacity 4400 and chemistry LION give "4400mAh, LION".
                    sysInfoView.AddData(key, string.Format("{0}mAh, {1}",organ.Capacity, organ.Chemistry), normalDataItem);
                    numRower += 1;
                }
            }
#endregion End Computer data
            #region Additional data
            // INI-supplied extra rows are always appended after the rows computed from the
            // hardware; page id 0 is the summary page.
            additionalInfoItem(0);
            #endregion
        }

        /// <summary>
        /// Page ids in use are 0 for summary, 1 for processor, 2 for memory, 3 for
        /// motherboard/BIOS, 4 for video, 5 for audio and 6 for network. Each loader calls this
        /// method last, so extra items follow the computed rows.
        /// </summary>
        private void additionalInfoItem (int pageid)
        {
            // Pages without configured items have a null entry and add nothing.
            if (additionalInfo.Items[pageid] != null)
            {
                foreach (AdditionalInfoItem organ in additionalInfo.Items[pageid])
                {
                    // The Bold value of each item selects the font: any value above 0 gives bold,
                    // and 0 or less gives regular.
                    sysInfoView.AddData(organ.Item, organ.Value, (organ.Bold > 0) ? boldDataItem : normalDataItem);
                }
            }
        }

        #endregion SummaryPageHandler
        #region ProcessorInfoPageHandler
        /// <summary>
        /// Cuts an adapter name at the first " - ", keeping only the part before it. For example,
        /// "Adapter X - Miniport" becomes "Adapter X". A name without that separator, or one that
        /// begins with it (index 0), is returned unchanged.
        /// </summary>
        private string getProperNICName(string name)
        { // remove the string after '-'
            int count = name.IndexOf(" - ");
            string hold = "";
            if (count > 0)
            {
                hold = name;
                // Removing from the index to the end leaves the same text as taking the substring
                // before the index.
                hold = hold.Remove(count, name.Length - count);
            }
            else
                hold = name;
            return hold;
        }

        /// <summary>
        /// Loads the data for the information page
        /// </summary>
        private void loadProcessorData()
        {
            #region Processor information
            // The whole processor block needs both ready flags and at least one SMBIOS processor
            // entry, because the clock and the other rows read Smbios.Processors[0].
            if (computer.ReadyFlags.Contains(IsReady.HasProcessorData)
                && (computer.ReadyFlags.Contains(IsReady.HasSMBIOSData))
                && (null != computer.Processor)
                && (null != computer.Smbios) 
                && (null != computer.Smbios.Processors)
                && (computer.Smbios.Processors.Count > 0))
            {
                // model brand
                sysInfoView.AddData(
                    SysInfoStringsResources.ProcessorName,
                    computer.Processor.BrandName,
                    normalDataItem);
                //Recal external clock with CPU Vendor Type and Clock
                string value;
                // For Intel CPUs with an external clock up to 333, fixed values are used: 333
                // gives 1333, 266 gives 1066, 200 gives 800, 166 gives 667 and 133 gives 533. Any
                // other value up to 333 is multiplied by 4.
                if (computer.Processor.Vendor == CPUVendor.Intel && computer.Smbios.Processors[0].ExternalClock <= 333 )
                {
                    switch ( computer.Smbios.Processors[0].ExternalClock )
                    {
                        case 333:
                            value = string.Format("{0} MHz", 1333);
                            break;
                        case 266:
                            value = string.Format("{0} MHz", 1066);
                            break;
                        case 200:
                            value = string.Format("{0} MHz", 800);
                            break;
                        case 166:
                            value = string.Format("{0} MHz", 667);
                            break;
                        case 133:
                            value = string.Format("{0} MHz", 533);
                            break;
                        default:
                            // For example, an external clock of 100 becomes "400 MHz".
                            value = string.Format("{0} MHz", computer.Smbios.Processors[0].ExternalClock * 4);
                            break;
                    }
                }
                else if (computer.Processor.Vendor == CPUVendor.AMD && computer.Smbios.Processors[0].ExternalClock <= 333)
                {
                    // AMD CPUs up to 333 use the same table only when the IsIA64 feature is
                    // reported; otherwise the clock is doubled, so 200 gives "400 MHz". Clocks
                    // above 333, and CPUs of other vendors, show the raw value.
                    if (computer.Processor.Features.Contains(ProcessorFeature.IsIA64))
                    {
                        switch (computer.Smbios.Processors[0].ExternalClock)
                        {
                            case 333:
                                value = string.Format("{0} MHz", 1333);
                                break;
                            case 266:
                                value = string.Format("{0} MHz", 1066);
                                break;
                            case 200:
                                value = string.Format("{0} MHz", 800);
                                break;
                            case 166:
                                value = string.Format("{0} MHz", 667);
                                break;
                            case 133:
                                value = string.Format("{0} MHz", 533);
                                break;
                            default:
                                value = string.Format("{0} MHz", computer.Smbios.Processors[0].ExternalClock * 4);
                                break;
                        }
                    }
                    else
                        value = string.Format("{0} MHz", computer.Smbios.Processors[0].ExternalClock * 2);
                }
                else
                    value = string.Format("{0} MHz", computer.Smbios.Processors[0].ExternalClock);//Orignal

                // Any motherboard model containing this text overrides the earlier result with ten
                // times the external clock, whatever the vendor.
                if (computer.Motherboard.Model.IndexOf("AlririoPower 1000") >= 0)
                    value = string.Format("{0} MHz", computer.Smbios.Processors[0].ExternalClock * 10);//Orignal

                // The clock value is computed for every CPU, but it is displayed only for Intel
                // processors on notebooks.
                if (computer.Processor.Vendor == CPUVendor.Intel && computer.IsNb)
                    sysInfoView.AddData(SysInfoStringsResources.FSB, value, normalDataItem);

                sysInfoView.AddData(SysInfoStringsResources.Cores, computer.Processor.PhysicalCoreCount.ToString(), normalDataItem);

                // L1 rows appear only when both the data and the instruction cache entries are
                // valid. The instruction row has an empty key, so it shows as a second line under
                // the L1 label.
                if (computer.Processor.L1Instr.Valid && computer.Processor.L1Data.Valid)
                {
                    // On multi-core CPUs each cache size is suffixed with the core count. For
                    // example, a 32768-byte data cache on 2 cores gives the data cache label
                    // followed by "32 KB x 2".
                    if (computer.Processor.PhysicalCoreCount > 1)
                    {
                        value = string.Format("{0} {1} x {2}", SysInfoStringsResources.DataCache, getBestFitUnitString(computer.Processor.L1Data.Size), computer.Processor.PhysicalCoreCount);
                        sysInfoView.AddData(SysInfoStringsResources.L1Cache, value, normalDataItem);
                        value = string.Format("{0} {1} x {2}", SysInfoStringsResources.ExecutionTraceCache, getBestFitUnitString(computer.Processor.L1Instr.Size), computer.Processor.PhysicalCoreCount);
                        sysInfoView.AddData(string.Empty, value, normalDataItem);
                    }
                    else
                    {
                        value = string.Format("{0} {1}", SysInfoStringsResources.DataCache, getBestFitUnitString(computer.Processor.L1Data.Size));
                        sysInfoView.AddData(SysInfoStringsResources.L1Cache, value, normalDataItem);
                        value = string.Format("{0} {1}", SysInfoStringsResources.ExecutionTraceCache, getBestFitUnitString(computer.Processor.L1Instr.Size));
                        sysInfoView.AddData(string.Empty, value, normalDataItem);
                    }
                }
                if (computer.Processor.L2.Valid)
                {
                    // The L2 size is multiplied out as "x N" only for multi-core AMD processors;
                    // other CPUs show a single L2 size.
                    if (computer.Processor.Vendor == CPUVendor.AMD && computer.Processor.PhysicalCoreCount > 1)
                        value = string.Format("{0} x {1}", getBestFitUnitString(computer.Processor.L2.Size), computer.Processor.PhysicalCoreCount);
                    else
                        value = string.Format("{0}", getBestFitUnitString(computer.Processor.L2.Size));
                    sysInfoView.AddData(SysInfoStringsResources.L2Cache, value, normalDataItem);

                }
            }
            //add additional item
            additionalInfoItem(1);
            #endregion
        }

        /// <summary>
        /// Loads the data for the information page
        /// </summary>
        private void loadMemoryData()
        {
            #region Memory Data
            // The memory page needs SMBIOS data. Without it, only the INI extra rows are shown.
            if ((computer.ReadyFlags.Contains(IsReady.HasSMBIOSData))
               && (null != computer.Smbios))
            {
                string key;
                string value, organ;
                ulong maxMemory = 0;
                // Total installed memory, capped at MB like on the summary page.
                organ = getUnitString(computer.Smbios.PhysMemArrays.InstalledSize, UnitMultiplier.MB);
                sysInfoView.AddData(SysInfoStringsResources.CurrentMemSize, organ, normalDataItem);

                foreach (PhysMemArray physical in computer.Smbios.PhysMemArrays)
                {
                    // Entries whose MaxCap equals this exact value are skipped, so they add
                    // nothing to the supported maximum. All other arrays are summed.
                    if (physical.MaxCap != 0x8000000000000000UL)
                        maxMemory += physical.MaxCap;
                }
                organ = getUnitString(maxMemory, UnitMultiplier.MB);
                sysInfoView.AddData(SysInfoStringsResources.SupportedMaxMem, organ, normalDataItem);

                logger.Error("Entering mem array");
                // The memory type comes from the devices of the first physical array only. The
                // first device with a type code from 3 to 19 wins and ends the loop; if none
                // qualifies, the label of the last device examined is kept.
                foreach (MemoryDevice memDevice in computer.Smbios.PhysMemArrays[0].MemDevices)
                {
                    logger.Error(string.Format("Mem type at presenter is {0}", memDevice.MemType));
                    if ((memDevice.MemType >= 3) && (memDevice.MemType <= 19))
                    {
                        organ = MemoryDevice.GetMemDeviceType(memDevice.MemType);
                        break;
                    }
                    else
                    {
                        organ = MemoryDevice.GetMemDeviceType(memDevice.MemType);
                    }
                }
                sysInfoView.AddData(SysInfoStringsResources.MemoryType, organ, normalDataItem);
                int numRower = 1;
                // Slot numbers run continuously across all arrays. For example, two arrays with
                // two devices each give slots 1 to 4.
                foreach (PhysMemArray physical in computer.Smbios.PhysMemArrays)
                {

                    foreach (MemoryDevice memDevice in physical.MemDevices)
                    {
                        // SlotInstalledSize is used as a format string with the slot number as its
                        // single argument.
                        key = string.Format(SysInfoStringsResources.SlotInstalledSize, numRower.ToString());
                        // A device size of 0 or less marks an empty slot, which shows the
                        // not-installed text in place of a size.
                        if (memDevice.Size > 0)
                        {
                            value = getUnitString(memDevice.Size, UnitMultiplier.MB);
                        }
                        else
                        {
                            value = SysInfoStringsResources.NotInstalled;
                        }
                        sysInfoView.AddData(key, value, normalDataItem);
                        numRower += 1;
                    }
                }
            }
            #endregion
            additionalInfoItem(2);
        }

        private void loadMBBiosData()
        {

            // Model and BIOS version need both motherboard and SMBIOS data. The BIOS release date
            // is added only on machines that are not notebooks.
            if ((computer.ReadyFlags.Contains(IsReady.HasMBData))
                && (computer.ReadyFlags.Contains(IsReady.HasSMBIOSData))
                && (null != computer.Motherboard)
                && (null != computer.Smbios))
            {
                sysInfoView.AddData(SysInfoStringsResources.MBModel, computer.Motherboard.Model, normalDataItem);
                sysInfoView.AddData(SysInfoStringsResources.BIOSVersion, computer.Bios.Version, normalDataItem);
                if (!computer.IsNb)
                    sysInfoView.AddData(SysInfoStringsResources.BIOSReleleaseDate, computer.Smbios.BiosInfo.ReleaseDate, normalDataItem);
            }
            additionalInfoItem(3);
        }

        #endregion ProcessorInfoPageHandler
        #region VideoPageHandler
        /// <summary>
        /// Loads the data for the information page
        /// </summary>
        private void loadVideoData()
        {
            string key;
            string value;
            int numRower = 1;
            // The video watcher is switched on while this page is shown, so VideoUpdated
            // notifications can redraw it.
            if (computer.ReadyFlags.Contains(IsReady.HasVideoInfo) && null != computer.VideoDevices)
            {
                if (!computer.VideoDevices.WatcherEnable)
                    computer.VideoDevices.WatcherEnable = true;
                int count = computer.VideoDevices.Count;
                foreach (IVideo organ in computer.VideoDevices)
                {
                    // A bold numbered heading with an empty value separates the devices, but only
                    // when there is more than one device.
                    if (count > 1)
                    {
                        key = string.Format("{0} {1}", SysInfoStringsResources.VideoDevice, numRower);
                        value = string.Empty;
                        sysInfoView.AddData(key, value, boldDataItem);
                    }
                    key = SysInfoStringsResources.DeviceName;
                    value = organ.Name;

                    sysInfoView.AddData(key, value, normalDataItem);

                    // Devices reporting 0 memory get no memory row.
                    if (organ.Size != 0)
                    {
                        value = getUnitString(organ.Size, UnitMultiplier.MB);
                        sysInfoView.AddData(SysInfoStringsResources.VideoMemory, value, normalDataItem);
                    }

                    // Resolution and color depth are shown only on machines that are not
                    // notebooks, and only when the values are nonzero. The resolution reads as
                    // width X height, for example "1024X768".
                    if (!computer.IsNb)
                    {
                        if (organ.XRes != 0 && organ.YRes != 0)
                        {
                            value = string.Format("{0}X{1}", organ.XRes.ToString(), organ.YRes.ToString());
                            sysInfoView.AddData(SysInfoStringsResources.ScreenRes, value, normalDataItem);
                        }
                        if (organ.ColorDepth != 0)
                        {
                            value = string.Format("{0} bit", organ.ColorDepth.ToString());
                            sysInfoView.AddData(SysInfoStringsResources.ColorQuality, value, normalDataItem);
                        }
                    }
                    // Only StatusInfo.Enabled shows as Enabled; every other status, including
                    // unknown ones, shows as Disabled.
                    switch (organ.StatusInfo)
                    {
                        case StatusInfo.Enabled:
                            value = SysInfoStringsResources.Enabled;
                            break;
                        case StatusInfo.Disabled:
                            value = SysInfoStringsResources.Disabled;
                            break;
                        default:
                            value = SysInfoStringsResources.Disabled;
                            break;
                    }
                    key = SysInfoStringsResources.Status;
                    sysInfoView.AddData(SysInfoStringsResources.Status, value, normalDataItem);
                    numRower += 1;
                }
            }
            additionalInfoItem(4);
        }
        #endregion VideoPageHandler

        #region AudioPageHandler
        private void loadAudioData()
        {
            string key;
            string value;
            int numRower = 1;
            // Mirrors the video page: the watcher is switched on, bold numbered headings appear
            // only with several devices, and each device gets a name row and a status row.
            if (computer.ReadyFlags.Contains(IsReady.HasAudioInfo) && null != computer.AudioDevices)
            {
                if (!computer.AudioDevices.WatcherEnable)
                    computer.AudioDevices.WatcherEnable = true;
                int count = computer.AudioDevices.Count;
                foreach (IAudio organ in computer.AudioDevices)
                {
                    if (count > 1)
                    {
                        key = string.Format("{0} {1}", SysInfoStringsResources.AudioDevice, numRower);
                        value = string.Empty;
                        sysInfoView.AddData(key, value, boldDataItem);
                    }
                    key = SysInfoStringsResources.DeviceName;
                    value = organ.Name;

                    sysInfoView.AddData(key, value, normalDataItem);

                    // As on the video page, any status other than Enabled is shown as Disabled.
                    switch (organ.StatusInfo)
                    {
                        case StatusInfo.Enabled:
                            value = SysInfoStringsResources.Enabled;
                            break;
                        case StatusInfo.Disabled:
                            value = SysInfoStringsResources.Disabled;
                            break;
                        default:
                            value = SysInfoStringsResources.Disabled;
                            break;
                    }
                    key = SysInfoStringsResources.Status;

                    sysInfoView.AddData(key, value, normalDataItem);
                    numRower += 1;
                }
            }
            additionalInfoItem(5);
        }

        #endregion AudioPageHandler

        #region NetworkDataPage
        /// <summary>
        /// Loads the data for the information page
        /// </summary>
        private void loadNetworkData()
        {
             string key;
            string value;
            // The network device collection is locked while it is enumerated and the rows are
            // added, and released when the loop ends.
            if (computer.ReadyFlags.Contains(IsReady.HasNetworkInfo) && null != computer.NetworkDevices)
            {
                computer.NetworkDevices.GetLock();
                foreach (INetwork organ in computer.NetworkDevices)
                {
                        // Adapter names are shortened at " - " on this page only; the summary page
                        // shows the full names.
                        value = getProperNICName(organ.Name);
                        key = SysInfoStringsResources.DeviceName;
                        sysInfoView.AddData(key, value, normalDataItem);
                    value = "";
                    // An empty driver version adds no row, so the driver version row appears only
                    // when the adapter reports a version.
                    if (organ.DriverVersion.Length > 0)
                    {
                        value = organ.DriverVersion;
                    }
                    else
                        value = "";
                    if (value.Length > 0)
                        sysInfoView.AddData(SysInfoStringsResources.DriverVer, value, normalDataItem);

                    value = organ.Mac;
                    sysInfoView.AddData(SysInfoStringsResources.MACAddr, value, normalDataItem);

                    // Firmware version is shown only on machines that are not notebooks, and only
                    // when it is non-empty.
                    if (!computer.IsNb)
                        if (organ.FirmwareVersion.Length > 0)
                        {
                            value = organ.FirmwareVersion;
                            sysInfoView.AddData(SysInfoStringsResources.FirmwareVer, value, normalDataItem);
                        }
                    // An empty row is added after each adapter as a visual separator before the
                    // next device.
                    sysInfoView.AddData(string.Empty, string.Empty, normalDataItem);
                }
                computer.NetworkDevices.ReleaseLock();
            }
            if (computer.ReadyFlags.Contains(IsReady.HasModemInfo) && null != computer.Modems)
            {
                // Modems follow the adapters on the same page. Their watcher is re-enabled here
                // because enterPage turned it off.
                if (!computer.Modems.WatcherEnable)
                    computer.Modems.WatcherEnable = true;
                foreach (IModem organ in computer.Modems)
                {
                    sysInfoView.AddData(SysInfoStringsResources.DeviceName, organ.Name, normalDataItem);
                    if (organ.DriverVersion != "")
                        sysInfoView.AddData(SysInfoStringsResources.DriverVer, organ.DriverVersion, normalDataItem);
                    if (organ.FirmwareVersion != "")
                        sysInfoView.AddData(SysInfoStringsResources.FirmwareVer, organ.FirmwareVersion, normalDataItem);
                    sysInfoView.AddData(string.Empty, string.Empty, normalDataItem);

                }
            }
            // Page id 6 appends the network extra items after both device lists.
            additionalInfoItem(6);
        }
        #endregion NetworkDataPage

        /// <summary>
        /// Conversion looup if the need arises for specific conversions
        /// </summary>
        /// <param name="size"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        private double convertUnit(double size, UnitMultiplier unit)
        {
            // A size of 0 throws instead of returning 0.
            if (size == 0)
            {
                throw new DivideByZeroException("Size argument cannot be null");
            }
            // Divides once by 1024 for each step above bytes. For example, 1048576 with MB gives
            // 1, and 1099511627776 with TB gives 1.
            switch (unit)
            {
                case UnitMultiplier.TB:
                    size = size / 1024;
                    size = size / 1024;
                    size = size / 1024;
                    size = size / 1024;
                    break;
                case UnitMultiplier.GB:
                    size = size / 1024;
                    size = size / 1024;
                    size = size / 1024;
                    break;
                case UnitMultiplier.MB:
                    size = size / 1024;
                    size = size / 1024;
                    break;
                case UnitMultiplier.KB:
                    size = size / 1024;
                    break;
                // Bytes and BestFit return the size unchanged.
                default:
                    return size;
            }
            return size;
        }

        /// <summary>
        /// Picks the largest unit in which the value stays below 1024.
        /// </summary>
        private string getBestFitUnitString(double size)
        {
            return getUnitString(size, UnitMultiplier.BestFit);
        }

        /// <summary>
        /// Returns a string representing the best fitting unit
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        private string getUnitString(double size, UnitMultiplier su)
        {
            // The variable named uint1000 holds 1024; every threshold and divisor here is a binary
            // step of 1024.
            string convertedSize = null;
            double uint1000 = 1024d;
            double answerISize = size;
            // At most two decimals are shown, with trailing zeros dropped, followed by the enum
            // name as the unit. For example, 1536 bytes gives "1.5 KB".
            string valueFormatter = "{0:0.##} {1}";
            // A value below 1024 always stops at the current unit, even when a larger unit was
            // requested, so a requested unit works only as an upper limit. For example, 512 with
            // MB gives "512 Bytes".
            if (answerISize < uint1000 || su == UnitMultiplier.Bytes)
            {
                convertedSize = string.Format(valueFormatter, answerISize, UnitMultiplier.Bytes);
                return convertedSize;
            }

            answerISize = answerISize / 1024d;

            if (answerISize < uint1000 || su == UnitMultiplier.KB)
            {
                convertedSize = string.Format(valueFormatter, answerISize, UnitMultiplier.KB);
                return convertedSize;
            }

            answerISize = answerISize / 1024d;

            // With MB requested, 3221225472 is divided twice to give 3072, and the result is "3072
            // MB". With BestFit, it is divided a third time, giving "3 GB".
            if (answerISize < uint1000 || su == UnitMultiplier.MB)
            {
                convertedSize = string.Format(valueFormatter, answerISize, UnitMultiplier.MB);
                return convertedSize;
            }

            answerISize = answerISize / 1024d;

            if (answerISize < uint1000 || su == UnitMultiplier.GB)
            {
                convertedSize = string.Format(valueFormatter, answerISize, UnitMultiplier.GB);
                return convertedSize;
            }
            answerISize = answerISize / 1024d;
            if (answerISize < uint1000 || su == UnitMultiplier.TB)
            {
                convertedSize = string.Format(valueFormatter, answerISize, UnitMultiplier.TB);
                return convertedSize;
            }

            return convertedSize;
        }

        #region Page switch handler
        /// <summary>
        /// A page switch from the view always clears, loads and shows, even when the view is
        /// hidden; loadInformationPage is bypassed here.
        /// </summary>
        private void sysInfoView_OnSwitchPage(object sender, PageSwitchEventArgs args)
        {
            // Clear the data
            sysInfoView.ClearData();
            // Enter the new page
            enterPage(args.Page);
            // Reload the data for the new page.
            sysInfoView.ShowData();
        }

        /// <summary>
        /// This presenter got entered
        /// load the correct information
        /// </summary>
        private void enterPage(SysInfoPages page)
        {
            // Without a model, the page is left blank and pageState keeps its old value.
            logger.Info("Entering " + page.ToString() + " page");
            if (computer == null)
                return;
            // Every watcher and the network update flag are turned off first, so that only the
            // page being entered turns its own source back on. The summary turns on network
            // updates, the network page turns on network updates and the modem watcher, and the
            // video and audio loaders turn on their own watchers.
            if ((computer.NetworkDevices != null) && (computer.NetworkDevices.NetInfoUpdateEnabled))
                computer.NetworkDevices.NetInfoUpdateEnabled = false;
            if (computer.AudioDevices != null)
                computer.AudioDevices.WatcherEnable = false;
            if (computer.Modems != null)
                computer.Modems.WatcherEnable = false;
            if (computer.VideoDevices != null)
                computer.VideoDevices.WatcherEnable = false;
            if (computer.NetworkDevices != null)
                computer.NetworkDevices.NetInfoUpdateEnabled = false;
            // pageState is set after the page loads, so while a loader runs it still names the
            // page that was on screen before.
            switch (page)
            {
                case SysInfoPages.Summary:
                    loadSummaryData();
                    // Network updates are re-enabled after the summary rows are loaded;
                    // NetworkUpdated events can then redraw the summary.
                    computer.NetworkDevices.NetInfoUpdateEnabled = true;
                    pageState = SysInfoPages.Summary;
                    break;

                case SysInfoPages.ProcessorPage:
                    loadProcessorData();
                    pageState = SysInfoPages.ProcessorPage;
                    break;

                case SysInfoPages.MemoryPage:
                    loadMemoryData();
                    pageState = SysInfoPages.MemoryPage;
                    break;
                case SysInfoPages.MbBios:
                    loadMBBiosData();
                    pageState = SysInfoPages.MbBios;
                    break;

                case SysInfoPages.VideoPage:
                    loadVideoData();
                    pageState = SysInfoPages.VideoPage;
                    break;

                case SysInfoPages.AudioPage:
                    loadAudioData();
                    pageState = SysInfoPages.AudioPage;
                    break;
                   
                case SysInfoPages.NetworkPage:
                    // The adapter information is refreshed before loading. This branch also clears
                    // and shows the view itself, so the caller's ClearData and ShowData run around
                    // it a second time.
                    computer.NetworkDevices.UpdateInformation();
                    sysInfoView.ClearData();
                    logger.Info("calling load network from onswitch handler");
                    loadNetworkData();
                    sysInfoView.ShowData();
                    // Network updates are re-enabled only after the first load, so NetworkUpdated
                    // events redraw this page from then on.
                    computer.NetworkDevices.NetInfoUpdateEnabled = true;
                    pageState = SysInfoPages.NetworkPage;
                    break;

                default:
                    break;
            }
        }
        #endregion Page switch handler

        /// <summary>
        /// Takes the speed in units of 1000 per Mbps, per the labels, and uses integer division, so
        /// results are truncated. 2500000 gives "2 Gbps", 100000 gives "100 Mbps" and 400000 gives
        /// "400 Mbps". The test is strictly greater than 1000, so 1000 itself gives "1000 Kbps".
        /// </summary>
        public string getBestFitSpeedString(uint speed)
        {
            if (speed == 400000)
                return "400 Mbps";
            else if (speed >= 1000000)
                return (speed / 1000000).ToString() + " Gbps";
            else if (speed > 1000)
                return (speed / 1000).ToString() + " Mbps";
            else
                return speed.ToString() + " Kbps";
        }

        /// <summary>
        /// Becoming hidden also calls the loader, but loadInformationPage only logs in that case.
        /// Becoming visible performs the full load of the current page.
        /// </summary>
        private void sysInfoView_VisibleChanged(object sender, EventArgs e)
        {
            logger.Info("Visible flag changed, updating display");
            loadInformationPage();
        }
    }
}
