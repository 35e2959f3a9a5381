using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using WCE_CHAdeMO;
using Xunit;

namespace WCE_CHAdeMO.Tests
{
    [Collection("Programa")]
    public class CanTests
    {
        private readonly Programa p;
        public CanTests(Programa programa) { p = programa; }

        [Fact]
        public void LasTramasDeLaPlacaDePotenciaLleganASusCampos()
        {
            p.Bus.Orden("pausa");
            using (BusCan ccs = new BusCan(1))
            try
            {
                Assert.True(Programa.Esperar(() => Form1.pCAN1_CCS != null), "CID1: not opened");
                // 0x006: power 0x0C35, DC link 0x0258, temperatures 0x0100 and 0x00FA
                ccs.Enviar(0x006, 0x0C, 0x35, 0x02, 0x58, 0x01, 0x00, 0x00, 0xFA);
                // 0x001: start pushed while the stop conditions are accepted, Io 40, Vo 0x012C
                bool arrancado = false;
                for (int intento = 0; intento < 5 && !arrancado; intento++)
                {
                    p.Poner("bAceptedIniConditions", true);
                    ccs.Enviar(0x001, 0x01, 0x00, 0x00, 40, 12, 0x01, 0x2C, 34);
                    Stopwatch reloj = Stopwatch.StartNew();
                    while (!(arrancado = p.Campo<bool>("bStartPushed")) && reloj.ElapsedMilliseconds < 1000) Thread.Sleep(1);
                }
                // Nothing else is to start: the charge sequence only waits for this flag.
                p.Poner("bStartPushed", false);
                p.Poner("bAceptedIniConditions", false);
                Assert.True(arrancado);
                Assert.Equal(40, CCS_CANmsg.H001_fromCCS.Io);
                Assert.Equal(300, CCS_CANmsg.H001_fromCCS.Vo);
                Assert.Equal(12, CCS_CANmsg.H001_fromCCS.fpgaVersion);
                Assert.Equal(34, CCS_CANmsg.H001_fromCCS.uCVersion);
                Assert.Equal(0x0C35, CCS_CANmsg.H006_fromCCS.PoCCS);
                Assert.Equal(0x0258, CCS_CANmsg.H006_fromCCS.VdcLink);
                Assert.Equal(0x0100 * 4 / 10, CCS_CANmsg.H006_fromCCS.Ta1);
                Assert.Equal(0x00FA * 4 / 10, CCS_CANmsg.H006_fromCCS.Ta2);
                Label v = p.Campo<Label>("Vmedida"), i = p.Campo<Label>("Imedida");
                Assert.True(Programa.Esperar(() => p.Ui(() => v.Text == "300" && i.Text == "40")));

                // 0x007 (insulation test voltage) overwrites Vo; 0x003 carries the test result.
                ccs.Enviar(0x007, 0x01, 0xF4);
                ccs.Enviar(0x003, 0, 0, 0, 0, 0, 0, 0, 2);
                Assert.True(Programa.Esperar(() => CCS_CANmsg.H003_fromCCS.CH03Resultado == 2));
                Assert.Equal(500, CCS_CANmsg.H001_fromCCS.Vo);
                CCS_CANmsg.H003_fromCCS.CH03Resultado = 0;
            }
            finally { p.Bus.Orden("sigue"); }
        }

        [Fact]
        public void LaDLLEnviaAlVehiculoLasTramas108Y109MientrasEstaHabilitada()
        {
            Assert.True(Programa.Esperar(() => p.Campo<bool>("PtoAbierto2")), "CID2: not opened");
            CH_DLL_interface.DLL_HazEnviarSINO(true);
            Thread.Sleep(400);
            Tuple<byte[], int> m108 = p.Bus.Ultima(0x108), m109 = p.Bus.Ultima(0x109);
            CH_DLL_interface.DLL_HazEnviarSINO(false);
            Assert.True(m108.Item2 < 250 && m109.Item2 < 250, "no frames every 100 ms");
            Assert.Equal(Form1.BufCan108_EV, m108.Item1);
            Assert.Equal(Form1.BufCan109_EV, m109.Item1);
            Assert.Equal(EV_CANmsg.H109_toEV.ChadeMOver, m109.Item1[0]);
            Thread.Sleep(600);
            Assert.True(p.Bus.Ultima(0x108).Item2 > 400, "frames still sent");
        }
    }
}
