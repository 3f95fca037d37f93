/*
 * Checks that LicenceForm labels its component as unlicensed and that clicking button1 stores the
 * typed code as RegKey under that component's key in HKEY_LOCAL_MACHINE.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace CyveDex.Tests
{
    public class LicenceFormTests
    {
        [Fact]
        public void OkStoresTheTypedCodeUnderTheComponentsKey()
        {
            const string key = @"SOFTWARE\CyveDex\Gauge";
            using (LicenceForm form = new LicenceForm("Gauge"))
            {
                form.Show();
                Assert.Equal("Gauge is Unlicensed", form.Controls.Find("label1", false)[0].Text);
                form.Controls.Find("textBox1", false)[0].Text = "CODE-1234";
                ((Button)form.Controls.Find("button1", false)[0]).PerformClick();
            }
            try
            {
                using (RegistryKey stored = Registry.LocalMachine.OpenSubKey(key))
                    Assert.Equal("CODE-1234", stored.GetValue("RegKey"));
            }
            finally
            {
                // This runs even if the read fails. Passing false stops it from throwing when the
                // key was never written, so later runs start with no stored code.
                Registry.LocalMachine.DeleteSubKeyTree(key, false);
            }
        }
    }
}
