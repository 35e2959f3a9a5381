using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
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
    /// program reads them (the same folder start.sh fills), the RFID reader stand-in on COM3: and
    /// the modem stand-in on COM2: in the working folder, a fresh copy of the registry stand-in
    /// where test.sh points MONO_REGISTRY_PATH, the panel's scripts replaced by ones that only
    /// write their name to Ejecutados, and the power board and the vehicle played by their stand-in.
    /// </summary>
    public sealed class Programa : IDisposable
    {
        public const string Carpeta = "\\FFSDISK\\Program Files\\WCE_CHAdeMO\\";
        public const string Tarjeta = "RFID_card";
        public const string Sms = "SMS_enviados";
        public const string Ejecutados = "/FFSDISK/WinCE/ejecutados";
        public Form1 Form;
        public string PrimeraPantalla;
        public Simulador Bus;
        private readonly Process lector;
        private Process modem;

        public Programa()
        {
            string aqui = AppDomain.CurrentDomain.BaseDirectory;
            Environment.CurrentDirectory = aqui;
            Instalar(Path.Combine(aqui, "datos"), Carpeta);
            File.Delete(Carpeta + "Demo.cfg");      // the tests run the program in normal mode
            File.Delete(Tarjeta);
            lector = Process.Start(new ProcessStartInfo("sh", "-c 'exec python3 \"" + Stub("lector_rfid.py") + "\" COM3: " + Tarjeta + " > lector_rfid.log 2>&1'") { UseShellExecute = false });
            Assert.True(Esperar(() => File.Exists("COM3:")), "no RFID reader stand-in");
            File.Delete("modem_gsm.log");
            ReiniciarModem();
            string registro = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
            Assert.True(registro != null, "MONO_REGISTRY_PATH is not set: run the tests with test.sh");
            if (Directory.Exists(registro)) Directory.Delete(registro, true);
            Instalar(Stub("registro"), registro + "/");
            File.Delete(Ejecutados);
            Directory.CreateDirectory("/FFSDISK/WinCE/BatN10_EV");
            foreach (string bat in new[] { "Reboot.bat", "RegSave.bat", "Touch.bat" })
            {
                File.WriteAllText("/FFSDISK/WinCE/BatN10_EV/" + bat, "#!/bin/sh\necho " + bat + " >> " + Ejecutados + "\n");
                Process.Start("chmod", "+x /FFSDISK/WinCE/BatN10_EV/" + bat).WaitForExit();
            }
            Directory.CreateDirectory("/FFSDISK/Games");
            File.Copy(Stub("Games/Solitare.exe"), "/FFSDISK/Games/Solitare.exe", true);
            Process.Start("chmod", "+x /FFSDISK/Games/Solitare.exe").WaitForExit();
            Bus = new Simulador(Stub("vehiculo_placa.py"));
            ManualResetEvent listo = new ManualResetEvent(false);
            Exception fallo = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    Form = Program.Arrancar();
                    Form.Shown += (s, e) => { PrimeraPantalla = Campo<TabControl>("tabC_CH").SelectedTab.Name; listo.Set(); };
                    Application.Run(Form);
                }
                catch (Exception e) { fallo = e; listo.Set(); }
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            Assert.True(listo.WaitOne(60000) && fallo == null, "the main window did not open: " + fallo);
        }

        public void Dispose()
        {
            Bus.Dispose();
            try { lector.Kill(); } catch (InvalidOperationException) { }
            try { modem.Kill(); } catch (InvalidOperationException) { }
        }

        /// <summary>Switches the modem stand-in off and on: its SIM asks for the PIN (1234) again.</summary>
        public void ReiniciarModem()
        {
            if (modem != null) { modem.Kill(); modem.WaitForExit(); }
            File.Delete("COM2:");
            modem = Process.Start(new ProcessStartInfo("sh", "-c 'exec python3 \"" + Stub("modem_gsm.py") + "\" COM2: 1234 " + Sms + " >> modem_gsm.log 2>&1'") { UseShellExecute = false });
            Assert.True(Esperar(() => File.Exists("COM2:")), "no modem stand-in");
        }

        /// <summary>The path of a file or folder of stubs/, found upward from the tests' folder.</summary>
        public static string Stub(string nombre)
        {
            string raiz = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(raiz, "stubs"))) raiz = Path.GetDirectoryName(raiz.TrimEnd('/'));
            return Path.Combine(raiz, "stubs", nombre);
        }

        /// <summary>Starts the plain HTTP server stand-in on this machine, serving a folder.</summary>
        public static Process ServidorHttp(int puerto, string carpeta)
        {
            Process http = Process.Start(new ProcessStartInfo("python3", "\"" + Stub("servidor_actualizaciones.py") + "\" " + puerto + " \"" + carpeta + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.StartsWith("-- update server", http.StandardOutput.ReadLine());
            return http;
        }

        /// <summary>The shipped files, as shipped: the tests check the shipped data.</summary>
        private static void Instalar(string origen, string destino)
        {
            Directory.CreateDirectory(destino);
            foreach (string f in Directory.GetFiles(origen))
                File.Copy(f, destino + Path.GetFileName(f), true);
            foreach (string d in Directory.GetDirectories(origen))
                Instalar(d, destino + Path.GetFileName(d) + "\\");
        }

        /// <summary>Lays one of stubs/tarjetas/ on the RFID reader stand-in.</summary>
        public static void Presentar(string tarjeta)
        {
            File.Copy(Stub("tarjetas/" + tarjeta), Tarjeta, true);
        }

        /// <summary>Clicks a control, on the UI thread, as a touch on the panel does.</summary>
        public void Pulsar(Control c)
        {
            Ui(() => typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty }));
        }

        public void Pulsar(string control) { Pulsar(Campo<Control>(control)); }

        /// <summary>Touches a control where it stands on the display (xdotool on the X display).</summary>
        public void Tocar(Control c)
        {
            System.Drawing.Point punto = Ui(() => c.PointToScreen(new System.Drawing.Point(c.Width / 2, c.Height / 2)));
            Process.Start("xdotool", "mousemove " + punto.X + " " + punto.Y + " click 1").WaitForExit();
        }

        /// <summary>
        /// Clicks a control whose handler opens a message box, and answers the box with the button
        /// that gives this result; returns once the handler has ended.
        /// </summary>
        public void PulsarYResponder(string control, DialogResult respuesta)
        {
            Control c = Campo<Control>(control);
            bool hecho = false;
            Form.BeginInvoke(new Action(() =>
            {
                try { typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty }); }
                finally { hecho = true; }
            }));
            Responder(respuesta);
            Assert.True(Esperar(() => hecho, 30000), "the click did not end");
        }

        /// <summary>Answers the message box the program has open, on whichever thread shows it.</summary>
        public void Responder(DialogResult respuesta)
        {
            Form caja = null;
            Assert.True(Esperar(() => (caja = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm"))) != null), "no message box");
            caja.Invoke(new Action(() => caja.DialogResult = respuesta));
        }

        /// <summary>The language button whose Tag selects that language (1000 Spanish ... 1005 custom).</summary>
        public Control BotonIdioma(string tag)
        {
            return Enumerable.Range(1, 6).Select(i => Campo<Control>("Lang_button" + i)).First(b => (string)b.Tag == tag);
        }

        /// <summary>Runs f on the program's UI thread; fails if that thread no longer answers (an exception it did not catch ends it).</summary>
        public T Ui<T>(Func<T> f) { return (T)EnLaUi(f); }
        public void Ui(Action a) { EnLaUi(a); }
        private object EnLaUi(Delegate d)
        {
            if (!Form.InvokeRequired) return d.DynamicInvoke();
            IAsyncResult r = Form.BeginInvoke(d);
            Assert.True(r.AsyncWaitHandle.WaitOne(60000), "the program's UI thread no longer answers");
            return Form.EndInvoke(r);
        }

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

    /// <summary>
    /// The power board and the vehicle (stubs/vehiculo_placa.py): commands on its standard input,
    /// the frames the charger sends on its standard output.
    /// </summary>
    public sealed class Simulador : IDisposable
    {
        private readonly Process proceso;
        private readonly System.Collections.Generic.List<string> lineas = new System.Collections.Generic.List<string>();

        public Simulador(string script)
        {
            proceso = Process.Start(new ProcessStartInfo("python3", "-u \"" + script + "\"") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
            proceso.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lineas) lineas.Add(e.Data); };
            proceso.BeginOutputReadLine();
            Assert.NotNull(Linea(0, "-- power board", 10000));
        }

        public int Marca { get { lock (lineas) return lineas.Count; } }

        public void Orden(string orden) { proceso.StandardInput.WriteLine(orden); proceso.StandardInput.Flush(); }

        /// <summary>The first line from <paramref name="desde"/> on that starts with the prefix, or null.</summary>
        public string Linea(int desde, string prefijo, int ms = 5000)
        {
            string hallada = null;
            Programa.Esperar(() => { lock (lineas) hallada = lineas.Skip(desde).FirstOrDefault(l => l.StartsWith(prefijo)); return hallada != null; }, ms);
            return hallada;
        }

        /// <summary>The last frame the charger sent with this id and how long ago (ms).</summary>
        public Tuple<byte[], int> Ultima(uint id)
        {
            int m = Marca;
            Orden("ultima " + id.ToString("X3"));
            string[] l = Linea(m, "== " + id.ToString("X3") + " ").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            return Tuple.Create(l.Skip(3).Select(b => Convert.ToByte(b, 16)).ToArray(), int.Parse(l[2]));
        }

        public void Dispose() { try { proceso.Kill(); } catch (InvalidOperationException) { } }
    }

    /// <summary>Sends frames on the CAN stand-in's loopback bus (see stubs/CanPort.cs).</summary>
    public sealed class BusCan : IDisposable
    {
        private readonly UdpClient socket = new UdpClient();
        private readonly IPEndPoint destino;

        public BusCan(int puerto) { destino = new IPEndPoint(IPAddress.Loopback, 47000 + 10 * puerto); }

        public void Enviar(uint id, params byte[] datos)
        {
            byte[] d = new byte[6 + datos.Length];
            BitConverter.GetBytes(id).CopyTo(d, 0);
            d[5] = (byte)datos.Length;
            datos.CopyTo(d, 6);
            socket.Send(d, d.Length, destino);
        }

        public void Dispose() { socket.Close(); }
    }
}
