/*
 * Drives ItemEditor's keypad through a fake property grid. The test class is itself the
 * IServiceProvider and IWindowsFormsEditorService that EditValue receives. Press stores the keys
 * and clears closed. DropDownControl then shows the keypad and presses those keys, and
 * CloseDropDown records that the editor closed it. Press finally checks that the same item came
 * back and reads its value.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using CyveDex.Servers.OpcClient;
using CyveDex.Servers.OpcClient.Design;
using OpcServerStandIn;
using Xunit;

namespace CyveDex.Tests
{
    public class ItemEditorTests : IServiceProvider, IWindowsFormsEditorService
    {
        private string[] keys;
        private bool closed;

        public object GetService(Type serviceType)
        {
            // Only the editor service is supplied; any other service type gets null.
            return serviceType == typeof(IWindowsFormsEditorService) ? this : null;
        }

        /// <summary>
        /// Shows the keypad as the property grid drops it down, then presses the keys; a key that
        /// is not a button's text is typed into the entry.
        /// </summary>
        public void DropDownControl(Control control)
        {
            using (Form form = new Form())
            {
                form.Controls.Add(control);
                form.Show();
                // The entry is cleared first so that each Press starts from empty text, whatever
                // the keypad showed before.
                Control entry = control.Controls.Find("textBox1", false)[0];
                entry.Text = "";
                foreach (string key in keys)
                {
                    Button button = FindButton(control, key);
                    if (button == null)
                        entry.Text += key;
                    else
                        button.PerformClick();
                }
            }
        }

        /// <summary>
        /// This searches depth-first through nested containers and returns the first button whose
        /// text matches, or null.
        /// </summary>
        private static Button FindButton(Control parent, string text)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is Button && control.Text == text)
                    return (Button)control;
                Button inner = FindButton(control, text);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        public void CloseDropDown()
        {
            closed = true;
        }

        /// <summary>
        /// The keypad is expected to use only the drop-down, so a dialog request fails the test.
        /// </summary>
        public DialogResult ShowDialog(Form dialog)
        {
            throw new NotSupportedException();
        }

        private double Press(Item item, params string[] pressed)
        {
            keys = pressed;
            closed = false;
            Assert.Same(item, new ItemEditor().EditValue(null, this, item));
            Assert.True(closed);
            return item.Value.ToDouble();
        }

        [Fact]
        public void KeypadSetsTheConnectedItemAndClosesTheDropDown()
        {
            OpcServer.Register();
            Server server = OpcClientTests.Plant("Client", "Valve.Position");
            server.Connect();
            Item item = (Item)server.FindObject("First");

            Assert.Equal(1.0, Press(item, "true", "Set"));
            Assert.Equal(0.0, Press(item, "false", "Set"));
            Assert.Equal(Math.PI, Press(item, "π", "Set"));
            // The digits build 12.5, and "−" then flips its sign to -12.5.
            Assert.Equal(-12.5, Press(item, "1", "2", ".", "5", "−", "Set"));
            Assert.Equal(-Math.PI, Press(item, "π", "−", "Set"));
            // Two sign presses cancel out, so the result is 7.
            Assert.Equal(7.0, Press(item, "7", "−", "−", "Set"));
            Assert.Equal(double.PositiveInfinity, Press(item, "∞", "Set"));
            Press(item, "5", "Set");
            // "abc" matches no button and is typed into the entry; the value set is 0.
            Assert.Equal(0.0, Press(item, "abc", "Set"));
            // The server holds 0.0, not the 5 set two presses earlier, which shows that each Set
            // reaches the server.
            Assert.Equal(0.0, OpcServer.Read("Valve.Position"));

            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // Under de-DE the "." key still gives 2.5, so the decimal point does not follow
                // the culture's comma.
                Assert.Equal(2.5, Press(item, "2", ".", "5", "Set"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
