/*
 * Tests language selection: a language button, found by its code through BotonIdioma, relabels the
 * controls and fills MultitxtArray. Moving an entry in the order list rewrites Lang_order.ini and
 * relabels the buttons; the file is restored and reread afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WCE_CHAdeMO;
using Xunit;

namespace WCE_CHAdeMO.Tests
{
    [Collection("Programa")]
    public class IdiomasTests
    {
        private readonly Programa p;
        public IdiomasTests(Programa programa) { p = programa; }

        [Fact]
        public void UnBotonDeIdiomaPoneLosTextosDeEseIdioma()
        {
            Label titulo = p.Campo<Label>("l_TopCondParo"), rfid = p.Campo<Label>("l_RFIDmain");
            p.Pulsar(p.BotonIdioma("1002"));
            Assert.Equal("CONDITION  D ARRET", p.Ui(() => titulo.Text));
            // The label's Tag gives its row in MultitxtArray, and column 0 holds the chosen
            // language's text.
            Assert.Equal("PRESENTEZ VOTRE CARTE", p.Ui(() => p.Form.MultitxtArray[Convert.ToInt32(rfid.Tag), 0]));
            p.Pulsar(p.BotonIdioma("1003"));
            Assert.Equal("STOPPBEDINGUNG", p.Ui(() => titulo.Text));
            Assert.Equal("KARTE VORHALTEN", p.Ui(() => p.Form.MultitxtArray[Convert.ToInt32(rfid.Tag), 0]));
        }

        [Fact]
        public void ElOrdenDeLosIdiomasSeGuardaYLosBotonesLoSiguen()
        {
            string fichero = Programa.Carpeta + "Lang_order.ini";
            // Kept so that the finally block can put the order back.
            string guardado = File.ReadAllText(fichero);
            try
            {
                ListView lista = p.Campo<ListView>("listView1");
                Control abajo = p.Campo<Control>("cB_Down_Lang");
                // The selection, the press and the read happen in one UI call, so the list is read
                // right after the move.
                string[] orden = p.Ui(() =>
                {
                    lista.Items[0].Selected = true;
                    p.Pulsar(abajo);
                    return lista.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                });
                // Moving the first entry down one place swaps the first two, so ENGLISH now comes
                // before ESPAÑOL.
                Assert.Equal(new[] { "ENGLISH", "ESPAÑOL" }, orden.Take(2));
                // Lang_order.ini holds the new order, one language per line.
                Assert.Equal(orden, File.ReadAllLines(fichero));
                Assert.Equal("ENGLISH", p.Ui(() => p.Campo<Control>("Lang_button1").Text));
                // The button's Tag code moves with its language.
                Assert.Equal("1001", p.Ui(() => (string)p.Campo<Control>("Lang_button1").Tag));
                Assert.Equal("ESPAÑOL", p.Ui(() => p.Campo<Control>("Lang_button2").Text));
            }
            finally
            {
                File.WriteAllText(fichero, guardado);
                // Rereads the restored file so the buttons follow the old order again.
                p.Ui(() => p.Llamar("Lang_File_Read"));
            }
        }
    }
}
