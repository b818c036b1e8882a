/*
 * Event data pairing an integer ID with a public list of components, which stays null until a
 * caller assigns it.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace Alririo.Empowering.Framework.Interface
{
    public class UpdateEventArgs : EventArgs
    {
        private int id;
        public Collection<Component> UpdateObjects;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }
    }
}
