/*
 * Exercises the program's screens through the shared Programa fixture: the opening screen, the
 * pages of the tabC_CH and tabC_ING tab controls, the cB_Reset button on the anomaly page and the
 * on-screen keyboard. Control reads and changes go through p.Ui, and controls are found by field
 * name with p.Campo. The tests leave selections and windows where later tests in the collection
 * can use them, because every test shares the one Programa.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WCE_CHAdeMO;
using Xunit;

namespace WCE_CHAdeMO.Tests
{
    /// <summary>
    /// The "Programa" collection gives every test class in it the same Programa instance, and xUnit
    /// runs the tests of one collection one after another, never in parallel.
    /// </summary>
    [Collection("Programa")]
    public class PantallasTests
    {
        private readonly Programa p;
        public PantallasTests(Programa programa) { p = programa; }

        [Fact]
        public void ElProgramaAbreEnLaPantallaDeIdiomas()
        {
            Assert.Equal("tP_Present", p.PrimeraPantalla);
        }

        [Fact]
        public void CadaPaginaDeCargaYDeIngenieriaSeMuestraConSusControles()
        {
            TabControl ch = p.Campo<TabControl>("tabC_CH"), ing = p.Campo<TabControl>("tabC_ING");
            Assert.Equal(10, p.Ui(() => ch.TabCount));
            Assert.Equal(5, p.Ui(() => ing.TabCount));
            for (int i = 0; i < 10; i++)
            {
                // The loop counter is copied so that each lambda captures its own index instead of
                // the one shared loop variable.
                int n = i;
                Assert.True(p.Ui(() => { ch.SelectedIndex = n; return ch.SelectedTab.Visible && ch.SelectedTab.Controls.Count > 0; }), "page " + n);
            }
            // Leaves tabC_CH on its last page, index 9, before the tabC_ING pages are checked.
            p.Ui(() => ch.SelectedIndex = 9);
            for (int i = 0; i < 5; i++)
            {
                int n = i;
                // Engineering pages must show at least one visible control; a control count alone
                // would not prove that.
                Assert.True(p.Ui(() => { ing.SelectedIndex = n; return ing.SelectedTab.Controls.Cast<Control>().Any(c => c.Visible); }), "engineering page " + n);
            }
            // The engineering tab control must sit directly on the tP_Ingen page.
            Assert.Same(p.Ui(() => p.Campo<TabPage>("tP_Ingen")), p.Ui(() => ing.Parent));
        }

        [Fact]
        public void ElBotonResetDeLaAnomaliaPideAlCCSElMinimoDelDClink()
        {
            // The frame check below needs Form1.pCAN1_CCS to exist first.
            Assert.True(Programa.Esperar(() => Form1.pCAN1_CCS != null), "CID1: not opened");
            Control reset = p.Campo<Control>("cB_Reset");
            Assert.Same(p.Campo<TabPage>("tP_Anomalia"), reset.Parent);
            p.Pulsar(reset);
            Tuple<byte[], int> trama = null;
            // Polls the last frame seen with ID 0x00C until its second item falls below 2000.
            Assert.True(Programa.Esperar(() => (trama = p.Bus.Ultima(0x00C)).Item2 < 2000), "no frame 0x00C");
            // The first two data bytes are read high byte first: bytes 0x01 and 0x90 give 1 * 256
            // + 144 = 400.
            Assert.Equal(CCS_CANmsg.H00C_toCCS.VdcLinkMin, (ushort)(trama.Item1[0] * 256 + trama.Item1[1]));
        }

        /// <summary>
        /// Touched on the display, as the panel is: the field opens the keyboard, its keys write
        /// into the field, and once ENTER has closed it the next touch does its own job (MINOVAN
        /// opens the console) instead of opening the keyboard again.
        /// </summary>
        [Fact]
        public void ElTecladoEnPantallaEscribeEnElCampoEnfocado()
        {
            TextBox apn = p.Campo<TextBox>("tB_gsmapn");
            p.Pulsar("cB_GSM_ON");
            // Hides Form1.f2, opens the GSM page and seeds the field with "x", so that the typed
            // keys are appended to a known value.
            p.Ui(() => { Form1.f2.Hide(); p.Campo<TabControl>("tabC_CH").SelectedIndex = 9; p.Campo<TabControl>("tabC_ING").SelectedIndex = 3; p.Campo<TabControl>("tabC_GSM").SelectedIndex = 0; apn.Text = "x"; });
            // Returns the open KeyQwertyForm, or null while no keyboard is shown.
            Func<Form> teclado = () => p.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is KeyQwertyForm));
            try
            {
                p.Tocar(apn);
                Form abierto = null;
                Assert.True(Programa.Esperar(() => (abierto = teclado()) != null), "the field did not open the keyboard");
                // From "x", after SHIFT the letters a, p and n are added, DEL removes the n, and 1
                // follows, which gives "xap1".
                foreach (string tecla in new[] { "SHIFT", "A", "P", "N", "DEL", "1", "ENTER" })
                    p.Tocar(p.Ui(() => abierto.Controls.Cast<Control>().First(b => b.Text == tecla)));
                Assert.True(Programa.Esperar(() => teclado() == null), "ENTER did not close the keyboard");
                Assert.Equal("xap1", p.Ui(() => apn.Text));
                p.Tocar(p.Campo<Control>("b_MINOVAN"));
                Assert.True(Programa.Esperar(() => p.Ui(() => Form1.f2.Visible)), "MINOVAN did not open the console");
                Assert.Null(teclado());
            }
            finally
            {
                Form abierto = teclado();
                // Setting DialogResult closes the leftover keyboard, and Invoke runs that on the
                // keyboard's own thread.
                if (abierto != null) abierto.Invoke(new Action(() => abierto.DialogResult = DialogResult.Cancel));
                p.Ui(() => Form1.f2.Hide());
            }
        }
    }
}
