using System;
using System.Threading;
using System.Windows.Forms;

namespace WCE_CHAdeMO
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Runs the main form's message loop until that form is closed.
            Application.Run(Arrancar());

        }

        /// <summary>
        /// Crea la consola del servidor central (Form1.f2) antes que nada escriba en ella, el
        /// formulario principal, y arranca en segundo plano la conexion con el servidor.
        /// </summary>
        internal static Form1 Arrancar()
        {
            Form1.f2 = new Form2();
            Form1.CrearHandles(Form1.f2);
            Form1 principal = new Form1();
            new Thread(principal.Iniciar_Cargador) { IsBackground = true }.Start();
            return principal;
        }
    }
}
