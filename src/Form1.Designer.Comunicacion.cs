using System;

namespace WCE_CHAdeMO
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required method for Designer support -- do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            // 
            // label52
            // 
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(98, 20);
            this.label52.Text = "PASSWORD:";
            this.label52.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label53
            // 
            this.label53.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label53.Location = new System.Drawing.Point(-15, 103);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(98, 20);
            this.label53.Text = "APN:";
            this.label53.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cB_DisconnectRAS
            // 
            this.cB_DisconnectRAS.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.cB_DisconnectRAS.BackColor = System.Drawing.Color.White;
            this.cB_DisconnectRAS.BackDownColor = System.Drawing.Color.White;
            this.cB_DisconnectRAS.DrawGradient = false;
            this.cB_DisconnectRAS.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.cB_DisconnectRAS.ForeColor = System.Drawing.Color.OrangeRed;
            this.cB_DisconnectRAS.ForeColorDisabled = System.Drawing.Color.Gray;
            this.cB_DisconnectRAS.ForeDownColor = System.Drawing.Color.Black;
            this.cB_DisconnectRAS.GradientDirection = PPCC.ColorButton.Direction.DownToUp;
            this.cB_DisconnectRAS.Icon = null;
            this.cB_DisconnectRAS.IconDisabled = null;
            this.cB_DisconnectRAS.IconMargin = 3;
            this.cB_DisconnectRAS.IconShift = true;
            this.cB_DisconnectRAS.IconTextMargin = 3;
            this.cB_DisconnectRAS.ImageDisabled = null;
            this.cB_DisconnectRAS.ImageDown = ((System.Drawing.Bitmap)(resources.GetObject("cB_DisconnectRAS.ImageDown")));
            this.cB_DisconnectRAS.ImageUp = ((System.Drawing.Bitmap)(resources.GetObject("cB_DisconnectRAS.ImageUp")));
            this.cB_DisconnectRAS.Location = new System.Drawing.Point(269, 130);
            this.cB_DisconnectRAS.Name = "cB_DisconnectRAS";
            this.cB_DisconnectRAS.Orientation = PPCC.ColorButton.ButtonOrientation.Auto;
            this.cB_DisconnectRAS.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.cB_DisconnectRAS.ShowBorder = false;
            this.cB_DisconnectRAS.Size = new System.Drawing.Size(114, 42);
            this.cB_DisconnectRAS.TabIndex = 593;
            this.cB_DisconnectRAS.Tag = "1002";
            this.cB_DisconnectRAS.Text = "DISCONNECT";
            this.cB_DisconnectRAS.TextShift = true;
            this.cB_DisconnectRAS.Transparent = false;
            this.cB_DisconnectRAS.TransparentIcon = true;
            this.cB_DisconnectRAS.TransparentImage = false;
            this.cB_DisconnectRAS.Click += new System.EventHandler(this.cB_DisconnectRAS_Click);
            // 
            // label55
            // 
            this.label55.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label55.Location = new System.Drawing.Point(-15, 149);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(98, 20);
            this.label55.Text = "NUMBER:";
            this.label55.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cB_ConnectRAS
            // 
            this.cB_ConnectRAS.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.cB_ConnectRAS.BackColor = System.Drawing.Color.White;
            this.cB_ConnectRAS.BackDownColor = System.Drawing.Color.White;
            this.cB_ConnectRAS.DrawGradient = false;
            this.cB_ConnectRAS.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.cB_ConnectRAS.ForeColor = System.Drawing.Color.LimeGreen;
            this.cB_ConnectRAS.ForeColorDisabled = System.Drawing.Color.Gray;
            this.cB_ConnectRAS.ForeDownColor = System.Drawing.Color.Black;
            this.cB_ConnectRAS.GradientDirection = PPCC.ColorButton.Direction.DownToUp;
            this.cB_ConnectRAS.Icon = null;
            this.cB_ConnectRAS.IconDisabled = null;
            this.cB_ConnectRAS.IconMargin = 3;
            this.cB_ConnectRAS.IconShift = true;
            this.cB_ConnectRAS.IconTextMargin = 3;
            this.cB_ConnectRAS.ImageDisabled = null;
            this.cB_ConnectRAS.ImageDown = ((System.Drawing.Bitmap)(resources.GetObject("cB_ConnectRAS.ImageDown")));
            this.cB_ConnectRAS.ImageUp = ((System.Drawing.Bitmap)(resources.GetObject("cB_ConnectRAS.ImageUp")));
            this.cB_ConnectRAS.Location = new System.Drawing.Point(269, 68);
            this.cB_ConnectRAS.Name = "cB_ConnectRAS";
            this.cB_ConnectRAS.Orientation = PPCC.ColorButton.ButtonOrientation.Auto;
            this.cB_ConnectRAS.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.cB_ConnectRAS.ShowBorder = false;
            this.cB_ConnectRAS.Size = new System.Drawing.Size(114, 42);
            this.cB_ConnectRAS.TabIndex = 573;
            this.cB_ConnectRAS.Tag = "1002";
            this.cB_ConnectRAS.Text = "CONNECT";
            this.cB_ConnectRAS.TextShift = true;
            this.cB_ConnectRAS.Transparent = false;
            this.cB_ConnectRAS.TransparentIcon = true;
            this.cB_ConnectRAS.TransparentImage = false;
            this.cB_ConnectRAS.Click += new System.EventHandler(this.cB_ConnectRAS_Click);
            // 
            // cB_CreateRAS
            // 
            this.cB_CreateRAS.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.cB_CreateRAS.BackColor = System.Drawing.Color.White;
            this.cB_CreateRAS.BackDownColor = System.Drawing.Color.White;
            this.cB_CreateRAS.DrawGradient = false;
            this.cB_CreateRAS.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.cB_CreateRAS.ForeColor = System.Drawing.Color.White;
            this.cB_CreateRAS.ForeColorDisabled = System.Drawing.Color.Gray;
            this.cB_CreateRAS.ForeDownColor = System.Drawing.Color.Black;
            this.cB_CreateRAS.GradientDirection = PPCC.ColorButton.Direction.DownToUp;
            this.cB_CreateRAS.Icon = null;
            this.cB_CreateRAS.IconDisabled = null;
            this.cB_CreateRAS.IconMargin = 3;
            this.cB_CreateRAS.IconShift = true;
            this.cB_CreateRAS.IconTextMargin = 3;
            this.cB_CreateRAS.ImageDisabled = null;
            this.cB_CreateRAS.ImageDown = ((System.Drawing.Bitmap)(resources.GetObject("cB_CreateRAS.ImageDown")));
            this.cB_CreateRAS.ImageUp = ((System.Drawing.Bitmap)(resources.GetObject("cB_CreateRAS.ImageUp")));
            this.cB_CreateRAS.Location = new System.Drawing.Point(269, 6);
            this.cB_CreateRAS.Name = "cB_CreateRAS";
            this.cB_CreateRAS.Orientation = PPCC.ColorButton.ButtonOrientation.Auto;
            this.cB_CreateRAS.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.cB_CreateRAS.ShowBorder = false;
            this.cB_CreateRAS.Size = new System.Drawing.Size(114, 42);
            this.cB_CreateRAS.TabIndex = 579;
            this.cB_CreateRAS.Tag = "1002";
            this.cB_CreateRAS.Text = "MODIFY";
            this.cB_CreateRAS.TextShift = true;
            this.cB_CreateRAS.Transparent = false;
            this.cB_CreateRAS.TransparentIcon = true;
            this.cB_CreateRAS.TransparentImage = false;
            this.cB_CreateRAS.Click += new System.EventHandler(this.cB_CreateRAS_Click);
            // 
            // tB_gsmuser
            // 
            this.tB_gsmuser.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.tB_gsmuser.Location = new System.Drawing.Point(98, 8);
            this.tB_gsmuser.Name = "tB_gsmuser";
            this.tB_gsmuser.Size = new System.Drawing.Size(142, 26);
            this.tB_gsmuser.TabIndex = 10;
            this.tB_gsmuser.Text = "vodafone";
            this.tB_gsmuser.GotFocus += new System.EventHandler(this.ShowQWERTWithNOOffset);
            this.tB_gsmuser.LostFocus += new System.EventHandler(this.TexBox_LostFocus);
            // 
            // tB_gsmpasswd
            // 
            this.tB_gsmpasswd.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.tB_gsmpasswd.Location = new System.Drawing.Point(97, 54);
            this.tB_gsmpasswd.Name = "tB_gsmpasswd";
            this.tB_gsmpasswd.PasswordChar = '*';
            this.tB_gsmpasswd.Size = new System.Drawing.Size(142, 26);
            this.tB_gsmpasswd.TabIndex = 11;
            this.tB_gsmpasswd.Text = "vodafone";
            this.tB_gsmpasswd.GotFocus += new System.EventHandler(this.ShowQWERTWithNOOffset);
            this.tB_gsmpasswd.LostFocus += new System.EventHandler(this.TexBox_LostFocus);
            // 
            // tB_gsmnum
            // 
            this.tB_gsmnum.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.tB_gsmnum.Location = new System.Drawing.Point(97, 146);
            this.tB_gsmnum.Name = "tB_gsmnum";
            this.tB_gsmnum.Size = new System.Drawing.Size(142, 26);
            this.tB_gsmnum.TabIndex = 14;
            this.tB_gsmnum.Text = "*99***1#";
            this.tB_gsmnum.GotFocus += new System.EventHandler(this.ShowQWERTWithOffset);
            this.tB_gsmnum.LostFocus += new System.EventHandler(this.TexBox_LostFocus);
            // 
            // tB_gsmapn
            // 
            this.tB_gsmapn.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.tB_gsmapn.Location = new System.Drawing.Point(97, 100);
            this.tB_gsmapn.Name = "tB_gsmapn";
            this.tB_gsmapn.Size = new System.Drawing.Size(142, 26);
            this.tB_gsmapn.TabIndex = 12;
            this.tB_gsmapn.Text = "airtelnet.es";
            this.tB_gsmapn.GotFocus += new System.EventHandler(this.ShowQWERTWithNOOffset);
            this.tB_gsmapn.LostFocus += new System.EventHandler(this.TexBox_LostFocus);
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.label58);
            this.tabPage9.Controls.Add(this.label57);
            this.tabPage9.Controls.Add(this.label56);
            this.tabPage9.Controls.Add(this.tb_intervalNumSMS_Beat);
            this.tabPage9.Controls.Add(this.cBox_intervalUnitSMS_Beat);
            this.tabPage9.Controls.Add(this.tB_textSMS_Beat);
            this.tabPage9.Controls.Add(this.tB_numSMS_Beat);
            this.tabPage9.Controls.Add(this.cB_SMS_OnOff_Beat);
            this.tabPage9.Location = new System.Drawing.Point(4, 28);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(412, 175);
            this.tabPage9.Text = " SMS ";
            // 
            // label58
            // 
            this.label58.Enabled = false;
            this.label58.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label58.Location = new System.Drawing.Point(11, 68);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(85, 15);
            this.label58.Text = "SMS TEXT:";
            // 
            // label57
            // 
            this.label57.Enabled = false;
            this.label57.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label57.Location = new System.Drawing.Point(253, 11);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(125, 15);
            this.label57.Text = "TIME INTERVAL:";
            // 
            // label56
            // 
            this.label56.Enabled = false;
            this.label56.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label56.Location = new System.Drawing.Point(11, 11);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(85, 15);
            this.label56.Text = "SMS NUM:";
            // 
            // tb_intervalNumSMS_Beat
            // 
            this.tb_intervalNumSMS_Beat.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.tb_intervalNumSMS_Beat.Location = new System.Drawing.Point(244, 29);
            this.tb_intervalNumSMS_Beat.Name = "tb_intervalNumSMS_Beat";
            this.tb_intervalNumSMS_Beat.Size = new System.Drawing.Size(28, 26);
            this.tb_intervalNumSMS_Beat.TabIndex = 569;
            this.tb_intervalNumSMS_Beat.Text = "1";
            this.tb_intervalNumSMS_Beat.GotFocus += new System.EventHandler(this.ShowQWERTWithNOOffset);
            this.tb_intervalNumSMS_Beat.LostFocus += new System.EventHandler(this.TexBox_LostFocus);
            // 
            // cBox_intervalUnitSMS_Beat
            // 
            this.cBox_intervalUnitSMS_Beat.DisplayMember = "0";
            this.cBox_intervalUnitSMS_Beat.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.cBox_intervalUnitSMS_Beat.Items.Add("MIN");
            this.cBox_intervalUnitSMS_Beat.Items.Add("HOURS");
            this.cBox_intervalUnitSMS_Beat.Location = new System.Drawing.Point(287, 29);
            this.cBox_intervalUnitSMS_Beat.Name = "cBox_intervalUnitSMS_Beat";
            this.cBox_intervalUnitSMS_Beat.Size = new System.Drawing.Size(100, 26);
            this.cBox_intervalUnitSMS_Beat.TabIndex = 568;
            // 
            // tB_textSMS_Beat
            // 
            this.tB_textSMS_Beat.Location = new System.Drawing.Point(10, 84);
            this.tB_textSMS_Beat.Multiline = true;
            this.tB_textSMS_Beat.Name = "tB_textSMS_Beat";
            this.tB_textSMS_Beat.Size = new System.Drawing.Size(212, 70);
            this.tB_textSMS_Beat.TabIndex = 567;
            this.tB_textSMS_Beat.Text = "ESTO ES UNA PRUEBA CERDO!. CARGADOR PREPARADO. SMS DE LATIDO CADA: ";
            this.tB_textSMS_Beat.GotFocus += new System.EventHandler(this.ShowQWERTWithNOOffset);
            this.tB_textSMS_Beat.LostFocus += new System.EventHandler(this.TexBox_LostFocus);
            // 
            // tB_numSMS_Beat
            // 
            this.tB_numSMS_Beat.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.tB_numSMS_Beat.Location = new System.Drawing.Point(10, 29);
            this.tB_numSMS_Beat.Name = "tB_numSMS_Beat";
            this.tB_numSMS_Beat.Size = new System.Drawing.Size(156, 26);
            this.tB_numSMS_Beat.TabIndex = 566;
            this.tB_numSMS_Beat.Text = "+34600000000";
            this.tB_numSMS_Beat.GotFocus += new System.EventHandler(this.ShowQWERTWithNOOffset);
            this.tB_numSMS_Beat.LostFocus += new System.EventHandler(this.TexBox_LostFocus);
            // 
            // cB_SMS_OnOff_Beat
            // 
            this.cB_SMS_OnOff_Beat.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.cB_SMS_OnOff_Beat.BackColor = System.Drawing.Color.White;
            this.cB_SMS_OnOff_Beat.BackDownColor = System.Drawing.Color.White;
            this.cB_SMS_OnOff_Beat.DrawGradient = false;
            this.cB_SMS_OnOff_Beat.Font = new System.Drawing.Font("Arial Narrow", 14F, System.Drawing.FontStyle.Bold);
            this.cB_SMS_OnOff_Beat.ForeColor = System.Drawing.Color.White;
            this.cB_SMS_OnOff_Beat.ForeColorDisabled = System.Drawing.Color.Gray;
            this.cB_SMS_OnOff_Beat.ForeDownColor = System.Drawing.Color.Black;
            this.cB_SMS_OnOff_Beat.GradientDirection = PPCC.ColorButton.Direction.DownToUp;
            this.cB_SMS_OnOff_Beat.Icon = ((System.Drawing.Bitmap)(resources.GetObject("cB_SMS_OnOff_Beat.Icon")));
            this.cB_SMS_OnOff_Beat.IconDisabled = null;
            this.cB_SMS_OnOff_Beat.IconMargin = 3;
            this.cB_SMS_OnOff_Beat.IconShift = true;
            this.cB_SMS_OnOff_Beat.IconTextMargin = 0;
            this.cB_SMS_OnOff_Beat.ImageDisabled = null;
            this.cB_SMS_OnOff_Beat.ImageDown = ((System.Drawing.Bitmap)(resources.GetObject("cB_SMS_OnOff_Beat.ImageDown")));
            this.cB_SMS_OnOff_Beat.ImageUp = ((System.Drawing.Bitmap)(resources.GetObject("cB_SMS_OnOff_Beat.ImageUp")));
            this.cB_SMS_OnOff_Beat.Location = new System.Drawing.Point(257, 98);
            this.cB_SMS_OnOff_Beat.Name = "cB_SMS_OnOff_Beat";
            this.cB_SMS_OnOff_Beat.Orientation = PPCC.ColorButton.ButtonOrientation.Auto;
            this.cB_SMS_OnOff_Beat.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.cB_SMS_OnOff_Beat.ShowBorder = false;
            this.cB_SMS_OnOff_Beat.Size = new System.Drawing.Size(130, 56);
            this.cB_SMS_OnOff_Beat.TabIndex = 565;
            this.cB_SMS_OnOff_Beat.Tag = "1000";
            this.cB_SMS_OnOff_Beat.Text = "SMS";
            this.cB_SMS_OnOff_Beat.TextShift = true;
            this.cB_SMS_OnOff_Beat.Transparent = false;
            this.cB_SMS_OnOff_Beat.TransparentIcon = true;
            this.cB_SMS_OnOff_Beat.TransparentImage = false;
            this.cB_SMS_OnOff_Beat.Click += new System.EventHandler(this.cB_SMS_Beat_Click);
            // 
            // l_RASstatus
            // 
            this.l_RASstatus.Font = new System.Drawing.Font("Tahoma", 16F, System.Drawing.FontStyle.Regular);
            this.l_RASstatus.ForeColor = System.Drawing.Color.Blue;
            this.l_RASstatus.Location = new System.Drawing.Point(40, 218);
            this.l_RASstatus.Name = "l_RASstatus";
            this.l_RASstatus.Size = new System.Drawing.Size(324, 26);
            this.l_RASstatus.Text = "MODEM STATUS";
            this.l_RASstatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.cb_gsmEnterPIN);
            this.panel6.Controls.Add(this.tB_modemresponse);
            this.panel6.Controls.Add(this.cB_gsmPINstatus);
            this.panel6.Controls.Add(this.l_gsmPINstatus);
            this.panel6.Controls.Add(this.l_gsmPIN);
            this.panel6.Controls.Add(this.tB_gsmPIN);
            this.panel6.Location = new System.Drawing.Point(437, 8);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(152, 231);
            // 
            // cb_gsmEnterPIN
            // 
            this.cb_gsmEnterPIN.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.cb_gsmEnterPIN.BackColor = System.Drawing.Color.White;
            this.cb_gsmEnterPIN.BackDownColor = System.Drawing.Color.White;
            this.cb_gsmEnterPIN.DrawGradient = false;
            this.cb_gsmEnterPIN.Enabled = false;
            this.cb_gsmEnterPIN.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.cb_gsmEnterPIN.ForeColor = System.Drawing.Color.White;
            this.cb_gsmEnterPIN.ForeColorDisabled = System.Drawing.Color.Gray;
            this.cb_gsmEnterPIN.ForeDownColor = System.Drawing.Color.Black;
            this.cb_gsmEnterPIN.GradientDirection = PPCC.ColorButton.Direction.DownToUp;
            this.cb_gsmEnterPIN.Icon = null;
            this.cb_gsmEnterPIN.IconDisabled = null;
            this.cb_gsmEnterPIN.IconMargin = 3;
            this.cb_gsmEnterPIN.IconShift = true;
            this.cb_gsmEnterPIN.IconTextMargin = 3;
            this.cb_gsmEnterPIN.ImageDisabled = null;
            this.cb_gsmEnterPIN.ImageDown = ((System.Drawing.Bitmap)(resources.GetObject("cb_gsmEnterPIN.ImageDown")));
            this.cb_gsmEnterPIN.ImageUp = ((System.Drawing.Bitmap)(resources.GetObject("cb_gsmEnterPIN.ImageUp")));
            this.cb_gsmEnterPIN.Location = new System.Drawing.Point(14, 142);
            this.cb_gsmEnterPIN.Name = "cb_gsmEnterPIN";
            this.cb_gsmEnterPIN.Orientation = PPCC.ColorButton.ButtonOrientation.Auto;
            this.cb_gsmEnterPIN.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.cb_gsmEnterPIN.ShowBorder = false;
            this.cb_gsmEnterPIN.Size = new System.Drawing.Size(125, 37);
            this.cb_gsmEnterPIN.TabIndex = 592;
            this.cb_gsmEnterPIN.Tag = "1002";
            this.cb_gsmEnterPIN.Text = "ENTER PIN";
            this.cb_gsmEnterPIN.TextShift = true;
            this.cb_gsmEnterPIN.Transparent = false;
            this.cb_gsmEnterPIN.TransparentIcon = true;
            this.cb_gsmEnterPIN.TransparentImage = false;
            this.cb_gsmEnterPIN.Click += new System.EventHandler(this.cb_EnterPIN_Click);
            // 
            // tB_modemresponse
            // 
            this.tB_modemresponse.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.tB_modemresponse.Location = new System.Drawing.Point(5, 186);
            this.tB_modemresponse.Multiline = true;
            this.tB_modemresponse.Name = "tB_modemresponse";
            this.tB_modemresponse.Size = new System.Drawing.Size(143, 40);
            this.tB_modemresponse.TabIndex = 600;
            this.tB_modemresponse.Visible = false;
            this.tB_modemresponse.WordWrap = false;
            // 
            // cB_gsmPINstatus
            // 
            this.cB_gsmPINstatus.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.cB_gsmPINstatus.BackColor = System.Drawing.SystemColors.Desktop;
            this.cB_gsmPINstatus.BackDownColor = System.Drawing.Color.White;
            this.cB_gsmPINstatus.DrawGradient = true;
            this.cB_gsmPINstatus.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.cB_gsmPINstatus.ForeColor = System.Drawing.Color.Black;
            this.cB_gsmPINstatus.ForeColorDisabled = System.Drawing.Color.Gray;
            this.cB_gsmPINstatus.ForeDownColor = System.Drawing.Color.White;
            this.cB_gsmPINstatus.GradientDirection = PPCC.ColorButton.Direction.DownToUp;
            this.cB_gsmPINstatus.Icon = null;
            this.cB_gsmPINstatus.IconDisabled = null;
            this.cB_gsmPINstatus.IconMargin = 3;
            this.cB_gsmPINstatus.IconShift = true;
            this.cB_gsmPINstatus.IconTextMargin = 3;
            this.cB_gsmPINstatus.ImageDisabled = null;
            this.cB_gsmPINstatus.ImageDown = null;
            this.cB_gsmPINstatus.ImageUp = null;
            this.cB_gsmPINstatus.Location = new System.Drawing.Point(33, 52);
            this.cB_gsmPINstatus.Name = "cB_gsmPINstatus";
            this.cB_gsmPINstatus.Orientation = PPCC.ColorButton.ButtonOrientation.Auto;
            this.cB_gsmPINstatus.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.cB_gsmPINstatus.ShowBorder = false;
            this.cB_gsmPINstatus.Size = new System.Drawing.Size(80, 30);
            this.cB_gsmPINstatus.TabIndex = 605;
            this.cB_gsmPINstatus.Text = "VERIFY";
            this.cB_gsmPINstatus.TextShift = true;
            this.cB_gsmPINstatus.Transparent = true;
            this.cB_gsmPINstatus.TransparentIcon = true;
            this.cB_gsmPINstatus.TransparentImage = true;
            this.cB_gsmPINstatus.Click += new System.EventHandler(this.cB_gsmPINstatus_Click);
            // 
            // l_gsmPINstatus
            // 
            this.l_gsmPINstatus.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.l_gsmPINstatus.Location = new System.Drawing.Point(19, 11);
            this.l_gsmPINstatus.Name = "l_gsmPINstatus";
            this.l_gsmPINstatus.Size = new System.Drawing.Size(114, 36);
            this.l_gsmPINstatus.Text = "PIN MODEM STATUS";
            this.l_gsmPINstatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // l_gsmPIN
            // 
            this.l_gsmPIN.Enabled = false;
            this.l_gsmPIN.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.l_gsmPIN.Location = new System.Drawing.Point(14, 106);
            this.l_gsmPIN.Name = "l_gsmPIN";
            this.l_gsmPIN.Size = new System.Drawing.Size(52, 20);
            this.l_gsmPIN.Text = "PIN:";
            this.l_gsmPIN.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tB_gsmPIN
            // 
            this.tB_gsmPIN.Enabled = false;
            this.tB_gsmPIN.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.tB_gsmPIN.Location = new System.Drawing.Point(77, 102);
            this.tB_gsmPIN.Name = "tB_gsmPIN";
            this.tB_gsmPIN.PasswordChar = '*';
            this.tB_gsmPIN.Size = new System.Drawing.Size(53, 26);
            this.tB_gsmPIN.TabIndex = 13;
            this.tB_gsmPIN.Text = "0000";
            this.tB_gsmPIN.GotFocus += new System.EventHandler(this.ShowQWERTWithNOOffset);
            this.tB_gsmPIN.LostFocus += new System.EventHandler(this.TexBox_LostFocus);
            // 
            // panel_ETH
            // 
            this.panel_ETH.BackColor = System.Drawing.Color.White;
            this.panel_ETH.Controls.Add(this.cB_ApplyETHcfg);
            this.panel_ETH.Controls.Add(this.tabC_IP);
            this.panel_ETH.Controls.Add(this.cB_DHCPenabled);
            this.panel_ETH.Location = new System.Drawing.Point(16, 102);
            this.panel_ETH.Name = "panel_ETH";
            this.panel_ETH.Size = new System.Drawing.Size(600, 247);
            this.panel_ETH.Visible = false;
            // 
            // cB_ApplyETHcfg
            // 
            this.cB_ApplyETHcfg.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.cB_ApplyETHcfg.BackColor = System.Drawing.Color.White;
            this.cB_ApplyETHcfg.BackDownColor = System.Drawing.Color.White;
            this.cB_ApplyETHcfg.DrawGradient = false;
            this.cB_ApplyETHcfg.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.cB_ApplyETHcfg.ForeColor = System.Drawing.Color.White;
            this.cB_ApplyETHcfg.ForeColorDisabled = System.Drawing.Color.Gray;
            this.cB_ApplyETHcfg.ForeDownColor = System.Drawing.Color.Black;
            this.cB_ApplyETHcfg.GradientDirection = PPCC.ColorButton.Direction.DownToUp;
            this.cB_ApplyETHcfg.Icon = null;
            this.cB_ApplyETHcfg.IconDisabled = null;
            this.cB_ApplyETHcfg.IconMargin = 3;
            this.cB_ApplyETHcfg.IconShift = true;
            this.cB_ApplyETHcfg.IconTextMargin = 3;
            this.cB_ApplyETHcfg.ImageDisabled = null;
            this.cB_ApplyETHcfg.ImageDown = ((System.Drawing.Bitmap)(resources.GetObject("cB_ApplyETHcfg.ImageDown")));
            this.cB_ApplyETHcfg.ImageUp = ((System.Drawing.Bitmap)(resources.GetObject("cB_ApplyETHcfg.ImageUp")));
            this.cB_ApplyETHcfg.Location = new System.Drawing.Point(505, 91);
            this.cB_ApplyETHcfg.Name = "cB_ApplyETHcfg";
            this.cB_ApplyETHcfg.Orientation = PPCC.ColorButton.ButtonOrientation.Auto;
            this.cB_ApplyETHcfg.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.cB_ApplyETHcfg.ShowBorder = false;
            this.cB_ApplyETHcfg.Size = new System.Drawing.Size(89, 65);
            this.cB_ApplyETHcfg.TabIndex = 572;
            this.cB_ApplyETHcfg.Tag = "1002";
            this.cB_ApplyETHcfg.Text = "APPLY";
            this.cB_ApplyETHcfg.TextShift = true;
            this.cB_ApplyETHcfg.Transparent = false;
            this.cB_ApplyETHcfg.TransparentIcon = true;
            this.cB_ApplyETHcfg.TransparentImage = false;
            this.cB_ApplyETHcfg.Click += new System.EventHandler(this.cB_ApplyETHcfg_Click);
            // 
            // tabC_IP
            // 
            this.tabC_IP.Controls.Add(this.tabPage5);
            this.tabC_IP.Controls.Add(this.tabPage6);
            this.tabC_IP.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tabC_IP.Location = new System.Drawing.Point(133, 14);
            this.tabC_IP.Name = "tabC_IP";
            this.tabC_IP.SelectedIndex = 0;
            this.tabC_IP.Size = new System.Drawing.Size(367, 218);
            this.tabC_IP.TabIndex = 578;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.nUD_GWay3);
            this.tabPage5.Controls.Add(this.nUD_GWay2);
            this.tabPage5.Controls.Add(this.nUD_mask3);
            this.tabPage5.Controls.Add(this.nUD_mask2);
            this.tabPage5.Controls.Add(this.nUD_IP2);
            this.tabPage5.Controls.Add(this.nUD_IP3);
            this.tabPage5.Controls.Add(this.label24);
            this.tabPage5.Controls.Add(this.nUD_GWay4);
            this.tabPage5.Controls.Add(this.label11);
            this.tabPage5.Controls.Add(this.nUD_IP1);
            this.tabPage5.Controls.Add(this.nUD_mask4);
            this.tabPage5.Controls.Add(this.nUD_IP4);
            this.tabPage5.Controls.Add(this.nUD_mask1);
            this.tabPage5.Controls.Add(this.nUD_GWay1);
            this.tabPage5.Controls.Add(this.label40);
            this.tabPage5.Location = new System.Drawing.Point(4, 28);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(359, 186);
            this.tabPage5.Text = "IP Adress ";
            // 
            // nUD_GWay3
            // 
            this.nUD_GWay3.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.nUD_GWay3.Location = new System.Drawing.Point(189, 149);
            this.nUD_GWay3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nUD_GWay3.Name = "nUD_GWay3";
            this.nUD_GWay3.Size = new System.Drawing.Size(68, 30);
            this.nUD_GWay3.TabIndex = 575;
            // 
            // nUD_GWay2
            // 
            this.nUD_GWay2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.nUD_GWay2.Location = new System.Drawing.Point(101, 149);
            this.nUD_GWay2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nUD_GWay2.Name = "nUD_GWay2";
            this.nUD_GWay2.Size = new System.Drawing.Size(68, 30);
            this.nUD_GWay2.TabIndex = 574;
            this.nUD_GWay2.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // nUD_mask3
            // 
            this.nUD_mask3.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.nUD_mask3.Location = new System.Drawing.Point(189, 86);
            this.nUD_mask3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nUD_mask3.Name = "nUD_mask3";
            this.nUD_mask3.Size = new System.Drawing.Size(68, 30);
            this.nUD_mask3.TabIndex = 570;
            // 
            // nUD_mask2
            // 
            this.nUD_mask2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.nUD_mask2.Location = new System.Drawing.Point(101, 86);
            this.nUD_mask2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nUD_mask2.Name = "nUD_mask2";
            this.nUD_mask2.Size = new System.Drawing.Size(68, 30);
            this.nUD_mask2.TabIndex = 569;
            this.nUD_mask2.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // nUD_IP2
            // 
            this.nUD_IP2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.nUD_IP2.Location = new System.Drawing.Point(101, 22);
            this.nUD_IP2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nUD_IP2.Name = "nUD_IP2";
            this.nUD_IP2.Size = new System.Drawing.Size(68, 30);
            this.nUD_IP2.TabIndex = 565;
            this.nUD_IP2.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // nUD_IP3
            // 
            this.nUD_IP3.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.nUD_IP3.Location = new System.Drawing.Point(189, 22);
            this.nUD_IP3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nUD_IP3.Name = "nUD_IP3";
            this.nUD_IP3.Size = new System.Drawing.Size(68, 30);
            this.nUD_IP3.TabIndex = 566;
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label24.Location = new System.Drawing.Point(102, 5);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(157, 20);
            this.label24.Text = "LOCAL IP ADDRESS";
            this.label24.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // nUD_GWay4
            // 
            this.nUD_GWay4.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.nUD_GWay4.Location = new System.Drawing.Point(277, 149);
            this.nUD_GWay4.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nUD_GWay4.Name = "nUD_GWay4";
            this.nUD_GWay4.Size = new System.Drawing.Size(68, 30);
            this.nUD_GWay4.TabIndex = 576;
            this.nUD_GWay4.Value = new decimal(new int[] {
            28,
            0,
            0,
            0});
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label11.Location = new System.Drawing.Point(100, 68);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(158, 20);
            this.label11.Text = "LOCAL SUBNET MASK";
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // nUD_IP1
            // 
            this.nUD_IP1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.nUD_IP1.Location = new System.Drawing.Point(13, 22);
            this.nUD_IP1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nUD_IP1.Name = "nUD_IP1";
            this.nUD_IP1.Size = new System.Drawing.Size(68, 30);
            this.nUD_IP1.TabIndex = 564;
            this.nUD_IP1.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            // 
            // nUD_mask4
            // 
            this.nUD_mask4.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.nUD_mask4.Location = new System.Drawing.Point(277, 86);
            this.nUD_mask4.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nUD_mask4.Name = "nUD_mask4";
            this.nUD_mask4.Size = new System.Drawing.Size(68, 30);
            this.nUD_mask4.TabIndex = 571;
            // 
            // nUD_IP4
            // 
            this.nUD_IP4.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.nUD_IP4.Location = new System.Drawing.Point(277, 22);
            this.nUD_IP4.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nUD_IP4.Name = "nUD_IP4";
            this.nUD_IP4.Size = new System.Drawing.Size(68, 30);
            this.nUD_IP4.TabIndex = 567;
            this.nUD_IP4.Value = new decimal(new int[] {
            230,
            0,
            0,
            0});
            // 
            // nUD_mask1
            // 
            this.nUD_mask1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.nUD_mask1.Location = new System.Drawing.Point(13, 86);
            this.nUD_mask1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nUD_mask1.Name = "nUD_mask1";
            this.nUD_mask1.Size = new System.Drawing.Size(68, 30);
            this.nUD_mask1.TabIndex = 568;
            this.nUD_mask1.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // nUD_GWay1
            // 
            this.nUD_GWay1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.nUD_GWay1.Location = new System.Drawing.Point(13, 149);
            this.nUD_GWay1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nUD_GWay1.Name = "nUD_GWay1";
            this.nUD_GWay1.Size = new System.Drawing.Size(68, 30);
            this.nUD_GWay1.TabIndex = 573;
            this.nUD_GWay1.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            // 
            // label40
            // 
            this.label40.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label40.Location = new System.Drawing.Point(100, 131);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(158, 20);
            this.label40.Text = "DEFAULT GATEWAY";
            this.label40.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.nUD_DNS2);
            this.tabPage6.Controls.Add(this.nUD_DNS3);
            this.tabPage6.Controls.Add(this.label41);
            this.tabPage6.Controls.Add(this.nUD_DNS1);
            this.tabPage6.Controls.Add(this.nUD_DNS4);
            this.tabPage6.Location = new System.Drawing.Point(4, 28);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(359, 186);
            this.tabPage6.Text = " Name Server ";
            // 
            // nUD_DNS2
            // 
            this.nUD_DNS2.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.nUD_DNS2.Location = new System.Drawing.Point(101, 22);
            this.nUD_DNS2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nUD_DNS2.Name = "nUD_DNS2";
            this.nUD_DNS2.Size = new System.Drawing.Size(68, 30);
            this.nUD_DNS2.TabIndex = 574;
            // 
            // nUD_DNS3
            // 
            this.nUD_DNS3.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.nUD_DNS3.Location = new System.Drawing.Point(189, 22);
            this.nUD_DNS3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nUD_DNS3.Name = "nUD_DNS3";
            this.nUD_DNS3.Size = new System.Drawing.Size(68, 30);
            this.nUD_DNS3.TabIndex = 575;
            // 
            // label41
            // 
            this.label41.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label41.Location = new System.Drawing.Point(102, 5);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(157, 20);
            this.label41.Text = "DNS";
            this.label41.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // nUD_DNS1
            // 
            this.nUD_DNS1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.nUD_DNS1.Location = new System.Drawing.Point(13, 22);
            this.nUD_DNS1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nUD_DNS1.Name = "nUD_DNS1";
            this.nUD_DNS1.Size = new System.Drawing.Size(68, 30);
            this.nUD_DNS1.TabIndex = 573;
            // 
            // nUD_DNS4
            // 
            this.nUD_DNS4.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.nUD_DNS4.Location = new System.Drawing.Point(277, 22);
            this.nUD_DNS4.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nUD_DNS4.Name = "nUD_DNS4";
            this.nUD_DNS4.Size = new System.Drawing.Size(68, 30);
            this.nUD_DNS4.TabIndex = 576;
            // 
            // cB_DHCPenabled
            // 
            this.cB_DHCPenabled.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.cB_DHCPenabled.BackColor = System.Drawing.Color.White;
            this.cB_DHCPenabled.BackDownColor = System.Drawing.Color.White;
            this.cB_DHCPenabled.DrawGradient = false;
            this.cB_DHCPenabled.Font = new System.Drawing.Font("Arial Narrow", 14F, System.Drawing.FontStyle.Bold);
            this.cB_DHCPenabled.ForeColor = System.Drawing.Color.White;
            this.cB_DHCPenabled.ForeColorDisabled = System.Drawing.Color.Gray;
            this.cB_DHCPenabled.ForeDownColor = System.Drawing.Color.Black;
            this.cB_DHCPenabled.GradientDirection = PPCC.ColorButton.Direction.DownToUp;
            this.cB_DHCPenabled.Icon = ((System.Drawing.Bitmap)(resources.GetObject("cB_DHCPenabled.Icon")));
            this.cB_DHCPenabled.IconDisabled = null;
            this.cB_DHCPenabled.IconMargin = 1;
            this.cB_DHCPenabled.IconShift = true;
            this.cB_DHCPenabled.IconTextMargin = 0;
            this.cB_DHCPenabled.ImageDisabled = null;
            this.cB_DHCPenabled.ImageDown = ((System.Drawing.Bitmap)(resources.GetObject("cB_DHCPenabled.ImageDown")));
            this.cB_DHCPenabled.ImageUp = ((System.Drawing.Bitmap)(resources.GetObject("cB_DHCPenabled.ImageUp")));
            this.cB_DHCPenabled.Location = new System.Drawing.Point(4, 91);
            this.cB_DHCPenabled.Name = "cB_DHCPenabled";
            this.cB_DHCPenabled.Orientation = PPCC.ColorButton.ButtonOrientation.Auto;
            this.cB_DHCPenabled.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.cB_DHCPenabled.ShowBorder = false;
            this.cB_DHCPenabled.Size = new System.Drawing.Size(124, 65);
            this.cB_DHCPenabled.TabIndex = 563;
            this.cB_DHCPenabled.Tag = "1000";
            this.cB_DHCPenabled.Text = "DHCP";
            this.cB_DHCPenabled.TextShift = true;
            this.cB_DHCPenabled.Transparent = false;
            this.cB_DHCPenabled.TransparentIcon = true;
            this.cB_DHCPenabled.TransparentImage = false;
            this.cB_DHCPenabled.Click += new System.EventHandler(this.cB_DHCPenabled_Click);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.cB_Down_Lang);
            this.tabPage7.Controls.Add(this.cB_Up_Lang);
            this.tabPage7.Controls.Add(this.listView1);
            this.tabPage7.Controls.Add(this.panel8);
            this.tabPage7.Location = new System.Drawing.Point(4, 37);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(632, 439);
            this.tabPage7.Text = " LANG ";
            // 
            // cB_Down_Lang
            // 
            this.cB_Down_Lang.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.cB_Down_Lang.BackColor = System.Drawing.Color.Gray;
            this.cB_Down_Lang.BackDownColor = System.Drawing.Color.White;
            this.cB_Down_Lang.DrawGradient = true;
            this.cB_Down_Lang.ForeColorDisabled = System.Drawing.Color.Gray;
            this.cB_Down_Lang.ForeDownColor = System.Drawing.Color.Black;
            this.cB_Down_Lang.GradientDirection = PPCC.ColorButton.Direction.DownToUp;
            this.cB_Down_Lang.Icon = null;
            this.cB_Down_Lang.IconDisabled = null;
            this.cB_Down_Lang.IconMargin = 3;
            this.cB_Down_Lang.IconShift = true;
            this.cB_Down_Lang.IconTextMargin = 3;
            this.cB_Down_Lang.ImageDisabled = null;
            this.cB_Down_Lang.ImageDown = null;
            this.cB_Down_Lang.ImageUp = null;
            this.cB_Down_Lang.Location = new System.Drawing.Point(354, 342);
            this.cB_Down_Lang.Name = "cB_Down_Lang";
            this.cB_Down_Lang.Orientation = PPCC.ColorButton.ButtonOrientation.Auto;
            this.cB_Down_Lang.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.cB_Down_Lang.ShowBorder = true;
            this.cB_Down_Lang.Size = new System.Drawing.Size(88, 65);
            this.cB_Down_Lang.TabIndex = 14;
            this.cB_Down_Lang.Text = "DOWN";
            this.cB_Down_Lang.TextShift = true;
            this.cB_Down_Lang.Transparent = true;
            this.cB_Down_Lang.TransparentIcon = true;
            this.cB_Down_Lang.TransparentImage = true;
            this.cB_Down_Lang.Click += new System.EventHandler(this.cB_Down_Lang_Click);
            // 
            // cB_Up_Lang
            // 
            this.cB_Up_Lang.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.cB_Up_Lang.BackColor = System.Drawing.Color.Gray;
            this.cB_Up_Lang.BackDownColor = System.Drawing.Color.White;
            this.cB_Up_Lang.DrawGradient = true;
            this.cB_Up_Lang.ForeColorDisabled = System.Drawing.Color.Gray;
            this.cB_Up_Lang.ForeDownColor = System.Drawing.Color.Black;
            this.cB_Up_Lang.GradientDirection = PPCC.ColorButton.Direction.DownToUp;
            this.cB_Up_Lang.Icon = null;
            this.cB_Up_Lang.IconDisabled = null;
            this.cB_Up_Lang.IconMargin = 3;
            this.cB_Up_Lang.IconShift = true;
            this.cB_Up_Lang.IconTextMargin = 3;
            this.cB_Up_Lang.ImageDisabled = null;
            this.cB_Up_Lang.ImageDown = null;
            this.cB_Up_Lang.ImageUp = null;
            this.cB_Up_Lang.Location = new System.Drawing.Point(354, 254);
            this.cB_Up_Lang.Name = "cB_Up_Lang";
            this.cB_Up_Lang.Orientation = PPCC.ColorButton.ButtonOrientation.Auto;
            this.cB_Up_Lang.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.cB_Up_Lang.ShowBorder = true;
            this.cB_Up_Lang.Size = new System.Drawing.Size(88, 65);
            this.cB_Up_Lang.TabIndex = 13;
            this.cB_Up_Lang.Text = "UP";
            this.cB_Up_Lang.TextShift = true;
            this.cB_Up_Lang.Transparent = true;
            this.cB_Up_Lang.TransparentIcon = true;
            this.cB_Up_Lang.TransparentImage = true;
            this.cB_Up_Lang.Click += new System.EventHandler(this.cB_Up_Lang_Click);
            // 
            // listView1
            // 
            this.listView1.BackColor = System.Drawing.Color.LightGray;
            this.listView1.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.listView1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView1.Location = new System.Drawing.Point(212, 248);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(118, 165);
            this.listView1.TabIndex = 12;
            this.listView1.View = System.Windows.Forms.View.List;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.LightBlue;
            this.panel8.Controls.Add(this.colorButton4);
            this.panel8.Controls.Add(this.colorButton1);
            this.panel8.Controls.Add(this.colorButton2);
            this.panel8.Controls.Add(this.colorButton6);
            this.panel8.Controls.Add(this.colorButton3);
            this.panel8.Controls.Add(this.colorButton5);
            this.panel8.Location = new System.Drawing.Point(128, 13);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(377, 219);
            // 
            // colorButton4
            // 
            this.colorButton4.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.colorButton4.BackColor = System.Drawing.Color.Gray;
            this.colorButton4.BackDownColor = System.Drawing.Color.White;
            this.colorButton4.DrawGradient = true;
            this.colorButton4.Enabled = false;
            this.colorButton4.ForeColorDisabled = System.Drawing.Color.Gray;
            this.colorButton4.ForeDownColor = System.Drawing.Color.Black;
            this.colorButton4.GradientDirection = PPCC.ColorButton.Direction.DownToUp;
            this.colorButton4.Icon = null;
            this.colorButton4.IconDisabled = null;
            this.colorButton4.IconMargin = 3;
            this.colorButton4.IconShift = true;
            this.colorButton4.IconTextMargin = 3;
            this.colorButton4.ImageDisabled = null;
            this.colorButton4.ImageDown = null;
            this.colorButton4.ImageUp = null;
            this.colorButton4.Location = new System.Drawing.Point(255, 16);
            this.colorButton4.Name = "colorButton4";
            this.colorButton4.Orientation = PPCC.ColorButton.ButtonOrientation.Auto;
            this.colorButton4.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.colorButton4.ShowBorder = true;
            this.colorButton4.Size = new System.Drawing.Size(121, 44);
            this.colorButton4.TabIndex = 3;
            this.colorButton4.Text = "colorButton4";
            this.colorButton4.TextShift = true;
            this.colorButton4.Transparent = true;
            this.colorButton4.TransparentIcon = true;
            this.colorButton4.TransparentImage = true;
            // 
            // colorButton1
            // 
            this.colorButton1.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.colorButton1.BackColor = System.Drawing.Color.Gray;
            this.colorButton1.BackDownColor = System.Drawing.Color.White;
            this.colorButton1.DrawGradient = true;
            this.colorButton1.Enabled = false;
            this.colorButton1.ForeColorDisabled = System.Drawing.Color.Gray;
            this.colorButton1.ForeDownColor = System.Drawing.Color.Black;
            this.colorButton1.GradientDirection = PPCC.ColorButton.Direction.DownToUp;
            this.colorButton1.Icon = null;
            this.colorButton1.IconDisabled = null;
            this.colorButton1.IconMargin = 3;
            this.colorButton1.IconShift = true;
            this.colorButton1.IconTextMargin = 3;
            this.colorButton1.ImageDisabled = null;
            this.colorButton1.ImageDown = null;
            this.colorButton1.ImageUp = null;
            this.colorButton1.Location = new System.Drawing.Point(1, 16);
            this.colorButton1.Name = "colorButton1";
            this.colorButton1.Orientation = PPCC.ColorButton.ButtonOrientation.Auto;
            this.colorButton1.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.colorButton1.ShowBorder = true;
            this.colorButton1.Size = new System.Drawing.Size(121, 44);
            this.colorButton1.TabIndex = 0;
            this.colorButton1.Text = "colorButton1";
            this.colorButton1.TextShift = true;
            this.colorButton1.Transparent = true;
            this.colorButton1.TransparentIcon = true;
            this.colorButton1.TransparentImage = true;
            // 
            // colorButton2
            // 
            this.colorButton2.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.colorButton2.BackColor = System.Drawing.Color.Gray;
            this.colorButton2.BackDownColor = System.Drawing.Color.White;
            this.colorButton2.DrawGradient = true;
            this.colorButton2.Enabled = false;
            this.colorButton2.ForeColorDisabled = System.Drawing.Color.Gray;
            this.colorButton2.ForeDownColor = System.Drawing.Color.Black;
            this.colorButton2.GradientDirection = PPCC.ColorButton.Direction.DownToUp;
            this.colorButton2.Icon = null;
            this.colorButton2.IconDisabled = null;
            this.colorButton2.IconMargin = 3;
            this.colorButton2.IconShift = true;
            this.colorButton2.IconTextMargin = 3;
            this.colorButton2.ImageDisabled = null;
            this.colorButton2.ImageDown = null;
            this.colorButton2.ImageUp = null;
            this.colorButton2.Location = new System.Drawing.Point(1, 88);
            this.colorButton2.Name = "colorButton2";
            this.colorButton2.Orientation = PPCC.ColorButton.ButtonOrientation.Auto;
            this.colorButton2.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.colorButton2.ShowBorder = true;
            this.colorButton2.Size = new System.Drawing.Size(121, 44);
            this.colorButton2.TabIndex = 1;
            this.colorButton2.Text = "colorButton2";
            this.colorButton2.TextShift = true;
            this.colorButton2.Transparent = true;
            this.colorButton2.TransparentIcon = true;
            this.colorButton2.TransparentImage = true;
            // 
            // colorButton6
            // 
            this.colorButton6.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.colorButton6.BackColor = System.Drawing.Color.Gray;
            this.colorButton6.BackDownColor = System.Drawing.Color.White;
            this.colorButton6.DrawGradient = true;
            this.colorButton6.Enabled = false;
            this.colorButton6.ForeColorDisabled = System.Drawing.Color.Gray;
            this.colorButton6.ForeDownColor = System.Drawing.Color.Black;
            this.colorButton6.GradientDirection = PPCC.ColorButton.Direction.DownToUp;
            this.colorButton6.Icon = null;
            this.colorButton6.IconDisabled = null;
            this.colorButton6.IconMargin = 3;
            this.colorButton6.IconShift = true;
            this.colorButton6.IconTextMargin = 3;
            this.colorButton6.ImageDisabled = null;
            this.colorButton6.ImageDown = null;
            this.colorButton6.ImageUp = null;
            this.colorButton6.Location = new System.Drawing.Point(255, 161);
            this.colorButton6.Name = "colorButton6";
            this.colorButton6.Orientation = PPCC.ColorButton.ButtonOrientation.Auto;
            this.colorButton6.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.colorButton6.ShowBorder = true;
            this.colorButton6.Size = new System.Drawing.Size(121, 44);
            this.colorButton6.TabIndex = 5;
            this.colorButton6.Text = "colorButton6";
            this.colorButton6.TextShift = true;
            this.colorButton6.Transparent = true;
            this.colorButton6.TransparentIcon = true;
            this.colorButton6.TransparentImage = true;
            // 
            // colorButton3
            // 
            this.colorButton3.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.colorButton3.BackColor = System.Drawing.Color.Gray;
            this.colorButton3.BackDownColor = System.Drawing.Color.White;
            this.colorButton3.DrawGradient = true;
            this.colorButton3.Enabled = false;
            this.colorButton3.ForeColorDisabled = System.Drawing.Color.Gray;
            this.colorButton3.ForeDownColor = System.Drawing.Color.Black;
            this.colorButton3.GradientDirection = PPCC.ColorButton.Direction.DownToUp;
            this.colorButton3.Icon = null;
            this.colorButton3.IconDisabled = null;
            this.colorButton3.IconMargin = 3;
            this.colorButton3.IconShift = true;
            this.colorButton3.IconTextMargin = 3;
            this.colorButton3.ImageDisabled = null;
            this.colorButton3.ImageDown = null;
            this.colorButton3.ImageUp = null;
            this.colorButton3.Location = new System.Drawing.Point(1, 161);
            this.colorButton3.Name = "colorButton3";
            this.colorButton3.Orientation = PPCC.ColorButton.ButtonOrientation.Auto;
            this.colorButton3.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.colorButton3.ShowBorder = true;
            this.colorButton3.Size = new System.Drawing.Size(121, 44);
            this.colorButton3.TabIndex = 2;
            this.colorButton3.Text = "colorButton3";
            this.colorButton3.TextShift = true;
            this.colorButton3.Transparent = true;
            this.colorButton3.TransparentIcon = true;
            this.colorButton3.TransparentImage = true;
            // 
            // colorButton5
            // 
            this.colorButton5.Align = PPCC.ColorButton.ButtonAlign.Left;
            this.colorButton5.BackColor = System.Drawing.Color.Gray;
            this.colorButton5.BackDownColor = System.Drawing.Color.White;
            this.colorButton5.DrawGradient = true;
            this.colorButton5.Enabled = false;
            this.colorButton5.ForeColorDisabled = System.Drawing.Color.Gray;
            this.colorButton5.ForeDownColor = System.Drawing.Color.Black;
            this.colorButton5.GradientDirection = PPCC.ColorButton.Direction.DownToUp;
            this.colorButton5.Icon = null;
            this.colorButton5.IconDisabled = null;
            this.colorButton5.IconMargin = 3;
            this.colorButton5.IconShift = true;
            this.colorButton5.IconTextMargin = 3;
            this.colorButton5.ImageDisabled = null;
            this.colorButton5.ImageDown = null;
            this.colorButton5.ImageUp = null;
            this.colorButton5.Location = new System.Drawing.Point(255, 88);
            this.colorButton5.Name = "colorButton5";
            this.colorButton5.Orientation = PPCC.ColorButton.ButtonOrientation.Auto;
            this.colorButton5.Shape = PPCC.ColorButton.ButtonShape.Rectangle;
            this.colorButton5.ShowBorder = true;
            this.colorButton5.Size = new System.Drawing.Size(121, 44);
            this.colorButton5.TabIndex = 4;
            this.colorButton5.Text = "colorButton5";
            this.colorButton5.TextShift = true;
            this.colorButton5.Transparent = true;
            this.colorButton5.TransparentIcon = true;
            this.colorButton5.TransparentImage = true;
            // 
            // p_SocLimitUser2
            // 
            this.p_SocLimitUser2.BackColor = System.Drawing.Color.White;
            this.p_SocLimitUser2.Controls.Add(this.p_SocLimitUser);
            this.p_SocLimitUser2.Location = new System.Drawing.Point(688, 150);
            this.p_SocLimitUser2.Name = "p_SocLimitUser2";
            this.p_SocLimitUser2.Size = new System.Drawing.Size(330, 76);
            this.p_SocLimitUser2.Visible = false;
            // 
            // p_SocLimitUser
            // 
            this.p_SocLimitUser.BackColor = System.Drawing.Color.Gray;
            this.p_SocLimitUser.Controls.Add(this.pB_SOCactual);
            this.p_SocLimitUser.Controls.Add(this.label1);
            this.p_SocLimitUser.Controls.Add(this.label5);
            this.p_SocLimitUser.Controls.Add(this.label3);
            this.p_SocLimitUser.Controls.Add(this.label2);
            this.p_SocLimitUser.Controls.Add(this.tBar_SOCdeseado);
            this.p_SocLimitUser.Location = new System.Drawing.Point(2, 2);
            this.p_SocLimitUser.Name = "p_SocLimitUser";
            this.p_SocLimitUser.Size = new System.Drawing.Size(326, 72);
            // 
            // pB_SOCactual
            // 
            this.pB_SOCactual.Location = new System.Drawing.Point(47, 21);
            this.pB_SOCactual.Name = "pB_SOCactual";
            this.pB_SOCactual.Size = new System.Drawing.Size(231, 10);
            this.pB_SOCactual.Value = 100;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(47, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 20);
            this.label1.Text = "0";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(288, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 20);
            this.label5.Text = "%";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(-3, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 20);
            this.label3.Text = "SoC";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(261, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 20);
            this.label2.Text = "100";
        }
    }
}
