using System;
using System.Linq;
using System.Windows.Forms;
using WCE_CHAdeMO;
using Xunit;

namespace WCE_CHAdeMO.Tests
{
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
                int n = i;
                Assert.True(p.Ui(() => { ch.SelectedIndex = n; return ch.SelectedTab.Visible && ch.SelectedTab.Controls.Count > 0; }), "page " + n);
            }
            p.Ui(() => ch.SelectedIndex = 9);
            for (int i = 0; i < 5; i++)
            {
                int n = i;
                Assert.True(p.Ui(() => { ing.SelectedIndex = n; return ing.SelectedTab.Controls.Cast<Control>().Any(c => c.Visible); }), "engineering page " + n);
            }
            Assert.Same(p.Ui(() => p.Campo<TabPage>("tP_Ingen")), p.Ui(() => ing.Parent));
        }

        [Fact]
        public void ElBotonResetDeLaAnomaliaPideAlCCSElMinimoDelDClink()
        {
            Assert.True(Programa.Esperar(() => Form1.pCAN1_CCS != null), "CID1: not opened");
            Control reset = p.Campo<Control>("cB_Reset");
            Assert.Same(p.Campo<TabPage>("tP_Anomalia"), reset.Parent);
            p.Pulsar(reset);
            Tuple<byte[], int> trama = null;
            Assert.True(Programa.Esperar(() => (trama = p.Bus.Ultima(0x00C)).Item2 < 2000), "no frame 0x00C");
            Assert.Equal(CCS_CANmsg.H00C_toCCS.VdcLinkMin, (ushort)(trama.Item1[0] * 256 + trama.Item1[1]));
        }

        [Fact]
        public void ElTecladoEnPantallaEscribeEnElCampoEnfocado()
        {
            TextBox apn = p.Campo<TextBox>("tB_gsmapn");
            string antes = p.Ui(() => { apn.Text = "x"; return apn.Text; });
            p.Ui(() =>
            {
                Form1.CtrlFocusedAux = apn;
                Form1.CtrlFocusedAuxBackColor = apn.BackColor;
                Timer pulsar = new Timer { Interval = 200 };
                pulsar.Tick += (s, e) =>
                {
                    Form teclado = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is KeyQwertyForm);
                    if (teclado == null) return;
                    pulsar.Stop();
                    foreach (string tecla in new[] { "SHIFT", "A", "P", "N", "DEL", "1", "ENTER" })
                        teclado.Controls.Cast<Control>().OfType<Button>().First(b => b.Text == tecla).PerformClick();
                };
                pulsar.Start();
                p.Llamar("ShowGHqwertyKeyb", false);
            });
            Assert.Equal(antes + "ap1", p.Ui(() => apn.Text));
        }
    }
}
