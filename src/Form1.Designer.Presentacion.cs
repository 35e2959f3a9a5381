/*
 * Sets the layout, styling, resource images and event handlers for the charger form's controls and
 * tab pages.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PPCC.ColorButton;

namespace WCE_CHAdeMO
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Every control field must already be constructed before this method runs, since it only
		/// sets properties.
		/// </summary>
		private void InitializeComponentPart4()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Form1 ) );
            //
            // tBar_SOCdeseado
            //
            tBar_SOCdeseado.Location = new System.Drawing.Point( 41, 36 );
            tBar_SOCdeseado.Maximum = 100;
            tBar_SOCdeseado.Name = "tBar_SOCdeseado";
            tBar_SOCdeseado.Size = new System.Drawing.Size( 250, 32 );
            tBar_SOCdeseado.SmallChange = 0;
            tBar_SOCdeseado.TabIndex = 173;
            tBar_SOCdeseado.TickFrequency = 5;
            tBar_SOCdeseado.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            tBar_SOCdeseado.Value = 100;
            // 
            // p_TimLimitUser2
            // 
            this.p_TimLimitUser2.BackColor = System.Drawing.Color.White;
            this.p_TimLimitUser2.Controls.Add( this.p_TimLimitUser );
            this.p_TimLimitUser2.Location = new System.Drawing.Point( 688, 247 );
            this.p_TimLimitUser2.Name = "p_TimLimitUser2";
            this.p_TimLimitUser2.Size = new System.Drawing.Size( 330, 76 );
            this.p_TimLimitUser2.Visible = false;
            // 
            // p_TimLimitUser
            // 
            this.p_TimLimitUser.BackColor = System.Drawing.Color.Gray;
            this.p_TimLimitUser.Controls.Add( this.tBar_Tdeseado );
            this.p_TimLimitUser.Controls.Add( this.label4 );
            this.p_TimLimitUser.Controls.Add( this.pB_Tactual );
            this.p_TimLimitUser.Controls.Add( this.label6 );
            this.p_TimLimitUser.Controls.Add( this.label8 );
            this.p_TimLimitUser.Controls.Add( this.label7 );
            this.p_TimLimitUser.Location = new System.Drawing.Point( 2, 2 );
            this.p_TimLimitUser.Name = "p_TimLimitUser";
            this.p_TimLimitUser.Size = new System.Drawing.Size( 326, 72 );
            // 
            // tBar_Tdeseado
            // 
            this.tBar_Tdeseado.Location = new System.Drawing.Point( 37, 35 );
            this.tBar_Tdeseado.Maximum = 30;
            this.tBar_Tdeseado.Minimum = 1;
            this.tBar_Tdeseado.Name = "tBar_Tdeseado";
            this.tBar_Tdeseado.Size = new System.Drawing.Size( 250, 32 );
            this.tBar_Tdeseado.SmallChange = 0;
            this.tBar_Tdeseado.TabIndex = 205;
            this.tBar_Tdeseado.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tBar_Tdeseado.Value = 30;
            this.tBar_Tdeseado.ValueChanged += new System.EventHandler( this.tBar_Tdeseado_ValueChanged );
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font( "Tahoma", 14F, System.Drawing.FontStyle.Regular );
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point( 13, 42 );
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size( 27, 20 );
            this.label4.Text = "t";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pB_Tactual
            // 
            this.pB_Tactual.Location = new System.Drawing.Point( 46, 21 );
            this.pB_Tactual.Maximum = 30;
            this.pB_Tactual.Minimum = 1;
            this.pB_Tactual.Name = "pB_Tactual";
            this.pB_Tactual.Size = new System.Drawing.Size( 231, 10 );
            this.pB_Tactual.Value = 30;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font( "Tahoma", 14F, System.Drawing.FontStyle.Regular );
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point( 287, 42 );
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size( 45, 20 );
            this.label6.Text = "min";
            // 
            // label8
            // 
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point( 264, 2 );
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size( 25, 20 );
            this.label8.Text = "30";
            // 
            // label7
            // 
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point( 46, 1 );
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size( 25, 20 );
            this.label7.Text = "1";
            // 
            // sliderJLP_SocLimit
            // 
            this.sliderJLP_SocLimit.Image = ( (System.Drawing.Image)( resources.GetObject( "sliderJLP_SocLimit.Image" ) ) );
            this.sliderJLP_SocLimit.Location = new System.Drawing.Point( 523, 222 );
            this.sliderJLP_SocLimit.Name = "sliderJLP_SocLimit";
            this.sliderJLP_SocLimit.Size = new System.Drawing.Size( 70, 70 );
            this.sliderJLP_SocLimit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.sliderJLP_SocLimit.Visible = false;
            this.sliderJLP_SocLimit.MouseMove += new System.Windows.Forms.MouseEventHandler( this.sliderJLP_SocLimit_MouseMove );
            // 
            // prgBarJLP_SocLimit
            // 
            this.prgBarJLP_SocLimit.Location = new System.Drawing.Point( 294, 243 );
            this.prgBarJLP_SocLimit.Maximum = 332;
            this.prgBarJLP_SocLimit.Name = "prgBarJLP_SocLimit";
            this.prgBarJLP_SocLimit.Size = new System.Drawing.Size( 331, 26 );
            this.prgBarJLP_SocLimit.Visible = false;
            // 
            // lTimesecsON
            // 
            this.lTimesecsON.BackColor = System.Drawing.Color.White;
            this.lTimesecsON.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Bold );
            this.lTimesecsON.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lTimesecsON.Location = new System.Drawing.Point( 353, 1 );
            this.lTimesecsON.Name = "lTimesecsON";
            this.lTimesecsON.Size = new System.Drawing.Size( 58, 18 );
            this.lTimesecsON.Text = "0";
            this.lTimesecsON.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // bResetRFIDdata
            // 
            this.bResetRFIDdata.Location = new System.Drawing.Point( 568, 87 );
            this.bResetRFIDdata.Name = "bResetRFIDdata";
            this.bResetRFIDdata.Size = new System.Drawing.Size( 72, 37 );
            this.bResetRFIDdata.TabIndex = 32;
            this.bResetRFIDdata.Text = "RST";
            this.bResetRFIDdata.Visible = false;
            this.bResetRFIDdata.Click += new System.EventHandler( this.bResetRFIDdata_Click );
            // 
            // l_SoC100
            // 
            this.l_SoC100.BackColor = System.Drawing.Color.Black;
            this.l_SoC100.Font = new System.Drawing.Font( "Digital-GH", 70F, System.Drawing.FontStyle.Regular );
            this.l_SoC100.ForeColor = System.Drawing.Color.White;
            this.l_SoC100.Location = new System.Drawing.Point( 134, -6 );
            this.l_SoC100.Name = "l_SoC100";
            this.l_SoC100.Size = new System.Drawing.Size( 244, 88 );
            this.l_SoC100.Text = "0%";
            this.l_SoC100.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cB_P5
            // 
            this.cB_P5.Align = PPCC.ColorButton.ButtonAlign.Center;
            this.cB_P5.BackColor = System.Drawing.Color.LimeGreen;
            this.cB_P5.BackDownColor = System.Drawing.Color.Lime;
            this.cB_P5.DrawGradient = true;
            this.cB_P5.ForeColorDisabled = System.Drawing.Color.Gray;
            this.cB_P5.ForeDownColor = System.Drawing.Color.Black;
            this.cB_P5.GradientDirection = PPCC.ColorButton.Direction.Right;
            this.cB_P5.Icon = null;
            this.cB_P5.IconDisabled = null;
            this.cB_P5.IconMargin = 3;
            this.cB_P5.IconShift = true;
            this.cB_P5.IconTextMargin = 3;
            this.cB_P5.ImageDisabled = null;
            this.cB_P5.ImageDown = null;
            this.cB_P5.ImageUp = null;
            this.cB_P5.Location = new System.Drawing.Point( 398, 100 );
            this.cB_P5.Name = "cB_P5";
            this.cB_P5.Orientation = PPCC.ColorButton.ButtonOrientation.Horizontal;
            this.cB_P5.Shape = PPCC.ColorButton.ButtonShape.Square;
            this.cB_P5.ShowBorder = false;
            this.cB_P5.Size = new System.Drawing.Size( 63, 122 );
            this.cB_P5.TabIndex = 16;
            this.cB_P5.TextShift = true;
            this.cB_P5.Transparent = true;
            this.cB_P5.TransparentIcon = true;
            this.cB_P5.TransparentImage = true;
            this.cB_P5.Visible = false;
            // 
            // cB_P4
            // 
            this.cB_P4.Align = PPCC.ColorButton.ButtonAlign.Center;
            this.cB_P4.BackColor = System.Drawing.Color.PaleGreen;
            this.cB_P4.BackDownColor = System.Drawing.Color.DodgerBlue;
            this.cB_P4.DrawGradient = true;
            this.cB_P4.ForeColorDisabled = System.Drawing.Color.Gray;
            this.cB_P4.ForeDownColor = System.Drawing.Color.Black;
            this.cB_P4.GradientDirection = PPCC.ColorButton.Direction.Right;
            this.cB_P4.Icon = null;
            this.cB_P4.IconDisabled = null;
            this.cB_P4.IconMargin = 3;
            this.cB_P4.IconShift = true;
            this.cB_P4.IconTextMargin = 3;
            this.cB_P4.ImageDisabled = null;
            this.cB_P4.ImageDown = null;
            this.cB_P4.ImageUp = null;
            this.cB_P4.Location = new System.Drawing.Point( 315, 100 );
            this.cB_P4.Name = "cB_P4";
            this.cB_P4.Orientation = PPCC.ColorButton.ButtonOrientation.Horizontal;
            this.cB_P4.Shape = PPCC.ColorButton.ButtonShape.Square;
            this.cB_P4.ShowBorder = false;
            this.cB_P4.Size = new System.Drawing.Size( 63, 122 );
            this.cB_P4.TabIndex = 15;
            this.cB_P4.TextShift = true;
            this.cB_P4.Transparent = true;
            this.cB_P4.TransparentIcon = true;
            this.cB_P4.TransparentImage = true;
            this.cB_P4.Visible = false;
            // 
            // cB_P3
            // 
            this.cB_P3.Align = PPCC.ColorButton.ButtonAlign.Center;
            this.cB_P3.BackColor = System.Drawing.Color.SkyBlue;
            this.cB_P3.BackDownColor = System.Drawing.Color.Yellow;
            this.cB_P3.DrawGradient = true;
            this.cB_P3.ForeColorDisabled = System.Drawing.Color.Gray;
            this.cB_P3.ForeDownColor = System.Drawing.Color.Black;
            this.cB_P3.GradientDirection = PPCC.ColorButton.Direction.Right;
            this.cB_P3.Icon = null;
            this.cB_P3.IconDisabled = null;
            this.cB_P3.IconMargin = 3;
            this.cB_P3.IconShift = true;
            this.cB_P3.IconTextMargin = 3;
            this.cB_P3.ImageDisabled = null;
            this.cB_P3.ImageDown = null;
            this.cB_P3.ImageUp = null;
            this.cB_P3.Location = new System.Drawing.Point( 233, 100 );
            this.cB_P3.Name = "cB_P3";
            this.cB_P3.Orientation = PPCC.ColorButton.ButtonOrientation.Horizontal;
            this.cB_P3.Shape = PPCC.ColorButton.ButtonShape.Square;
            this.cB_P3.ShowBorder = false;
            this.cB_P3.Size = new System.Drawing.Size( 63, 122 );
            this.cB_P3.TabIndex = 13;
            this.cB_P3.TextShift = true;
            this.cB_P3.Transparent = true;
            this.cB_P3.TransparentIcon = true;
            this.cB_P3.TransparentImage = true;
            this.cB_P3.Visible = false;
            // 
            // cB_P2
            // 
            this.cB_P2.Align = PPCC.ColorButton.ButtonAlign.Center;
            this.cB_P2.BackColor = System.Drawing.Color.Gold;
            this.cB_P2.BackDownColor = System.Drawing.Color.DarkOrange;
            this.cB_P2.DrawGradient = true;
            this.cB_P2.ForeColorDisabled = System.Drawing.Color.Gray;
            this.cB_P2.ForeDownColor = System.Drawing.Color.Black;
            this.cB_P2.GradientDirection = PPCC.ColorButton.Direction.Right;
            this.cB_P2.Icon = null;
            this.cB_P2.IconDisabled = null;
            this.cB_P2.IconMargin = 3;
            this.cB_P2.IconShift = true;
            this.cB_P2.IconTextMargin = 3;
            this.cB_P2.ImageDisabled = null;
            this.cB_P2.ImageDown = null;
            this.cB_P2.ImageUp = null;
            this.cB_P2.Location = new System.Drawing.Point( 150, 100 );
            this.cB_P2.Name = "cB_P2";
            this.cB_P2.Orientation = PPCC.ColorButton.ButtonOrientation.Horizontal;
            this.cB_P2.Shape = PPCC.ColorButton.ButtonShape.Square;
            this.cB_P2.ShowBorder = false;
            this.cB_P2.Size = new System.Drawing.Size( 63, 122 );
            this.cB_P2.TabIndex = 11;
            this.cB_P2.TextShift = true;
            this.cB_P2.Transparent = true;
            this.cB_P2.TransparentIcon = true;
            this.cB_P2.TransparentImage = true;
            this.cB_P2.Visible = false;
            // 
            // cB_P1
            // 
            this.cB_P1.Align = PPCC.ColorButton.ButtonAlign.Center;
            this.cB_P1.BackColor = System.Drawing.Color.DarkOrange;
            this.cB_P1.BackDownColor = System.Drawing.Color.Red;
            this.cB_P1.DrawGradient = true;
            this.cB_P1.ForeColorDisabled = System.Drawing.Color.Gray;
            this.cB_P1.ForeDownColor = System.Drawing.Color.Black;
            this.cB_P1.GradientDirection = PPCC.ColorButton.Direction.Right;
            this.cB_P1.Icon = null;
            this.cB_P1.IconDisabled = null;
            this.cB_P1.IconMargin = 3;
            this.cB_P1.IconShift = true;
            this.cB_P1.IconTextMargin = 3;
            this.cB_P1.ImageDisabled = null;
            this.cB_P1.ImageDown = null;
            this.cB_P1.ImageUp = null;
            this.cB_P1.Location = new System.Drawing.Point( 68, 100 );
            this.cB_P1.Name = "cB_P1";
            this.cB_P1.Orientation = PPCC.ColorButton.ButtonOrientation.Horizontal;
            this.cB_P1.Shape = PPCC.ColorButton.ButtonShape.Square;
            this.cB_P1.ShowBorder = false;
            this.cB_P1.Size = new System.Drawing.Size( 63, 122 );
            this.cB_P1.TabIndex = 10;
            this.cB_P1.TextShift = true;
            this.cB_P1.Transparent = true;
            this.cB_P1.TransparentIcon = true;
            this.cB_P1.TransparentImage = true;
            this.cB_P1.Visible = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ( (System.Drawing.Image)( resources.GetObject( "pictureBox2.Image" ) ) );
            this.pictureBox2.Location = new System.Drawing.Point( 32, 85 );
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size( 499, 152 );
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // l_numEtapa
            // 
            this.l_numEtapa.BackColor = System.Drawing.Color.White;
            this.l_numEtapa.Location = new System.Drawing.Point( 307, 0 );
            this.l_numEtapa.Name = "l_numEtapa";
            this.l_numEtapa.Size = new System.Drawing.Size( 24, 20 );
            this.l_numEtapa.Text = "E0";
            this.l_numEtapa.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // timer_System_250ms
            // 
            this.timer_System_250ms.Enabled = true;
            this.timer_System_250ms.Interval = 250;
            this.timer_System_250ms.Tick += new System.EventHandler( this.timer_System_250ms_Tick );
            // 
            // p_PulseStart
            // 
            this.p_PulseStart.BackColor = System.Drawing.Color.DarkGreen;
            this.p_PulseStart.Controls.Add( this.l_PulseStart );
            this.p_PulseStart.Location = new System.Drawing.Point( 31, 416 );
            this.p_PulseStart.Name = "p_PulseStart";
            this.p_PulseStart.Size = new System.Drawing.Size( 587, 50 );
            // 
            // l_PulseStart
            // 
            this.l_PulseStart.BackColor = System.Drawing.Color.GreenYellow;
            this.l_PulseStart.Font = new System.Drawing.Font( "Arial Narrow", 30F, System.Drawing.FontStyle.Bold );
            this.l_PulseStart.ForeColor = System.Drawing.Color.DarkGreen;
            this.l_PulseStart.Location = new System.Drawing.Point( 3, 3 );
            this.l_PulseStart.Name = "l_PulseStart";
            this.l_PulseStart.Size = new System.Drawing.Size( 581, 44 );
            this.l_PulseStart.Tag = "12";
            this.l_PulseStart.Text = "PULSE BOTON VERDE DE INICIO";
            this.l_PulseStart.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // l_TopStopped
            // 
            this.l_TopStopped.BackColor = System.Drawing.Color.Black;
            this.l_TopStopped.Font = new System.Drawing.Font( "Arial Narrow", 36F, System.Drawing.FontStyle.Bold );
            this.l_TopStopped.ForeColor = System.Drawing.Color.Red;
            this.l_TopStopped.Location = new System.Drawing.Point( 34, 23 );
            this.l_TopStopped.Name = "l_TopStopped";
            this.l_TopStopped.Size = new System.Drawing.Size( 581, 58 );
            this.l_TopStopped.Tag = "108";
            this.l_TopStopped.Text = "CARGADOR NO OPERATIVO";
            this.l_TopStopped.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // p_Conecte
            // 
            this.p_Conecte.BackColor = System.Drawing.Color.SaddleBrown;
            this.p_Conecte.Controls.Add( this.l_Conecte );
            this.p_Conecte.Location = new System.Drawing.Point( 31, 102 );
            this.p_Conecte.Name = "p_Conecte";
            this.p_Conecte.Size = new System.Drawing.Size( 587, 50 );
            // 
            // l_Conecte
            // 
            this.l_Conecte.BackColor = System.Drawing.Color.BurlyWood;
            this.l_Conecte.Font = new System.Drawing.Font( "Arial Narrow", 30F, System.Drawing.FontStyle.Bold );
            this.l_Conecte.ForeColor = System.Drawing.Color.SaddleBrown;
            this.l_Conecte.Location = new System.Drawing.Point( 3, 3 );
            this.l_Conecte.Name = "l_Conecte";
            this.l_Conecte.Size = new System.Drawing.Size( 581, 44 );
            this.l_Conecte.Tag = "11";
            this.l_Conecte.Text = "CONECTE CABLE AL VEHICULO";
            this.l_Conecte.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // picBLogoGH
            // 
            this.picBLogoGH.BackColor = System.Drawing.Color.LightCyan;
            this.picBLogoGH.Image = ( (System.Drawing.Image)( resources.GetObject( "picBLogoGH.Image" ) ) );
            this.picBLogoGH.Location = new System.Drawing.Point( 270, 3 );
            this.picBLogoGH.Name = "picBLogoGH";
            this.picBLogoGH.Size = new System.Drawing.Size( 116, 40 );
            this.picBLogoGH.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picBLogoGH.Click += new System.EventHandler( this.picBLogoGH_Click );
            // 
            // bIngenieria
            // 
            this.bIngenieria.Location = new System.Drawing.Point( 583, 0 );
            this.bIngenieria.Name = "bIngenieria";
            this.bIngenieria.Size = new System.Drawing.Size( 57, 20 );
            this.bIngenieria.TabIndex = 5;
            this.bIngenieria.Text = "ING >>";
            this.bIngenieria.Visible = false;
            this.bIngenieria.Click += new System.EventHandler( this.bIngenieria_Click );
            // 
            // l_ChargingTime
            // 
            this.l_ChargingTime.BackColor = System.Drawing.Color.Black;
            this.l_ChargingTime.Font = new System.Drawing.Font( "Digital-GH", 12F, System.Drawing.FontStyle.Regular );
            this.l_ChargingTime.ForeColor = System.Drawing.Color.White;
            this.l_ChargingTime.Location = new System.Drawing.Point( 564, 24 );
            this.l_ChargingTime.Name = "l_ChargingTime";
            this.l_ChargingTime.Size = new System.Drawing.Size( 51, 20 );
            this.l_ChargingTime.Text = "00 : 00";
            // 
            // pProgress
            // 
            this.pProgress.BackColor = System.Drawing.Color.Black;
            this.pProgress.Controls.Add( this.Vmedida );
            this.pProgress.Controls.Add( this.label32 );
            this.pProgress.Controls.Add( this.Imedida );
            this.pProgress.Controls.Add( this.label33 );
            this.pProgress.Controls.Add( this.Emedida );
            this.pProgress.Controls.Add( this.lkWs );
            this.pProgress.Controls.Add( this.label18 );
            this.pProgress.Controls.Add( this.Pmedida );
            this.pProgress.Controls.Add( this.l_SoC100 );
            this.pProgress.Controls.Add( this.label25 );
            this.pProgress.Controls.Add( this.l_TotalBatCap );
            this.pProgress.Controls.Add( this.cB_P5 );
            this.pProgress.Controls.Add( this.cB_P1 );
            this.pProgress.Controls.Add( this.cB_P4 );
            this.pProgress.Controls.Add( this.cB_P2 );
            this.pProgress.Controls.Add( this.cB_P3 );
            this.pProgress.Controls.Add( this.pictureBox2 );
            this.pProgress.Location = new System.Drawing.Point( 2, 2 );
            this.pProgress.Name = "pProgress";
            this.pProgress.Size = new System.Drawing.Size( 558, 252 );
            // 
            // Vmedida
            // 
            this.Vmedida.Font = new System.Drawing.Font( "Digital-GH", 26F, System.Drawing.FontStyle.Regular );
            this.Vmedida.ForeColor = System.Drawing.Color.Red;
            this.Vmedida.Location = new System.Drawing.Point( 407, 6 );
            this.Vmedida.Name = "Vmedida";
            this.Vmedida.Size = new System.Drawing.Size( 77, 30 );
            this.Vmedida.Text = "0";
            this.Vmedida.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font( "Tahoma", 20F, System.Drawing.FontStyle.Regular );
            this.label32.ForeColor = System.Drawing.Color.White;
            this.label32.Location = new System.Drawing.Point( 490, 8 );
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size( 41, 30 );
            this.label32.Text = "V";
            // 
            // Imedida
            // 
            this.Imedida.Font = new System.Drawing.Font( "Digital-GH", 26F, System.Drawing.FontStyle.Regular );
            this.Imedida.ForeColor = System.Drawing.Color.Red;
            this.Imedida.Location = new System.Drawing.Point( 407, 43 );
            this.Imedida.Name = "Imedida";
            this.Imedida.Size = new System.Drawing.Size( 77, 30 );
            this.Imedida.Text = "0";
            this.Imedida.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label33
            // 
            this.label33.Font = new System.Drawing.Font( "Tahoma", 20F, System.Drawing.FontStyle.Regular );
            this.label33.ForeColor = System.Drawing.Color.White;
            this.label33.Location = new System.Drawing.Point( 490, 45 );
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size( 55, 30 );
            this.label33.Text = "A";
            // 
            // Emedida
            // 
            this.Emedida.Font = new System.Drawing.Font( "Digital-GH", 26F, System.Drawing.FontStyle.Regular );
            this.Emedida.ForeColor = System.Drawing.Color.Red;
            this.Emedida.Location = new System.Drawing.Point( 6, 6 );
            this.Emedida.Name = "Emedida";
            this.Emedida.Size = new System.Drawing.Size( 82, 30 );
            this.Emedida.Text = "0";
            this.Emedida.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lkWs
            // 
            this.lkWs.Font = new System.Drawing.Font( "Tahoma", 20F, System.Drawing.FontStyle.Regular );
            this.lkWs.ForeColor = System.Drawing.Color.White;
            this.lkWs.Location = new System.Drawing.Point( 98, 8 );
            this.lkWs.Name = "lkWs";
            this.lkWs.Size = new System.Drawing.Size( 98, 30 );
            this.lkWs.Text = "kWh";
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font( "Tahoma", 20F, System.Drawing.FontStyle.Regular );
            this.label18.ForeColor = System.Drawing.Color.White;
            this.label18.Location = new System.Drawing.Point( 98, 45 );
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size( 71, 30 );
            this.label18.Text = "kW";
            // 
            // Pmedida
            // 
            this.Pmedida.Font = new System.Drawing.Font( "Digital-GH", 26F, System.Drawing.FontStyle.Regular );
            this.Pmedida.ForeColor = System.Drawing.Color.Red;
            this.Pmedida.Location = new System.Drawing.Point( 6, 43 );
            this.Pmedida.Name = "Pmedida";
            this.Pmedida.Size = new System.Drawing.Size( 82, 30 );
            this.Pmedida.Text = "0";
            this.Pmedida.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font( "Tahoma", 8F, System.Drawing.FontStyle.Regular );
            this.label25.ForeColor = System.Drawing.Color.Red;
            this.label25.Location = new System.Drawing.Point( 495, 158 );
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size( 26, 20 );
            this.label25.Text = "kWh";
            this.label25.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // l_TotalBatCap
            // 
            this.l_TotalBatCap.Font = new System.Drawing.Font( "Tahoma", 12F, System.Drawing.FontStyle.Regular );
            this.l_TotalBatCap.ForeColor = System.Drawing.Color.Red;
            this.l_TotalBatCap.Location = new System.Drawing.Point( 495, 133 );
            this.l_TotalBatCap.Name = "l_TotalBatCap";
            this.l_TotalBatCap.Size = new System.Drawing.Size( 26, 25 );
            this.l_TotalBatCap.Text = "00";
            // 
            // p_IdentBaterias
            // 
            this.p_IdentBaterias.BackColor = System.Drawing.Color.DarkGreen;
            this.p_IdentBaterias.Controls.Add( this.l_IdentBaterias );
            this.p_IdentBaterias.Location = new System.Drawing.Point( 31, 152 );
            this.p_IdentBaterias.Name = "p_IdentBaterias";
            this.p_IdentBaterias.Size = new System.Drawing.Size( 587, 50 );
            this.p_IdentBaterias.Visible = false;
            // 
            // l_IdentBaterias
            // 
            this.l_IdentBaterias.BackColor = System.Drawing.Color.PaleGreen;
            this.l_IdentBaterias.Font = new System.Drawing.Font( "Arial Narrow", 30F, System.Drawing.FontStyle.Bold );
            this.l_IdentBaterias.ForeColor = System.Drawing.Color.DarkGreen;
            this.l_IdentBaterias.Location = new System.Drawing.Point( 3, 3 );
            this.l_IdentBaterias.Name = "l_IdentBaterias";
            this.l_IdentBaterias.Size = new System.Drawing.Size( 581, 44 );
            this.l_IdentBaterias.Tag = "16";
            this.l_IdentBaterias.Text = "IDENTIFICANDO BATERIAS";
            this.l_IdentBaterias.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // p_Asist_Tecnica
            // 
            this.p_Asist_Tecnica.BackColor = System.Drawing.Color.Red;
            this.p_Asist_Tecnica.Controls.Add( this.pic_Asist_Tec );
            this.p_Asist_Tecnica.Controls.Add( this.pic_Risk_Shock );
            this.p_Asist_Tecnica.Controls.Add( this.l_risk1 );
            this.p_Asist_Tecnica.Controls.Add( this.l_risk2 );
            this.p_Asist_Tecnica.Controls.Add( this.l_Asist_Tecnica );
            this.p_Asist_Tecnica.Location = new System.Drawing.Point( 3, 3 );
            this.p_Asist_Tecnica.Name = "p_Asist_Tecnica";
            this.p_Asist_Tecnica.Size = new System.Drawing.Size( 581, 125 );
            // 
            // pic_Asist_Tec
            // 
            this.pic_Asist_Tec.Image = ( (System.Drawing.Image)( resources.GetObject( "pic_Asist_Tec.Image" ) ) );
            this.pic_Asist_Tec.Location = new System.Drawing.Point( 251, 14 );
            this.pic_Asist_Tec.Name = "pic_Asist_Tec";
            this.pic_Asist_Tec.Size = new System.Drawing.Size( 76, 50 );
            // 
            // pic_Risk_Shock
            // 
            this.pic_Risk_Shock.Image = ( (System.Drawing.Image)( resources.GetObject( "pic_Risk_Shock.Image" ) ) );
            this.pic_Risk_Shock.Location = new System.Drawing.Point( 259, 3 );
            this.pic_Risk_Shock.Name = "pic_Risk_Shock";
            this.pic_Risk_Shock.Size = new System.Drawing.Size( 60, 72 );
            this.pic_Risk_Shock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_Risk_Shock.Visible = false;
            // 
            // l_risk1
            // 
            this.l_risk1.Font = new System.Drawing.Font( "Arial", 14F, System.Drawing.FontStyle.Bold );
            this.l_risk1.ForeColor = System.Drawing.Color.White;
            this.l_risk1.Location = new System.Drawing.Point( 4, 15 );
            this.l_risk1.Name = "l_risk1";
            this.l_risk1.Size = new System.Drawing.Size( 233, 47 );
            this.l_risk1.Tag = "33";
            this.l_risk1.Text = "RIESGO DE DESCARGA ELECTRICA";
            this.l_risk1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.l_risk1.Visible = false;
            // 
            // l_risk2
            // 
            this.l_risk2.Font = new System.Drawing.Font( "Arial", 14F, System.Drawing.FontStyle.Bold );
            this.l_risk2.ForeColor = System.Drawing.Color.White;
            this.l_risk2.Location = new System.Drawing.Point( 357, 15 );
            this.l_risk2.Name = "l_risk2";
            this.l_risk2.Size = new System.Drawing.Size( 207, 47 );
            this.l_risk2.Tag = "34";
            this.l_risk2.Text = "NO DESCONECTE LA MANGUERA";
            this.l_risk2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.l_risk2.Visible = false;
            // 
            // l_Asist_Tecnica
            // 
            this.l_Asist_Tecnica.Font = new System.Drawing.Font( "Arial", 19F, System.Drawing.FontStyle.Bold );
            this.l_Asist_Tecnica.ForeColor = System.Drawing.Color.White;
            this.l_Asist_Tecnica.Location = new System.Drawing.Point( 0, 77 );
            this.l_Asist_Tecnica.Name = "l_Asist_Tecnica";
            this.l_Asist_Tecnica.Size = new System.Drawing.Size( 578, 44 );
            this.l_Asist_Tecnica.Tag = "32";
            this.l_Asist_Tecnica.Text = "FALLO: SOLICITE ASISTENCIA";
            this.l_Asist_Tecnica.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // p_EmergencyStop
            // 
            this.p_EmergencyStop.BackColor = System.Drawing.Color.White;
            this.p_EmergencyStop.Controls.Add( this.l_EmergencyStop );
            this.p_EmergencyStop.Location = new System.Drawing.Point( 31, 278 );
            this.p_EmergencyStop.Name = "p_EmergencyStop";
            this.p_EmergencyStop.Size = new System.Drawing.Size( 587, 57 );
            this.p_EmergencyStop.Visible = false;
            // 
            // l_EmergencyStop
            // 
            this.l_EmergencyStop.BackColor = System.Drawing.Color.Red;
            this.l_EmergencyStop.Font = new System.Drawing.Font( "Arial Narrow", 30F, System.Drawing.FontStyle.Bold );
            this.l_EmergencyStop.ForeColor = System.Drawing.Color.White;
            this.l_EmergencyStop.Location = new System.Drawing.Point( 3, 3 );
            this.l_EmergencyStop.Name = "l_EmergencyStop";
            this.l_EmergencyStop.Size = new System.Drawing.Size( 581, 51 );
            this.l_EmergencyStop.Tag = "31";
            this.l_EmergencyStop.Text = "PARO DE EMERGENCIA";
            this.l_EmergencyStop.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // l_Info_Stat_Down
            // 
            this.l_Info_Stat_Down.BackColor = System.Drawing.Color.White;
            this.l_Info_Stat_Down.Font = new System.Drawing.Font( "Tahoma", 11F, System.Drawing.FontStyle.Bold );
            this.l_Info_Stat_Down.ForeColor = System.Drawing.Color.RoyalBlue;
            this.l_Info_Stat_Down.Location = new System.Drawing.Point( 0, 0 );
            this.l_Info_Stat_Down.Name = "l_Info_Stat_Down";
            this.l_Info_Stat_Down.Size = new System.Drawing.Size( 281, 20 );
            this.l_Info_Stat_Down.Tag = "40";
            this.l_Info_Stat_Down.Text = "ESTADO";
            // 
            // colB_panelFondo0
            // 
            this.colB_panelFondo0.Align = PPCC.ColorButton.ButtonAlign.Center;
            this.colB_panelFondo0.BackColor = System.Drawing.Color.DarkCyan;
            this.colB_panelFondo0.BackDownColor = System.Drawing.Color.White;
            this.colB_panelFondo0.DrawGradient = true;
            this.colB_panelFondo0.Enabled = false;
            this.colB_panelFondo0.Font = new System.Drawing.Font( "Tahoma", 14F, System.Drawing.FontStyle.Regular );
            this.colB_panelFondo0.ForeColorDisabled = System.Drawing.Color.Gray;
            this.colB_panelFondo0.ForeDownColor = System.Drawing.Color.Black;
            this.colB_panelFondo0.GradientDirection = PPCC.ColorButton.Direction.Up;
            this.colB_panelFondo0.Icon = null;
            this.colB_panelFondo0.IconDisabled = null;
            this.colB_panelFondo0.IconMargin = 3;
            this.colB_panelFondo0.IconShift = true;
            this.colB_panelFondo0.IconTextMargin = 3;
            this.colB_panelFondo0.ImageDisabled = null;
            this.colB_panelFondo0.ImageDown = null;
            this.colB_panelFondo0.ImageUp = null;
            this.colB_panelFondo0.Location = new System.Drawing.Point( 0, 0 );
            this.colB_panelFondo0.Name = "colB_panelFondo0";
            this.colB_panelFondo0.Orientation = PPCC.ColorButton.ButtonOrientation.Horizontal;
            this.colB_panelFondo0.Shape = PPCC.ColorButton.ButtonShape.Square;
            this.colB_panelFondo0.ShowBorder = false;
            this.colB_panelFondo0.Size = new System.Drawing.Size( 644, 484 );
            this.colB_panelFondo0.TabIndex = 463;
            this.colB_panelFondo0.TextShift = true;
            this.colB_panelFondo0.Transparent = false;
            this.colB_panelFondo0.TransparentIcon = true;
            this.colB_panelFondo0.TransparentImage = true;
            // 
            // p_TopStoped
            // 
            this.p_TopStoped.BackColor = System.Drawing.Color.Red;
            this.p_TopStoped.Location = new System.Drawing.Point( 31, 21 );
            this.p_TopStoped.Name = "p_TopStoped";
            this.p_TopStoped.Size = new System.Drawing.Size( 587, 62 );
            // 
            // P_LedCAN_CCS
            // 
            this.P_LedCAN_CCS.Location = new System.Drawing.Point( 299, 0 );
            this.P_LedCAN_CCS.Name = "P_LedCAN_CCS";
            this.P_LedCAN_CCS.Size = new System.Drawing.Size( 10, 21 );
            // 
            // P_LedCAN_EV
            // 
            this.P_LedCAN_EV.Location = new System.Drawing.Point( 331, 0 );
            this.P_LedCAN_EV.Name = "P_LedCAN_EV";
            this.P_LedCAN_EV.Size = new System.Drawing.Size( 10, 21 );
            // 
            // l_DateTime
            // 
            this.l_DateTime.BackColor = System.Drawing.Color.White;
            this.l_DateTime.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Bold );
            this.l_DateTime.ForeColor = System.Drawing.Color.Green;
            this.l_DateTime.Location = new System.Drawing.Point( 516, 2 );
            this.l_DateTime.Name = "l_DateTime";
            this.l_DateTime.Size = new System.Drawing.Size( 70, 18 );
            this.l_DateTime.Text = "00:00:00";
            // 
            // p_Asist_Tecnica2
            // 
            this.p_Asist_Tecnica2.BackColor = System.Drawing.Color.White;
            this.p_Asist_Tecnica2.Controls.Add( this.p_Asist_Tecnica );
            this.p_Asist_Tecnica2.Location = new System.Drawing.Point( 31, 133 );
            this.p_Asist_Tecnica2.Name = "p_Asist_Tecnica2";
            this.p_Asist_Tecnica2.Size = new System.Drawing.Size( 587, 131 );
            this.p_Asist_Tecnica2.Visible = false;
            // 
            // pProgress2
            // 
            this.pProgress2.BackColor = System.Drawing.Color.DodgerBlue;
            this.pProgress2.Controls.Add( this.pProgress );
            this.pProgress2.Location = new System.Drawing.Point( 43, 166 );
            this.pProgress2.Name = "pProgress2";
            this.pProgress2.Size = new System.Drawing.Size( 562, 256 );
            // 
            // l_SWversion
            // 
            this.l_SWversion.Font = new System.Drawing.Font( "Tahoma", 9F, System.Drawing.FontStyle.Regular );
            this.l_SWversion.Location = new System.Drawing.Point( 588, 3 );
            this.l_SWversion.Name = "l_SWversion";
            this.l_SWversion.Size = new System.Drawing.Size( 51, 16 );
            this.l_SWversion.Text = "v?.?.?.?";
            // 
            // l_CapacidadACargar
            // 
            this.l_CapacidadACargar.Location = new System.Drawing.Point( 671, 450 );
            this.l_CapacidadACargar.Name = "l_CapacidadACargar";
            this.l_CapacidadACargar.Size = new System.Drawing.Size( 35, 20 );
            this.l_CapacidadACargar.Text = "PFalta";
            this.l_CapacidadACargar.Visible = false;
            // 
            // p_Resume
            // 
            this.p_Resume.BackColor = System.Drawing.Color.White;
            this.p_Resume.Controls.Add( this.panel3 );
            this.p_Resume.Location = new System.Drawing.Point( 31, 169 );
            this.p_Resume.Name = "p_Resume";
            this.p_Resume.Size = new System.Drawing.Size( 587, 223 );
            // 
            // panel3
            // 
            this.panel3.Controls.Add( this.l_TimeCHdato );
            this.panel3.Controls.Add( this.l_ResultCHdato );
            this.panel3.Controls.Add( this.l_SoCfindato );
            this.panel3.Controls.Add( this.l_StateCH );
            this.panel3.Controls.Add( this.l_HorFindato );
            this.panel3.Controls.Add( this.l_PriceCHdato );
            this.panel3.Controls.Add( this.l_EnerCHdato );
            this.panel3.Controls.Add( this.l_SoCinidato );
            this.panel3.Controls.Add( this.l_HorFin );
            this.panel3.Controls.Add( this.l_HorInidato );
            this.panel3.Controls.Add( this.l_EnerCH );
            this.panel3.Controls.Add( this.l_TimeCH );
            this.panel3.Controls.Add( this.l_IDdato );
            this.panel3.Controls.Add( this.l_PriceCH );
            this.panel3.Controls.Add( this.l_SOCfin );
            this.panel3.Controls.Add( this.l_SOCini );
            this.panel3.Controls.Add( this.l_HorIni );
            this.panel3.Controls.Add( this.l_ID );
            this.panel3.Controls.Add( this.picBox_Resumen );
            this.panel3.Location = new System.Drawing.Point( 3, 3 );
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size( 581, 217 );
            // 
            // l_TimeCHdato
            // 
            this.l_TimeCHdato.BackColor = System.Drawing.Color.Transparent;
            this.l_TimeCHdato.Font = new System.Drawing.Font( "Arial Narrow", 16F, System.Drawing.FontStyle.Regular );
            this.l_TimeCHdato.Location = new System.Drawing.Point( 374, 127 );
            this.l_TimeCHdato.Name = "l_TimeCHdato";
            this.l_TimeCHdato.Size = new System.Drawing.Size( 172, 24 );
            this.l_TimeCHdato.Text = "20 min";
            // 
            // l_ResultCHdato
            // 
            this.l_ResultCHdato.BackColor = System.Drawing.Color.Transparent;
            this.l_ResultCHdato.Font = new System.Drawing.Font( "Arial Narrow", 11F, System.Drawing.FontStyle.Bold );
            this.l_ResultCHdato.Location = new System.Drawing.Point( 375, 164 );
            this.l_ResultCHdato.Name = "l_ResultCHdato";
            this.l_ResultCHdato.Size = new System.Drawing.Size( 204, 38 );
            this.l_ResultCHdato.Tag = "110";
            this.l_ResultCHdato.Text = "RECARGA CORRECTA";
            // 
            // l_SoCfindato
            // 
            this.l_SoCfindato.BackColor = System.Drawing.Color.Transparent;
            this.l_SoCfindato.Font = new System.Drawing.Font( "Arial monospaced for SAP", 22F, System.Drawing.FontStyle.Regular );
            this.l_SoCfindato.Location = new System.Drawing.Point( 390, 83 );
            this.l_SoCfindato.Name = "l_SoCfindato";
            this.l_SoCfindato.Size = new System.Drawing.Size( 105, 37 );
            this.l_SoCfindato.Text = "100 %";
            // 
            // l_StateCH
            // 
            this.l_StateCH.BackColor = System.Drawing.Color.Transparent;
            this.l_StateCH.Font = new System.Drawing.Font( "Arial Narrow", 16F, System.Drawing.FontStyle.Regular );
            this.l_StateCH.ForeColor = System.Drawing.Color.Blue;
            this.l_StateCH.Location = new System.Drawing.Point( 297, 164 );
            this.l_StateCH.Name = "l_StateCH";
            this.l_StateCH.Size = new System.Drawing.Size( 120, 24 );
            this.l_StateCH.Tag = "209";
            this.l_StateCH.Text = "ESTADO:";
            // 
            // l_HorFindato
            // 
            this.l_HorFindato.BackColor = System.Drawing.Color.Transparent;
            this.l_HorFindato.Font = new System.Drawing.Font( "Arial monospaced for SAP", 11F, System.Drawing.FontStyle.Bold );
            this.l_HorFindato.Location = new System.Drawing.Point( 391, 58 );
            this.l_HorFindato.Name = "l_HorFindato";
            this.l_HorFindato.Size = new System.Drawing.Size( 185, 20 );
            this.l_HorFindato.Text = "17/02/2011 14:14:10";
            // 
            // l_PriceCHdato
            // 
            this.l_PriceCHdato.BackColor = System.Drawing.Color.Transparent;
            this.l_PriceCHdato.Font = new System.Drawing.Font( "Arial Narrow", 16F, System.Drawing.FontStyle.Regular );
            this.l_PriceCHdato.Location = new System.Drawing.Point( 103, 164 );
            this.l_PriceCHdato.Name = "l_PriceCHdato";
            this.l_PriceCHdato.Size = new System.Drawing.Size( 140, 24 );
            this.l_PriceCHdato.Text = "0,0 €";
            // 
            // l_EnerCHdato
            // 
            this.l_EnerCHdato.BackColor = System.Drawing.Color.Transparent;
            this.l_EnerCHdato.Font = new System.Drawing.Font( "Arial Narrow", 16F, System.Drawing.FontStyle.Regular );
            this.l_EnerCHdato.Location = new System.Drawing.Point( 103, 127 );
            this.l_EnerCHdato.Name = "l_EnerCHdato";
            this.l_EnerCHdato.Size = new System.Drawing.Size( 140, 24 );
            this.l_EnerCHdato.Text = "11.6 kWh";
            // 
            // l_SoCinidato
            // 
            this.l_SoCinidato.BackColor = System.Drawing.Color.Transparent;
            this.l_SoCinidato.Font = new System.Drawing.Font( "Arial monospaced for SAP", 22F, System.Drawing.FontStyle.Regular );
            this.l_SoCinidato.Location = new System.Drawing.Point( 120, 83 );
            this.l_SoCinidato.Name = "l_SoCinidato";
            this.l_SoCinidato.Size = new System.Drawing.Size( 100, 37 );
            this.l_SoCinidato.Text = "25 %";
            // 
            // l_HorFin
            // 
            this.l_HorFin.BackColor = System.Drawing.Color.Transparent;
            this.l_HorFin.Font = new System.Drawing.Font( "Arial Narrow", 16F, System.Drawing.FontStyle.Regular );
            this.l_HorFin.ForeColor = System.Drawing.Color.Blue;
            this.l_HorFin.Location = new System.Drawing.Point( 297, 53 );
            this.l_HorFin.Name = "l_HorFin";
            this.l_HorFin.Size = new System.Drawing.Size( 100, 24 );
            this.l_HorFin.Tag = "203";
            this.l_HorFin.Text = "END TIME:";
            // 
            // l_HorInidato
            // 
            this.l_HorInidato.BackColor = System.Drawing.Color.Transparent;
            this.l_HorInidato.Font = new System.Drawing.Font( "Arial monospaced for SAP", 11F, System.Drawing.FontStyle.Bold );
            this.l_HorInidato.Location = new System.Drawing.Point( 102, 58 );
            this.l_HorInidato.Name = "l_HorInidato";
            this.l_HorInidato.Size = new System.Drawing.Size( 191, 20 );
            this.l_HorInidato.Text = "17/02/2011 13:54:31";
            // 
            // l_EnerCH
            // 
            this.l_EnerCH.BackColor = System.Drawing.Color.Transparent;
            this.l_EnerCH.Font = new System.Drawing.Font( "Arial Narrow", 16F, System.Drawing.FontStyle.Regular );
            this.l_EnerCH.ForeColor = System.Drawing.Color.Blue;
            this.l_EnerCH.Location = new System.Drawing.Point( 9, 127 );
            this.l_EnerCH.Name = "l_EnerCH";
            this.l_EnerCH.Size = new System.Drawing.Size( 120, 24 );
            this.l_EnerCH.Tag = "206";
            this.l_EnerCH.Text = "ENERGÍA:";
            // 
            // l_TimeCH
            // 
            this.l_TimeCH.BackColor = System.Drawing.Color.Transparent;
            this.l_TimeCH.Font = new System.Drawing.Font( "Arial Narrow", 16F, System.Drawing.FontStyle.Regular );
            this.l_TimeCH.ForeColor = System.Drawing.Color.Blue;
            this.l_TimeCH.Location = new System.Drawing.Point( 297, 127 );
            this.l_TimeCH.Name = "l_TimeCH";
            this.l_TimeCH.Size = new System.Drawing.Size( 120, 24 );
            this.l_TimeCH.Tag = "207";
            this.l_TimeCH.Text = "TIEMPO:";
            // 
            // l_IDdato
            // 
            this.l_IDdato.BackColor = System.Drawing.Color.Transparent;
            this.l_IDdato.Font = new System.Drawing.Font( "Arial Narrow", 16F, System.Drawing.FontStyle.Regular );
            this.l_IDdato.Location = new System.Drawing.Point( 172, 16 );
            this.l_IDdato.Name = "l_IDdato";
            this.l_IDdato.Size = new System.Drawing.Size( 295, 24 );
            this.l_IDdato.Text = "USUARIO";
            // 
            // l_PriceCH
            // 
            this.l_PriceCH.BackColor = System.Drawing.Color.Transparent;
            this.l_PriceCH.Font = new System.Drawing.Font( "Arial Narrow", 16F, System.Drawing.FontStyle.Regular );
            this.l_PriceCH.ForeColor = System.Drawing.Color.Blue;
            this.l_PriceCH.Location = new System.Drawing.Point( 9, 164 );
            this.l_PriceCH.Name = "l_PriceCH";
            this.l_PriceCH.Size = new System.Drawing.Size( 120, 24 );
            this.l_PriceCH.Tag = "208";
            this.l_PriceCH.Text = "IMPORTE:";
            // 
            // l_SOCfin
            // 
            this.l_SOCfin.BackColor = System.Drawing.Color.Transparent;
            this.l_SOCfin.Font = new System.Drawing.Font( "Arial Narrow", 16F, System.Drawing.FontStyle.Regular );
            this.l_SOCfin.ForeColor = System.Drawing.Color.Blue;
            this.l_SOCfin.Location = new System.Drawing.Point( 297, 90 );
            this.l_SOCfin.Name = "l_SOCfin";
            this.l_SOCfin.Size = new System.Drawing.Size( 120, 24 );
            this.l_SOCfin.Tag = "205";
            this.l_SOCfin.Text = "SoC FINAL:";
            // 
            // l_SOCini
            // 
            this.l_SOCini.BackColor = System.Drawing.Color.Transparent;
            this.l_SOCini.Font = new System.Drawing.Font( "Arial Narrow", 16F, System.Drawing.FontStyle.Regular );
            this.l_SOCini.ForeColor = System.Drawing.Color.Blue;
            this.l_SOCini.Location = new System.Drawing.Point( 8, 90 );
            this.l_SOCini.Name = "l_SOCini";
            this.l_SOCini.Size = new System.Drawing.Size( 120, 24 );
            this.l_SOCini.Tag = "204";
            this.l_SOCini.Text = "SoC INICIAL:";
            // 
            // l_HorIni
            // 
            this.l_HorIni.BackColor = System.Drawing.Color.Transparent;
            this.l_HorIni.Font = new System.Drawing.Font( "Arial Narrow", 16F, System.Drawing.FontStyle.Regular );
            this.l_HorIni.ForeColor = System.Drawing.Color.Blue;
            this.l_HorIni.Location = new System.Drawing.Point( 9, 53 );
            this.l_HorIni.Name = "l_HorIni";
            this.l_HorIni.Size = new System.Drawing.Size( 100, 24 );
            this.l_HorIni.Tag = "202";
            this.l_HorIni.Text = "INIT TIME:";
            // 
            // l_ID
            // 
            this.l_ID.BackColor = System.Drawing.Color.Transparent;
            this.l_ID.Font = new System.Drawing.Font( "Arial Narrow", 16F, System.Drawing.FontStyle.Regular );
            this.l_ID.ForeColor = System.Drawing.Color.Blue;
            this.l_ID.Location = new System.Drawing.Point( 9, 16 );
            this.l_ID.Name = "l_ID";
            this.l_ID.Size = new System.Drawing.Size( 166, 24 );
            this.l_ID.Tag = "201";
            this.l_ID.Text = "IDENTIFICACION:";
            // 
            // picBox_Resumen
            // 
            this.picBox_Resumen.Image = ( (System.Drawing.Image)( resources.GetObject( "picBox_Resumen.Image" ) ) );
            this.picBox_Resumen.Location = new System.Drawing.Point( 0, 0 );
            this.picBox_Resumen.Name = "picBox_Resumen";
            this.picBox_Resumen.Size = new System.Drawing.Size( 581, 217 );
            this.picBox_Resumen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // l_DateDate
            // 
            this.l_DateDate.BackColor = System.Drawing.Color.White;
            this.l_DateDate.Font = new System.Drawing.Font( "Tahoma", 10F, System.Drawing.FontStyle.Bold );
            this.l_DateDate.ForeColor = System.Drawing.Color.Green;
            this.l_DateDate.Location = new System.Drawing.Point( 418, 2 );
            this.l_DateDate.Name = "l_DateDate";
            this.l_DateDate.Size = new System.Drawing.Size( 97, 18 );
            this.l_DateDate.Text = "14/03/2011";
            this.l_DateDate.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // p_RFIDident
            // 
            this.p_RFIDident.BackColor = System.Drawing.Color.White;
            this.p_RFIDident.Controls.Add( this.l_TitularTjta );
            this.p_RFIDident.Controls.Add( this.l_RFIDmain );
            this.p_RFIDident.Controls.Add( this.l_RFIDresult );
            this.p_RFIDident.Controls.Add( this.pB_RFIDini );
            this.p_RFIDident.Controls.Add( this.colorButtonRFID );
            this.p_RFIDident.Location = new System.Drawing.Point( 31, 126 );
            this.p_RFIDident.Name = "p_RFIDident";
            this.p_RFIDident.Size = new System.Drawing.Size( 587, 306 );
            // 
            // l_TitularTjta
            // 
            this.l_TitularTjta.Font = new System.Drawing.Font( "Arial Narrow", 14F, System.Drawing.FontStyle.Bold );
            this.l_TitularTjta.Location = new System.Drawing.Point( 120, 257 );
            this.l_TitularTjta.Name = "l_TitularTjta";
            this.l_TitularTjta.Size = new System.Drawing.Size( 347, 27 );
            this.l_TitularTjta.Tag = "4";
            this.l_TitularTjta.Text = "USUARIO";
            this.l_TitularTjta.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // l_RFIDmain
            // 
            this.l_RFIDmain.BackColor = System.Drawing.Color.DimGray;
            this.l_RFIDmain.Font = new System.Drawing.Font( "Arial Narrow", 30F, System.Drawing.FontStyle.Bold );
            this.l_RFIDmain.ForeColor = System.Drawing.Color.White;
            this.l_RFIDmain.Location = new System.Drawing.Point( 3, 3 );
            this.l_RFIDmain.Name = "l_RFIDmain";
            this.l_RFIDmain.Size = new System.Drawing.Size( 581, 44 );
            this.l_RFIDmain.Tag = "2";
            this.l_RFIDmain.Text = "IDENTIFIQUESE CON LA TARJETA";
            this.l_RFIDmain.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // l_RFIDresult
            // 
            this.l_RFIDresult.BackColor = System.Drawing.Color.White;
            this.l_RFIDresult.Font = new System.Drawing.Font( "Arial Narrow", 27F, System.Drawing.FontStyle.Bold );
            this.l_RFIDresult.ForeColor = System.Drawing.Color.Red;
            this.l_RFIDresult.Location = new System.Drawing.Point( 165, 114 );
            this.l_RFIDresult.Name = "l_RFIDresult";
            this.l_RFIDresult.Size = new System.Drawing.Size( 256, 80 );
            this.l_RFIDresult.Tag = "3";
            this.l_RFIDresult.Text = "TARJETA NO VALIDA";
            this.l_RFIDresult.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.l_RFIDresult.Visible = false;
            // 
            // pB_RFIDini
            // 
            this.pB_RFIDini.Image = ( (System.Drawing.Image)( resources.GetObject( "pB_RFIDini.Image" ) ) );
            this.pB_RFIDini.Location = new System.Drawing.Point( 120, 75 );
            this.pB_RFIDini.Name = "pB_RFIDini";
            this.pB_RFIDini.Size = new System.Drawing.Size( 347, 159 );
            this.pB_RFIDini.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // colorButtonRFID
            // 
            this.colorButtonRFID.Align = PPCC.ColorButton.ButtonAlign.Center;
            this.colorButtonRFID.BackColor = System.Drawing.Color.DimGray;
            this.colorButtonRFID.BackDownColor = System.Drawing.Color.White;
            this.colorButtonRFID.DrawGradient = true;
            this.colorButtonRFID.ForeColorDisabled = System.Drawing.Color.Gray;
            this.colorButtonRFID.ForeDownColor = System.Drawing.Color.Black;
            this.colorButtonRFID.GradientDirection = PPCC.ColorButton.Direction.Up;
            this.colorButtonRFID.Icon = null;
            this.colorButtonRFID.IconDisabled = null;
            this.colorButtonRFID.IconMargin = 3;
            this.colorButtonRFID.IconShift = true;
            this.colorButtonRFID.IconTextMargin = 3;
            this.colorButtonRFID.ImageDisabled = null;
            this.colorButtonRFID.ImageDown = null;
            this.colorButtonRFID.ImageUp = null;
            this.colorButtonRFID.Location = new System.Drawing.Point( 3, 49 );
            this.colorButtonRFID.Name = "colorButtonRFID";
            this.colorButtonRFID.Orientation = PPCC.ColorButton.ButtonOrientation.Horizontal;
            this.colorButtonRFID.Shape = PPCC.ColorButton.ButtonShape.Square;
            this.colorButtonRFID.ShowBorder = true;
            this.colorButtonRFID.Size = new System.Drawing.Size( 581, 254 );
            this.colorButtonRFID.TabIndex = 470;
            this.colorButtonRFID.Text = "colorButton2";
            this.colorButtonRFID.TextShift = true;
            this.colorButtonRFID.Transparent = true;
            this.colorButtonRFID.TransparentIcon = true;
            this.colorButtonRFID.TransparentImage = true;
            // 
            // tabC_CH
            // 
            this.tabC_CH.Controls.Add( this.tP_Present );
            this.tabC_CH.Controls.Add( this.tP_Identif );
            this.tabC_CH.Controls.Add( this.tP_Selecc );
            this.tabC_CH.Controls.Add( this.tP_InstruccON );
            this.tabC_CH.Controls.Add( this.tp_IdentISO );
            this.tabC_CH.Controls.Add( this.tP_Charging );
            this.tabC_CH.Controls.Add( this.tP_Resumen );
            this.tabC_CH.Controls.Add( this.tP_InstruccOFF );
            this.tabC_CH.Controls.Add( this.tP_Anomalia );
            this.tabC_CH.Controls.Add( this.tP_Ingen );
            this.tabC_CH.Font = new System.Drawing.Font( "Tahoma", 20F, System.Drawing.FontStyle.Regular );
            this.tabC_CH.Location = new System.Drawing.Point( 0, 0 );
            this.tabC_CH.Name = "tabC_CH";
            this.tabC_CH.SelectedIndex = 0;
            this.tabC_CH.Size = new System.Drawing.Size( 656, 532 );
            this.tabC_CH.TabIndex = 542;
            // 
            // tP_Present
            // 
            this.tP_Present.Controls.Add( this.Lang_button4 );
            this.tP_Present.Controls.Add( this.Lang_button1 );
            this.tP_Present.Controls.Add( this.Lang_button5 );
            this.tP_Present.Controls.Add( this.Lang_button2 );
            this.tP_Present.Controls.Add( this.Lang_button6 );
            this.tP_Present.Controls.Add( this.Lang_button3 );
            this.tP_Present.Controls.Add( this.picBLogoGH );
            this.tP_Present.Controls.Add( this.colB_panelFondo0 );
            this.tP_Present.Location = new System.Drawing.Point( 4, 42 );
            this.tP_Present.Name = "tP_Present";
            this.tP_Present.Size = new System.Drawing.Size( 648, 486 );
            this.tP_Present.Text = "Present ";
            // 
            // Lang_button4
            // 
            this.Lang_button4.Align = PPCC.ColorButton.ButtonAlign.Center;
            this.Lang_button4.BackColor = System.Drawing.Color.White;
            this.Lang_button4.BackDownColor = System.Drawing.Color.White;
            this.Lang_button4.DrawGradient = false;
            this.Lang_button4.Font = new System.Drawing.Font( "Arial", 12F, System.Drawing.FontStyle.Bold );
            this.Lang_button4.ForeColor = System.Drawing.Color.White;
            this.Lang_button4.ForeColorDisabled = System.Drawing.Color.Gray;
            this.Lang_button4.ForeDownColor = System.Drawing.Color.Black;
            this.Lang_button4.GradientDirection = PPCC.ColorButton.Direction.Up;
            this.Lang_button4.Icon = ( (System.Drawing.Bitmap)( resources.GetObject( "Lang_button4.Icon" ) ) );
            this.Lang_button4.IconDisabled = null;
            this.Lang_button4.IconMargin = 3;
            this.Lang_button4.IconShift = true;
            this.Lang_button4.IconTextMargin = 3;
            this.Lang_button4.ImageDisabled = null;
            this.Lang_button4.ImageDown = ( (System.Drawing.Bitmap)( resources.GetObject( "Lang_button4.ImageDown" ) ) );
            this.Lang_button4.ImageUp = ( (System.Drawing.Bitmap)( resources.GetObject( "Lang_button4.ImageUp" ) ) );
            this.Lang_button4.Location = new System.Drawing.Point( 443, 88 );
            this.Lang_button4.Name = "Lang_button4";
            this.Lang_button4.Orientation = PPCC.ColorButton.ButtonOrientation.Horizontal;
            this.Lang_button4.Shape = PPCC.ColorButton.ButtonShape.Square;
            this.Lang_button4.ShowBorder = false;
            this.Lang_button4.Size = new System.Drawing.Size( 200, 86 );
            this.Lang_button4.TabIndex = 555;
            this.Lang_button4.Tag = "1003";
            this.Lang_button4.Text = "DEUTSCH";
            this.Lang_button4.TextShift = true;
            this.Lang_button4.Transparent = false;
            this.Lang_button4.TransparentIcon = true;
            this.Lang_button4.TransparentImage = false;
            // 
            // Lang_button1
            // 
            this.Lang_button1.Align = PPCC.ColorButton.ButtonAlign.Center;
            this.Lang_button1.BackColor = System.Drawing.Color.White;
            this.Lang_button1.BackDownColor = System.Drawing.Color.White;
            this.Lang_button1.DrawGradient = false;
            this.Lang_button1.Font = new System.Drawing.Font( "Arial", 12F, System.Drawing.FontStyle.Bold );
            this.Lang_button1.ForeColor = System.Drawing.Color.White;
            this.Lang_button1.ForeColorDisabled = System.Drawing.Color.Gray;
            this.Lang_button1.ForeDownColor = System.Drawing.Color.Black;
            this.Lang_button1.GradientDirection = PPCC.ColorButton.Direction.Up;
            this.Lang_button1.Icon = ( (System.Drawing.Bitmap)( resources.GetObject( "Lang_button1.Icon" ) ) );
            this.Lang_button1.IconDisabled = null;
            this.Lang_button1.IconMargin = 3;
            this.Lang_button1.IconShift = true;
            this.Lang_button1.IconTextMargin = 3;
            this.Lang_button1.ImageDisabled = null;
            this.Lang_button1.ImageDown = ( (System.Drawing.Bitmap)( resources.GetObject( "Lang_button1.ImageDown" ) ) );
            this.Lang_button1.ImageUp = ( (System.Drawing.Bitmap)( resources.GetObject( "Lang_button1.ImageUp" ) ) );
            this.Lang_button1.Location = new System.Drawing.Point( 3, 88 );
            this.Lang_button1.Name = "Lang_button1";
            this.Lang_button1.Orientation = PPCC.ColorButton.ButtonOrientation.Horizontal;
            this.Lang_button1.Shape = PPCC.ColorButton.ButtonShape.Square;
            this.Lang_button1.ShowBorder = false;
            this.Lang_button1.Size = new System.Drawing.Size( 200, 86 );
            this.Lang_button1.TabIndex = 554;
            this.Lang_button1.Tag = "1000";
            this.Lang_button1.Text = "ESPAÑOL";
            this.Lang_button1.TextShift = true;
            this.Lang_button1.Transparent = false;
            this.Lang_button1.TransparentIcon = true;
            this.Lang_button1.TransparentImage = false;
            // 
            // Lang_button5
            // 
            this.Lang_button5.Align = PPCC.ColorButton.ButtonAlign.Center;
            this.Lang_button5.BackColor = System.Drawing.Color.White;
            this.Lang_button5.BackDownColor = System.Drawing.Color.White;
            this.Lang_button5.DrawGradient = false;
            this.Lang_button5.Font = new System.Drawing.Font( "Arial", 12F, System.Drawing.FontStyle.Bold );
            this.Lang_button5.ForeColor = System.Drawing.Color.White;
            this.Lang_button5.ForeColorDisabled = System.Drawing.Color.Gray;
            this.Lang_button5.ForeDownColor = System.Drawing.Color.Black;
            this.Lang_button5.GradientDirection = PPCC.ColorButton.Direction.Up;
            this.Lang_button5.Icon = ( (System.Drawing.Bitmap)( resources.GetObject( "Lang_button5.Icon" ) ) );
            this.Lang_button5.IconDisabled = null;
            this.Lang_button5.IconMargin = 3;
            this.Lang_button5.IconShift = true;
            this.Lang_button5.IconTextMargin = 3;
            this.Lang_button5.ImageDisabled = null;
            this.Lang_button5.ImageDown = ( (System.Drawing.Bitmap)( resources.GetObject( "Lang_button5.ImageDown" ) ) );
            this.Lang_button5.ImageUp = ( (System.Drawing.Bitmap)( resources.GetObject( "Lang_button5.ImageUp" ) ) );
            this.Lang_button5.Location = new System.Drawing.Point( 443, 221 );
            this.Lang_button5.Name = "Lang_button5";
            this.Lang_button5.Orientation = PPCC.ColorButton.ButtonOrientation.Horizontal;
            this.Lang_button5.Shape = PPCC.ColorButton.ButtonShape.Square;
            this.Lang_button5.ShowBorder = false;
            this.Lang_button5.Size = new System.Drawing.Size( 200, 86 );
            this.Lang_button5.TabIndex = 553;
            this.Lang_button5.Tag = "1004";
            this.Lang_button5.Text = "ITALIANO";
            this.Lang_button5.TextShift = true;
            this.Lang_button5.Transparent = false;
            this.Lang_button5.TransparentIcon = true;
            this.Lang_button5.TransparentImage = false;
            // 
            // Lang_button2
            // 
            this.Lang_button2.Align = PPCC.ColorButton.ButtonAlign.Center;
            this.Lang_button2.BackColor = System.Drawing.Color.White;
            this.Lang_button2.BackDownColor = System.Drawing.Color.White;
            this.Lang_button2.DrawGradient = false;
            this.Lang_button2.Font = new System.Drawing.Font( "Arial", 12F, System.Drawing.FontStyle.Bold );
            this.Lang_button2.ForeColor = System.Drawing.Color.White;
            this.Lang_button2.ForeColorDisabled = System.Drawing.Color.Gray;
            this.Lang_button2.ForeDownColor = System.Drawing.Color.Black;
            this.Lang_button2.GradientDirection = PPCC.ColorButton.Direction.Up;
            this.Lang_button2.Icon = ( (System.Drawing.Bitmap)( resources.GetObject( "Lang_button2.Icon" ) ) );
            this.Lang_button2.IconDisabled = null;
            this.Lang_button2.IconMargin = 3;
            this.Lang_button2.IconShift = true;
            this.Lang_button2.IconTextMargin = 3;
            this.Lang_button2.ImageDisabled = null;
            this.Lang_button2.ImageDown = ( (System.Drawing.Bitmap)( resources.GetObject( "Lang_button2.ImageDown" ) ) );
            this.Lang_button2.ImageUp = ( (System.Drawing.Bitmap)( resources.GetObject( "Lang_button2.ImageUp" ) ) );
            this.Lang_button2.Location = new System.Drawing.Point( 3, 221 );
            this.Lang_button2.Name = "Lang_button2";
            this.Lang_button2.Orientation = PPCC.ColorButton.ButtonOrientation.Horizontal;
            this.Lang_button2.Shape = PPCC.ColorButton.ButtonShape.Square;
            this.Lang_button2.ShowBorder = false;
            this.Lang_button2.Size = new System.Drawing.Size( 200, 86 );
            this.Lang_button2.TabIndex = 552;
            this.Lang_button2.Tag = "1001";
            this.Lang_button2.Text = "ENGLISH";
            this.Lang_button2.TextShift = true;
            this.Lang_button2.Transparent = false;
            this.Lang_button2.TransparentIcon = true;
            this.Lang_button2.TransparentImage = false;
            // 
            // Lang_button6
            // 
            this.Lang_button6.Align = PPCC.ColorButton.ButtonAlign.Center;
            this.Lang_button6.BackColor = System.Drawing.Color.White;
            this.Lang_button6.BackDownColor = System.Drawing.Color.White;
            this.Lang_button6.DrawGradient = false;
            this.Lang_button6.Font = new System.Drawing.Font( "Arial", 12F, System.Drawing.FontStyle.Bold );
            this.Lang_button6.ForeColor = System.Drawing.Color.White;
            this.Lang_button6.ForeColorDisabled = System.Drawing.Color.Gray;
            this.Lang_button6.ForeDownColor = System.Drawing.Color.Black;
            this.Lang_button6.GradientDirection = PPCC.ColorButton.Direction.Up;
        }
	}
}
