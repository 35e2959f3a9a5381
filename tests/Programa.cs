using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WCE_CHAdeMO;
using Xunit;

// The tests share one running program: one message loop, one set of CAN ports and threads.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WCE_CHAdeMO.Tests
{
    /// <summary>
    /// Starts the program as Program.Main does (Program.Arrancar on a UI thread running
    /// Application.Run), once for all the tests, with the shipped data files installed where the
    /// program reads them (the same folder start.sh fills), the RFID reader stand-in on COM3: in
    /// the working folder, and the power board played on CID1: (status and DC link every 200 ms,
    /// so that the charger is not in fault) until a test pauses it.
    /// </summary>
    public sealed class Programa : IDisposable
    {
        public const string Carpeta = "\\FFSDISK\\Program Files\\WCE_CHAdeMO\\";
        public const string Tarjeta = "RFID_card";
        public Form1 Form;
        public string PrimeraPantalla;
        public static volatile bool PlacaEnPausa;
        private readonly Process lector;

        public Programa()
        {
            string aqui = AppDomain.CurrentDomain.BaseDirectory;
            Environment.CurrentDirectory = aqui;
            Instalar(Path.Combine(aqui, "datos"), Carpeta);
            File.Delete(Tarjeta);
            string raiz = aqui;
            while (!File.Exists(Path.Combine(raiz, "stubs", "lector_rfid.py"))) raiz = Path.GetDirectoryName(raiz.TrimEnd('/'));
            lector = Process.Start(new ProcessStartInfo("sh", "-c 'exec python3 \"" + Path.Combine(raiz, "stubs", "lector_rfid.py") + "\" COM3: " + Tarjeta + " > lector_rfid.log 2>&1'") { UseShellExecute = false });
            Assert.True(Esperar(() => File.Exists("COM3:")), "no RFID reader stand-in");
            Thread placa = new Thread(() =>
            {
                using (BusCan ccs = new BusCan(1, false))
                    while (true)
                    {
                        if (!PlacaEnPausa)
                        {
                            ccs.Enviar(0x001, 0, 0, 0, 0, 12, 0, 0, 34);
                            ccs.Enviar(0x006, 0, 0, 0x02, 0x58, 0, 200, 0, 200);
                        }
                        Thread.Sleep(200);
                    }
            });
            placa.IsBackground = true;
            placa.Start();
            ManualResetEvent listo = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                Form = Program.Arrancar();
                Form.Shown += (s, e) => { PrimeraPantalla = Campo<TabControl>("tabC_CH").SelectedTab.Name; listo.Set(); };
                Application.Run(Form);
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(listo.WaitOne(60000), "the main window did not open");
        }

        public void Dispose() { try { lector.Kill(); } catch (InvalidOperationException) { } }

        /// <summary>The shipped files, as shipped: the tests check the shipped data.</summary>
        private static void Instalar(string origen, string destino)
        {
            Directory.CreateDirectory(destino);
            foreach (string f in Directory.GetFiles(origen))
                File.Copy(f, destino + Path.GetFileName(f), true);
            foreach (string d in Directory.GetDirectories(origen))
                Instalar(d, destino + Path.GetFileName(d) + "\\");
        }

        /// <summary>Runs f on the program's UI thread.</summary>
        public T Ui<T>(Func<T> f) { return (T)Form.Invoke(f); }
        public void Ui(Action a) { Form.Invoke(a); }

        public static FieldInfo Info(Type t, string nombre)
        {
            return t.GetField(nombre, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
        }

        public T Campo<T>(string nombre) { return (T)Info(typeof(Form1), nombre).GetValue(Form); }
        public void Poner(string nombre, object valor) { Info(typeof(Form1), nombre).SetValue(Form, valor); }
        public object Llamar(string metodo, params object[] args)
        {
            return typeof(Form1).GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(Form, args);
        }

        /// <summary>Waits up to the given time for a condition that the program's threads fulfil.</summary>
        public static bool Esperar(Func<bool> condicion, int ms = 10000)
        {
            for (int t = 0; t < ms; t += 50)
            {
                if (condicion()) return true;
                Thread.Sleep(50);
            }
            return condicion();
        }
    }

    [CollectionDefinition("Programa")]
    public class ColeccionPrograma : ICollectionFixture<Programa> { }

    /// <summary>Plays a device on the CAN stand-in's loopback bus (see stubs/CanPort.cs).</summary>
    public sealed class BusCan : IDisposable
    {
        private readonly UdpClient socket;
        private readonly IPEndPoint destino;

        public BusCan(int puerto, bool escuchar = true)
        {
            socket = escuchar ? new UdpClient(new IPEndPoint(IPAddress.Loopback, 47000 + 10 * puerto + 1)) : new UdpClient();
            socket.Client.ReceiveTimeout = 3000;
            destino = new IPEndPoint(IPAddress.Loopback, 47000 + 10 * puerto);
        }

        public void Enviar(uint id, params byte[] datos)
        {
            byte[] d = new byte[6 + datos.Length];
            BitConverter.GetBytes(id).CopyTo(d, 0);
            d[5] = (byte)datos.Length;
            datos.CopyTo(d, 6);
            socket.Send(d, d.Length, destino);
        }

        /// <summary>Next frame the program sends with this id, or null.</summary>
        public byte[] Recibir(uint id, int ms = 5000)
        {
            DateTime fin = DateTime.Now.AddMilliseconds(ms);
            IPEndPoint de = null;
            while (DateTime.Now < fin)
            {
                byte[] d;
                try { d = socket.Receive(ref de); } catch (SocketException) { continue; }
                if (BitConverter.ToUInt32(d, 0) == id) { byte[] datos = new byte[d[5]]; Array.Copy(d, 6, datos, 0, d[5]); return datos; }
            }
            return null;
        }

        public void Dispose() { socket.Close(); }
    }
}
