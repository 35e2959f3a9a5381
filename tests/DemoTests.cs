using System;
using System.Threading;
using System.Windows.Forms;
using WCE_CHAdeMO;
using Xunit;

namespace WCE_CHAdeMO.Tests
{
    [Collection("Programa")]
    public class DemoTests
    {
        private readonly Programa p;
        public DemoTests(Programa programa) { p = programa; }

        /// <summary>
        /// Demo mode on the running program: ModoFeria as Demo.cfg sets it, the screen timer
        /// timerPantallasFeria, and the 100 ms demo tick (tRefresh1Seg_Feria) that the start wires
        /// to its Timer2 in demo mode instead of the normal 250 ms tick, run here on a thread of
        /// the test while that Timer2 is stopped.
        /// </summary>
        [Fact]
        public void ElModoDemoRecorreLasPantallasYSubeElSoC()
        {
            System.Windows.Forms.Timer pantallas = p.Campo<System.Windows.Forms.Timer>("timerPantallasFeria");
            OpenNETCF.Timers.Timer2 normal = p.Campo<OpenNETCF.Timers.Timer2>("timerOpenNETCF");
            bool seguir = true;
            Thread tic = new Thread(() => { while (seguir) { p.Llamar("tRefresh1Seg_Feria", null, null); Thread.Sleep(100); } });
            try
            {
                Assert.True(Programa.Esperar(() => p.Campo<byte>("EtapaCH") == 1, 120000), "the charger is not idle");
                p.Ui(() =>
                {
                    normal.Enabled = false;
                    p.Poner("ModoFeria", true);
                    p.Campo<TabControl>("tabC_CH").SelectedIndex = 0;
                    pantallas.Enabled = true;
                });
                tic.Start();
                Assert.True(Programa.Esperar(() => p.Campo<byte>("EtapaCH") == 12, 90000), "no insulation check");
                Assert.True(Programa.Esperar(() => p.Campo<byte>("EtapaCH") == 19, 30000), "no charging");
                double soc = p.Campo<double>("SoC_Alcanzado_decimal");
                Assert.True(Programa.Esperar(() => p.Campo<double>("SoC_Alcanzado_decimal") >= soc + 3), "the SoC does not rise");
                Assert.Equal(5, p.Ui(() => p.Campo<TabControl>("tabC_CH").SelectedIndex));
            }
            finally
            {
                seguir = false;
                tic.Join();
                p.Ui(() =>
                {
                    pantallas.Enabled = false;
                    p.Poner("ModoFeria", false);
                    normal.Enabled = true;
                    p.Poner("EtapaCH", (byte)1);
                    p.Poner("bSelectedLanguage", false);
                    p.Poner("bRFIDverified", false);
                    p.Campo<TabControl>("tabC_CH").SelectedIndex = 0;
                });
            }
        }
    }
}
