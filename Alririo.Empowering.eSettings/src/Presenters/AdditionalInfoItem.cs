/*
 * Holds one additional-info entry, with its item id, page number, localized label and value text,
 * and bold flag, as filled in by AdditionalInfo.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using log4net;
using log4net.Config;

namespace Alririo.Empowering.eSettings.Presenters
{
    public class AdditionalInfoItem
    {
        private int id = 0;
        /// <summary>
        /// The defaults of page -1 and bold -1 remain only on instances built elsewhere, because
        /// AdditionalInfo always sets Page and sets Bold to 0 when the registry has no Bold value.
        /// </summary>
        private int page = -1;
        private String item = "";
        private String value = "";
        private int bold = -1;

        public AdditionalInfoItem()
        {

        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public int Page
        {
            get { return page; }
            set { page = value; }
        }

        public String Item
        {
            get { return item; }
            set { item = value; }
        }

        public String Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public int Bold
        {
            get { return bold; }
            set { bold = value; }
        }

    }
}
