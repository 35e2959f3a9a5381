/*
 * Lays out the identification, limit-choice, connection, charging, summary and disconnection tabs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PPCC.ColorButton;
using OpenNETCF.Net;

namespace WCE_CHAdeMO
{
    partial class Form1
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WCE_CHAdeMO.Form1));
            this.Lang_button6.Icon = ((System.Drawing.Bitmap) (resources.GetObject("Lang_button6.Icon")));
            this.Lang_button6.IconDisabled = null;
            this.Lang_button6.IconMargin = 3;
            this.Lang_button6.IconShift = true;
            this.Lang_button6.IconTextMargin = 3;
            this.Lang_button6.ImageDisabled = null;
            this.Lang_button6.ImageDown = ((System.Drawing.Bitmap) (resources.GetObject("Lang_button6.ImageDown")));
            this.Lang_button6.ImageUp = ((System.Drawing.Bitmap) (resources.GetObject("Lang_button6.ImageUp")));
            this.Lang_button6.Location = new System.Drawing.Point(443, 349);
            this.Lang_button6.Name = "Lang_button6";
            this.Lang_button6.Orientation = PPCC.ColorButton.ButtonOrientation.Top;
            this.Lang_button6.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.Lang_button6.ShowBorder = false;
            this.Lang_button6.Size = new System.Drawing.Size(200, 86);
            this.Lang_button6.TabIndex = 551;
            this.Lang_button6.Tag = "1005";
            this.Lang_button6.Text = "PORTUGUES";
            this.Lang_button6.TextShift = true;
            this.Lang_button6.Transparent = false;
            this.Lang_button6.TransparentIcon = true;
            this.Lang_button6.TransparentImage = false;
            // 
            // Lang_button3
            // 
            this.Lang_button3.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.Lang_button3.BackColor = System.Drawing.Color.White;
            this.Lang_button3.BackDownColor = System.Drawing.Color.White;
            this.Lang_button3.DrawGradient = false;
            this.Lang_button3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.Lang_button3.ForeColor = System.Drawing.Color.White;
            this.Lang_button3.ForeColorDisabled = System.Drawing.Color.Gray;
            this.Lang_button3.ForeDownColor = System.Drawing.Color.Black;
            this.Lang_button3.GradientDirection = PPCC.ColorButton.Direction.LeftRight;
            this.Lang_button3.Icon = ((System.Drawing.Bitmap) (resources.GetObject("Lang_button3.Icon")));
            this.Lang_button3.IconDisabled = null;
            this.Lang_button3.IconMargin = 3;
            this.Lang_button3.IconShift = true;
            this.Lang_button3.IconTextMargin = 3;
            this.Lang_button3.ImageDisabled = null;
            this.Lang_button3.ImageDown = ((System.Drawing.Bitmap) (resources.GetObject("Lang_button3.ImageDown")));
            this.Lang_button3.ImageUp = ((System.Drawing.Bitmap) (resources.GetObject("Lang_button3.ImageUp")));
            this.Lang_button3.Location = new System.Drawing.Point(3, 349);
            this.Lang_button3.Name = "Lang_button3";
            this.Lang_button3.Orientation = PPCC.ColorButton.ButtonOrientation.Top;
            this.Lang_button3.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.Lang_button3.ShowBorder = false;
            this.Lang_button3.Size = new System.Drawing.Size(200, 86);
            this.Lang_button3.TabIndex = 550;
            this.Lang_button3.Tag = "1002";
            this.Lang_button3.Text = "FRANÇAISE";
            this.Lang_button3.TextShift = true;
            this.Lang_button3.Transparent = false;
            this.Lang_button3.TransparentIcon = true;
            this.Lang_button3.TransparentImage = false;
            // 
            // tP_Identif
            //
            this.tP_Identif.Controls.Add(this.bPassedrfid);
            this.tP_Identif.Controls.Add(this.l_TopIdentif);
            this.tP_Identif.Controls.Add(this.p_TopIdentif);
            this.tP_Identif.Controls.Add(this.p_RFIDident);
            this.tP_Identif.Controls.Add(this.bResetRFIDdata);
            this.tP_Identif.Controls.Add(this.colB_panelFondo1);
            this.tP_Identif.Location = new System.Drawing.Point(4, 42);
            this.tP_Identif.Name = "tP_Identif";
            this.tP_Identif.Size = new System.Drawing.Size(648, 486);
            this.tP_Identif.Text = "RFID";
            // 
            // bPassedrfid
            // 
            this.bPassedrfid.Location = new System.Drawing.Point(476, 87);
            this.bPassedrfid.Name = "bPassedrfid";
            this.bPassedrfid.Size = new System.Drawing.Size(72, 37);
            this.bPassedrfid.TabIndex = 465;
            this.bPassedrfid.Text = "PASS";
            this.bPassedrfid.Visible = false;
            this.bPassedrfid.Click += new System.EventHandler(this.bPassedrfid_Click);
            // 
            // l_TopIdentif
            //
            this.l_TopIdentif.BackColor = System.Drawing.Color.Black;
            this.l_TopIdentif.Font = new System.Drawing.Font("Arial Narrow", 36F, System.Drawing.FontStyle.Bold);
            this.l_TopIdentif.ForeColor = System.Drawing.Color.DodgerBlue;
            this.l_TopIdentif.Location = new System.Drawing.Point(34, 23);
            this.l_TopIdentif.Name = "l_TopIdentif";
            this.l_TopIdentif.Size = new System.Drawing.Size(581, 58);
            this.l_TopIdentif.Tag = "100";
            this.l_TopIdentif.Text = "I D E N T I F I C A C I O N";
            this.l_TopIdentif.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // p_TopIdentif
            //
            this.p_TopIdentif.BackColor = System.Drawing.Color.DodgerBlue;
            this.p_TopIdentif.Location = new System.Drawing.Point(31, 21);
            this.p_TopIdentif.Name = "p_TopIdentif";
            this.p_TopIdentif.Size = new System.Drawing.Size(587, 62);
            // 
            // colB_panelFondo1
            // 
            this.colB_panelFondo1.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.colB_panelFondo1.BackColor = System.Drawing.Color.DarkCyan;
            this.colB_panelFondo1.BackDownColor = System.Drawing.Color.White;
            this.colB_panelFondo1.DrawGradient = true;
            this.colB_panelFondo1.Enabled = false;
            this.colB_panelFondo1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.colB_panelFondo1.ForeColorDisabled = System.Drawing.Color.Gray;
            this.colB_panelFondo1.ForeDownColor = System.Drawing.Color.Black;
            this.colB_panelFondo1.GradientDirection = PPCC.ColorButton.Direction.LeftRight;
            this.colB_panelFondo1.Icon = null;
            this.colB_panelFondo1.IconDisabled = null;
            this.colB_panelFondo1.IconMargin = 3;
            this.colB_panelFondo1.IconShift = true;
            this.colB_panelFondo1.IconTextMargin = 3;
            this.colB_panelFondo1.ImageDisabled = null;
            this.colB_panelFondo1.ImageDown = null;
            this.colB_panelFondo1.ImageUp = null;
            this.colB_panelFondo1.Location = new System.Drawing.Point(0, 0);
            this.colB_panelFondo1.Name = "colB_panelFondo1";
            this.colB_panelFondo1.Orientation = PPCC.ColorButton.ButtonOrientation.Top;
            this.colB_panelFondo1.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.colB_panelFondo1.ShowBorder = false;
            this.colB_panelFondo1.Size = new System.Drawing.Size(644, 484);
            this.colB_panelFondo1.TabIndex = 464;
            this.colB_panelFondo1.TextShift = true;
            this.colB_panelFondo1.Transparent = false;
            this.colB_panelFondo1.TransparentIcon = true;
            this.colB_panelFondo1.TransparentImage = true;
            // 
            // tP_Selecc
            // 
            this.tP_Selecc.Controls.Add(this.l_Tdeseado);
            this.tP_Selecc.Controls.Add(this.sliderJLP_SocLimit);
            this.tP_Selecc.Controls.Add(this.l_SOCdeseado);
            this.tP_Selecc.Controls.Add(this.sliderJLP_TimeLimit);
            this.tP_Selecc.Controls.Add(this.prgBarJLP_TimeLimit);
            this.tP_Selecc.Controls.Add(this.prgBarJLP_SocLimit);
            this.tP_Selecc.Controls.Add(this.cb_AceptIni);
            this.tP_Selecc.Controls.Add(this.colB_TimeLimit);
            this.tP_Selecc.Controls.Add(this.colB_SoCLimit);
            this.tP_Selecc.Controls.Add(this.colB_DefecLimit);
            this.tP_Selecc.Controls.Add(this.cB_SMSenabled);
            this.tP_Selecc.Controls.Add(this.tb_NumSMS_User);
            this.tP_Selecc.Controls.Add(this.l_TopCondParo);
            this.tP_Selecc.Controls.Add(this.p_TopCondParo);
            this.tP_Selecc.Controls.Add(this.panel15);
            this.tP_Selecc.Controls.Add(this.panel_SOClimit);
            this.tP_Selecc.Controls.Add(this.panel_Timelimit);
            this.tP_Selecc.Controls.Add(this.colB_panelFondo2);
            this.tP_Selecc.Location = new System.Drawing.Point(4, 42);
            this.tP_Selecc.Name = "tP_Selecc";
            this.tP_Selecc.Size = new System.Drawing.Size(648, 486);
            this.tP_Selecc.Text = "Money_SoC ";
            // 
            // l_Tdeseado
            //
            this.l_Tdeseado.BackColor = System.Drawing.Color.Gray;
            this.l_Tdeseado.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.l_Tdeseado.ForeColor = System.Drawing.Color.Black;
            this.l_Tdeseado.Location = new System.Drawing.Point(566, 310);
            this.l_Tdeseado.Name = "l_Tdeseado";
            this.l_Tdeseado.Size = new System.Drawing.Size(58, 16);
            this.l_Tdeseado.Text = "30 min";
            this.l_Tdeseado.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.l_Tdeseado.Visible = false;
            // 
            // l_SOCdeseado
            //
            this.l_SOCdeseado.BackColor = System.Drawing.Color.Gray;
            this.l_SOCdeseado.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.l_SOCdeseado.ForeColor = System.Drawing.Color.Black;
            this.l_SOCdeseado.Location = new System.Drawing.Point(520, 205);
            this.l_SOCdeseado.Name = "l_SOCdeseado";
            this.l_SOCdeseado.Size = new System.Drawing.Size(78, 16);
            this.l_SOCdeseado.Text = "SOC: 80%";
            this.l_SOCdeseado.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.l_SOCdeseado.Visible = false;
            // 
            // sliderJLP_TimeLimit
            // 
            this.sliderJLP_TimeLimit.Image = ((System.Drawing.Image) (resources.GetObject("sliderJLP_TimeLimit.Image")));
            this.sliderJLP_TimeLimit.Location = new System.Drawing.Point(561, 327);
            this.sliderJLP_TimeLimit.Name = "sliderJLP_TimeLimit";
            this.sliderJLP_TimeLimit.Size = new System.Drawing.Size(70, 70);
            this.sliderJLP_TimeLimit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.sliderJLP_TimeLimit.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sliderJLP_TimeLimit_MouseMove);
            // 
            // prgBarJLP_TimeLimit
            // 
            this.prgBarJLP_TimeLimit.Location = new System.Drawing.Point(294, 346);
            this.prgBarJLP_TimeLimit.Maximum = 332;
            this.prgBarJLP_TimeLimit.Name = "prgBarJLP_TimeLimit";
            this.prgBarJLP_TimeLimit.Size = new System.Drawing.Size(331, 26);
            this.prgBarJLP_TimeLimit.Visible = false;
            // 
            // cb_AceptIni
            // 
            this.cb_AceptIni.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.cb_AceptIni.BackColor = System.Drawing.Color.White;
            this.cb_AceptIni.BackDownColor = System.Drawing.Color.White;
            this.cb_AceptIni.DrawGradient = false;
            this.cb_AceptIni.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.cb_AceptIni.ForeColor = System.Drawing.Color.White;
            this.cb_AceptIni.ForeColorDisabled = System.Drawing.Color.Gray;
            this.cb_AceptIni.ForeDownColor = System.Drawing.Color.Black;
            this.cb_AceptIni.GradientDirection = PPCC.ColorButton.Direction.LeftRight;
            this.cb_AceptIni.Icon = null;
            this.cb_AceptIni.IconDisabled = null;
            this.cb_AceptIni.IconMargin = 3;
            this.cb_AceptIni.IconShift = true;
            this.cb_AceptIni.IconTextMargin = 3;
            this.cb_AceptIni.ImageDisabled = null;
            this.cb_AceptIni.ImageDown = ((System.Drawing.Bitmap) (resources.GetObject("cb_AceptIni.ImageDown")));
            this.cb_AceptIni.ImageUp = ((System.Drawing.Bitmap) (resources.GetObject("cb_AceptIni.ImageUp")));
            this.cb_AceptIni.Location = new System.Drawing.Point(239, 416);
            this.cb_AceptIni.Name = "cb_AceptIni";
            this.cb_AceptIni.Orientation = PPCC.ColorButton.ButtonOrientation.Top;
            this.cb_AceptIni.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.cb_AceptIni.ShowBorder = false;
            this.cb_AceptIni.Size = new System.Drawing.Size(170, 60);
            this.cb_AceptIni.TabIndex = 578;
            this.cb_AceptIni.Tag = "1002";
            this.cb_AceptIni.Text = "ACCEPT";
            this.cb_AceptIni.TextShift = true;
            this.cb_AceptIni.Transparent = false;
            this.cb_AceptIni.TransparentIcon = true;
            this.cb_AceptIni.TransparentImage = false;
            this.cb_AceptIni.Click += new System.EventHandler(this.cb_AceptIni_Click);
            // 
            // colB_TimeLimit
            // 
            this.colB_TimeLimit.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.colB_TimeLimit.BackColor = System.Drawing.Color.White;
            this.colB_TimeLimit.BackDownColor = System.Drawing.Color.White;
            this.colB_TimeLimit.DrawGradient = false;
            this.colB_TimeLimit.Font = new System.Drawing.Font("Arial Narrow", 20F, System.Drawing.FontStyle.Bold);
            this.colB_TimeLimit.ForeColor = System.Drawing.Color.White;
            this.colB_TimeLimit.ForeColorDisabled = System.Drawing.Color.Gray;
            this.colB_TimeLimit.ForeDownColor = System.Drawing.Color.Black;
            this.colB_TimeLimit.GradientDirection = PPCC.ColorButton.Direction.LeftRight;
            this.colB_TimeLimit.Icon = ((System.Drawing.Bitmap) (resources.GetObject("colB_TimeLimit.Icon")));
            this.colB_TimeLimit.IconDisabled = null;
            this.colB_TimeLimit.IconMargin = 3;
            this.colB_TimeLimit.IconShift = true;
            this.colB_TimeLimit.IconTextMargin = 3;
            this.colB_TimeLimit.ImageDisabled = null;
            this.colB_TimeLimit.ImageDown = ((System.Drawing.Bitmap) (resources.GetObject("colB_TimeLimit.ImageDown")));
            this.colB_TimeLimit.ImageUp = ((System.Drawing.Bitmap) (resources.GetObject("colB_TimeLimit.ImageUp")));
            this.colB_TimeLimit.Location = new System.Drawing.Point(13, 316);
            this.colB_TimeLimit.Name = "colB_TimeLimit";
            this.colB_TimeLimit.Orientation = PPCC.ColorButton.ButtonOrientation.Top;
            this.colB_TimeLimit.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.colB_TimeLimit.ShowBorder = false;
            this.colB_TimeLimit.Size = new System.Drawing.Size(256, 80);
            this.colB_TimeLimit.TabIndex = 566;
            this.colB_TimeLimit.Tag = "1002";
            this.colB_TimeLimit.Text = "LIMIT TIME";
            this.colB_TimeLimit.TextShift = true;
            this.colB_TimeLimit.Transparent = false;
            this.colB_TimeLimit.TransparentIcon = true;
            this.colB_TimeLimit.TransparentImage = false;
            this.colB_TimeLimit.Click += new System.EventHandler(this.colB_TimeLimit_Click);
            // 
            // colB_SoCLimit
            // 
            this.colB_SoCLimit.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.colB_SoCLimit.BackColor = System.Drawing.Color.White;
            this.colB_SoCLimit.BackDownColor = System.Drawing.Color.White;
            this.colB_SoCLimit.DrawGradient = false;
            this.colB_SoCLimit.Font = new System.Drawing.Font("Arial Narrow", 20F, System.Drawing.FontStyle.Bold);
            this.colB_SoCLimit.ForeColor = System.Drawing.Color.White;
            this.colB_SoCLimit.ForeColorDisabled = System.Drawing.Color.Gray;
            this.colB_SoCLimit.ForeDownColor = System.Drawing.Color.Black;
            this.colB_SoCLimit.GradientDirection = PPCC.ColorButton.Direction.LeftRight;
            this.colB_SoCLimit.Icon = ((System.Drawing.Bitmap) (resources.GetObject("colB_SoCLimit.Icon")));
            this.colB_SoCLimit.IconDisabled = null;
            this.colB_SoCLimit.IconMargin = 3;
            this.colB_SoCLimit.IconShift = true;
            this.colB_SoCLimit.IconTextMargin = 3;
            this.colB_SoCLimit.ImageDisabled = null;
            this.colB_SoCLimit.ImageDown = ((System.Drawing.Bitmap) (resources.GetObject("colB_SoCLimit.ImageDown")));
            this.colB_SoCLimit.ImageUp = ((System.Drawing.Bitmap) (resources.GetObject("colB_SoCLimit.ImageUp")));
            this.colB_SoCLimit.Location = new System.Drawing.Point(13, 211);
            this.colB_SoCLimit.Name = "colB_SoCLimit";
            this.colB_SoCLimit.Orientation = PPCC.ColorButton.ButtonOrientation.Top;
            this.colB_SoCLimit.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.colB_SoCLimit.ShowBorder = false;
            this.colB_SoCLimit.Size = new System.Drawing.Size(256, 80);
            this.colB_SoCLimit.TabIndex = 565;
            this.colB_SoCLimit.Tag = "1001";
            this.colB_SoCLimit.Text = "LIMIT CHARGE";
            this.colB_SoCLimit.TextShift = true;
            this.colB_SoCLimit.Transparent = false;
            this.colB_SoCLimit.TransparentIcon = true;
            this.colB_SoCLimit.TransparentImage = false;
            this.colB_SoCLimit.Click += new System.EventHandler(this.colB_SoCLimit_Click);
            // 
            // colB_DefecLimit
            // 
            this.colB_DefecLimit.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.colB_DefecLimit.BackColor = System.Drawing.Color.White;
            this.colB_DefecLimit.BackDownColor = System.Drawing.Color.White;
            this.colB_DefecLimit.DrawGradient = false;
            this.colB_DefecLimit.Font = new System.Drawing.Font("Arial Narrow", 20F, System.Drawing.FontStyle.Bold);
            this.colB_DefecLimit.ForeColor = System.Drawing.Color.White;
            this.colB_DefecLimit.ForeColorDisabled = System.Drawing.Color.Gray;
            this.colB_DefecLimit.ForeDownColor = System.Drawing.Color.Black;
            this.colB_DefecLimit.GradientDirection = PPCC.ColorButton.Direction.LeftRight;
            this.colB_DefecLimit.Icon = ((System.Drawing.Bitmap) (resources.GetObject("colB_DefecLimit.Icon")));
            this.colB_DefecLimit.IconDisabled = null;
            this.colB_DefecLimit.IconMargin = 3;
            this.colB_DefecLimit.IconShift = true;
            this.colB_DefecLimit.IconTextMargin = 0;
            this.colB_DefecLimit.ImageDisabled = null;
            this.colB_DefecLimit.ImageDown = ((System.Drawing.Bitmap) (resources.GetObject("colB_DefecLimit.ImageDown")));
            this.colB_DefecLimit.ImageUp = ((System.Drawing.Bitmap) (resources.GetObject("colB_DefecLimit.ImageUp")));
            this.colB_DefecLimit.Location = new System.Drawing.Point(13, 106);
            this.colB_DefecLimit.Name = "colB_DefecLimit";
            this.colB_DefecLimit.Orientation = PPCC.ColorButton.ButtonOrientation.Top;
            this.colB_DefecLimit.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.colB_DefecLimit.ShowBorder = false;
            this.colB_DefecLimit.Size = new System.Drawing.Size(256, 80);
            this.colB_DefecLimit.TabIndex = 562;
            this.colB_DefecLimit.Tag = "1000";
            this.colB_DefecLimit.Text = "BY DEFAULT";
            this.colB_DefecLimit.TextShift = true;
            this.colB_DefecLimit.Transparent = false;
            this.colB_DefecLimit.TransparentIcon = true;
            this.colB_DefecLimit.TransparentImage = false;
            this.colB_DefecLimit.Click += new System.EventHandler(this.colB_DefecLimit_Click);
            // 
            // cB_SMSenabled
            //
            this.cB_SMSenabled.BackColor = System.Drawing.Color.Gray;
            this.cB_SMSenabled.Font = new System.Drawing.Font("Arial Narrow", 14F, System.Drawing.FontStyle.Bold);
            this.cB_SMSenabled.Location = new System.Drawing.Point(295, 109);
            this.cB_SMSenabled.Name = "cB_SMSenabled";
            this.cB_SMSenabled.Size = new System.Drawing.Size(337, 48);
            this.cB_SMSenabled.TabIndex = 480;
            this.cB_SMSenabled.Tag = "9";
            this.cB_SMSenabled.Text = "AVISO DE FINAL DE CARGA POR SMS";
            this.cB_SMSenabled.CheckStateChanged += new System.EventHandler(this.cB_SMSenabled_CheckStateChanged);
            // 
            // tb_NumSMS_User
            // 
            this.tb_NumSMS_User.BackColor = System.Drawing.Color.White;
            this.tb_NumSMS_User.Font = new System.Drawing.Font("Tahoma", 19F, System.Drawing.FontStyle.Regular);
            this.tb_NumSMS_User.Location = new System.Drawing.Point(363, 159);
            this.tb_NumSMS_User.Name = "tb_NumSMS_User";
            this.tb_NumSMS_User.Size = new System.Drawing.Size(196, 37);
            this.tb_NumSMS_User.TabIndex = 485;
            this.tb_NumSMS_User.Text = "+34";
            this.tb_NumSMS_User.Visible = false;
            // 
            // l_TopCondParo
            // 
            this.l_TopCondParo.BackColor = System.Drawing.Color.Black;
            this.l_TopCondParo.Font = new System.Drawing.Font("Arial Narrow", 36F, System.Drawing.FontStyle.Bold);
            this.l_TopCondParo.ForeColor = System.Drawing.Color.Orange;
            this.l_TopCondParo.Location = new System.Drawing.Point(34, 23);
            this.l_TopCondParo.Name = "l_TopCondParo";
            this.l_TopCondParo.Size = new System.Drawing.Size(581, 58);
            this.l_TopCondParo.Tag = "101";
            this.l_TopCondParo.Text = "CONDICION  DE  PARO";
            this.l_TopCondParo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // p_TopCondParo
            // 
            this.p_TopCondParo.BackColor = System.Drawing.Color.Orange;
            this.p_TopCondParo.Location = new System.Drawing.Point(31, 21);
            this.p_TopCondParo.Name = "p_TopCondParo";
            this.p_TopCondParo.Size = new System.Drawing.Size(587, 62);
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.Color.Black;
            this.panel15.Controls.Add(this.p_miniSMSenabled);
            this.panel15.Location = new System.Drawing.Point(284, 106);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(351, 54);
            this.panel15.Visible = false;
            // 
            // p_miniSMSenabled
            // 
            this.p_miniSMSenabled.BackColor = System.Drawing.Color.Gray;
            this.p_miniSMSenabled.Location = new System.Drawing.Point(3, 3);
            this.p_miniSMSenabled.Name = "p_miniSMSenabled";
            this.p_miniSMSenabled.Size = new System.Drawing.Size(12, 48);
            // 
            // panel_SOClimit
            // 
            this.panel_SOClimit.BackColor = System.Drawing.Color.Gray;
            this.panel_SOClimit.Location = new System.Drawing.Point(284, 205);
            this.panel_SOClimit.Name = "panel_SOClimit";
            this.panel_SOClimit.Size = new System.Drawing.Size(351, 90);
            this.panel_SOClimit.Visible = false;
            // 
            // panel_Timelimit
            // 
            this.panel_Timelimit.BackColor = System.Drawing.Color.Gray;
            this.panel_Timelimit.Location = new System.Drawing.Point(284, 310);
            this.panel_Timelimit.Name = "panel_Timelimit";
            this.panel_Timelimit.Size = new System.Drawing.Size(351, 90);
            this.panel_Timelimit.Visible = false;
            // 
            // colB_panelFondo2
            // 
            this.colB_panelFondo2.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.colB_panelFondo2.BackColor = System.Drawing.Color.DarkCyan;
            this.colB_panelFondo2.BackDownColor = System.Drawing.Color.White;
            this.colB_panelFondo2.DrawGradient = true;
            this.colB_panelFondo2.Enabled = false;
            this.colB_panelFondo2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.colB_panelFondo2.ForeColorDisabled = System.Drawing.Color.Gray;
            this.colB_panelFondo2.ForeDownColor = System.Drawing.Color.Black;
            this.colB_panelFondo2.GradientDirection = PPCC.ColorButton.Direction.LeftRight;
            this.colB_panelFondo2.Icon = null;
            this.colB_panelFondo2.IconDisabled = null;
            this.colB_panelFondo2.IconMargin = 3;
            this.colB_panelFondo2.IconShift = true;
            this.colB_panelFondo2.IconTextMargin = 3;
            this.colB_panelFondo2.ImageDisabled = null;
            this.colB_panelFondo2.ImageDown = null;
            this.colB_panelFondo2.ImageUp = null;
            this.colB_panelFondo2.Location = new System.Drawing.Point(0, 0);
            this.colB_panelFondo2.Name = "colB_panelFondo2";
            this.colB_panelFondo2.Orientation = PPCC.ColorButton.ButtonOrientation.Top;
            this.colB_panelFondo2.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.colB_panelFondo2.ShowBorder = false;
            this.colB_panelFondo2.Size = new System.Drawing.Size(644, 484);
            this.colB_panelFondo2.TabIndex = 464;
            this.colB_panelFondo2.TextShift = true;
            this.colB_panelFondo2.Transparent = false;
            this.colB_panelFondo2.TransparentIcon = true;
            this.colB_panelFondo2.TransparentImage = true;
            // 
            // tP_InstruccON
            // 
            this.tP_InstruccON.Controls.Add(this.picB_Conex);
            this.tP_InstruccON.Controls.Add(this.cBGameSol);
            this.tP_InstruccON.Controls.Add(this.l_TopChargerReady);
            this.tP_InstruccON.Controls.Add(this.p_TopChargerReady);
            this.tP_InstruccON.Controls.Add(this.p_Conecte);
            this.tP_InstruccON.Controls.Add(this.p_PulseStart);
            this.tP_InstruccON.Controls.Add(this.colB_panelFondo3);
            this.tP_InstruccON.Location = new System.Drawing.Point(4, 42);
            this.tP_InstruccON.Name = "tP_InstruccON";
            this.tP_InstruccON.Size = new System.Drawing.Size(648, 486);
            this.tP_InstruccON.Text = "Ins_Conex ";
            // 
            // picB_Conex
            // 
            this.picB_Conex.Image = ((System.Drawing.Image) (resources.GetObject("picB_Conex.Image")));
            this.picB_Conex.Location = new System.Drawing.Point(57, 168);
            this.picB_Conex.Name = "picB_Conex";
            this.picB_Conex.Size = new System.Drawing.Size(535, 238);
            this.picB_Conex.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // cBGameSol
            // 
            this.cBGameSol.Location = new System.Drawing.Point(593, 329);
            this.cBGameSol.Name = "cBGameSol";
            this.cBGameSol.Size = new System.Drawing.Size(43, 48);
            this.cBGameSol.TabIndex = 466;
            this.cBGameSol.Text = "SOL";
            this.cBGameSol.Visible = false;
            this.cBGameSol.Click += new System.EventHandler(this.cBGameSol_Click);
            // 
            // l_TopChargerReady
            //
            this.l_TopChargerReady.BackColor = System.Drawing.Color.Black;
            this.l_TopChargerReady.Font = new System.Drawing.Font("Arial Narrow", 36F, System.Drawing.FontStyle.Bold);
            this.l_TopChargerReady.ForeColor = System.Drawing.Color.LimeGreen;
            this.l_TopChargerReady.Location = new System.Drawing.Point(34, 23);
            this.l_TopChargerReady.Name = "l_TopChargerReady";
            this.l_TopChargerReady.Size = new System.Drawing.Size(581, 58);
            this.l_TopChargerReady.Tag = "102";
            this.l_TopChargerReady.Text = "CARGADOR  PREPARADO";
            this.l_TopChargerReady.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // p_TopChargerReady
            //
            this.p_TopChargerReady.BackColor = System.Drawing.Color.LimeGreen;
            this.p_TopChargerReady.Location = new System.Drawing.Point(31, 21);
            this.p_TopChargerReady.Name = "p_TopChargerReady";
            this.p_TopChargerReady.Size = new System.Drawing.Size(587, 62);
            // 
            // colB_panelFondo3
            // 
            this.colB_panelFondo3.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.colB_panelFondo3.BackColor = System.Drawing.Color.DarkCyan;
            this.colB_panelFondo3.BackDownColor = System.Drawing.Color.White;
            this.colB_panelFondo3.DrawGradient = true;
            this.colB_panelFondo3.Enabled = false;
            this.colB_panelFondo3.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.colB_panelFondo3.ForeColorDisabled = System.Drawing.Color.Gray;
            this.colB_panelFondo3.ForeDownColor = System.Drawing.Color.Black;
            this.colB_panelFondo3.GradientDirection = PPCC.ColorButton.Direction.LeftRight;
            this.colB_panelFondo3.Icon = null;
            this.colB_panelFondo3.IconDisabled = null;
            this.colB_panelFondo3.IconMargin = 3;
            this.colB_panelFondo3.IconShift = true;
            this.colB_panelFondo3.IconTextMargin = 3;
            this.colB_panelFondo3.ImageDisabled = null;
            this.colB_panelFondo3.ImageDown = null;
            this.colB_panelFondo3.ImageUp = null;
            this.colB_panelFondo3.Location = new System.Drawing.Point(0, 0);
            this.colB_panelFondo3.Name = "colB_panelFondo3";
            this.colB_panelFondo3.Orientation = PPCC.ColorButton.ButtonOrientation.Top;
            this.colB_panelFondo3.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.colB_panelFondo3.ShowBorder = false;
            this.colB_panelFondo3.Size = new System.Drawing.Size(644, 484);
            this.colB_panelFondo3.TabIndex = 465;
            this.colB_panelFondo3.TextShift = true;
            this.colB_panelFondo3.Transparent = false;
            this.colB_panelFondo3.TransparentIcon = true;
            this.colB_panelFondo3.TransparentImage = true;
            // 
            // tp_IdentISO
            // 
            this.tp_IdentISO.Controls.Add(this.p_VerifAisla);
            this.tp_IdentISO.Controls.Add(this.p_IdentBaterias);
            this.tp_IdentISO.Controls.Add(this.l_TopVerifEV);
            this.tp_IdentISO.Controls.Add(this.p_TopVerifEV);
            this.tp_IdentISO.Controls.Add(this.colB_panelFondo4);
            this.tp_IdentISO.Location = new System.Drawing.Point(4, 42);
            this.tp_IdentISO.Name = "tp_IdentISO";
            this.tp_IdentISO.Size = new System.Drawing.Size(648, 486);
            this.tp_IdentISO.Text = "Ident&ISO ";
            // 
            // p_VerifAisla
            // 
            this.p_VerifAisla.BackColor = System.Drawing.Color.DarkOrange;
            this.p_VerifAisla.Controls.Add(this.panel1);
            this.p_VerifAisla.Controls.Add(this.l_VerifAisla);
            this.p_VerifAisla.Location = new System.Drawing.Point(31, 280);
            this.p_VerifAisla.Name = "p_VerifAisla";
            this.p_VerifAisla.Size = new System.Drawing.Size(587, 106);
            this.p_VerifAisla.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.LemonChiffon;
            this.panel1.Controls.Add(this.pictureBox6);
            this.panel1.Controls.Add(this.pictureBox4);
            this.panel1.Controls.Add(this.l_Viso);
            this.panel1.Controls.Add(this.label26);
            this.panel1.Location = new System.Drawing.Point(3, 44);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(581, 59);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image) (resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(418, 1);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(40, 59);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image) (resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(120, 1);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(40, 59);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // l_Viso
            // 
            this.l_Viso.Font = new System.Drawing.Font("Digital-GH", 40F, System.Drawing.FontStyle.Regular);
            this.l_Viso.ForeColor = System.Drawing.Color.Red;
            this.l_Viso.Location = new System.Drawing.Point(185, -1);
            this.l_Viso.Name = "l_Viso";
            this.l_Viso.Size = new System.Drawing.Size(130, 47);
            this.l_Viso.Text = "0";
            this.l_Viso.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("Tahoma", 30F, System.Drawing.FontStyle.Regular);
            this.label26.ForeColor = System.Drawing.Color.DarkOrange;
            this.label26.Location = new System.Drawing.Point(322, 2);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(41, 46);
            this.label26.Text = "V";
            // 
            // l_VerifAisla
            // 
            this.l_VerifAisla.BackColor = System.Drawing.Color.LemonChiffon;
            this.l_VerifAisla.Font = new System.Drawing.Font("Arial Narrow", 30F, System.Drawing.FontStyle.Bold);
            this.l_VerifAisla.ForeColor = System.Drawing.Color.DarkOrange;
            this.l_VerifAisla.Location = new System.Drawing.Point(3, 3);
            this.l_VerifAisla.Name = "l_VerifAisla";
            this.l_VerifAisla.Size = new System.Drawing.Size(581, 46);
            this.l_VerifAisla.Tag = "17";
            this.l_VerifAisla.Text = "VERIFICANDO AISLAMIENTO";
            this.l_VerifAisla.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // l_TopVerifEV
            // 
            this.l_TopVerifEV.BackColor = System.Drawing.Color.Black;
            this.l_TopVerifEV.Font = new System.Drawing.Font("Arial Narrow", 36F, System.Drawing.FontStyle.Bold);
            this.l_TopVerifEV.ForeColor = System.Drawing.Color.Orange;
            this.l_TopVerifEV.Location = new System.Drawing.Point(34, 23);
            this.l_TopVerifEV.Name = "l_TopVerifEV";
            this.l_TopVerifEV.Size = new System.Drawing.Size(581, 58);
            this.l_TopVerifEV.Tag = "103";
            this.l_TopVerifEV.Text = "VERIFICANDO  VEHICULO";
            this.l_TopVerifEV.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // p_TopVerifEV
            // 
            this.p_TopVerifEV.BackColor = System.Drawing.Color.Orange;
            this.p_TopVerifEV.Location = new System.Drawing.Point(31, 21);
            this.p_TopVerifEV.Name = "p_TopVerifEV";
            this.p_TopVerifEV.Size = new System.Drawing.Size(587, 62);
            // 
            // colB_panelFondo4
            // 
            this.colB_panelFondo4.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.colB_panelFondo4.BackColor = System.Drawing.Color.DarkCyan;
            this.colB_panelFondo4.BackDownColor = System.Drawing.Color.White;
            this.colB_panelFondo4.DrawGradient = true;
            this.colB_panelFondo4.Enabled = false;
            this.colB_panelFondo4.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.colB_panelFondo4.ForeColorDisabled = System.Drawing.Color.Gray;
            this.colB_panelFondo4.ForeDownColor = System.Drawing.Color.Black;
            this.colB_panelFondo4.GradientDirection = PPCC.ColorButton.Direction.LeftRight;
            this.colB_panelFondo4.Icon = null;
            this.colB_panelFondo4.IconDisabled = null;
            this.colB_panelFondo4.IconMargin = 3;
            this.colB_panelFondo4.IconShift = true;
            this.colB_panelFondo4.IconTextMargin = 3;
            this.colB_panelFondo4.ImageDisabled = null;
            this.colB_panelFondo4.ImageDown = null;
            this.colB_panelFondo4.ImageUp = null;
            this.colB_panelFondo4.Location = new System.Drawing.Point(0, 0);
            this.colB_panelFondo4.Name = "colB_panelFondo4";
            this.colB_panelFondo4.Orientation = PPCC.ColorButton.ButtonOrientation.Top;
            this.colB_panelFondo4.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.colB_panelFondo4.ShowBorder = false;
            this.colB_panelFondo4.Size = new System.Drawing.Size(644, 484);
            this.colB_panelFondo4.TabIndex = 542;
            this.colB_panelFondo4.TextShift = true;
            this.colB_panelFondo4.Transparent = false;
            this.colB_panelFondo4.TransparentIcon = true;
            this.colB_panelFondo4.TransparentImage = true;
            // 
            // tP_Charging
            // 
            this.tP_Charging.Controls.Add(this.l_ChargingTime);
            this.tP_Charging.Controls.Add(this.p_PulseStop);
            this.tP_Charging.Controls.Add(this.pProgress2);
            this.tP_Charging.Controls.Add(this.l_TopChargingBat);
            this.tP_Charging.Controls.Add(this.p_TopChargingBat);
            this.tP_Charging.Controls.Add(this.l_EndingProcess);
            this.tP_Charging.Controls.Add(this.p_RemainingTime);
            this.tP_Charging.Controls.Add(this.colB_panelFondo5);
            this.tP_Charging.Location = new System.Drawing.Point(4, 42);
            this.tP_Charging.Name = "tP_Charging";
            this.tP_Charging.Size = new System.Drawing.Size(648, 486);
            this.tP_Charging.Text = "Charging ";
            // 
            // p_PulseStop
            // 
            this.p_PulseStop.BackColor = System.Drawing.Color.Firebrick;
            this.p_PulseStop.Controls.Add(this.l_PulseStop);
            this.p_PulseStop.Location = new System.Drawing.Point(31, 428);
            this.p_PulseStop.Name = "p_PulseStop";
            this.p_PulseStop.Size = new System.Drawing.Size(587, 46);
            // 
            // l_PulseStop
            // 
            this.l_PulseStop.BackColor = System.Drawing.Color.PeachPuff;
            this.l_PulseStop.Font = new System.Drawing.Font("Arial Narrow", 20F, System.Drawing.FontStyle.Bold);
            this.l_PulseStop.ForeColor = System.Drawing.Color.Red;
            this.l_PulseStop.Location = new System.Drawing.Point(3, 3);
            this.l_PulseStop.Name = "l_PulseStop";
            this.l_PulseStop.Size = new System.Drawing.Size(581, 40);
            this.l_PulseStop.Tag = "19";
            this.l_PulseStop.Text = "PULSE BOTON ROJO DE PARO OPCIONAL";
            this.l_PulseStop.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // l_TopChargingBat
            // 
            this.l_TopChargingBat.BackColor = System.Drawing.Color.Black;
            this.l_TopChargingBat.Font = new System.Drawing.Font("Arial Narrow", 36F, System.Drawing.FontStyle.Bold);
            this.l_TopChargingBat.ForeColor = System.Drawing.Color.DodgerBlue;
            this.l_TopChargingBat.Location = new System.Drawing.Point(34, 23);
            this.l_TopChargingBat.Name = "l_TopChargingBat";
            this.l_TopChargingBat.Size = new System.Drawing.Size(581, 58);
            this.l_TopChargingBat.Tag = "104";
            this.l_TopChargingBat.Text = "CARGANDO  BATERIAS";
            this.l_TopChargingBat.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // p_TopChargingBat
            // 
            this.p_TopChargingBat.BackColor = System.Drawing.Color.DodgerBlue;
            this.p_TopChargingBat.Location = new System.Drawing.Point(31, 21);
            this.p_TopChargingBat.Name = "p_TopChargingBat";
            this.p_TopChargingBat.Size = new System.Drawing.Size(587, 62);
            // 
            // l_EndingProcess
            // 
            this.l_EndingProcess.BackColor = System.Drawing.Color.Black;
            this.l_EndingProcess.Font = new System.Drawing.Font("Arial Narrow", 36F, System.Drawing.FontStyle.Bold);
            this.l_EndingProcess.ForeColor = System.Drawing.Color.Yellow;
            this.l_EndingProcess.Location = new System.Drawing.Point(35, 21);
            this.l_EndingProcess.Name = "l_EndingProcess";
            this.l_EndingProcess.Size = new System.Drawing.Size(581, 58);
            this.l_EndingProcess.Tag = "105";
            this.l_EndingProcess.Text = "FINALIZANDO  PROCESO";
            this.l_EndingProcess.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.l_EndingProcess.Visible = false;
            // 
            // p_RemainingTime
            // 
            this.p_RemainingTime.BackColor = System.Drawing.Color.DodgerBlue;
            this.p_RemainingTime.Controls.Add(this.label21);
            this.p_RemainingTime.Controls.Add(this.l_RemainingTime);
            this.p_RemainingTime.Location = new System.Drawing.Point(147, 96);
            this.p_RemainingTime.Name = "p_RemainingTime";
            this.p_RemainingTime.Size = new System.Drawing.Size(354, 63);
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.Black;
            this.label21.Font = new System.Drawing.Font("Digital-GH", 26F, System.Drawing.FontStyle.Regular);
            this.label21.ForeColor = System.Drawing.Color.Red;
            this.label21.Location = new System.Drawing.Point(330, 23);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(22, 38);
            this.label21.Text = "S";
            // 
            // l_RemainingTime
            // 
            this.l_RemainingTime.BackColor = System.Drawing.Color.Black;
            this.l_RemainingTime.Font = new System.Drawing.Font("Digital-GH", 45F, System.Drawing.FontStyle.Regular);
            this.l_RemainingTime.ForeColor = System.Drawing.Color.Red;
            this.l_RemainingTime.Location = new System.Drawing.Point(2, 2);
            this.l_RemainingTime.Name = "l_RemainingTime";
            this.l_RemainingTime.Size = new System.Drawing.Size(350, 59);
            this.l_RemainingTime.Text = "0 h: 00 m: 00";
            this.l_RemainingTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // colB_panelFondo5
            // 
            this.colB_panelFondo5.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.colB_panelFondo5.BackColor = System.Drawing.Color.DarkCyan;
            this.colB_panelFondo5.BackDownColor = System.Drawing.Color.White;
            this.colB_panelFondo5.DrawGradient = true;
            this.colB_panelFondo5.Enabled = false;
            this.colB_panelFondo5.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.colB_panelFondo5.ForeColorDisabled = System.Drawing.Color.Gray;
            this.colB_panelFondo5.ForeDownColor = System.Drawing.Color.Black;
            this.colB_panelFondo5.GradientDirection = PPCC.ColorButton.Direction.LeftRight;
            this.colB_panelFondo5.Icon = null;
            this.colB_panelFondo5.IconDisabled = null;
            this.colB_panelFondo5.IconMargin = 3;
            this.colB_panelFondo5.IconShift = true;
            this.colB_panelFondo5.IconTextMargin = 3;
            this.colB_panelFondo5.ImageDisabled = null;
            this.colB_panelFondo5.ImageDown = null;
            this.colB_panelFondo5.ImageUp = null;
            this.colB_panelFondo5.Location = new System.Drawing.Point(0, 0);
            this.colB_panelFondo5.Name = "colB_panelFondo5";
            this.colB_panelFondo5.Orientation = PPCC.ColorButton.ButtonOrientation.Top;
            this.colB_panelFondo5.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.colB_panelFondo5.ShowBorder = false;
            this.colB_panelFondo5.Size = new System.Drawing.Size(644, 484);
            this.colB_panelFondo5.TabIndex = 545;
            this.colB_panelFondo5.TextShift = true;
            this.colB_panelFondo5.Transparent = false;
            this.colB_panelFondo5.TransparentIcon = true;
            this.colB_panelFondo5.TransparentImage = true;
            // 
            // tP_Resumen
            // 
            this.tP_Resumen.Controls.Add(this.cB_AceptResume);
            this.tP_Resumen.Controls.Add(this.p_ParoOK);
            this.tP_Resumen.Controls.Add(this.p_Resume);
            this.tP_Resumen.Controls.Add(this.p_ParoInfoPanel);
            this.tP_Resumen.Controls.Add(this.l_TopResumen);
            this.tP_Resumen.Controls.Add(this.p_TopResumen);
            this.tP_Resumen.Controls.Add(this.colB_panelFondo6);
            this.tP_Resumen.Location = new System.Drawing.Point(4, 42);
            this.tP_Resumen.Name = "tP_Resumen";
            this.tP_Resumen.Size = new System.Drawing.Size(648, 486);
            this.tP_Resumen.Text = "Resumen ";
            // 
            // cB_AceptResume
            // 
            this.cB_AceptResume.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.cB_AceptResume.BackColor = System.Drawing.Color.White;
            this.cB_AceptResume.BackDownColor = System.Drawing.Color.White;
            this.cB_AceptResume.DrawGradient = false;
            this.cB_AceptResume.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.cB_AceptResume.ForeColor = System.Drawing.Color.White;
            this.cB_AceptResume.ForeColorDisabled = System.Drawing.Color.Gray;
            this.cB_AceptResume.ForeDownColor = System.Drawing.Color.Black;
            this.cB_AceptResume.GradientDirection = PPCC.ColorButton.Direction.LeftRight;
            this.cB_AceptResume.Icon = null;
            this.cB_AceptResume.IconDisabled = null;
            this.cB_AceptResume.IconMargin = 3;
            this.cB_AceptResume.IconShift = true;
            this.cB_AceptResume.IconTextMargin = 3;
            this.cB_AceptResume.ImageDisabled = null;
            this.cB_AceptResume.ImageDown = ((System.Drawing.Bitmap) (resources.GetObject("cB_AceptResume.ImageDown")));
            this.cB_AceptResume.ImageUp = ((System.Drawing.Bitmap) (resources.GetObject("cB_AceptResume.ImageUp")));
            this.cB_AceptResume.Location = new System.Drawing.Point(239, 408);
            this.cB_AceptResume.Name = "cB_AceptResume";
            this.cB_AceptResume.Orientation = PPCC.ColorButton.ButtonOrientation.Top;
            this.cB_AceptResume.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.cB_AceptResume.ShowBorder = false;
            this.cB_AceptResume.Size = new System.Drawing.Size(170, 60);
            this.cB_AceptResume.TabIndex = 555;
            this.cB_AceptResume.Tag = "210";
            this.cB_AceptResume.Text = "ACEPTAR";
            this.cB_AceptResume.TextShift = true;
            this.cB_AceptResume.Transparent = false;
            this.cB_AceptResume.TransparentIcon = true;
            this.cB_AceptResume.TransparentImage = false;
            this.cB_AceptResume.Click += new System.EventHandler(this.cB_AceptResume_Click);
            // 
            // p_ParoOK
            // 
            this.p_ParoOK.BackColor = System.Drawing.Color.White;
            this.p_ParoOK.Controls.Add(this.l_ParoOK);
            this.p_ParoOK.Location = new System.Drawing.Point(31, 107);
            this.p_ParoOK.Name = "p_ParoOK";
            this.p_ParoOK.Size = new System.Drawing.Size(587, 50);
            this.p_ParoOK.Visible = false;
            // 
            // l_ParoOK
            // 
            this.l_ParoOK.BackColor = System.Drawing.Color.ForestGreen;
            this.l_ParoOK.Font = new System.Drawing.Font("Arial Narrow", 24F, System.Drawing.FontStyle.Regular);
            this.l_ParoOK.ForeColor = System.Drawing.Color.White;
            this.l_ParoOK.Location = new System.Drawing.Point(3, 3);
            this.l_ParoOK.Name = "l_ParoOK";
            this.l_ParoOK.Size = new System.Drawing.Size(581, 44);
            this.l_ParoOK.Tag = "22";
            this.l_ParoOK.Text = "RECARGA FINALIZADA CORRECTAMENTE";
            this.l_ParoOK.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // p_ParoInfoPanel
            // 
            this.p_ParoInfoPanel.BackColor = System.Drawing.Color.White;
            this.p_ParoInfoPanel.Controls.Add(this.pictureBox1);
            this.p_ParoInfoPanel.Controls.Add(this.pictureBox5);
            this.p_ParoInfoPanel.Controls.Add(this.l_ParoInfoLabel);
            this.p_ParoInfoPanel.Location = new System.Drawing.Point(31, 142);
            this.p_ParoInfoPanel.Name = "p_ParoInfoPanel";
            this.p_ParoInfoPanel.Size = new System.Drawing.Size(587, 50);
            this.p_ParoInfoPanel.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image) (resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(539, 7);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(39, 35);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.Visible = false;
            // 
            // pictureBox5
            // 
            this.pictureBox5.Image = ((System.Drawing.Image) (resources.GetObject("pictureBox5.Image")));
            this.pictureBox5.Location = new System.Drawing.Point(9, 7);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(39, 35);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox5.Visible = false;
            // 
            // l_ParoInfoLabel
            // 
            this.l_ParoInfoLabel.BackColor = System.Drawing.Color.DarkOrange;
            this.l_ParoInfoLabel.Font = new System.Drawing.Font("Arial Narrow", 24F, System.Drawing.FontStyle.Regular);
            this.l_ParoInfoLabel.ForeColor = System.Drawing.Color.White;
            this.l_ParoInfoLabel.Location = new System.Drawing.Point(3, 3);
            this.l_ParoInfoLabel.Name = "l_ParoInfoLabel";
            this.l_ParoInfoLabel.Size = new System.Drawing.Size(581, 44);
            this.l_ParoInfoLabel.Tag = "23";
            this.l_ParoInfoLabel.Text = "\"PARO O ANOMALIA\"";
            this.l_ParoInfoLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // l_TopResumen
            // 
            this.l_TopResumen.BackColor = System.Drawing.Color.Black;
            this.l_TopResumen.Font = new System.Drawing.Font("Arial Narrow", 36F, System.Drawing.FontStyle.Bold);
            this.l_TopResumen.ForeColor = System.Drawing.Color.White;
            this.l_TopResumen.Location = new System.Drawing.Point(34, 23);
            this.l_TopResumen.Name = "l_TopResumen";
            this.l_TopResumen.Size = new System.Drawing.Size(581, 58);
            this.l_TopResumen.Tag = "106";
            this.l_TopResumen.Text = "RESUMEN  DE  RECARGA";
            this.l_TopResumen.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // p_TopResumen
            // 
            this.p_TopResumen.BackColor = System.Drawing.Color.SteelBlue;
            this.p_TopResumen.Location = new System.Drawing.Point(31, 21);
            this.p_TopResumen.Name = "p_TopResumen";
            this.p_TopResumen.Size = new System.Drawing.Size(587, 62);
            // 
            // colB_panelFondo6
            // 
            this.colB_panelFondo6.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.colB_panelFondo6.BackColor = System.Drawing.Color.DarkCyan;
            this.colB_panelFondo6.BackDownColor = System.Drawing.Color.White;
            this.colB_panelFondo6.DrawGradient = true;
            this.colB_panelFondo6.Enabled = false;
            this.colB_panelFondo6.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.colB_panelFondo6.ForeColorDisabled = System.Drawing.Color.Gray;
            this.colB_panelFondo6.ForeDownColor = System.Drawing.Color.Black;
            this.colB_panelFondo6.GradientDirection = PPCC.ColorButton.Direction.LeftRight;
            this.colB_panelFondo6.Icon = null;
            this.colB_panelFondo6.IconDisabled = null;
            this.colB_panelFondo6.IconMargin = 3;
            this.colB_panelFondo6.IconShift = true;
            this.colB_panelFondo6.IconTextMargin = 3;
            this.colB_panelFondo6.ImageDisabled = null;
            this.colB_panelFondo6.ImageDown = null;
            this.colB_panelFondo6.ImageUp = null;
            this.colB_panelFondo6.Location = new System.Drawing.Point(0, 0);
            this.colB_panelFondo6.Name = "colB_panelFondo6";
            this.colB_panelFondo6.Orientation = PPCC.ColorButton.ButtonOrientation.Top;
            this.colB_panelFondo6.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.colB_panelFondo6.ShowBorder = false;
            this.colB_panelFondo6.Size = new System.Drawing.Size(644, 484);
            this.colB_panelFondo6.TabIndex = 548;
            this.colB_panelFondo6.TextShift = true;
            this.colB_panelFondo6.Transparent = false;
            this.colB_panelFondo6.TransparentIcon = true;
            this.colB_panelFondo6.TransparentImage = true;
            // 
            // tP_InstruccOFF
            // 
            this.tP_InstruccOFF.Controls.Add(this.panel10);
            this.tP_InstruccOFF.Controls.Add(this.panel11);
            this.tP_InstruccOFF.Controls.Add(this.picB_Desconex);
            this.tP_InstruccOFF.Controls.Add(this.l_TopIntruccOFF);
            this.tP_InstruccOFF.Controls.Add(this.p_TopIntruccOFF);
            this.tP_InstruccOFF.Controls.Add(this.colB_panelFondo7);
            this.tP_InstruccOFF.Location = new System.Drawing.Point(4, 42);
            this.tP_InstruccOFF.Name = "tP_InstruccOFF";
            this.tP_InstruccOFF.Size = new System.Drawing.Size(648, 486);
            this.tP_InstruccOFF.Text = "Ins_Desconex ";
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.SaddleBrown;
            this.panel10.Controls.Add(this.l_Desconecte);
            this.panel10.Location = new System.Drawing.Point(31, 102);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(587, 50);
            // 
            // l_Desconecte
            // 
            this.l_Desconecte.BackColor = System.Drawing.Color.Gold;
            this.l_Desconecte.Font = new System.Drawing.Font("Arial Narrow", 26F, System.Drawing.FontStyle.Bold);
            this.l_Desconecte.ForeColor = System.Drawing.Color.SaddleBrown;
            this.l_Desconecte.Location = new System.Drawing.Point(3, 3);
            this.l_Desconecte.Name = "l_Desconecte";
            this.l_Desconecte.Size = new System.Drawing.Size(581, 44);
            this.l_Desconecte.Tag = "25";
            this.l_Desconecte.Text = "DESCONECTE CABLE DEL VEHICULO";
            this.l_Desconecte.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.Blue;
            this.panel11.Controls.Add(this.l_Cuelgue);
            this.panel11.Location = new System.Drawing.Point(31, 420);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(587, 50);
            // 
            // l_Cuelgue
            // 
            this.l_Cuelgue.BackColor = System.Drawing.Color.DarkOrange;
            this.l_Cuelgue.Font = new System.Drawing.Font("Arial Narrow", 22F, System.Drawing.FontStyle.Bold);
            this.l_Cuelgue.ForeColor = System.Drawing.Color.Blue;
            this.l_Cuelgue.Location = new System.Drawing.Point(3, 3);
            this.l_Cuelgue.Name = "l_Cuelgue";
            this.l_Cuelgue.Size = new System.Drawing.Size(581, 44);
            this.l_Cuelgue.Tag = "26";
            this.l_Cuelgue.Text = "CUELGUE LA MANGUERA EN EL SURTIDOR";
            this.l_Cuelgue.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // picB_Desconex
            // 
            this.picB_Desconex.Image = ((System.Drawing.Image) (resources.GetObject("picB_Desconex.Image")));
            this.picB_Desconex.Location = new System.Drawing.Point(57, 168);
            this.picB_Desconex.Name = "picB_Desconex";
            this.picB_Desconex.Size = new System.Drawing.Size(535, 240);
            this.picB_Desconex.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picB_Desconex.Click += new System.EventHandler(this.picB_DesconeX_Click);
            // 
            // l_TopIntruccOFF
            // 
            this.l_TopIntruccOFF.BackColor = System.Drawing.Color.Black;
            this.l_TopIntruccOFF.Font = new System.Drawing.Font("Arial Narrow", 36F, System.Drawing.FontStyle.Bold);
            this.l_TopIntruccOFF.ForeColor = System.Drawing.Color.Gray;
            this.l_TopIntruccOFF.Location = new System.Drawing.Point(34, 23);
            this.l_TopIntruccOFF.Name = "l_TopIntruccOFF";
            this.l_TopIntruccOFF.Size = new System.Drawing.Size(581, 58);
            this.l_TopIntruccOFF.Tag = "107";
            this.l_TopIntruccOFF.Text = "D E S C O N E X I O N";
            this.l_TopIntruccOFF.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // p_TopIntruccOFF
            // 
            this.p_TopIntruccOFF.BackColor = System.Drawing.Color.DimGray;
            this.p_TopIntruccOFF.Location = new System.Drawing.Point(31, 21);
            this.p_TopIntruccOFF.Name = "p_TopIntruccOFF";
            this.p_TopIntruccOFF.Size = new System.Drawing.Size(587, 62);
            // 
            // colB_panelFondo7
            // 
            this.colB_panelFondo7.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.colB_panelFondo7.BackColor = System.Drawing.Color.DarkCyan;
            this.colB_panelFondo7.BackDownColor = System.Drawing.Color.White;
            this.colB_panelFondo7.DrawGradient = true;
            this.colB_panelFondo7.Enabled = false;
            this.colB_panelFondo7.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.colB_panelFondo7.ForeColorDisabled = System.Drawing.Color.Gray;
            this.colB_panelFondo7.ForeDownColor = System.Drawing.Color.Black;
            this.colB_panelFondo7.GradientDirection = PPCC.ColorButton.Direction.LeftRight;
            this.colB_panelFondo7.Icon = null;
            this.colB_panelFondo7.IconDisabled = null;
            this.colB_panelFondo7.IconMargin = 3;
            this.colB_panelFondo7.IconShift = true;
            this.colB_panelFondo7.IconTextMargin = 3;
            this.colB_panelFondo7.ImageDisabled = null;
            this.colB_panelFondo7.ImageDown = null;
            this.colB_panelFondo7.ImageUp = null;
            this.colB_panelFondo7.Location = new System.Drawing.Point(0, 0);
            this.colB_panelFondo7.Name = "colB_panelFondo7";
            this.colB_panelFondo7.Orientation = PPCC.ColorButton.ButtonOrientation.Top;
            this.colB_panelFondo7.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.colB_panelFondo7.ShowBorder = false;
            this.colB_panelFondo7.Size = new System.Drawing.Size(644, 484);
        }
    }
}
