/*
 * Keeps the charger's reported states as strings, refreshes them from the CCS_CANmsg and EV_CANmsg
 * structures, static Form1 and GlobalsRFID fields, the registry and a parameter file, and turns
 * them into XML STATES messages sent over TCP. Each Get_ method reads its source, paints one or
 * more labels on Form1.f2 and returns the value; the Get_ methods themselves store nothing, and
 * the constructor and the polling pass store their results. Every five seconds a background thread
 * compares the stored values of ProgramMINOVAN.estados with fresh readings for each subscribed
 * state and sends only the changed ones, subject to a numeric threshold where one is set. Replies
 * to requests are built separately into msgXML, either for the tags named in a request document or
 * for all states, and then written out by Enviar_msg_XML_2.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;

//for XmlDocument
using System.Xml;
//for TcpClient
using System.Net.Sockets;
//for MD5
using System.IO;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace WCE_CHAdeMO
{
    /// <summary>
    /// Every state has a value field, most have a SUBSCRIBED_ flag, and the measured ones also have
    /// a unit and some a THRESHOLD_ string. The polling pass reads and writes the values through
    /// the shared ProgramMINOVAN.estados instance, but it reads the flags of the instance whose
    /// thread is running.
    /// </summary>
    public class STATES
    {
        //esta variable es la que se envia en la ultima trama dada por el metodo Crear_XML_de_STATES_XML(string iden)
        //y nos permitira enviar un mensaje mdesde el hilo secundario del PCL.
        public string msgXML;
        //esta variable se actualiza cada 5seg unicamente para los estados de la configuracion
        //SUBSCRITO necesario y se envia por medio del hilo secundario(del PCL) siempre que pase
        //el tiempo mientras ese SUBSCRITO este en true y su valor actual tenga una diferencia mayor que un THRESHOLD
        public string msgXML_para_hilo;
        //este hilo es el que comprueba cada cinco segundos los cambios de los estados SUBSCRITOS
        public Thread hilo_de_COMPROBAR_CAMBIOS;
        /*Empiezo con los estados que llegan y no son llegados por el PCL, con xml*/
        public string Software_Version_A;
        /// <summary>
        /// Filled from the registry by Get_Sn; the polling pass re-reads it on every tick without
        /// reporting it.
        /// </summary>
        public string Sn;
        /// <summary>
        /// Get_Status_Partition_A always yields "OK", so this field only changes through
        /// Set_Status_Partition_A.
        /// </summary>
        public string Status_Partition_A;

        /*estados que me llegan del CDM*/
        //PARTITION A EV1
        public bool alguno = false;
        /// <summary>
        /// Field initializers run before the constructor body, so this default is what
        /// Get_Section_State returns during construction and what gets stored back; the switch
        /// there shows it as "Ready". The field holds the raw six-digit code, not the text.
        /// </summary>
        public string Section_State = "000004";//esperando a la trama CDM_Section_State
        /// <summary>
        /// When a SUBSCRIBED_ flag is false, the polling pass still calls the matching getter to
        /// repaint its labels but never compares, stores or sends that state. No method in this
        /// class sets any of these flags to true.
        /// </summary>
        public bool SUBSCRIBED_Section_State = false;
        /// <summary>
        /// Holds the string that Convert.ToString makes of Form1.bGNDfault, so the change check
        /// compares the text forms and not the flag itself.
        /// </summary>
        public string GFCI_Fault;//algun indicador de que hay un fallo o es por comm
        public bool SUBSCRIBED_GFCI_Fault = false;
        /// <summary>
        /// Same scheme as GFCI_Fault, but built from Form1.bIPmanual by Get_CB_Fault.
        /// </summary>
        public string CB_Fault;//algun indicador de que hay un fallo o es por comm
        public bool SUBSCRIBED_CB_Fault = false;
        /// <summary>
        /// Text form of GlobalsRFID.UIDTarjeta, compared as a string on each tick when subscribed.
        /// </summary>
        public string RFID_UID_last_read;//esto no es estado
        public bool SUBSCRIBED_RFID_UID_last_read = false;
        /// <summary>
        /// Starts null. When the parameter file can't be opened, Get_param_MD5 returns this field,
        /// so a failure on the first read leaves it null and a later failure keeps the last hash
        /// that was computed.
        /// </summary>
        public string param_MD5;//esto no es estado, es cuando se produce el inicio
        public string MINOVAN_Version;//esto no es estado, es cuando se produce el inicio
        public string Hardware_Version;//esto no es estado, es cuando se produce el inicio
        /// <summary>
        /// Like Section_State, Get_Charge_End_State returns this field rather than reading a live
        /// source; under its switch this default shows as "normalEnd".
        /// </summary>
        public string Charge_End_State = "002001";//no esta en CDM RESTAPI
        public bool SUBSCRIBED_MaintenanceOpMode = false;
        /// <summary>
        /// Starts null. Get_MaintenanceOpMode substitutes "maintenance_off" without writing it
        /// back, and the constructor then stores that text here.
        /// </summary>
        public string MaintenanceOpMode;//esto no es estado, es cuando se produce el inicio
        /// <summary>
        /// Get_ActiveOpMode returns this field as it is, so "inactive" stays until Set_ActiveOpMode
        /// or the loop writes something else.
        /// </summary>
        public string ActiveOpMode = "inactive";
        public bool SUBSCRIBED_ActiveOpMode = false;
        /// <summary>
        /// Holds one of "normal", "min", "max" or "warning" as chosen by
        /// Get_CDM_Temp_Status_Cabinet.
        /// </summary>
        public string CDM_Temp_Status_Cabinet;//no esta en REST API, valores posibles normal o anormal
        public bool SUBSCRIBED_CDM_Temp_Status_Cabinet = false;
        public string CDM_Temp_Value_Cabinet;
        public bool SUBSCRIBED_CDM_Temp_Value_Cabinet = false;
        /// <summary>
        /// Each THRESHOLD_ field uses "vacio" as its sentinel: while it holds that text, any change
        /// is sent. Any other text is parsed as a number, and a change is sent only when the new
        /// value minus the stored one reaches it.
        /// </summary>
        public string THRESHOLD_CDM_Temp_Value_Cabinet = "vacio";
        /// <summary>
        /// The unit strings end up as attribute values in the XML, for example t_unit='C' on
        /// CDM_Temp_Value_Cabinet.
        /// </summary>
        public string CDM_Temp_Value_Cabinet_t_unit = "C";
        public string CDM_Temp_Status_Converter;//no esta en REST API, valores posibles normal o anormal
        public bool SUBSCRIBED_CDM_Temp_Status_Converter = false;
        /// <summary>
        /// Holds the larger of the two converter readings chosen by Get_CDM_Temp_Value_Converter.
        /// </summary>
        public string CDM_Temp_Value_Converter;
        public bool SUBSCRIBED_CDM_Temp_Value_Converter = false;
        /// <summary>
        /// Parsed as a float in the polling pass, like the cabinet threshold.
        /// </summary>
        public string THRESHOLD_CDM_Temp_Value_Converter = "vacio";
        public string CDM_Temp_Value_Converter_t_unit = "C";
        /// <summary>
        /// Text of CCS_CANmsg.H006_fromCCS.PoCCS; its threshold is compared as a float.
        /// </summary>
        public string CDM_PresentPower;
        public bool SUBSCRIBED_CDM_PresentPower = false;
        public string THRESHOLD_CDM_PresentPower = "vacio";
        public string CDM_PresentPower_p_unit = "W";
        /// <summary>
        /// Text of CCS_CANmsg.H004_fromCCS.Eo; its threshold is compared as a float.
        /// </summary>
        public string CDM_TotalEnergy;
        public bool SUBSCRIBED_CDM_TotalEnergy = false;
        public string THRESHOLD_CDM_TotalEnergy = "vacio";
        public string CDM_TotalEnergy_e_unit = "Wh";
        /// <summary>
        /// Text of EV_CANmsg.H100_fromEV.BAT_MX, with no threshold: any change is sent when
        /// subscribed.
        /// </summary>
        public string CDM_MaxBatteryVoltaje;//obtenido del vehiculo
        public bool SUBSCRIBED_CDM_MaxBatteryVoltaje = false;
        public string CDM_MaxBatteryVoltaje_u_unit = "V";
        /// <summary>
        /// Stores the value after Get_CDM_TotalBatteryCapacity multiplies the raw byte by 100, so
        /// it lies in 0 to 25500.
        /// </summary>
        public string CDM_TotalBatteryCapacity;//Capacidad Máxima de la Batería Wh obtenido del vehiculo
        public bool SUBSCRIBED_CDM_TotalBatteryCapacity = false;
        public string CDM_TotalBatteryCapacity_e_unit = "Wh";

        /// <summary>
        /// Text of Form1.LIMIT_TIME, sent with time_unit 'Second'.
        /// </summary>
        public string CDM_MaxChargingTime;
        public bool SUBSCRIBED_CDM_MaxChargingTime = false;
        public string CDM_MaxChargingTime_time_unit = "Second";
        /// <summary>
        /// Text of Form1.CHG_TM; no threshold, so every change is sent when subscribed.
        /// </summary>
        public string CDM_EstimatedChargingTime;
        public bool SUBSCRIBED_CDM_EstimatedChargingTime = false;
        public string CDM_EstimatedChargingTime_time_unit = "Second";
        /// <summary>
        /// Text of EV_CANmsg.H102_fromEV.CHG_MX.
        /// </summary>
        public string CDM_TargetBatteryVoltage;//Valor de tension, de la bateria, eligido por el vehiculo
        public bool SUBSCRIBED_CDM_TargetBatteryVoltage = false;
        public string CDM_TargetBatteryVoltage_u_unit = "V";
        /// <summary>
        /// Stores the raw byte times 1000, so it is always a whole multiple of 1000 between 0 and
        /// 255000.
        /// </summary>
        public string CDM_RequestedCurrent;
        public bool SUBSCRIBED_CDM_RequestedCurrent = false;
        /// <summary>
        /// Parsed with Convert.ToInt32 in the polling pass, so a text such as "2.5" throws, the
        /// exception is swallowed and the state is then not sent while this threshold is in place.
        /// </summary>
        public string THRESHOLD_CDM_RequestedCurrent = "vacio";
        public string CDM_RequestedCurrent_i_unit = "mA";
        /// <summary>
        /// Raw byte times 100, compared with an integer threshold.
        /// </summary>
        public string CDM_RemainingBatteryEnergy;
        public bool SUBSCRIBED_CDM_RemainingBatteryEnergy = false;
        public string THRESHOLD_CDM_RemainingBatteryEnergy = "vacio";
        public string CDM_RemainingBatteryEnergy_e_unit = "Wh";
        /// <summary>
        /// Text of Fault_flag; compared as a string, so any change in its text form is sent when
        /// subscribed.
        /// </summary>
        public string CDM_VehicleFaultFlag;
        public bool SUBSCRIBED_CDM_VehicleFaultFlag = false;
        /// <summary>
        /// Text of Stat_flag; handled the same way as the fault flag.
        /// </summary>
        public string CDM_VehicleStatusFlag;
        public bool SUBSCRIBED_CDM_VehicleStatusFlag = false;
        /// <summary>
        /// Text of EV_CANmsg.H108_toEV.Limit_Vch.
        /// </summary>
        public string CDM_AvailableVoltage;//Valor de tension soportado por la fuente
        public bool SUBSCRIBED_CDM_AvailableVoltage = false;
        public string CDM_AvailableVoltage_u_unit = "V";
        /// <summary>
        /// Raw Limit_Ich byte times 1000.
        /// </summary>
        public string CDM_AvailableCurrent;//Valor de corriente soportado por la fuente
        public bool SUBSCRIBED_CDM_AvailableCurrent = false;
        public string CDM_AvailableCurrent_i_unit = "mA";
        /// <summary>
        /// Text of EV_CANmsg.H109_toEV.Vactual; its threshold is parsed as an integer.
        /// </summary>
        public string CDM_PresentVoltage;
        public bool SUBSCRIBED_CDM_PresentVoltage = false;
        public string THRESHOLD_CDM_PresentVoltage = "vacio";
        public string CDM_PresentVoltage_u_unit = "V";
        /// <summary>
        /// Raw Iactual byte times 1000; its threshold is parsed as an integer.
        /// </summary>
        public string CDM_PresentCurrent;
        public bool SUBSCRIBED_CDM_PresentCurrent = false;
        public string THRESHOLD_CDM_PresentCurrent = "vacio";
        public string CDM_PresentCurrent_i_unit = "mA";
        /// <summary>
        /// Text of Form1.bConLocked.
        /// </summary>
        public string CDM_Connector_Interlocked;
        public bool SUBSCRIBED_CDM_Connector_Interlocked = false;
        /// <summary>
        /// Text of Form1.RemainingTime; its threshold is parsed as an integer.
        /// </summary>
        public string CDM_RemainingChargingTime;
        public bool SUBSCRIBED_CDM_RemainingChargingTime = false;
        public string THRESHOLD_CDM_RemainingChargingTime = "vacio";
        public string CDM_RemainingChargingTime_time_unit = "Second";

        /// <summary>
        /// Fills every state field by calling its getter, which also paints each label, and then
        /// starts the polling thread. The getters dereference Form1.f2, ProgramMINOVAN.Parameters
        /// and the message structures, so all of those must be set up before an instance is
        /// created; an exception from any getter aborts construction before the thread starts.
        /// </summary>
        public STATES()
        {
            // Builds the "v"-prefixed version text from Form1.verSWActual.
            Software_Version_A = Get_Software_Version_A();
            Sn = Get_Sn();
            Status_Partition_A = Get_Status_Partition_A();
            // Get_Section_State returns the field itself, so this line stores the same code back
            // and only paints labels 14 and 66.
            Section_State = Get_Section_State();
            GFCI_Fault = Get_GFCI_Fault();
            CB_Fault = Get_CB_Fault();
            RFID_UID_last_read = Get_RFID_UID_last_read();
            // param_MD5 is still null here, so if the parameter file is missing the field stays
            // null.
            param_MD5 = Get_param_MD5();
            MINOVAN_Version = Get_MINOVAN_Version();
            Hardware_Version = Get_Hardware_Version();
            Charge_End_State = Get_Charge_End_State();
            // MaintenanceOpMode is null at this point, so this stores "maintenance_off".
            MaintenanceOpMode = Get_MaintenanceOpMode();
            ActiveOpMode = Get_ActiveOpMode();
            // Get_CDM_Temp_Status_Cabinet calls Get_CDM_Temp_Value_Cabinet itself and converts the
            // cabinet parameters with Convert.ToInt16; a parameter that can't convert to Int16
            // throws here and stops the constructor.
            CDM_Temp_Status_Cabinet = Get_CDM_Temp_Status_Cabinet();
            CDM_Temp_Value_Cabinet = Get_CDM_Temp_Value_Cabinet();
            // As with the cabinet, the converter status is computed before its value field is
            // filled, because the status getter reads the value through its own call to
            // Get_CDM_Temp_Value_Converter.
            CDM_Temp_Status_Converter = Get_CDM_Temp_Status_Converter();
            CDM_Temp_Value_Converter = Get_CDM_Temp_Value_Converter();
            CDM_PresentPower = Get_CDM_PresentPower();
            CDM_TotalEnergy = Get_CDM_TotalEnergy();
            CDM_MaxBatteryVoltaje = Get_CDM_MaxBatteryVoltaje();
            CDM_TotalBatteryCapacity = Get_CDM_TotalBatteryCapacity();
            CDM_MaxChargingTime = Get_CDM_MaxChargingTime();
            CDM_EstimatedChargingTime = Get_CDM_EstimatedChargingTime();
            CDM_TargetBatteryVoltage = Get_CDM_TargetBatteryVoltage();
            CDM_RequestedCurrent = Get_CDM_RequestedCurrent();
            CDM_RemainingBatteryEnergy = Get_CDM_RemainingBatteryEnergy();
            CDM_VehicleFaultFlag = Get_CDM_VehicleFaultFlag();
            CDM_VehicleStatusFlag = Get_CDM_VehicleStatusFlag();
            CDM_AvailableVoltage = Get_CDM_AvailableVoltage();
            CDM_AvailableCurrent = Get_CDM_AvailableCurrent();
            CDM_PresentVoltage = Get_CDM_PresentVoltage();
            CDM_PresentCurrent = Get_CDM_PresentCurrent();
            CDM_Connector_Interlocked = Get_CDM_Connector_Interlocked();
            CDM_RemainingChargingTime = Get_CDM_RemainingChargingTime();
            // This must come after all the reads above. The thread compares against the stored
            // fields, and it reads them through ProgramMINOVAN.estados rather than this instance.
            Iniciar_hilo_de_COMPROBAR_CAMBIOS();
            
        }

        //METODOS DE NO CON IGUAL VARIABLE QUE LOS GETS, SIRVEN PARA PINTAR LA VENTANA DE INFO,
        //PERO EN ELLOS NO SE INTERVIENE EN LOS ESTADOS, SINO QUE SOLO SE MUESTRA.
        public string Get_Software_Version_A()
        {
            string valor = ""; string v = "v"; string p = ".";

            valor = v + Form1.verSWActual.Major.ToString() + p + Form1.verSWActual.Minor.ToString() + p
                          + Form1.verSWActual.Build.ToString() + p + Form1.verSWActual.Revision.ToString();

            // Label 15 shows the same text that is returned.
            Form1.f2.TextoLabelInfo15(valor);
            return valor;
        }
        /// <summary>
        /// Unlike most setters here, this one also repaints label 15.
        /// </summary>
        public void Set_Software_Version_A(string v)
        {
            Software_Version_A = v;
            Form1.f2.TextoLabelInfo15(v);
        }

        public string Get_Sn()
        {
            // RegisterOperations does the registry access; the key path is relative to
            // HKEY_LOCAL_MACHINE and the value read is NetworkAddress.
            RegisterOperations m = new RegisterOperations();
            string valor = m.ReadRegKey(Registry.LocalMachine, "Comm\\DM9CE1\\Parms\\", "NetworkAddress");
            // Whatever ReadRegKey returns goes to label 16 unchanged and is also the result.
            Form1.f2.TextoLabelInfo16(valor);
            return valor;
        }

        /// <summary>
        /// Stores the value only; no label changes.
        /// </summary>
        public void Set_Sn(string v) 
        {
            Sn = v;
        }

        public string Get_Status_Partition_A()
        {
            // No source is read: the status is always "OK".
            string valor = "OK";
            Form1.f2.TextoLabelInfo19(valor);
            return valor;
        }
        /// <summary>
        /// Stores the value only; no label changes.
        /// </summary>
        public void Set_Status_Partition_A(string v) 
        {
            Status_Partition_A = v;
        }

        /// <summary>
        /// Decodes the stored code into a label text but returns the raw code, so the XML always
        /// carries the code and not the text.
        /// </summary>
        public string Get_Section_State()
        {

            
            // Reads the stored field, not a live source, so the result reflects only what
            // Set_Section_State or other code last wrote.
            string valor = Section_State; string valor_en_string;
            Form1.f2.TextoLabelInfo14(valor);
            //000004 es el estado ready, ya que todos los estados del evse tienen una identificacion, estandar
            valor_en_string = "NOT Value Asigned";
            // Matching is exact on the six-character string; "4" or " 000004" would fall through
            // to the default text.
            switch (valor)
            {
                case "000001": valor_en_string = "Fault"; break;
                case "000002": valor_en_string = "Fault Retry"; break;
                case "000004": valor_en_string = "Ready"; break;
                case "000005": valor_en_string = "Authentication"; break;
                case "000006": valor_en_string = "carDetected"; break;
                case "000007": valor_en_string = "charging"; break;
                case "000008": valor_en_string = "charging Suspended"; break;
                case "000009": valor_en_string = "charging Aborted"; break;
                case "000010": valor_en_string = "charging Finished"; break;
                case "000011": valor_en_string = "Reserved"; break;
                case "000012": valor_en_string = "SelfTest"; break;
                case "000015": valor_en_string = "breakVehicleOK"; break;
                case "000016": valor_en_string = "breakVehicleFault"; break;
                case "000017": valor_en_string = "breakChargerOK"; break;
                case "000018": valor_en_string = "breakChargerFault"; break;
                default: break;
            }




            // Label 66 gets the text and label 14 the raw code.
            Form1.f2.TextoLabelInfo66(valor_en_string);
            return valor;

        }
        /// <summary>
        /// Repaints label 14 only; label 66 catches up on the next call to Get_Section_State.
        /// </summary>
        public void Set_Section_State(string v) 
        {
            Section_State = v;
            Form1.f2.TextoLabelInfo14(v);
        }

       

        public string Get_GFCI_Fault()
        {
            // The flag is converted to its string form, and that text is what the change check
            // compares.
            string valor = System.Convert.ToString(Form1.bGNDfault);
            Form1.f2.TextoLabelInfo102(valor);
            return valor;
        }
        public void Set_GFCI_Fault(string v)
        {
            // Stores the value only; the label is painted by the getter.
            GFCI_Fault = v;
        }
        public string Get_CB_Fault()
        {
            // Same scheme as the ground fault, reading Form1.bIPmanual into label 25.
            string valor = System.Convert.ToString(Form1.bIPmanual);
            Form1.f2.TextoLabelInfo25(valor);
            return valor;
        }
        public void Set_CB_Fault(string v)
        {
            // Stores the value only.
            CB_Fault = v;
        }

        public string Get_RFID_UID_last_read()
        {
            // Text of the last card UID as GlobalsRFID holds it.
            string valor = GlobalsRFID.UIDTarjeta.ToString();
            Form1.f2.TextoLabelInfo24(valor);
            return valor;
        }
        public void Set_RFID_UID_last_read(string v)
        {
            // Stores the value only.
            RFID_UID_last_read = v;
        }


        /// <summary>
        /// Returns the MD5 of the parameter file, or the previously stored hash when the file can't
        /// be opened.
        /// </summary>
        public string Get_param_MD5()
        {
            // Fixed absolute path; a verbatim string, so the backslashes are literal.
            string direccion = @"\FFSDISK\Program Files\WCE_CHAdeMO\almacenxml\Parametros.xml";
            // Fallback used when hashing fails.
            string valor = param_MD5;
            // FileNotFoundException and DirectoryNotFoundException derive from IOException and are
            // caught here; other exception types, such as UnauthorizedAccessException, are not
            // caught.
            try { valor = getMD5_de_File(direccion); }
            catch (IOException) { }

            // The label shows the hash, or the fallback value.
            Form1.f2.TextoLabelInfo23(valor);
            return valor;

        }

        /// <summary>
        /// Stores the value only.
        /// </summary>
        public void Set_param_MD5(string v)
        {
            param_MD5 = v;
        }

        /// <summary>
        /// Hashes the whole file and returns the 16-byte MD5 digest as 32 lowercase hex characters.
        /// </summary>
        public string getMD5_de_File(string fileName)
        {
            // Opening the file throws if it is missing, and Get_param_MD5 catches the exception.
            // The stream is not closed when ComputeHash throws.
            FileStream fs = new FileStream(fileName, FileMode.Open);
            // MD5CryptoServiceProvider comes from System.Security.Cryptography.
            MD5 md5 = new MD5CryptoServiceProvider();

            // ComputeHash reads the stream from its current position to the end.
            byte[] hash = md5.ComputeHash(fs);
            // Releases the file handle; FileMode.Open with the default sharing lets others read
            // but not write while the stream is open.
            fs.Close();

            StringBuilder buf = new StringBuilder();
            // Two hex digits per byte, with zero padding: byte 10 gives "0a" and byte 255 gives
            // "ff".
            for (int i = 0; i < hash.Length; i++)
            {
                buf.Append(hash[i].ToString("x2"));
            }

            // An empty file still yields a full 32-character hash.
            return buf.ToString();
        }

        public string Get_MINOVAN_Version()
        {
            // Copied from the static ProgramMINOVAN.MINOVAN_Version on each call.
            string valor = ProgramMINOVAN.MINOVAN_Version;//del pc_comunicaciones
            Form1.f2.TextoLabelInfo22(valor);
            return valor;
        }
        public void Set_MINOVAN_Version(string v)
        {
            // Stores the value only.
            MINOVAN_Version = v;
        }

        public string Get_Hardware_Version()
        {
            // Copied from the static ProgramMINOVAN.Hardware_Version on each call.
            string valor = ProgramMINOVAN.Hardware_Version;//del pc_comunicaciones
            Form1.f2.TextoLabelInfo21(valor);
            return valor;

        }
        public void Set_Hardware_Version(string v)
        {
            // Stores the value only.
            Hardware_Version = v;
        }

        /// <summary>
        /// Same pattern as Get_Section_State: it reads the stored code, paints the code and its
        /// text, and returns the code.
        /// </summary>
        public string Get_Charge_End_State()
        {
            string valor = Charge_End_State; string valor_en_string;
            Form1.f2.TextoLabelInfo104(valor);
            // Codes not listed below leave label 79 empty.
            valor_en_string = "";
            switch (valor)
            {
                case "002001": valor_en_string = "normalEnd"; break;
                case "002002": valor_en_string = "ocCommand"; break;
                case "002003": valor_en_string = "MaxCurrentExceeded"; break;
                case "002004": valor_en_string = "PresetEnergyObtained"; break;
                case "002005": valor_en_string = "MaxTimeExceeded"; break;
                case "002006": valor_en_string = "PowerFault"; break;
                case "002007": valor_en_string = "powerDown"; break;
                case "002008": valor_en_string = "timeOut"; break;
                case "002021": valor_en_string = "ByVehicleOK"; break;
                case "002022": valor_en_string = "ByVehicleFault"; break;
                case "002023": valor_en_string = "ByChargerOK"; break;
                case "002024": valor_en_string = "ByChargerFault"; break;

                default: break;
            }

            // Label 79 gets the text and label 104 the raw code.
            Form1.f2.TextoLabelInfo79(valor_en_string);

            return valor;

        }
        /// <summary>
        /// Repaints label 104 only; label 79 is updated the next time Get_Charge_End_State runs,
        /// which the polling pass does on every tick.
        /// </summary>
        public void Set_Charge_End_State(string v)
        {
            Charge_End_State = v;
            Form1.f2.TextoLabelInfo104(v);
        }


     

        public string Get_MaintenanceOpMode()
        {
            // A null field reads as "maintenance_off"; any other value, including "", is returned
            // as is.
            string valor = MaintenanceOpMode ?? "maintenance_off";
            Form1.f2.TextoLabelInfo20(valor);
            return valor;

        }
        public void Set_MaintenanceOpMode(string v) 
        {
            // Stores the value only; the label follows on the next get.
            MaintenanceOpMode = v;
        }

        public string Get_ActiveOpMode()
        {
            // Returns the stored field; nothing live is read.
            string valor = ActiveOpMode;//de CCS
            Form1.f2.TextoLabelInfo26(valor);
            return valor;

        }
        public void Set_ActiveOpMode(string v) 
        {
            // Stores the value only.
            ActiveOpMode = v;
        }

        /// <summary>
        /// Classifies the cabinet temperature against the minimum, the maximum and a warm margin
        /// from the parameters. Example with min 0, max 60 and margin 10: a reading of 30 stays
        /// "normal", 50 is a "warning" because 60 - 10 &lt;= 50, 5 is a "warning" because 0 + 10
        /// &gt;= 5, and 61 is "max".
        /// </summary>
        public string Get_CDM_Temp_Status_Cabinet()
        {
            // Starts as normal with both labels green; each check below can overwrite both the
            // text and the colour.
            string valor = "normal";
            Form1.f2.ColorLabelInfo32("verde");
            Form1.f2.ColorLabelInfo34("verde");

            // The reading comes from Get_CDM_Temp_Value_Cabinet, which also repaints labels 34 and
            // 17.
            int actual = System.Convert.ToInt16(Get_CDM_Temp_Value_Cabinet());
            //parametros de CDM
            int minimo = System.Convert.ToInt16(ProgramMINOVAN.Parameters.CDM_Cabinet_min_current);
            // Each parameter goes through Convert.ToInt16, so anything outside -32768 to 32767 or
            // non-numeric throws.
            int maximo = System.Convert.ToInt16(ProgramMINOVAN.Parameters.CDM_Cabinet_max_current);
            int dif_calentado = System.Convert.ToInt16(ProgramMINOVAN.Parameters.CDM_Cabinet_warm_current);
            // Below the minimum gives "min", above the maximum gives "max", both in red.
            if (minimo > actual) { valor = "min"; Form1.f2.ColorLabelInfo32("red"); Form1.f2.ColorLabelInfo34("red"); }
            if (maximo < actual) { valor = "max"; Form1.f2.ColorLabelInfo32("red"); Form1.f2.ColorLabelInfo34("red"); }
            // Near-minimum warning band, inclusive at both ends: actual from minimo to minimo +
            // dif_calentado.
            if ((minimo <= actual) && (((minimo + dif_calentado) >= actual))) //esta en el margen calentando
            { valor = "warning"; Form1.f2.ColorLabelInfo32("amarillo"); Form1.f2.ColorLabelInfo34("amarillo"); }
            // The warning checks run after the min and max checks, so when a reading matches both
            // kinds, the last match sets the text and the colour.
            if ((maximo >= actual) && (((maximo - dif_calentado) <= actual))) //esta en el margen calentando
            { valor = "warning"; Form1.f2.ColorLabelInfo32("amarillo"); Form1.f2.ColorLabelInfo34("amarillo"); }

            // Only the text is written here; the colours were set along the way.
            Form1.f2.TextoLabelInfo32(valor);
            
            return valor;
        }
        /// <summary>
        /// Stores the value only; colours and text come from the getter.
        /// </summary>
        public void Set_CDM_Temp_Status_Cabinet(string v) 
        {
            CDM_Temp_Status_Cabinet = v;
        }

        public string Get_CDM_Temp_Value_Cabinet()
        {
            // This getter returns the fixed string "50", so the cabinet status is always
            // classified from 50.
            string valor = "50";

            Form1.f2.TextoLabelInfo34(valor);
            // Label 17 shows the unit, "C" by default.
            Form1.f2.TextoLabelInfo17(CDM_Temp_Value_Cabinet_t_unit);
            return valor;
        }

        public void Set_CDM_Temp_Value_Cabinet(string v)
        {
            // Stores the value only.
            CDM_Temp_Value_Cabinet = v;
        }

        /// <summary>
        /// Same classification as the cabinet, using the CDM_Converter parameters and labels 44 and
        /// 35.
        /// </summary>
        public string Get_CDM_Temp_Status_Converter()
        {
            string valor = "normal";
            Form1.f2.ColorLabelInfo44("verde");
            Form1.f2.ColorLabelInfo35("verde");
            // Uses the larger of the two converter readings from Get_CDM_Temp_Value_Converter.
            int actual = System.Convert.ToInt16(Get_CDM_Temp_Value_Converter());
            //parametros de CDM
            int minimo = System.Convert.ToInt16(ProgramMINOVAN.Parameters.CDM_Converter_min_current);
            // As for the cabinet, values that don't fit an Int16 throw.
            int maximo = System.Convert.ToInt16(ProgramMINOVAN.Parameters.CDM_Converter_max_current);
            int dif_calentado = System.Convert.ToInt16(ProgramMINOVAN.Parameters.CDM_Converter_warm_current);
            if (minimo > actual) { valor = "min"; Form1.f2.ColorLabelInfo44("red"); Form1.f2.ColorLabelInfo35("red"); }
            if (maximo < actual) { valor = "max"; Form1.f2.ColorLabelInfo44("red"); Form1.f2.ColorLabelInfo35("red"); }
            // Same inclusive warning bands as the cabinet, and again the later checks take
            // precedence.
            if ((minimo <= actual) && (((minimo + dif_calentado) >= actual))) //esta en el margen calentando
            { valor = "warning"; Form1.f2.ColorLabelInfo44("amarillo"); Form1.f2.ColorLabelInfo35("amarillo"); }
            if ((maximo >= actual) && (((maximo - dif_calentado) <= actual))) //esta en el margen calentando
            { valor = "warning"; Form1.f2.ColorLabelInfo44("amarillo"); Form1.f2.ColorLabelInfo35("amarillo"); }      
            // Writes the status text to label 35.
            Form1.f2.TextoLabelInfo35(valor);
              
            return valor;
        }
        public void Set_CDM_Temp_Status_Converter(string v) 
        {
            // Stores the value only.
            CDM_Temp_Status_Converter = v;
        }

        public string Get_CDM_Temp_Value_Converter()
        {
            // Takes the larger of Ta1 and Ta2; for a = 40 and b = 45 the result is "45", and on a
            // tie b is used.
            ushort a = CCS_CANmsg.H006_fromCCS.Ta1;
            ushort b = CCS_CANmsg.H006_fromCCS.Ta2;
            string max;
            if (a > b) 
            {
                max = System.Convert.ToString(a);
            }
            else 
            {
                max = System.Convert.ToString(b);
            }
            // Label 44 shows the chosen reading and label 18 the unit.
            Form1.f2.TextoLabelInfo44(max);
            Form1.f2.TextoLabelInfo18(CDM_Temp_Value_Converter_t_unit);
            return max;
        }
        public void Set_CDM_Temp_Value_Converter(string v) 
        {
            // Stores the value only.
            CDM_Temp_Value_Converter = v;
        }

        public string Get_CDM_PresentPower()//en el chademo supongo que es lo que le llegue a la salida del convertidor
        {//dada por CDM
            // Text of PoCCS; label 111 shows the value and label 110 the unit "W".
            string valor = System.Convert.ToString(CCS_CANmsg.H006_fromCCS.PoCCS);
            Form1.f2.TextoLabelInfo111(valor);
            Form1.f2.TextoLabelInfo110(CDM_PresentPower_p_unit);

            return valor;
        }
        public void Set_CDM_Present_Power(string v) 
        {
            // Stores the value only.
            CDM_PresentPower = v;
        }

        public string Get_CDM_TotalEnergy()
        {
            // Text of Eo; label 69 shows the value and label 12 the unit "Wh".
            string valor = System.Convert.ToString(CCS_CANmsg.H004_fromCCS.Eo);
            Form1.f2.TextoLabelInfo69(valor);
            Form1.f2.TextoLabelInfo12(CDM_TotalEnergy_e_unit);

            return valor;
        }
        public void Set_CDM_TotalEnergy(string v) 
        {
            // Stores the value only.
            CDM_TotalEnergy = v;
        }

        public string Get_CDM_MaxBatteryVoltaje()
        {
            // Text of BAT_MX, shown with unit "V".
            string valor = System.Convert.ToString(EV_CANmsg.H100_fromEV.BAT_MX);
            Form1.f2.TextoLabelInfo115(valor);
            Form1.f2.TextoLabelInfo114(CDM_MaxBatteryVoltaje_u_unit);

            return valor;
        }
        public void Set_CDM_MaxBatteryVoltaje(string v) 
        {
            // Stores the value only.
            CDM_MaxBatteryVoltaje = v;
        }

        public string Get_CDM_TotalBatteryCapacity()//Capacidad Máxima de la Batería Wh
        {
            //EV_CANmsg.H100_fromEV.TotBatCap    100Wh/uint,  el uint es lo que vale mi variable aqui 0,1...
            byte a = EV_CANmsg.H100_fromEV.TotBatCap;
            // Scales the byte by 100 in int arithmetic: a raw 75 gives 7500, and the largest raw
            // value, 255, gives 25500.
            int b = (a * 100);
            Form1.f2.TextoLabelInfo113(b.ToString());
            Form1.f2.TextoLabelInfo112(CDM_TotalBatteryCapacity_e_unit);

            // Converted to text again for the return, so it matches what the label shows.
            return b.ToString();
        }
        public void Set_CDM_TotalBatteryCapacity(string v) 
        {
            // Stores the value only.
            CDM_TotalBatteryCapacity = v;
        }


        public string Get_CDM_MaxChargingTime()
        {
            // Text of Form1.LIMIT_TIME, shown with unit "Second".
            string valor = Form1.LIMIT_TIME.ToString();
            Form1.f2.TextoLabelInfo122(valor);
            Form1.f2.TextoLabelInfo120(CDM_MaxChargingTime_time_unit);

            return valor;
        }
        public void Set_CDM_MaxChargingTime(string v) 
        {
            // Stores the value only.
            CDM_MaxChargingTime = v;
        }

        public string Get_CDM_EstimatedChargingTime()
        {
            // Text of Form1.CHG_TM, shown with unit "Second".
            string valor = Form1.CHG_TM.ToString();
            Form1.f2.TextoLabelInfo119(valor);
            Form1.f2.TextoLabelInfo118(CDM_EstimatedChargingTime_time_unit);

            return valor;
        }
        public void Set_CDM_EstimatedChargingTime(string v) 
        {
            // Stores the value only.
            CDM_EstimatedChargingTime = v;
        }


        public string Get_CDM_TargetBatteryVoltage()//Valor de tension, de la bateria, eligido por el vehiculo
        {
            //EV_CANmsg.H102_fromEV.CHG_MX
            string valor = EV_CANmsg.H102_fromEV.CHG_MX.ToString();
            // Label 117 shows the value and label 116 the unit "V".
            Form1.f2.TextoLabelInfo117(valor);
            Form1.f2.TextoLabelInfo116(CDM_TargetBatteryVoltage_u_unit);

            return valor;
        }
        public void Set_CDM_TargetBatteryVoltage(string v) 
        {
            // Stores the value only.
            CDM_TargetBatteryVoltage = v;
        }


        public string Get_CDM_RequestedCurrent()
        {
            //EV_CANmsg.H102_fromEV.Ireq - El EV no puede cargar corriente desde el evse, antes de recibir una trama con este mensaje
            byte a = EV_CANmsg.H102_fromEV.Ireq;
            // Scales the byte by 1000: a raw 120 gives 120000, and the range is 0 to 255000.
            int b = (a * 1000);
            Form1.f2.TextoLabelInfo125(b.ToString());
            Form1.f2.TextoLabelInfo124(CDM_RequestedCurrent_i_unit);

            return b.ToString();
        }
        public void Set_CDM_RequestedCurrent(string v) 
        {
            // Stores the value only.
            CDM_RequestedCurrent = v;
        }



        public string Get_CDM_RemainingBatteryEnergy()
        {
            // Scaled by 100 below, so a raw 40 gives 4000.
            byte a = EV_CANmsg.H102_fromEV.RemBatCap;
            int b = (a * 100);
            Form1.f2.TextoLabelInfo123(b.ToString());
            Form1.f2.TextoLabelInfo121(CDM_RemainingBatteryEnergy_e_unit);

            //tengo estimado en %, *100 para sacar en Wh desde el vehiculo                
            return b.ToString();
        }
        public void Set_CDM_RemainingBatteryEnergy(string v) 
        {
            // Stores the value only.
            CDM_RemainingBatteryEnergy = v;
        }


        public string Get_CDM_VehicleFaultFlag()
        {     
//EV_CANmsg.H102_fromEV.Fault_flag      
//The optional Fault flag indicates the presence of a fault(NOTE)(NOTE) Fault dowresolution needs a protocol review/discussion ， 1： Fault Present
//・Fault flag=1: CANCELED状態へ処理する
//Fault dow flag = 1: Conduct processing with CANCELED state

            string valor = EV_CANmsg.H102_fromEV.Fault_flag.ToString();
            // Label 126 shows the flag text; there is no unit label.
            Form1.f2.TextoLabelInfo126(valor);

            return valor;
        }
        public void Set_CDM_VehicleFaultFlag(string v) 
        {
            // Stores the value only.
            CDM_VehicleFaultFlag = v;
        }

        public string Get_CDM_VehicleStatusFlag()
        {
            //EV_CANmsg.H102_fromEV.Stat_flag            
            string valor = EV_CANmsg.H102_fromEV.Stat_flag.ToString();
            // Label 103 shows the status flag text.
            Form1.f2.TextoLabelInfo103(valor);

            return valor;
        }
        public void Set_CDM_VehicleStatusFlag(string v) 
        {
            // Stores the value only.
            CDM_VehicleStatusFlag = v;
        }

        public string Get_CDM_AvailableVoltage()//Valor de tension soportado por la fuente
        {//EV_CANmsg.H108_toEV.Limit_Vch
            // Reads the value from the outgoing H108 structure rather than from an incoming one.
            string valor = EV_CANmsg.H108_toEV.Limit_Vch.ToString();
            Form1.f2.TextoLabelInfo106(valor);
            Form1.f2.TextoLabelInfo105(CDM_AvailableVoltage_u_unit);

            return valor;
        }
        public void Set_CDM_AvailableVoltage(string v) 
        {
            // Stores the value only.
            CDM_AvailableVoltage = v;
        }


        public string Get_CDM_AvailableCurrent()//Valor de corriente soportado por la fuente
        {//EV_CANmsg.H108_toEV.Limit_Ich
            // Outgoing Limit_Ich byte times 1000: a raw 50 gives 50000.
            byte a = EV_CANmsg.H108_toEV.Limit_Ich;
            int b = (a * 1000);
            Form1.f2.TextoLabelInfo108(b.ToString());
            Form1.f2.TextoLabelInfo107(CDM_AvailableCurrent_i_unit);

           return b.ToString();
        }
        public void Set_CDM_AvailableCurrent(string v) 
        {
            // Stores the value only.
            CDM_AvailableCurrent = v;
        }



        public string Get_CDM_PresentVoltage()
        {
            //EV_CANmsg.H109_toEV.Vactual
            string valor = EV_CANmsg.H109_toEV.Vactual.ToString();
            // Text of Vactual from the outgoing H109 structure; label 109 shows the unit.
            Form1.f2.TextoLabelInfo127(valor);
            Form1.f2.TextoLabelInfo109(CDM_PresentVoltage_u_unit);

            return valor;
        }
        public void Set_CDM_PresentVoltage(string v) 
        {
            // Stores the value only.
            CDM_PresentVoltage = v;
        }



        public string Get_CDM_PresentCurrent()
        {
            //EV_CANmsg.H109_toEV.Iactual
            byte a = EV_CANmsg.H109_toEV.Iactual;
            // Outgoing Iactual byte times 1000: a raw 30 gives 30000.
            int b = (a * 1000);
            Form1.f2.TextoLabelInfo129(b.ToString());
            Form1.f2.TextoLabelInfo128(CDM_PresentCurrent_i_unit);

            return b.ToString();
        }
        public void Set_CDM_PresentCurrent(string v) 
        {
            // Stores the value only.
            CDM_PresentCurrent = v;
        }

        public string Get_CDM_Connector_Interlocked()
        {
            // Text of Form1.bConLocked in label 130.
            string valor = Form1.bConLocked.ToString();
            Form1.f2.TextoLabelInfo130(valor);

            return valor;
        }
        public void Set_CDM_Connector_Interlocked(string v) 
        {
            // Stores the value only.
            CDM_Connector_Interlocked = v;
        }


        public string Get_CDM_RemainingChargingTime()
        {
            // Text of Form1.RemainingTime in label 132, with the unit in label 131.
            string valor = Form1.RemainingTime.ToString();
            Form1.f2.TextoLabelInfo132(valor);
            Form1.f2.TextoLabelInfo131(CDM_RemainingChargingTime_time_unit);

            return valor;
        }

        public void Set_CDM_RemainingChargingTime(string v) 
        {
            // Stores the value only.
            CDM_RemainingChargingTime = v;
        }

        //MENSAJES XML
        public void Iniciar_hilo_de_COMPROBAR_CAMBIOS()
        {            
            // The thread runs an instance method, so the SUBSCRIBED_ flags and msgXML_para_hilo it
            // uses belong to this instance.
            hilo_de_COMPROBAR_CAMBIOS = new Thread(new ThreadStart(this.Iniciar_hilo_de_COMPROBAR_CAMBIOS_DE_SUBSCRIBED_ESTATES));
            hilo_de_COMPROBAR_CAMBIOS.IsBackground = true; //To end a thread before the user exits the app this needs to be backgroiund thread. si no, se queja al cerrar la ventana y da error
            // Starts the thread from inside the constructor; the first comparison waits for the
            // sleep in the loop.
            hilo_de_COMPROBAR_CAMBIOS.Start();
        }

        /// <summary>
        /// Runs one comparison pass after each five-second sleep.
        /// </summary>
        public void Iniciar_hilo_de_COMPROBAR_CAMBIOS_DE_SUBSCRIBED_ESTATES()
        {
            // The loop never exits. A thrown exception escapes the thread, for example from an
            // Int16 conversion of the parameters.
            while (true)
            {
                // The sleep comes first, so the first pass runs about five seconds after the
                // thread starts; the cycle is five seconds plus however long a pass and its send
                // take.
                Thread.Sleep(5000);
                // Each pass may also block on the TCP write, which delays the next tick.
                GENERAR_Y_ENVIAR_XML_de_ESTADOS_SUBSCRITOS_QUE_CAMBIEN_Y_DIFIERAN_DEL_THRESHOLD();
            }
        }

        /// <summary>
        /// Builds one STATES message from the subscribed states whose values changed, stores the
        /// new values, repaints every label and sends the message only when at least one state was
        /// added.
        /// </summary>
        public void GENERAR_Y_ENVIAR_XML_de_ESTADOS_SUBSCRITOS_QUE_CAMBIEN_Y_DIFIERAN_DEL_THRESHOLD()
        {
            //cambiamosla variable alguno a falso
            ProgramMINOVAN.estados.alguno = false;
            // The header matches the one used for request replies. Only the id source differs:
            // here a new id comes from ProgramMINOVAN.dame_id on every tick.
            string mensaje = "<?xml version='1.0' encoding='utf-8'?>";
            // The command tag is left open here; the id and timestamp attributes close it at the
            // next steps.
            mensaje += "<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
            DateTime ahora = DateTime.Now;
            // The "s" format gives a sortable local time in the pattern yyyy-MM-ddTHH:mm:ss,
            // without a zone offset.
            string mydate = string.Format("{0:s}", ahora);
            // dame_id is called on every tick, whether or not a message is sent in the end.
            string iden = Convert.ToString(ProgramMINOVAN.dame_id());
            mensaje = mensaje + " id='" + iden + "'";
            // From here on, only state elements are appended, followed by the closing tags at the
            // end.
            mensaje = mensaje + " timestamp='" + mydate + "'><STATES>";

            // Elements are appended in the fixed order of the checks below, not in the order the
            // changes happened.
            msgXML_para_hilo = mensaje;
            /*ahora comprobamos cuales de los estados subscritos han cambiado y los añadimos*/
            /*si el estado es subscrito, anteriormente ya se comprobo que existia por eso no hay
             * petardo y no hay que comprobar if existe subscrito, que te cagas y hay turra*/
            if (SUBSCRIBED_Section_State)
            {
                // Each simple check compares the stored value, m, with a fresh reading, n; when
                // they differ, n is stored so the next tick compares against it, and the element
                // is appended.
                string m = ProgramMINOVAN.estados.Section_State;//valor anterior
                string n = ProgramMINOVAN.estados.Get_Section_State();//valor actual

                // String == compares content exactly, so "True" and "true" count as different.
                if (m == n) { }
                else
                {
                    // Marks that the message has content, which the send decision at the end
                    // checks.
                    ProgramMINOVAN.estados.alguno = true;
                    ProgramMINOVAN.estados.Section_State = n;
                    msgXML_para_hilo = msgXML_para_hilo + "<Section_State>" + ProgramMINOVAN.estados.Section_State + "</Section_State>";
                }
            }
            else ProgramMINOVAN.estados.Get_Section_State();
            
            // Same simple compare, store and append pattern, with no threshold.
            if (SUBSCRIBED_GFCI_Fault)
            {
                string m = ProgramMINOVAN.estados.GFCI_Fault;
                string n = ProgramMINOVAN.estados.Get_GFCI_Fault();
                if (m == n) { }
                else
                {
                    ProgramMINOVAN.estados.alguno = true;
                    ProgramMINOVAN.estados.GFCI_Fault = n;
                    msgXML_para_hilo = msgXML_para_hilo + "<GFCI_Fault>" + ProgramMINOVAN.estados.GFCI_Fault + "</GFCI_Fault>";
                }
            }
            else ProgramMINOVAN.estados.Get_GFCI_Fault();

            // Same pattern for the circuit-breaker flag text.
            if (SUBSCRIBED_CB_Fault)
            {
                string m = ProgramMINOVAN.estados.CB_Fault;
                string n = ProgramMINOVAN.estados.Get_CB_Fault();
                if (m == n) { }
                else
                {
                    ProgramMINOVAN.estados.alguno = true;
                    ProgramMINOVAN.estados.CB_Fault = n;
                    msgXML_para_hilo = msgXML_para_hilo + "<CB_Fault>" + ProgramMINOVAN.estados.CB_Fault + "</CB_Fault>";
                }
            }
            else ProgramMINOVAN.estados.Get_CB_Fault();

            // Same pattern for the last card UID.
            if (SUBSCRIBED_RFID_UID_last_read)
            {
                string m = ProgramMINOVAN.estados.RFID_UID_last_read;
                string n = ProgramMINOVAN.estados.Get_RFID_UID_last_read();
                if (m == n) { }
                else
                {
                    ProgramMINOVAN.estados.alguno = true;
                    ProgramMINOVAN.estados.RFID_UID_last_read = n;
                    msgXML_para_hilo = msgXML_para_hilo + "<RFID_UID_last_read>" + ProgramMINOVAN.estados.RFID_UID_last_read + "</RFID_UID_last_read>";
                }
            }
            else ProgramMINOVAN.estados.Get_RFID_UID_last_read();
            
            // Same pattern; the getter turns a null field into "maintenance_off", so a null stored
            // value differs from the fresh one once.
            if (SUBSCRIBED_MaintenanceOpMode)
            {
                string m = ProgramMINOVAN.estados.MaintenanceOpMode;
                string n = ProgramMINOVAN.estados.Get_MaintenanceOpMode();
                if (m == n) { }
                else
                {
                    ProgramMINOVAN.estados.alguno = true;
                    ProgramMINOVAN.estados.MaintenanceOpMode = n;
                    msgXML_para_hilo = msgXML_para_hilo + "<MaintenanceOpMode>" + ProgramMINOVAN.estados.MaintenanceOpMode + "</MaintenanceOpMode>";
                }
            }
            else ProgramMINOVAN.estados.Get_MaintenanceOpMode();

            // Same pattern for ActiveOpMode.
            if (SUBSCRIBED_ActiveOpMode)
            {
                string m = ProgramMINOVAN.estados.ActiveOpMode;
                string n = ProgramMINOVAN.estados.Get_ActiveOpMode();
                if (m == n) { }
                else
                {
                    ProgramMINOVAN.estados.alguno = true;
                    ProgramMINOVAN.estados.ActiveOpMode = n;
                    msgXML_para_hilo = msgXML_para_hilo + "<ActiveOpMode>" + ProgramMINOVAN.estados.ActiveOpMode + "</ActiveOpMode>";
                }
            }
            else ProgramMINOVAN.estados.Get_ActiveOpMode();

            // The status is recomputed from the parameters on each tick, so changing the
            // parameters alone can move it between normal, warning, min and max.
            if (SUBSCRIBED_CDM_Temp_Status_Cabinet)
            {
                string m = ProgramMINOVAN.estados.CDM_Temp_Status_Cabinet;
                string n = ProgramMINOVAN.estados.Get_CDM_Temp_Status_Cabinet();
                if (m == n) { }
                else
                {
                    ProgramMINOVAN.estados.alguno = true;
                    ProgramMINOVAN.estados.CDM_Temp_Status_Cabinet = n;
                    msgXML_para_hilo = msgXML_para_hilo + "<CDM_Temp_Status_Cabinet>" + ProgramMINOVAN.estados.CDM_Temp_Status_Cabinet + "</CDM_Temp_Status_Cabinet>";
                }
            }
            else ProgramMINOVAN.estados.Get_CDM_Temp_Status_Cabinet();

            // First of the threshold checks. An unchanged string is skipped at once; otherwise the
            // "vacio" sentinel sends any change, and a numeric threshold sends only a large enough
            // rise.
            if (SUBSCRIBED_CDM_Temp_Value_Cabinet)
            {//vemos de que tipo es el dato, si es uno conocido convertimos el valor y miramos la diferencia con el threshhold
                string valor_almacenado = ProgramMINOVAN.estados.CDM_Temp_Value_Cabinet;
                string valor_nuevo = ProgramMINOVAN.estados.Get_CDM_Temp_Value_Cabinet();
                // When the text is equal nothing is parsed, so an equal but non-numeric value
                // never reaches the try block.
                if (valor_almacenado == valor_nuevo) { }
                else
                {
                    // With the sentinel, every change is stored and sent, in the same way as the
                    // simple checks.
                    if (ProgramMINOVAN.estados.THRESHOLD_CDM_Temp_Value_Cabinet == "vacio")
                    {
                        ProgramMINOVAN.estados.alguno = true;
                        ProgramMINOVAN.estados.CDM_Temp_Value_Cabinet = valor_nuevo;
                        msgXML_para_hilo = msgXML_para_hilo + "<CDM_Temp_Value_Cabinet t_unit='" + ProgramMINOVAN.estados.CDM_Temp_Value_Cabinet_t_unit + "'>" + ProgramMINOVAN.estados.CDM_Temp_Value_Cabinet + "</CDM_Temp_Value_Cabinet>";
                    }
                    else
                    {
                        // Any parse failure is swallowed by the empty catch; the value is then
                        // neither stored nor sent this tick.
                        try
                        {
                            float valor_anterior = (float)System.Convert.ToDouble(valor_almacenado);
                            float actual = (float)System.Convert.ToDouble(valor_nuevo);
                            // The difference is signed. Example with threshold 5: stored 40 and
                            // new 46 give 6, so 46 is sent and stored; stored 46 and new 38 give
                            // -8, so nothing is sent and 46 stays stored.
                            float dif = actual - valor_anterior;
                            float threshold = (float)System.Convert.ToDouble(ProgramMINOVAN.estados.THRESHOLD_CDM_Temp_Value_Cabinet);
                            // A value that isn't sent is not stored either, so small rises add up:
                            // stored 40, then 43 (3, skipped), then 46 (6, sent).
                            if (dif >= threshold)
                            {
                                ProgramMINOVAN.estados.alguno = true;
                                ProgramMINOVAN.estados.CDM_Temp_Value_Cabinet = valor_nuevo;
                                msgXML_para_hilo = msgXML_para_hilo + "<CDM_Temp_Value_Cabinet t_unit='" + ProgramMINOVAN.estados.CDM_Temp_Value_Cabinet_t_unit + "'>" + ProgramMINOVAN.estados.CDM_Temp_Value_Cabinet + "</CDM_Temp_Value_Cabinet>";
                            }
                        }
                        catch { }
                    }
                }
            }
            else ProgramMINOVAN.estados.Get_CDM_Temp_Value_Cabinet();

            // Simple compare on the converter status text.
            if (SUBSCRIBED_CDM_Temp_Status_Converter)
            {
                string m = ProgramMINOVAN.estados.CDM_Temp_Status_Converter;
                string n = ProgramMINOVAN.estados.Get_CDM_Temp_Status_Converter();
                if (m == n) { }
                else
                {
                    ProgramMINOVAN.estados.alguno = true;
                    ProgramMINOVAN.estados.CDM_Temp_Status_Converter = n;
                    msgXML_para_hilo = msgXML_para_hilo + "<CDM_Temp_Status_Converter>" + ProgramMINOVAN.estados.CDM_Temp_Status_Converter + "</CDM_Temp_Status_Converter>";
                }
            }
            else ProgramMINOVAN.estados.Get_CDM_Temp_Status_Converter();

            if (SUBSCRIBED_CDM_Temp_Value_Converter)
            {
                // The fresh value is the larger of the two converter readings.
                string valor_almacenado = ProgramMINOVAN.estados.CDM_Temp_Value_Converter;
                string valor_nuevo = ProgramMINOVAN.estados.Get_CDM_Temp_Value_Converter();
                if (valor_almacenado == valor_nuevo) { }
                else
                {
                    if (ProgramMINOVAN.estados.THRESHOLD_CDM_Temp_Value_Converter == "vacio")
                    {
                        ProgramMINOVAN.estados.alguno = true;
                        ProgramMINOVAN.estados.CDM_Temp_Value_Converter = valor_nuevo;
                        msgXML_para_hilo = msgXML_para_hilo + "<CDM_Temp_Value_Converter t_unit='" + ProgramMINOVAN.estados.CDM_Temp_Value_Converter_t_unit + "'>" + ProgramMINOVAN.estados.CDM_Temp_Value_Converter + "</CDM_Temp_Value_Converter>";
                    }
                    else
                    {
                        try
                        {
                            float valor_anterior = (float)System.Convert.ToDouble(valor_almacenado);
                            float actual = (float)System.Convert.ToDouble(valor_nuevo);
                            float dif = actual - valor_anterior;
                            float threshold = (float)System.Convert.ToDouble(ProgramMINOVAN.estados.THRESHOLD_CDM_Temp_Value_Converter);
                            // Same signed float comparison as the cabinet value.
                            if (dif >= threshold)
                            {
                                ProgramMINOVAN.estados.alguno = true;
                                ProgramMINOVAN.estados.CDM_Temp_Value_Converter = valor_nuevo;
                                msgXML_para_hilo = msgXML_para_hilo + "<CDM_Temp_Value_Converter t_unit='" + ProgramMINOVAN.estados.CDM_Temp_Value_Converter_t_unit + "'>" + ProgramMINOVAN.estados.CDM_Temp_Value_Converter + "</CDM_Temp_Value_Converter>";
                            }
                        }
                        catch { }
                    }
                }
            }
            else ProgramMINOVAN.estados.Get_CDM_Temp_Value_Converter();


            // Power uses the same float threshold logic.
            if (SUBSCRIBED_CDM_PresentPower)
            {
                string valor_almacenado = ProgramMINOVAN.estados.CDM_PresentPower;
                string valor_nuevo = ProgramMINOVAN.estados.Get_CDM_PresentPower();
                if (valor_almacenado == valor_nuevo) { }
                else
                {
                    if (ProgramMINOVAN.estados.THRESHOLD_CDM_PresentPower == "vacio")
                    {
                        ProgramMINOVAN.estados.alguno = true;
                        ProgramMINOVAN.estados.CDM_PresentPower = valor_nuevo;
                        msgXML_para_hilo = msgXML_para_hilo + "<CDM_PresentPower p_unit='" + ProgramMINOVAN.estados.CDM_PresentPower_p_unit + "'>" + ProgramMINOVAN.estados.CDM_PresentPower + "</CDM_PresentPower>";
                    }
                    else
                    {
                        try
                        {
                            float valor_anterior = (float)System.Convert.ToDouble(valor_almacenado);
                            float actual = (float)System.Convert.ToDouble(valor_nuevo);
                            float dif = actual - valor_anterior;
                            float threshold = (float)System.Convert.ToDouble(ProgramMINOVAN.estados.THRESHOLD_CDM_PresentPower);
                            if (dif >= threshold)
                            {
                                ProgramMINOVAN.estados.alguno = true;
                                ProgramMINOVAN.estados.CDM_PresentPower = valor_nuevo;
                                msgXML_para_hilo = msgXML_para_hilo + "<CDM_PresentPower p_unit='" + ProgramMINOVAN.estados.CDM_PresentPower_p_unit + "'>" + ProgramMINOVAN.estados.CDM_PresentPower + "</CDM_PresentPower>";
                            }
                        }
                        catch { }
                    }
                }
            }
            else ProgramMINOVAN.estados.Get_CDM_PresentPower();

            // Energy uses the same float threshold logic.
            if (SUBSCRIBED_CDM_TotalEnergy)
            {
                
                string valor_almacenado = ProgramMINOVAN.estados.CDM_TotalEnergy;
                string valor_nuevo = ProgramMINOVAN.estados.Get_CDM_TotalEnergy();
                if (valor_almacenado == valor_nuevo) { }
                else
                {
                    if (ProgramMINOVAN.estados.THRESHOLD_CDM_TotalEnergy == "vacio")
                    {
                        ProgramMINOVAN.estados.alguno = true;
                        ProgramMINOVAN.estados.CDM_TotalEnergy = valor_nuevo;
                        msgXML_para_hilo = msgXML_para_hilo + "<CDM_TotalEnergy e_unit='" + ProgramMINOVAN.estados.CDM_TotalEnergy_e_unit + "'>" + ProgramMINOVAN.estados.CDM_TotalEnergy + "</CDM_TotalEnergy>";
                    }
                    else
                    {
                        try
                        {
                            float valor_anterior = (float)System.Convert.ToDouble(valor_almacenado);
                            float actual = (float)System.Convert.ToDouble(valor_nuevo);
                            float dif = actual - valor_anterior;
                            float threshold = (float)System.Convert.ToDouble(ProgramMINOVAN.estados.THRESHOLD_CDM_TotalEnergy);
                            if (dif >= threshold)
                            {
                                ProgramMINOVAN.estados.alguno = true;
                                ProgramMINOVAN.estados.CDM_TotalEnergy = valor_nuevo;
                                msgXML_para_hilo = msgXML_para_hilo + "<CDM_TotalEnergy e_unit='" + ProgramMINOVAN.estados.CDM_TotalEnergy_e_unit + "'>" + ProgramMINOVAN.estados.CDM_TotalEnergy + "</CDM_TotalEnergy>";
                            }
                        }
                        catch { }
                    }
                }
            }
            else ProgramMINOVAN.estados.Get_CDM_TotalEnergy();

            // Simple compare for the maximum battery voltage; it has no threshold.
            if (SUBSCRIBED_CDM_MaxBatteryVoltaje)
            {
                string m = ProgramMINOVAN.estados.CDM_MaxBatteryVoltaje;
                string n = ProgramMINOVAN.estados.Get_CDM_MaxBatteryVoltaje();
                if (m == n) { }
                else
                {
                    ProgramMINOVAN.estados.alguno = true;
                    ProgramMINOVAN.estados.CDM_MaxBatteryVoltaje = n;
                    msgXML_para_hilo = msgXML_para_hilo + "<CDM_MaxBatteryVoltaje u_unit='" + ProgramMINOVAN.estados.CDM_MaxBatteryVoltaje_u_unit + "'>" + ProgramMINOVAN.estados.CDM_MaxBatteryVoltaje + "</CDM_MaxBatteryVoltaje>";
                }
            }
            else ProgramMINOVAN.estados.Get_CDM_MaxBatteryVoltaje();

            // Simple compare on the scaled capacity in Wh.
            if (SUBSCRIBED_CDM_TotalBatteryCapacity)
            {
                string m = ProgramMINOVAN.estados.CDM_TotalBatteryCapacity;
                string n = ProgramMINOVAN.estados.Get_CDM_TotalBatteryCapacity();
                if (m == n) { }
                else
                {
                    ProgramMINOVAN.estados.alguno = true;
                    ProgramMINOVAN.estados.CDM_TotalBatteryCapacity = n;
                    msgXML_para_hilo = msgXML_para_hilo + "<CDM_TotalBatteryCapacity e_unit='" + ProgramMINOVAN.estados.CDM_TotalBatteryCapacity_e_unit + "'>" + ProgramMINOVAN.estados.CDM_TotalBatteryCapacity + "</CDM_TotalBatteryCapacity>";
                }
            }
            else ProgramMINOVAN.estados.Get_CDM_TotalBatteryCapacity();

            // Simple compare on the time limit text.
            if (SUBSCRIBED_CDM_MaxChargingTime)
            {
                string m = ProgramMINOVAN.estados.CDM_MaxChargingTime;
                string n = ProgramMINOVAN.estados.Get_CDM_MaxChargingTime();
                if (m == n) { }
                else
                {
                    ProgramMINOVAN.estados.alguno = true;
                    ProgramMINOVAN.estados.CDM_MaxChargingTime = n;
                    msgXML_para_hilo = msgXML_para_hilo + "<CDM_MaxChargingTime time_unit='" + ProgramMINOVAN.estados.CDM_MaxChargingTime_time_unit + "'>" + ProgramMINOVAN.estados.CDM_MaxChargingTime + "</CDM_MaxChargingTime>";
                }
            }
            else ProgramMINOVAN.estados.Get_CDM_MaxChargingTime();

            // Simple compare on the estimated time text.
            if (SUBSCRIBED_CDM_EstimatedChargingTime)
            {
                string m = ProgramMINOVAN.estados.CDM_EstimatedChargingTime;
                string n = ProgramMINOVAN.estados.Get_CDM_EstimatedChargingTime();
                if (m == n) { }
                else
                {
                    ProgramMINOVAN.estados.alguno = true;
                    ProgramMINOVAN.estados.CDM_EstimatedChargingTime = n;
                    msgXML_para_hilo = msgXML_para_hilo + "<CDM_EstimatedChargingTime time_unit='" + ProgramMINOVAN.estados.CDM_EstimatedChargingTime_time_unit + "'>" + ProgramMINOVAN.estados.CDM_EstimatedChargingTime + "</CDM_EstimatedChargingTime>";
                }
            }
            else ProgramMINOVAN.estados.Get_CDM_EstimatedChargingTime();

            // Simple compare on the target voltage text.
            if (SUBSCRIBED_CDM_TargetBatteryVoltage)
            {
                string m = ProgramMINOVAN.estados.CDM_TargetBatteryVoltage;
                string n = ProgramMINOVAN.estados.Get_CDM_TargetBatteryVoltage();
                if (m == n) { }
                else
                {
                    ProgramMINOVAN.estados.alguno = true;
                    ProgramMINOVAN.estados.CDM_TargetBatteryVoltage = n;
                    msgXML_para_hilo = msgXML_para_hilo + "<CDM_TargetBatteryVoltage u_unit='" + ProgramMINOVAN.estados.CDM_TargetBatteryVoltage_u_unit + "'>" + ProgramMINOVAN.estados.CDM_TargetBatteryVoltage + "</CDM_TargetBatteryVoltage>";
                }
            }
            else ProgramMINOVAN.estados.Get_CDM_TargetBatteryVoltage();

            // Integer threshold. Example with threshold "5000": stored 120000 and new 126000 give
            // 6000, so the new value is sent.
            if (SUBSCRIBED_CDM_RequestedCurrent)
            {
                string valor_almacenado = ProgramMINOVAN.estados.CDM_RequestedCurrent;
                string valor_nuevo = ProgramMINOVAN.estados.Get_CDM_RequestedCurrent();
                if (valor_almacenado == valor_nuevo) { }
                else
                {
                    if (ProgramMINOVAN.estados.THRESHOLD_CDM_RequestedCurrent == "vacio")
                    {
                        ProgramMINOVAN.estados.alguno = true;
                        ProgramMINOVAN.estados.CDM_RequestedCurrent = valor_nuevo;
                        msgXML_para_hilo = msgXML_para_hilo + "<CDM_RequestedCurrent i_unit='" + ProgramMINOVAN.estados.CDM_RequestedCurrent_i_unit + "'>" + ProgramMINOVAN.estados.CDM_RequestedCurrent + "</CDM_RequestedCurrent>";
                    }
                    else
                    {
                        try
                        {
                            // Convert.ToInt32 rejects fractional text such as "12.5" with a
                            // FormatException, which the empty catch below swallows.
                            int valor_anterior = Convert.ToInt32(valor_almacenado);
                            int actual = Convert.ToInt32(valor_nuevo);
                            int dif = actual - valor_anterior;
                            int threshold = Convert.ToInt32(ProgramMINOVAN.estados.THRESHOLD_CDM_RequestedCurrent);
                            if (dif >= threshold)
                            {
                                ProgramMINOVAN.estados.alguno = true;
                                ProgramMINOVAN.estados.CDM_RequestedCurrent = valor_nuevo;
                                msgXML_para_hilo = msgXML_para_hilo + "<CDM_RequestedCurrent i_unit='" + ProgramMINOVAN.estados.CDM_RequestedCurrent_i_unit + "'>" + ProgramMINOVAN.estados.CDM_RequestedCurrent + "</CDM_RequestedCurrent>";
                            }
                        }
                        catch { }
                    }
                }
            }
            else ProgramMINOVAN.estados.Get_CDM_RequestedCurrent();

            // Integer threshold on the energy in Wh, scaled by 100.
            if (SUBSCRIBED_CDM_RemainingBatteryEnergy)
            {
                string valor_almacenado = ProgramMINOVAN.estados.CDM_RemainingBatteryEnergy;
                string valor_nuevo = ProgramMINOVAN.estados.Get_CDM_RemainingBatteryEnergy();
                if (valor_almacenado == valor_nuevo) { }
                else
                {
                    if (ProgramMINOVAN.estados.THRESHOLD_CDM_RemainingBatteryEnergy == "vacio")
                    {
                        ProgramMINOVAN.estados.alguno = true;
                        ProgramMINOVAN.estados.CDM_RemainingBatteryEnergy = valor_nuevo;
                        msgXML_para_hilo = msgXML_para_hilo + "<CDM_RemainingBatteryEnergy e_unit='" + ProgramMINOVAN.estados.CDM_RemainingBatteryEnergy_e_unit + "'>" + ProgramMINOVAN.estados.CDM_RemainingBatteryEnergy + "</CDM_RemainingBatteryEnergy>";
                    }
                    else
                    {
                        try
                        {
                            // A null stored value converts to 0, so the first numeric reading is
                            // compared against 0.
                            int valor_anterior = Convert.ToInt32(valor_almacenado);
                            int actual = Convert.ToInt32(valor_nuevo);
                            int dif = actual - valor_anterior;
                            int threshold = Convert.ToInt32(ProgramMINOVAN.estados.THRESHOLD_CDM_RemainingBatteryEnergy);
                            if (dif >= threshold)
                            {
                                // This sets alguno on the current instance, where the other
                                // branches set it through ProgramMINOVAN.estados.
                                alguno = true;
                                ProgramMINOVAN.estados.CDM_RemainingBatteryEnergy = valor_nuevo;
                                msgXML_para_hilo = msgXML_para_hilo + "<CDM_RemainingBatteryEnergy e_unit='" + ProgramMINOVAN.estados.CDM_RemainingBatteryEnergy_e_unit + "'>" + ProgramMINOVAN.estados.CDM_RemainingBatteryEnergy + "</CDM_RemainingBatteryEnergy>";
                            }
                        }
                        catch { }
                    }
                }
            }
            else ProgramMINOVAN.estados.Get_CDM_RemainingBatteryEnergy();
            /************NO HAY THRESHOLD EN ESTA VARIABLE PORQUE ES BOOLEAN Y DA ERROR AL MANDARLA*/
            if (SUBSCRIBED_CDM_VehicleFaultFlag)
            {
                // The flag text is compared as a string, with no threshold.
                string m = ProgramMINOVAN.estados.CDM_VehicleFaultFlag;
                string n = ProgramMINOVAN.estados.Get_CDM_VehicleFaultFlag();
                if (m == n) { }
                else
                {
                    ProgramMINOVAN.estados.alguno = true;
                    ProgramMINOVAN.estados.CDM_VehicleFaultFlag = n;
                    msgXML_para_hilo = msgXML_para_hilo + "<CDM_VehicleFaultFlag>" + ProgramMINOVAN.estados.CDM_VehicleFaultFlag + "</CDM_VehicleFaultFlag>";
                }
            }
            else ProgramMINOVAN.estados.Get_CDM_VehicleFaultFlag();

            /************NO HAY THRESHOLD EN ESTA VARIABLE PORQUE ES BOOLEAN Y DA ERROR AL MANDARLA*/
            if (SUBSCRIBED_CDM_VehicleStatusFlag)
            {
                // Same simple compare for the status flag.
                string m = ProgramMINOVAN.estados.CDM_VehicleStatusFlag;
                string n = ProgramMINOVAN.estados.Get_CDM_VehicleStatusFlag();
                if (m == n) { }
                else
                {
                    ProgramMINOVAN.estados.alguno = true;
                    ProgramMINOVAN.estados.CDM_VehicleStatusFlag = n;
                    msgXML_para_hilo = msgXML_para_hilo + "<CDM_VehicleStatusFlag>" + ProgramMINOVAN.estados.CDM_VehicleStatusFlag + "</CDM_VehicleStatusFlag>";
                }
            }
            else ProgramMINOVAN.estados.Get_CDM_VehicleStatusFlag();

            // Simple compare on the available voltage text.
            if (SUBSCRIBED_CDM_AvailableVoltage)
            {
                string m = ProgramMINOVAN.estados.CDM_AvailableVoltage;
                string n = ProgramMINOVAN.estados.Get_CDM_AvailableVoltage();
                if (m == n) { }
                else
                {
                    ProgramMINOVAN.estados.alguno = true;
                    ProgramMINOVAN.estados.CDM_AvailableVoltage = n;
                    msgXML_para_hilo = msgXML_para_hilo + "<CDM_AvailableVoltage u_unit='" + ProgramMINOVAN.estados.CDM_AvailableVoltage_u_unit + "'>" + ProgramMINOVAN.estados.CDM_AvailableVoltage + "</CDM_AvailableVoltage>";
                }
            }
            else ProgramMINOVAN.estados.Get_CDM_AvailableVoltage();

            // Simple compare on the available current in mA.
            if (SUBSCRIBED_CDM_AvailableCurrent)
            {
                string m = ProgramMINOVAN.estados.CDM_AvailableCurrent;
                string n = ProgramMINOVAN.estados.Get_CDM_AvailableCurrent();
                if (m == n) { }
                else
                {
                    ProgramMINOVAN.estados.alguno = true;
                    ProgramMINOVAN.estados.CDM_AvailableCurrent = n;
                    msgXML_para_hilo = msgXML_para_hilo + "<CDM_AvailableCurrent i_unit='" + ProgramMINOVAN.estados.CDM_AvailableCurrent_i_unit + "'>" + ProgramMINOVAN.estados.CDM_AvailableCurrent + "</CDM_AvailableCurrent>";
                }
            }
            else ProgramMINOVAN.estados.Get_CDM_AvailableCurrent();

            // Integer threshold on the present voltage text.
            if (SUBSCRIBED_CDM_PresentVoltage)
            {
                string valor_almacenado = ProgramMINOVAN.estados.CDM_PresentVoltage;
                string valor_nuevo = ProgramMINOVAN.estados.Get_CDM_PresentVoltage();
                if (valor_almacenado == valor_nuevo) { }
                else
                {
                    if (ProgramMINOVAN.estados.THRESHOLD_CDM_PresentVoltage == "vacio")
                    {
                        ProgramMINOVAN.estados.alguno = true;
                        ProgramMINOVAN.estados.CDM_PresentVoltage = valor_nuevo;
                        msgXML_para_hilo = msgXML_para_hilo + "<CDM_PresentVoltage u_unit='" + ProgramMINOVAN.estados.CDM_PresentVoltage_u_unit + "'>" + ProgramMINOVAN.estados.CDM_PresentVoltage + "</CDM_PresentVoltage>";
                    }
                    else
                    {
                        try
                        {
                            // Parsed as integers, so a voltage text with a decimal part makes the
                            // check fail silently.
                            int valor_anterior = Convert.ToInt32(valor_almacenado);
                            int actual = Convert.ToInt32(valor_nuevo);
                            int dif = actual - valor_anterior;
                            int threshold = Convert.ToInt32(ProgramMINOVAN.estados.THRESHOLD_CDM_PresentVoltage);
                            if (dif >= threshold)
                            {
                                ProgramMINOVAN.estados.alguno = true;
                                ProgramMINOVAN.estados.CDM_PresentVoltage = valor_nuevo;
                                msgXML_para_hilo = msgXML_para_hilo + "<CDM_PresentVoltage u_unit='" + ProgramMINOVAN.estados.CDM_PresentVoltage_u_unit + "'>" + ProgramMINOVAN.estados.CDM_PresentVoltage + "</CDM_PresentVoltage>";
                            }
                        }
                        catch { }
                    }
                }
            }
            else ProgramMINOVAN.estados.Get_CDM_PresentVoltage();

            // Integer threshold on the present current in mA.
            if (SUBSCRIBED_CDM_PresentCurrent)
            {
                string valor_almacenado = ProgramMINOVAN.estados.CDM_PresentCurrent;
                string valor_nuevo = ProgramMINOVAN.estados.Get_CDM_PresentCurrent();
                if (valor_almacenado == valor_nuevo) { }
                else
                {
                    if (ProgramMINOVAN.estados.THRESHOLD_CDM_PresentCurrent == "vacio")
                    {
                        ProgramMINOVAN.estados.alguno = true;
                        ProgramMINOVAN.estados.CDM_PresentCurrent = valor_nuevo;
                        msgXML_para_hilo = msgXML_para_hilo + "<CDM_PresentCurrent i_unit='" + ProgramMINOVAN.estados.CDM_PresentCurrent_i_unit + "'>" + ProgramMINOVAN.estados.CDM_PresentCurrent + "</CDM_PresentCurrent>";
                    }
                    else
                    {
                        try
                        {
                            int valor_anterior = Convert.ToInt32(valor_almacenado);
                            int actual = Convert.ToInt32(valor_nuevo);
                            // Example with threshold "2000": 30000 to 31000 gives 1000, so nothing
                            // is sent and 30000 stays stored.
                            int dif = actual - valor_anterior;
                            int threshold = Convert.ToInt32(ProgramMINOVAN.estados.THRESHOLD_CDM_PresentCurrent);
                            if (dif >= threshold)
                            {
                                ProgramMINOVAN.estados.alguno = true;
                                ProgramMINOVAN.estados.CDM_PresentCurrent = valor_nuevo;
                                msgXML_para_hilo = msgXML_para_hilo + "<CDM_PresentCurrent i_unit='" + ProgramMINOVAN.estados.CDM_PresentCurrent_i_unit + "'>" + ProgramMINOVAN.estados.CDM_PresentCurrent + "</CDM_PresentCurrent>";
                            }
                        }
                        catch { }
                    }
                }
            }
            else ProgramMINOVAN.estados.Get_CDM_PresentCurrent();

            // Simple compare on the interlock flag text.
            if (SUBSCRIBED_CDM_Connector_Interlocked)
            {
                string m = ProgramMINOVAN.estados.CDM_Connector_Interlocked;
                string n = ProgramMINOVAN.estados.Get_CDM_Connector_Interlocked();
                if (m == n) { }
                else
                {
                    ProgramMINOVAN.estados.alguno = true;
                    ProgramMINOVAN.estados.CDM_Connector_Interlocked = n;
                    msgXML_para_hilo = msgXML_para_hilo + "<CDM_Connector_Interlocked>" + ProgramMINOVAN.estados.CDM_Connector_Interlocked + "</CDM_Connector_Interlocked>";
                }
            }
            else ProgramMINOVAN.estados.Get_CDM_Connector_Interlocked();

            // Integer threshold on the remaining time.
            if (SUBSCRIBED_CDM_RemainingChargingTime)
            {
                string valor_almacenado = ProgramMINOVAN.estados.CDM_RemainingChargingTime;
                string valor_nuevo = ProgramMINOVAN.estados.Get_CDM_RemainingChargingTime();
                // The static string.Equals gives the same result as == here, including when either
                // side is null.
                if (string.Equals(valor_almacenado, valor_nuevo)) { }
                else
                {
                    if (ProgramMINOVAN.estados.THRESHOLD_CDM_RemainingChargingTime == "vacio")
                    {
                        ProgramMINOVAN.estados.alguno = true;
                        ProgramMINOVAN.estados.CDM_RemainingChargingTime = valor_nuevo;
                        msgXML_para_hilo = msgXML_para_hilo + "<CDM_RemainingChargingTime time_unit='" + ProgramMINOVAN.estados.CDM_RemainingChargingTime_time_unit + "'>" + ProgramMINOVAN.estados.CDM_RemainingChargingTime + "</CDM_RemainingChargingTime>";
                    }
                    else
                    {
                        try
                        {
                            int valor_anterior = Convert.ToInt32(valor_almacenado);
                            int actual = Convert.ToInt32(valor_nuevo);
                            int dif = actual - valor_anterior;
                            int threshold = Convert.ToInt32(ProgramMINOVAN.estados.THRESHOLD_CDM_RemainingChargingTime);
                            if (dif >= threshold)
                            {
                                ProgramMINOVAN.estados.alguno = true;
                                ProgramMINOVAN.estados.CDM_RemainingChargingTime = valor_nuevo;
                                msgXML_para_hilo = msgXML_para_hilo + "<CDM_RemainingChargingTime time_unit='" + ProgramMINOVAN.estados.CDM_RemainingChargingTime_time_unit + "'>" + ProgramMINOVAN.estados.CDM_RemainingChargingTime + "</CDM_RemainingChargingTime>";
                            }
                        }
                        catch { }
                    }
                }
            }
            else ProgramMINOVAN.estados.Get_CDM_RemainingChargingTime();

            /*estas variables se actualizan sin enviarse*/
            Software_Version_A = Get_Software_Version_A();
            // Reads the registry on every tick and paints label 16, but never adds Sn to the
            // message.
            Sn = Get_Sn();
            Status_Partition_A = Get_Status_Partition_A();
            // Hashes the parameter file every five seconds; on failure the stored hash is kept.
            param_MD5 = Get_param_MD5();
            MINOVAN_Version = Get_MINOVAN_Version();
            Hardware_Version = Get_Hardware_Version();
            // Get_Charge_End_State returns this field, so this only repaints labels 104 and 79.
            Charge_End_State = Get_Charge_End_State();

            // The closing tags are added whether or not anything was appended; the flag below
            // decides whether the message is sent.
            msgXML_para_hilo = msgXML_para_hilo + "</STATES></command>";

            if (ProgramMINOVAN.estados.alguno)
            {
                // Sends over the shared ProgramMINOVAN.ClienteTCP.
                Enviar_msg_XML_para_hilo(ProgramMINOVAN.ClienteTCP);
            }                               
        }





        /// <summary>
        /// Writes msgXML_para_hilo to the client as UTF-8 bytes followed by one zero byte. Any
        /// failure, such as a client that is not connected, is swallowed, and the message is
        /// neither retried nor queued.
        /// </summary>
        public void Enviar_msg_XML_para_hilo(TcpClient ClienteTCP)
        {//ENVIO NORMAL DE TRAMAS Y TAMBIEN ESTA DE VERSION.      
            try
            {
                {
                    // GetStream throws if the client is not connected; the empty catch then drops
                    // the message.
                    NetworkStream MyNS = ClienteTCP.GetStream();
                    //writes values of byte to Stream
                    BinaryWriter writer = new BinaryWriter(MyNS);
                    byte[] bytes = null;
                    // Nothing is written, and the keep-alive timer is not reset, when the stream
                    // can't be written.
                    if (MyNS.CanWrite)
                    {
                        // Resetting the timer happens before the write, so a write that then
                        // throws still counts as activity.
                        ProgramMINOVAN.KeepAliveTimer = 0;
                        // GetBytes never emits a byte order mark, so the frame starts directly
                        // with the XML text.
                        UTF8Encoding encoding = new UTF8Encoding();
                        bytes = encoding.GetBytes(msgXML_para_hilo);
                        int n = bytes.Length;
                        string junt = Convert.ToString(n);
                        // Label 4 shows the payload length without the terminating zero.
                        Form1.f2.TextoLabelInfo4(junt);

                        // One extra byte holds the zero terminator: a 200-byte message becomes a
                        // 201-byte array with index 200 set to 0.
                        byte[] outStream = new byte[n + 1];
                        Array.Copy(bytes, outStream, n);
                        outStream[n] = 0;

                        // BinaryWriter.Write(byte[]) writes the bytes with no length prefix, so
                        // the zero byte is the only frame boundary. Disposing this writer would
                        // also close the NetworkStream, so it is left open.
                        writer.Write(outStream);
                        // Flushes the writer so the frame goes out at once.
                        writer.Flush();

                    }
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// Same framing as Enviar_msg_XML_para_hilo, but it sends msgXML, so one of the Crear_
        /// methods must fill that buffer first.
        /// </summary>
        public void Enviar_msg_XML_2(TcpClient ClienteTCP)
        {//ENVIO POR HILO DE XML DESDE EL PC_COMUNICACIONES
            try
            {
                    // Throws when the client isn't connected; the empty catch drops the reply.
                    NetworkStream MyNS = ClienteTCP.GetStream();
                    //writes values of byte to Stream
                    BinaryWriter writer = new BinaryWriter(MyNS);
                    byte[] bytes = null;
                    // Like the other sender, it writes nothing when the stream can't be written.
                    if (MyNS.CanWrite)
                    {
                        //reseteamos la variable para podernos ver tan solo enviando un kepp alive
                        //por la comprobacion del codigo de la hora.
                        ProgramMINOVAN.KeepAliveTimer = 0;
                        UTF8Encoding encoding = new UTF8Encoding();
                        // Sends whatever msgXML currently holds, so a reply built for one request
                        // and sent later carries that request's id.
                        bytes = encoding.GetBytes(msgXML);
                        int n = bytes.Length;
                        string junt = Convert.ToString(n);
                        // Label 4 shows the payload byte count.
                        Form1.f2.TextoLabelInfo4(junt);

                        // Zero-terminated frame, as in the other sender.
                        byte[] outStream = new byte[n + 1];
                        Array.Copy(bytes, outStream, n);
                        outStream[n] = 0;

                        // Raw bytes with no length prefix.
                        writer.Write(outStream);
                        writer.Flush();
                    }
            }
            catch
            {
            }
        }
        

        //Estados para el xml
        public void Crear_XML_de_STATES_XML(string iden, XmlDocument xmldoc)
        {
            // Builds a reply in msgXML that contains only the states whose tag names appear
            // somewhere in the request document, in this method's fixed order, with the id the
            // caller passes.
            string mensaje = "<?xml version='1.0' encoding='utf-8'?>";
            mensaje += "<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
            DateTime ahora = DateTime.Now;
            string mydate = string.Format("{0:s}", ahora);
            // iden is inserted as it is into the id attribute.
            mensaje = mensaje + " id='" + iden + "'";
            mensaje = mensaje + " timestamp='" + mydate + "'><STATES>";

            // Overwrites any earlier reply in msgXML.
            msgXML = mensaje;

            string valor_cadena = "";

            // GetElementsByTagName searches the whole document at any depth and matches the name
            // with case; one match or several both add the element once.
            XmlNodeList name = xmldoc.GetElementsByTagName("Software_Version_A");
            int num_nodos = name.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                // Uses the stored value, not a fresh reading, so the reply can lag the labels by
                // up to one polling tick.
                valor_cadena = ProgramMINOVAN.estados.Software_Version_A;
                msgXML = msgXML + "<Software_Version_A>" + valor_cadena + "</Software_Version_A>";
            }


            XmlNodeList sn = xmldoc.GetElementsByTagName("Sn");
            num_nodos = sn.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                // The stored Sn, which is refreshed on every tick.
                valor_cadena = ProgramMINOVAN.estados.Sn;
                msgXML = msgXML + "<Sn>" + valor_cadena + "</Sn>";
            }


            XmlNodeList status_partition_A = xmldoc.GetElementsByTagName("Status_Partition_A");
            num_nodos = status_partition_A.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.Status_Partition_A;
                msgXML = msgXML + "<Status_Partition_A>" + valor_cadena + "</Status_Partition_A>";
            }

            XmlNodeList section_state = xmldoc.GetElementsByTagName("Section_State");
            num_nodos = section_state.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                // Sends the raw code, not the decoded text.
                valor_cadena = ProgramMINOVAN.estados.Section_State;
                msgXML = msgXML + "<Section_State>" + valor_cadena + "</Section_State>";
            }


            XmlNodeList gfci_fault = xmldoc.GetElementsByTagName("GFCI_Fault");
            num_nodos = gfci_fault.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.GFCI_Fault;
                msgXML = msgXML + "<GFCI_Fault>" + valor_cadena + "</GFCI_Fault>";
            }


            XmlNodeList cb_fault = xmldoc.GetElementsByTagName("CB_Fault");
            num_nodos = cb_fault.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.CB_Fault;
                msgXML = msgXML + "<CB_Fault>" + valor_cadena + "</CB_Fault>";
            }


            XmlNodeList rfid = xmldoc.GetElementsByTagName("RFID_UID_last_read");
            num_nodos = rfid.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.RFID_UID_last_read;
                msgXML = msgXML + "<RFID_UID_last_read>" + valor_cadena + "</RFID_UID_last_read>";
            }

            XmlNodeList pmdm = xmldoc.GetElementsByTagName("param_MD5");
            num_nodos = pmdm.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                // The stored hash, which may still be null if the file was never readable.
                valor_cadena = ProgramMINOVAN.estados.param_MD5;
                msgXML = msgXML + "<param_MD5>" + valor_cadena + "</param_MD5>";
            }

            XmlNodeList cpclv = xmldoc.GetElementsByTagName("MINOVAN_Version");
            num_nodos = cpclv.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.MINOVAN_Version;
                msgXML = msgXML + "<MINOVAN_Version>" + valor_cadena + "</MINOVAN_Version>";
            }


            XmlNodeList hwv = xmldoc.GetElementsByTagName("Hardware_Version");
            num_nodos = hwv.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.Hardware_Version;
                msgXML = msgXML + "<Hardware_Version>" + valor_cadena + "</Hardware_Version>";
            }


            XmlNodeList ces = xmldoc.GetElementsByTagName("Charge_End_State");
            num_nodos = ces.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.Charge_End_State;
                // Charge_End_State is nested in an ID element, unlike the other states.
                msgXML = msgXML + "<Charge_End_State><ID>" + valor_cadena + "</ID></Charge_End_State>";
            }




            XmlNodeList mom = xmldoc.GetElementsByTagName("MaintenanceOpMode");
            num_nodos = mom.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                // The stored text, which the constructor set to "maintenance_off" if it was null.
                valor_cadena = ProgramMINOVAN.estados.MaintenanceOpMode;
                msgXML = msgXML + "<MaintenanceOpMode>" + valor_cadena + "</MaintenanceOpMode>";
            }

            XmlNodeList aom = xmldoc.GetElementsByTagName("ActiveOpMode");
            num_nodos = aom.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.ActiveOpMode;
                msgXML = msgXML + "<ActiveOpMode>" + valor_cadena + "</ActiveOpMode>";
            }

            XmlNodeList cdm_temp_status_cabinet = xmldoc.GetElementsByTagName("CDM_Temp_Status_Cabinet");
            num_nodos = cdm_temp_status_cabinet.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.CDM_Temp_Status_Cabinet;
                msgXML = msgXML + "<CDM_Temp_Status_Cabinet>" + valor_cadena + "</CDM_Temp_Status_Cabinet>";
            }

            XmlNodeList cdm_temp_value_cabinet = xmldoc.GetElementsByTagName("CDM_Temp_Value_Cabinet");
            num_nodos = cdm_temp_value_cabinet.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.CDM_Temp_Value_Cabinet;
                string unit = ProgramMINOVAN.estados.CDM_Temp_Value_Cabinet_t_unit;
                // Measured states carry their unit as an attribute.
                msgXML = msgXML + "<CDM_Temp_Value_Cabinet t_unit='" + unit + "'>" + valor_cadena + "</CDM_Temp_Value_Cabinet>";
            }


            XmlNodeList cdm_temp_status_converter = xmldoc.GetElementsByTagName("CDM_Temp_Status_Converter");
            num_nodos = cdm_temp_status_converter.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.CDM_Temp_Status_Converter;
                msgXML = msgXML + "<CDM_Temp_Status_Converter>" + valor_cadena + "</CDM_Temp_Status_Converter>";
            }

            XmlNodeList cdm_temp_value_converter = xmldoc.GetElementsByTagName("CDM_Temp_Value_Converter");
            num_nodos = cdm_temp_value_converter.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.CDM_Temp_Value_Converter;
                string unit = ProgramMINOVAN.estados.CDM_Temp_Value_Converter_t_unit;
                // The converter value is the stored maximum of the two readings.
                msgXML = msgXML + "<CDM_Temp_Value_Converter t_unit='" + unit + "'>" + valor_cadena + "</CDM_Temp_Value_Converter>";
            }

            XmlNodeList cdm_Present_Power = xmldoc.GetElementsByTagName("CDM_PresentPower");
            num_nodos = cdm_Present_Power.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.CDM_PresentPower;
                string unit = ProgramMINOVAN.estados.CDM_PresentPower_p_unit;
                msgXML = msgXML + "<CDM_PresentPower p_unit='" + unit + "'>" + valor_cadena + "</CDM_PresentPower>";
            }

            XmlNodeList cdm_totalenergy = xmldoc.GetElementsByTagName("CDM_TotalEnergy");
            num_nodos = cdm_totalenergy.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.CDM_TotalEnergy;
                string unit = ProgramMINOVAN.estados.CDM_TotalEnergy_e_unit;
                msgXML = msgXML + "<CDM_TotalEnergy e_unit='" + unit + "'>" + valor_cadena + "</CDM_TotalEnergy>";
            }
            /*--*/
            XmlNodeList cdm_maxbatteryvoltaje = xmldoc.GetElementsByTagName("CDM_MaxBatteryVoltaje");
            num_nodos = cdm_maxbatteryvoltaje.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.CDM_MaxBatteryVoltaje;
                string unit = ProgramMINOVAN.estados.CDM_MaxBatteryVoltaje_u_unit;
                msgXML = msgXML + "<CDM_MaxBatteryVoltaje u_unit='" + unit + "'>" + valor_cadena + "</CDM_MaxBatteryVoltaje>";
            }

            XmlNodeList cdm_totalbatterycapacity = xmldoc.GetElementsByTagName("CDM_TotalBatteryCapacity");
            num_nodos = cdm_totalbatterycapacity.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.CDM_TotalBatteryCapacity;
                string unit = ProgramMINOVAN.estados.CDM_TotalBatteryCapacity_e_unit;
                msgXML = msgXML + "<CDM_TotalBatteryCapacity e_unit='" + unit + "'>" + valor_cadena + "</CDM_TotalBatteryCapacity>";
            }

            /*--*/
            XmlNodeList cdm_MaxChargingTime = xmldoc.GetElementsByTagName("CDM_MaxChargingTime");
            num_nodos = cdm_MaxChargingTime.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.CDM_MaxChargingTime;
                string unit = ProgramMINOVAN.estados.CDM_MaxChargingTime_time_unit;
                msgXML = msgXML + "<CDM_MaxChargingTime time_unit='" + unit + "'>" + valor_cadena + "</CDM_MaxChargingTime>";
            }

            XmlNodeList cdm_EstimatedChargingTime = xmldoc.GetElementsByTagName("CDM_EstimatedChargingTime");
            num_nodos = cdm_EstimatedChargingTime.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.CDM_EstimatedChargingTime;
                string unit = ProgramMINOVAN.estados.CDM_EstimatedChargingTime_time_unit;
                // Time values carry time_unit from the matching unit field.
                msgXML = msgXML + "<CDM_EstimatedChargingTime time_unit='" + unit + "'>" + valor_cadena + "</CDM_EstimatedChargingTime>";
            }

            XmlNodeList cdm_targetbatteryvoltage = xmldoc.GetElementsByTagName("CDM_TargetBatteryVoltage");
            num_nodos = cdm_targetbatteryvoltage.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.CDM_TargetBatteryVoltage;
                string unit = ProgramMINOVAN.estados.CDM_TargetBatteryVoltage_u_unit;
                msgXML = msgXML + "<CDM_TargetBatteryVoltage u_unit='" + unit + "'>" + valor_cadena + "</CDM_TargetBatteryVoltage>";
            }


            XmlNodeList cdm_requestedcurrent = xmldoc.GetElementsByTagName("CDM_RequestedCurrent");
            num_nodos = cdm_requestedcurrent.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.CDM_RequestedCurrent;
                string unit = ProgramMINOVAN.estados.CDM_RequestedCurrent_i_unit;
                // The current is in mA, as the unit field says.
                msgXML = msgXML + "<CDM_RequestedCurrent i_unit='" + unit + "'>" + valor_cadena + "</CDM_RequestedCurrent>";
            }

            XmlNodeList cdm_remainingbatteryenergy = xmldoc.GetElementsByTagName("CDM_RemainingBatteryEnergy");
            num_nodos = cdm_remainingbatteryenergy.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.CDM_RemainingBatteryEnergy;
                string unit = ProgramMINOVAN.estados.CDM_RemainingBatteryEnergy_e_unit;
                msgXML = msgXML + "<CDM_RemainingBatteryEnergy e_unit='" + unit + "'>" + valor_cadena + "</CDM_RemainingBatteryEnergy>";
            }
            /*--*/
            XmlNodeList cdm_vehiclefaultflag = xmldoc.GetElementsByTagName("CDM_VehicleFaultFlag");
            num_nodos = cdm_vehiclefaultflag.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.CDM_VehicleFaultFlag;
                msgXML = msgXML + "<CDM_VehicleFaultFlag>" + valor_cadena + "</CDM_VehicleFaultFlag>";
            }
            /*--*/
            XmlNodeList cdm_vehiclestateflag = xmldoc.GetElementsByTagName("CDM_VehicleStatusFlag");
            num_nodos = cdm_vehiclestateflag.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.CDM_VehicleStatusFlag;
                msgXML = msgXML + "<CDM_VehicleStatusFlag>" + valor_cadena + "</CDM_VehicleStatusFlag>";
            }


            XmlNodeList cdm_AvailableVoltage = xmldoc.GetElementsByTagName("CDM_AvailableVoltage");
            num_nodos = cdm_AvailableVoltage.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.CDM_AvailableVoltage;
                string unit = ProgramMINOVAN.estados.CDM_AvailableVoltage_u_unit;
                msgXML = msgXML + "<CDM_AvailableVoltage u_unit='" + unit + "'>" + valor_cadena + "</CDM_AvailableVoltage>";
            }

            XmlNodeList cdm_availablecurrent = xmldoc.GetElementsByTagName("CDM_AvailableCurrent");
            num_nodos = cdm_availablecurrent.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.CDM_AvailableCurrent;
                string unit = ProgramMINOVAN.estados.CDM_AvailableCurrent_i_unit;
                msgXML = msgXML + "<CDM_AvailableCurrent i_unit='" + unit + "'>" + valor_cadena + "</CDM_AvailableCurrent>";
            }

            XmlNodeList cdm_presentvoltage = xmldoc.GetElementsByTagName("CDM_PresentVoltage");
            num_nodos = cdm_presentvoltage.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.CDM_PresentVoltage;
                string unit = ProgramMINOVAN.estados.CDM_PresentVoltage_u_unit;
                msgXML = msgXML + "<CDM_PresentVoltage u_unit='" + unit + "'>" + valor_cadena + "</CDM_PresentVoltage>";
            }
            /*--*/
            XmlNodeList cdm_connectorinterlocked = xmldoc.GetElementsByTagName("CDM_Connector_Interlocked");
            num_nodos = cdm_connectorinterlocked.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                // Unlike the other tags, this one calls the getter for a fresh reading, which also
                // repaints label 130 but doesn't store the value.
                valor_cadena = ProgramMINOVAN.estados.Get_CDM_Connector_Interlocked();
                msgXML = msgXML + "<CDM_Connector_Interlocked>" + valor_cadena + "</CDM_Connector_Interlocked>";
            }

            XmlNodeList cdm_remainingchargingtime = xmldoc.GetElementsByTagName("CDM_RemainingChargingTime");
            num_nodos = cdm_remainingchargingtime.Count;
            if (num_nodos == 0)
            {

            }
            else
            {
                valor_cadena = ProgramMINOVAN.estados.CDM_RemainingChargingTime;
                string unit = ProgramMINOVAN.estados.CDM_RemainingChargingTime_time_unit;
                msgXML = msgXML + "<CDM_RemainingChargingTime time_unit='" + unit + "'>" + valor_cadena + "</CDM_RemainingChargingTime>";
            }

            /*ahora aadimoss os ultimos*/
            msgXML = msgXML + "</STATES>" + "</command>";
        }

        /// <summary>
        /// Builds a reply in msgXML with every state in a fixed order, whatever the request
        /// contains; xmldoc isn't read. Sn and Section_State come from their getters, and all
        /// others from the stored fields.
        /// </summary>
        public void Crear_XML_de_todos_STATES_XML(string iden, XmlDocument xmldoc)
        {
            string mensaje = "<?xml version='1.0' encoding='utf-8'?>";
            mensaje += "<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
            DateTime ahora = DateTime.Now;
            string mydate = string.Format("{0:s}", ahora);
            mensaje = mensaje + " id='" + iden + "'";
            mensaje = mensaje + " timestamp='" + mydate + "'><STATES>";

            // Overwrites any earlier reply in msgXML.
            msgXML = mensaje;

            string valor_cadena = "";

            
            valor_cadena = ProgramMINOVAN.estados.Software_Version_A;
            msgXML = msgXML + "<Software_Version_A>" + valor_cadena + "</Software_Version_A>";


            // Reads the registry again and repaints label 16; the result isn't stored in Sn.
            valor_cadena = ProgramMINOVAN.estados.Get_Sn();
            msgXML = msgXML + "<Sn>" + valor_cadena + "</Sn>";


            valor_cadena = ProgramMINOVAN.estados.Status_Partition_A;
            msgXML = msgXML + "<Status_Partition_A>" + valor_cadena + "</Status_Partition_A>";


            // Returns the stored code and repaints labels 14 and 66.
            valor_cadena = ProgramMINOVAN.estados.Get_Section_State();
            msgXML = msgXML + "<Section_State>" + valor_cadena + "</Section_State>";



            valor_cadena = ProgramMINOVAN.estados.GFCI_Fault;
            msgXML = msgXML + "<GFCI_Fault>" + valor_cadena + "</GFCI_Fault>";



            valor_cadena = ProgramMINOVAN.estados.CB_Fault;
            msgXML = msgXML + "<CB_Fault>" + valor_cadena + "</CB_Fault>";



            valor_cadena = ProgramMINOVAN.estados.RFID_UID_last_read;
            msgXML = msgXML + "<RFID_UID_last_read>" + valor_cadena + "</RFID_UID_last_read>";


            valor_cadena = ProgramMINOVAN.estados.param_MD5;
            msgXML = msgXML + "<param_MD5>" + valor_cadena + "</param_MD5>";


            valor_cadena = ProgramMINOVAN.estados.MINOVAN_Version;
            msgXML = msgXML + "<MINOVAN_Version>" + valor_cadena + "</MINOVAN_Version>";



            valor_cadena = ProgramMINOVAN.estados.Hardware_Version;
            msgXML = msgXML + "<Hardware_Version>" + valor_cadena + "</Hardware_Version>";



            valor_cadena = ProgramMINOVAN.estados.Charge_End_State;
            // Nested in ID, matching the filtered reply.
            msgXML = msgXML + "<Charge_End_State><ID>" + valor_cadena + "</ID></Charge_End_State>";


            valor_cadena = ProgramMINOVAN.estados.MaintenanceOpMode;
            msgXML = msgXML + "<MaintenanceOpMode>" + valor_cadena + "</MaintenanceOpMode>";


            valor_cadena = ProgramMINOVAN.estados.ActiveOpMode;
            msgXML = msgXML + "<ActiveOpMode>" + valor_cadena + "</ActiveOpMode>";


            valor_cadena = ProgramMINOVAN.estados.CDM_Temp_Status_Cabinet;
            msgXML = msgXML + "<CDM_Temp_Status_Cabinet>" + valor_cadena + "</CDM_Temp_Status_Cabinet>";


            valor_cadena = ProgramMINOVAN.estados.CDM_Temp_Value_Cabinet;
            // Declared once here and reused for every later unit.
            string unit = ProgramMINOVAN.estados.CDM_Temp_Value_Cabinet_t_unit;
            msgXML = msgXML + "<CDM_Temp_Value_Cabinet t_unit='" + unit + "'>" + valor_cadena + "</CDM_Temp_Value_Cabinet>";


            valor_cadena = ProgramMINOVAN.estados.CDM_Temp_Status_Converter;
            msgXML = msgXML + "<CDM_Temp_Status_Converter>" + valor_cadena + "</CDM_Temp_Status_Converter>";


            valor_cadena = ProgramMINOVAN.estados.CDM_Temp_Value_Converter;
            unit = ProgramMINOVAN.estados.CDM_Temp_Value_Converter_t_unit;
            msgXML = msgXML + "<CDM_Temp_Value_Converter t_unit='" + unit + "'>" + valor_cadena + "</CDM_Temp_Value_Converter>";


            valor_cadena = ProgramMINOVAN.estados.CDM_PresentPower;
            unit = ProgramMINOVAN.estados.CDM_PresentPower_p_unit;
            msgXML = msgXML + "<CDM_PresentPower p_unit='" + unit + "'>" + valor_cadena + "</CDM_PresentPower>";


            valor_cadena = ProgramMINOVAN.estados.CDM_TotalEnergy;
            unit = ProgramMINOVAN.estados.CDM_TotalEnergy_e_unit;
            msgXML = msgXML + "<CDM_TotalEnergy e_unit='" + unit + "'>" + valor_cadena + "</CDM_TotalEnergy>";
            /*--*/
            

            valor_cadena = ProgramMINOVAN.estados.CDM_MaxBatteryVoltaje;
            unit = ProgramMINOVAN.estados.CDM_MaxBatteryVoltaje_u_unit;
            msgXML = msgXML + "<CDM_MaxBatteryVoltaje u_unit='" + unit + "'>" + valor_cadena + "</CDM_MaxBatteryVoltaje>";
            

            valor_cadena = ProgramMINOVAN.estados.CDM_TotalBatteryCapacity;
            unit = ProgramMINOVAN.estados.CDM_TotalBatteryCapacity_e_unit;
            msgXML = msgXML + "<CDM_TotalBatteryCapacity e_unit='" + unit + "'>" + valor_cadena + "</CDM_TotalBatteryCapacity>";
            

            /*--*/
            
            valor_cadena = ProgramMINOVAN.estados.CDM_MaxChargingTime;
            unit = ProgramMINOVAN.estados.CDM_MaxChargingTime_time_unit;
            msgXML = msgXML + "<CDM_MaxChargingTime time_unit='" + unit + "'>" + valor_cadena + "</CDM_MaxChargingTime>";
            

            valor_cadena = ProgramMINOVAN.estados.CDM_EstimatedChargingTime;
            unit = ProgramMINOVAN.estados.CDM_EstimatedChargingTime_time_unit;
            msgXML = msgXML + "<CDM_EstimatedChargingTime time_unit='" + unit + "'>" + valor_cadena + "</CDM_EstimatedChargingTime>";
            

            valor_cadena = ProgramMINOVAN.estados.CDM_TargetBatteryVoltage;
            unit = ProgramMINOVAN.estados.CDM_TargetBatteryVoltage_u_unit;
            msgXML = msgXML + "<CDM_TargetBatteryVoltage u_unit='" + unit + "'>" + valor_cadena + "</CDM_TargetBatteryVoltage>";
            

            valor_cadena = ProgramMINOVAN.estados.CDM_RequestedCurrent;
            unit = ProgramMINOVAN.estados.CDM_RequestedCurrent_i_unit;
            msgXML = msgXML + "<CDM_RequestedCurrent i_unit='" + unit + "'>" + valor_cadena + "</CDM_RequestedCurrent>";
            

            valor_cadena = ProgramMINOVAN.estados.CDM_RemainingBatteryEnergy;
            unit = ProgramMINOVAN.estados.CDM_RemainingBatteryEnergy_e_unit;
            msgXML = msgXML + "<CDM_RemainingBatteryEnergy e_unit='" + unit + "'>" + valor_cadena + "</CDM_RemainingBatteryEnergy>";
            /*--*/

            valor_cadena = ProgramMINOVAN.estados.CDM_VehicleFaultFlag;
            msgXML = msgXML + "<CDM_VehicleFaultFlag>" + valor_cadena + "</CDM_VehicleFaultFlag>";
            /*--*/
            
            valor_cadena = ProgramMINOVAN.estados.CDM_VehicleStatusFlag;
            msgXML = msgXML + "<CDM_VehicleStatusFlag>" + valor_cadena + "</CDM_VehicleStatusFlag>";


            valor_cadena = ProgramMINOVAN.estados.CDM_AvailableVoltage;
            unit = ProgramMINOVAN.estados.CDM_AvailableVoltage_u_unit;
            msgXML = msgXML + "<CDM_AvailableVoltage u_unit='" + unit + "'>" + valor_cadena + "</CDM_AvailableVoltage>";
            

            valor_cadena = ProgramMINOVAN.estados.CDM_AvailableCurrent;
            unit = ProgramMINOVAN.estados.CDM_AvailableCurrent_i_unit;
            msgXML = msgXML + "<CDM_AvailableCurrent i_unit='" + unit + "'>" + valor_cadena + "</CDM_AvailableCurrent>";
            

            valor_cadena = ProgramMINOVAN.estados.CDM_PresentVoltage;
            unit = ProgramMINOVAN.estados.CDM_PresentVoltage_u_unit;
            msgXML = msgXML + "<CDM_PresentVoltage u_unit='" + unit + "'>" + valor_cadena + "</CDM_PresentVoltage>";
            

            valor_cadena = ProgramMINOVAN.estados.CDM_PresentCurrent;
            unit = ProgramMINOVAN.estados.CDM_PresentCurrent_i_unit;
            // The present current appears in this full reply with its i_unit attribute.
            msgXML = msgXML + "<CDM_PresentCurrent i_unit='" + unit + "'>" + valor_cadena + "</CDM_PresentCurrent>";
            /*--*/
            

            valor_cadena = ProgramMINOVAN.estados.CDM_Connector_Interlocked;
            msgXML = msgXML + "<CDM_Connector_Interlocked>" + valor_cadena + "</CDM_Connector_Interlocked>";
            

            valor_cadena = ProgramMINOVAN.estados.CDM_RemainingChargingTime;
            unit = ProgramMINOVAN.estados.CDM_RemainingChargingTime_time_unit;
            // The last state element before the closing STATES and command tags.
            msgXML = msgXML + "<CDM_RemainingChargingTime time_unit='" + unit + "'>" + valor_cadena + "</CDM_RemainingChargingTime>";
            
            /*ahora aadimoss os ultimos*/
            msgXML = msgXML + "</STATES>" + "</command>";
        }
    }
}
