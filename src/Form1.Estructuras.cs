/*
 * Holds the program-wide state and message layouts that the charger's screens, CAN handlers and
 * server link share. Form1 gets static buffers and flags, and there is one static instance per CAN
 * message type for the vehicle side, the CCS power stage and the digital I/O board, plus constant
 * tables for screen, limit and incident indices. SendMsgCAN packs a destination into an extended
 * CAN identifier and writes one frame through Form1's CCS port. CHARGE_SECTION_END and KEEPALIVE
 * build XML commands as strings, save a copy to disk, and send them as UTF-8 with a trailing zero
 * byte over a TcpClient the caller supplies. Limitesclass, ConfigSMSclass and ConfigGeneral save
 * and load their public fields as XML through XmlSerializer.
 */
#region USING DECLARATIONS
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using static FS.NetDCU.CanPort;
using System.Xml; // XML
using System.Xml.Serialization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using OpenNETCF.Net;
using WCE_AutoUpdate_DLL;

#endregion

namespace WCE_CHAdeMO
{
    /// <summary>
    /// Description of Form1.
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
        // Estructuras propias para las ventanas:

        #region ESTRUCTURAS PARA DIBUJO Y MANEJO DE VALORES DE LAS ETIQUETAS PERSONALIZADAS

        // SYSTEMTIME structure.
        public struct SYSTEMTIME
        {
            /// <summary>
            /// Eight 16-bit fields in this declared order. A C# struct defaults to sequential
            /// layout, so this order matches the Win32 SYSTEMTIME record that native time calls
            /// read and fill.
            /// </summary>
            public short wYear;
            public short wMonth;
            public short wDayOfWeek;
            public short wDay;
            public short wHour;
            public short wMinute;
            public short wSecond;
            public short wMilliseconds;
        }

        // POINT structure.
        public struct POINT
        {
            /// <summary>
            /// X then Y, two 32-bit ints, gives the same sequential layout as the Win32 POINT
            /// record.
            /// </summary>
            public int X;
            public int Y;

            // Implicitly convert POINT into Point.
            public static implicit operator Point(POINT point)
            {
                // Copies X and Y into a System.Drawing.Point, so a POINT can go wherever drawing
                // code expects a Point without an explicit cast.
                return new Point(point.X, point.Y);
            }
        }

        #endregion

        #region  ENTIDADES DE CLASE
        /// <summary>
        /// One shared limits object. LoadXMLfDisk returns a new instance rather than filling this
        /// one, so a caller must assign its result here for loaded values to take effect.
        /// </summary>
        public static Limitesclass Limite = new Limitesclass();

        #endregion

        #region VARIABLES PUBLICAS

        // Declaración del array para guardar los datos que llegan por CANCCS.
        public static byte[] BufCan108_CCS = new byte[8];
        /// <summary>
        /// Like the 0x108 buffer above, each array is eight bytes, the full data field of a classic
        /// CAN frame. Being static, every thread and form reads and overwrites the same array.
        /// </summary>
        public static byte[] BufCan109_CCS = new byte[8];
        public static byte[] BufCan111_CCS = new byte[8];
        public static byte[] BufCan112_CCS = new byte[8];

        // Declaración del array para guardar los datos que llegan por CANCXD12.
 
        public static byte[] BufCAN6_CXD = new byte[1];

        // Declaración del array para guardar los datos que llegan por CANEV.
        public static byte[] BufCan108_EV = new byte[8];
        /// <summary>
        /// Same eight-byte sizing as the CCS buffers, kept separately for the vehicle-side bus.
        /// </summary>
        public static byte[] BufCan109_EV = new byte[8];

        public static int DEAD_TIME_TX_EV = 99;

        /// <summary>
        /// Marked volatile so a read on any thread sees the latest write without a lock; this
        /// covers single reads and writes, not a read followed by a dependent write.
        /// </summary>
        public static volatile bool bConLocked = false;
        public static volatile bool bGNDfault = false;
        public static volatile bool bIPmanual = false; // Crear un flag para indicar si la IP de Ethernet 
                                                       // se ha configurado manualmente

       
        public static long LostCANmsg1 = 0L;
        public static long LostCANmsg2 = 0L;
        public static long counter = 0L;

        public static ulong ticstime2 = 0L; // para el keepalive
      
        /// <summary>
        /// Eight entries, the same count as the LimitCCS indices 0 to 7 declared further down.
        /// </summary>
        public static bool[] ListaBoolLimitLabels = new bool[8];
        /// <summary>
        /// A volatile 16-bit value, so readers on other threads see each whole write; the range is
        /// 0 to 65535.
        /// </summary>
        public static volatile ushort RemainingTime = 0; //0

        public static double SoC_Alcanzado_decimal_inicial = 33;

        public static short IdiomaAnterior = 0;

        public static ulong timeoutSCRMax = 160;
        public static ulong timeoutSCRdesconex = 120;

        public static ulong timeBeat_SMS = 0;
        /// <summary>
        /// Both objects start with their field initializer defaults and keep them until a caller
        /// replaces them with the instance returned by their LoadXMLfDisk.
        /// </summary>
        public static ConfigSMSclass ConfigSMS = new ConfigSMSclass();
        public static ConfigGeneral ConfigGen = new ConfigGeneral();


        #endregion  

    }

    #region ESTRUCTURAS DE MENSAJES CAN

    /// <summary>
    /// Identifiers of the three frames the vehicle sends, held as instance fields; EV_CANmsg
    /// repeats the same values as constants, which can serve as switch case labels.
    /// </summary>
    public class idCANMensajes_EV2CH // desde el coche
    {
        public ushort H_100 = 0x0100; // mensaje 100hex=256dec
        public ushort H_101 = 0x0101; // 101hex=257dec
        public ushort H_102 = 0x0102; // 102hex=258dec
    }

    /// <summary>
    /// With BAT_MX counted as two bytes, the fields add up to the eight data bytes of the 0x100
    /// frame.
    /// </summary>
    public class H_100_bytes // mensaje 100hex=256dec
    {
        public byte H100_0;       // fijo
        public byte H100_1;       // fijo
        public byte H100_2;       // fijo
        public byte H100_3;       // fijo
        public ushort BAT_MX;
        public byte TotBatCap;
        public byte H100_7; 
    }   

    /// <summary>
    /// The charging time stays as two separate bytes here, so forming the 16-bit value is up to
    /// whoever reads these fields.
    /// </summary>
    public class H_101_bytes // mensaje 101hex=257dec
    {
        public byte H101_0; 
        public byte CHG_TM0; // byte0 de CHARGING_TIME
        public byte CHG_TM1; // byte1 de CHARGING_TIME
        public byte H101_3;
        public byte H101_4;
        public byte H101_5;
        public byte H101_6;
        public byte H101_7;
    }

    /// <summary>
    /// CHG_MX takes two bytes, so the frame again totals eight data bytes.
    /// </summary>
    public class H_102_bytes // mensaje 102hex=258dec
    {
        public byte ChadeMOver;
        public ushort CHG_MX;
        public byte Ireq;
        public byte Fault_flag;
        public byte Stat_flag;
        public byte RemBatCap;
        public byte H102_7; 
    }
        
    // idCAN Mensajes Chademo --> EV
    // Nómina de todos los mensajes transmitidos
    public class idCANMensajes_CH2EV
    {
        public ushort H_108 = 0x0108;  // 108hex=264dec
        public ushort H_109 = 0x0109;  // 109hex=265dec
    }

    // No existe en C# la estructura bit-fields que tiene C. Lo más parecido
    // es definir bits independientemente. 
    // Mensajes Chademo --> EV
    public class H_108_bytes
    {
        /// <summary>
        /// Limit_Vch and LIMIT_VOLT are 16-bit, so the frame totals eight bytes: three single
        /// bytes, two ushorts and the two trailing bytes.
        /// </summary>
        public byte CHsupportWeldingRelay;
        public ushort Limit_Vch;    // <--- VDC_MX
        public byte Limit_Ich; 
        public ushort LIMIT_VOLT;
        public byte H108_6;
        public byte H108_7;
    }

    public class H_109_bytes
    {
         /// <summary>
         /// The remaining time is split into MSB and LSB bytes. For example, 0x01 and 0x2C combine
         /// as 0x01 * 256 + 0x2C = 300.
         /// </summary>
         public byte ChadeMOver;
         public ushort Vactual;      // <--- VDC_AC
         public byte Iactual;
         public byte H109_4;
         public byte Stat_flag;
         public byte MaxRemainTime_H; // <--- TIME_REM Byte MSB 
         public byte MaxRemainTime_L; // Byte LSB
    }

    public class EV_CANmsg
    {
        /// <summary>
        /// These are constants, unlike the fields of idCANMensajes_EV2CH, so they can be compared
        /// in switch cases when dispatching on a received identifier.
        /// </summary>
        public const ushort H_100 = 0x0100;  // 0 : 100hex=256dec
        public const ushort H_101 = 0x0101;  // 1 : 101hex=257dec
        public const ushort H_102 = 0x0102;  // 2 : 102hex=258dec
        public const ushort H_108 = 0x0108;  // 8 : 108hex=264dec
        public const ushort H_109 = 0x0109;  // 9 : 109hex=265dec

        // Instanciamos las estructuras
        public static idCANMensajes_EV2CH idCANmsg_fromEV = new idCANMensajes_EV2CH();
        /// <summary>
        /// One shared object per frame. Writers overwrite fields in place, so a reader sees
        /// whatever the latest writer left, with no lock between fields of the same frame.
        /// </summary>
        public static H_100_bytes H100_fromEV = new H_100_bytes();
        public static H_101_bytes H101_fromEV = new H_101_bytes();
        public static H_102_bytes H102_fromEV = new H_102_bytes();

        public static idCANMensajes_CH2EV idCANmsg_toEV = new idCANMensajes_CH2EV();
        public static H_108_bytes H108_toEV = new H_108_bytes();
        public static H_109_bytes H109_toEV = new H_109_bytes();

    }

    // Instanciamos estructura CCS
    public class CCS_CANmsg
    {
        /// <summary>
        /// Mixes identifiers for both directions: 0x008 and 0x009 go to the CCS stage, and the
        /// others are received from it, as the instance names below show.
        /// </summary>
        public const ushort H_001 = 0x0001;  // 1dec : 001hex
        public const ushort H_002 = 0x0002;  // 2dec : 002hex
        public const ushort H_003 = 0x0003;  // 3dec : 003hex
        public const ushort H_004 = 0x0004;  // 4dec : 004hex
        public const ushort H_00A = 0x000A;  // 10dec : 00Ahex
        public const ushort H_008 = 0x0008;  // 8dec : 008hex
        public const ushort H_009 = 0x0009;  // 9dec : 009hex

        public static byte VDCMain;
        public static byte IDCMain;
 
        // Instanciamos las estructuras
        public static idCANMensajes_CCS2CH idCANmsg_fromCCS = new idCANMensajes_CCS2CH();
        /// <summary>
        /// Each received frame type has one static holder that all code reads. 0x006 and 0x007 have
        /// holders here but no constant in this class; RxMSG_ccs lists their identifiers.
        /// </summary>
        public static H_001_bytes H001_fromCCS = new H_001_bytes();
        public static H_002_bytes H002_fromCCS = new H_002_bytes();
        public static H_003_bytes H003_fromCCS = new H_003_bytes();
        public static H_004_bytes H004_fromCCS = new H_004_bytes();
        public static H_006_bytes H006_fromCCS = new H_006_bytes();
        public static H_007_bytes H007_fromCCS = new H_007_bytes();
        public static H_00A_bytes H00A_fromCCS = new H_00A_bytes();

        public static idCANMensajes_CH2CCS idCANmsg_toCCS = new idCANMensajes_CH2CCS();
        public static H_008_bytes H008_toCCS = new H_008_bytes();
        public static H_009_bytes H009_toCCS = new H_009_bytes();

        public static H_00C_bytes H00C_toCCS = new H_00C_bytes();

    }


    // Estructuras de datos CXD12
    // Lectura Din
    public class CXD12_Din
    {
        public byte X7_X6_X5_X4_X3_X2_X1_X0;
    }
    // Lectura Versión µCPU
    public class CXD12_Ver
    {
        public byte uCversion;          // es fijo
    }

    // Escritura Dout
    public class CXD12_DOut
    {
        /// <summary>
        /// A single byte carries every digital output at once, so changing one output means
        /// rewriting the whole byte.
        /// </summary>
        public byte FAN_CL_D2_D1_Lblue_CDCS_Lred_CT;
    }


    public class CXD_CANmsg // CXD12
    {
        /// <summary>
        /// If passed to SendMsgCAN as NumMsg, MaqDest and SubsDest, these give identifier
        /// 0x01880000: 6 &lt;&lt; 22 is 0x01800000, 1 &lt;&lt; 19 is 0x00080000, and a zero
        /// SubsDest adds nothing.
        /// </summary>
        public const byte MD = 1;  // Maq Dest = Chademo
        public const byte SD = 0;  // SubSys Dest = Controlador
        public const byte Num = 6; // Numero de msg 6 = Salida digitales

        // Instanciamos las estructuras
        public static CXD12_DOut H006_toCXD = new CXD12_DOut();
        public static CXD12_Din H001_fromCXD = new CXD12_Din();
        public static CXD12_Ver H003_fromCXD = new CXD12_Ver();
        /// <summary>
        /// One shared writer instance; it keeps no state of its own between calls.
        /// </summary>
        public static WriteCAN_VALTAREX_Format WRITE = new WriteCAN_VALTAREX_Format();

    }

    public class WriteCAN_VALTAREX_Format
    {
        /// <summary>
        /// Sends Numdatos bytes of Datos as one extended-format frame on Form1's CCS port. Returns
        /// the driver's result cast to int, or 10 if anything throws.
        /// </summary>
        public int SendMsgCAN(byte NumMsg, byte MaqDest, byte SubsDest, byte Numdatos, byte[] Datos)
        {
            byte TipoMsg;
            byte C4_0;
            UInt32 IDCAN = 0;
            int ret = 0; // usado para ver que devuelve el COM

            try
            {
                // TipoMsg and C4_0 are fixed at zero, so the bits from 8 upward to SubsDest and
                // the low byte stay clear; only the message number, machine and subsystem vary.
                TipoMsg = 0; // Datagrama
                C4_0 = 0;
                IDCAN = 0; // Limpia resto segmentos de ID

                // The fields are ORed in at bits 22, 19, 11 and 8. Each value must fit below the
                // next field's start, MaqDest under 8 and SubsDest under 256, or its high bits
                // merge into the neighbouring field.
                IDCAN |= (((UInt32)NumMsg) << 22);
                IDCAN |= (((UInt32)MaqDest) << 19);
                IDCAN |= (((UInt32)SubsDest) << 11);
                IDCAN |= (((UInt32)TipoMsg) << 8);
                IDCAN |= (C4_0);


                // Datos must hold at least Numdatos bytes for the write to take them.
                ret = (int)Form1.pCAN1_CCS.WriteTransmitData(CanTransmitFormat.ValtarexCanExtend, IDCAN, 0, Numdatos, Datos);

                // Every call blocks the calling thread for 5 ms after the write, which spaces out
                // back-to-back frames.
                Thread.Sleep(5);

                return ret;

            }
            catch (Exception)
            {
                // Any exception, including one from the port or a null Datos, becomes return code
                // 10 instead of reaching the caller.
                return 10;
            }

        }
    }

    public class Screen
    {
        /// <summary>
        /// Main screens are numbered 0 to 9. The subscreen numbers restart at 0, so ScrIng_CFG
        /// equals ScrIdioma numerically, and a subscreen value only has meaning next to its parent
        /// screen.
        /// </summary>
        public const int ScrIdioma = 0;
        public const int ScrRFID = 1;
        public const int ScrStopCondit = 2;
        public const int ScrInstruccON = 3;
        public const int ScrIdentISO = 4;
        public const int ScrCharging = 5;
        public const int ScrResumen = 6;
        public const int ScrInstruccOFF = 7;
        public const int ScrAnomalia = 8;
        public const int ScrIngenieria = 9;
        // Subscreens
        public const int ScrIng_CFG = 0;
        public const int ScrIng_Limits = 1;
        public const int ScrIng_SWver = 2;

    }

    #endregion

    #region OTRAS ESTRUCTURAS DE DATOS
    // Parámetros Entrada / Salida:
    class FORCE_RESET
    {

        public FORCE_RESET()	
        {
        }

        public void Reset_Cargador()
        {
        } 
    }


    /// <summary>
    /// Static fields hold one charge summary for the whole program, and each charge overwrites it.
    /// CHARGE_SECTION_END reads EnerCHdato as kWh text, TimeCHdato as "mm : ss" text, and
    /// SoCinidato and SoCfindato as percent integers.
    /// </summary>
    public class DatosRecarga
    {
        // Static members.
        public static string IDdato;
        public static string HorInidato;
        public static string HorFindato;
        public static int SoCinidato;
        public static int SoCfindato;
        public static string EnerCHdato;
        public static string TimeCHdato;
        public static float PriceCHdato;
        public static string ResultCHdato;


        public DatosRecarga()
        {
        }

    }

    /// <summary>
    /// Expected order: construct, which snapshots charge data; then
    /// Crear_XML_de_Charge_Section_End_OBJ_1_FASE or
    /// XML_Respuesta_OK_Cliente_al_SERVER_CHARGE_SECTION_END, which sets msgXML; then
    /// Enviar_msg_XML_2, which sends whatever msgXML holds.
    /// </summary>
    public class CHARGE_SECTION_END
    {

        // Parámetros de la clase
        public string ts;
        /// <summary>
        /// id is set either from a received command or from a fresh id when the outgoing message is
        /// built, so its meaning depends on which method ran last.
        /// </summary>
        public string id;
        public string Session_ID;
        public string Meter_Abs;
        public string e_unit;
        public string Meter_current_Sesion;
        public string Charge_End_State_ID;
        public string parameter_No;
        public string parameter_Value;
        public string Charge_End_State_Text;
        public string Charging_time;
        public string Ct_unit;
        public string Tot_bat_capacity;
        public string Tbc_unit;
        public string SOC_ini;
        public string SOC_end;
        /// <summary>
        /// Holds the last message built by this object; Enviar_msg_XML_2 sends it as is, so a null
        /// here means nothing is sent.
        /// </summary>
        public string msgXML;

        /// <summary>
        /// Reads global session and charge state at construction, so the object should be created
        /// only after the summary values are final.
        /// </summary>
        public CHARGE_SECTION_END()
        {
            Rellenar_Datos_de_OBJ_CHARGE_SECTION_END();
        }

        public void Rellenar_Datos_de_OBJ_CHARGE_SECTION_END()
        {
            // Datos de la devolución de datos de la Carga (DETAILED INFORMATION OF CHARGE END)
            Session_ID = ProgramMINOVAN.sesion_de_carga_iniciada.Session_ID;
            // Contador de la placa de potencia (Eo, en Ws) y energia de la recarga (resumen, en kWh), en Wh.
            Meter_Abs = Convert.ToString((long)(CCS_CANmsg.H004_fromCCS.Eo / 3600));
            // Meter_Abs turns Eo from Ws into Wh, truncating any fraction: 7,200,000 / 3600 gives
            // "2000". Here kWh text becomes rounded Wh: "1.25" gives 1250.
            Meter_current_Sesion = Convert.ToString(Math.Round(Convert.ToDouble(DatosRecarga.EnerCHdato) * 1000));
            e_unit = "Wh";
            Charge_End_State_ID = ProgramMINOVAN.estados.Charge_End_State;
            parameter_No = "valor de No";
            parameter_Value = "valor de Value";
            // An ID not listed in the switch yields an empty Text element in the outgoing XML.
            Charge_End_State_Text = Calcula_Texto_de_ID_de_Charge_End_State(Charge_End_State_ID);
            // A null summary time falls back to "0 : 0", which gives a Charging_time of 0 seconds.
            string[] tiempo = (DatosRecarga.TimeCHdato ?? "0 : 0").Split(':');    // "mm : ss" del resumen
            // Convert.ToInt32 accepts the spaces around ':', so "12 : 34" gives 12 * 60 + 34 = 754
            // seconds. Text without ':' leaves tiempo with one element, and the constructor
            // throws.
            Charging_time = Convert.ToString(Convert.ToInt32(tiempo[0]) * 60 + Convert.ToInt32(tiempo[1]));
            Ct_unit = "Second";
            Tot_bat_capacity = ProgramMINOVAN.estados.CDM_TotalBatteryCapacity;
            Tbc_unit = ProgramMINOVAN.estados.CDM_TotalBatteryCapacity_e_unit;
            // The integer percentage gets a literal sign appended; 80 becomes "80%".
            SOC_ini = DatosRecarga.SoCinidato + "%";
            SOC_end = DatosRecarga.SoCfindato + "%";
        }

        /// <summary>
        /// Matches the exact six-character string, so "002021" gives "ByVehicleOK", and any other
        /// value, including null, gives an empty string.
        /// </summary>
        public string Calcula_Texto_de_ID_de_Charge_End_State(string valor)
        {
            // VALORES habituales para el Charge_End_State_ID (DETAILED INFORMATION OF CHARGE END)
            string Charge_End_State_Text = ""; // valor será la ID y la devuelve pasada con el nombre cadena

            switch (valor)
            {
                case "002001":
                    Charge_End_State_Text = "normalEnd";
                    break;
                case "002002":
                    Charge_End_State_Text = "ocCommand";
                    break;
                case "002003":
                    Charge_End_State_Text = "MaxCurrentExceeded";
                    break;
                case "002004":
                    Charge_End_State_Text = "PresetEnergyObtained";
                    break;
                case "002005":
                    Charge_End_State_Text = "MaxTimeExceeded";
                    break;
                case "002006":
                    Charge_End_State_Text = "PowerFault";
                    break;
                case "002007":
                    Charge_End_State_Text = "powerDown";
                    break;
                case "002008":
                    Charge_End_State_Text = "timeOut";
                    break;
                case "002021":
                    Charge_End_State_Text = "ByVehicleOK";
                    break;
                case "002022":
                    Charge_End_State_Text = "ByVehicleFault";
                    break;
                case "002023":
                    Charge_End_State_Text = "ByChargerOK";
                    break;
                case "002024":
                    Charge_End_State_Text = "ByChargerFault";
                    break;

            }

            return Charge_End_State_Text;
        }


        /// <summary>
        /// Reads the first "command" element and takes id and ts by attribute position 2 and 3, not
        /// by name, so the sender must keep that attribute order. Session_ID is the text of the
        /// first Session_ID element. No element is checked before use.
        /// </summary>
        public void Crear_Charge_Section_End_OBJ_de_XML(XmlDocument docXMLrecibido)
        {
            // Estructura XML:
            XmlNodeList NodeListParent = docXMLrecibido.GetElementsByTagName("command");
            XmlAttributeCollection XmlAttrCollectCommand = NodeListParent[0].Attributes;

            // id y ts desde este command son los más importantes
            id = XmlAttrCollectCommand[2].Value;
            ts = XmlAttrCollectCommand[3].Value;

            XmlNodeList NodeListChild = docXMLrecibido.GetElementsByTagName("Session_ID");
            Session_ID = NodeListChild[0].InnerText;
        }

        /// <summary>
        /// Copies the already-filled fields onto display labels. e_unit labels both the absolute
        /// meter and the session energy, since both are in Wh.
        /// </summary>
        public void Mostrar_datos_de_Carga_al_END()
        {
            Form1.f2.TextoLabelInfo70(Charging_time); 
            Form1.f2.TextoLabelInfo71(Ct_unit);  // ponemos la unidad de Charging_time
            Form1.f2.TextoLabelInfo113(Tot_bat_capacity); 
            Form1.f2.TextoLabelInfo112(Tbc_unit);   // ponemos la unidad de Tot_bat_capacity
            Form1.f2.TextoLabelInfo72(SOC_ini);
            Form1.f2.TextoLabelInfo73(SOC_end);
            Form1.f2.TextoLabelInfo75(Meter_Abs); 
            Form1.f2.TextoLabelInfo74(e_unit);  // ponemos la unidad de Meter_Abs
            Form1.f2.TextoLabelInfo78(Meter_current_Sesion);
            Form1.f2.TextoLabelInfo76(e_unit);   // ponemos la unidad de Meter_current_Sesion
        }

        /// <summary>
        /// Builds an acknowledgement that echoes the server's id and stores it in msgXML, so a
        /// following Enviar_msg_XML_2 sends the ack instead of any earlier message.
        /// </summary>
        public void XML_Respuesta_OK_Cliente_al_SERVER_CHARGE_SECTION_END(String iden)
        {
            // a partir de recibir los datos del servidor confirmamos el siguiente mensaje
            string cs1 = "<?xml version='1.0' encoding='utf-8'?>";
            string cs2 = "<commandAck xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
            string cs3 = " id='" + iden + "'>";
            string cs4 = "<result>OK</result></commandAck>";
            msgXML = cs1 + cs2 + cs3 + cs4;
            
            // en la etiqueta ultimo comando enviado aparece el correspondiente
            ProgramMINOVAN.ultimo_comando_enviado = "OK al CHARGE_SECTION_END";
            Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);
            // The string is parsed only to save a copy. If parsing or saving throws, the exception
            // is dropped, and msgXML is still sent later unchanged.
            try
            {
                XmlDocument mandado = new XmlDocument();
                mandado.LoadXml(msgXML); // recuperamos lo enviado al Servidor
                // Every save in these classes writes the same file path, so each saved message
                // replaces the previous one on disk.
                mandado.Save(@"\FFSDISK\Program Files\WCE_CHAdeMO\almacenxml\Datos_Enviados_Servidor.xml");
            }
            catch { }
        }  


        /// <summary>
        /// Assembles the whole command from the fields the constructor filled, so calling it before
        /// construction data is ready sends stale or default values.
        /// </summary>
        public void Crear_XML_de_Charge_Section_End_OBJ_1_FASE()
        {
            // *** 1ª. FASE Envio del CHARGE_SECTION_END desde el cargador al Servidor ***
            // conformar la primera parte del mensaje para enviarlo al Servidor

            // XML-mensaje:
            string cs1 = "<?xml version='1.0' encoding='utf-8'?>";
            string cs2 = "<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
            DateTime currentTime = DateTime.Now;
            // The "s" format gives a sortable local time of the form yyyy-MM-ddTHH:mm:ss, with no
            // zone offset.
            string calc1 = String.Format("{0:s}", currentTime);
            string cs3 = " timestamp='" + calc1 + "'";
            // Each call takes a new id from the shared counter, so rebuilding the message changes
            // its id, and a server reply can be matched only to the latest build.
            int iden = ProgramMINOVAN.dame_id(); // guardamos el id en una variable int para pasarla a id en string y completar el mensaje
            id = Convert.ToString(iden);

            string cs4 = " id='" + id + "'>";
            string cs5 = "<CLIENT_COMMAND><CHARGE_SECTION_END><Session_ID>" + ProgramMINOVAN.sesion_de_carga_iniciada.Session_ID + "</Session_ID>";
            string cs6 = "<Meter_Abs e_unit='" + e_unit + "'>" + Meter_Abs + "</Meter_Abs>";
            string cs7 = "<Meter_current_Session e_unit='" + e_unit + "'>" + Meter_current_Sesion + "</Meter_current_Session>";
            string cs8 = "<Charging_time Ct_unit='" + Ct_unit + "'>" + Charging_time + "</Charging_time>";
            string cs9 = "<Tot_bat_capacity Tbc_unit='" + Tbc_unit + "'>" + Tot_bat_capacity + "</Tot_bat_capacity>";
            string cs10 = "<SOC_ini>" + SOC_ini + "</SOC_ini>";
            string cs11 = "<SOC_end>" + SOC_end + "</SOC_end>";
            string cs12 = "<Charge_End_State> <ID>" + Charge_End_State_ID + "</ID>";
            string cs13 = "<Text>" + Charge_End_State_Text + "</Text>";
            string cs14 = "</Charge_End_State></CHARGE_SECTION_END></CLIENT_COMMAND></command>";

            msgXML = cs1 + cs2 + cs3 + cs4 + cs5 + cs6 + cs7 + cs8 + cs9 + cs10 + cs11 + cs12 + cs13 + cs14;
            // Se guarda en '/FFSDisk/Program Files/WCE_CHAdeMO/almacenxml/Datos_Enviados_Servidor.xml'

            // en la etiqueta ultimo comando enviado aparece el correspondiente
            ProgramMINOVAN.ultimo_comando_enviado = "CHARGE_SECTION_END"; 
            Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);
            try
            {
                XmlDocument mandado = new XmlDocument();
                mandado.LoadXml(msgXML); // recuperamos lo enviado al Servidor
                mandado.Save(@"\FFSDISK\Program Files\WCE_CHAdeMO\almacenxml\Datos_Enviados_Servidor.xml");
            }
            catch { }
        }

        /// <summary>
        /// Sends msgXML as UTF-8 followed by one zero byte that marks the end: a 250-byte message
        /// is written as 251 bytes, while the label shows 250. The BinaryWriter is not closed, so
        /// the connection's stream stays open for later messages.
        /// </summary>
        public void Enviar_msg_XML_2(TcpClient ClienteTCP)
        {
            // Any exception, such as a closed connection or a null msgXML, is dropped, so the
            // caller gets no sign that sending failed.
            try
            {
                NetworkStream ntwStream = ClienteTCP.GetStream();
                BinaryWriter escribe = new BinaryWriter(ntwStream);
                byte[] bytesSend = null;

                // If the stream cannot write, the method returns quietly with nothing sent.
                if (ntwStream.CanWrite)
                {
                    // Only this sender resets the keepalive timer; the KEEPALIVE class's sender
                    // does not.
                    ProgramMINOVAN.KeepAliveTimer = 0;
                    UTF8Encoding utf8Encoder = new UTF8Encoding();
                    bytesSend = utf8Encoder.GetBytes(msgXML);
                    int msgLEN = bytesSend.Length;
                    string mensajeLEN = Convert.ToString(msgLEN);
                    Form1.f2.TextoLabelInfo4(mensajeLEN);


                    // ENVIAMOS =================================================
                    // Pero no lo sacamos parcial sino todo entero 
                    byte[] bytesToSend = new byte[msgLEN + 1];
                    Array.Copy(bytesSend, bytesToSend, msgLEN);
                    bytesToSend[msgLEN] = 0;  // Rellenar la posición del fin del buffer de bytes con el valor 0x00
                    // The whole buffer, terminator included, goes out in one Write, then Flush
                    // pushes it to the network stream.
                    escribe.Write(bytesToSend);
                    escribe.Flush();

                }
            }
            catch
            {
            }


        }

    }

    public class idCANMensajes_CCS2CH
    {
        public ushort H_001 = 0x0001;  // 001hex=1dec
        public ushort H_002 = 0x0002;  // 002hex=2dec
        public ushort H_003 = 0x0003;  // 003hex=3dec
        public ushort H_00A = 0x000A;  // 00Ahex=10dec
    }

    // Mensajes CCS --> CH
    public class H_001_bytes
    {
        public byte CCS18_flag1;      // es fijo. No lo usamos
        public byte CCS18_flag2;      // es fijo. No lo usamos.
        public byte H001_2;           // es fijo.
        /// <summary>
        /// Io sits at byte 3 of the 0x001 frame, as enum H_001 records.
        /// </summary>
        public byte Io;               // Byte de corriente actual en CCS.
        public byte fpgaVersion;      // es fijo
        /// <summary>
        /// Vo spans bytes 5 (high) and 6 (low) per enum H_001: bytes 0x01 and 0xF4 give 500.
        /// </summary>
        public ushort Vo;
        public byte uCVersion;        // es fijo
    }

    public class H_002_bytes
    {
        public byte CH03MecanismoCLockOK;   // es de confirmación del bloqueo del CCS
    }

    public class H_003_bytes
    {
        public byte CH03Resultado;
    }

    public class H_004_bytes
    {
        /// <summary>
        /// Energy counter in Ws; CHARGE_SECTION_END divides it by 3600 to report Wh.
        /// </summary>
        public float Eo;
    }

    public class H_006_bytes
    {
        /// <summary>
        /// Each value takes two bytes of the 0x006 frame, per enum H_006: power in bytes 0 and 1,
        /// and Vdc link in bytes 2 and 3.
        /// </summary>
        public ushort PoCCS;  // es la potencia CCS como tal, depende de Io y de Vo
        public ushort VdcLink;// es el valor Vdc Link
        public ushort Ta1;    // lectura de la Ta1
        public ushort Ta2;    // lectura de la Ta2
    }

    public class H_007_bytes
    {
        public ushort VoISO;
    }

    public class H_00A_bytes
    {
        public byte CH03comenzada;
    }

    // idCAN Mensajes CHademo --> CCS
    // Nómina de TODOS los mensajes transmitidos
    public class idCANMensajes_CH2CCS
    {
        public ushort H_008 = 0x0008;  // 008hex=8dec
        public ushort H_009 = 0x0009;  // 009hex=9dec
    }

    // Mensajes CH --> CCS
    public class H_008_bytes
    {
        public byte Ireq;
        public byte CT_CL_D2_D1;
        public byte R_MP;
        public ushort Limit_Volt;
        public byte H008_5;           // es fijo
        public byte H008_6;           // es fijo
        public byte H008_7;           // es fijo
    }

    public class H_009_bytes
    {
        public byte CH03Comienza;
    }

    public class H_00C_bytes 
    {
        public ushort VdcLinkMin;
    }

    // idCAN de los mensajes CCS --> CH que lee CAN1_RX_CCS
    public static class RxMSG_ccs
    {
        /// <summary>
        /// Constants usable as case labels for every CCS identifier the receiver handles, including
        /// 0x005 and 0x045, which the other identifier tables here do not list.
        /// </summary>
        public const ushort H001 = 0x0001;
        public const ushort H002 = 0x0002;
        public const ushort H003 = 0x0003;
        public const ushort H004 = 0x0004;
        public const ushort H005 = 0x0005;
        public const ushort H006 = 0x0006;
        public const ushort H007 = 0x0007;
        public const ushort H008 = 0x0008;
        public const ushort H009 = 0x0009;
        public const ushort H00A = 0x000A;
        public const ushort H045 = 0x0045;
    }

    // Posicion de cada dato en los 8 bytes de los mensajes CCS --> CH
    public enum H_001 { flag1 = 0, flag2 = 1, Io = 3, fpgaVersion = 4, Vo_H = 5, Vo_L = 6, uCVersion = 7 }
    /// <summary>
    /// Each enum maps a field name to its byte index within the eight-byte frame; for example, byte
    /// 2 of 0x001 has no entry in H_001.
    /// </summary>
    public enum H_003 { Last = 7 }
    public enum H_004 { _07 = 0, _12 = 1, _23 = 2, _34 = 3, _45 = 4, _46 = 5, _56 = 6, _67 = 7 }
    public enum H_006 { Po1 = 0, Po2 = 1, Vdc1 = 2, Vdc2 = 3, Ta1 = 4, Ta2 = 5, Ta3 = 6, Ta4 = 7 }
    public enum H_007 { Vo1 = 0, Vo2 = 1 }
    public enum H_045 { Ta1 = 0, Ta2 = 1, Ta3 = 2, Ta4 = 3 }

    /// <summary>
    /// The id used in a message is the one taken before building it. Each build then fetches the
    /// next id for the following keepalive, so every call uses up one id.
    /// </summary>
    public class KEEPALIVE
    {
        public string msgXML;
        public string id;

        //Constructor
        public KEEPALIVE()
        {
            // Takes one id at construction, so even a KEEPALIVE that is never sent uses up a
            // number.
            id = Convert.ToString(ProgramMINOVAN.dame_id());
        }

        public void Crear_XML_de_keepalive_OBJ()
        {
            // conformar la primera parte del mensaje para enviarlo al Servidor
            // XML-mensaje:
            string cs1 = "<?xml version='1.0' encoding='utf-8'?>";
            string cs2 = "<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
            DateTime currentTime = DateTime.Now;
            string calc1 = String.Format("{0:s}", currentTime);
            string cs3 = " timestamp='" + calc1 + "'";
            string cs4 = " id='" + id + "'>";
            string cs5 = "<CLIENT_COMMAND> ";
            string cs6 = "<KEEPALIVE /></CLIENT_COMMAND></command>";
            msgXML = cs1 + cs2 + cs3 + cs4 + cs5 + cs6;


            // en la etiqueta ultimo comando enviado aparece el correspondiente
            ProgramMINOVAN.ultimo_comando_enviado = "KEEPALIVE";
            Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);
            
            // incrementa el id
            int iden = ProgramMINOVAN.dame_id(); // guardamos el id en una variable int para pasarla a id en string y completar el mensaje
            // The new id is stored only after msgXML is built, so the current message keeps the
            // old id and the next call carries this one.
            id = Convert.ToString(iden);

            try
            {
                XmlDocument mandado = new XmlDocument();
                mandado.LoadXml(msgXML); // recuperamos lo enviado al Servidor
                mandado.Save(@"\FFSDISK\Program Files\WCE_CHAdeMO\almacenxml\Datos_Enviados_Servidor.xml");
            }
            catch { }
        }

        /// <summary>
        /// Same framing as CHARGE_SECTION_END's sender, UTF-8 plus one zero byte, with exceptions
        /// dropped in the same way, but it leaves KeepAliveTimer untouched.
        /// </summary>
        public void Enviar_msg_XML_2(TcpClient ClienteTCP)
        {
            try
            {
                NetworkStream ntwStream = ClienteTCP.GetStream();
                BinaryWriter escribe = new BinaryWriter(ntwStream);
                byte[] bytesSend = null;

                if (ntwStream.CanWrite)
                {
                    UTF8Encoding utf8Encoder = new UTF8Encoding();
                    bytesSend = utf8Encoder.GetBytes(msgXML);
                    int msgLEN = bytesSend.Length;
                    string mensajeLEN = Convert.ToString(msgLEN);
                    Form1.f2.TextoLabelInfo4(mensajeLEN);


                    // ENVIAMOS =================================================
                    // Pero no lo sacamos parcial sino todo entero 
                    byte[] bytesToSend = new byte[msgLEN + 1];
                    Array.Copy(bytesSend, bytesToSend, msgLEN);
                    bytesToSend[msgLEN] = 0;  // Rellenar la posición del fin del buffer de bytes con el valor 0x00
                    escribe.Write(bytesToSend);
                    escribe.Flush();
                }
            }
            catch
            {
            }
        

        }

    }


    #endregion

    #region LIMITS
    /// <summary>
    /// Indices 0 to 7, matching the eight entries of ListaBoolLimitLabels on Form1.
    /// </summary>
    public class LimitCCS
    {
        public const int ImfMayor = 0;
        public const int Charging = 1;
        public const int ContactPotencia = 2;
        public const int VmfMayor = 3;
        public const int Lim125A = 4;
        public const int Lim500V = 5;
        public const int Lim50kW = 6;
        public const int DCLinit = 7;
    }   

    /// <summary>
    /// The saved file's root element must be "Limits" with no namespace, or deserialization fails.
    /// </summary>
    [XmlRoot("Limits", Namespace = "", IsNullable = false)]
    public class Limitesclass
    {
        
        /// <summary>
        /// Serializes every public field under the element names given in its attribute. The writer
        /// is closed only when serialization completes, so an exception leaves the file open until
        /// collection.
        /// </summary>
        public void SaveXML2Disk(string ruta, Limitesclass objeto)    // XMLSample
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Limitesclass));
            XmlTextWriter write = new XmlTextWriter(ruta, System.Text.Encoding.UTF8);
            serializer.Serialize(write, objeto);
            write.Close();
        }

        /// <summary>
        /// Setting XmlResolver to null stops the reader from fetching external DTDs or entities.
        /// The serializer builds the result through the parameterless constructor, so elements
        /// missing from the file keep their initializer defaults.
        /// </summary>
        public Limitesclass LoadXMLfDisk(string ruta)   //XMLSample
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Limitesclass));
            XmlTextReader read = new XmlTextReader(ruta);
            read.XmlResolver = null;
            // This instance is discarded at once; the deserialized object replaces it.
            Limitesclass ObjetoCargado = new Limitesclass();
            ObjetoCargado = (Limitesclass)serializer.Deserialize(read);
            read.Close();
            return ObjetoCargado;
        }
        
        // Parámetros Entrada / Salida:
        [XmlElement("SocMax")]
        public int SocMax = 100;
        [XmlElement("TimeMax")]
        public int TimeMax = 120;

        /// <summary>
        /// A byte field, so any stored value must lie between 0 and 255 or deserialization fails.
        /// </summary>
        [XmlElement("IreqMin")]
        public byte IreqMin = (byte)1;

        [XmlElement("VdcLinkMintoClose")]
        public ushort VdcLinkMintoClose = 400;

        [XmlElement("VdcLinkMinAfterClose")]
        public ushort VdcLinkMinAfterClose = 380;
        [XmlElement("VdcLinkMaxAfterClose")]
        public ushort VdcLinkMaxAfterClose = (ushort)650;
    
       
        // Rango de temperaturas admitido en los radiadores y armario
        [XmlElement("Ta1RadMax")]
        public ushort Ta1RadMax = 95;
        [XmlElement("Ta2RadMax")]
        public ushort Ta2RadMax = 95;
        [XmlElement("TaArmario")]
        public ushort TaArmario = 50;

        // Opciones Configurables Ingeniería // Valores por defecto de pantalla de control
        // Modificables por el operario en modo ingeniería
        [XmlElement("LIMIT_V")]
        public volatile ushort LIMIT_V = 500;

        /// <summary>
        /// Volatile keeps engineering-screen edits visible to other threads, and XmlSerializer
        /// still saves and loads these public fields like the rest.
        /// </summary>
        [XmlElement("Io_CH_MAX")]
        public volatile byte Io_CH_MAX = 120;

        [XmlElement("POWER_CH_MAX")]
        public volatile ushort POWER_CH_MAX = 50000;

        [XmlElement("CHG_TM_QC")]
        public volatile ushort CHG_TM_QC = 1800;

    }
    

    /// <summary>
    /// Static copies of the limit values, kept apart from the Limite object; nothing shown here
    /// copies values between the two.
    /// </summary>
    public class AuxStore
    {
        // static members.
        public static int SocMaxAux = 100;
        public static int TimeMaxAux = 120;
        public static byte IreqMinAux = (byte)1;
        public static ushort VdcLinkMintoCloseAux = 400;
        public static ushort VdcLinkMinAfterCloseAux = 380;
        public static ushort VdcLinkMaxAfterCloseAux = 480;

        public static ushort Ta1RadMaxAux = 95;
        public static ushort Ta2RadMaxAux = 95;
        public static ushort TaArmarioAux = 50;


        public static volatile ushort LIMIT_VAux = 500;
        public static volatile byte Io_CH_MAXAux = 125;
        public static volatile ushort POWER_CH_MAXAux = 50000;
        public static volatile ushort CHG_TM_QCAux = 1800;
    }

    #endregion
    /// <summary>
    /// Incident codes 1 to 22; 16 is not assigned here.
    /// </summary>
    public class Incidencia
    {
        public const int CAN_CCS = 1;
        public const int StopPushed = 2;
        public const int EmergStop = 3;
        public const int StopBeforeCh = 4;
        public const int GNDfault = 5;
        public const int CAN_EV = 6;
        public const int TimeLeft0 = 7;
        public const int FaultFlagEV = 8;
        public const int ConNotLocked = 9;
        public const int IoIev_Difer = 10;
        public const int ChadeMOver = 11;
        public const int IPoff = 12;
        public const int ShiftLevelPos = 13;
        public const int OtherEVfaults = 14;
        public const int SobreTaRadiador = 15;
        public const int VoMenor50 = 17;
        public const int VoMayorVbat = 18;
        public const int VmfMayor = 19;
        public const int ImfMayor = 20;
        public const int NoVdcLinkMinAfterClose = 21;
        public const int NoVdcLinkMaxAfterClose = 22;
    }   

    /// <summary>
    /// Persists SMS settings with the same save and load pattern as Limitesclass, under root
    /// element "ConfigSMSclass".
    /// </summary>
    [XmlRoot("ConfigSMSclass", Namespace = "", IsNullable = false)]
    public class ConfigSMSclass
    {
        [XmlElement("SMSactive")]
        public bool SMSactive = false;
        [XmlElement("SMSnumber")]
        public string SMSnumber = "";
        [XmlElement("SMStext")]
        public string SMStext = "";
        /// <summary>
        /// The interval is kept as text, and SMSunitInterval holds its unit as a separate integer
        /// that starts at 0.
        /// </summary>
        [XmlElement("SMStimeInterval")]
        public string SMStimeInterval = "10";
        [XmlElement("SMSunitInterval")]
        public int SMSunitInterval = 0;

        public void SaveXML2Disk(string ruta, ConfigSMSclass objeto)    // XMLSample
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ConfigSMSclass));
            XmlTextWriter write = new XmlTextWriter(ruta, System.Text.Encoding.UTF8);
            serializer.Serialize(write, objeto);
            write.Close();
        }

        public ConfigSMSclass LoadXMLfDisk(string ruta)   //XMLSample
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ConfigSMSclass));
            XmlTextReader read = new XmlTextReader(ruta);
            read.XmlResolver = null;
            ConfigSMSclass ObjetoCargado = new ConfigSMSclass();
            ObjetoCargado = (ConfigSMSclass)serializer.Deserialize(read);
            read.Close();
            return ObjetoCargado;
        }
    }

    /// <summary>
    /// Persists one flag under root element "ConfigGeneral"; a file without NoRFIDscreen loads it
    /// as false.
    /// </summary>
    [XmlRoot("ConfigGeneral", Namespace = "", IsNullable = false)]
    public class ConfigGeneral
    {
        [XmlElement("NoRFIDscreen")]
        public bool NoRFIDscreen = false;

        public void SaveXML2Disk(string ruta, ConfigGeneral objeto)    // XMLSample
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ConfigGeneral));
            XmlTextWriter write = new XmlTextWriter(ruta, System.Text.Encoding.UTF8);
            serializer.Serialize(write, objeto);
            write.Close();
        }

        public ConfigGeneral LoadXMLfDisk(string ruta)   //XMLSample
        {
            XmlSerializer serializer = new XmlSerializer(typeof(ConfigGeneral));
            XmlTextReader read = new XmlTextReader(ruta);
            read.XmlResolver = null;
            ConfigGeneral ObjetoCargado = new ConfigGeneral();
            ObjetoCargado = (ConfigGeneral)serializer.Deserialize(read);
            read.Close();
            return ObjetoCargado;
        }
    }
}
