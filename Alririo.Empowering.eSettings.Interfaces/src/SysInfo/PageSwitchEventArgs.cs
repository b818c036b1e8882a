/*
 * Event data for OnSwitchPage, carrying one SysInfoPages value that is set in the constructor and
 * only read afterwards.
 */
using System;

namespace Alririo.Empowering.eSettings.Interfaces.SysInfo
{
    public class PageSwitchEventArgs : EventArgs
    {
        private SysInfoPages page;

        public PageSwitchEventArgs(SysInfoPages page)
        {
            this.page = page;
        }

        public SysInfoPages Page
        {
            get { return page; }
        }
    }
}
