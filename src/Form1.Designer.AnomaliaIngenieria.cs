/*
 * Builds the fault tab's hidden status panels, then resumes layout on every container.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WCE_CHAdeMO
{
    partial class Form1
    {
        /// <summary>
        /// Finishes colB_panelFondo7's properties left off by InitializeComponentPart5, so it must
        /// run after that method.
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WCE_CHAdeMO.Form1));
            this.colB_panelFondo7.TabIndex = 549;
            this.colB_panelFondo7.TextShift = true;
            this.colB_panelFondo7.Transparent = false;
            this.colB_panelFondo7.TransparentIcon = true;
            this.colB_panelFondo7.TransparentImage = true;
            // 
            // tP_Anomalia
            // 
            this.tP_Anomalia.Controls.Add(this.cB_Reset);
            this.tP_Anomalia.Controls.Add(this.p_Acces_Mto_OK);
            this.tP_Anomalia.Controls.Add(this.p_DClinkprogress);
            this.tP_Anomalia.Controls.Add(this.p_EspereDClink);
            this.tP_Anomalia.Controls.Add(this.p_EmergencyStop);
            this.tP_Anomalia.Controls.Add(this.p_Asist_Tecnica2);
            this.tP_Anomalia.Controls.Add(this.l_TopStopped);
            this.tP_Anomalia.Controls.Add(this.p_TopStoped);
            this.tP_Anomalia.Controls.Add(this.colB_panelFondo8);
            this.tP_Anomalia.Location = new System.Drawing.Point(4, 42);
            this.tP_Anomalia.Name = "tP_Anomalia";
            this.tP_Anomalia.Size = new System.Drawing.Size(648, 486);
            this.tP_Anomalia.Text = "Anomalia ";
            // 
            // p_Acces_Mto_OK
            // 
            this.p_Acces_Mto_OK.BackColor = System.Drawing.Color.White;
            this.p_Acces_Mto_OK.Controls.Add(this.l_Acces_Mto_OK);
            this.p_Acces_Mto_OK.Location = new System.Drawing.Point(31, 220);
            this.p_Acces_Mto_OK.Name = "p_Acces_Mto_OK";
            this.p_Acces_Mto_OK.Size = new System.Drawing.Size(587, 57);
            this.p_Acces_Mto_OK.Visible = false;
            // 
            // l_Acces_Mto_OK
            // 
            this.l_Acces_Mto_OK.BackColor = System.Drawing.Color.Green;
            this.l_Acces_Mto_OK.Font = new System.Drawing.Font("Arial Narrow", 30F, System.Drawing.FontStyle.Bold);
            this.l_Acces_Mto_OK.ForeColor = System.Drawing.Color.White;
            this.l_Acces_Mto_OK.Location = new System.Drawing.Point(3, 3);
            this.l_Acces_Mto_OK.Name = "l_Acces_Mto_OK";
            this.l_Acces_Mto_OK.Size = new System.Drawing.Size(581, 51);
            this.l_Acces_Mto_OK.Tag = "36";
            this.l_Acces_Mto_OK.Text = "ACCESO MANTENIMIENTO OK";
            this.l_Acces_Mto_OK.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // p_EspereDClink
            // 
            this.p_EspereDClink.BackColor = System.Drawing.Color.White;
            this.p_EspereDClink.Controls.Add(this.l_EspereDClink);
            this.p_EspereDClink.Location = new System.Drawing.Point(31, 220);
            this.p_EspereDClink.Name = "p_EspereDClink";
            this.p_EspereDClink.Size = new System.Drawing.Size(587, 57);
            this.p_EspereDClink.Visible = false;
            // 
            // l_EspereDClink
            // 
            this.l_EspereDClink.BackColor = System.Drawing.Color.Orange;
            this.l_EspereDClink.Font = new System.Drawing.Font("Arial Narrow", 30F, System.Drawing.FontStyle.Bold);
            this.l_EspereDClink.ForeColor = System.Drawing.Color.White;
            this.l_EspereDClink.Location = new System.Drawing.Point(3, 3);
            this.l_EspereDClink.Name = "l_EspereDClink";
            this.l_EspereDClink.Size = new System.Drawing.Size(581, 51);
            this.l_EspereDClink.Tag = "35";
            this.l_EspereDClink.Text = "ESPERE, CARGANDO DCLINK";
            this.l_EspereDClink.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // p_DClinkprogress
            // 
            this.p_DClinkprogress.BackColor = System.Drawing.Color.White;
            this.p_DClinkprogress.Controls.Add(this.tLabel_DClinkprogress);
            this.p_DClinkprogress.Controls.Add(this.pBar_DClinkprogress);
            this.p_DClinkprogress.Location = new System.Drawing.Point(31, 290);
            this.p_DClinkprogress.Name = "p_DClinkprogress";
            this.p_DClinkprogress.Size = new System.Drawing.Size(587, 50);
            this.p_DClinkprogress.Visible = false;
            // 
            // tLabel_DClinkprogress
            // 
            this.tLabel_DClinkprogress.Font = new System.Drawing.Font("Arial Narrow", 20F, System.Drawing.FontStyle.Bold);
            this.tLabel_DClinkprogress.Location = new System.Drawing.Point(507, 8);
            this.tLabel_DClinkprogress.Name = "tLabel_DClinkprogress";
            this.tLabel_DClinkprogress.Size = new System.Drawing.Size(74, 34);
            this.tLabel_DClinkprogress.Text = "0";
            this.tLabel_DClinkprogress.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pBar_DClinkprogress
            // 
            this.pBar_DClinkprogress.BackColor = System.Drawing.Color.Silver;
            this.pBar_DClinkprogress.BarColor = System.Drawing.Color.Orange;
            this.pBar_DClinkprogress.GradientDirection = PPCC.ProgressBar.Direction.ToRight;
            this.pBar_DClinkprogress.GradientEndColor = System.Drawing.Color.Red;
            this.pBar_DClinkprogress.GradientStartColor = System.Drawing.Color.Orange;
            this.pBar_DClinkprogress.ImageIndex = -1;
            this.pBar_DClinkprogress.ImageList = null;
            this.pBar_DClinkprogress.Location = new System.Drawing.Point(6, 10);
            this.pBar_DClinkprogress.Maximum = 280;
            this.pBar_DClinkprogress.Minimum = 0;
            this.pBar_DClinkprogress.Name = "pBar_DClinkprogress";
            this.pBar_DClinkprogress.ShowBorder = true;
            this.pBar_DClinkprogress.ShowGradient = true;
            this.pBar_DClinkprogress.Size = new System.Drawing.Size(495, 30);
            this.pBar_DClinkprogress.TabIndex = 0;
            this.pBar_DClinkprogress.Value = 0;
            // 
            // cB_Reset
            // 
            this.cB_Reset.Align = PPCC.ColorButton.ButtonAlign.Center;
            this.cB_Reset.BackColor = System.Drawing.Color.Red;
            this.cB_Reset.BackDownColor = System.Drawing.Color.White;
            this.cB_Reset.DrawGradient = true;
            this.cB_Reset.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.cB_Reset.ForeColor = System.Drawing.Color.White;
            this.cB_Reset.ForeColorDisabled = System.Drawing.Color.Gray;
            this.cB_Reset.ForeDownColor = System.Drawing.Color.Black;
            this.cB_Reset.GradientDirection = PPCC.ColorButton.Direction.LeftRight;
            this.cB_Reset.Icon = null;
            this.cB_Reset.IconDisabled = null;
            this.cB_Reset.IconMargin = 3;
            this.cB_Reset.IconShift = true;
            this.cB_Reset.IconTextMargin = 3;
            this.cB_Reset.ImageDisabled = null;
            this.cB_Reset.ImageDown = null;
            this.cB_Reset.ImageUp = null;
            this.cB_Reset.Location = new System.Drawing.Point(176, 357);
            this.cB_Reset.Name = "cB_Reset";
            this.cB_Reset.Orientation = PPCC.ColorButton.ButtonOrientation.Top;
            this.cB_Reset.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.cB_Reset.ShowBorder = false;
            this.cB_Reset.Size = new System.Drawing.Size(300, 80);
            this.cB_Reset.TabIndex = 1;
            this.cB_Reset.Tag = "37";
            this.cB_Reset.Text = "RESET";
            this.cB_Reset.TextShift = true;
            this.cB_Reset.Transparent = false;
            this.cB_Reset.TransparentIcon = true;
            this.cB_Reset.TransparentImage = true;
            this.cB_Reset.Click += new System.EventHandler(this.cB_Reset_Click);
            // 
            // colB_panelFondo8
            // 
            this.colB_panelFondo8.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.colB_panelFondo8.BackColor = System.Drawing.Color.DarkCyan;
            this.colB_panelFondo8.BackDownColor = System.Drawing.Color.White;
            this.colB_panelFondo8.DrawGradient = true;
            this.colB_panelFondo8.Enabled = false;
            this.colB_panelFondo8.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.colB_panelFondo8.ForeColor = System.Drawing.Color.White;
            this.colB_panelFondo8.ForeColorDisabled = System.Drawing.Color.Gray;
            this.colB_panelFondo8.ForeDownColor = System.Drawing.Color.Black;
            this.colB_panelFondo8.GradientDirection = PPCC.ColorButton.Direction.LeftRight;
            this.colB_panelFondo8.Icon = null;
            this.colB_panelFondo8.IconDisabled = null;
            this.colB_panelFondo8.IconMargin = 3;
            this.colB_panelFondo8.IconShift = true;
            this.colB_panelFondo8.IconTextMargin = 3;
            this.colB_panelFondo8.ImageDisabled = null;
            this.colB_panelFondo8.ImageDown = null;
            this.colB_panelFondo8.ImageUp = null;
            this.colB_panelFondo8.Location = new System.Drawing.Point(0, 0);
            this.colB_panelFondo8.Name = "colB_panelFondo8";
            this.colB_panelFondo8.Orientation = PPCC.ColorButton.ButtonOrientation.Top;
            this.colB_panelFondo8.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.colB_panelFondo8.ShowBorder = false;
            this.colB_panelFondo8.Size = new System.Drawing.Size(644, 484);
            this.colB_panelFondo8.TabIndex = 550;
            this.colB_panelFondo8.TextShift = true;
            this.colB_panelFondo8.Transparent = false;
            this.colB_panelFondo8.TransparentIcon = true;
            this.colB_panelFondo8.TransparentImage = true;
            // 
            // tP_Ingen
            // 
            this.tP_Ingen.Controls.Add(this.tabC_ING);
            this.tP_Ingen.Location = new System.Drawing.Point(4, 42);
            this.tP_Ingen.Name = "tP_Ingen";
            this.tP_Ingen.Size = new System.Drawing.Size(648, 486);
            this.tP_Ingen.Text = "Ingenieria ";
            // 
            // tP_Charging
            // 
            this.tP_Charging.Controls.Add(this.p_SocLimitUser2);
            this.tP_Charging.Controls.Add(this.p_TimLimitUser2);
            this.tP_Charging.Controls.Add(this.l_CapacidadACargar);
            this.tBar_SOCdeseado.ValueChanged += new System.EventHandler(this.tBar_SOCdeseado_ValueChanged);
            // 
            // p_BarraIngen
            // 
            this.p_BarraIngen.BackColor = System.Drawing.Color.Black;
            this.p_BarraIngen.Controls.Add(this.bIngenieria);
            this.p_BarraIngen.Controls.Add(this.l_SWversion);
            this.p_BarraIngen.Controls.Add(this.l_DateTime);
            this.p_BarraIngen.Controls.Add(this.l_DateDate);
            this.p_BarraIngen.Controls.Add(this.lTimesecsON);
            this.p_BarraIngen.Controls.Add(this.P_LedCAN_EV);
            this.p_BarraIngen.Controls.Add(this.l_numEtapa);
            this.p_BarraIngen.Controls.Add(this.P_LedCAN_CCS);
            this.p_BarraIngen.Controls.Add(this.l_Info_Stat_Down);
            this.p_BarraIngen.Location = new System.Drawing.Point(0, 460);
            this.p_BarraIngen.Name = "p_BarraIngen";
            this.p_BarraIngen.Size = new System.Drawing.Size(640, 20);
            this.p_BarraIngen.Visible = false;
            // 
            // timerPantallasFeria
            // 
            this.timerPantallasFeria.Interval = 1000;
            this.timerPantallasFeria.Tick += new System.EventHandler(this.timerPantallasFeria_Tick);
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("imageList1.Images"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("imageList1.Images1"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("imageList1.Images2"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("imageList1.Images3"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("imageList1.Images4"))));
            this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("imageList1.Images5"))));
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.p_BarraIngen);
            this.Controls.Add(this.tabC_CH);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "WCE_CHAdeMO";
            this.tabC_ING.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel_GSM.ResumeLayout(false);
            this.tabC_GSM.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel_ETH.ResumeLayout(false);
            this.tabC_IP.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.p_SocLimitUser2.ResumeLayout(false);
            this.p_SocLimitUser.ResumeLayout(false);
            this.p_TimLimitUser2.ResumeLayout(false);
            this.p_TimLimitUser.ResumeLayout(false);
            this.p_PulseStart.ResumeLayout(false);
            this.p_Conecte.ResumeLayout(false);
            this.pProgress.ResumeLayout(false);
            this.p_IdentBaterias.ResumeLayout(false);
            this.p_Asist_Tecnica.ResumeLayout(false);
            this.p_EmergencyStop.ResumeLayout(false);
            this.p_Asist_Tecnica2.ResumeLayout(false);
            this.pProgress2.ResumeLayout(false);
            this.p_Resume.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.p_RFIDident.ResumeLayout(false);
            this.tabC_CH.ResumeLayout(false);
            this.tP_Present.ResumeLayout(false);
            this.tP_Identif.ResumeLayout(false);
            this.tP_Selecc.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.tP_InstruccON.ResumeLayout(false);
            this.tp_IdentISO.ResumeLayout(false);
            this.p_VerifAisla.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tP_Charging.ResumeLayout(false);
            this.p_PulseStop.ResumeLayout(false);
            this.p_RemainingTime.ResumeLayout(false);
            this.tP_Resumen.ResumeLayout(false);
            this.p_ParoOK.ResumeLayout(false);
            this.p_ParoInfoPanel.ResumeLayout(false);
            this.tP_InstruccOFF.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.tP_Anomalia.ResumeLayout(false);
            this.p_Acces_Mto_OK.ResumeLayout(false);
            this.p_DClinkprogress.ResumeLayout(false);
            this.p_EspereDClink.ResumeLayout(false);
            this.tP_Ingen.ResumeLayout(false);
            this.p_BarraIngen.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
