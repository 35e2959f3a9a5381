using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using WCE_CHAdeMO;
using Xunit;

namespace WCE_CHAdeMO.Tests
{
    /// <summary>Cards read by the program's own RFID thread through the reader stand-in.</summary>
    [Collection("Programa")]
    public class RfidTests
    {
        /// <summary>
        /// xUnit injects the single instance of the "Programa" collection, so the program's state
        /// carries over from one test to the next.
        /// </summary>
        private readonly Programa p;
        public RfidTests(Programa programa) { p = programa; }

        /// <summary>
        /// Opening tag shared by the server commands below; only the id attribute changes between
        /// messages (7, 8 and 9 here).
        /// </summary>
        private static string Cabecera(string id)
        {
            return "<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' id='" + id + "' timestamp='2026-12-14T10:00:00'>";
        }

        /// <summary>The server's answer that accepts a card and opens its charge session.</summary>
        internal static void AbrirSesion(NetworkStream s, string sesion)
        {
            // Acceptance takes two messages in this order: AUTH_RESULT with OK, then
            // CHARGE_SECTION_INIT carrying the session id passed in.
            ServidorTests.Enviar(s, Cabecera("7") + "<SERVER_COMMAND><AUTH_RESULT type='START'><result>OK</result></AUTH_RESULT></SERVER_COMMAND></command>");
            ServidorTests.Enviar(s, Cabecera("8") + "<SERVER_COMMAND><CHARGE_SECTION_INIT type='new'><Session_ID>" + sesion + "</Session_ID><Rfid_uid>04A1B2C3D4</Rfid_uid><Price>0.30</Price></CHARGE_SECTION_INIT></SERVER_COMMAND></command>");
        }

        /// <summary>Chooses Spanish, which starts the wait for a card on the RFID screen.</summary>
        private void ElegirIdioma()
        {
            // Readings settle in the first seconds after the start, and a fault page shown meanwhile clears the language.
            Assert.True(Programa.Esperar(() => p.Campo<ulong>("ticstime") > 24, 30000), "the charger did not settle");
            Control espanol = p.BotonIdioma("1000");
            // Both steps run in one UI-thread call: the first tab is forced, then the language
            // handler is invoked directly rather than through a click.
            p.Ui(() => { p.Campo<TabControl>("tabC_CH").SelectedIndex = 0; p.Llamar("Language_button_Click", espanol, EventArgs.Empty, true); });
            // The failure text gathers the stage, CAN, reader, COM3 and language flags, so a
            // timeout shows which of them kept the screen from changing.
            Assert.True(Programa.Esperar(() => p.Ui(() => p.Campo<TabControl>("tabC_CH").SelectedIndex == 1)), "not on the RFID screen: " + p.Ui(() => p.Campo<TabControl>("tabC_CH").SelectedIndex) + " etapa " + p.Campo<byte>("EtapaCH") + " ccs " + p.Campo<bool>("bfalloCAN_CCS") + " rfid " + p.Campo<bool>("bNoLectorRFID") + " com " + p.Campo<bool>("bCOM3opentError") + " lang " + p.Campo<bool>("bSelectedLanguage"));
        }

        /// <summary>
        /// With a listener playing the central server, logged in: a user card on the reader, its
        /// amount reserved on the card and its AUTHENTICATE received; then the server answers.
        /// </summary>
        private void AutenticarEnElServidor(Action<NetworkStream> responder)
        {
            // The listener must be up before the charger tries to connect; Pending is polled for
            // up to 30 s.
            TcpListener servidor = new TcpListener(IPAddress.Loopback, 8282);
            servidor.Start();
            TcpClient cargador = null;
            try
            {
                Assert.True(Programa.Esperar(servidor.Pending, 30000), "the charger did not connect");
                cargador = servidor.AcceptTcpClient();
                NetworkStream s = cargador.GetStream();
                // With this timeout, a message that never arrives ends the read with an exception
                // after 20 s instead of blocking the test.
                s.ReadTimeout = 20000;
                Assert.Contains("<LOGIN>", ServidorTests.Leer(s));
                ServidorTests.Enviar(s, string.Format(ServidorTests.Ack, "OK"));

                // The language is chosen only after the login has been acknowledged.
                ElegirIdioma();
                Programa.Presentar("usuario.txt");
                string autenticar = ServidorTests.Leer(s);
                while (!autenticar.Contains("<AUTHENTICATE")) autenticar = ServidorTests.Leer(s);
                Assert.Contains("<Rfid_uid> 04 A1 B2 C3 D4</Rfid_uid>", autenticar);
                // The reservation is already on the card file before the server has answered.
                Assert.Contains("0A=  50  10C001  GH", File.ReadAllText(Programa.Tarjeta));
                // The program waits for the answer on its UI thread: nothing here may wait on that thread first.
                responder(s);
            }
            finally
            {
                // Removing the card first keeps a later test from reading it again.
                File.Delete(Programa.Tarjeta);
                if (cargador != null) cargador.Close();
                servidor.Stop();
            }
        }

        [Fact]
        public void UnaTarjetaDeUsuarioReservaElImporteYSeAutenticaEnElServidor()
        {
            AutenticarEnElServidor(s =>
            {
                AbrirSesion(s, "S1");
                Assert.True(Programa.Esperar(() => p.Campo<bool>("bRFIDverified"), 30000), "the card was not accepted");
                Assert.Equal(1, p.Campo<byte>("ResultAutenticaRfidMINOVAN"));
                Assert.Equal("JUAN GARCIA", p.Ui(() => p.Campo<Label>("l_TitularTjta").Text));
            });
        }

        [Fact]
        public void UnaTarjetaQueElServidorNoAutorizaNoSeAcepta()
        {
            AutenticarEnElServidor(s =>
            {
                ServidorTests.Enviar(s, Cabecera("9") + "<SERVER_COMMAND><AUTH_RESULT type='START'><result>notOK</result></AUTH_RESULT></SERVER_COMMAND></command>");
                Label resultado = p.Campo<Label>("l_RFIDresult");
                // Text and Visible are read in the same UI-thread call, so both describe the same
                // moment.
                Assert.True(Programa.Esperar(() => p.Ui(() => resultado.Text == "TARJETA NO AUTORIZADA" && resultado.Visible), 20000), "no refusal shown: " + p.Ui(() => resultado.Text));
                Assert.Equal(3, p.Campo<byte>("ResultAutenticaRfidMINOVAN"));
                // The refusal clears by itself, and the program stays on tab 1 with its reader
                // loop still running, ready for another card.
                Assert.True(Programa.Esperar(() => !p.Ui(() => resultado.Visible), 10000), "the refusal stays");
                Assert.False(p.Campo<bool>("bRFIDverified"));
                Assert.True(p.Campo<bool>("bRFIDLoopEnMarcha"), "the reader no longer waits for a card");
                Assert.Equal(1, p.Ui(() => p.Campo<TabControl>("tabC_CH").SelectedIndex));
            });
        }

        [Fact]
        public void UnaTarjetaSinSaldoNoSeAceptaNiSeEscribe()
        {
            ElegirIdioma();
            Programa.Presentar("sin_saldo.txt");
            // A snapshot of the card file, compared below to show that nothing was written to it.
            string antes = File.ReadAllText(Programa.Tarjeta);
            try
            {
                // The reader announces the card, the program reads it and halts it.
                Assert.True(Programa.Esperar(() => File.ReadAllText("lector_rfid.log").Contains("02 12 00 12 03") && File.ReadAllText("lector_rfid.log").Contains("02 22 01 09")), "the card was not read");
                // This second gives the program time to accept or write after the halt, so a late
                // change would still be caught.
                System.Threading.Thread.Sleep(1000);
                Assert.False(p.Campo<bool>("bRFIDverified"));
                Assert.Equal(antes, File.ReadAllText(Programa.Tarjeta));
                Assert.Equal(1, p.Ui(() => p.Campo<TabControl>("tabC_CH").SelectedIndex));
            }
            finally { File.Delete(Programa.Tarjeta); }
        }
    }
}
