/*
 * Runs whole charges through the charger program's own form and threads, sending orders over p.Bus
 * to the simulated power board and vehicle and waiting on the form's private fields, mainly the
 * stage byte EtapaCH and the selected page of tabC_CH. HastaConectar takes the charger from any
 * state back to idle and then through the language, card and optional stop-condition pages to the
 * connect page. Cargar starts the charge, and Terminar walks the summary and disconnect pages back
 * to idle and returns the result text. Each test gets the same Programa through the collection, so
 * each begins by undoing what the previous one left. One test runs a small TCP server on loopback
 * to check the session messages the charger sends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using WCE_CHAdeMO;
using Xunit;

namespace WCE_CHAdeMO.Tests
{
    /// <summary>
    /// Whole charges through the program's own threads, with the power board and the vehicle
    /// played by their stand-in (stubs/vehiculo_placa.py).
    /// </summary>
    [Collection("Programa")]
    public class CargaTests
    {
        /// <summary>
        /// The harness through which every read of form state, every button press and every board
        /// order passes.
        /// </summary>
        private readonly Programa p;
        public CargaTests(Programa programa) { p = programa; }

        /// <summary>
        /// Stages the tests rely on: 1 idle, 19 charging, 31 summary, 32 disconnect.
        /// </summary>
        private int Etapa { get { return p.Campo<byte>("EtapaCH"); } }
        /// <summary>
        /// Read through p.Ui because it touches a control. Pages used: 0 language, 2 stop
        /// conditions, 3 connect, 5 charging, 6 summary, 7 disconnect, 8 anomaly.
        /// </summary>
        private int Pantalla { get { return p.Ui(() => p.Campo<TabControl>("tabC_CH").SelectedIndex); } }

        /// <summary>
        /// From the idle charger to the connect page: language chosen, a user card read, the stop
        /// condition chosen on its page when one is given.
        /// </summary>
        private void HastaConectar(Action condicion = null, bool conServidor = false)
        {
            // Back to idle from wherever an earlier test left the charger, as a user would.
            p.Bus.Orden("rearme");
            p.Bus.Orden("conectar");
            // Only a charge in progress, stages 2 to 30, is stopped. Each later step is
            // conditional, so the same sequence works from idle, from the summary or from the
            // disconnect page.
            if (Etapa > 1 && Etapa < 31) p.Bus.Orden("stop");
            // Waits up to 60 s for the charge to end (31 or later) or for the charger to fall back
            // to idle.
            Programa.Esperar(() => Etapa >= 31 || Etapa == 1, 60000);
            if (Etapa == 31) p.Pulsar("cB_AceptResume");
            Programa.Esperar(() => Etapa == 32 || Etapa == 1, 15000);
            if (Etapa == 32) p.Pulsar("picB_Desconex");
            Assert.True(Programa.Esperar(() => Etapa == 1, 30000), "the charger is not idle: stage " + Etapa);
            Control espanol = p.BotonIdioma("1000");
            // The checkbox is pressed only when its state differs from whether a condition was
            // given, so the stop-condition page appears exactly when condicion is not null.
            if (p.Ui(() => p.Campo<CheckBox>("cB_ShowParoCondic").Checked) != (condicion != null)) p.Pulsar("cB_ShowParoCondic");
            p.Ui(() =>
            {
                // Page 0 is forced first so the language handler starts from the language screen.
                p.Campo<TabControl>("tabC_CH").SelectedIndex = 0;
                p.Llamar("Language_button_Click", espanol, EventArgs.Empty, true);
            });
            // With no server the card passes by itself: a link that an earlier test dropped must be seen as down first.
            if (!conServidor) Assert.True(Programa.Esperar(() => !ProgramMINOVAN.c.conectado, 30000), "the charger still holds a server link");
            // The RFID screen clears the card of an earlier charge before it waits for a new one.
            Assert.True(Programa.Esperar(() => !p.Campo<bool>("bRFIDverified")), "no RFID wait");
            // The finally clause deletes the card file whether or not the card was accepted, so a
            // later RFID wait cannot pick up the same card.
            Programa.Presentar("usuario.txt");
            try { Assert.True(Programa.Esperar(() => p.Campo<bool>("bRFIDverified"), 30000), "the card was not accepted"); }
            finally { System.IO.File.Delete(Programa.Tarjeta); }
            if (condicion != null)
            {
                // The message lists the four flags that decide which page follows the card, so a
                // failure shows which one was missing.
                Assert.True(Programa.Esperar(() => Pantalla == 2), "no stop-condition page: " + Pantalla + " acep " + p.Campo<bool>("bAceptedIniConditions") + " show " + p.Campo<bool>("bShowParoCondit") + " rfid " + p.Campo<bool>("bRFIDverified") + " lang " + p.Campo<bool>("bSelectedLanguage"));
                condicion();
                p.Pulsar("cb_AceptIni");
            }
            Assert.True(Programa.Esperar(() => Pantalla == 3, 30000), "no connect page: " + Pantalla);
        }

        private void Cargar()
        {
            // Stage 19 can take up to 90 s to reach; TextDebug goes into the message to show where
            // the start sequence stopped.
            p.Bus.Orden("start");
            Assert.True(Programa.Esperar(() => Etapa == 19, 90000), "not charging: stage " + Etapa + " " + p.Campo<string>("TextDebug"));
            Assert.True(Programa.Esperar(() => Pantalla == 5), "no charging screen");
        }

        /// <summary>The summary, the disconnect page, and back to the language screen.</summary>
        private string Terminar()
        {
            Assert.True(Programa.Esperar(() => Etapa == 31, 60000), "the charge did not end: stage " + Etapa);
            Assert.True(Programa.Esperar(() => Pantalla == 6, 10000), "no summary");
            string resultado = p.Ui(() => p.Campo<Label>("l_ResultCHdato").Text);
            Assert.NotEqual("", p.Ui(() => p.Campo<Label>("l_HorInidato").Text));
            Assert.NotEqual("", p.Ui(() => p.Campo<Label>("l_HorFindato").Text));
            p.Pulsar("cB_AceptResume");
            Assert.True(Programa.Esperar(() => Etapa == 32 && Pantalla == 7, 15000), "no disconnect page");
            p.Pulsar("picB_Desconex");
            Assert.True(Programa.Esperar(() => Etapa == 1 && Pantalla == 0, 15000), "not back to the start");
            return resultado;
        }

        [Fact]
        public void UnaCargaEnteraSeParaConElBotonStopDeLaPlaca()
        {
            // The vehicle's starting SoC, checked against SoCinidato once the charge runs.
            p.Bus.Orden("soc 40");
            HastaConectar();
            Cargar();
            Assert.True(Programa.Esperar(() => p.Ui(() => p.Campo<Label>("Vmedida").Text == "360" && p.Campo<Label>("Imedida").Text == "50")), "V and I not shown");
            // 360 V times 50 A is 18000 W, shown as 18.0 kW in the current culture's number
            // format.
            Assert.Equal((18.0).ToString("#0.0"), p.Ui(() => p.Campo<Label>("Pmedida").Text));
            Assert.Equal(40, DatosRecarga.SoCinidato);
            Assert.True(Programa.Esperar(() => CCS_CANmsg.H004_fromCCS.Eo > 0), "no energy");
            // Eo divided by 3600 gives Wh, and by a further 1000 gives kWh: Eo 36000000 shows as
            // 10.0.
            Assert.True(Programa.Esperar(() => p.Ui(() => p.Campo<Label>("Emedida").Text == (Convert.ToInt64(CCS_CANmsg.H004_fromCCS.Eo) / 1000.0 / 3600).ToString("#####0.0"))));
            p.Bus.Orden("stop");
            // iFailMon 2 marks a stop from the board's STOP button, which the summary reports as
            // PARO PULSADO.
            Assert.True(Programa.Esperar(() => p.Campo<int>("iFailMon") == 2), "STOP did not stop the charge");
            Assert.Contains("PARO PULSADO", Terminar());
            Assert.True(DatosRecarga.SoCfindato >= 40);
        }

        /// <summary>
        /// Plays the central server on a thread of its own: acknowledges the LOGIN, accepts a
        /// card's AUTHENTICATE and opens the session, and keeps what the charger sends.
        /// </summary>
        private sealed class Servidor : IDisposable
        {
            /// <summary>
            /// Only the first client is accepted and served on loopback port 8282.
            /// </summary>
            private readonly TcpListener escucha = new TcpListener(IPAddress.Loopback, 8282);
            private readonly List<string> recibidos = new List<string>();
            private TcpClient cargador;

            public Servidor(string sesion)
            {
                escucha.Start();
                new Thread(() =>
                {
                    try
                    {
                        cargador = escucha.AcceptTcpClient();
                        NetworkStream s = cargador.GetStream();
                        // An empty string from Leer ends the loop, as when the link closes.
                        for (string m = ServidorTests.Leer(s); m != ""; m = ServidorTests.Leer(s))
                        {
                            lock (recibidos) recibidos.Add(m);
                            if (m.Contains("<LOGIN>")) ServidorTests.Enviar(s, string.Format(ServidorTests.Ack, "OK"));
                            if (m.Contains("<AUTHENTICATE")) RfidTests.AbrirSesion(s, sesion);
                        }
                    }
                    catch (Exception) { }   // the link closed by Dispose
                }) { IsBackground = true }.Start();
            }

            /// <summary>The first message received that holds the text, waited for up to the given time.</summary>
            public string Mensaje(string texto, int ms)
            {
                string m = null;
                // recibidos is locked because the reader thread adds to it while this polls, and
                // the first matching message wins.
                Programa.Esperar(() => { lock (recibidos) m = recibidos.FirstOrDefault(r => r.Contains(texto)); return m != null; }, ms);
                Assert.True(m != null, "the server got no " + texto);
                return m;
            }

            public void Dispose()
            {
                // Closing the client makes the reader thread fail out of its loop, and stopping
                // the listener frees the port for later tests.
                if (cargador != null) cargador.Close();
                escucha.Stop();
            }
        }

        private static long MeterAbs(string mensaje)
        {
            // A message without Meter_Abs leaves the group empty, so long.Parse throws and the
            // test fails.
            return long.Parse(System.Text.RegularExpressions.Regex.Match(mensaje, "<Meter_Abs e_unit='Wh'>(\\d+)</Meter_Abs>").Groups[1].Value);
        }

        [Fact]
        public void UnaCargaConSesionDelServidorSeLeComunicaAlEmpezarYAlTerminar()
        {
            // A charge before this one, so the board's meter has counted some energy already.
            HastaConectar();
            Cargar();
            // More than 10 Wh counted before the server is started.
            Assert.True(Programa.Esperar(() => CCS_CANmsg.H004_fromCCS.Eo / 3600 > 10), "no energy");
            p.Bus.Orden("stop");
            Terminar();
            using (Servidor servidor = new Servidor("S77"))
            {
                // The LOGIN is what the charger sends when it connects to the server, allowed up
                // to 60 s.
                servidor.Mensaje("<LOGIN>", 60000);
                p.Bus.Orden("soc 40");
                // conServidor true skips the wait for the link to be down, and the card goes
                // through AUTHENTICATE instead.
                HastaConectar(null, true);
                Cargar();
                string inicio = servidor.Mensaje("<CHARGE_SECTION_START>", 10000);
                Assert.Contains("<Session_ID>S77</Session_ID>", inicio);
                // The board's meter restarts at the charge's insulation test: a few Wh at most when the charge begins.
                Assert.InRange(MeterAbs(inicio), 0, 5);
                Assert.True(Programa.Esperar(() => Form1.SoC_Alcanzado >= 43, 30000), "the SoC does not rise");
                p.Bus.Orden("stop");
                Assert.True(Programa.Esperar(() => Etapa == 31, 60000), "the charge did not end: stage " + Etapa);
                // Read at stage 31 before Terminar, for comparison with Charging_time in the end
                // message.
                ushort segundos = p.Campo<ushort>("TimeCharging");
                Terminar();
                string fin = servidor.Mensaje("<CHARGE_SECTION_END>", 10000);
                Assert.Contains("<Session_ID>S77</Session_ID>", fin);
                Assert.Contains("<SOC_ini>40%</SOC_ini><SOC_end>" + DatosRecarga.SoCfindato + "%</SOC_end>", fin);
                Assert.True(DatosRecarga.SoCfindato >= 43, "final SoC " + DatosRecarga.SoCfindato);
                // EnerCHdato is in kWh, so 0.1 becomes 100 Wh.
                double sumario = Math.Round(Convert.ToDouble(DatosRecarga.EnerCHdato) * 1000);   // the summary's energy, in Wh
                Assert.Contains("<Meter_current_Session e_unit='Wh'>" + sumario + "</Meter_current_Session>", fin);
                long energia = (long)(CCS_CANmsg.H004_fromCCS.Eo / 3600);   // the board's energy for this charge, in Wh
                Assert.Contains("<Meter_Abs e_unit='Wh'>" + energia + "</Meter_Abs>", fin);
                long sesion = MeterAbs(fin) - MeterAbs(inicio);
                // The start reading can be up to 5 Wh, so the metered difference lies between the
                // board's energy less 5 and the board's energy itself.
                Assert.InRange(sesion, energia - 5, energia);
                // The summary's energy (0.1 kWh) is this charge's alone.
                Assert.InRange(sumario, sesion - 99, sesion + 99);
                Assert.Contains("<Charging_time Ct_unit='Second'>" + segundos + "</Charging_time>", fin);
            }
        }

        [Fact]
        public void LaCargaTerminaCuandoElVehiculoLaDetiene()
        {
            HastaConectar();
            Cargar();
            p.Bus.Orden("vehiculo_para");
            Assert.Contains("RECARGA FINALIZADA CORRECTAMENTE", Terminar());
            // A stop asked for by the vehicle leaves iFailMon at 0, unlike the STOP button (2) or
            // an emergency (3).
            Assert.Equal(0, p.Campo<int>("iFailMon"));
        }

        [Fact]
        public void LaCargaTerminaAlLlegarAlSoCElegido()
        {
            p.Bus.Orden("soc 78");
            HastaConectar(() =>
            {
                // The vehicle starts at 78 % and the target is 80 %, so the charge should end on
                // reaching the limit, with at least 79 % at the end.
                p.Pulsar("colB_SoCLimit");
                p.Ui(() => p.Campo<TrackBar>("tBar_SOCdeseado").Value = 80);
            });
            Assert.Equal(80, p.Campo<int>("SoC_Deseado"));
            Cargar();
            Assert.Contains("RECARGA FINALIZADA CORRECTAMENTE", Terminar());
            Assert.True(DatosRecarga.SoCfindato >= 79, "stopped at " + DatosRecarga.SoCfindato);
        }

        [Fact]
        public void LaCargaTerminaAlAcabarElTiempoElegido()
        {
            p.Bus.Orden("soc 20");
            HastaConectar(() =>
            {
                p.Pulsar("colB_TimeLimit");
                // A track bar value of 1 is expected to give a charging time of 59 to 65 s.
                p.Ui(() => p.Campo<TrackBar>("tBar_Tdeseado").Value = 1);
            });
            Assert.Equal(1, p.Campo<int>("T_Deseado"));
            Cargar();
            Assert.True(Programa.Esperar(() => Etapa != 19, 90000), "still charging");
            Assert.InRange((int)p.Campo<ushort>("TimeCharging"), 59, 65);
            Terminar();
        }

        [Fact]
        public void UnaEmergenciaMuestraLaAnomaliaYElResetLaBorra()
        {
            HastaConectar();
            Cargar();
            p.Bus.Orden("emergencia");
            Assert.True(Programa.Esperar(() => p.Campo<int>("iFailMon") == 3), "the emergency did not stop the charge");
            Assert.True(Programa.Esperar(() => Pantalla == 8), "no anomaly page");
            // The charge winds down to idle while the anomaly page stays on screen.
            Assert.True(Programa.Esperar(() => Etapa == 1, 90000), "the charge did not end: stage " + Etapa);
            // rearme is the board order sent before the reset button is expected to appear.
            p.Bus.Orden("rearme");
            Assert.True(Programa.Esperar(() => p.Ui(() => p.Campo<Control>("cB_Reset").Visible)), "no reset button");
            // The board keeps its power contactor open until the reset: the button outlives the 2 s refresh.
            Thread.Sleep(3000);
            Assert.True(p.Ui(() => p.Campo<Control>("cB_Reset").Visible), "the reset button went away");
            // Tocar presses the reset as a touch on the control.
            p.Tocar(p.Campo<Control>("cB_Reset"));
            Assert.True(Programa.Esperar(() => Pantalla == 0, 15000), "the anomaly stays: " + Pantalla);
        }

        [Fact]
        public void ElLimiteDeCorrienteDeUnVehiculoDeBajaTensionNoDaLaVuelta()
        {
            // These vehicle values are static and shared with the other tests, so they are saved
            // here and restored in the finally block.
            ushort objetivo = EV_CANmsg.H102_fromEV.CHG_MX, maximo = EV_CANmsg.H100_fromEV.BAT_MX;
            try
            {
                // 50000 W / 150 V is 333 A: capped at Io_CH_MAX, not wrapped to 77 by the byte.
                EV_CANmsg.H102_fromEV.CHG_MX = 150;
                EV_CANmsg.H100_fromEV.BAT_MX = 160;
                // The private battery-compatibility step is called directly, with no charge
                // running.
                p.Llamar("CH_SUB_01_BatCompat");
                Assert.Equal(Form1.Limite.Io_CH_MAX, EV_CANmsg.H108_toEV.Limit_Ich);
            }
            finally
            {
                EV_CANmsg.H102_fromEV.CHG_MX = objetivo;
                EV_CANmsg.H100_fromEV.BAT_MX = maximo;
            }
        }
    }
}
