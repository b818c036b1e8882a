/*
 * Holds the event data and delegate type used by IMainView.LanscopeStateChange; the managed flag
 * is fixed when the arguments are built and can only be read afterwards.
 */
using System;

namespace Alririo.Empowering.eSettings.Interfaces.Main
{
    public class LanscopeHandler
    {
        public class LanscopeStateEventArgs : EventArgs
        {
            public bool IsManaged
            {
                get { return isManaged; }
            }

            private bool isManaged;

            public LanscopeStateEventArgs(bool state)
            {
                isManaged = state;
            }

        }

        public LanscopeHandler()
        {
        }

        public delegate void LanscopeEventHandler(object sender, LanscopeStateEventArgs ev);

    }
}
