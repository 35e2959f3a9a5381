using System;
using System.Windows.Forms;
using System.Xml;
using WCE_CHAdeMO;
using Xunit;

namespace WCE_CHAdeMO.Tests
{
    /// <summary>Jobs of the engineering pages.</summary>
    [Collection("Programa")]
    public class IngenieriaTests
    {
        private readonly Programa p;
        public IngenieriaTests(Programa programa) { p = programa; }

        [Fact]
        public void APPLYDeLIMITSGuardaLosLimitesEnLimitsXml()
        {
            NumericUpDown armario = p.Campo<NumericUpDown>("UD_TaArmarioAlarm");
            decimal antes = p.Ui(() => armario.Value);
            try
            {
                p.Ui(() => armario.Value = antes - 5);
                p.Pulsar("cB_ApplyLimits");
                XmlDocument d = new XmlDocument();
                d.Load(Programa.Carpeta + "limits.xml");
                Assert.Equal((antes - 5).ToString(), d.GetElementsByTagName("TaArmario")[0].InnerText);
                Assert.Equal(antes - 5, Form1.Limite.TaArmario);
            }
            finally
            {
                p.Ui(() => armario.Value = antes);
                p.Pulsar("cB_ApplyLimits");
            }
        }
    }
}
