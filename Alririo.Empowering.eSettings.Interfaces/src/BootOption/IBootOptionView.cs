/*
 * Contract for a boot order screen: ClearList and AddItem refill the list, BootSequenceChanged and
 * Insert both take a selected index and a new position, and FastBootEnabled holds the fast boot
 * choice.
 */
using System;

namespace Alririo.Empowering.eSettings.Interfaces.BootOption
{
    public delegate void BootSequenceHandler(int selected, int newpos);

    public interface IBootOptionView : IView
    {
        void AddItem(string item);
        void ClearList();
        void Insert(int selected, int newpos);
        int SelectedIndex { get; set; }
        event EventHandler Disposed;
        event EventHandler EnableFastBootChanged;

        event BootSequenceHandler BootSequenceChanged;

        bool FastBootEnabled { get; set; }
        bool IsNB { set; }
    }
}
