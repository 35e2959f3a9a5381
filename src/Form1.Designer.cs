namespace WCE_CHAdeMO
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using PPCC.ColorButton;
    using PPCC.ProgressBar;
    using Direction = PPCC.ColorButton.Direction;

    public partial class Form1 : Form
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.panel4.Controls.Add(this.l_Ireq);
            this.panel4.Controls.Add(this.label27);
            this.panel4.Controls.Add(this.l_Io);
            this.panel4.Controls.Add(this.label15);
            this.panel4.Controls.Add(this.l_PoCCS);
            this.panel4.Controls.Add(this.l_Viso2);
            this.panel4.Controls.Add(this.l_Vo);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Location = new System.Drawing.Point(2, 82);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(370, 33);

            // 
            // l_Tac
            // 
            this.l_Tac.BackColor = System.Drawing.Color.Silver;
            this.l_Tac.Location = new System.Drawing.Point(187, 16);
            this.l_Tac.Name = "l_Tac";
            this.l_Tac.Size = new System.Drawing.Size(31, 16);
            this.l_Tac.Text = "0";
            this.l_Tac.Visible = false;

            // 
            // l_Ireq
            // 
            this.l_Ireq.BackColor = System.Drawing.Color.Silver;
            this.l_Ireq.Location = new System.Drawing.Point(342, 16);
            this.l_Ireq.Name = "l_Ireq";
            this.l_Ireq.Size = new System.Drawing.Size(39, 16);
            this.l_Ireq.Text = "0";
            // 
            // label27
            // 
            this.label27.BackColor = System.Drawing.Color.Silver;
            this.label27.ForeColor = System.Drawing.Color.Red;
            this.label27.Location = new System.Drawing.Point(341, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(40, 20);
            this.label27.Text = "Ireq";
            // 
            // l_Io
            // 
            this.l_Io.BackColor = System.Drawing.Color.Silver;
            this.l_Io.Location = new System.Drawing.Point(310, 16);
            this.l_Io.Name = "l_Io";
            this.l_Io.Size = new System.Drawing.Size(28, 16);
            this.l_Io.Text = "0";
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Silver;
            this.label15.ForeColor = System.Drawing.Color.Red;
            this.label15.Location = new System.Drawing.Point(309, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(34, 20);
            this.label15.Text = "Io";
            // 
            // l_PoCCS
            // 
            this.l_PoCCS.Location = new System.Drawing.Point(8, 17);
            this.l_PoCCS.Name = "l_PoCCS";
            this.l_PoCCS.Size = new System.Drawing.Size(45, 16);
            this.l_PoCCS.Text = "0";
            // 
            // l_Viso2
            // 
            this.l_Viso2.Location = new System.Drawing.Point(223, 16);
            this.l_Viso2.Name = "l_Viso2";
            this.l_Viso2.Size = new System.Drawing.Size(35, 16);
            this.l_Viso2.Text = "0";
            // 
            // l_Vo
            // 
            this.l_Vo.BackColor = System.Drawing.Color.Silver;
            this.l_Vo.Location = new System.Drawing.Point(269, 16);
            this.l_Vo.Name = "l_Vo";
            this.l_Vo.Size = new System.Drawing.Size(32, 16);
            this.l_Vo.Text = "0";
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Silver;
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Location = new System.Drawing.Point(266, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 20);
            this.label12.Text = "Vo";
            // 
            // l_CCSversions
            // 
            this.l_CCSversions.ForeColor = System.Drawing.Color.Red;
            this.l_CCSversions.Location = new System.Drawing.Point(289, -1);
            this.l_CCSversions.Name = "l_CCSversions";
            this.l_CCSversions.Size = new System.Drawing.Size(177, 20);
            this.l_CCSversions.Text = "CCS: uC          |   FPGA";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.l_Vlimit2CCS);
            this.tabPage2.Controls.Add(this.UD_TaArmarioAlarm);
            this.tabPage2.Controls.Add(this.label34);
            this.tabPage2.Controls.Add(this.cB_ApplyLimits);
            this.tabPage2.Controls.Add(this.UD_TaRadiadorAlarm);
            this.tabPage2.Controls.Add(this.label39);
            this.tabPage2.Controls.Add(this.UD_tMaxGH);
            this.tabPage2.Controls.Add(this.UD_PoMaxGH);
            this.tabPage2.Controls.Add(this.UD_IoMaxGH);
            this.tabPage2.Controls.Add(this.UD_VoMaxGH);
            this.tabPage2.Controls.Add(this.UD_VdcLinkMin);
            this.tabPage2.Controls.Add(this.UD_VdcLinkMax);
            this.tabPage2.Controls.Add(this.UD_VdcLinkCierre);
            this.tabPage2.Controls.Add(this.label38);
            this.tabPage2.Controls.Add(this.label37);
            this.tabPage2.Controls.Add(this.label36);
            this.tabPage2.Controls.Add(this.label35);
            this.tabPage2.Controls.Add(this.lChademo);
            this.tabPage2.Controls.Add(this.progressBar5);
            this.tabPage2.Controls.Add(this.label23);
            this.tabPage2.Controls.Add(this.label22);
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Location = new System.Drawing.Point(4, 37);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(632, 439);
            this.tabPage2.Text = " LIMITS ";




            // 
            // l_Vlimit2CCS
            // 
            this.l_Vlimit2CCS.BackColor = Color.White;
            this.l_Vlimit2CCS.Font = new Font("Digital-GH", 17F, FontStyle.Regular);
            this.l_Vlimit2CCS.ForeColor = Color.Red;
            this.l_Vlimit2CCS.Location = new Point(21, 396);
            this.l_Vlimit2CCS.Name = "l_Vlimit2CCS";
            this.l_Vlimit2CCS.Size = new Size(100, 20);
            this.l_Vlimit2CCS.Text = "000";
            this.l_Vlimit2CCS.TextAlign = ContentAlignment.TopCenter;
            // 
            // UD_TaArmarioAlarm
            // 
            this.UD_TaArmarioAlarm.Font = new Font("Digital-GH", 43F, FontStyle.Regular);
            this.UD_TaArmarioAlarm.Location = new Point(245, 189);
            this.UD_TaArmarioAlarm.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.UD_TaArmarioAlarm.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.UD_TaArmarioAlarm.Name = "UD_TaArmarioAlarm";
            this.UD_TaArmarioAlarm.Size = new Size(140, 73);
            this.UD_TaArmarioAlarm.TabIndex = 558;
            this.UD_TaArmarioAlarm.Value = new decimal(new int[] { 51, 0, 0, 0 });
            this.UD_TaArmarioAlarm.ValueChanged += new EventHandler(this.UD_TaArmarioAlarm_ValueChanged);
            this.UD_TaArmarioAlarm.GotFocus += new EventHandler(this.UD_QuitaFocus);
            // 
            // label34
            // 
            this.label34.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.label34.Location = new Point(246, 161);
            this.label34.Name = "label34";
            this.label34.Size = new Size(150, 20);
            this.label34.Text = "Ta Cabinet [ºC]";
            // 
            // cB_ApplyLimits
            // 
            this.cB_ApplyLimits.Align = ButtonAlign.Center;
            this.cB_ApplyLimits.BackColor = Color.White;
            this.cB_ApplyLimits.BackDownColor = Color.White;
            this.cB_ApplyLimits.DrawGradient = false;
            this.cB_ApplyLimits.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.cB_ApplyLimits.ForeColor = Color.White;
            this.cB_ApplyLimits.ForeColorDisabled = Color.Gray;
            this.cB_ApplyLimits.ForeDownColor = Color.Black;
            this.cB_ApplyLimits.GradientDirection = Direction.Vertically;
            this.cB_ApplyLimits.Icon = null;
            this.cB_ApplyLimits.IconDisabled = null;
            this.cB_ApplyLimits.IconMargin = 3;
            this.cB_ApplyLimits.IconShift = true;
            this.cB_ApplyLimits.IconTextMargin = 3;
            this.cB_ApplyLimits.ImageDisabled = null;
            this.cB_ApplyLimits.ImageDown = ((System.Drawing.Bitmap)(resources.GetObject("cB_ApplyLimits.ImageDown")));
            this.cB_ApplyLimits.ImageUp = ((System.Drawing.Bitmap)(resources.GetObject("cB_ApplyLimits.ImageUp")));
            this.cB_ApplyLimits.Location = new Point(448, 204);
            this.cB_ApplyLimits.Name = "cB_ApplyLimits";
            this.cB_ApplyLimits.Orientation = ButtonOrientation.Horizontal;
            this.cB_ApplyLimits.Shape = ButtonShape.Rectangular;
            this.cB_ApplyLimits.ShowBorder = false;
            this.cB_ApplyLimits.Size = new Size(170, 60);
            this.cB_ApplyLimits.TabIndex = 556;
            this.cB_ApplyLimits.Tag = "1002";
            this.cB_ApplyLimits.Text = "APPLY";
            this.cB_ApplyLimits.TextShift = true;
            this.cB_ApplyLimits.Transparent = false;
            this.cB_ApplyLimits.TransparentIcon = true;
            this.cB_ApplyLimits.TransparentImage = false;
            this.cB_ApplyLimits.Click += new EventHandler(this.cB_ApplyLimits_Click);    


            // 
            // UD_TaRadiadorAlarm
            // 
            this.UD_TaRadiadorAlarm.Font = new Font("Digital-GH", 43F, FontStyle.Regular);
            this.UD_TaRadiadorAlarm.Location = new Point(29, 189);
            this.UD_TaRadiadorAlarm.Maximum = new decimal(new int[] { 110, 0, 0, 0 });
            this.UD_TaRadiadorAlarm.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.UD_TaRadiadorAlarm.Name = "UD_TaRadiadorAlarm";
            this.UD_TaRadiadorAlarm.Size = new Size(140, 73);
            this.UD_TaRadiadorAlarm.TabIndex = 516;
            this.UD_TaRadiadorAlarm.Value = new decimal(new int[] { 95, 0, 0, 0 });
            this.UD_TaRadiadorAlarm.ValueChanged += new EventHandler(this.UD_TaRadiadorAlarm_SelectedItemChanged);
            this.UD_TaRadiadorAlarm.GotFocus += new EventHandler(this.UD_QuitaFocus);
            // 
            // label39
            // 
            this.label39.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.label39.Location = new Point(27, 161);
            this.label39.Name = "label39";
            this.label39.Size = new Size(150, 20);
            this.label39.Text = "Ta Heatsink [ºC]";
            // 
            // UD_tMaxGH
            // 
            this.UD_tMaxGH.Font = new Font("Digital-GH", 43F, FontStyle.Regular);
            this.UD_tMaxGH.Location = new Point(478, 346);
            this.UD_tMaxGH.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.UD_tMaxGH.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.UD_tMaxGH.Name = "UD_tMaxGH";
            this.UD_tMaxGH.Size = new Size(140, 73);
            this.UD_tMaxGH.TabIndex = 497;
            this.UD_tMaxGH.Value = new decimal(new int[] { 30, 0, 0, 0 });
            this.UD_tMaxGH.ValueChanged += new EventHandler(this.UD_tMaxGH_ValueChanged);
            this.UD_tMaxGH.GotFocus += new EventHandler(this.UD_QuitaFocus);
            // 
            // UD_PoMaxGH
            // 
            this.UD_PoMaxGH.Font = new Font("Digital-GH", 43F, FontStyle.Regular);
            this.UD_PoMaxGH.Location = new Point(323, 346);
            this.UD_PoMaxGH.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.UD_PoMaxGH.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.UD_PoMaxGH.Name = "UD_PoMaxGH";
            this.UD_PoMaxGH.Size = new Size(140, 73);
            this.UD_PoMaxGH.TabIndex = 496;
            this.UD_PoMaxGH.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.UD_PoMaxGH.ValueChanged += new EventHandler(this.UD_PoMaxGH_ValueChanged);
            this.UD_PoMaxGH.GotFocus += new EventHandler(this.UD_QuitaFocus);
            // 
            // UD_IoMaxGH
            // 
            this.UD_IoMaxGH.Font = new Font("Digital-GH", 43F, FontStyle.Regular);
            this.UD_IoMaxGH.Location = new Point(168, 346);
            this.UD_IoMaxGH.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.UD_IoMaxGH.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.UD_IoMaxGH.Name = "UD_IoMaxGH";
            this.UD_IoMaxGH.Size = new Size(140, 73);
            this.UD_IoMaxGH.TabIndex = 495;
            this.UD_IoMaxGH.Value = new decimal(new int[] { 120, 0, 0, 0 });
            this.UD_IoMaxGH.ValueChanged += new EventHandler(this.UD_IoMaxGH_ValueChanged);
            this.UD_IoMaxGH.GotFocus += new EventHandler(this.UD_QuitaFocus);
            // 
            // UD_VoMaxGH
            // 
            this.UD_VoMaxGH.Font = new Font("Digital-GH", 43F, FontStyle.Regular);
            this.UD_VoMaxGH.Location = new Point(13, 346);
            this.UD_VoMaxGH.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.UD_VoMaxGH.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.UD_VoMaxGH.Name = "UD_VoMaxGH";
            this.UD_VoMaxGH.Size = new Size(140, 73);
            this.UD_VoMaxGH.TabIndex = 494;
            this.UD_VoMaxGH.Value = new decimal(new int[] { 400, 0, 0, 0 });
            this.UD_VoMaxGH.ValueChanged += new EventHandler(this.UD_VoMaxGH_ValueChanged);
            this.UD_VoMaxGH.GotFocus += new EventHandler(this.UD_QuitaFocus);
            // 
            // UD_VdcLinkMin
            // 
            this.UD_VdcLinkMin.Font = new Font("Digital-GH", 43F, FontStyle.Regular);
            this.UD_VdcLinkMin.Location = new Point(245, 44);
            this.UD_VdcLinkMin.Maximum = new decimal(new int[] { 480, 0, 0, 0 });
            this.UD_VdcLinkMin.Minimum = new decimal(new int[] { 380, 0, 0, 0 });
            this.UD_VdcLinkMin.Name = "UD_VdcLinkMin";
            this.UD_VdcLinkMin.Size = new Size(140, 73);
            this.UD_VdcLinkMin.TabIndex = 493;
            this.UD_VdcLinkMin.Value = new decimal(new int[] { 380, 0, 0, 0 });
            this.UD_VdcLinkMin.ValueChanged += new EventHandler(this.UD_VdcLinkMin_ValueChanged);
            this.UD_VdcLinkMin.GotFocus += new EventHandler(this.UD_QuitaFocus);
            // 
            // UD_VdcLinkMax
            // 
            this.UD_VdcLinkMax.Font = new Font("Digital-GH", 43F, FontStyle.Regular);
            this.UD_VdcLinkMax.Location = new Point(461, 44);
            this.UD_VdcLinkMax.Maximum = new decimal(new int[] { 700, 0, 0, 0 });
            this.UD_VdcLinkMax.Minimum = new decimal(new int[] { 480, 0, 0, 0 });
            this.UD_VdcLinkMax.Name = "UD_VdcLinkMax";
            this.UD_VdcLinkMax.Size = new Size(140, 73);
            this.UD_VdcLinkMax.TabIndex = 492;
            this.UD_VdcLinkMax.Value = new decimal(new int[] { 600, 0, 0, 0 });
            this.UD_VdcLinkMax.ValueChanged += new EventHandler(this.UD_VdcLinkMax_ValueChanged);
            this.UD_VdcLinkMax.GotFocus += new EventHandler(this.UD_QuitaFocus);
            // 
            // UD_VdcLinkCierre
            // 
            this.UD_VdcLinkCierre.Font = new Font("Digital-GH", 43F, FontStyle.Regular);
            this.UD_VdcLinkCierre.Location = new Point(29, 44);
            this.UD_VdcLinkCierre.Maximum = new decimal(new int[] { 450, 0, 0, 0 });
            this.UD_VdcLinkCierre.Minimum = new decimal(new int[] { 380, 0, 0, 0 });
            this.UD_VdcLinkCierre.Name = "UD_VdcLinkCierre";
            this.UD_VdcLinkCierre.Size = new Size(140, 73);
            this.UD_VdcLinkCierre.TabIndex = 491;
            this.UD_VdcLinkCierre.Value = new decimal(new int[] { 400, 0, 0, 0 });
            this.UD_VdcLinkCierre.ValueChanged += new EventHandler(this.UD_VdcLinkCierre_ValueChanged);
            this.UD_VdcLinkCierre.GotFocus += new EventHandler(this.UD_QuitaFocus);
            // 
            // label38
            // 
            this.label38.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.label38.Location = new Point(478, 320);
            this.label38.Name = "label38";
            this.label38.Size = new Size(140, 20);
            this.label38.Text = "t MAX [min]";
            this.label38.TextAlign = ContentAlignment.TopCenter;
            // 
            // label37
            // 
            this.label37.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.label37.Location = new Point(323, 320);
            this.label37.Name = "label37";
            this.label37.Size = new Size(140, 20);
            this.label37.Text = "Po MAX [kW]";
            this.label37.TextAlign = ContentAlignment.TopCenter;
            // 
            // label36
            // 
            this.label36.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.label36.Location = new Point(168, 320);
            this.label36.Name = "label36";
            this.label36.Size = new Size(139, 20);
            this.label36.Text = "Io MAX [A]";
            this.label36.TextAlign = ContentAlignment.TopCenter;
            // 
            // label35
            // 
            this.label35.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.label35.Location = new Point(13, 320);
            this.label35.Name = "label35";
            this.label35.Size = new Size(140, 20);
            this.label35.Text = "Vo MAX [V]";
            this.label35.TextAlign = ContentAlignment.TopCenter;
            // 
            // lChademo
            // 
            this.lChademo.Font = new Font("Arial Narrow", 30F, FontStyle.Regular);
            this.lChademo.Location = new Point(210, 268);
            this.lChademo.Name = "lChademo";
            this.lChademo.Size = new Size(208, 43);
            this.lChademo.Text = "CHADEMO";
            this.lChademo.TextAlign = ContentAlignment.TopCenter;
            // 
            // progressBar5
            // 
            this.progressBar5.BackColor = Color.DimGray;
            this.progressBar5.BarColor = System.Drawing.Color.DimGray;
            this.progressBar5.GradientDirection = PPCC.ProgressBar.Direction.ToRight;
            this.progressBar5.GradientEndColor = System.Drawing.Color.SteelBlue;
            this.progressBar5.GradientStartColor = System.Drawing.Color.WhiteSmoke;
            this.progressBar5.ImageIndex = -1;
            this.progressBar5.ImageList = null;
            this.progressBar5.Location = new Point(21, 311);
            this.progressBar5.Maximum = 100;
            this.progressBar5.Minimum = 0;
            this.progressBar5.Name = "progressBar5";
            this.progressBar5.ShowBorder = false;
            this.progressBar5.ShowGradient = false;
            this.progressBar5.Size = new Size(596, 2);
            this.progressBar5.TabIndex = 472;
            this.progressBar5.Text = "progressBar5";
            this.progressBar5.Value = 0;
            // 
            // label23
            // 
            this.label23.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.label23.Location = new Point(20, 17);
            this.label23.Name = "label23";
            this.label23.Size = new Size(175, 20);
            this.label23.Text = "VdcLink CLOSE [V]";
            // 
            // label22
            // 
            this.label22.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.label22.Location = new Point(246, 17);
            this.label22.Name = "label22";
            this.label22.Size = new Size(147, 20);
            this.label22.Text = "VdcLink MIN [V]";
            // 
            // label20
            // 
            this.label20.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.label20.Location = new Point(462, 17);
            this.label20.Name = "label20";
            this.label20.Size = new Size(151, 20);
            this.label20.Text = "VdcLink MAX [V]";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panel2);
            this.tabPage3.Controls.Add(this.panel5);
            this.tabPage3.Location = new System.Drawing.Point(4, 37);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(632, 439);
            this.tabPage3.Text = " APPLICATION  ";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.label50);
            this.panel2.Controls.Add(this.label49);
            this.panel2.Controls.Add(this.label48);
            this.panel2.Controls.Add(this.rB_IP);
            this.panel2.Controls.Add(this.rB_USB);
            this.panel2.Controls.Add(this.lUpdate);
            this.panel2.Controls.Add(this.bCheckforUpdate);
            this.panel2.Controls.Add(this.bBackSW_Updte);
            this.panel2.Controls.Add(this.bSW_Updte);
            this.panel2.Controls.Add(this.l_CurrSWVer);
            this.panel2.Controls.Add(this.l_SWverNEW);
            this.panel2.Controls.Add(this.l_BackupSWVer);
            this.panel2.Controls.Add(this.l_SWverOLD);
            this.panel2.Controls.Add(this.l_SWverNOW);
            this.panel2.Controls.Add(this.l_AvailableSWver);
            this.panel2.Location = new System.Drawing.Point(16, 13);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(600, 327);
            // 
            // label50
            // 
            this.label50.BackColor = System.Drawing.Color.White;
            this.label50.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.label50.Location = new Point(5, 158);
            this.label50.Name = "label50";
            this.label50.Size = new Size(561, 20);
            this.label50.Text = "3) SELECT VERSION TO RUN IF AVAILABLE. APPLICATION WILL RESTART.";
            // 
            // label49
            // 
            this.label49.BackColor = System.Drawing.Color.White;
            this.label49.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.label49.Location = new Point(5, 107);
            this.label49.Name = "label49";
            this.label49.Size = new Size(432, 20);
            this.label49.Text = "2) PRESS CHECK UPDATE TO VERIFY AVAILABLE VERSIONS";
            // 
            // label48
            // 
            this.label48.BackColor = System.Drawing.Color.White;
            this.label48.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.label48.Location = new Point(5, 10);
            this.label48.Name = "label48";
            this.label48.Size = new Size(613, 20);
            this.label48.Text = "1) SELECT REMOTE IP or LOCAL USB INTERFACE FOR CHECKING AVAILABLE UPDATES";
            // 
            // rB_IP
            // 
            this.rB_IP.Checked = true;
            this.rB_IP.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.rB_IP.Location = new Point(222, 37);
            this.rB_IP.Name = "rB_IP";
            this.rB_IP.Size = new Size(141, 20);
            this.rB_IP.TabIndex = 704;
            this.rB_IP.Text = " IP ETH/GSM";
            this.rB_IP.CheckedChanged += new EventHandler(this.rB_IP_CheckedChanged);
            // 
            // rB_USB
            // 
            this.rB_USB.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.rB_USB.Location = new Point(222, 74);
            this.rB_USB.Name = "rB_USB";
            this.rB_USB.Size = new Size(141, 20);
            this.rB_USB.TabIndex = 703;
            this.rB_USB.TabStop = false;
            this.rB_USB.Text = " USB LOCAL";
            this.rB_USB.CheckedChanged += new EventHandler(this.rB_IP_CheckedChanged);
            // 
            // lUpdate
            // 
            this.lUpdate.Font = new Font("Tahoma", 13F, FontStyle.Bold);
            this.lUpdate.ForeColor = System.Drawing.Color.Red;
            this.lUpdate.Location = new Point(341, 247);
            this.lUpdate.Name = "lUpdate";
            this.lUpdate.Size = new Size(256, 45);
            this.lUpdate.TextAlign = ContentAlignment.TopCenter;
            // 
            // bCheckforUpdate
            // 
            this.bCheckforUpdate.Align = ButtonAlign.Left;
            this.bCheckforUpdate.BackColor = Color.White;
            this.bCheckforUpdate.BackDownColor = Color.White;
            this.bCheckforUpdate.DrawGradient = true;
            this.bCheckforUpdate.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.bCheckforUpdate.ForeColorDisabled = Color.Gray;
            this.bCheckforUpdate.ForeDownColor = Color.White;
            this.bCheckforUpdate.GradientDirection = Direction.Vertically;
            this.bCheckforUpdate.Icon = ((System.Drawing.Bitmap)(resources.GetObject("bCheckforUpdate.Icon")));
            this.bCheckforUpdate.IconDisabled = null;
            this.bCheckforUpdate.IconMargin = 0;
            this.bCheckforUpdate.IconShift = true;
            this.bCheckforUpdate.IconTextMargin = 0;
            this.bCheckforUpdate.ImageDisabled = null;
            this.bCheckforUpdate.ImageDown = null;
            this.bCheckforUpdate.ImageUp = null;
            this.bCheckforUpdate.Location = new Point(440, 81);
            this.bCheckforUpdate.Name = "bCheckforUpdate";
            this.bCheckforUpdate.Orientation = ButtonOrientation.Vertical;
            this.bCheckforUpdate.Shape = ButtonShape.Rectangular;
            this.bCheckforUpdate.ShowBorder = false;
            this.bCheckforUpdate.Size = new Size(75, 64);
            this.bCheckforUpdate.TabIndex = 696;
            this.bCheckforUpdate.Text = "CHECK UPDTE";
            this.bCheckforUpdate.TextShift = true;
            this.bCheckforUpdate.Transparent = true;
            this.bCheckforUpdate.TransparentIcon = true;
            this.bCheckforUpdate.TransparentImage = true;
            this.bCheckforUpdate.Click += new EventHandler(this.bCheckforUpdate_Click);
            // 
            // bBackSW_Updte
            // 
            this.bBackSW_Updte.Align = ButtonAlign.Left;
            this.bBackSW_Updte.BackColor = Color.White;
            this.bBackSW_Updte.BackDownColor = Color.White;
            this.bBackSW_Updte.DrawGradient = true;
            this.bBackSW_Updte.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.bBackSW_Updte.ForeColorDisabled = Color.Gray;
            this.bBackSW_Updte.ForeDownColor = Color.White;
            this.bBackSW_Updte.GradientDirection = Direction.Vertically;
            this.bBackSW_Updte.Icon = ((System.Drawing.Bitmap)(resources.GetObject("bBackSW_Updte.Icon")));
            this.bBackSW_Updte.IconDisabled = null;
            this.bBackSW_Updte.IconMargin = 0;
            this.bBackSW_Updte.IconShift = true;
            this.bBackSW_Updte.IconTextMargin = 0;
            this.bBackSW_Updte.ImageDisabled = null;
            this.bBackSW_Updte.ImageDown = null;
            this.bBackSW_Updte.ImageUp = null;
            this.bBackSW_Updte.Location = new Point(249, 185);
            this.bBackSW_Updte.Name = "bBackSW_Updte";
            this.bBackSW_Updte.Orientation = ButtonOrientation.Vertical;
            this.bBackSW_Updte.Shape = ButtonShape.Rectangular;
            this.bBackSW_Updte.ShowBorder = false;
            this.bBackSW_Updte.Size = new Size(86, 64);
            this.bBackSW_Updte.TabIndex = 691;
            this.bBackSW_Updte.Text = "BACK TO OLDER";
            this.bBackSW_Updte.TextShift = true;
            this.bBackSW_Updte.Transparent = true;
            this.bBackSW_Updte.TransparentIcon = true;
            this.bBackSW_Updte.TransparentImage = true;
            this.bBackSW_Updte.Visible = false;
            this.bBackSW_Updte.Click += new EventHandler(this.bBackSW_Updte_Click);
            // 
            // bSW_Updte
            // 
            this.bSW_Updte.Align = ButtonAlign.Left;
            this.bSW_Updte.BackColor = Color.White;
            this.bSW_Updte.BackDownColor = Color.White;
            this.bSW_Updte.DrawGradient = true;
            this.bSW_Updte.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.bSW_Updte.ForeColorDisabled = Color.Gray;
            this.bSW_Updte.ForeDownColor = Color.White;
            this.bSW_Updte.GradientDirection = Direction.Vertically;
            this.bSW_Updte.Icon = ((System.Drawing.Bitmap)(resources.GetObject("bSW_Updte.Icon")));
            this.bSW_Updte.IconDisabled = null;
            this.bSW_Updte.IconMargin = 0;
            this.bSW_Updte.IconShift = true;
            this.bSW_Updte.IconTextMargin = 0;
            this.bSW_Updte.ImageDisabled = null;
            this.bSW_Updte.ImageDown = null;
            this.bSW_Updte.ImageUp = null;
            this.bSW_Updte.Location = new Point(249, 263);
            this.bSW_Updte.Name = "bSW_Updte";
            this.bSW_Updte.Orientation = ButtonOrientation.Vertical;
            this.bSW_Updte.Shape = ButtonShape.Rectangular;
            this.bSW_Updte.ShowBorder = false;
            this.bSW_Updte.Size = new Size(75, 64);
            this.bSW_Updte.TabIndex = 689;
            this.bSW_Updte.Text = "UPDATE APP !";
            this.bSW_Updte.TextShift = true;
            this.bSW_Updte.Transparent = true;
            this.bSW_Updte.TransparentIcon = true;
            this.bSW_Updte.TransparentImage = true;
            this.bSW_Updte.Visible = false;
            this.bSW_Updte.Click += new EventHandler(this.bSW_Updte_Click);
            // 
            // l_CurrSWVer
            // 
            this.l_CurrSWVer.Location = new Point(11, 251);
            this.l_CurrSWVer.Name = "l_CurrSWVer";
            this.l_CurrSWVer.Size = new Size(157, 20);
            this.l_CurrSWVer.Text = "CURRENT SW VERSION:";
            // 
            // l_SWverNEW
            // 
            this.l_SWverNEW.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.l_SWverNEW.ForeColor = System.Drawing.Color.Red;
            this.l_SWverNEW.Location = new Point(172, 295);
            this.l_SWverNEW.Name = "l_SWverNEW";
            this.l_SWverNEW.Size = new Size(278, 20);
            this.l_SWverNEW.Text = "vX.X.X.X";
            // 
            // l_BackupSWVer
            // 
            this.l_BackupSWVer.Location = new Point(11, 207);
            this.l_BackupSWVer.Name = "l_BackupSWVer";
            this.l_BackupSWVer.Size = new Size(146, 20);
            this.l_BackupSWVer.Text = "BACKUP SW VERSION:";
            // 
            // l_SWverOLD
            // 
            this.l_SWverOLD.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.l_SWverOLD.ForeColor = System.Drawing.Color.Red;
            this.l_SWverOLD.Location = new Point(172, 205);
            this.l_SWverOLD.Name = "l_SWverOLD";
            this.l_SWverOLD.Size = new Size(278, 20);
            this.l_SWverOLD.Text = "vX.X.X.X";
            // 
            // l_SWverNOW
            // 
            this.l_SWverNOW.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.l_SWverNOW.ForeColor = System.Drawing.Color.Red;
            this.l_SWverNOW.Location = new Point(172, 250);
            this.l_SWverNOW.Name = "l_SWverNOW";
            this.l_SWverNOW.Size = new Size(82, 20);
            this.l_SWverNOW.Text = "vX.X.X.X";
            // 
            // l_AvailableSWver
            // 
            this.l_AvailableSWver.Location = new Point(11, 295);
            this.l_AvailableSWver.Name = "l_AvailableSWver";
            this.l_AvailableSWver.Size = new Size(165, 20);
            this.l_AvailableSWver.Text = "AVAILABLE SW VERSION:";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.bDemo);
            this.panel5.Controls.Add(this.bExit);
            this.panel5.Controls.Add(this.bBackIngenieria2);
            this.panel5.Controls.Add(this.bCalibrate);
            this.panel5.Location = new System.Drawing.Point(16, 356);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(600, 66);



            // 
            // bDemo
            // 
            this.bDemo.Align = ButtonAlign.Right;
            this.bDemo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.bDemo.BackColor = Color.White;
            this.bDemo.BackDownColor = Color.White;
            this.bDemo.DrawGradient = true;
            this.bDemo.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.bDemo.ForeColorDisabled = Color.Gray;
            this.bDemo.ForeDownColor = Color.White;
            this.bDemo.GradientDirection = Direction.Vertically;
            this.bDemo.Icon = ((System.Drawing.Bitmap)(resources.GetObject("bDemo.Icon")));
            this.bDemo.IconDisabled = null;
            this.bDemo.IconMargin = 0;
            this.bDemo.IconShift = true;
            this.bDemo.IconTextMargin = 0;
            this.bDemo.ImageDisabled = null;
            this.bDemo.ImageDown = null;
            this.bDemo.ImageUp = null;
            this.bDemo.Location = new Point(118, 6);
            this.bDemo.Name = "bDemo";
            this.bDemo.Orientation = ButtonOrientation.Vertical;
            this.bDemo.Shape = ButtonShape.Rectangular;
            this.bDemo.ShowBorder = false;
            this.bDemo.Size = new Size(75, 59);
            this.bDemo.TabIndex = 698;
            this.bDemo.Text = "DEMO MODE";
            this.bDemo.TextShift = true;
            this.bDemo.Transparent = true;
            this.bDemo.TransparentIcon = true;
            this.bDemo.TransparentImage = true;
            this.bDemo.Click += new EventHandler(this.bDemo_Click);
            // 
            // bExit
            // 
            this.bExit.Align = ButtonAlign.Right;
            this.bExit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.bExit.BackColor = Color.White;
            this.bExit.BackDownColor = Color.White;
            this.bExit.DrawGradient = true;
            this.bExit.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.bExit.ForeColorDisabled = Color.Gray;
            this.bExit.ForeDownColor = Color.White;
            this.bExit.GradientDirection = Direction.Vertically;
            this.bExit.Icon = ((System.Drawing.Bitmap)(resources.GetObject("bExit.Icon")));
            this.bExit.IconDisabled = null;
            this.bExit.IconMargin = 0;
            this.bExit.IconShift = true;
            this.bExit.IconTextMargin = 0;
            this.bExit.ImageDisabled = null;
            this.bExit.ImageDown = null;
            this.bExit.ImageUp = null;
            this.bExit.Location = new Point(249, 9);
            this.bExit.Name = "bExit";
            this.bExit.Orientation = ButtonOrientation.Vertical;
            this.bExit.Shape = ButtonShape.Rectangular;
            this.bExit.ShowBorder = false;
            this.bExit.Size = new Size(75, 54);
            this.bExit.TabIndex = 569;
            this.bExit.Text = "CLOSE APP !";
            this.bExit.TextShift = true;
            this.bExit.Transparent = true;
            this.bExit.TransparentIcon = true;
            this.bExit.TransparentImage = true;
            this.bExit.Click += new EventHandler(this.Form1_Closed);
            // 
            // bBackIngenieria2
            // 
            this.bBackIngenieria2.Align = ButtonAlign.Right;
            this.bBackIngenieria2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.bBackIngenieria2.BackColor = Color.White;
            this.bBackIngenieria2.BackDownColor = Color.White;
            this.bBackIngenieria2.DrawGradient = true;
            this.bBackIngenieria2.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.bBackIngenieria2.ForeColorDisabled = Color.Gray;
            this.bBackIngenieria2.ForeDownColor = Color.White;
            this.bBackIngenieria2.GradientDirection = Direction.Vertically;
            this.bBackIngenieria2.Icon = ((System.Drawing.Bitmap)(resources.GetObject("bBackIngenieria2.Icon")));
            this.bBackIngenieria2.IconDisabled = null;
            this.bBackIngenieria2.IconMargin = 0;
            this.bBackIngenieria2.IconShift = true;
            this.bBackIngenieria2.IconTextMargin = 0;
            this.bBackIngenieria2.ImageDisabled = null;
            this.bBackIngenieria2.ImageDown = null;
            this.bBackIngenieria2.ImageUp = null;
            this.bBackIngenieria2.Location = new Point(502, 9);
            this.bBackIngenieria2.Name = "bBackIngenieria2";
            this.bBackIngenieria2.Orientation = ButtonOrientation.Vertical;
            this.bBackIngenieria2.Shape = ButtonShape.Rectangular;
            this.bBackIngenieria2.ShowBorder = false;
            this.bBackIngenieria2.Size = new Size(75, 54);
            this.bBackIngenieria2.TabIndex = 697;
            this.bBackIngenieria2.Text = "BACK";
            this.bBackIngenieria2.TextShift = true;
            this.bBackIngenieria2.Transparent = true;
            this.bBackIngenieria2.TransparentIcon = true;
            this.bBackIngenieria2.TransparentImage = true;
            this.bBackIngenieria2.Click += new EventHandler(this.bBackIngenieria_Click);
            // 
            // bCalibrate
            // 
            this.bCalibrate.Align = ButtonAlign.Right;
            this.bCalibrate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.bCalibrate.BackColor = Color.White;
            this.bCalibrate.BackDownColor = Color.White;
            this.bCalibrate.DrawGradient = true;
            this.bCalibrate.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            this.bCalibrate.ForeColor = Color.Black;
            this.bCalibrate.ForeColorDisabled = Color.Gray;
            this.bCalibrate.ForeDownColor = Color.White;
            this.bCalibrate.GradientDirection = Direction.Vertically;
            this.bCalibrate.Icon = ((System.Drawing.Bitmap)(resources.GetObject("bCalibrate.Icon")));
            this.bCalibrate.IconDisabled = null;
            this.bCalibrate.IconMargin = 0;
            this.bCalibrate.IconShift = true;
            this.bCalibrate.IconTextMargin = 0;
            this.bCalibrate.ImageDisabled = null;
            this.bCalibrate.ImageDown = null;
            this.bCalibrate.ImageUp = null;
            this.bCalibrate.Location = new Point(380, 9);
            this.bCalibrate.Name = "bCalibrate";
            this.bCalibrate.Orientation = ButtonOrientation.Vertical;
            this.bCalibrate.Shape = ButtonShape.Rectangular;
            this.bCalibrate.ShowBorder = false;
            this.bCalibrate.Size = new Size(75, 54);
            this.bCalibrate.TabIndex = 566;
            this.bCalibrate.Text = "CALIBRATE";
            this.bCalibrate.TextShift = true;
            this.bCalibrate.Transparent = true;
            this.bCalibrate.TransparentIcon = true;
            this.bCalibrate.TransparentImage = true;
            this.bCalibrate.Click += new EventHandler(this.bCalibrate_Click);



            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.l_MAC_CH_ID);
            this.tabPage4.Controls.Add(this.label17);
            this.tabPage4.Controls.Add(this.b_MINOVAN);
            this.tabPage4.Controls.Add(this.panel7);
            this.tabPage4.Controls.Add(this.cB_ETH_ON);
            this.tabPage4.Controls.Add(this.cB_GSM_ON);
            this.tabPage4.Controls.Add(this.cBox_Devices);
            this.tabPage4.Controls.Add(this.panel_GSM);
            this.tabPage4.Controls.Add(this.panel_ETH);
            this.tabPage4.Location = new System.Drawing.Point(4, 37);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(632, 439);
            this.tabPage4.Text = " REMOTE COMM ";
            // 
            // l_MAC_CH_ID
            // 
            this.l_MAC_CH_ID.Location = new Point(297, 1);
            this.l_MAC_CH_ID.Name = "l_MAC_CH_ID";
            this.l_MAC_CH_ID.Size = new Size(136, 20);
            this.l_MAC_CH_ID.Text = "MAC";
            // 
            // label17
            // 
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new Point(210, 1);
            this.label17.Name = "label17";
            this.label17.Size = new Size(90, 20);
            this.label17.Text = "CHARGER ID:";
            // 
            // b_MINOVAN
            // 
            this.b_MINOVAN.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.b_MINOVAN.Location = new Point(512, 58);
            this.b_MINOVAN.Name = "b_MINOVAN";
            this.b_MINOVAN.Size = new Size(98, 30);
            this.b_MINOVAN.TabIndex = 588;
            this.b_MINOVAN.Text = "MINOVAN";
            this.b_MINOVAN.Visible = true;
            this.b_MINOVAN.Click += new EventHandler(this.b_MINOVAN_Click);
            // 
            // panel7
            // 
            this.panel7.BackColor = Color.White;
            this.panel7.Controls.Add(this.cb_ApplyOCserverIP);
            this.panel7.Controls.Add(this.nUD_OCserver3);
            this.panel7.Controls.Add(this.nUD_OCserver2);
            this.panel7.Controls.Add(this.label47);
            this.panel7.Controls.Add(this.label46);
            this.panel7.Controls.Add(this.nUD_OCserver1);
            this.panel7.Controls.Add(this.label45);
            this.panel7.Controls.Add(this.label44);
            this.panel7.Controls.Add(this.nUD_OCserver4);
            this.panel7.Controls.Add(this.nUD_OCport);
            this.panel7.Controls.Add(this.label43);
            this.panel7.Controls.Add(this.label42);
            this.panel7.Location = new Point(16, 367);
            this.panel7.Name = "panel7";
            this.panel7.Size = new Size(600, 65);
            // 
            // cb_ApplyOCserverIP
            // 
            this.cb_ApplyOCserverIP.Align = ButtonAlign.Center;
            this.cb_ApplyOCserverIP.BackColor = Color.White;
            this.cb_ApplyOCserverIP.BackDownColor = Color.White;
            this.cb_ApplyOCserverIP.DrawGradient = false;
            this.cb_ApplyOCserverIP.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.cb_ApplyOCserverIP.ForeColor = Color.White;
            this.cb_ApplyOCserverIP.ForeColorDisabled = Color.Gray;
            this.cb_ApplyOCserverIP.ForeDownColor = Color.Black;
            this.cb_ApplyOCserverIP.GradientDirection = Direction.Vertically;
            this.cb_ApplyOCserverIP.Icon = null;
            this.cb_ApplyOCserverIP.IconDisabled = null;
            this.cb_ApplyOCserverIP.IconMargin = 3;
            this.cb_ApplyOCserverIP.IconShift = true;
            this.cb_ApplyOCserverIP.IconTextMargin = 3;
            this.cb_ApplyOCserverIP.ImageDisabled = null;
            this.cb_ApplyOCserverIP.ImageDown = ((System.Drawing.Bitmap)(resources.GetObject("cb_ApplyOCserverIP.ImageDown")));
            this.cb_ApplyOCserverIP.ImageUp = ((System.Drawing.Bitmap)(resources.GetObject("cb_ApplyOCserverIP.ImageUp")));
            this.cb_ApplyOCserverIP.Location = new Point(518, 18);
            this.cb_ApplyOCserverIP.Name = "cb_ApplyOCserverIP";
            this.cb_ApplyOCserverIP.Orientation = ButtonOrientation.Horizontal;
            this.cb_ApplyOCserverIP.Shape = ButtonShape.Rectangular;
            this.cb_ApplyOCserverIP.ShowBorder = false;
            this.cb_ApplyOCserverIP.Size = new Size(73, 35);
            this.cb_ApplyOCserverIP.TabIndex = 586;
            this.cb_ApplyOCserverIP.Tag = "1002";
            this.cb_ApplyOCserverIP.Text = "APPLY";
            this.cb_ApplyOCserverIP.TextShift = true;
            this.cb_ApplyOCserverIP.Transparent = false;
            this.cb_ApplyOCserverIP.TransparentIcon = true;
            this.cb_ApplyOCserverIP.TransparentImage = false;
            this.cb_ApplyOCserverIP.Click += new EventHandler(this.cb_ApplyOCserverIP_Click);
            // 
            // nUD_OCserver3
            // 
            this.nUD_OCserver3.Font = new Font("Tahoma", 14F, FontStyle.Regular);
            this.nUD_OCserver3.Location = new Point(197, 22);
            this.nUD_OCserver3.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nUD_OCserver3.Name = "nUD_OCserver3";
            this.nUD_OCserver3.Size = new Size(68, 30);
            this.nUD_OCserver3.TabIndex = 579;
            this.nUD_OCserver3.Value = new decimal(new int[] { 151, 0, 0, 0 });
            // 
            // nUD_OCserver2
            // 
            this.nUD_OCserver2.Font = new Font("Tahoma", 14F, FontStyle.Regular);
            this.nUD_OCserver2.Location = new Point(109, 22);
            this.nUD_OCserver2.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nUD_OCserver2.Name = "nUD_OCserver2";
            this.nUD_OCserver2.Size = new Size(68, 30);
            this.nUD_OCserver2.TabIndex = 578;
            this.nUD_OCserver2.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // label47
            // 
            this.label47.Font = new Font("Tahoma", 25F, FontStyle.Regular);
            this.label47.Location = new Point(264, 18);
            this.label47.Name = "label47";
            this.label47.Size = new Size(16, 39);
            this.label47.Text = ".";
            // 
            // label46
            // 
            this.label46.Font = new Font("Tahoma", 25F, FontStyle.Regular);
            this.label46.Location = new Point(175, 18);
            this.label46.Name = "label46";
            this.label46.Size = new Size(16, 39);
            this.label46.Text = ".";
            // 
            // nUD_OCserver1
            // 
            this.nUD_OCserver1.Font = new Font("Tahoma", 14F, FontStyle.Regular);
            this.nUD_OCserver1.Location = new Point(21, 22);
            this.nUD_OCserver1.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nUD_OCserver1.Name = "nUD_OCserver1";
            this.nUD_OCserver1.Size = new Size(68, 30);
            this.nUD_OCserver1.TabIndex = 577;
            this.nUD_OCserver1.Value = new decimal(new int[] { 128, 0, 0, 0 });
            // 
            // label45
            // 
            this.label45.Font = new Font("Tahoma", 25F, FontStyle.Regular);
            this.label45.Location = new Point(87, 18);
            this.label45.Name = "label45";
            this.label45.Size = new Size(16, 39);
            this.label45.Text = ".";
            // 
            // label44
            // 
            this.label44.Font = new Font("Tahoma", 25F, FontStyle.Regular);
            this.label44.Location = new Point(368, 13);
            this.label44.Name = "label44";
            this.label44.Size = new Size(27, 39);
            this.label44.Text = ":";
            // 
            // nUD_OCserver4
            // 
            this.nUD_OCserver4.Font = new Font("Tahoma", 14F, FontStyle.Regular);
            this.nUD_OCserver4.Location = new Point(285, 22);
            this.nUD_OCserver4.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nUD_OCserver4.Name = "nUD_OCserver4";
            this.nUD_OCserver4.Size = new Size(68, 30);
            this.nUD_OCserver4.TabIndex = 580;
            this.nUD_OCserver4.Value = new decimal(new int[] { 241, 0, 0, 0 });
            // 
            // nUD_OCport
            // 
            this.nUD_OCport.Font = new Font("Tahoma", 14F, FontStyle.Regular);
            this.nUD_OCport.Location = new Point(407, 22);
            this.nUD_OCport.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nUD_OCport.Minimum = new decimal(new int[] { 1024, 0, 0, 0 });
            this.nUD_OCport.Name = "nUD_OCport";
            this.nUD_OCport.Size = new Size(85, 30);
            this.nUD_OCport.TabIndex = 582;
            this.nUD_OCport.Value = new decimal(new int[] { 60000, 0, 0, 0 });
            // 
            // label43
            // 
            this.label43.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.label43.Location = new Point(398, 4);
            this.label43.Name = "label43";
            this.label43.Size = new Size(102, 20);
            this.label43.Text = "PORT";
            this.label43.TextAlign = ContentAlignment.TopCenter;
            // 
            // label42
            // 
            this.label42.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.label42.Location = new Point(110, 4);
            this.label42.Name = "label42";
            this.label42.Size = new Size(157, 20);
            this.label42.Text = "OC SERVER IP";
            this.label42.TextAlign = ContentAlignment.TopCenter;
            // 
            // cB_ETH_ON
            // 
            this.cB_ETH_ON.Align = ButtonAlign.Center;
            this.cB_ETH_ON.BackColor = Color.White;
            this.cB_ETH_ON.BackDownColor = Color.White;
            this.cB_ETH_ON.DrawGradient = false;
            this.cB_ETH_ON.Font = new Font("Arial Narrow", 14F, FontStyle.Bold);
            this.cB_ETH_ON.ForeColor = Color.White;
            this.cB_ETH_ON.ForeColorDisabled = Color.Gray;
            this.cB_ETH_ON.ForeDownColor = Color.Black;
            this.cB_ETH_ON.GradientDirection = Direction.Vertically;
            this.cB_ETH_ON.Icon = ((System.Drawing.Bitmap)(resources.GetObject("cB_ETH_ON.Icon")));
            this.cB_ETH_ON.IconDisabled = null;
            this.cB_ETH_ON.IconMargin = 3;
            this.cB_ETH_ON.IconShift = true;
            this.cB_ETH_ON.IconTextMargin = 0;
            this.cB_ETH_ON.ImageDisabled = null;
            this.cB_ETH_ON.ImageDown = ((System.Drawing.Bitmap)(resources.GetObject("cB_ETH_ON.ImageDown")));
            this.cB_ETH_ON.ImageUp = ((System.Drawing.Bitmap)(resources.GetObject("cB_ETH_ON.ImageUp")));
            this.cB_ETH_ON.Location = new Point(335, 22);
            this.cB_ETH_ON.Name = "cB_ETH_ON";
            this.cB_ETH_ON.Orientation = ButtonOrientation.Horizontal;
            this.cB_ETH_ON.Shape = ButtonShape.Rectangular;
            this.cB_ETH_ON.ShowBorder = false;
            this.cB_ETH_ON.Size = new Size(133, 65);
            this.cB_ETH_ON.TabIndex = 565;
            this.cB_ETH_ON.Tag = "1000";
            this.cB_ETH_ON.Text = "ETH";
            this.cB_ETH_ON.TextShift = true;
            this.cB_ETH_ON.Transparent = false;
            this.cB_ETH_ON.TransparentIcon = true;
            this.cB_ETH_ON.TransparentImage = false;
            this.cB_ETH_ON.Click += new EventHandler(this.cB_ETH_ON_Click);
            // 
            // cB_GSM_ON
            // 
            this.cB_GSM_ON.Align = ButtonAlign.Center;
            this.cB_GSM_ON.BackColor = Color.White;
            this.cB_GSM_ON.BackDownColor = Color.White;
            this.cB_GSM_ON.DrawGradient = false;
            this.cB_GSM_ON.Font = new Font("Arial Narrow", 14F, FontStyle.Bold);
            this.cB_GSM_ON.ForeColor = Color.White;
            this.cB_GSM_ON.ForeColorDisabled = Color.Gray;
            this.cB_GSM_ON.ForeDownColor = Color.Black;
            this.cB_GSM_ON.GradientDirection = Direction.Vertically;
            this.cB_GSM_ON.Icon = ((System.Drawing.Bitmap)(resources.GetObject("cB_GSM_ON.Icon")));
            this.cB_GSM_ON.IconDisabled = null;
            this.cB_GSM_ON.IconMargin = 3;
            this.cB_GSM_ON.IconShift = true;
            this.cB_GSM_ON.IconTextMargin = 0;
            this.cB_GSM_ON.ImageDisabled = null;
            this.cB_GSM_ON.ImageDown = ((System.Drawing.Bitmap)(resources.GetObject("cB_GSM_ON.ImageDown")));
            this.cB_GSM_ON.ImageUp = ((System.Drawing.Bitmap)(resources.GetObject("cB_GSM_ON.ImageUp")));
            this.cB_GSM_ON.Location = new Point(143, 22);
            this.cB_GSM_ON.Name = "cB_GSM_ON";
            this.cB_GSM_ON.Orientation = ButtonOrientation.Horizontal;
            this.cB_GSM_ON.Shape = ButtonShape.Rectangular;
            this.cB_GSM_ON.ShowBorder = false;
            this.cB_GSM_ON.Size = new Size(133, 65);
            this.cB_GSM_ON.TabIndex = 564;
            this.cB_GSM_ON.Tag = "1000";
            this.cB_GSM_ON.Text = "GSM";
            this.cB_GSM_ON.TextShift = true;
            this.cB_GSM_ON.Transparent = false;
            this.cB_GSM_ON.TransparentIcon = true;
            this.cB_GSM_ON.TransparentImage = false;
            this.cB_GSM_ON.Click += new EventHandler(this.cB_GSM_ON_Click);
            // 
            // cBox_Devices
            // 
            this.cBox_Devices.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            this.cBox_Devices.Location = new Point(16, 61);
            this.cBox_Devices.Name = "cBox_Devices";
            this.cBox_Devices.Size = new Size(124, 26);
            this.cBox_Devices.TabIndex = 585;
            this.cBox_Devices.Visible = false;
            // 
            // panel_GSM
            // 
            this.panel_GSM.BackColor = Color.White;
            this.panel_GSM.Controls.Add(this.tabC_GSM);
            this.panel_GSM.Controls.Add(this.l_RASstatus);
            this.panel_GSM.Controls.Add(this.panel6);
            this.panel_GSM.Location = new Point(16, 102);
            this.panel_GSM.Name = "panel_GSM";
            this.panel_GSM.Size = new Size(600, 247);
            this.panel_GSM.Visible = false;
            // 
            // tabC_GSM
            // 
            this.tabC_GSM.Controls.Add(this.tabPage8);
            this.tabC_GSM.Controls.Add(this.tabPage9);
            this.tabC_GSM.Font = new Font("Tahoma", 12F, FontStyle.Bold);
            this.tabC_GSM.Location = new Point(9, 8);
            this.tabC_GSM.Name = "tabC_GSM";
            this.tabC_GSM.SelectedIndex = 0;
            this.tabC_GSM.Size = new Size(420, 207);
            this.tabC_GSM.TabIndex = 607;
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.label51);
            this.tabPage8.Controls.Add(this.label52);
            this.tabPage8.Controls.Add(this.label53);
            this.tabPage8.Controls.Add(this.cB_DisconnectRAS);
            this.tabPage8.Controls.Add(this.label55);
            this.tabPage8.Controls.Add(this.cB_ConnectRAS);
            this.tabPage8.Controls.Add(this.cB_CreateRAS);
            this.tabPage8.Controls.Add(this.tB_gsmuser);
            this.tabPage8.Controls.Add(this.tB_gsmpasswd);
            this.tabPage8.Controls.Add(this.tB_gsmnum);
            this.tabPage8.Controls.Add(this.tB_gsmapn);
            this.tabPage8.Location = new Point(4, 28);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new Size(412, 175);
            this.tabPage8.Text = " GPRS/MINOVAN ";


            this.label51.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.label51.Location = new Point(-15, 11);
            this.label51.Name = "label51";
            this.label51.Size = new Size(98, 20);
            this.label51.Text = "USER:";
            this.label51.TextAlign = ContentAlignment.TopRight;

            this.label52.Font = new Font("Tahoma", 10F, FontStyle.Bold);
            this.label52.Location = new Point(-15, 57);


        }
    }
}
