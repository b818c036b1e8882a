/*
 * Loads localized label and value pairs for numbered pages from a fixed key under
 * HKEY_LOCAL_MACHINE, all during construction. The constructor walks the page subkeys whose names
 * parse to 0 through 6. parseAdditionalInfoKey walks each page's numeric item subkeys, and
 * parseItemInfo reads one item and appends it to the shared items array at that page's index. Text
 * is looked up by the name of the current UI culture's parent, falling back to the English entry.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using log4net;
using log4net.Config;
using System.Collections;
using System.Threading;

namespace Alririo.Empowering.eSettings.Presenters
{
    public class AdditionalInfo
    {
        private readonly string additionalInfoPath = @"SOFTWARE\Alririo\Empowering Technology 2.0\Framework\Plugins\eSettings\Additional Info";
        private readonly string itemName = "Item";
        private readonly string valueName = "Value";
        private readonly string boldName = "Bold";
        /// <summary>
        /// Sets both the length of items and the accepted page numbers, 0 to 6, so a page subkey
        /// named "7" or "-1" is skipped.
        /// </summary>
        private static int pages = 7;
        private static string defaultLocale = "en";

        /// <summary>
        /// Indexed by page number, and a slot stays null when that page has no readable item, so
        /// callers must check for null before iterating.
        /// </summary>
        public ArrayList[] Items
        {
            get { return items; }
        }

        /// <summary>
        /// Uses the static pages field, which is already set when this instance field is
        /// initialized.
        /// </summary>
        private ArrayList[] items = new ArrayList[pages];

        public AdditionalInfo()
        {
            int i = -1;

            RegistryKey baseRegKey;

            baseRegKey = Registry.LocalMachine.OpenSubKey(additionalInfoPath);
            if (null != baseRegKey)
            {
                String[] pageList = baseRegKey.GetSubKeyNames();

                if (null != pageList && pageList.Length > 0)
                {
                    foreach (String page in pageList)
                    {
                        try
                        {
                            // A non-numeric name such as "General" throws FormatException and
                            // becomes -1, so it is skipped like an out-of-range number.
                            i = Convert.ToInt32(page);
                        }
                        catch (FormatException)
                        {
                            i = -1;
                        }
                        catch (OverflowException)
                        {
                            i = -1;
                        }

                        if (i >= 0 && i < pages)
                        {
                            parseAdditionalInfoKey(page, i, baseRegKey);
                        }
                    }
                }
                baseRegKey.Close();
            }
        }

        private void parseAdditionalInfoKey(String page, int pageId, RegistryKey rk)
        {
            RegistryKey pageRk = rk.OpenSubKey(page);
            // A missing Entries value yields -1 and skips the page. The number only gates the
            // page, because the items read come from the subkeys that are present, not from this
            // count.
            int entries = (int)pageRk.GetValue("Entries", -1);
            int itemIdNumber;

            if (entries > 0)
            {
                String[] itemList = pageRk.GetSubKeyNames();

                foreach (String item in itemList)
                {
                    itemIdNumber = -1;
                    try
                    {
                        itemIdNumber = Convert.ToInt32(item);
                    }
                    catch (FormatException)
                    {
                        itemIdNumber = -1;
                    }

                    // Only negative and non-numeric names are dropped, and there is no upper bound
                    // on item ids.
                    if (itemIdNumber >= 0)
                    {
                        // Items are appended in the order the subkeys are enumerated, not sorted
                        // by id.
                        parseItemInfo(item, itemIdNumber, pageId, pageRk);
                    }
                }
            }
            pageRk.Close();
        }

        private void parseItemInfo(String item, int itemIdNumber, int pageId, RegistryKey pageRk)
        {
            AdditionalInfoItem rtImpact = new AdditionalInfoItem();
            RegistryKey itemRk;
            int bold = -1;

            rtImpact.Id = itemIdNumber;
            rtImpact.Page = pageId;
            itemRk = pageRk.OpenSubKey(item);
            if (null != itemRk)
            {
                // A missing Bold value reads as 0.
                bold = (int)itemRk.GetValue(boldName, 0);
                rtImpact.Bold = bold;
                // For a UI culture of de-DE this gives de, which is the value name looked up under
                // the Item and Value subkeys.
                string currentLocale = Thread.CurrentThread.CurrentUICulture.Parent.Name;
                RegistryKey itemKey = itemRk.OpenSubKey(itemName);
                RegistryKey valueKey = itemRk.OpenSubKey(valueName);

                if (null != itemKey)
                {
                    String[] items = itemKey.GetValueNames();
                    if (items.Length > 0)
                    {
                        string itemStr = string.Empty;
                        itemStr = itemKey.GetValue(currentLocale, string.Empty) as String;
                        // An absent locale value comes back as the empty-string default and
                        // triggers the English lookup, and if that is also absent, Item ends up
                        // null. A locale value that is not a string also gives null, and then no
                        // fallback is tried.
                        if (itemStr != null && itemStr.Equals(string.Empty))
                            itemStr = itemKey.GetValue(defaultLocale) as String;
                        rtImpact.Item = itemStr;
                    }
                    else
                        rtImpact.Item = string.Empty;

                    itemKey.Close();
                }

                if (null != valueKey)
                {
                    String[] values = valueKey.GetValueNames();
                    if (values.Length > 0)
                    {
                        string valueStr = string.Empty;
                        valueStr = valueKey.GetValue(currentLocale, string.Empty) as String;
                        if (valueStr != null && valueStr.Equals(string.Empty))
                            valueStr = valueKey.GetValue(defaultLocale) as String;
                        rtImpact.Value = valueStr;
                    }
                    else
                        rtImpact.Value = string.Empty;

                    valueKey.Close();
                }

                // The list for a page is created with its first item, which is why pages without
                // items stay null.
                if (items[pageId] == null)
                    items[pageId] = new ArrayList();

                items[pageId].Add(rtImpact);

                itemRk.Close();
            }
        }
    }
}
