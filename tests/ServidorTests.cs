/*
 * Plays the central server on a loopback listener and checks the charger's link to it: the
 * connection, the LOGIN, the wait for the ack, the keep-alive countdown and reconnecting after the
 * server closes the socket. Messages in both directions are framed by a zero byte, with Leer
 * reading one and Enviar writing one. Consola reads named Form2 controls from Form1.f2 so that the
 * console buttons and their groups can be checked as well.
 */
using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using WCE_CHAdeMO;
using Xunit;

namespace WCE_CHAdeMO.Tests
{
    /// <summary>The link to the central server, with the server played by a listener here.</summary>
    [Collection("Programa")]
    public class ServidorTests
    {
        private readonly Programa p;
        public ServidorTests(Programa programa) { p = programa; }

        /// <summary>
        /// The result placeholder {0} is filled with string.Format; every ack the tests send uses
        /// "OK".
        /// </summary>
        public const string Ack = "<commandAck xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' id='1' timestamp='2026-12-14T10:00:00'><result>{0}</result></commandAck>";

        /// <summary>
        /// Takes the named Form2 member from Form1.f2 and casts it to T; naming the wrong type
        /// throws InvalidCastException.
        /// </summary>
        public static T Consola<T>(string nombre) { return (T)Programa.Info(typeof(Form2), nombre).GetValue(Form1.f2); }

        public static string Leer(NetworkStream s)
        {
            StringBuilder m = new StringBuilder();
            byte[] b = new byte[1];
            while (s.Read(b, 0, 1) == 1 && b[0] != 0) m.Append((char)b[0]);
            return m.ToString();
        }

        public static void Enviar(NetworkStream s, string xml)
        {
            // The trailing "\0" is the terminator that Leer stops on.
            byte[] d = Encoding.UTF8.GetBytes(xml + "\0");
            s.Write(d, 0, d.Length);
        }

        [Fact]
        public void ElCargadorSeConectaHaceLoginYVuelveAConectarseSiElServidorCorta()
        {
            // The charger must connect to port 8282 on loopback within the wait in Aceptar.
            TcpListener servidor = new TcpListener(IPAddress.Loopback, 8282);
            servidor.Start();
            try
            {
                TcpClient cliente = Aceptar(servidor, 20000);
                NetworkStream s = cliente.GetStream();
                // With a read timeout set, a silent charger makes Read throw IOException after 15
                // s instead of hanging the test.
                s.ReadTimeout = 15000;
                string login = Leer(s);
                Assert.Contains("<CLIENT_COMMAND><LOGIN>", login);
                Enviar(s, string.Format(Ack, "OK"));
                TextBox estado = Consola<TextBox>("textBox27");
                Assert.True(Programa.Esperar(() => p.Ui(() => estado.Text == "LOGIN OK")), estado.Text);
                // The keep-alive counts down once the link is up.
                TextBox cuenta = Consola<TextBox>("textBox8");
                int n;
                // A value below 60 shows that the countdown has started.
                Assert.True(Programa.Esperar(() => p.Ui(() => int.TryParse(cuenta.Text, out n) && n < 60)), cuenta.Text);

                // Closing the socket from the server side must make the charger connect again
                // within 30 s.
                cliente.Close();
                cliente = Aceptar(servidor, 30000);
                s = cliente.GetStream();
                s.ReadTimeout = 15000;
                Assert.Contains("<CLIENT_COMMAND><LOGIN>", Leer(s));
                // The new LOGIN waits for its own ack: the first login's does not count.
                Assert.False(Programa.Esperar(() => p.Ui(() => estado.Text == "LOGIN OK"), 3000), "LOGIN OK before the ack");
                Enviar(s, string.Format(Ack, "OK"));
                Assert.True(Programa.Esperar(() => p.Ui(() => estado.Text == "LOGIN OK")), estado.Text);
                cliente.Close();
            }
            finally { servidor.Stop(); }
        }

        private static TcpClient Aceptar(TcpListener servidor, int ms)
        {
            // Polling Pending first keeps AcceptTcpClient from blocking when no client comes.
            Assert.True(Programa.Esperar(servidor.Pending, ms), "the charger did not connect");
            return servidor.AcceptTcpClient();
        }

        [Fact]
        public void LosBotonesDeLaConsolaMuestranYOcultanCadaGrupo()
        {
            RadioButton estadosEv = Consola<RadioButton>("radioButton7");
            Panel grupo = Consola<Panel>("panel9"), cabecera = Consola<Panel>("panel15");
            Button ninguno = Consola<Button>("button6");
            Button minovan = p.Campo<Button>("b_MINOVAN");
            TabControl ch = p.Campo<TabControl>("tabC_CH"), ing = p.Campo<TabControl>("tabC_ING");
            // Opens engineering page 3 and presses b_MINOVAN, which must make Form1.f2 visible.
            Assert.True(p.Ui(() => { ch.SelectedIndex = 9; ing.SelectedIndex = 3; minovan.PerformClick(); return Form1.f2.Visible; }));
            // radioButton7 must show panel9 and turn panel15 LimeGreen; button6 then hides the
            // group and turns the header Maroon.
            Assert.True(p.Ui(() => { estadosEv.PerformClick(); return grupo.Visible && cabecera.BackColor == Color.LimeGreen; }));
            Assert.False(p.Ui(() => { ninguno.PerformClick(); return grupo.Visible; }));
            Assert.Equal(Color.Maroon, p.Ui(() => cabecera.BackColor));
            // button4 must hide Form1.f2, which leaves it closed for the tests that follow.
            Assert.False(p.Ui(() => { Consola<Button>("button4").PerformClick(); return Form1.f2.Visible; }));
        }
    }
}
