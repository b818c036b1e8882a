/*
 * Immutable holder for one drive's model, serial, interface text and size, all fixed by the
 * constructor; it does no WMI work itself, so whatever the caller passes, including empty strings
 * or zero, is returned unchanged.
 */
using System;
using System.Management;
using Alririo.Empowering.eSettings.Model.Interfaces;

namespace Alririo.Empowering.eSettings.Model.Providers
{
    public class WMIOddDrive : IDrive
    {
        string _model;
        string _serial;
        string _interface;
        Int64 _size;

        public string Model
        {
            get
            {
                return _model;
            }
        }

        public string Serial
        {
            get
            {
                return _serial;
            }
        }

        /// <summary>
        /// Returns the value passed as interfaceType, whatever text the caller supplied.
        /// </summary>
        public string IFace
        {
            get
            {
                return _interface;
            }
        }

        public Int64 Size
        {
            get
            {
                return _size;
            }
        }

        public WMIOddDrive(string model, string serial, string interfaceType, Int64 size)
        {
            _model = model;
            _serial = serial;
            _interface = interfaceType;
            _size = size;
        }
    }
}
