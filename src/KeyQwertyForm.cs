/*
 * On-screen keyboard form with a grid of buttons. Letter, digit and symbol keys append their
 * character to Form1.CtrlFocusedAux, and DEL removes its last character. SHIFT toggles the letter
 * case used by later key presses. ENTER and CLOSE only set DialogResult, which ends a modal
 * ShowDialog call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WCE_CHAdeMO
{

    /// <summary>
    /// Teclado en pantalla: escribe en el control que Form1 guarda como enfocado
    /// (Form1.CtrlFocusedAux). ENTER cierra con OK y CLOSE con Cancel; el texto tecleado queda
    /// en el control en los dos casos.
    /// </summary>
    public class KeyQwertyForm : System.Windows.Forms.Form
    {
        private static readonly string[] filas = { "1234567890", "QWERTYUIOP", "ASDFGHJKL_", "ZXCVBNM.-@" };
        private const int ancho = 64, alto = 44;
        /// <summary>
        /// Starts true, so keys type in upper case until SHIFT is pressed. SHIFT toggles the case
        /// and it stays that way; it does not reset after one key.
        /// </summary>
        private bool mayusculas = true;

        public KeyQwertyForm()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.BackColor = Color.DimGray;
            // Width is 10 keys of 64 px (640). Height is the four character rows plus the bottom
            // row: 5 × 44 = 220.
            this.ClientSize = new Size(640, (filas.Length + 1) * alto);
            // Puts the form's bottom edge at y = 480: with height 220 the top sits at 260.
            this.Location = new Point(0, 480 - this.ClientSize.Height);
            for (int f = 0; f < filas.Length; f++)
                for (int c = 0; c < filas[f].Length; c++)
                    NuevaTecla(filas[f][c].ToString(), c * ancho, f * alto, ancho, Teclear);
            int y = filas.Length * alto;
            // The bottom-row widths in key units are 2+3+1+2+2 = 10, so the row spans the same 640
            // px as a full character row.
            NuevaTecla("SHIFT", 0, y, 2 * ancho, delegate { mayusculas = !mayusculas; });
            NuevaTecla("SPACE", 2 * ancho, y, 3 * ancho, Teclear);
            NuevaTecla("DEL", 5 * ancho, y, ancho, Borrar);
            NuevaTecla("ENTER", 6 * ancho, y, 2 * ancho, delegate { this.DialogResult = DialogResult.OK; });
            NuevaTecla("CLOSE", 8 * ancho, y, 2 * ancho, delegate { this.DialogResult = DialogResult.Cancel; });
        }

        private void NuevaTecla(string texto, int x, int y, int w, EventHandler click)
        {
            Button tecla = new Button();
            tecla.Text = texto;
            tecla.Font = new Font("Arial", 12F, FontStyle.Bold);
            tecla.BackColor = Color.Gainsboro;
            // Shrinking each button by 1 px on every side leaves a 2 px gap between neighbouring
            // keys.
            tecla.Bounds = new Rectangle(x + 1, y + 1, w - 2, alto - 2);
            tecla.TabStop = false;
            tecla.Click += click;
            this.Controls.Add(tecla);
        }

        private void Teclear(object sender, EventArgs e)
        {
            string texto = ((Button)sender).Text;
            // SPACE is the only multi-letter label routed to Teclear, so it is mapped before the
            // case rule. ToLower leaves digits and symbols like "_" or "@" unchanged.
            if (texto == "SPACE") texto = " ";
            else if (!mayusculas) texto = texto.ToLower();
            if (Form1.CtrlFocusedAux != null) Form1.CtrlFocusedAux.Text += texto;
        }

        private void Borrar(object sender, EventArgs e)
        {
            Control destino = Form1.CtrlFocusedAux;
            // Does nothing when there is no target control or its text is already empty.
            if (destino != null && destino.Text.Length > 0)
                destino.Text = destino.Text.Substring(0, destino.Text.Length - 1);
        }
    }
}
