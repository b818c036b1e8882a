/*
 * Connects the boot option view to the computer's BIOS. The constructor copies the BIOS boot
 * sequence into currentBootSequence and into the view's list in the same order, selects the first
 * entry, and shows the fast boot state before subscribing to its change event. Reordering requests
 * from the view are applied to the local list and written with SetBootSequenceNB, then mirrored in
 * the view or undone, so the local list and the view's entries stay index-aligned. A failed fast
 * boot write puts the BIOS value back into the view.
 */
using System;
using System.Windows.Forms;
using System.Collections;

using log4net;
using log4net.Config;

using Alririo.Empowering.eSettings.Interfaces.BootOption;
using Alririo.Empowering.eSettings.Model.Interfaces.Computer;
using Microsoft.Win32;

namespace Alririo.Empowering.eSettings.Presenters
{
    public class BootOptionPresenter : IBootOptionPresenter
    {
        private IBootOptionView bootOptionView;
        private IComputer computer;
        /// <summary>
        /// Holds the boot device codes as boxed bytes, in the same order as the view's entries,
        /// because the indices the view reports are used directly against this list.
        /// </summary>
        private ArrayList currentBootSequence = new ArrayList();

        private static readonly ILog logger = LogManager.GetLogger("eSettings BootOption Presenter");
        public BootOptionPresenter()
            : base()
        {
        }

        public BootOptionPresenter(IBootOptionView view, IComputer computer)
            : this()
        {
            currentBootSequence = new ArrayList();
            bootOptionView = view;
            this.computer = computer;
            bootOptionView.BootSequenceChanged += bootOptionView_BootSequenceChangedEx;
            bootOptionView.IsNB = this.computer.IsNb;

            byte[] bootsequence = this.computer.Bios.GetBootSequence();
            if (null != bootsequence)
            {
                for (int i = 0; i < bootsequence.Length; i++)
                {
                    currentBootSequence.Add(bootsequence[i]);
                    // Each code is cast to BootDevice to get the text shown.
                    bootOptionView.AddItem(BootDeviceDesc.GetDesc((BootDevice)bootsequence[i]));
                }
                if (currentBootSequence.Count > 0)
                {
                    // Set only when the BIOS returned at least one device.
                    bootOptionView.SelectedIndex = 0;
                }
            }
            bootOptionView.FastBootEnabled = this.computer.Bios.FastBoot;
            // Subscribed only now, so showing the BIOS value does not write it back.
            bootOptionView.EnableFastBootChanged += OnFastBootChanged;
        }

        private void OnFastBootChanged(object sender, EventArgs e)
        {
            try
            {
                computer.Bios.FastBoot = bootOptionView.FastBootEnabled;
            }
            catch
            {
                // Any exception from the setter is caught, and the checkbox is reset to what the
                // BIOS reports.
                bootOptionView.FastBootEnabled = computer.Bios.FastBoot;
            }
        }

        void bootOptionView_BootSequenceChangedEx(int selected, int newpos)
        {
            logger.Info(string.Format("Boot sequence changed, selected {0}, new position {1}", selected, newpos));
            if (selected >= 0 && selected < currentBootSequence.Count
                && newpos >= 0 && newpos < currentBootSequence.Count)
            {
                // The local list is reordered first because its contents are what gets written.
                // The view moves its entry only when SetBootSequenceNB reports success; a refused
                // order is taken back out of the local list.
                insertByteArray(selected, newpos); //update information.
                // ToArray(typeof(Byte)) needs every element to be a Byte, which holds because the
                // list is only filled from the BIOS byte array.
                if (computer.Bios.SetBootSequenceNB((Byte[])this.currentBootSequence.ToArray(typeof(Byte)), currentBootSequence.Count))
                    bootOptionView.Insert(selected, newpos);
                else
                    insertByteArray(newpos, selected);
            }
            else
                logger.Info(string.Format("Something went wrong ... orz"));
        }

        /// <summary>
        /// Moves one entry. With [A, B, C], selected 0 and newpos 2 removes A to get [B, C] and
        /// then inserts it at 2 for [B, C, A], and calling it with the arguments swapped, (2, 0),
        /// restores [A, B, C]. Indices are not checked here, so callers must keep both within the
        /// list.
        /// </summary>
        public void insertByteArray(int selected, int newpos)
        {
            logger.Info(string.Format("Inserting to new position, selected {0}, new pos {1}, current count {2} ",
                selected, newpos, currentBootSequence.Count));

            object o = currentBootSequence[selected];
            logger.Info(string.Format("Going to remove at {0}", selected));
            currentBootSequence.RemoveAt(selected);
            logger.Info(string.Format("Going to insert to {0}", newpos));
            currentBootSequence.Insert(newpos, o);
        }
    }
}
