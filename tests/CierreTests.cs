using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using WCE_CHAdeMO;
using Xunit;

namespace WCE_CHAdeMO.Tests
{
    /// <summary>
    /// The APPLICATION jobs that end the program (CLOSE APP, UPDATE over IP and USB, BACK TO OLDER):
    /// test.sh runs them after the others, on a program of their own. The program's shutdown runs
    /// up to Application.Exit, whose closing the test refuses so that the next job finds the
    /// window; each job's exe change is undone. The update server stand-in is reached as the
    /// program's HTTP proxy, as start.sh sets it.
    /// </summary>
    [Collection("Programa")]
    public class CierreTests : IDisposable
    {
        private readonly Programa p;
        private readonly FormClosingEventHandler quedarse;
        private readonly string exe = typeof(Form1).Assembly.Location;
        private readonly byte[] original;
        private int salidas;

        public CierreTests(Programa programa)
        {
            p = programa;
            Assert.True(Programa.Esperar(() => p.Campo<object>("th_RFID") != null, 60000), "the RFID thread, which the shutdown stops, did not start");
            original = File.ReadAllBytes(exe);
            quedarse = (s, e) => { if (e.CloseReason == CloseReason.ApplicationExitCall) salidas++; e.Cancel = true; };
            p.Ui(() =>
            {
                p.Form.FormClosing += quedarse;
                Form1.f2.FormClosing += quedarse;
                p.Campo<TabControl>("tabC_CH").SelectedIndex = 9;
                p.Campo<TabControl>("tabC_ING").SelectedTab = p.Campo<TabPage>("tabPage3");
            });
        }

        public void Dispose()
        {
            p.Ui(() => { p.Form.FormClosing -= quedarse; Form1.f2.FormClosing -= quedarse; });
            File.Delete(exe);
            File.WriteAllBytes(exe, original);
            string copia = Path.Combine(Path.GetDirectoryName(exe), "backup");
            if (Directory.Exists(copia)) Directory.Delete(copia, true);
        }

        private static void Version(string carpeta, string descarga)
        {
            Directory.CreateDirectory(carpeta);
            File.WriteAllText(Path.Combine(carpeta, "update.xml"), "<update><version maj='9' min='9' bld='9' rev='9'/><download>" + descarga + "</download></update>");
        }

        private byte[] Nueva(string fichero)
        {
            byte[] nueva = new byte[original.Length + 5];
            original.CopyTo(nueva, 0);
            System.Text.Encoding.ASCII.GetBytes("NUEVA").CopyTo(nueva, original.Length);
            File.WriteAllBytes(fichero, nueva);
            return nueva;
        }

        [Fact]
        public void CLOSEAPPPideConfirmacionYCierraElPrograma()
        {
            p.PulsarYResponder("bExit", DialogResult.Cancel);
            Assert.Equal(0, salidas);
            p.PulsarYResponder("bExit", DialogResult.OK);
            Assert.Equal(1, salidas);
            Assert.False(p.Campo<bool>("bEn_CAN1_TX_CCS"));
        }

        [Fact]
        public void UPDATEPorIPInstalaLaVersionDelServidorYGuardaLaAnterior()
        {
            string carpeta = Path.Combine(Path.GetDirectoryName(exe), "servidor_actualizaciones");
            Version(carpeta, "http://update-server.example/WCE_CHAdeMO.exe");
            byte[] nueva = Nueva(Path.Combine(carpeta, "WCE_CHAdeMO.exe"));
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:8088");
            Process servidor = Programa.ServidorHttp(8088, carpeta);
            try
            {
                p.Ui(() => p.Campo<RadioButton>("rB_IP").Checked = true);
                p.Pulsar("bCheckforUpdate");
                Assert.Equal("v9999", p.Ui(() => p.Campo<Label>("l_SWverNEW").Text));
                Assert.True(p.Ui(() => p.Campo<Control>("bSW_Updte").Visible));
                p.PulsarYResponder("bSW_Updte", DialogResult.OK);
                Assert.Equal("Update in progress...", p.Ui(() => p.Campo<Label>("lUpdate").Text));
                Assert.Equal(nueva, File.ReadAllBytes(exe));
                Assert.Equal(original, File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(exe), "backup", "WCE_CHAdeMO.exe")));
                Assert.Equal(1, salidas);
            }
            finally { servidor.Kill(); }
        }

        [Fact]
        public void UPDATEPorUSBInstalaLaVersionDelPendrive()
        {
            string usb = "/Hard Disk/EverFlashUdte";
            Version(usb, "WCE_CHAdeMO.exe");
            byte[] nueva = Nueva(Path.Combine(usb, "WCE_CHAdeMO.exe"));
            try
            {
                p.Ui(() => p.Campo<RadioButton>("rB_USB").Checked = true);
                p.Pulsar("bCheckforUpdate");
                Assert.Equal("v9999", p.Ui(() => p.Campo<Label>("l_SWverNEW").Text));
                p.PulsarYResponder("bSW_Updte", DialogResult.OK);
                Assert.Equal("Update from USB in progress...", p.Ui(() => p.Campo<Label>("lUpdate").Text));
                Assert.Equal(nueva, File.ReadAllBytes(exe));
                Assert.Equal(1, salidas);
            }
            finally { Directory.Delete(usb, true); }
        }

        [Fact]
        public void BACKTOOLDERVuelveALaVersionGuardada()
        {
            string copia = Path.Combine(Path.GetDirectoryName(exe), "backup");
            Directory.CreateDirectory(copia);
            File.Copy(exe, Path.Combine(copia, "WCE_CHAdeMO.exe"), true);
            byte[] nueva = Nueva(exe + ".nueva");
            File.Delete(exe);
            File.Move(exe + ".nueva", exe);
            p.Ui(() => p.Campo<RadioButton>("rB_USB").Checked = true);
            p.Pulsar("bCheckforUpdate");
            Assert.True(p.Ui(() => p.Campo<Control>("bBackSW_Updte").Visible), "no backup shown");
            p.PulsarYResponder("bBackSW_Updte", DialogResult.OK);
            Assert.Equal("Return to Backup version...", p.Ui(() => p.Campo<Label>("lUpdate").Text));
            Assert.Equal(original, File.ReadAllBytes(exe));
            Assert.Equal(1, salidas);
        }
    }
}
