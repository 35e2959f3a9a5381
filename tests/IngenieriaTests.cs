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

        private void Pulsar(string control)
        {
            Control c = p.Campo<Control>(control);
            p.Ui(() => typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty }));
        }

        [Fact]
        public void APPLYDeLIMITSGuardaLosLimitesEnLimitsXml()
        {
            NumericUpDown armario = p.Campo<NumericUpDown>("UD_TaArmarioAlarm");
            decimal antes = p.Ui(() => armario.Value);
            try
            {
                p.Ui(() => armario.Value = antes - 5);
                Pulsar("cB_ApplyLimits");
                XmlDocument d = new XmlDocument();
                d.Load(Programa.Carpeta + "limits.xml");
                Assert.Equal((antes - 5).ToString(), d.GetElementsByTagName("TaArmario")[0].InnerText);
                Assert.Equal(antes - 5, Form1.Limite.TaArmario);
            }
            finally
            {
                p.Ui(() => armario.Value = antes);
                Pulsar("cB_ApplyLimits");
            }
        }
    }
}
