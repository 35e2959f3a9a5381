/*
 * Drives the engineering REMOTE COMM page by setting its controls on the UI thread and pressing
 * its buttons. It then checks the effects outside the form. These include the TcpIp values in
 * Mono's registry store on disk, the RAS entries and Unimodem init string, and the record of batch
 * files the program ran (Programa.Ejecutados). They also include the SMS file written through the
 * modem on COM2: (Programa.Sms). Valor and Texto wrap the cross-thread control writes. Toggles
 * such as DHCP and the SMS beat are switched back in finally blocks, because the Programa instance
 * is shared with the other tests in the collection.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using OpenNETCF.Net;
using WCE_CHAdeMO;
using Xunit;

namespace WCE_CHAdeMO.Tests
{
    /// <summary>Jobs of the engineering REMOTE COMM page, with the modem stand-in on COM2:.</summary>
    [Collection("Programa")]
    public class ComunicacionTests
    {
        private readonly Programa p;
        public ComunicacionTests(Programa programa) { p = programa; }

        /// <summary>
        /// Sets the value through p.Ui on the UI thread. A NumericUpDown throws if the value lies
        /// outside its Minimum and Maximum.
        /// </summary>
        private void Valor(string campo, decimal v) { NumericUpDown n = p.Campo<NumericUpDown>(campo); p.Ui(() => n.Value = v); }
        private void Texto(string campo, string t) { Control c = p.Campo<Control>(campo); p.Ui(() => c.Text = t); }

        /// <summary>A value of the TcpIp key as the registry's store holds it: what the program reads after the reboot.</summary>
        private static string Guardado(string nombre)
        {
            XmlDocument store = new XmlDocument();
            // Reads the store file directly under MONO_REGISTRY_PATH instead of using the Registry
            // API. The check therefore sees what was saved, which is what the program reads after
            // the reboot.
            store.Load(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") + "/LocalMachine/comm/dm9ce1/parms/tcpip/values.xml");
            return store.SelectSingleNode("/values/value[@name='" + nombre + "']").InnerText;
        }

        [Fact]
        public void APPLYDeETHEscribeElRegistroYReiniciaConOSinDHCP()
        {
            decimal[] ip = { 10, 1, 2, 30 }, mascara = { 255, 255, 255, 0 }, pasarela = { 10, 1, 2, 1 }, dns = { 8, 8, 4, 4 };
            for (int i = 0; i < 4; i++)
            {
                Valor("nUD_IP" + (i + 1), ip[i]);
                Valor("nUD_mask" + (i + 1), mascara[i]);
                Valor("nUD_GWay" + (i + 1), pasarela[i]);
                Valor("nUD_DNS" + (i + 1), dns[i]);
            }
            // Deletes the record so that only the batch files run by this apply are in it.
            File.Delete(Programa.Ejecutados);
            p.PulsarYResponder("cB_ApplyETHcfg", DialogResult.OK);
            Assert.Equal("0", Guardado("EnableDHCP"));
            Assert.Equal("10.1.2.30", Guardado("IpAddress"));
            Assert.Equal("255.255.255.0", Guardado("SubNetMask"));
            Assert.Equal("10.1.2.1", Guardado("DefaultGateway"));
            Assert.Equal("8.8.4.4", Guardado("DNS"));
            // RegSave.bat must run before Reboot.bat, and the record must hold exactly those two
            // lines.
            Assert.True(Programa.Esperar(() => File.Exists(Programa.Ejecutados) && File.ReadAllText(Programa.Ejecutados) == "RegSave.bat\nReboot.bat\n"), "RegSave.bat and Reboot.bat did not run");

            p.Pulsar("cB_DHCPenabled");
            try
            {
                // With DHCP on, the IP fields are disabled.
                Assert.False(p.Ui(() => p.Campo<NumericUpDown>("nUD_IP1").Enabled));
                p.PulsarYResponder("cB_ApplyETHcfg", DialogResult.Cancel);
                // Cancel on the confirmation dialog leaves the saved value unchanged.
                Assert.Equal("0", Guardado("EnableDHCP"));
                p.PulsarYResponder("cB_ApplyETHcfg", DialogResult.OK);
                Assert.Equal("1", Guardado("EnableDHCP"));
                // Turning DHCP on keeps the static address saved earlier.
                Assert.Equal("10.1.2.30", Guardado("IpAddress"));
            }
            finally { p.Pulsar("cB_DHCPenabled"); }
        }

        [Fact]
        public void MODIFYCreaLaEntradaGPRS_3GYLaCadenaDelAPN()
        {
            Texto("tB_gsmnum", "*99#");
            Texto("tB_gsmapn", "apn.prueba");
            p.Pulsar("cB_CreateRAS");
            // After the press there is exactly one RAS entry, named GPRS_3G and bound to the first
            // RAS device.
            Assert.Equal(1, Ras.Entries.Count);
            RasEntry gprs = Ras.Entries[0];
            Assert.Equal("GPRS_3G", gprs.Name);
            Assert.Equal("*99#", gprs.PhoneNumber);
            Assert.Equal(Ras.Devices[0].DeviceName, gprs.DeviceName);
            // The APN is written as value "3" of the Unimodem Init key, with a literal "<cr>" at
            // the end.
            Assert.Equal("AT+CGDCONT=1,\"IP\",\"apn.prueba\"<cr>", Registry.LocalMachine.OpenSubKey("Drivers\\Unimodem\\Init\\").GetValue("3"));
        }

        [Fact]
        public void CONNECTYDISCONNECTMuestranElEstadoDeLaConexion()
        {
            Label estado = p.Campo<Label>("l_RASstatus");
            try
            {
                p.Pulsar("cB_ConnectRAS");
                Assert.Equal("Connected Success", p.Ui(() => estado.Text));
            }
            finally { p.Pulsar("cB_DisconnectRAS"); }
            Assert.Equal("Disconnected Success", p.Ui(() => estado.Text));
        }

        /// <summary>VERIFY asks the SIM's state; ENTER PIN sends the PIN and shows the state again.</summary>
        [Fact]
        public void ElPINDeLaSIMSeCompruebaYSeIntroduceEnElModem()
        {
            Label estado = p.Campo<Label>("l_gsmPINstatus");
            // Resets the modem so the SIM is back to waiting for its PIN, whatever earlier tests
            // entered.
            p.ReiniciarModem();
            p.Pulsar("cB_gsmPINstatus");
            Assert.Equal("WAITING FOR PIN MODEM", p.Ui(() => estado.Text));
            Texto("tB_gsmPIN", "0000");
            p.Pulsar("cb_gsmEnterPIN");
            // A PIN the modem refuses leaves the state unchanged and shows the modem's "+CPIN: SIM
            // PIN" reply.
            Assert.Equal("WAITING FOR PIN MODEM", p.Ui(() => estado.Text));
            Assert.Contains("+CPIN: SIM PIN", p.Ui(() => p.Campo<TextBox>("tB_modemresponse").Text));
            Texto("tB_gsmPIN", "1234");
            p.Pulsar("cb_gsmEnterPIN");
            Assert.Equal("PIN MODEM OK", p.Ui(() => estado.Text));
            // Once the PIN is accepted, its box is disabled.
            Assert.False(p.Ui(() => p.Campo<Control>("tB_gsmPIN").Enabled));
        }

        [Fact]
        public void ElSMSDeVidaSeGuardaYSeEnviaPorElModemCadaIntervalo()
        {
            // Enters the PIN first, so the modem can send the SMS.
            Texto("tB_gsmPIN", "1234");
            p.Pulsar("cb_gsmEnterPIN");
            Texto("tB_numSMS_Beat", "+34600000001");
            Texto("tB_textSMS_Beat", "VIVO");
            // An interval that is not a whole number of units is refused before the beat starts.
            Texto("tb_intervalNumSMS_Beat", "1.5");
            p.PulsarYResponder("cB_SMS_OnOff_Beat", DialogResult.OK);
            // The refused interval leaves the SMSBeat field false.
            Assert.False(p.Campo<bool>("SMSBeat"));
            Texto("tb_intervalNumSMS_Beat", "1");
            p.Ui(() => p.Campo<ComboBox>("cBox_intervalUnitSMS_Beat").SelectedIndex = 0);
            // Deletes the SMS file so that its appearance shows a new message was sent.
            File.Delete(Programa.Sms);
            // Pressing without a dialog answer starts the beat. The settings are saved to
            // SMSbeat.xml at once, read back below.
            p.Pulsar("cB_SMS_OnOff_Beat");
            try
            {
                ConfigSMSclass guardada = new ConfigSMSclass().LoadXMLfDisk(Programa.Carpeta + "SMSbeat.xml");
                Assert.True(guardada.SMSactive);
                Assert.Equal("+34600000001", guardada.SMSnumber);
                Assert.Equal(240UL, Form1.timeBeat_SMS);
                // Waits up to 75 s for the first beat to reach the modem.
                Assert.True(Programa.Esperar(() => File.Exists(Programa.Sms), 75000), "no SMS reached the modem");
                Assert.Equal("+34600000001: 02-00-00-00-00-01:VIVO\n", File.ReadAllText(Programa.Sms));
            }
            finally { p.Pulsar("cB_SMS_OnOff_Beat"); }
            // Turning the beat off also saves it as inactive.
            Assert.False(new ConfigSMSclass().LoadXMLfDisk(Programa.Carpeta + "SMSbeat.xml").SMSactive);
        }

        [Fact]
        public void APPLYDelServidorTomaLaIPDeLosCuatroCampos()
        {
            decimal[] ip = { 10, 20, 30, 40 };
            for (int i = 0; i < 4; i++) Valor("nUD_OCserver" + (i + 1), ip[i]);
            p.Pulsar("cb_ApplyOCserverIP");
            // The four fields are joined with dots into the server address string.
            Assert.Equal("10.20.30.40", p.Campo<string>("OCserverIP"));
        }
    }
}
