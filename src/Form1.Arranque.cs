/*
 * Starts the charger form and runs its periodic and CAN work. The constructor builds every control
 * window, selects the startup language, reads a demo flag from Demo.cfg and loads three XML
 * settings files, writing out the in-memory settings and reloading when a load throws; it then
 * starts a precise timer whose interval and handler depend on the demo flag. In normal mode the
 * timer ticks every 250 ms, and every fourth tick advances a seconds counter and, while EtapaCH is
 * 19, the charging and remaining times; demo mode ticks every 100 ms and feeds random or ramped
 * readings to the screen. Timer callbacks run off the UI thread, so they hand label updates to
 * BeginInvoke. Two endless loops pack CAN payloads from the shared message structures: CAN1_TX_CCS
 * sends to the CCS port every 250 ms while enabled, and Refresh_InfoTX_CAN2 runs the enabled
 * charging subroutines, hands the 108 and 109 buffers to the DLL and paces itself to
 * DEAD_TIME_TX_EV.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FS.NetDCU;
using OpenNETCF.Threading;
using System.Threading;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using OpenNETCF.Net;

using System.Xml.Serialization;
using PPCC;

using Microsoft.Win32;

namespace WCE_CHAdeMO
{
    public partial class Form1 : Form
    {

        #region Variables_globales

        public volatile Byte ResultAutenticaRfidMINOVAN = (byte)0;

        bool PtoAbierto2 = false;

        /// <summary>
        /// Baud rates in bit/s. OpenButton1_Click passes the CCS value to SetBaudrate while the
        /// port is in configuration mode, so a change takes effect only on the next port open.
        /// </summary>
        UInt32 CANbaudrate1_CCS = 100000;
        UInt32 CANbaudrate2_EV = 500000;

        public String TextDebug = "";
        /// <summary>
        /// WorkerViso_Feria sets this to the insulation result text just before it posts
        /// WorkerISOresultOK.
        /// </summary>
        public String TextISOresult = "";
        public String TextISObegin = "";

        public Byte MaqOrigen1 = (Byte)0;
        public Byte MaqOrigen2 = (Byte)0;

        /// <summary>
        /// Field initializers run before the constructor body, so these take Limite's values as
        /// they stand at that moment; the XML load later in the constructor does not update them.
        /// </summary>
        public volatile int SoC_Deseado = Limite.SocMax;
        public volatile int T_Deseado = Limite.TimeMax;
        public volatile UInt16 CHG_TM_NOLIMIT = 28800;

        /// <summary>
        /// Charging stage number shared across threads; both timer callbacks count charging seconds
        /// and refresh SoC and remaining time only while it equals 19.
        /// </summary>
        public volatile Byte EtapaCH = (Byte)0;
        public volatile Byte EstapaCHDebug = (Byte)0;

        /// <summary>
        /// Declared volatile, like most state here, because the timer callbacks and the CAN loops
        /// run on threads other than the UI thread, and each read must see the latest write without
        /// locking.
        /// </summary>
        public volatile bool bStartPushed = false;
        public volatile bool bStopPushed = false;
        public volatile bool bEmergStopPushed = false;
        public volatile bool bStopBeforeCharging = false;

        public volatile bool bRXfromEV_100 = false;
        public volatile bool bRXfromEV_101 = false;
        public volatile bool bRXfromEV_102 = false;
        public volatile bool bOpto_J = false;
        public volatile bool bCCSCH03started = false;

        public volatile bool bVisoSupera500V = false;
        public volatile bool bImfMayor = false;

        public volatile bool bCOM3opentError = false;
        public volatile bool bNoLectorRFID = false;
        public volatile bool bNoISOtest = false;
        public volatile bool bNoIoCheck = false;
        public volatile bool bNoLimitTime = false;
        public volatile bool bNoNecesariaVdcLink = false;
        public volatile bool bBatConnected = true;
        public volatile bool bShowBarraIngen = false;
        public volatile bool bVerificaLector = false;

        /// <summary>
        /// Refresh_InfoTX_CAN2 overwrites this with CH_SUB_06_Monit_Interr's result on each pass
        /// while bEn_CH06_Monit_Int is set; when that flag is off it keeps the last value.
        /// </summary>
        public volatile int iFailMon = 0;
        public volatile bool bFalloIntCHstandby = false;
        public volatile bool bFalloContPotAbto = false;
        public volatile bool bFalloIntCHrunning = false;
        public volatile bool bRiesgoDescarga = false;

        public volatile bool bNoVdclinkMinAfterClose = false;
        public volatile bool bNoVdclinkMaxAfterClose = false;

        //Habilitadores de operaciones
        public volatile bool bEn_CH01_BatCompat = false;
        /// <summary>
        /// Gates checked at the top of every Refresh_InfoTX_CAN2 pass; that loop tests CH01, CH02
        /// and CH06, and each of those gates exactly one subroutine call per pass.
        /// </summary>
        public volatile bool bEn_CH02_MaxChargeTime = false;
        public volatile bool bEn_CH03_ConnLock_Iso = false;
        public volatile bool bEn_CH04_Setting_Io = false;
        public volatile bool bEn_CH06_Monit_Int = false;
        public volatile bool bEn_CH10_Protec_Finish = false;
        public volatile bool bEn_CH11_Stop_Pushed = false;

        public volatile bool bEn_CAN2_RX_EV = false;

        /// <summary>
        /// CAN1_TX_CCS transmits only while the TX flag is true and otherwise polls it every 100
        /// ms. OpenButton1_Click sets both flags after the port's Init succeeds and clears them
        /// first when closing.
        /// </summary>
        public volatile bool bEn_CAN1_TX_CCS = false;
        public volatile bool bEn_CAN1_RX_CCS = false;

        #region MesetasTiempo

        //TOCKS para tiempos de carga (periodico cada250 ms OpenNetCF)
        ulong ticstime = 0;
        /// <summary>
        /// Seconds since the timer started, advanced once per second by whichever timer callback is
        /// attached and shown in lTimesecsON; it does not depend on the charging stage.
        /// </summary>
        ulong segundos = 0;

        ulong timeoutBarraIngen = 0;
        #endregion

        #region MesetasCAN
        public volatile bool bvueltafalloCAN_CCS = false;
        public volatile bool bfalloCAN_CCS = false;
        public volatile int iCntCAN_CCS = 0; //cuantos mensajes de 100ms ha recibido de CCS
        public volatile bool bvueltafalloCAN_EV = false;
        public volatile bool bfalloCAN_EV = false;
        public volatile int iCntCAN_EV = 0; //cuantos mensajes de 100ms ha recibido del 103 del EV
        #endregion

            #region MesetasLimites

            /// <summary>
            /// Filled by InicializarMatricesControles with eight labels, paired by index with the
            /// eight entries of ListaBoolLimitLabels.
            /// </summary>
            Label[] ListaLimitLabels = new Label[8];    

            public volatile bool Limitando = false;
            /// <summary>
            /// Charging seconds, incremented by the timer only while EtapaCH is 19; as a UInt16 it
            /// wraps back to 0 after 65535.
            /// </summary>
            public volatile UInt16 TimeCharging = 0;
            public bool CompareIs = false;
            //Registro de ultima miga del CH para enviar a PLC cuando cambie
            public volatile Byte IreqAnterior = (Byte)0;

            Boolean Error_LANG_INI_file = true;

            public volatile bool parpa = false;

            #endregion

            #region MesetasREFERENTESaFERIA

            /// <summary>
            /// True only when the first byte of Demo.cfg is 1. The constructor reads it before
            /// creating the timer, which then uses a 100 ms interval and the demo handler, and
            /// OpenButton1_Click then opens the port without starting the CAN threads.
            /// </summary>
            public bool ModoFeria = false;
            public volatile int VisoFeria = 100;
            ulong ticsFeria = 0;

            ulong DuracionSCRFeria = 20;

            #endregion

        #endregion

        #region MiSection_Imagenes

        Bitmap[] bmpSplash14 = new Bitmap[14];
        Bitmap[] bmpChecked = new Bitmap[2];
        Bitmap[] bmpInstrON = new Bitmap[3];
        Bitmap[] bmpInstrOFF = new Bitmap[3];

        #endregion

        #region EstadosPantalla

        public volatile Byte iFaul_flag_Error = (Byte)0;
        public bool tecnicovariavalor = false;
        public volatile bool bSelectedLanguage = false;
        public volatile bool bAceptedIniConditions = false;
        public volatile bool bContinue2Etap32 = false;
        public volatile bool bContinue2Etap0 = false;
        public volatile bool bShowParoCondit = false;
        public int timedclink = 0;
        public volatile bool bRFIDverified = false;
        public volatile bool bRFIDLoopEnMarcha = false;
        bool blinka = false;
        bool bDHCPenabled = false;
        int imagenumON = 0;
        int imagenumOFF = 0;
        public bool retardoDePanelSAT = false;
        public volatile bool SMSBeat = false;
        public volatile bool bNoRFIDscreen = false;

        #endregion

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// The order of calls matters: controls must exist and own windows before the timer or any
        /// thread can call BeginInvoke on them, and ModoFeria must be known before
        /// t250ms_ExactTimer_create, which picks the interval and handler only once.
        /// </summary>
        public Form1()
        {

            InitializeComponent();
            // Runs right after InitializeComponent, because that call creates the control tree
            // that the recursion walks.
            CrearHandles(this);

            //set the Version Label in the WindowForm
            verSWActual = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            l_SWversion.Text = "v" + verSWActual.Major.ToString() + "." + verSWActual.Minor.ToString() + "." + verSWActual.Build.ToString() + "." + verSWActual.Revision.ToString();

            label2.Text = "";

            EV_CANmsg.H102_fromEV.CHG_MX = 100;//100A (max charger electric current)

            EV_CANmsg.H109_toEV.ChadeMOver = 1;//v2 del Chademo

            //Llenar los Control Groups y las Matrices para acelerar las asignaciones posteriores del PlC<-->Labels
            InicializarMatricesControles();

            // A 200 by 25 grid of strings; Array.CreateInstance leaves every entry null until it
            // is filled.
            MultitxtArray = (string[,])Array.CreateInstance(typeof(String), new int[] { 200, 25}); //valores iniciales de previsiõn de globos.....


            // Every language button calls Language_button_Click with true, while the startup
            // selection below passes false and null EventArgs.
            Lang_button1.Click += (sender, e) => Language_button_Click(sender, e, true);
            Lang_button2.Click += (sender, e) => Language_button_Click(sender, e, true);
            Lang_button3.Click += (sender, e) => Language_button_Click(sender, e, true);
            Lang_button4.Click += (sender, e) => Language_button_Click(sender, e, true);
            Lang_button5.Click += (sender, e) => Language_button_Click(sender, e, true);
            Lang_button6.Click += (sender, e) => Language_button_Click(sender, e, true);


            //v1.32: inic al español
            try
            {
                // Any exception from the initial language load is swallowed here, so the form
                // still opens; the failure only shows in Error_LANG_INI_file.
                Language_button_Click(this.Lang_button2, null, false);
            }
            catch
            {
                Error_LANG_INI_file = true;
            }

            try
            {   //lectura del estado del demo
                // A missing file throws, and the empty catch leaves ModoFeria false. ReadByte
                // returns -1 on an empty file, so only a first byte of exactly 1 turns demo mode
                // on.
                FileStream f = System.IO.File.OpenRead("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\Demo.cfg");
                if (f.ReadByte() == 1)
                {
                    f.Close();

                    ModoFeria = true; 
                    bDemo.Text = "Normal MODE";

                }
            }
            catch { }


            //Si modoFeria arranca con valores a 0
            if (ModoFeria)
            {
                SoC_Alcanzado_decimal = SoC_Alcanzado_decimal_inicial;
                timerPantallasFeria.Enabled = true;

                // Remaining demo time is set in seconds equal to the SoC points still missing, and
                // the demo tick raises SoC by 1 each second. An initial SoC of 40 gives LIMIT_TIME
                // 60, so SoC reaches 100 just as the remaining time reaches 0.
                LIMIT_TIME = (ushort)(100 - SoC_Alcanzado_decimal);
                timeoutSCRMax = 300;
            }

            //inicializacion Timer 250ms rapido
            t250ms_ExactTimer_create();


            OTF = new OnTopForm();

            //en WCE la posicion del panel destino en (-8,-46)
             Point TabCTL_CH_Normalpos = new Point(-8, -46);
            tabC_CH.Location = TabCTL_CH_Normalpos;

            // Hooks the paint handler that redraws panel3's labels onto picBox_Resumen.
            picBox_Resumen.Paint += new PaintEventHandler(picBox_Resumen_Paint);


            #region MisImagenes
            LoadImageResources();
            #endregion
            #region Load_limites
            try
            {
                // If the load throws, for a missing or unreadable file, SaveFile_limits writes the
                // current in-memory Limite to that path and the load is retried. A second failure
                // is not caught, so it propagates out of the constructor. The SMS and general
                // settings below follow the same pattern.
                Limite = Limite.LoadXMLfDisk("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\limits.xml");
            }
            catch
            {
                SaveFile_limits();
                Limite = Limite.LoadXMLfDisk("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\limits.xml");
            }

            //sets the ConfigLimits tab initially from values in xml:Limit saved within WCE Chademo
            UpdateScreenWithLimitesInicialesCargador();
            #endregion
            #region Load_SMS
            try
            {
                ConfigSMS = ConfigSMS.LoadXMLfDisk("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\SMSbeat.xml");
            }
            catch
            {
                SaveFile_SMSbeat();
                ConfigSMS = ConfigSMS.LoadXMLfDisk("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\SMSbeat.xml");
            }

            //sets the SMS beat screen initially from values in xml saved within WCE Chademo
            UpdateScreenWithSMSbeatConfig();
            #endregion
            #region Load_GenConig
            try
            {
                    ConfigGen = ConfigGen.LoadXMLfDisk("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\ConfigGen.xml");
            }
            catch
            {
                    SaveFile_ConfiGen();
                    ConfigGen = ConfigGen.LoadXMLfDisk("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\ConfigGen.xml");
            }

            //sets the general config screen initially from values in xml saved within WCE Chademo
            UpdateScreenWithConfigGen();
            #endregion

            RegOper = new RegisterOperations();

            CM_LEDmarcha_ON_CXD();

            try
            {
                // Each step depends on the one before it, so the first exception skips the rest;
                // the empty catch lets the form finish constructing without the modem.
                CreateModemPort();
                cB_GSM_ON_Click(null, null);
                cB_CreateRAS_Click(null, null);
                AskforRASconnections();
            }
            catch (Exception)
            {
            }
    }

        #region TableroAdministracion

        /// <summary>
        /// Each limit is copied into its AuxStore field and its numeric control in one chained
        /// assignment. Setting a NumericUpDown Value outside that control's Minimum..Maximum range
        /// throws, and nothing here catches it.
        /// </summary>
        private void UpdateScreenWithLimitesInicialesCargador()
        {
            //AuxStore contiene la copia en pantalla de los limites cargados

            //Fase de cierre
            UD_VdcLinkCierre.Value = (decimal) ( AuxStore.VdcLinkMintoCloseAux = Limite.VdcLinkMintoClose);//600-9011
            UD_VdcLinkMin.Value = (decimal)(AuxStore.VdcLinkMinAfterCloseAux = Limite.VdcLinkMinAfterClose);//480-9011
            UD_VdcLinkMax.Value = (decimal)(AuxStore.VdcLinkMaxAfterCloseAux = Limite.VdcLinkMaxAfterClose);//480-9011

            //Alarmas, limits...
            UD_TaRadiadorAlarm.Value = (decimal)(AuxStore.Ta1RadMaxAux = AuxStore.Ta2RadMaxAux = Limite.Ta1RadMax);
            UD_TaArmarioAlarm.Value = (decimal)(AuxStore.TaArmarioAux = Limite.TaArmario);

            UD_VoMaxGH.Value = (decimal)(AuxStore.LIMIT_VAux = Limite.LIMIT_V);
            UD_IoMaxGH.Value = (decimal)(AuxStore.Io_CH_MAXAux = Limite.Io_CH_MAX);

            AuxStore.POWER_CH_MAXAux = Limite.POWER_CH_MAX;
                // Power is shown divided by 1000; AuxStore keeps the raw value.
                UD_PoMaxGH.Value = (decimal)(Limite.POWER_CH_MAX / 1000);

            AuxStore.CHG_TM_QCAux = Limite.CHG_TM_QC;
                // Charge time is stored in seconds but shown in minutes through integer division,
                // so 5400 shows as 90 and 5430 also shows as 90. CHG_TM_QC_Update converts back by
                // multiplying by 60.
                UD_tMaxGH.Value = (decimal)(Limite.CHG_TM_QC / 60);

        }
        private void SaveFile_limits()
        {
            // Writes whatever Limite holds right now; the constructor also uses it to create the
            // file when loading fails.
            Limite.SaveXML2Disk("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\limits.xml", Limite);
        }

        private void UpdateScreenWithSMSbeatConfig()
        {
            //Load data from XML
            tB_numSMS_Beat.Text = ConfigSMS.SMSnumber;
            tB_textSMS_Beat.Text = ConfigSMS.SMStext;
            tb_intervalNumSMS_Beat.Text = ConfigSMS.SMStimeInterval;
            // SelectedIndex must fall within the combo box's item range, so a saved unit index
            // outside that range throws.
            cBox_intervalUnitSMS_Beat.SelectedIndex = ConfigSMS.SMSunitInterval;

            // After this if/else, SMSBeat holds the opposite of ConfigSMS.SMSactive at the moment
            // cB_SMS_Beat_Click runs, and that handler reads it in that state.
            SMSBeat = ConfigSMS.SMSactive;
            if (SMSBeat)
            {
                SMSBeat = false;
            }
            else
            {
                SMSBeat = true;
            }
            cB_SMS_Beat_Click(null, null);

        }

        private void SaveFile_SMSbeat()
        {
            ConfigSMS.SaveXML2Disk("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\SMSbeat.xml", ConfigSMS);
        }

        private void UpdateScreenWithConfigGen()
        {
            //Load data from XML
            bNoRFIDscreen = ConfigGen.NoRFIDscreen;
            // The saved flag is stored in the volatile field first and then mirrored on the
            // checkbox, so both start out in agreement.
            if (bNoRFIDscreen)
            {
                cB_NoRFIDscreen.Checked = true;
            }
            else
            {
                cB_NoRFIDscreen.Checked = false;
            }
        }
        private void SaveFile_ConfiGen()
        {
            ConfigGen.SaveXML2Disk("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\ConfigGen.xml", ConfigGen);
        }

        /// <summary>
        /// En WCE cada control crea su ventana al construirse; los hilos y timers hacen BeginInvoke
        /// sobre controles de pantallas ocultas, que sin ventana no lo admiten.
        /// </summary>
        public static void CrearHandles(Control control)
        {
            // Reading Handle forces the window to be created. The local exists only for that side
            // effect, and the recursion reaches every nested child, depth first.
            IntPtr handle = control.Handle;
            foreach (Control hijo in control.Controls) CrearHandles(hijo);
        }

        private void LoadImageResources()
        {
            //Loads in a array of images the checkbox images, en with 2 lang selector images
            Assembly a = Assembly.GetExecutingAssembly();

            // Resource names are the assembly name, a dot and the file name. A wrong name makes
            // GetManifestResourceStream return null, and the Bitmap constructor then fails. Index
            // 0 holds the checked image and index 1 the unchecked one.
            bmpChecked[0] = new Bitmap(a.GetManifestResourceStream(a.GetName().Name + ".checked3.png"));
            bmpChecked[1] = new Bitmap(a.GetManifestResourceStream(a.GetName().Name + ".unchecked3.png"));

            bmpInstrON[0] = new Bitmap(a.GetManifestResourceStream(a.GetName().Name + ".C1.jpg"));
            bmpInstrON[1] = new Bitmap(a.GetManifestResourceStream(a.GetName().Name + ".C2.jpg"));
            bmpInstrON[2] = new Bitmap(a.GetManifestResourceStream(a.GetName().Name + ".C3.jpg"));

            bmpInstrOFF[0] = new Bitmap(a.GetManifestResourceStream(a.GetName().Name + ".D1.jpg"));
            bmpInstrOFF[1] = new Bitmap(a.GetManifestResourceStream(a.GetName().Name + ".D2.jpg"));
            bmpInstrOFF[2] = new Bitmap(a.GetManifestResourceStream(a.GetName().Name + ".D3.jpg"));

            // Requires imageList1 to hold at least six images.
            Lang_button6.Icon = (Bitmap)this.imageList1.Images[5];

            int iretmarca = Lang_File_Read();

            // A result of 1 triggers exactly one more read; a second 1 is not retried.
            if (iretmarca == 1)
            {
                iretmarca = Lang_File_Read();
            }

        }

        #endregion

        private void picBox_Resumen_Paint(object sender, PaintEventArgs e)
        {
            BuscarControlesEnPanel(panel3.Controls, e);
        }

        /// <summary>
        /// Walks the controls recursively. A control with children is descended into, and each leaf
        /// Label is hidden and its text drawn in its own font and colour. Location is relative to
        /// the label's direct parent, so nested labels are drawn at those parent-relative
        /// coordinates on the picture box. Leaves that are not labels are ignored.
        /// </summary>
        private void BuscarControlesEnPanel(Control.ControlCollection controls, PaintEventArgs e)
        {
            for (int i = 0; i < controls.Count; i++)
            {
                if (controls[i].Controls != null && controls[i].Controls.Count > 0)
                {
                    BuscarControlesEnPanel(controls[i].Controls, e);
                }
                else
                {
                    Label lblctrl = controls[i] as Label;
                    if (lblctrl != null)
                    {
                        lblctrl.Visible = false;
                        Font fontnew = lblctrl.Font;
                        SolidBrush brush = new SolidBrush(lblctrl.ForeColor);
                        e.Graphics.DrawString(lblctrl.Text, fontnew, brush, lblctrl.Location.X, lblctrl.Location.Y);
                    }
                }
            }
        }

        private void InicializarMatricesControles()
        {                        
            ListaLimitLabels[0] = l_CCS_ImfMayor;
            ListaLimitLabels[1] = l_CCS_Charging;
            ListaLimitLabels[2] = l_IntPotfail;
            ListaLimitLabels[3] = l_CCS_VmfMayor;
            ListaLimitLabels[4] = l_Lim125A;
            ListaLimitLabels[5] = l_500V;
            ListaLimitLabels[6] = l_50kW;
            ListaLimitLabels[7] = l_DCLini;
            // Assumes ListaBoolLimitLabels has at least eight entries, matching ListaLimitLabels.
            for (int i = 0; i < 8; i++) ListaBoolLimitLabels[i] = false;
        }

        #region TICS_mesetas_1s
        private void t250ms_ExactTimer_create()
        {
            //Timer preciso 
            timerOpenNETCF = new OpenNETCF.Timers.Timer2();

            timerOpenNETCF.AutoReset = true;
            timerOpenNETCF.Interval = 250;
            timerOpenNETCF.Resolution = 0;
            // The handler is attached only once, here, so changing ModoFeria later does not switch
            // between normal and demo behaviour.
            if(!ModoFeria) timerOpenNETCF.Elapsed += new OpenNETCF.Timers.ElapsedEventHandler(tExactRefresh250ms);
            else
            {
                timerOpenNETCF.Interval = 100;
                timerOpenNETCF.Elapsed += new OpenNETCF.Timers.ElapsedEventHandler(tRefresh1Seg_Feria);
            }

            timerOpenNETCF.Enabled = false;
            timerOpenNETCF.Start();

        }

        private void tExactRefresh250ms(object sender, OpenNETCF.Timers.ElapsedEventArgs e)
        {
            // Counts 250 ms ticks; every fourth tick is one second.
            ticstime2++;
            
                if (ticstime2 % 4 == 0)
                {
                    segundos++; //segundos aqui se cuentan durante todo el estado del cargador desde encendido
                    //Timer para refresco de variables en Label referidos al 50kW

                    if (EtapaCH == 19)
                    {
                        // TimeCharging is incremented before the split, so the first charging
                        // second already shows 1. The arithmetic is integer, so Math.Ceiling
                        // leaves it unchanged: 3725 s gives Chor 1, Cmin 2 (125 / 60) and Cseg 5.
                        TimeCharging++;//TimeCharging es la variable global recibida del tiempo de carga segundero desde inicio carga
                        Cseg = (int)Math.Ceiling((double)(TimeCharging % 60));
                        Chor = (int)Math.Ceiling((double)(TimeCharging / 3600));
                        Cmin = (int)Math.Ceiling((double)(TimeCharging % 3600)) / 60;
                        // Label writes are posted to the UI thread through BeginInvoke because
                        // this callback runs on the timer's own thread.
                        l_ChargingTime.BeginInvoke(new EventHandler(WorkerUpdate_l_refresc1Seg2));

                        //Ver 0 to 100 %
                        pProgress.BeginInvoke(new EventHandler(Representa_Soc));

                        // Once charging runs past LIMIT_TIME the remaining time is held at 0
                        // instead of wrapping through the ushort cast.
                        RemainingTime = (ushort)((LIMIT_TIME < TimeCharging) ? 0 : LIMIT_TIME - TimeCharging);
                        // Split the same way as the charging time: LIMIT_TIME 5400 with
                        // TimeCharging 3725 leaves 1675 s, which gives Rhor 0, Rmin 27 and Rseg
                        // 55.
                        Rseg = (int)Math.Ceiling((double)(RemainingTime % 60));
                        Rhor = (int)Math.Ceiling((double)(RemainingTime / 3600));
                        Rmin = (int)Math.Ceiling((double)(RemainingTime % 3600)) / 60;
                        l_RemainingTime.BeginInvoke(new EventHandler(TimeRemainingUpdate));
                    }

                    lTimesecsON.BeginInvoke(new EventHandler(WorkerUpdate_l_refresc1Seg3));
                    l_DateTime.BeginInvoke(new EventHandler(WorkerReadLocalDateTime));
                    // This call runs directly on the timer thread, not through BeginInvoke.
                    CM_LEDmarcha_Blinka_CXD();
                }
            
        }

        //eventos que ocurren sólo en caso de modoFeria
        private void tRefresh1Seg_Feria(object sender, OpenNETCF.Timers.ElapsedEventArgs e)
        {
            Random rnd = new Random(); 
            // In demo mode each tick is 100 ms. The insulation ramp runs every tick, Datos_Feria
            // every 20 ticks and the per-second block every 10 ticks, so on every twentieth tick
            // both slower blocks run.
            ticstime2++; //cada 100ms
            tabC_CH.BeginInvoke(new EventHandler(WorkerViso_Feria)); //cada 100 ms

            //Desfase para evitar refrescos contradictorios dentro del mismo tic de 100ms
            //cada 2 s
            if (ticstime2 % 20 == 0)
            {
                tabC_CH.BeginInvoke(new EventHandler(Datos_Feria));
            }
            

            if (ticstime2 % 10 == 0)
            {

                //cada segundo
                segundos++; //cada segundo
                            //Timer para refresco de variables en Label referidos al 50kW

                if (EtapaCH == 19)
                {
                    TimeCharging++;//TimeCharging es la variable global recibida del tiempo de carga segundero desde inicio carga
                    Cseg = (int)Math.Ceiling((double)(TimeCharging % 60));
                    Chor = (int)Math.Ceiling((double)(TimeCharging / 3600));
                    Cmin = (int)Math.Ceiling((double)(TimeCharging % 3600)) / 60;



                    l_ChargingTime.BeginInvoke(new EventHandler(WorkerUpdate_l_refresc1Seg2));



                    // Demo SoC rises by one point per charging second and stops at 100.
                    if (SoC_Alcanzado_decimal < 100) SoC_Alcanzado_decimal++;


                    //Ver 0 to 100 %
                    pProgress.BeginInvoke(new EventHandler(Representa_Soc_Feria));

                    // Random.Next excludes its upper bound, so Vo is 418 or 419 and Io is 118 to
                    // 120. Power is their product, at most 419 × 120 = 50280, which fits in a
                    // ushort.
                    CCS_CANmsg.H001_fromCCS.Vo = (ushort)rnd.Next(418, 420);
                    CCS_CANmsg.H001_fromCCS.Io = (byte)rnd.Next(118, 121);
                    CCS_CANmsg.H006_fromCCS.PoCCS = (ushort)(CCS_CANmsg.H001_fromCCS.Vo * CCS_CANmsg.H001_fromCCS.Io);//Po real



                    pProgress.BeginInvoke(new EventHandler(WorkerPoVoIorefresh_Feria));

                    // Once TimeCharging passes LIMIT_TIME the assignment is skipped, so
                    // RemainingTime keeps its last value, which is 0 when the count stepped
                    // through LIMIT_TIME exactly.
                    if (!(LIMIT_TIME < TimeCharging))
                        RemainingTime = (ushort)(LIMIT_TIME - TimeCharging);
                    Rseg = (int)Math.Ceiling((double)(RemainingTime % 60));
                    Rhor = (int)Math.Ceiling((double)(RemainingTime / 3600));
                    Rmin = (int)Math.Ceiling((double)(RemainingTime % 3600)) / 60;
                    l_RemainingTime.BeginInvoke(new EventHandler(TimeRemainingUpdate_Feria));
                }

                lTimesecsON.BeginInvoke(new EventHandler(WorkerUpdate_l_refresc1Seg3));
                l_DateTime.BeginInvoke(new EventHandler(WorkerReadLocalDateTime));
            }

            
            

        }

        //Eventos que ocurren sólo en este modo de feria
        private void WorkerViso_Feria(object sender, EventArgs e)
        {
            // Runs on the UI thread and acts only while the insulation panel is visible. VisoFeria
            // climbs by 37 per 100 ms tick and is clamped to 500: from 100 it reaches 470 after
            // ten ticks and 500 on the eleventh, which also records the tick in timeoutVisoOK.
            if (p_VerifAisla.Visible)
            {
                // The exact equality means the OK result is posted once, 20 ticks (2 s) after the
                // value reached 500.
                if ((VisoFeria == 500) && (ticstime2 - timeoutVisoOK == 20))
                {
                    TextISOresult = ": OK !! ";
                    l_VerifAisla.BeginInvoke(new EventHandler(WorkerISOresultOK));
                }


                if (VisoFeria < 500)
                {
                    VisoFeria = VisoFeria + 37;
                    if (VisoFeria > 500)
                    {
                        VisoFeria = 500;
                        timeoutVisoOK = ticstime2;
                    }
                }
                l_Viso.Text = VisoFeria.ToString();
                l_Viso.Update();
            }



        }

        public void WorkerUpdate_l_refresc1Seg2(object sender, EventArgs e)
        {
            // Only minutes and seconds are shown, and Cmin stays below 60, so 3725 s reads "02 :
            // 05".
            l_ChargingTime.Text = Cmin.ToString("00") + " : " + Cseg.ToString("00");
            l_ChargingTime.Update();
        }
        public void WorkerUpdate_l_refresc1Seg3(object sender, EventArgs e)
        {
            lTimesecsON.Text = segundos.ToString();
            lTimesecsON.Update();
        }

        private void TimeRemainingUpdate(object sender, EventArgs e)
        {
            // With Rhor 0, Rmin 27 and Rseg 55 the custom formats produce "0 h: 27 m: 55".
            l_RemainingTime.Text = (Rhor.ToString("0 h") + ":" + Rmin.ToString(" 00 m") + ":" + Rseg.ToString(" 00"));
        }

        private void CHG_TM_QC_Update(object sender, EventArgs e)
        {
            // Converts the slider's minutes to seconds, so 90 stores 5400. The product fits a
            // ushort only up to 1092 minutes.
            Limite.CHG_TM_QC = (ushort)(tBar_Tdeseado.Value * 60);
        }

        #endregion

        #region THREADS

        //CH_TSK_0x01_CH_THREAD_100ms
        private void CAN1_TX_CCS()
        {
            // The loop never returns; it ends only through Abort in OpenButton1_Click or when the
            // background thread dies with the process.
            while (true)
            {
                if (bEn_CAN1_TX_CCS) //Enable para TX CAN
                {
                    BufCan108_CCS[0] = CCS_CANmsg.H008_toCCS.Ireq;//v2 register address DATA [7:0]
                    BufCan108_CCS[1] = CCS_CANmsg.H008_toCCS.CT_CL_D2_D1;
                    BufCan108_CCS[2] = CCS_CANmsg.H008_toCCS.R_MP;
                    // Limit_Volt goes high byte first: 500 (0x01F4) puts 0x01 in byte 3 and 0xF4
                    // in byte 4, the reverse of the EV buffers below.
                    BufCan108_CCS[3] = (byte)((CCS_CANmsg.H008_toCCS.Limit_Volt >> 8) & 0xFF);// v2 register address DATA [23:16]
                    BufCan108_CCS[4] = (byte)(CCS_CANmsg.H008_toCCS.Limit_Volt & 0xFF);
                    BufCan108_CCS[5] = (byte)(CCS_CANmsg.H008_toCCS.H008_5);
                    BufCan108_CCS[6] = (byte)(CCS_CANmsg.H008_toCCS.H008_6);
                    BufCan108_CCS[7] = (byte)(CCS_CANmsg.H008_toCCS.H008_7);


                    pCAN1_CCS.WriteTransmitData(FS.NetDCU.CanPort.CanTransmitFormat.Std, 0x8, 0, 8, BufCan108_CCS);

                    // The 250 ms sleep comes after the send, so the period is 250 ms plus the time
                    // WriteTransmitData takes.
                    OpenNETCF.Threading.Thread2.Sleep(250); //CAN CCS transmit timming

                }
                else OpenNETCF.Threading.Thread2.Sleep(100); //Si no está habilitado, se permite menos uso de CPU.
            }
        }

        //CH_TSK_0x02_CH_THREAD_10ms
        private void Comenzar_EJEC_DLL()
        {
            CH_DLL_interface.DLL_HazTXCAN();
        }

        /// <summary>
        /// Each pass records the tick count, runs the enabled charging subroutines, packs both EV
        /// buffers and hands them to the DLL, then sleeps for the rest of DEAD_TIME_TX_EV. The
        /// sleep is measured from the start of the pass, so the subroutines' run time is part of
        /// the period.
        /// </summary>
        private void Refresh_InfoTX_CAN2()
        {

            while (true)
            {
                //pedir a la DLL refresco de TX CAN EV:
                CurrentTimerTicks = Environment.TickCount;


                if (bEn_CH01_BatCompat) CH_SUB_01_BatCompat();

                if (bEn_CH02_MaxChargeTime) CH_SUB_02_Max_ChargeTimeCalculation();

                if (bEn_CH06_Monit_Int) iFailMon = CH_SUB_06_Monit_Interr();



                //parte del mensaje 108
                BufCan108_EV[0] = EV_CANmsg.H108_toEV.CHsupportWeldingRelay;
                // The EV voltages are packed low byte first: Limit_Vch 500 (0x01F4) puts 0xF4 in
                // byte 1 and 0x01 in byte 2.
                BufCan108_EV[1] = (byte)(EV_CANmsg.H108_toEV.Limit_Vch & 0x00FF);//v2_Limit_Vch [7:0]
                BufCan108_EV[2] = (byte)((EV_CANmsg.H108_toEV.Limit_Vch >> 8) & 0x00FF);//v2_Limit_Vch [15:8]
                BufCan108_EV[3] = (byte)(EV_CANmsg.H108_toEV.Limit_Ich);
                BufCan108_EV[4] = (byte)(EV_CANmsg.H108_toEV.LIMIT_VOLT & 0x00FF);
                BufCan108_EV[5] = (byte)((EV_CANmsg.H108_toEV.LIMIT_VOLT >> 8) & 0x00FF); //v2.0
                BufCan108_EV[6] = (byte)(EV_CANmsg.H108_toEV.H108_6);
                BufCan108_EV[7] = (byte)(EV_CANmsg.H108_toEV.H108_7);

                CH_DLL_interface.DLL_Refresh108(BufCan108_EV);


                //parte del mensaje 109
                BufCan109_EV[0] = EV_CANmsg.H109_toEV.ChadeMOver;//Protocol Number

                BufCan109_EV[1] = (byte)(EV_CANmsg.H109_toEV.Vactual & 0x00FF);//v2.0 Charger Actual Voltage [7:0]
                BufCan109_EV[2] = (byte)((EV_CANmsg.H109_toEV.Vactual >> 8) & 0x00FF);//v2.0 Charger Actual Voltage [15:8]
                BufCan109_EV[3] = (byte)(EV_CANmsg.H109_toEV.Iactual);

                BufCan109_EV[4] = (byte)(EV_CANmsg.H109_toEV.H109_4);
                BufCan109_EV[5] = (byte)(EV_CANmsg.H109_toEV.Stat_flag);

                //Tiempo remanente en segundos convertido a formato byte (remain time)
                if(RemainingTime < 2540)//arriba de este valor el tiempo se enviara dividido por 60 segundos
                {
                    // Below 2540 s the time is sent in 10 s units, so 1200 s gives H 120 and L 0.
                    // The largest value here is 2539 / 10 = 253, so H never reaches 0xFF in this
                    // branch.
                    EV_CANmsg.H109_toEV.MaxRemainTime_H = (byte)(RemainingTime / 10);
                    EV_CANmsg.H109_toEV.MaxRemainTime_L = (byte)(0x00);
                }
                else
                {
                    // H set to 0xFF marks that L carries minutes: 3000 s gives L 50, and 20000 s
                    // gives 333, which Math.Min caps at 255.
                    EV_CANmsg.H109_toEV.MaxRemainTime_H = (byte)(0xFF);
                    EV_CANmsg.H109_toEV.MaxRemainTime_L = (byte)Math.Min(RemainingTime / 60, 255);
                }

                BufCan109_EV[6] = (byte)(EV_CANmsg.H109_toEV.MaxRemainTime_H);
                BufCan109_EV[7] = (byte)(EV_CANmsg.H109_toEV.MaxRemainTime_L);

                CH_DLL_interface.DLL_Refresh109(BufCan109_EV);

                // For example, with a dead time of 100 ms and 12 ms of work the loop sleeps 88 ms.
                // When the work takes the whole dead time or more, it still sleeps 1 ms so the
                // thread yields.
                TimeExec_TX_EV = Environment.TickCount - CurrentTimerTicks;
                if (TimeExec_TX_EV < DEAD_TIME_TX_EV)
                    OpenNETCF.Threading.Thread2.Sleep(DEAD_TIME_TX_EV - TimeExec_TX_EV); //CAN EV transmit timming
                else
                    OpenNETCF.Threading.Thread2.Sleep(1); //Delay after exists Thread delay

            }//while


        }

        #endregion

        #region wbutton_click
        /// <summary>
        /// Toggles the CCS port on PtoAbierto1. Opening switches to configuration mode, sets baud
        /// rate, frame format, error reporting, acceptance filter and event mask, and only then
        /// calls Init; PtoAbierto1 becomes true only after Init succeeds, so a failure leaves the
        /// next click trying to open again.
        /// </summary>
        private void OpenButton1_Click(object sender, EventArgs e)
        {
            if (!PtoAbierto1)
            {
                try
                {
                    pCAN1_CCS = new FS.NetDCU.CanPort("CID1:", unchecked((CanPort.CanAccess)0xC0000000));
                    pCAN1_CCS.ReadProperties(ref this.CANprop1_CCS);

                    //  Put the port into "configuration" mode
                    pCAN1_CCS.SetCanMode((CanPort.CanMode)CanPort.CAN_MODE.Configuration);
                    //  Set the port to 100k baud
                    pCAN1_CCS.SetBaudrate(this.CANbaudrate1_CCS);
                    //  Set communications format
                    pCAN1_CCS.SetDefaultFrameFormat((CanPort.CanTransmitFormat)CanPort.CAN_TRANSMIT_FORMAT.Std);
                    //  Set Error Mode - we will process errors in "return value" mode
                    pCAN1_CCS.HandleErrorsViaReturn(true);

                    //  Create and clear local acceptance filter
                    pCAN1_CCS.ReadAcceptanceFilter(ref this.CANfilter1_CCS);
                    CANfilter1_CCS.code = 0;
                    CANfilter1_CCS.mask = 0xFF;
                    pCAN1_CCS.WriteAcceptanceFilter(ref this.CANfilter1_CCS);


                    pCAN1_CCS.GetCommMask(ref CANmask1_CCS);
                    CANmask1_CCS = (CanPort.CanEventFlags)CanPort.CAN_EVENT_FLAGS.Tx0OK | (CanPort.CanEventFlags)CanPort.CAN_EVENT_FLAGS.RxOverload | (CanPort.CanEventFlags)CanPort.CAN_EVENT_FLAGS.Rx1OK | (CanPort.CanEventFlags)CanPort.CAN_EVENT_FLAGS.Warning | (CanPort.CanEventFlags)CanPort.CAN_EVENT_FLAGS.Errors;
                    pCAN1_CCS.SetCommMask(CANmask1_CCS);


                    pCAN1_CCS.Init();

                    // Update UI
                    OpenLabel1.Text = "Open1 OK";
                    StatusButton1.Enabled = true;
                    PtoAbierto1 = true;
                    OpenButton1.Text = "Cerrar puerto1";


                    //optional info
                    pCAN1_CCS.ReadProperties(ref CANprop1_CCS);
                    // A second ReadProperties after Init reads the driver version for the label.
                    OpenLabel1.Text = OpenLabel1.Text + " v" + CANprop1_CCS.version.ToString();

                    //Aquí los puertos se dan por correctos y se arranca los hilos de TX y RX
                    bEn_CAN1_TX_CCS = true; //para permitir refresco en tareas TX
                    // The flags are raised before the threads start, so the first TX pass already
                    // transmits. In demo mode the flags are still set but no threads start.
                    bEn_CAN1_RX_CCS = true; //para permitir refresco en tareas RX
                    if (!ModoFeria)
                    {
                        //Inicio de hilo periodico para Método RX
                        th_CAN1_RX_CCS = new Thread2(new ThreadStart(CAN1_RX_CCS));
                        th_CAN1_RX_CCS.IsBackground = true; //Significa que si main termina, finaliza también este thread
                        th_CAN1_RX_CCS.Priority = ThreadPriority.AboveNormal;
                        th_CAN1_RX_CCS.Start();//Arrancar hilo

                        //Inicio de hilo Metodo TX periodico
                        th_CAN1_TX_CCS = new Thread2(new ThreadStart(CAN1_TX_CCS));
                        th_CAN1_TX_CCS.IsBackground = true; //Significa que si main termina, finaliza también este thread
                        th_CAN1_TX_CCS.Priority = ThreadPriority.AboveNormal;
                        th_CAN1_TX_CCS.Start(); //Arrancar hilo
                    }
                }
                catch (CanPortException ex)
                {
                    // Only CanPortException is caught, and only the listed reasons change the
                    // label; any other exception type leaves this handler.
                    switch (ex.Reason)
                    {
                        case CanPort.ERROR_FILE_NOT_FOUND:
                            OpenLabel1.Text = "ERROR_FILE_NOT_FOUND";
                            break;
                        case CanPort.ERROR_ACCESS_DENIED:
                            OpenLabel1.Text = "ERROR_ACCESS_DENIED";
                            break;
                        case CanPort.ERROR_INVALID_HANDLE:
                            OpenLabel1.Text = "ERROR_INVALID_HANDLE";
                            break;
                        case CanPort.ERROR_NOT_READY:
                            OpenLabel1.Text = "ERROR_NOT_READY";
                            break;
                        case CanPort.ERROR_WRITE_FAULT:
                            OpenLabel1.Text = "ERROR_WRITE_FAULT";
                            break;
                        case CanPort.ERROR_INVALID_PARAMETER:
                            OpenLabel1.Text = "ERROR_INVALID_PARAMETER";
                            break;
                        case CanPort.ERROR_INVALID_NAME:
                            OpenLabel1.Text = "ERROR_INVALID_NAME";
                            break;
                    }
                }
            }
            else
            {
                try
                {
                    //Se deshabilitan los enable de tareas y se cierra el puerto y se limpia el error de recibo de trama en RX
                    bEn_CAN1_TX_CCS = false;
                    bEn_CAN1_RX_CCS = false;

                    OpenLabel1.Text = "Closed1 OK";
                    OpenButton1.Enabled = true;
                    StatusButton1.Enabled = false;
                    StatusLabel1.Text = "";
                    OpenButton1.Text = "Abrir CAN1";
                    PtoAbierto1 = false;
                    receivedframes1 = 0;
                    //Cierre de hilo
                    if (th_CAN1_TX_CCS != null && th_CAN1_TX_CCS.IsAlive)
                    {
                        th_CAN1_TX_CCS.Abort();
                    }
                    th_CAN1_TX_CCS = null;
                    if (th_CAN1_RX_CCS.IsAlive)
                    {
                        th_CAN1_RX_CCS.Abort();
                    }
                    th_CAN1_RX_CCS = null;
                    pCAN1_CCS = null;
                    System.GC.Collect();
                }
                catch
                {
                    OpenLabel1.Text = "Failed to Close CANUSB2";
                }
            }
        }

        private void StatusButton1_Click(object sender, EventArgs e)
        {
            // StatusButton1 is enabled only while the port is open; any exception from the read is
            // caught and shown as a fixed message.
            try
            {
                pCAN1_CCS.ReadProperties(ref CANprop1_CCS);
                StatusLabel1.Text = CANprop1_CCS.name;
            }
            catch
            {
                StatusLabel1.Text = "Failed to get name information";
            }
        }
        #endregion

    }


}
