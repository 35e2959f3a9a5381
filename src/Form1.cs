/*
 * Declares the state and controls of the main Windows Forms window: build and pricing constants,
 * static status strings, two CAN port handles with their configuration objects, worker thread and
 * timer fields, text and counter fields that carry values from worker threads to the screen, and
 * the designer controls. Static fields are shared by every Form1 instance and can be read from
 * other classes as Form1.Name, while instance fields start again at their defaults with each new
 * form. Fields marked volatile are the ones meant to be read and written from several threads.
 * Three P/Invoke declarations into coredll.dll give direct access to the local system clock and
 * the cursor position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

using FS.NetDCU;
using OpenNETCF.Threading;	//La clase Thread2 soporta el uso de operadores din├ímicos.

using PPCC.ColorButton;
using PPCC.ProgressBar;

namespace WCE_CHAdeMO
{
    public partial class Form1 : Form
    {
        #region Declaracion de variables

        //*****************************************************************************************
        //******** DEFINE DE COMPILACION **********************************************************
        //*****************************************************************************************
        public const byte CHAdeMOver = 1;               // Opciones: 1 (ChadeMO 1.0) o bien 0 (ChadeMO 0.9)

        //*****************************************************************************************
        //*****************************************************************************************
        //*****************************************************************************************
        public const bool ON = true;
        /// <summary>
        /// Paired with ON, these are readable aliases for the boolean values true and false, so a
        /// switch state can be written as ON or OFF instead of a bare literal.
        /// </summary>
        public const bool OFF = false;
        /// <summary>
        /// Price per kWh as a float; 0.14 has no exact binary form, so a cost worked out from it
        /// carries a small rounding error, e.g. 25 kWh times 0.14f gives about 3.5 rather than
        /// exactly 3.5.
        /// </summary>
        public const float Precio_kWh = 0.14f;

        // 2.0.0.7: Estados para que se muestren en pantalla

        // 2.0.0.7: Cadena de caracteres con lo que aparece escrito en pantalla en relaci├│n al ├║ltimo estado de la secuencia
        public static string F1_Section_State = "";

        // 2.0.0.7: Cadena de caracteres con lo que aparece escrito en pantalla en relaci├│n al estado final de la carga (OK o Anomal├¡a)
        public static string F1_Charge_End_State = "OK";

        // 2.0.0.7: Cadena de caracteres con lo que aparece escrito en pantalla en relaci├│n al modo de mantenimiento (ON o OFF)
        public static string F1_MaintenanceOpMode = "OFF";

        // 2.0.0.7: Cadena de caracteres con lo que aparece escrito en pantalla en relaci├│n al modo de operaci├│n activo
        public static string F1_Active_OpMode;

        // 2.0.0.7: Variable tipo Form2
        public static Form2 f2;

        // 2.0.0.6: Define una clase para accederal las claves del registro del sistema
        RegisterOperations RegOper;

        // 2.0.0.5: Esta variable esta a nivel global para que se inicialize nada m├ís arranar la aplicaci├│n, incluso en caso de reset, dado que no recibe valor nunca mas de esta aplicaci├│n.
        // Esta variable cuenta todas las tramas CAN y cada 4 segundos se reinicia a cero para calcular el caudal de entrada de tramas CAN
        private static uint receivedframes1 = 0;
        /// <summary>
        /// Second static frame counter, set to zero once when the type loads; in C#'s default
        /// unchecked context an increment past uint.MaxValue (4294967295) wraps back to zero
        /// instead of throwing.
        /// </summary>
        private static uint receivedframes2 = 0;
        /// <summary>
        /// Instance flag that starts false; unlike the static counters above it goes back to false
        /// whenever a new Form1 is constructed.
        /// </summary>
        private bool PtoAbierto1;

        // 2.0.0.5: Se modifica el uso de los perif├®ricos para ser compatible con las librer├¡as NetDCU de Fancontrol.
        // => Variables del port CAN1. Este puerto se usa s├│lo para comunicacion CCS
        public static CanPort pCAN1_CCS;
        /// <summary>
        /// Static like pCAN1_CCS, so one port object is shared by every Form1 instance and by any
        /// class that reads Form1.pCAN2_EV; it stays null until something assigns it, so callers
        /// must not use it before then.
        /// </summary>
        public static CanPort pCAN2_EV;

        /// <summary>
        /// Each port has its own properties, event, acceptance filter and event mask field, with
        /// the _CCS suffix on the CAN1 set and _EV on the CAN2 set, so the two buses can be set up
        /// independently.
        /// </summary>
        private CanPort.CanProperties CANprop1_CCS;
        /// <summary>
        /// Configuration object for the second port, kept apart from CANprop1_CCS so that changing
        /// one bus does not affect the other.
        /// </summary>
        private CanPort.CanProperties CANprop2_EV;

        /// <summary>
        /// Event object for the CAN1 port, declared next to the port's properties and filter so all
        /// settings for one bus sit together.
        /// </summary>
        private CanPort.CanEvent CANevent1_CCS;
        /// <summary>
        /// Event object for the CAN2 port, the counterpart of CANevent1_CCS.
        /// </summary>
        private CanPort.CanEvent CANevent2_EV;

        /// <summary>
        /// In CAN an acceptance filter decides which frame identifiers a controller passes up and
        /// which it drops; this one belongs to the CAN1 port.
        /// </summary>
        private CanPort.CanAcceptanceFilter CANfilter1_CCS;
        /// <summary>
        /// Acceptance filter for the CAN2 port, set separately from the CAN1 filter so each bus can
        /// accept a different set of identifiers.
        /// </summary>
        private CanPort.CanAcceptanceFilter CANfilter2_EV;

        /// <summary>
        /// Event flags value for the CAN1 port, held as a mask of CanEventFlags.
        /// </summary>
        private CanPort.CanEventFlags CANmask1_CCS;
        /// <summary>
        /// Event flags mask for the CAN2 port.
        /// </summary>
        private CanPort.CanEventFlags CANmask2_EV;

        // 2.0.0.5: Se mantiene el uso de OPENNETCF para temporizaci├│n y hilos.
        public OpenNETCF.Threading.Thread2 th_CAN1_RX_CCS;
        /// <summary>
        /// Each bus has separate receive and transmit thread fields, so a blocked receive on a port
        /// does not stop that port's transmit thread.
        /// </summary>
        public OpenNETCF.Threading.Thread2 th_CAN1_TX_CCS;
        /// <summary>
        /// Receive thread field for the CAN2 bus.
        /// </summary>
        public OpenNETCF.Threading.Thread2 th_CAN2_RX_EV;
        /// <summary>
        /// Transmit thread field for the CAN2 bus; TimeExec_TX_EV below stores how long the EV
        /// transmit task takes.
        /// </summary>
        public OpenNETCF.Threading.Thread2 th_CAN2_TX_EV;
        /// <summary>
        /// A second transmit thread field on the CAN2 bus, separate from th_CAN2_TX_EV.
        /// </summary>
        public OpenNETCF.Threading.Thread2 th_CAN2_TXinfo_EV;
        /// <summary>
        /// Thread field for the CHAdeMO sequence; CurrentTimerTicks below is the helper value noted
        /// for controlling it.
        /// </summary>
        public OpenNETCF.Threading.Thread2 th_CHAdeMO;
        /// <summary>
        /// Thread field for the RFID work, created with the same OpenNETCF Thread2 type as the CAN
        /// threads.
        /// </summary>
        public OpenNETCF.Threading.Thread2 th_RFID;
        /// <summary>
        /// Private OpenNETCF timer; unlike the System.Windows.Forms timers declared with the
        /// controls, its callback is not tied to the UI thread, so any control update from it has
        /// to be marshalled back with Invoke.
        /// </summary>
        private OpenNETCF.Timers.Timer2 timerOpenNETCF;
        /// <summary>
        /// Declared as a plain System.Threading.Thread rather than an OpenNETCF Thread2, unlike
        /// every other worker thread field here.
        /// </summary>
        public System.Threading.Thread th_SendSMS_Beat;     // 2.0.5.0: hilo para poder envis SMS simultaneamente al hilo principal

        // Auxiliar de control del hilo CHAdeMO
        public int CurrentTimerTicks;
        /// <summary>
        /// Held as an int count of milliseconds; int.MaxValue milliseconds is roughly 24 days, far
        /// more than any single run of a transmit task.
        /// </summary>
        public int TimeExec_TX_EV;          // : Variable para guardar el tiempo en ms que tarda en ejecutarse la tarea del  "TXtask_TramasEV"

        // 2.0.0.7: Variables para gestionar las transferencia de datos desde los hilos que leen y escriben en el puerto serie al display instalado en el armario
        public string thTextToShow1;
        /// <summary>
        /// The display text fields come in 1 and 2 pairs; they are plain strings written by worker
        /// threads and read by the UI, and because a reference assignment is atomic a reader always
        /// sees either the old or the new string, never a mix.
        /// </summary>
        public string thTextToShow2;

        /// <summary>
        /// Status text pair, following the same thread-to-display handoff as thTextToShow1 and
        /// thTextToShow2.
        /// </summary>
        public string thStatusTextToShow1;
        /// <summary>
        /// Second member of the status text pair.
        /// </summary>
        public string thStatusTextToShow2;

        /// <summary>
        /// Text pair for lost counts, handed over from worker threads in the same way as the other
        /// display strings.
        /// </summary>
        public string thLostTextToShow1;
        public string thLostTextToShow2;

        /// <summary>
        /// Single text field with no 2 counterpart, unlike the paired display strings around it.
        /// </summary>
        public string lTH1diferTextToShow;

        /// <summary>
        /// Received counts are kept as uint values; a 32-bit read or write is atomic, so the UI
        /// never reads half of an update, though the value may be one refresh behind.
        /// </summary>
        public uint thReceivedTextToShow1;
        /// <summary>
        /// Second received count, matching thReceivedTextToShow1.
        /// </summary>
        public uint thReceivedTextToShow2;


        // 2.0.0.7: ZONA DE VARIABLES CONTROLADAS POR EDGE12.EXE ---- INICIO
        public static int SoC_Alcanzado = 0;
        /// <summary>
        /// Double companion to the integer SoC_Alcanzado, able to hold a fractional value such as
        /// 80.5 that the int field cannot.
        /// </summary>
        public static double SoC_Alcanzado_decimal = 0;
        /// <summary>
        /// Volatile makes each read see the latest write from another thread, but an increment such
        /// as CHG_TM++ is still a separate read and write and is not atomic; as a ushort it holds 0
        /// to 65535.
        /// </summary>
        public static volatile ushort CHG_TM = 0;
        /// <summary>
        /// Same rules as CHG_TM: volatile, unsigned 16-bit, limited to 0 to 65535, and a
        /// read-modify-write is not atomic.
        /// </summary>
        public static volatile ushort LIMIT_TIME = 0;


        ///  INIC: 2.0.2.7.1(para que lea las variables salvadas siempre, usar inline static)    
        public int Cseg;
        /// <summary>
        /// Two groups of three ints, one with a C prefix and one with an R prefix; they are
        /// instance fields, so each new Form1 starts all six at zero.
        /// </summary>
        public int Chor;
        public int Cmin;
        public int Rseg;
        public int Rhor;
        public int Rmin;

        /// <summary>
        /// Unsigned 64-bit; when computing elapsed time, subtracting a larger value from a smaller
        /// one wraps to a huge positive number instead of going negative, so operands must be taken
        /// in the right order.
        /// </summary>
        public ulong timeoutIs;
        /// FINAL: 2.0.2.7.1(para que lea las variables salvadas siempre, usar inline static)





        public string[,] MultitxtArray;
        /// <summary>
        /// Window handle that defaults to IntPtr.Zero until assigned, so a zero value means no
        /// handle has been stored.
        /// </summary>
        private IntPtr appWin;
        /// <summary>
        /// Reference to an OnTopForm instance, null until created.
        /// </summary>
        private OnTopForm OTF;
        /// <summary>
        /// Static Process reference shared by all instances; it is null until a process is started
        /// or attached and stored here.
        /// </summary>
        public static System.Diagnostics.Process pGame;
        /// <summary>
        /// Starts at zero.
        /// </summary>
        public Double CapacidadACargar = 0;

        /// <summary>
        /// Unsigned 64-bit value starting at zero; the same wrap rule as timeoutIs applies when
        /// subtracting.
        /// </summary>
        public ulong timeoutVisoOK = 0;


        /// <summary>
        /// Volatile so a change made on one thread is seen at once by the thread that checks it.
        /// </summary>
        public volatile int numImageSplash14 = 0; //switch para que la imagen introducir llave se refresque la primera vez que se muestra nada mas.

        /// <summary>
        /// Static int shared by every instance, starting at zero when the type loads.
        /// </summary>
        public static int LastesScr = 0;
        /// <summary>
        /// Static unsigned 64-bit value; like the other ulong timeouts, a wrong-order subtraction
        /// wraps instead of going negative.
        /// </summary>
        public static ulong timeoutSCR = 0;
        //// variable motrar cadena entrela que se puede ver el control de aislamiento o bien cuando arranca en modo RFID sin pasar por la pantalla de control de aislamiento
        public volatile int SCRenRFID = 0; ////

        ///versiones de las aplicaciones
        public static Version verSWActual;

        /// <summary>
        /// Three statics that together record one control and two of its properties, BackColor and
        /// PasswordChar; they hold only one control at a time, so recording a second overwrites the
        /// first.
        /// </summary>
        public static Control CtrlFocusedAux;
        public static Color CtrlFocusedAuxBackColor;
        public static char CtrlFocusedAuxPasswordChar;

        /// <summary>
        /// OpenNETCF networking fields for devices and RAS (Windows Remote Access Service) dial-up
        /// entries; all start null, so code must check for null before using them.
        /// </summary>
        public OpenNETCF.Net.DeviceInfo[] devices = null;
        public OpenNETCF.Net.RasEntryCollection rasEntries = null;
        public OpenNETCF.Net.RasEntry entry = null;

        /// <summary>
        /// Serial port object that starts null and must be created and opened before any read or
        /// write.
        /// </summary>
        public System.IO.Ports.SerialPort SerialPortCE = null;

        /// <summary>
        /// Volatile string, so a new address stored by one thread is seen by the next read on
        /// another thread.
        /// </summary>
        public volatile string OCserverIP;

        /// VARIABLES CONTROLADAS POR EDGE12.EXE -- FIN

        #endregion

        #region Declaracion de los controles

        private TabControl tabC_ING;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handler may touch
        /// controls directly, unlike the worker threads above.
        /// </summary>
        private Timer timer_System_250ms;
        private Label l_numEtapa;
        private PictureBox pictureBox2;
        /// <summary>
        /// Five ColorButton fields numbered P1 to P5.
        /// </summary>
        private ColorButton cB_P5;
        private ColorButton cB_P4;
        private ColorButton cB_P3;
        private ColorButton cB_P2;
        private ColorButton cB_P1;
        private Label l_TopStopped;
        private Panel p_Conecte;
        private PictureBox picBLogoGH;
        private Panel p_PulseStart;
        private Label l_PulseStart;
        private Button bIngenieria;
        private Label l_ChargingTime;
        private Panel p_IdentBaterias;
        private Label l_IdentBaterias;
        private Panel p_Asist_Tecnica;
        private Label l_Asist_Tecnica;
        private Panel p_EmergencyStop;
        private Label l_EmergencyStop;
        private Label l_Info_Stat_Down;
        /// <summary>
        /// ColorButton fields colB_panelFondo0 to colB_panelFondo8 are spread across the pages of
        /// the tab control.
        /// </summary>
        private ColorButton colB_panelFondo0;
        private Panel p_TopStoped;
        private PictureBox pic_Asist_Tec;
        private Panel P_LedCAN_CCS;
        private Panel P_LedCAN_EV;
        private Label l_DateTime;
        private Label l_Conecte;
        private Panel p_Asist_Tecnica2;
        private Panel pProgress2;
        private Label lTimesecsON;
        private Label l_SWversion;
        public Label l_SoC100;
        private Panel pProgress;
        private Label label25;
        private Label l_TotalBatCap;
        private Label l_Viso2;
        private Label l_CapacidadACargar;
        private Panel p_Resume;
        private Label l_risk2;
        private Label l_risk1;
        private PictureBox pic_Risk_Shock;
        private Label l_DateDate;
        private Label l_PoCCS;
        private Panel p_RFIDident;
        private Label l_RFIDmain;
        private PictureBox pB_RFIDini;
        private Label l_RFIDresult;
        private Button bResetRFIDdata;
        /// <summary>
        /// Tab control whose pages, declared right after it, run from tP_Present through
        /// tP_Resumen, tP_Anomalia and tP_Ingen.
        /// </summary>
        private TabControl tabC_CH;
        private TabPage tP_Present;
        private TabPage tP_Identif;
        private TabPage tP_Selecc;
        private TabPage tP_InstruccON;
        private TabPage tp_IdentISO;
        private TabPage tP_Charging;
        private TabPage tP_InstruccOFF;
        private TabPage tP_Resumen;
        private TabPage tP_Anomalia;
        private TabPage tP_Ingen;
        private ColorButton colB_panelFondo1;
        private ColorButton colB_panelFondo2;
        private Label l_TopIdentif;
        private Panel p_TopIdentif;
        private Label l_TopCondParo;
        private Panel p_TopCondParo;
        private Label l_TopChargerReady;
        private Panel p_TopChargerReady;
        private ColorButton colB_panelFondo3;
        private Panel p_VerifAisla;
        private Panel panel1;
        private PictureBox pictureBox6;
        private PictureBox pictureBox4;
        private Label l_Viso;
        private Label label26;
        private Label l_VerifAisla;
        private Label l_TopVerifEV;
        private Panel p_TopVerifEV;
        private ColorButton colB_panelFondo4;
        private Label l_TopChargingBat;
        private Panel p_TopChargingBat;
        private ColorButton colB_panelFondo5;
        private Panel p_BarraIngen;
        private CheckBox cB_SMSenabled;
        private ColorButton colB_panelFondo7;
        private ColorButton colB_panelFondo6;
        private ColorButton colB_panelFondo8;
        private Label l_TopIntruccOFF;
        private Panel p_TopIntruccOFF;
        private Label l_TopResumen;
        private Panel p_TopResumen;
        private Label l_TitularTjta;
        private Button bPassedrfid;
        private TextBox tb_NumSMS_User;
        private PictureBox picB_Conex;
        private PictureBox picB_Desconex;
        private Panel panel10;
        private Label l_Desconecte;
        private Panel panel11;
        private Label l_Cuelgue;
        private Panel p_PulseStop;
        private Label l_PulseStop;
        private Panel panel15;
        private Panel p_miniSMSenabled;
        private Panel p_ParoOK;
        private Label l_ParoOK;
        private Panel p_ParoInfoPanel;
        private PictureBox pictureBox5;
        private Label l_ParoInfoLabel;
        private PictureBox pictureBox1;
        private Label l_EndingProcess;
        private ColorButton colorButtonRFID;
        private Label label21;
        private Label l_RemainingTime;
        private Panel p_RemainingTime;
        private Label Vmedida;
        private Label label32;
        private Label Imedida;
        private Label label33;
        private Label Emedida;
        private Label lkWs;
        private Label label18;
        private Label Pmedida;
        private Panel panel3;
        private Label l_ResultCHdato;
        private Label l_HorFindato;
        private Label l_PriceCHdato;
        private Label l_EnerCHdato;
        private Label l_SoCinidato;
        private Label l_SoCfindato;
        private Label l_HorFin;
        private Label l_HorInidato;
        private Label l_EnerCH;
        private Label l_TimeCHdato;
        private Label l_TimeCH;
        private Label l_IDdato;
        private Label l_StateCH;
        private Label l_PriceCH;
        private Label l_SOCfin;
        private Label l_SOCini;
        private Label l_HorIni;
        private Label l_ID;
        private PictureBox picBox_Resumen;
        private Panel p_EspereDClink;
        private Label l_EspereDClink;
        private TabPage tabPage1;
        private Label label13;
        private CheckBox cB_ShowParoCondic;
        private CheckBox cB_ShowBarraIngen;
        private Label label29;
        private Label l_500V;
        private Label label28;
        private Label l_50kW;
        private Label label30;
        private Label label31;
        private Label l_Ta2;
        private Label l_Lim125A;
        private Label l_Ta1;
        private Label l_CCS_VmfMayor;
        private Label l_VdcLink;
        private Label l_IntPotfail;
        private Label l_CCS_Charging;
        private Label ldebug1;
        private Label l_CCS_ImfMayor;
        private ColorButton cB_CCSCANError;
        private CheckBox cB_NoISOtest;
        private Label l_DCLini;
        private Label lIPman;
        private CheckBox cB_NoIoCheck;
        private Button bClear;
        private Label label9;
        private Label LostLabel1;
        private Label StatusLabel1;
        private Label OpenLabel1;
        private Button StatusButton1;
        private Button OpenButton1;
        private Label lStart;
        private Label lStop;
        private Label lOptoJ;
        private Label lConsig;
        private Label lGND;
        private Label lEmerg;
        private Label lConLock;
        private Panel panel4;
        private Label label14;
        private Label label10;
        private ColorButton cB_EVCANError;
        private Label label19;
        private Label LostLabel2;
        private Label StatusLabel2;
        private Label OpenLabel2;
        private Button StatusButton2;
        private Button OpenButton2;
        /// <summary>
        /// Written fully qualified because both System.Windows.Forms and the imported
        /// PPCC.ProgressBar namespace define a ProgressBar type, so the short name would be
        /// ambiguous.
        /// </summary>
        private PPCC.ProgressBar.ProgressBar progressBar1;
        private PPCC.ProgressBar.ProgressBar progressBar3;
        private PPCC.ProgressBar.ProgressBar progressBar2;
        private ColorButton Lang_button3;
        private ColorButton Lang_button6;
        private ColorButton Lang_button5;
        private ColorButton Lang_button2;
        private ColorButton Lang_button4;
        private ColorButton Lang_button1;
        private ColorButton bExit;
        private ColorButton bBackIngenieria;
        private ColorButton bCalibrate;
        private Label l_Vo;
        private Label label12;
        private Label l_Io;
        private Label label15;
        private CheckBox cB_NoLimitTime;
        private PPCC.ProgressBar.ProgressBar pBar_DClinkprogress;
        private Panel p_DClinkprogress;
        private ColorButton cB_Reset;
        private Label label16;
        private ColorButton colB_DefecLimit;
        private ColorButton colB_TimeLimit;
        private ColorButton colB_SoCLimit;
        private ColorButton cB_AceptResume;
        private TabPage tabPage2;
        private Panel p_TimLimitUser2;
        private Panel p_TimLimitUser;
        private TrackBar tBar_Tdeseado;
        private Label label4;
        /// <summary>
        /// The standard Windows Forms ProgressBar, qualified for the same reason as the PPCC
        /// progress bars.
        /// </summary>
        private System.Windows.Forms.ProgressBar pB_Tactual;
        private Label label6;
        private Label label8;
        private Label label7;
        private Label l_Tdeseado;
        private Panel p_SocLimitUser2;
        private Panel p_SocLimitUser;
        private System.Windows.Forms.ProgressBar pB_SOCactual;
        private Label label1;
        private Label label5;
        private Label label3;
        private Label label2;
        private TrackBar tBar_SOCdeseado;
        private Label l_SOCdeseado;
        private Label tLabel_DClinkprogress;
        private PictureBox sliderJLP_SocLimit;
        private System.Windows.Forms.ProgressBar prgBarJLP_SocLimit;
        private PictureBox sliderJLP_TimeLimit;
        private System.Windows.Forms.ProgressBar prgBarJLP_TimeLimit;
        private Panel panel_SOClimit;
        private Panel panel_Timelimit;
        private Label l_CCSversions;
        private Label l_CCSuCver;
        private Label l_CCSfpgaver;
        private CheckBox cB_NoVdclinkNecesaria;
        private Label label23;
        private Label label22;
        private Label label20;
        private Label lChademo;
        private PPCC.ProgressBar.ProgressBar progressBar5;
        private Label label37;
        private Label label36;
        private Label label35;
        private Label label38;
        /// <summary>
        /// NumericUpDown fields for numeric limits; a NumericUpDown clamps its Value to its own
        /// Minimum and Maximum.
        /// </summary>
        private NumericUpDown UD_VdcLinkMax;
        private NumericUpDown UD_VdcLinkCierre;
        private NumericUpDown UD_VdcLinkMin;
        private NumericUpDown UD_VoMaxGH;
        private NumericUpDown UD_tMaxGH;
        private NumericUpDown UD_PoMaxGH;
        private NumericUpDown UD_IoMaxGH;
        private Label label39;
        private NumericUpDown UD_TaRadiadorAlarm;
        private ColorButton cB_ApplyLimits;
        private NumericUpDown UD_TaArmarioAlarm;
        private Label label34;
        private ColorButton cb_AceptIni;
        private Button cBGameSol;
        private Panel p_Acces_Mto_OK;
        private Label l_Acces_Mto_OK;
        private Label lUpdate;
        private TabPage tabPage3;
        private ColorButton bSW_Updte;
        private Label l_BackupSWVer;
        private Label l_AvailableSWver;
        private Label l_CurrSWVer;
        private ColorButton bBackSW_Updte;
        private Label l_SWverNOW;
        private Label l_SWverNEW;
        private Label l_SWverOLD;
        private ColorButton bCheckforUpdate;
        private ColorButton bBackIngenieria2;
        private Panel panel2;
        private Panel panel5;
        private Button bFan_OFF;
        private Button bFan_ON;
        private Label l_CXDversions;
        private RadioButton rB_IP;
        private RadioButton rB_USB;
        private Label l_Vlimit2CCS;
        private Label l_Ireq;
        private Label label27;
        private TabPage tabPage4;
        private Panel panel_ETH;
        private ColorButton cB_ApplyETHcfg;
        /// <summary>
        /// An IPv4 address is entered as four NumericUpDown fields, one per octet, so each part of
        /// a.b.c.d is edited on its own; the subnet mask, IP, gateway, DNS and server fields follow
        /// this pattern.
        /// </summary>
        private NumericUpDown nUD_mask4;
        private NumericUpDown nUD_mask3;
        private NumericUpDown nUD_mask2;
        private NumericUpDown nUD_mask1;
        private NumericUpDown nUD_IP4;
        private NumericUpDown nUD_IP3;
        private NumericUpDown nUD_IP2;
        private NumericUpDown nUD_IP1;
        private ColorButton cB_DHCPenabled;
        private Label label11;
        private Label label24;
        private ColorButton cB_ETH_ON;
        private ColorButton cB_GSM_ON;
        private TabControl tabC_IP;
        private TabPage tabPage5;
        private TabPage tabPage6;
        private NumericUpDown nUD_GWay4;
        private NumericUpDown nUD_GWay3;
        private NumericUpDown nUD_GWay2;
        private NumericUpDown nUD_GWay1;
        private Label label40;
        private NumericUpDown nUD_DNS2;
        private NumericUpDown nUD_DNS3;
        private Label label41;
        private NumericUpDown nUD_DNS1;
        private NumericUpDown nUD_DNS4;
        private Panel panel7;
        private NumericUpDown nUD_OCserver2;
        private NumericUpDown nUD_OCserver3;
        private NumericUpDown nUD_OCserver1;
        private NumericUpDown nUD_OCserver4;
        private NumericUpDown nUD_OCport;
        private Label label43;
        private Label label42;
        private Label label44;
        private Label label47;
        private Label label46;
        private Label label45;
        private Label label48;
        private Label label49;
        private Label label50;
        /// <summary>
        /// Another System.Windows.Forms.Timer, so its Tick also runs on the UI thread.
        /// </summary>
        private Timer timerPantallasFeria;
        private ColorButton bDemo;
        private Panel panel_GSM;
        private Label label52;
        private Label label51;
        private Label label53;
        private Label l_gsmPIN;
        private Label label55;
        private TextBox tB_gsmnum;
        private TextBox tB_gsmPIN;
        private TextBox tB_gsmapn;
        private TextBox tB_gsmpasswd;
        private TextBox tB_gsmuser;
        private ColorButton cB_ConnectRAS;
        private ColorButton cB_CreateRAS;
        private ComboBox cBox_Devices;
        private ColorButton cb_gsmEnterPIN;
        private ColorButton cB_DisconnectRAS;
        private Label l_RASstatus;
        private TextBox tB_modemresponse;
        private Panel panel6;
        private Label l_gsmPINstatus;
        private ColorButton cB_gsmPINstatus;
        private Label label54;
        private Label l_Tac;
        private Button b_MINOVAN;
        private Label label17;
        private Label l_MAC_CH_ID;
        private ColorButton cb_ApplyOCserverIP;
        private Button button2;
        private Button button1;
        /// <summary>
        /// Image list available to the list and buttons on the form.
        /// </summary>
        private ImageList imageList1;
        private TabPage tabPage7;
        private ColorButton colorButton6;
        private ColorButton colorButton5;
        private ColorButton colorButton4;
        private ColorButton colorButton3;
        private ColorButton colorButton2;
        private ColorButton colorButton1;
        private ListView listView1;
        private ColorButton cB_Down_Lang;
        private ColorButton cB_Up_Lang;
        private Panel panel8;
        private TabControl tabC_GSM;
        private TabPage tabPage8;
        private TabPage tabPage9;
        private ColorButton cB_SMS_OnOff_Beat;
        private TextBox tB_textSMS_Beat;
        private TextBox tB_numSMS_Beat;
        private TextBox tb_intervalNumSMS_Beat;
        /// <summary>
        /// Combo box paired with tb_intervalNumSMS_Beat, one field for the interval number and one
        /// for its unit.
        /// </summary>
        private ComboBox cBox_intervalUnitSMS_Beat;
        private Label label58;
        private Label label57;
        private Label label56;
        /// <summary>
        /// Checkbox declared last among the controls.
        /// </summary>
        private CheckBox cB_NoRFIDscreen;

        #endregion

        /// <summary>
        /// Calls GetLocalTime from coredll.dll, the Windows CE core library, which fills the
        /// SYSTEMTIME passed by reference; SetLastError = true makes Marshal.GetLastWin32Error
        /// meaningful right after the call.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "GetLocalTime", SetLastError = true)]
        public static extern void WinCEGetLocalTime(ref SYSTEMTIME st);

        /// <summary>
        /// SetLocalTime returns false on failure, and because SetLastError is true the reason can
        /// then be read with Marshal.GetLastWin32Error before any other call overwrites it.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "SetLocalTime", SetLastError = true)]
        public static extern bool WinCESetLocalTime(ref SYSTEMTIME st);

        /// <summary>
        /// GetCursorPos writes the cursor position in screen coordinates to the out POINT and
        /// returns false on failure; without SetLastError the Win32 error code is not kept for
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "GetCursorPos")]
        public static extern Boolean GetCursorPos(out POINT lpPoint);

    }
}
