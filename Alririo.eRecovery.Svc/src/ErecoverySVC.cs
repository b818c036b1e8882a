/*
 * Mounts the partition that holds the recovery data, either on a free drive letter through
 * DefineDosDevice or on an empty folder through a volume mount point, and unmounts it again.
 * Password data is written to or deleted from a file at the partition root between a mount and an
 * unmount. Boot settings are changed by diskpart scripts, an external boot-record tool, or BIOS
 * calls through WMI. The partition's device path comes from the disk holding the system drive,
 * which is cached in m_szDiskIndex, with a fixed disk-0 path as fallback. BIOSClass returns
 * neutral defaults when the WMI BIOS interface is missing, and LogResult writes each step to an
 * INI log.
 */
using System;
using System.IO;
using System.Text;  
using Microsoft.Win32;
using System.Management;
using System.Diagnostics;
using ShellApiApp;
using System.Runtime.InteropServices;
using System.Threading;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Security;
using System.Security.Cryptography;

namespace Alririo.eRecovery.Svc
{
    /// <summary>
    /// RestoreClass class, used to implement restore funtions.
    /// </summary>
    public class eRySvc
    {
        /// <summary>
        /// Cache of the system drive's disk index as text, filled in by
        /// GetDiskIndexOfPQSERVICEVolume on a match. An empty string means no index has been found
        /// yet.
        /// </summary>
        private string m_szDiskIndex = "";
        /// <summary>
        /// LogFlag, write log or not.
        /// </summary>
        public bool LogFlag = true;

        /// <summary>
        /// Constructor
        /// </summary>
        public eRySvc()
        {
          
        }
     
        /// <summary>
        /// Mount hidden partition as letter
        /// </summary>
        /// <param name="Path">partition letter or folder path such as "C:" "C:\temp\temp1"</param>
        /// <returns>if success,return true.</returns>
        public bool MountHiddenPartition(string Path)
        {
            // The target is resolved first. GetHidPartPath gives \Device\Harddisk<n>\Partition1
            // for the disk that carries the system drive, and the fixed constant is used only when
            // that lookup finds nothing. UnMountHiddenPartition resolves the path the same way, so
            // both sides name the same device.
            LogResult("MountHiddenPartition(" + Path + ")");
            string szPath = "";
            if (!GetHidPartPath(ref szPath))
            {
                //Use the previous path if can't get the HiddenPartition Device name.
                szPath = eRySvcConstants.HIDDENPARTITION;
            }
            LogResult("===============MountHiddenPartition============");
            LogResult("InputParam[Path]:" + Path);
            LogResult("Path is folder:" + Path.Contains("\\").ToString());
            LogResult(szPath);
            // A null Path already fails at Path.Contains above with a NullReferenceException. An
            // empty one stops here with false and nothing mounted.
            if (Path.Length == 0)
            {
                LogResult("Path length is Zero");
                return false;
            }
           
            //@If Path is a partition
            //so mount hidden partition as the partition's letter using API DefineDosDevice()
            bool bRet = false;
            // The presence of a backslash decides the mode. "E:" is treated as a drive letter,
            // while "C:\mnt", or even "E:\", takes the folder branch.
            if (false == Path.Contains("\\"))
            {
                //A more rigorous rule to determine whether Path is a partition throw the following 5 checks
                //check 1 
                Path = Path.ToUpper();
                if (Path.Length != 2)
                {
                    return false;
                }

                //check 2 
                if (Path.LastIndexOf(":") != Path.Length - 1)
                {
                    return false;
                }

                //check 3 	Get available drive letter
                string[] lLogicalDrives = System.Environment.GetLogicalDrives();
                // Each logical drive string is tested with Contains. A letter already in use,
                // including an earlier mount of this same partition, makes the request fail.
                foreach (string s in lLogicalDrives)
                {
                    if (s.Contains(Path))
                    {
                        LogResult("" + Path + ":letter is used");
                        //The letter is used, return false
                        return false;
                    }
                }

                //check 4 szPath(the hidden partition path) was not set to null skip it now.

                //check 5
                int retry = 0;
                bRet = false;
                // DDD_RAW_TARGET_PATH makes the letter point straight at the NT device path in
                // szPath. Up to five attempts are made, 500 ms apart, so a persistent failure
                // costs about 2.5 seconds before false is returned; the Win32 error code is logged
                // after each failure.
                while ((!bRet) && (retry < 5))
                {
                    //Mount to drive letter
                    bRet = eRyImport.DefineDosDevice(eRySvcConstants.DDD_RAW_TARGET_PATH, Path, szPath);

                    if (!bRet)
                    {
                        int errorCode = Marshal.GetLastWin32Error();
                        LogResult("" + errorCode);
                        LogResult("mount is failed");
                        retry++;
                        Thread.Sleep(500);
                    }
                    else
                    {
                        LogResult("mount is successful");
                    }
                }
            }
            //@If Path is a directory, so set a mount to directory using API SetVolumeMountPoint
            else
            {
				// Windows major version 5 takes a detour. The partition is put on a free letter,
				// its volume GUID name is read from that letter's root, the letter is removed, and
				// the folder is bound to the GUID name. The SetVolumeMountPoint result is returned
				// at once, so the folder checks below are not run on this path.
				if (System.Environment.OSVersion.Version.Major == 5) //for XP only
				{
	                // GetAvailabeDriveLetter returns a space when D to Z are all taken. The
	                // recursive call then receives " :", which has no backslash and so goes
	                // through the letter checks.
	                char letter = GetAvailabeDriveLetter();
	                string letterstr = letter + ":";
	                StringBuilder szVolumeName = new StringBuilder(260);
	                StringBuilder szMountPath = new StringBuilder(260);
	                if (MountHiddenPartition(letterstr) == true)
	                {
	                    // The one-second pause gives the new letter time to appear before its
	                    // volume name is queried. The call is told the buffer holds 250
	                    // characters.
	                    System.Threading.Thread.Sleep(1000);
	                    eRyImport.GetVolumeNameForVolumeMountPoint(letterstr + "\\", szVolumeName, 250);
	                    UnMountHiddenPartition(letterstr);
	                    return eRyImport.SetVolumeMountPoint(Path + "\\", szVolumeName.ToString());
	
	                }
				}

                //check
                if (!Directory.Exists(Path))
                {
                    LogResult("The folder does not exist");
                    return false;
                }

                //check if The Folder is empty
                if (IsFolderEmpty(Path) == 0)
                {
                    LogResult("The folder is not empty");
                    return false;
                }
                if (IsFolderEmpty(Path) == 2)
                {
                    LogResult("The folder can not be accessed");
                }

                // The partition type is changed through diskpart before mounting, for the reason
                // given on SetHidPartIDAs27. Its outcome is not checked, and the mount goes on
                // regardless.
                SetHidPartIDAs27();

                //Get Hidden Partition GUID
                string szGUID = "";
                bool bFound = false;
                // Only ManagementException is caught around the query. A WMI failure ends the
                // method with false before any mount point is set.
                try
                {
                    // Query volumes
                    ObjectQuery oQuery = new ObjectQuery("Select * FROM Win32_Volume");
                    ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oQuery);
                    ManagementObjectCollection oReturnCollection = oSearcher.Get();

                    foreach (ManagementObject oReturn in oReturnCollection)
                    {
                        if (oReturn["Label"] != null)
                        {
                            LogResult(oReturn["Label"].ToString());
                            LogResult(oReturn["DeviceID"].ToString());

                            string szLabel = oReturn["Label"].ToString();
                            // The volume is found by its label here, not by the device path used
                            // for drive letters. The first Win32_Volume whose Label equals
                            // PQSERVICE, ignoring case, supplies its DeviceID, a volume GUID path
                            // that SetVolumeMountPoint accepts. Volumes with a null Label are
                            // skipped.
                            if (String.Compare(szLabel, "PQSERVICE", StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                szGUID = oReturn["DeviceID"].ToString();
                                bFound = true;
                                break;
                            }
                        }
                    }

                }
                catch (ManagementException e)
                {
                    LogResult("Get GUID exception: " + e.Message);
                    return false;
                }

                if (bFound == false)
                {
                    LogResult("No Alririo Hidden partition");
                    return false;
                }
                szGUID.Replace("\\", "\\\\");

                // The folder gets a trailing backslash because SetVolumeMountPoint takes the mount
                // point in that form.
                bRet = eRyImport.SetVolumeMountPoint(Path + "\\", szGUID);
                if (bRet == false)
                {
                    // A false return whose last Win32 error is 0 is counted as success. The code
                    // is logged either way.
                    int errorCode = Marshal.GetLastWin32Error();
                    if (errorCode == 0) bRet = true;
                    LogResult(errorCode.ToString());
                }


            }
            LogResult("MountHiddenPartition return " + bRet.ToString());

            return bRet;
        }

        /// <summary>
        /// UnMount hidden partition as letter
        /// </summary>
        /// <param name="Path">partition letter or folder path such as "c:" "c:\temp\temp1"</param>
        /// <returns>if success,return true,else return false.</returns>
        public bool UnMountHiddenPartition(string Path)
        {
            // Resolves the same device path as MountHiddenPartition, so the exact-match removal
            // below targets the definition that the mount created.
            LogResult("UnMountHiddenPartition(" + Path + ")");
            string szPath = "";
            if (!GetHidPartPath(ref szPath))
            {
                szPath = eRySvcConstants.HIDDENPARTITION;
            }
            LogResult("---UnMountHiddenPartition---");
            LogResult("InputParam[Path]:" + Path);
            LogResult("Path is folder:" + Path.Contains("\\").ToString());
            LogResult(szPath);
            if (Path.Length == 0)
            {
                LogResult("Path is empty, return false.");
                return false;
            }
            bool bRet = false;
            //If Path is a partition,unmount using DefineDosDevice()
            if (false == Path.Contains("\\"))
            {
                // These letter checks mirror the mount side, but here ToUpper runs after them. The
                // letter must also already appear among the logical drives; otherwise there is
                // nothing to remove and false is returned.
                if (Path.Length != 2)
                {
                    return false;
                }
                if (Path.LastIndexOf(":") != Path.Length - 1)
                {
                    return false;
                }
                Path = Path.ToUpper();

                //check if the letter is used
                bool bUsed = false;
                string[] lLogicalDrives = System.Environment.GetLogicalDrives();
                foreach (string s in lLogicalDrives)
                {
                    if (s.Contains(Path))
                    {
                        LogResult("" + Path + ":letter is used");
                        bUsed = true;
                    }
                }
                if (bUsed == false)
                {
                    return false;
                }
               

                int retry = 0;
                bRet = false;
                // DDD_REMOVE_DEFINITION with DDD_EXACT_MATCH_ON_REMOVE removes only the mapping
                // whose target equals szPath. A letter pointing at another device stays in place
                // and the call fails. Like the mount, it is tried up to five times, 500 ms apart.
                while ((bRet == false) && (retry < 5))
                {
                    bRet = eRyImport.DefineDosDevice((eRySvcConstants.DDD_REMOVE_DEFINITION | eRySvcConstants.DDD_RAW_TARGET_PATH | eRySvcConstants.DDD_EXACT_MATCH_ON_REMOVE), Path, szPath);


                    if (bRet == false)
                    {
                        int errorCode = Marshal.GetLastWin32Error();
                        LogResult("" + errorCode);
                        LogResult("unmount is failed");
                        retry++;
                        Thread.Sleep(500);
                    }
                    else
                    {
                        LogResult("unmount is successful");
                    }
                }
            }
            //if Path is a directory ,unmount it using DeleteVolumeMountPoint()
            else
            {
                //check
                if (!Directory.Exists(Path))
                {
                    return false;
                }
                // A folder mount is removed with DeleteVolumeMountPoint on the folder plus a
                // trailing backslash. A missing folder has already returned false without touching
                // anything.
                bRet = eRyImport.DeleteVolumeMountPoint(Path + "\\");
                if (bRet == false)
                {
                    int errorCode = Marshal.GetLastWin32Error();
                    LogResult(errorCode.ToString());
                }
            }
            LogResult("UnMountHiddenPartition() returns " + bRet.ToString());
            return bRet;
        }

        /// <summary>
        /// Get folder size
        /// </summary>
        /// <param name="Path">folder path</param>
        /// <returns>if success,return the folder size,else return 0.</returns>
        public long GetFolderSize(string Path)
        {
            // Returns 0 for an empty or missing path, so 0 also means there was nothing to
            // measure. Otherwise DirSize walks the whole tree, and any exception it raises, for
            // example from a folder that cannot be listed, reaches the caller uncaught.
            LogResult("---GetFolderSize---");
            LogResult("InputParam[Path]:" + Path);
            //Check whether the Path is empty.
            if (Path.Length == 0)
            {
                return 0;
            }
            //Exist TheFolder?
            if (!Directory.Exists(Path))
            {
                return 0;
            }
            DirectoryInfo di = new DirectoryInfo(Path);
                
            long folderSize = DirSize(di);//get folder size

            LogResult("FoldeSize:" + folderSize.ToString());
            return folderSize;
        }
       

        /// <summary>
        /// SetBootFormHiddenPartition
        /// </summary>
        /// <param name="Disk"></param>
        /// <param name="Partition"></param>
        /// <returns></returns>
        public bool SetBootFormHiddenPartition(int Disk, int Partition)
        {
            LogResult("SetBootFormHiddenPartition(Int32 " + Disk.ToString() + ", Int32 " + Partition.ToString() + ")");
            string pDiskIndex = "";
            if (!GetDiskIndexOfPQSERVICEVolume(ref pDiskIndex))
            {
                pDiskIndex = "0";
            }

            // This default folder is used only when the registry key is missing. When the key
            // exists, its BaseFolder value with \eRecovery appended replaces it.
            string etfPath = @"C:\Alririo\Empowering Technology\eRecovery";
            try
            {
                RegistryKey etfReg = Registry.LocalMachine.OpenSubKey(eRySvcConstants.KEY_ETF);
                if (etfReg != null)
                {
                    // GetValue returns null when BaseFolder is absent, and ToString then throws.
                    // The catch below turns that into false.
                    etfPath = etfReg.GetValue(eRySvcConstants.NAME_BASE_FOLDER).ToString();
                    if (etfPath != "")
                        etfPath += "\\" + eRySvcConstants.NAME_ERECOVERY;
                }

                if (etfPath != "")
                {
                    LogResult("Start process as Admin :" + etfPath);
                    // MBRwrWin.exe in that folder is run with "-directh <disk index>", for example
                    // "-directh 0". The disk index belongs to the system drive, with "0" as
                    // fallback. A wait time of 0 makes StartProcessAsAdminAndWait wait until the
                    // tool exits, and the result reflects only whether it started, not its exit
                    // code.
                    if (StartProcessAsAdminAndWait(etfPath + "\\" + eRySvcConstants.NAME_MBRWRWIN, "-directh " + pDiskIndex, 0))
                        return true;
                    else
                        return false;
                 }
                else
                {
                    LogResult("The BaseFolder is empty");
                    return false;
                }
            }
            catch (Exception e)
            {
                LogResult("Get BaseFolder reg exception:" + e.Message);
                return false;
            }
        }
        /// <summary>
        /// Marks a partition active by writing a three-line diskpart script to
        /// %TEMP%\DiskPartScript.txt and running diskpart /s on it. For Disk 0 and Partition 1 the
        /// script reads "select disk 0", "select partition 1", "active". Returns false only when
        /// diskpart.exe is missing from the system directory or ExecuteProcess reports failure.
        /// </summary>
        public bool SetBootFormHiddenPartitionDiskpart(int Disk, int Partition)
        {
            LogResult("SetBootFormHiddenPartition");
            LogResult("Disk:" + Disk.ToString() + ", Partition:" + Partition.ToString());
            string szCmdPath = Environment.SystemDirectory + "\\" + "diskpart.exe";
            LogResult(szCmdPath);
            if (!File.Exists(szCmdPath))
            {
                return false;
            }
            string szTempPath = Environment.GetEnvironmentVariable("TEMP");
            string szScriptPath = szTempPath + "\\" + "DiskPartScript.txt";
            LogResult("ScriptPath: " + szScriptPath);
            if (File.Exists(szScriptPath))
            {
                File.Delete(szScriptPath);
            }

            using (System.IO.StreamWriter file = new System.IO.StreamWriter(szScriptPath))
            {
                file.WriteLine("select disk " + Disk.ToString());
                file.WriteLine("select partition " + Partition.ToString());
                file.WriteLine("active");
            }


            string WorkingDir = Environment.SystemDirectory;
            string FileName = "diskpart.exe";
            string args = " /s " + szScriptPath; ;
            LogResult("WorkingDir: " + WorkingDir);
            LogResult("FileName: " + FileName);
            LogResult("args: " + args);
            // With ProcessRunType.Administrator, ExecuteProcess starts diskpart from its working
            // directory and waits for it to exit. The script has therefore run before the extra
            // one-second pause begins.
            ProcessParam procParam = new ProcessParam();
            procParam.Arguments = args;
            procParam.WorkingDirectory = WorkingDir;
            procParam.FileName = FileName;
            procParam.WindowStyle = ProcessWindowStyle.Hidden;
            procParam.UseShellExecute = true;
            procParam.CreateNoWindow = true;
            if (!ExecuteProcess(ProcessRunType.Administrator, procParam))
                return false;

            Thread.Sleep(1000);
            LogResult("SetBootFormHiddenPartitionDiskpart returns true");
            return true;
        }

        /// <summary>
        /// The value is masked as *** in the log because AddPassword passes the password through
        /// this method.
        /// </summary>
        public bool AdminWritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName)
        {
            LogResult("AdminWritePrivateProfileString(string " + 
                lpAppName  + 
                ", string " + lpKeyName + 
                ", string " + "***" + 
                ", string " + lpFileName + ")");

            //add for vista UAC.
            try
            {
                // Resetting the attributes to Normal clears a read-only flag that would make the
                // profile write fail. Errors here are ignored and the write is attempted anyway.
                if (File.Exists(lpFileName))
                {
                    File.SetAttributes(lpFileName, FileAttributes.Normal);
                }
            }
            catch { }
            bool bRet = eRyImport.WritePrivateProfileString(lpAppName, lpKeyName, lpString, lpFileName);
            if (!bRet)
            {
                // On failure the Win32 error code goes to WrietePrivate.log in the current
                // directory. File.CreateText replaces that file, so it keeps only the latest
                // failure.
                int errorCode = Marshal.GetLastWin32Error();
                //Create an instance of StreamWriter to write text to a file.
                using (StreamWriter sw = File.CreateText(".\\WrietePrivate.log"))
                {
                    sw.WriteLine("WritePrivateProfile Error, Error code: {0}", errorCode);
                    sw.Close();
                }
            }
            LogResult("AdminWritePrivateProfileString returns " + bRet.ToString());
            return bRet;
        }

        /// <summary>
        /// Wraps GetPrivateProfileString with logging. A new buffer of nSize characters receives
        /// the value and replaces the caller's StringBuilder through the ref parameter. The API's
        /// return value, the number of characters copied, is passed back. The caller's builder must
        /// not be null, because its text is logged first.
        /// </summary>
        public int AdminGetPrivateProfileString(string lpAppName,
                                                string lpKeyName,
                                                string lpDefault,
                                                ref StringBuilder lpReturnedString,
                                                int nSize,
                                                string lpFileName)
        {
            LogResult("AdminGetPrivateProfileString("
                + "string " + lpAppName
                + ", string " + lpKeyName
                + ", string " + lpDefault
                + ", StringBuilder " + lpReturnedString.ToString()
                + ", Int32 " + nSize.ToString()
                + ", string " + lpFileName + ")");
            StringBuilder sb = new StringBuilder(nSize);
            int iRet = eRyImport.GetPrivateProfileString(lpAppName,
                                            lpKeyName,
                                            lpDefault,
                                            sb,
                                            nSize,
                                            lpFileName);
            // The last Win32 error is read and logged after every call, whether or not the read
            // succeeded.
            int errorCode = Marshal.GetLastWin32Error();
            LogResult("" + errorCode);
            lpReturnedString = sb;
            LogResult("AdminGetPrivateProfileString returns:" + sb.ToString());
            return iRet;
        }
        /// <summary>
        /// AddPassword
        /// </summary>
        /// <param name="lpPassword"></param>
        /// <param name="lpHint"></param>
        /// <returns></returns>
        public bool AddPassword(string lpPassword, string lpHint)
        {
            // The hint is logged in clear text, while the password is masked.
            LogResult("AddPassword(string " + "***" + " , string " + lpHint);

            string lpFileName = "aimdrs.dat";
            LogResult("---AddPassword---");
            // The partition is mounted on the first free letter from D onward, for example "E:"
            // when D is taken. The data file sits at that letter's root.
            char availableDRLetter = GetAvailabeDriveLetter();
            string MountPath = availableDRLetter.ToString() + ":";
            if (MountPath.Length == 0)
            {
                return false;
            }
            bool bMt = MountHiddenPartition(MountPath);
            if (bMt == false)
            {
                LogResult("Mount Hidden Partition Failed.");
                return false;
            }
            string szPwdFileName = MountPath + "\\" + lpFileName;
            // Both values go into the MyData section of aimdrs.dat, as keys PD and HT. With &=,
            // the result stays true only if both writes succeed, and the second write runs even
            // when the first one fails.
            bool bRet = AdminWritePrivateProfileString("MyData", "PD", lpPassword, szPwdFileName);
            bRet &= AdminWritePrivateProfileString("MyData", "HT", lpHint, szPwdFileName);

            // The partition is unmounted whatever the write results were, and the unmount result
            // does not affect the return value.
            UnMountHiddenPartition(MountPath);//Dismount
            LogResult("AddPassword returns " + bRet.ToString());
            return bRet;
        }


        /// <summary>
        /// DeletePassword
        /// </summary>
        /// <returns></returns>
        public bool DeletePassword()
        {
            // Follows the same mount, act, unmount pattern as AddPassword. The partition goes on a
            // free letter, aimdrs.dat is removed from its root, and every path after a successful
            // mount unmounts again before returning.
            LogResult("DeletePassword()");
            
            string szPath = @"c:\alririo\preload\alririo\eRecovery\HiddenPartitionMnt"; 
            string szPwSndFile = "aimdrs.dat";
            bool bRet = false;
            LogResult("---DeletePassword---");
            
            char availableDRLetter = GetAvailabeDriveLetter();           
            szPath = availableDRLetter.ToString() + ":";  

            bool bMt = MountHiddenPartition(szPath);
            if (bMt == false)
            {
                LogResult("Mount Hidden Partition Failed.");
                return bRet;
            }
            string szPwdFileName = szPath + "\\" + szPwSndFile;
            // A missing file counts as failure. False is returned both when there is nothing to
            // delete and when the delete itself fails.
            if (!File.Exists(szPwdFileName))
            {
                LogResult("File does not exist.");
                UnMountHiddenPartition(szPath);//Dismount
                return bRet;
            }

            try
            {
                // Attributes are reset first so that a read-only file can be deleted. An exception
                // from either call becomes false.
                File.SetAttributes(szPwdFileName, FileAttributes.Normal);
                File.Delete(szPwdFileName);
                bRet = true;
            }
            catch
            {
                bRet = false;
            }
            UnMountHiddenPartition(szPath);//Dismount
            LogResult("DeletePassword reutrn " + bRet.ToString());
            return bRet;
        }

        /// <summary>
        /// Reads Boot Configuration Data through the root\WMI BcdObject wrapper in three steps: the
        /// boot manager entry's device path, then the entry named by its boot sequence element,
        /// then that loader entry's device path. Both paths go back through the ref parameters.
        /// True is returned only when the two paths differ, meaning boot manager and loader sit on
        /// separate volumes. Any failed lookup returns false.
        /// </summary>
        public bool IsBitLockerPartitionLayout(ref string BootMgrVolume, ref string BootLodrVolume)
        {
            LogResult("IsBitLockerPartitionLayout( string " + BootMgrVolume + " , string " + BootLodrVolume);
            ConnectionOptions co = new ConnectionOptions();
            // The connection impersonates the caller and enables its privileges for the BCD calls
            // made through this scope.
            co.Impersonation = ImpersonationLevel.Impersonate;
            co.EnablePrivileges = true;

            ROOT.WMI.BcdObject bcdObj;

            ManagementScope mScope = new ManagementScope(@"root\WMI", co);
            
            /* set default BCD identifier to {9dea862c-5cdd-4e70-acc1-f32b344d4795}
             */
            bcdObj = new ROOT.WMI.BcdObject(mScope, "{9dea862c-5cdd-4e70-acc1-f32b344d4795}", "");

            // The same element number is read from the boot manager here and from the loader entry
            // below. Both results are therefore device paths of the same kind and can be compared
            // directly.
            ManagementBaseObject inParams;

            // get boot volume for bootmgr entry
            bool bRet = bcdObj.GetElement(285212673, out inParams);
            if (!bRet)
            {
                LogResult("IsBitLockerPartitionLayout return false");
                return false;

            }

            // The Device property is itself a WMI object, and its Path string is what gets stored.
            // A failed cast or a null Path inside the try ends the method with false.
            object device = (object)inParams.GetPropertyValue("Device");
            if (device != null)
            {
                try
                {
                    inParams = (ManagementBaseObject)device;
                    BootMgrVolume = inParams.GetPropertyValue("Path").ToString();
                }
                catch
                {
                    LogResult("IsBitLockerPartitionLayout return false");
                    return false;
                }
            }
            else
            {
                LogResult("IsBitLockerPartitionLayout return false");
                return false;
            }

            /*
             * To get loader entry identifier,
             * need to retrieve bootsequence for bootmgr entry
             */
            bRet = bcdObj.GetElement(587202563, out inParams);
            if (!bRet)
            {
                LogResult("IsBitLockerPartitionLayout return false");
                return false;
            }

            // The Id of this element identifies the loader entry. It is used to open a second
            // BcdObject in the same scope.
            string sBootSequence = inParams.GetPropertyValue("Id").ToString();

            // set default BCD identifier to loader entry identifier
            ROOT.WMI.BcdObject ldrObj = new ROOT.WMI.BcdObject(mScope, sBootSequence, "");

            bRet = ldrObj.GetElement(285212673, out inParams);
            if (!bRet)
            {
                LogResult("IsBitLockerPartitionLayout return false");
                return false;
            }

            // If the loader entry has no device, BootLodrVolume keeps the value the caller passed
            // in, and the comparison below uses that value.
            device = (object)inParams.GetPropertyValue("Device");
            if (device != null)
            {
                try
                {
                    inParams = (ManagementBaseObject)device;
                    BootLodrVolume = inParams.GetPropertyValue("Path").ToString();
                }
                catch
                {
                    LogResult("IsBitLockerPartitionLayout return false");
                    return false;
                }
            }

            // The comparison ignores case. Two paths that differ only in letter case count as the
            // same volume and give false.
            if (String.Compare(BootMgrVolume, BootLodrVolume, StringComparison.OrdinalIgnoreCase) == 0)
            {
                LogResult("IsBitLockerPartitionLayout return false");
                return false;
            }

            LogResult("IsBitLockerPartitionLayout return true");
            return true;
        }

        /// <summary>
        /// launch a process
        /// </summary>
        /// <param name="ProcessPath"></param>
        /// <returns></returns>
        public bool LaunchProcessWait(string ProcessPath)
        {
            // Starts the file through Process.Start with only its path and waits with no time
            // limit until it exits. Returns false if the file is missing or no Process object
            // comes back; otherwise returns true, whatever the exit code.
            LogResult("LaunchProcessWait(string " + ProcessPath + ")");
            if (!File.Exists(ProcessPath))
            {
                return false;
            }
            Process pp = Process.Start(ProcessPath);
            LogResult("eRecovery LaunchProcessWait - Start");
            if (pp == null)
            {
                LogResult("LaunchProcessWait - Launch Failed.");
                return false;
            }
            else
            {
                pp.WaitForExit();
            }
            LogResult("LaunchProcessWait  return true.");
            pp.Close();
            return true;

        }

        /// <summary>
        /// launch a process
        /// </summary>
        /// <param name="ProcessPath"></param>
        /// <returns></returns>
        public bool LaunchProcessWaitTime(string ProcessPath, string args, int nWaitTime)
        {
            // Starts the file hidden through the shell, using the arguments given, and waits
            // either a bounded time or without limit.
            LogResult("LaunchProcessWaitTime(string " + ProcessPath + ", string " + args + ", nWaitTime" + nWaitTime.ToString() + ")");
            if (!File.Exists(ProcessPath))
            {
                return false;
            }
            // For "C:\Tools\app.exe", the working directory becomes "C:\Tools" and the file name
            // "app.exe". A path with no backslash makes LastIndexOf return -1, and Substring then
            // throws.
            string WorkingDir = ProcessPath.Substring(0, ProcessPath.LastIndexOf(@"\"));
            string FileName = ProcessPath.Substring(((ProcessPath.LastIndexOf(@"\") + 1)), ProcessPath.Length - ProcessPath.LastIndexOf(@"\") - 1);
            Process pp = new Process();
            pp.StartInfo.FileName = FileName;
            pp.StartInfo.Arguments = args;
            pp.StartInfo.WorkingDirectory = WorkingDir;
            // With UseShellExecute true, WorkingDirectory is where the bare file name is looked
            // up. The split above is therefore enough to locate the executable.
            pp.StartInfo.UseShellExecute = true;
            pp.StartInfo.CreateNoWindow = true;
            pp.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

            if (pp.Start())
            {
                LogResult("Create process successfully");
            }
            else
            {
                LogResult("Create process failed");
                return false;
            }

            LogResult("LaunchProcessWait - WaitForExit.");
            // A non-zero nWaitTime is a limit in milliseconds. When it runs out, the process keeps
            // running and true is still returned. Zero waits without limit.
            if (nWaitTime != 0)
            {
                pp.WaitForExit(nWaitTime);
            }
            else
            {
                pp.WaitForExit();
            }
            LogResult("LaunchProcessWait return true.");           
            return true;

        }


        /// <summary>
        /// Set Boot from disk
        /// </summary>
        /// <param name="DisKNumber">0 for internal disk 1 for external disk</param>
        /// <returns></returns>
        public bool SetBootFromHDD(int DisKNumber)
        {
            // Moves the chosen device to the front of the BIOS boot order by swapping it with the
            // current first entry. DisKNumber 1 selects device code 14; 0, and any other value,
            // selects code 1.
            LogResult("RestoreClass: SetBootFromHDD()");
            LogResult("DisKNumber = " + DisKNumber.ToString());

            LogResult("SetBootFromHdd-start:DisKNumber = " + DisKNumber.ToString());
            //cons
            const int HDD0 = 1;  //internal hard disk
            const int HDD1 = 14; //external hard disk,or usb disk
            // iNull receives the position of the device in the sequence. The value 16 means the
            // device was not found.
            int iNull = 16;
            int iDevice;
            switch (DisKNumber)
            {
                case 0:
                    iDevice = HDD0;
                    break;
                case 1:
                    iDevice = HDD1;
                    break;
                default:
                    iDevice = HDD0;
                    break;
            }
            int i;
            int iNumber;
            int[] lpDeviceSequence = new int[16];
            BIOSClass biosClass = new BIOSClass();
            biosClass.bLog = LogFlag;
            lpDeviceSequence = biosClass.GetBootSequence();
            // Worked case: for a sequence starting 3, 1, 14 with DisKNumber 0, code 1 is found at
            // index 1, and the swap below gives 1, 3, 14. When WMI is not supported, BIOSClass
            // returns a single 0, so nothing is found.
            for (i = 0; i < lpDeviceSequence.Length; i++)
            {
                if (lpDeviceSequence[i] == iDevice)
                {
                    iNull = i;
                    break;
                }
            }
            if (iNull != 16)
            {
                iNumber = lpDeviceSequence[0];

                lpDeviceSequence[0] = iDevice;
                lpDeviceSequence[iNull] = iNumber;
            }
            else
            {
                // When the device is not in the sequence, the BIOS order is left as it was, and
                // true is returned for either disk kind.
                if (iNull == 16 && DisKNumber != 0)
                {
                    return true;
                }
                LogResult("SetBootFromHDD returns false");
                return true;
            }
            // Each path of this method ends with true, including a failed write of the sequence;
            // only the log entries differ.
            if (!biosClass.SetBootSequence(lpDeviceSequence))
            {
                LogResult("SetBootFromHDD returns false");
                return true;
            }

            LogResult("SetBootFromHDD returns true");
            return true;
        }


        /// <summary>
        /// GetD2DStatus
        /// </summary>
        /// <returns></returns>
        public bool GetD2DStatus()
        {
            // A new BIOSClass is created on each call, so the WMI BIOS instance is looked up again
            // every time. True is also returned when that interface is missing.
            LogResult("GetD2DStatus()");
            BIOSClass biosClass = new BIOSClass();
            biosClass.bLog = LogFlag;
            return (biosClass.GetD2DEnableStatus());
        }

        /// <summary>
        /// write log result 
        /// </summary>
        /// <param name="szLogMessage"></param>
        private void LogResult(string szLogMessage)
        {
            // Each message becomes a key in the eRySvc section of eRySvcLog.ini in the current
            // directory, with the value 0. The timestamp, with milliseconds and ticks, keeps keys
            // distinct; two identical messages within one tick would fall on the same key.
            // Exceptions are swallowed, so logging never interrupts the caller.
            if (!LogFlag)
            {
                return;
            }

            try
            {
                DateTime dt = System.DateTime.Now;
                string szTime = dt.ToString() + " " + dt.Millisecond.ToString() + " nSec " + dt.Ticks + " Ticks ";
                eRyImport.WritePrivateProfileString(@"eRySvc", szTime + " Message: " + szLogMessage, "0", ".\\eRySvcLog.ini");
            }
            catch
            {
            }
        }
        
         /// <summary>
        /// GetHidPartPath
        /// </summary>
        /// <param name="szPath"></param>
        /// <returns></returns>
        private bool GetHidPartPath(ref string szPath)
        {
            // Builds the NT path of partition 1 on the system drive's disk, for example
            // \Device\Harddisk0\Partition1 for disk 0. When no disk index is found, it returns
            // false and leaves szPath unchanged, and callers then use the fixed constant.
            string szDiskIndex = "";
            if (GetDiskIndexOfPQSERVICEVolume(ref szDiskIndex))
            {
                string HIDDENPARTITION =  @"\Device\Harddisk" + szDiskIndex + @"\Partition1";
                szPath = HIDDENPARTITION;
                return true;
            }
            return false;
        }
        /// <summary>
        /// GetDiskIndexOfPQSERVICEVolume
        /// </summary>
        /// <param name="szDiskIndex"></param>
        /// <returns></returns>
        private bool GetDiskIndexOfPQSERVICEVolume(ref string szDiskIndex)
        {
            // A cached index is copied into the output first, but the WMI query still runs on
            // every call. A later failure to match returns false even though the output already
            // holds the cached value.
            if (m_szDiskIndex != "")
            {
                szDiskIndex = m_szDiskIndex;
            }
            string SystemDir = Environment.SystemDirectory;
            // The first two characters of the system directory, such as "C:", are the drive letter
            // searched for. The disk reported is the one that holds this letter.
            string SyetemDriectiveLetter = SystemDir.Substring(0, 2);
            ConnectionOptions oConn = null;
            oConn = new ConnectionOptions();

            oConn.Username = null;
            oConn.Password = null;
            ManagementScope mScope = new ManagementScope(@"root\cimv2", oConn);
            // Win32_LogicalDiskToPartition links each drive letter (Dependent) to the partition
            // that holds it (Antecedent). Both are read here as object path strings.
            ObjectQuery oQuery = new ObjectQuery("SELECT * FROM Win32_LogicalDiskToPartition");
            ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(mScope, oQuery);

            // Set associated collection              
            ManagementObjectCollection oReturnCollection = oSearcher.Get();
            string lpDependent;
            string lpAntecedent;
            int nIndex;    
            foreach (ManagementObject oReturn in oReturnCollection)
            {                
                lpDependent = oReturn["Dependent"].ToString();
                lpAntecedent = oReturn["Antecedent"].ToString();
                // For an Antecedent ending in DeviceID="Disk #0, Partition #1", the single
                // character after "Disk #" is taken, giving "0".
                nIndex = lpAntecedent.IndexOf("Disk #", StringComparison.OrdinalIgnoreCase);
                if (nIndex != -1)
                {
                    string sDiskIndex = lpAntecedent.Substring((nIndex + 6), 1);
                    nIndex = lpDependent.IndexOf("Win32_LogicalDisk.DeviceID=\"", StringComparison.OrdinalIgnoreCase);
                    if (nIndex != -1)
                    {
                        // Skipping the 28 characters of Win32_LogicalDisk.DeviceID=" leaves the
                        // next two, such as C:, as the drive letter.
                        string szDLetter = lpDependent.Substring((nIndex + 28), 2);
                        if (string.Compare(szDLetter, SyetemDriectiveLetter, true) == 0)
                        {
                            // On a match, the index is cached and returned, so the first
                            // association that names the system letter decides the result.
                            m_szDiskIndex = sDiskIndex;
                            szDiskIndex = m_szDiskIndex;
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// GetAvailabeDriveLetter
        /// </summary>
        /// <returns></returns>
        private char GetAvailabeDriveLetter()
        {
            // GetLogicalDrives returns a bit mask with bit 0 for A, bit 1 for B, and so on.
            // Scanning starts at bit 3, so A to C are never offered. With A, C and D present, bit
            // 3 is set and bit 4 clear, so the loop advances once and returns 'E'. If D to Z are
            // all used, nBit reaches 26 and a space is returned.
            int nDrives = eRyImport.GetLogicalDrives();
            char cLetter = 'D';
            int nBit = 3;
            for (nBit = 3; nBit < 26; nBit++)
            {
                // Check if drive is mapped
                if (((nDrives >> nBit) & 1) == 0)
                {
                    break;
                }
                cLetter++;
            }
            if (nBit == 26)
            {
                cLetter = ' ';
            }
            return cLetter;
        }
        /// <summary>
        /// IsFolderEmpty
        /// </summary>
        /// <param name="FolderPath"></param>
        /// <returns></returns>
        private static int IsFolderEmpty(string FolderPath)
        {
            try
            {
                // Looks only at direct files and subfolders. Any exception, such as access denied
                // or a path that has vanished, is reported as 2, which callers handle separately
                // from 1 (empty) and 0 (not empty).
                DirectoryInfo dirInfo = new DirectoryInfo(FolderPath);
                FileInfo[] files = dirInfo.GetFiles();
                DirectoryInfo[] dirs = dirInfo.GetDirectories();
                if (files.Length == 0 && dirs.Length == 0)
                {
                    return 1;//empty
                }
                else
                {
                    return 0;//not empty
                }
            }
            catch
            {
                //The folder is empty or it can not be accessed.
                return 2;
            }
            
        }

        /// <summary>
        /// SetHidPartIDAs27
        /// If Hid. part was 07,so Backage,BIOS flash and firmware update will fail
        /// So when mount hidden partition as a folder,we have to change Hid.part ID to 27
        /// </summary>
        /// <returns></returns>
        private void SetHidPartIDAs27()
        {
            //diskpart script file
            string szPath = @"c:\alririo\";
            // The script selects partition 1 of the system drive's disk, or disk 0 when that
            // cannot be found, sets its type id to 27, and exits diskpart. The script is written
            // to c:\alririo\, which is created when missing; if creating that folder fails, the
            // method returns without changing anything.
            string szScriptPath = szPath+"DiskPartScriptFile.txt";
            string szDiskIndex = "";
            if (!GetDiskIndexOfPQSERVICEVolume(ref szDiskIndex))
            {
                szDiskIndex = "0";
            }
            string szFileContents =  "select disk " + szDiskIndex + " \r\nselect part 1\r\nset id 27\r\nexit\r\n";
            //Script folder does not exist
            if (!Directory.Exists(szPath))
            {

                try
                {
                    Directory.CreateDirectory(szPath);
                }
                catch
                {
                    //it will be faild to mount hidden partition with a folder
                    return;
                }
            }
            //write content to script 
            try
            {
                //Creat file if not exist.And write content to script .
                File.WriteAllText(szScriptPath, szFileContents);
            }
            catch (Exception e)
            {
                // A failure to write the script is only logged, and diskpart is still started
                // below.
                LogResult(e.Message.ToString());
            }

            LogResult("SetHidPartIDAs27::" + szScriptPath);
            //use DiskPart.exe to change it ,and wait 10s for diskpart return 
            
            string szDiskPartPath = Environment.SystemDirectory.ToString() + "\\" + "DiskPart.exe";
            // The wait for diskpart is limited to 10 seconds, and its result is not checked.
            StartProcessAsAdminAndWait(szDiskPartPath, " /s " + szScriptPath, 10000);

            LogResult("SetHidPartIDAs27::Set HID part id as 27 end");
            //Delete script file
            try
            {
                // The script is deleted once the wait is over, whether or not diskpart has
                // finished. A failed delete is only logged.
                File.Delete(szScriptPath);
            }
            catch (Exception e)
            {
                LogResult("SetHidPartIDAs27:: Delete script file failed" + e.Message.ToString());
            }


        }

        /// <summary>
        /// laucnch process as administrator privilege and wait until it ended .
        /// </summary>
        /// <param name="FilePath">the file path is to be launched</param>
        /// <param name="args">arguments</param>
        /// <param name="nWaitTime">Default 0 We will wait for infinity otherwise wait for nWaittime</param>
        /// <returns></returns>
        private bool StartProcessAsAdminAndWait(string FilePath, string args, int nWaitTime) 
        {
            // Returns false for an empty or missing path, or when Start reports that no new
            // process was created. Otherwise returns true, including when a non-zero nWaitTime
            // runs out before the child ends. The exit code is never read.
            LogResult("---StartProcessAsAdminAndWait---");
            LogResult("Input param[FilePath]:" + FilePath);
            
            if (FilePath.Length == 0)
            {
                LogResult("File path = 0 ");
                return false;
            }

            if (!File.Exists(FilePath))
            {
                LogResult("File does not exist");
                return false;
            }

            //process WorkDir
            string WorkingDir = FilePath.Substring(0, FilePath.LastIndexOf(@"\"));
            // The path is split at its last backslash into working directory and bare file name,
            // for example "C:\Windows\System32" and "DiskPart.exe". A path without a backslash
            // throws in the first Substring.
            string FileName = FilePath.Substring(((FilePath.LastIndexOf(@"\") + 1)), FilePath.Length - FilePath.LastIndexOf(@"\") - 1);

            LogResult("WorkingDir:" + WorkingDir);
            LogResult("FileName:" + FileName);           
            LogResult("Arg:" + args);

            //Create a new process
            Process pp = new Process();
            pp.StartInfo.FileName = FileName;
            pp.StartInfo.Arguments = args;
            pp.StartInfo.WorkingDirectory = WorkingDir;
            pp.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;

            //Start process
            if (pp.Start())
            {
                LogResult("Create process successfully");
            }
            else
            {
                LogResult("Create process failed");
                return false;
            }
            //Wait until process ended  or nWait time.
            if (nWaitTime != 0)
            {
                pp.WaitForExit(nWaitTime);
            }
            else
            {
                pp.WaitForExit();
            }
            //To avoid that StartProcess return before child process finshed.
            Thread.Sleep(500);
            // The fixed 500 ms pause runs whether the wait ended by exit or by timeout, and true
            // follows it in both cases.
            return true;

        }


        /// <summary>
        /// iterate structure folders/files and get folder size recursively
        /// </summary>
        /// <param name="d">DirectoryInfo</param>
        /// <returns>FolderSize</returns>
        private static long DirSize(DirectoryInfo d)
        {
            // Adds the lengths of the folder's own files, then recurses into each subfolder and
            // adds its total. For example, 10 bytes at the top plus 5 in one subfolder gives 15.
            // Any exception from listing a folder ends the whole walk and is not caught here.
            long Size = 0;
            // Add file sizes.
            FileInfo[] fis = d.GetFiles();
            foreach (FileInfo fi in fis)
            {
                Size += fi.Length;
            }
            // Add subdirectory sizes.
            DirectoryInfo[] dis = d.GetDirectories();
            foreach (DirectoryInfo di in dis)
            {
                Size += DirSize(di);   
            }
            return Size;
        }


        #region *** Launch Process As Admin ***

        /// <summary>
        /// Execute the specified process in the specified run type
        /// </summary>
        /// <param name="RunType">Normal or Admin</param>
        /// <param name="startInfo">Process param</param>
        public static bool ExecuteProcess(ProcessRunType RunType, ProcessParam startInfo)
        {
            // Copies every ProcessParam setting onto a new Process, then either starts it and
            // waits in place, or passes the start info to ImpersonateUser. Any exception during
            // the start becomes false. When the working directory or file name is null, nothing is
            // started and the method still returns true.
            Process getProcess = new Process();
            getProcess.StartInfo.Arguments = startInfo.Arguments;
            getProcess.StartInfo.CreateNoWindow = startInfo.CreateNoWindow;
            getProcess.StartInfo.Domain = startInfo.Domain;
            getProcess.StartInfo.ErrorDialog = startInfo.ErrorDialog;
            getProcess.StartInfo.ErrorDialogParentHandle = startInfo.ErrorDialogParentHandle;
            getProcess.StartInfo.FileName = startInfo.FileName;
            getProcess.StartInfo.LoadUserProfile = startInfo.LoadUserProfile;
            getProcess.StartInfo.RedirectStandardError = startInfo.RedirectStandardError;
            getProcess.StartInfo.RedirectStandardInput = startInfo.RedirectStandardInput;
            getProcess.StartInfo.RedirectStandardOutput = startInfo.RedirectStandardOutput;
            getProcess.StartInfo.StandardErrorEncoding = startInfo.StandardErrorEncoding;
            getProcess.StartInfo.StandardOutputEncoding = startInfo.StandardOutputEncoding;
            getProcess.StartInfo.UseShellExecute = startInfo.UseShellExecute;
            getProcess.StartInfo.WindowStyle = startInfo.WindowStyle;
            getProcess.StartInfo.WorkingDirectory = startInfo.WorkingDirectory;
            // Null Arguments and Domain are replaced with empty strings before the start.
            if (getProcess.StartInfo.Arguments == null)
            {
                getProcess.StartInfo.Arguments = "";
            }
            if (getProcess.StartInfo.Domain == null)
            {
                getProcess.StartInfo.Domain = "";
            }

            //check Verbs
            if (startInfo.Verbs != null)
            {
                if (startInfo.Verbs.Length != 0)
                {
                    for (int i = 0; i < startInfo.Verbs.Length; i++)
                    {
                        getProcess.StartInfo.Verbs[i] = startInfo.Verbs[i];
                    }
                }
            }

            // A single Verb is copied onto the start info when one is given.
            if (startInfo.Verb != null) getProcess.StartInfo.Verb = startInfo.Verb;

            //Exuecte the process
            try
            {
                //if the WorkingDir or File name is Empty,it maybe cause ArgumentNullException
                if ((getProcess.StartInfo.WorkingDirectory != null) && (getProcess.StartInfo.FileName != null))
                {
                    // The Administrator run type starts the process with the current identity and
                    // blocks until it exits, then releases the Process object.
                    if (ProcessRunType.Administrator == RunType)
                    {
                        String[] paths = startInfo.FileName.Split('\\');
                        if (paths.Length == 0)
                        {
                            if (startInfo.WorkingDirectory.EndsWith("\\"))
                            {
                                getProcess.StartInfo.FileName = startInfo.WorkingDirectory + startInfo.FileName;
                            }
                            else
                            {
                                getProcess.StartInfo.FileName = startInfo.WorkingDirectory + "\\" + startInfo.FileName;
                            }
                        }
                        getProcess.StartInfo.WorkingDirectory = startInfo.WorkingDirectory;
                        getProcess.Start();
                        getProcess.WaitForExit();
                        getProcess.Close();
                    }
                    else
                    {
                        //for Vista UAC
                        String[] paths = startInfo.FileName.Split('\\');
                        // Other run types rebuild the start info from the full FileName. The last
                        // segment becomes the file name, and the earlier segments, rejoined with
                        // backslashes, become the working directory; "C:\Tools\app.exe" gives
                        // "app.exe" in "C:\Tools". A FileName without backslashes keeps the given
                        // working directory.
                        if (paths.Length > 1)
                        {
                            getProcess.StartInfo.FileName = paths[paths.Length - 1];
                            for (int i = 0; i < paths.Length - 1; i++)
                            {
                                if (i > 0)
                                {
                                    getProcess.StartInfo.WorkingDirectory = getProcess.StartInfo.WorkingDirectory + "\\" + paths[i];
                                }
                                else
                                {
                                    getProcess.StartInfo.WorkingDirectory = paths[i];
                                }
                            }
                        }
                       
                        ImpersonateUser.ImpersonateUserToCreateProcess(getProcess.StartInfo);
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }
        #endregion


        #region *******************Source Code copy from eRySvc.cs*********************
        /// <summary>
        /// GetAvailableDrLetter
        /// </summary>
        /// <returns></returns>
        private string GetAvailableDrLetter()
        {
            // Runs the same bit scan as GetAvailabeDriveLetter but returns a mount string: "E:"
            // when E is the first free letter from D onward, or an empty string when D to Z are
            // all taken.
            int nDrives = eRyImport.GetLogicalDrives();
            string strMountPath = "";
            char cLetter = (char)'D';


            int nBit = 3;
            for (nBit = 3; nBit < 26; nBit++)
            {
                // Check if drive is mapped
                if (((nDrives >> nBit) & 1) == 0)
                {
                    strMountPath = cLetter.ToString();
                    break;
                }
                cLetter++;
            }
            strMountPath += @":";
            if (nBit == 26)
                strMountPath = "";

            return strMountPath;

        }
        #endregion


    }//end of eRySvc class
 

    /// <summary>
    /// BIOSClass
    /// </summary>
    internal class BIOSClass
    {
        /// <summary>
        /// Logging switch, set by eRySvc from its LogFlag after construction.
        /// </summary>
        public bool bLog;
        private WMIClass WMICls;
        /// <summary>
        /// Fixed at construction from GetACPIBIOSInstance. When it is false, each call below
        /// returns a neutral default instead of reaching WMI.
        /// </summary>
        private bool bWMISupport;

        /// <summary>
        /// Constructor
        /// </summary>
        public BIOSClass()
        {            
            // The WMI BIOS instance is looked up once per BIOSClass, so each new BIOSClass repeats
            // that lookup.
            WMICls = new WMIClass();
            WMICls.bLog = bLog;
            bWMISupport = WMICls.GetACPIBIOSInstance();
        }

        /// <summary>
        /// GetBootSequence
        /// </summary>
        /// <returns></returns>
        public int[] GetBootSequence()
        {
            //When set boot sequence,it's error with "WMIClass".But no error sometimes
            //It's usual.So it has no effect on restore function.
            if (bWMISupport)
                return (WMICls.GetBootSequence());
            else
                return new int[1];
        }

        /// <summary>
        /// SetBootSequence
        /// </summary>
        /// <param name="aryBootSequence"></param>
        /// <returns></returns>
        public bool SetBootSequence(int[] aryBootSequence)
        {
            // Without WMI support, nothing is written and true is reported; in that case
            // GetBootSequence returns a single zero entry.
            return (!bWMISupport || WMICls.SetBootSequence(aryBootSequence));
        }

        /// <summary>
        /// GetD2DEnableStatus
        /// </summary>
        /// <returns></returns>
        public bool GetD2DEnableStatus()
        {
            // Reports true when WMI support is absent; otherwise returns the value read from the
            // BIOS through WMIClass.
            return (!bWMISupport || WMICls.GetD2DEnableStatus());
        }
    }

    /// <summary>
    /// Shared constants: the fallback partition device path, DefineDosDevice flags, token access
    /// rights, and the registry and file names used to find and start the boot-record tool.
    /// </summary>
    public class eRySvcConstants
    {
        /// <summary>
        /// Used by mount and unmount only when the system drive's disk cannot be determined.
        /// </summary>
        public const string HIDDENPARTITION = @"\Device\Harddisk0\Partition1";

        public const string ETFREG = @"Software\Alririo\Empowering Technology 4.0\Framework";

        /// <summary>
        /// Flag values for DefineDosDevice: raw target path, remove a definition, and remove only
        /// on an exact target match. UnMountHiddenPartition combines them with |.
        /// </summary>
        public const uint DDD_RAW_TARGET_PATH = 0x00000001;
        public const uint DDD_REMOVE_DEFINITION = 0x00000002;
        public const uint DDD_EXACT_MATCH_ON_REMOVE = 0x00000004;
        public const uint DDD_NO_BROADCAST_SYSTEM = 0x00000008;

        public const int ERROR_NO_MORE_ITEMS = 0x00000103;

        public const uint TOKEN_DUPLICATE = 0x0002;
        public const uint TOKEN_QUERY = 0x0008;
        public const uint TOKEN_ASSIGN_PRIMARY = 0x0001;

        /// <summary>
        /// Opened under HKEY_LOCAL_MACHINE by SetBootFormHiddenPartition. Its BaseFolder value plus
        /// NAME_ERECOVERY gives the folder that holds NAME_MBRWRWIN.
        /// </summary>
        public const string KEY_ETF = "SOFTWARE\\Alririo\\Empowering Technology 4.0\\Framework";
        public const string NAME_BASE_FOLDER = "BaseFolder";
        public const string NAME_ERECOVERY = "eRecovery";
        public const string NAME_MBRWRWIN = "MBRwrWin.exe";
    }

}
