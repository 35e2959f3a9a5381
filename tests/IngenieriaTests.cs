/*
 * Tests the engineering pages of the shared program. Each test presses buttons and then checks
 * limits.xml, ConfigGen.xml, flags read through Campo, the CAN frames seen by p.Bus, the log of
 * scripts run (Ejecutados) or the game process. Whatever a test changes is put back in a finally
 * block, so later tests see the same state.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using WCE_CHAdeMO;
using Xunit;

namespace WCE_CHAdeMO.Tests
{
    /// <summary>Jobs of the engineering pages.</summary>
    [Collection("Programa")]
    public class IngenieriaTests
    {
        private readonly Programa p;
        public IngenieriaTests(Programa programa) { p = programa; }

        [Fact]
        public void APPLYDeLIMITSGuardaLosLimitesEnLimitsXml()
        {
            NumericUpDown armario = p.Campo<NumericUpDown>("UD_TaArmarioAlarm");
            decimal antes = p.Ui(() => armario.Value);
            try
            {
                // Lowers the cabinet alarm limit by 5; the finally block restores it and applies
                // it again.
                p.Ui(() => armario.Value = antes - 5);
                p.Pulsar("cB_ApplyLimits");
                XmlDocument d = new XmlDocument();
                d.Load(Programa.Carpeta + "limits.xml");
                // limits.xml stores the decimal's ToString form, and Form1.Limite takes the same
                // value.
                Assert.Equal((antes - 5).ToString(), d.GetElementsByTagName("TaArmario")[0].InnerText);
                Assert.Equal(antes - 5, Form1.Limite.TaArmario);
            }
            finally
            {
                p.Ui(() => armario.Value = antes);
                p.Pulsar("cB_ApplyLimits");
            }
        }

        [Fact]
        public void LasOpcionesDePruebaCambianSusIndicadoresYNoRFIDSeGuardaEnConfigGen()
        {
            p.Pulsar("cB_NoIoCheck");
            // Only the flag is checked for this option; nothing about it is read from disk.
            try { Assert.True(p.Campo<bool>("bNoIoCheck")); }
            finally { p.Pulsar("cB_NoIoCheck"); }
            Assert.False(p.Campo<bool>("bNoIoCheck"));
            p.Pulsar("cB_NoRFIDscreen");
            try
            {
                Assert.True(p.Campo<bool>("bNoRFIDscreen"));
                // This option is saved to ConfigGen.xml, and switching it off saves it again.
                Assert.True(new ConfigGeneral().LoadXMLfDisk(Programa.Carpeta + "ConfigGen.xml").NoRFIDscreen);
            }
            finally { p.Pulsar("cB_NoRFIDscreen"); }
            Assert.False(new ConfigGeneral().LoadXMLfDisk(Programa.Carpeta + "ConfigGen.xml").NoRFIDscreen);
        }

        [Fact]
        public void ElPuertoCANDeLaPlacaSeCierraSeAbreYDaSuEstado()
        {
            Label abierto = p.Campo<Label>("OpenLabel1");
            // The program's start-up opens CID1: by itself, which may take up to 60 s.
            Assert.True(Programa.Esperar(() => p.Campo<bool>("PtoAbierto1"), 60000), "the start did not open CID1:");
            // The same button closes an open port; the finally block presses it again to reopen
            // it.
            p.Pulsar("OpenButton1");
            try
            {
                Assert.Equal("Closed1 OK", p.Ui(() => abierto.Text));
                Assert.False(p.Campo<bool>("PtoAbierto1"));
            }
            finally { p.Pulsar("OpenButton1"); }
            Assert.Equal("Open1 OK v1", p.Ui(() => abierto.Text));
            p.Pulsar("StatusButton1");
            // The status labels begin with the port name and its bit rate, 100 kbit/s for CID1:
            // and 500 kbit/s for CID2:.
            Assert.StartsWith("CID1: 100 kbit/s", p.Ui(() => p.Campo<Label>("StatusLabel1").Text));
            p.Pulsar("StatusButton2");
            Assert.StartsWith("CID2: 500 kbit/s", p.Ui(() => p.Campo<Label>("StatusLabel2").Text));
        }

        [Fact]
        public void UnIndicadorDeLaPlacaSeQuedaEnRojoHastaCLEAR()
        {
            Label consigna = p.Campo<Label>("lConsig");
            // One frame from a BusCan on channel 1, disposed at once, is enough to turn lConsig
            // red.
            using (BusCan bus = new BusCan(1)) bus.Enviar(0x001, 0x08, 0, 0, 0, 12, 0, 0, 34);
            Assert.True(Programa.Esperar(() => p.Ui(() => consigna.ForeColor) == Color.Red), "the set-point indicator did not light");
            p.Pulsar("bClear");
            // bClear sets it back to black at once.
            Assert.Equal(Color.Black, p.Ui(() => consigna.ForeColor));
        }

        /// <summary>FAN and connector-lock buttons change the CXD output byte, sent every second (frame 0x01880000).</summary>
        [Fact]
        public void VentiladorYCerraduraSalenEnElByteDeSalidasCXD()
        {
            // Polls for up to 3 s the last frame seen with identifier 0x1880000, masking its first
            // byte with 0xC0: fan on gives 0x80, fan and lock on give 0xC0, both off give 0x00.
            Func<byte, bool> enviado = bits => Programa.Esperar(() => (p.Bus.Ultima(0x1880000).Item1[0] & 0xC0) == bits, 3000);
            p.Pulsar("bFan_ON");
            Assert.True(enviado(0x80), "fan on not sent");
            p.Pulsar("button1");
            Assert.True(enviado(0xC0), "connector lock on not sent");
            p.Pulsar("bFan_OFF");
            p.Pulsar("button2");
            Assert.True(enviado(0x00), "fan and lock off not sent");
        }

        [Fact]
        public void AlEntrarMuestraLasVersionesDeLaPlacaYLaMACDelRegistro()
        {
            TabControl ch = p.Campo<TabControl>("tabC_CH");
            int antes = p.Ui(() => ch.SelectedIndex);
            try
            {
                // Selecting tab 9 makes the page read the MAC and the board's versions.
                p.Ui(() => ch.SelectedIndex = 9);
                Assert.True(Programa.Esperar(() => p.Ui(() => p.Campo<Label>("l_MAC_CH_ID").Text) == "02-00-00-00-00-01"));
                // The versions come from the board and may take up to 60 s.
                Assert.True(Programa.Esperar(() => p.Ui(() => p.Campo<Label>("l_CCSuCver").Text) == "3.4" && p.Ui(() => p.Campo<Label>("l_CCSfpgaver").Text) == "1.2", 60000));
            }
            finally { p.Ui(() => ch.SelectedIndex = antes); }
        }

        [Fact]
        public void CALIBRATEArrancaTouchBat()
        {
            File.Delete(Programa.Ejecutados);
            p.PulsarYResponder("bCalibrate", DialogResult.Cancel);
            // Cancel runs nothing, so no log file is written.
            Assert.False(File.Exists(Programa.Ejecutados));
            p.PulsarYResponder("bCalibrate", DialogResult.OK);
            Assert.True(Programa.Esperar(() => File.Exists(Programa.Ejecutados) && File.ReadAllText(Programa.Ejecutados) == "Touch.bat\n"), "Touch.bat did not run");
        }

        [Fact]
        public void DEMOMODEEscribeDemoCfgYReinicia()
        {
            // Waits up to 120 s for EtapaCH to reach 1.
            Assert.True(Programa.Esperar(() => p.Campo<byte>("EtapaCH") == 1, 120000), "the charger is not idle");
            File.Delete(Programa.Ejecutados);
            try
            {
                p.PulsarYResponder("bDemo", DialogResult.OK);
                // Demo.cfg holds the single byte 1; the finally block deletes it.
                Assert.Equal(new byte[] { 1 }, File.ReadAllBytes(Programa.Carpeta + "Demo.cfg"));
                Assert.True(Programa.Esperar(() => File.Exists(Programa.Ejecutados) && File.ReadAllText(Programa.Ejecutados) == "Reboot.bat\n"), "Reboot.bat did not run");
            }
            finally { File.Delete(Programa.Carpeta + "Demo.cfg"); }
        }

        [Fact]
        public void SOLArrancaElJuegoYCLOSELoTermina()
        {
            p.Pulsar("cBGameSol");
            Form encima = p.Campo<Form>("OTF");
            // The game runs as a separate process, kept in Form1.pGame.
            Process juego = Process.GetProcessById(Form1.pGame.Id);
            Assert.False(juego.HasExited);
            Assert.True(p.Ui(() => encima.Visible));
            // bCloseGame is looked up only among OTF's direct controls.
            p.Ui(() => ((Button)encima.Controls.Find("bCloseGame", false)[0]).PerformClick());
            Assert.False(p.Ui(() => encima.Visible));
            // Closing must end the game process within 5 s.
            Assert.True(juego.WaitForExit(5000), "the game is still running");
        }
    }
}
