/*
 * Drives the control library and shared dialogs through their public members, and through
 * reflection where they keep the needed state or handlers private or protected. The theme test
 * reaches WF.Common's private static cache and the machine registry through TestRegistry, and
 * resets both before and after, so the class joins the "registry" collection, and xUnit does not
 * run it in parallel with the other tests there. The control tests check selection rules with
 * worked indices. The last test shows and paints one form holding most controls, while
 * Application.ThreadException collects anything thrown on the way.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using WF = Alririo.Empowering.Windows.Forms;

namespace Alririo.Tests
{
    /// <summary>The control library (008) and the shared dialogs (007) the screens are made of.</summary>
    [Collection("registry")]
    public class ControlsTests
    {
        /// <summary>
        /// Private static field "model" of WF.Common; the tests write ModelEnum.None into it before
        /// a read, so a value left by an earlier read cannot answer the next one.
        /// </summary>
        static readonly FieldInfo CachedModel = typeof(WF.Common).GetField("model", BindingFlags.Static | BindingFlags.NonPublic);

        /// <summary>
        /// Order matters: clear the registry, optionally write the DWORD, reset the cache, then
        /// read; a null argument leaves the value absent.
        /// </summary>
        static WF.Common.ModelEnum ReadTheme(object appearanceChange)
        {
            TestRegistry.Clear();
            if (appearanceChange != null)
                using (RegistryKey k = Registry.LocalMachine.CreateSubKey(TestRegistry.Framework25))
                {
                    // Flushed before the library reads the key on its own path.
                    k.SetValue("AppearanceChange", appearanceChange, RegistryValueKind.DWord);
                    k.Flush();
                }
            CachedModel.SetValue(null, WF.Common.ModelEnum.None);
            return WF.Common.AppearanceChange;
        }

        [Fact]
        public void ThemeIsReadFromTheRegistryThroughAdvapi32()
        {
            try
            {
                // Of the values tried, only 1 maps to Aspire; 0 and 2 both give TravelMate.
                Assert.Equal(WF.Common.ModelEnum.Aspire, ReadTheme(1));
                Assert.Equal(WF.Common.ModelEnum.TravelMate, ReadTheme(0));
                Assert.Equal(WF.Common.ModelEnum.TravelMate, ReadTheme(2));
                // No key: None, and it is not kept, so a key written later is seen.
                Assert.Equal(WF.Common.ModelEnum.None, ReadTheme(null));
                // The cache is not reset here, so reading Aspire proves the earlier None was not
                // stored.
                using (RegistryKey k = Registry.LocalMachine.CreateSubKey(TestRegistry.Framework25))
                {
                    k.SetValue("AppearanceChange", 1, RegistryValueKind.DWord);
                    k.Flush();
                }
                Assert.Equal(WF.Common.ModelEnum.Aspire, WF.Common.AppearanceChange);
            }
            finally
            {
                // Restores registry and cache so the next test in the collection starts from no
                // key.
                TestRegistry.Clear();
                CachedModel.SetValue(null, WF.Common.ModelEnum.None);
            }
        }

        [Fact]
        public void ComboBoxSelectionFollowsItemsAndRaisesItsEvent()
        {
            using (WF.ComboBox combo = new WF.ComboBox())
            {
                int raised = 0;
                combo.SelectedIndexChanged += delegate { raised++; };
                combo.Items.Add("disk 0");
                combo.Items.Add("disk 1");
                combo.Items.Add("disk 2");
                // New strings start unselected and are wrapped as ImageItem.
                Assert.Equal(-1, combo.SelectedIndex);
                Assert.IsType<WF.ImageItem>(combo.Items[0]);

                // Assigning the same index twice raises only once; with three items, 3 is out of
                // range.
                combo.SelectedIndex = 1;
                combo.SelectedIndex = 1;
                Assert.Equal(1, raised);
                Assert.Throws<ArgumentOutOfRangeException>(() => combo.SelectedIndex = 3);

                // Inserting before the selection moves it with its item; removing it clears it.
                combo.Items.Insert(0, "disk 3");
                // Inserting at 0 shifts the selected "disk 1" from index 1 to 2.
                Assert.Equal(2, combo.SelectedIndex);
                Assert.Equal("disk 1", ((WF.ImageItem)combo.Items[combo.SelectedIndex]).Text);
                combo.Items.RemoveAt(2);
                Assert.Equal(-1, combo.SelectedIndex);
                combo.SelectedIndex = 0;
                combo.Items.Clear();
                Assert.Equal(-1, combo.SelectedIndex);
                // Over the insert, removal, reselect and clear, raised grows by exactly one, from
                // 1 to 2.
                Assert.Equal(2, raised);
            }
        }

        [Fact]
        public void TabControlShowsTheSelectedPageAndRaisesItsEvent()
        {
            using (WF.TabControl tabs = new WF.TabControl())
            {
                tabs.Size = new Size(300, 200);
                WF.TabPage first = new WF.TabPage(), second = new WF.TabPage();
                first.TabName = "Summary";
                second.TabName = "Memory";
                tabs.Controls.Add(first);
                tabs.Controls.Add(second);
                Assert.Equal(2, tabs.TabPages.Count);
                // The first page added becomes the selected one.
                Assert.Equal(0, tabs.SelectedIndex);

                List<int> changes = new List<int>();
                tabs.TabPageChangedEvent += (sender, index) => changes.Add(index);
                tabs.SelectedIndex = 1;
                tabs.SelectedIndex = 1;
                // A repeated index gives one event carrying 1, and the page left behind is hidden.
                Assert.Equal(new[] { 1 }, changes);
                Assert.False(first.Visible);
                Assert.Same(second, tabs.TabPages[tabs.SelectedIndex]);
                // With two pages, 2 is out of range.
                Assert.Throws<ArgumentOutOfRangeException>(() => tabs.SelectedIndex = 2);

                // Removing the selected last page selects the one before it.
                tabs.Controls.Remove(second);
                Assert.Equal(0, tabs.SelectedIndex);
                Assert.Equal(1, tabs.TabPages.Count);
            }
        }

        [Fact]
        public void NumericUpDownButtonsStepWithinBounds()
        {
            using (WF.NumericUpDown number = new WF.NumericUpDown())
            {
                // Value starts at the minimum, 2. Up from 8 by 3 gives 11, clamped to 10; up again
                // stays 10; down gives 7; down from 4 gives 1, clamped to 2.
                number.Maximum = 10;
                number.Minimum = 2;
                number.Increment = 3;
                Assert.Equal(2, number.Value);

                number.Value = 8;
                Press(number, "btnUp");
                Assert.Equal(10, number.Value);
                Press(number, "btnUp");
                Assert.Equal(10, number.Value);
                Press(number, "btnDown");
                Assert.Equal(7, number.Value);
                number.Value = 4;
                Press(number, "btnDown");
                Assert.Equal(2, number.Value);

                // A bound moved past the value pulls the value along.
                number.Value = 9;
                // A maximum of 5 below the value 9 pulls the value down to 5.
                number.Maximum = 5;
                Assert.Equal(5, number.Value);
            }
        }

        /// <summary>
        /// Takes the named private button and calls its protected OnMouseDown and OnMouseUp with a
        /// left click at (1, 1), so a step runs without real mouse input.
        /// </summary>
        static void Press(WF.NumericUpDown number, string button)
        {
            Control b = (Control)typeof(WF.NumericUpDown).GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(number);
            MethodInfo raise = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
            MethodInfo release = typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic);
            MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0);
            raise.Invoke(b, new object[] { left });
            release.Invoke(b, new object[] { left });
        }

        [Fact]
        public void EveryResourceOfTheControlLibraryIsThere()
        {
            // Every static property of a type with a static ResourceManager, as resx-generated
            // classes have, is read; a null or a throwing getter is listed, so one assertion names
            // all gaps.
            List<string> missing = new List<string>();
            foreach (Assembly assembly in new[] { typeof(WF.Common).Assembly, typeof(Alririo.Empowering.Shared.UI.DialogTemplate).Assembly })
                foreach (Type type in assembly.GetTypes().Where(t => t.GetProperty("ResourceManager", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic) != null))
                    foreach (PropertyInfo p in type.GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                    {
                        // ResourceManager and Culture are the accessors themselves, not resources.
                        if (p.Name == "ResourceManager" || p.Name == "Culture")
                            continue;
                        try
                        {
                            if (p.GetValue(null, null) == null)
                                missing.Add(type.FullName + "." + p.Name);
                        }
                        catch (TargetInvocationException e)
                        {
                            // Reflection wraps the getter's exception; its inner message says
                            // which resource failed.
                            missing.Add(type.FullName + "." + p.Name + ": " + e.InnerException.Message);
                        }
                    }
            Assert.Empty(missing);

            // The designer-made forms read theirs by type.
            Type messageBox = typeof(WF.Common).Assembly.GetType("Alririo.Empowering.Windows.Forms.DialogMessageBox");
            using (new WF.Form1())
            using (new Alririo.Empowering.Shared.UI.IndicatorLabel())
            using ((IDisposable)Activator.CreateInstance(messageBox, true))
            {
            }
        }

        [Fact]
        public void IconPopupClosesWhileItHasTheFocus()
        {
            using (Form form = new Form())
            {
                // Both images are set before hovering; the hover opens an AmazingForm popup, found
                // among the open forms by type name.
                WF.AmazingButton icon = new WF.AmazingButton { ExpandImage = new Bitmap(24, 24), NameImage = new Bitmap(60, 16) };
                form.Controls.Add(icon);
                form.Show();
                typeof(Control).GetMethod("OnMouseHover", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(icon, new object[] { EventArgs.Empty });
                Form popup = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "AmazingForm");
                // A tooltip given while the popup is hidden is the one it draws when shown again.
                popup.Hide();
                // Set through reflection while hidden; after showing, the private m_bmTooltips
                // bitmap must exist.
                popup.GetType().GetProperty("Tooltips").SetValue(popup, "Uptime 1 h", null);
                popup.Show();
                Assert.NotNull(popup.GetType().GetField("m_bmTooltips", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(popup));
                popup.Activate();
                Bar.Pump(() => popup.Focused, 2000);
                // Closing disposes the popup, which loses the focus on the way.
                popup.Close();
                Assert.True(popup.IsDisposed);
                Assert.True(icon.Visible);
                form.Close();
            }
        }

        [Fact]
        public void ButtonClickHandlerErrorsReachTheApplication()
        {
            using (WF.ImageButton button = new WF.ImageButton())
            {
                button.Click += delegate { throw new InvalidOperationException("click"); };
                // Invoking OnClick through reflection wraps anything thrown in
                // TargetInvocationException; an inner InvalidOperationException shows the button
                // let the handler's exception through.
                MethodInfo click = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
                TargetInvocationException e = Assert.Throws<TargetInvocationException>(() => click.Invoke(button, new object[] { EventArgs.Empty }));
                Assert.IsType<InvalidOperationException>(e.InnerException);
            }
        }

        [Fact]
        public void FormOfEveryKindOfControlIsShownAndPainted()
        {
            List<Exception> errors = new List<Exception>();
            // Collects exceptions passed to Application.ThreadException while showing and
            // painting; it is removed in finally so later tests are not recorded.
            ThreadExceptionEventHandler record = (sender, e) => errors.Add(e.Exception);
            Application.ThreadException += record;
            try
            {
                using (Form form = new Form())
                {
                    form.ClientSize = new Size(640, 480);
                    form.StartPosition = FormStartPosition.Manual;
                    WF.TabControl tabs = new WF.TabControl();
                    tabs.SetBounds(220, 10, 400, 200);
                    WF.TabPage page1 = new WF.TabPage(), page2 = new WF.TabPage();
                    page1.TabName = "One";
                    page2.TabName = "Two";
                    tabs.Controls.Add(page1);
                    tabs.Controls.Add(page2);
                    WF.ListBox list = new WF.ListBox();
                    list.Items.AddRange(new object[] { "first", "second" });
                    WF.ComboBox combo = new WF.ComboBox();
                    combo.Items.Add("choice");
                    combo.SelectedIndex = 0;
                    WF.ImageRadio radio = new WF.ImageRadio();
                    radio.Text = "Page";
                    radio.TextVisiable = true;
                    Alririo.Empowering.Shared.UI.DialogTemplate dialog = new Alririo.Empowering.Shared.UI.DialogTemplate();
                    // DialogTemplate is a form; TopLevel false lets it sit inside another form as
                    // a child control.
                    dialog.TopLevel = false;
                    Control[] controls = { new WF.Label { Text = "Label" }, new WF.TextBox { Text = "text" }, new WF.Button { Text = "Button" },
                        combo, list, new WF.NumericUpDown(), radio };
                    // Seven controls stacked 35 px apart at x=10, from y=10 to y=220, left of the
                    // tab control at x=220.
                    for (int i = 0; i < controls.Length; i++)
                        controls[i].Location = new Point(10, 10 + i * 35);
                    form.Controls.AddRange(controls);
                    form.Controls.Add(tabs);
                    dialog.SetBounds(220, 220, 400, 250);
                    form.Controls.Add(dialog);
                    dialog.Show();

                    form.Show();
                    // Switching pages before Refresh gets the second page painted too.
                    tabs.SelectedIndex = 1;
                    form.Refresh();
                    Bar.Pump(() => false, 200);
                    // DrawToBitmap renders the form and its children off screen, running their
                    // paint code once more.
                    using (Bitmap shot = new Bitmap(form.Width, form.Height))
                        form.DrawToBitmap(shot, new Rectangle(Point.Empty, form.Size));
                    Assert.True(form.Visible && tabs.Visible && page2.Visible && dialog.Visible);
                    form.Close();
                }
            }
            finally
            {
                Application.ThreadException -= record;
            }
            // Checked after the handler is removed, so errors from any step above fail the test.
            Assert.Empty(errors);
        }
    }
}
