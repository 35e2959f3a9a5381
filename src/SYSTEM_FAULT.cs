/*
 * Reports a system fault to the server. The constructor takes a snapshot of the current state: a
 * new id, the session id, the charge end state code and its name, and total energy from
 * ProgramMINOVAN.estados, plus constant meter and message values. One of two builders then
 * composes msgXML and logs it: either the end state alone, or the end state with session, meter,
 * message and energy elements for use while charging goes on. Enviar_msg_XML_2 sends the message
 * with a trailing zero byte.
 */
using System;
using System.Text;
using System.Xml;
using System.Net.Sockets;
using WCE_CHAdeMO;
using System.IO;


namespace WCE_CHAdeMO
{
    public class SYSTEM_FAULT
    {
        /// <summary>
        /// Drawn once in the constructor, so every message built from one instance carries the same
        /// id.
        /// </summary>
        public string id;
        public string Session_Id;
        public string Meter_Abs;
        public string Meter_current_Sesion;
        public string e_unit;
        public string Charge_End_State_ID;
        public string parameter_No;
        public string parameter_Value;
        public string Charge_End_State_Text;
        public string Message_ID;
        public string Message_parameter_No;
        public string Message_parameter_Value;
        public string Message_Text;
        public string CDM_TotalEnergy;
        public string CDM_TotalEnergy_e_unit;

        public string msgXML;

        /// <summary>
        /// The data is taken at construction; later state changes are seen only if
        /// Rellenar_Datos_de_OBJ_SYSTEM_FAULT is called again.
        /// </summary>
        public SYSTEM_FAULT()
        {
            Rellenar_Datos_de_OBJ_SYSTEM_FAULT();
        }

        public void Rellenar_Datos_de_OBJ_SYSTEM_FAULT()
        {
            // Estos datos se obtienen directamente de variables de los objetos que usamos de las clases del programa
            id = Convert.ToString(ProgramMINOVAN.dame_id());
            // Reads from the shared session object, so construction throws if that object is null.
            Session_Id = ProgramMINOVAN.sesion_de_carga_iniciada.Session_ID;

            Meter_Abs = "100";
            Meter_current_Sesion = "200";
            e_unit = "Wh";

            Charge_End_State_ID = ProgramMINOVAN.estados.Charge_End_State;
            // The name is derived from the code right away, e.g. 002006 gives PowerFault.
            Charge_End_State_Text = Calcula_Texto_de_ID_de_Charge_End_State(Charge_End_State_ID);            

            parameter_No = "valor de No";
            parameter_Value = "valor de Value";

            Message_ID = "0";
            Message_Text = "Nothing to say";
            Message_parameter_No = "mensaje No";
            Message_parameter_Value = "mensaje Value";

            CDM_TotalEnergy = ProgramMINOVAN.estados.CDM_TotalEnergy;
            CDM_TotalEnergy_e_unit = ProgramMINOVAN.estados.CDM_TotalEnergy_e_unit;

        }

        /// <summary>
        /// Maps a six-digit end-state code to its name. Any other value, null included, falls to
        /// default and returns an empty string, leaving the Text element empty.
        /// </summary>
        public string Calcula_Texto_de_ID_de_Charge_End_State(string valor)
        {
            string res = "";
            switch (valor)
            {
                case ("002001"):
                    res = "normalEnd";
                    break;
                case ("002002"):
                    res = "ocCommand";
                    break;
                case ("002003"):
                    res = "MaxCurrentExceeded";
                    break;
                case ("002004"):
                    res = "PresetEnergyObtained";
                    break;
                case ("002005"):
                    res = "MaxTimeExceeded";
                    break;
                case ("002006"):
                    res = "PowerFault";
                    break;
                case ("002007"):
                    res = "powerDown";
                    break;
                case ("002008"):
                    res = "timeOut";
                    break;
                case ("002021"):
                    res = "ByVehicleOK";
                    break;
                case ("002022"):
                    res = "ByVehicleFault";
                    break;
                case ("002023"):
                    res = "ByChargerOK";
                    break;
                case ("002024"):
                    res = "ByChargerFault";
                    break;
                default:
                    break;
            }
            return res;
        }


        /// <summary>
        /// Short form: the header has timestamp before id, and SYSTEM_FAULT holds only
        /// Charge_End_State.
        /// </summary>
        public void Crear_XML_de_System_Fault_OBJ()
        {

            // *************  CABECERA 1
            string cabecera_txt_1 = "<?xml version='1.0' encoding='utf-8'?>";
            string cabecera_txt_2 = "<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
            DateTime fecha  = System.DateTime.Now;
            string fe_txt = String.Format("{0:s}", fecha);
            string cabecera_txt_3 = " timestamp='" + fe_txt + "'";
            // Uses the id stored by the constructor rather than drawing a new one.
            string cabecera_txt_4 = " id='" + id + "'>";
            // ************* FIN DE CABECERA 1


            string parte_uno = "<CLIENT_COMMAND><SYSTEM_FAULT>";

            string Charge_End_State = "<Charge_End_State><ID>" + Charge_End_State_ID + "</ID><Text>" + Charge_End_State_Text + "</Text></Charge_End_State>";

            string parte_dos = "</SYSTEM_FAULT></CLIENT_COMMAND></command>";


            msgXML = cabecera_txt_1 + cabecera_txt_2 + cabecera_txt_3 + cabecera_txt_4
                    + parte_uno + Charge_End_State + parte_dos;
            

            // Records and shows the message name before logging, so label 9 updates even if
            // logging fails.
            ProgramMINOVAN.ultimo_comando_enviado = "SYSTEM_FAULT";
            Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);

            try
            {
                //***   LO DEL XML EN DOCUMENTO LOG   (al guardarlo borra los nuevos espacios)  *************************
                XmlDocument xmlDoc = new XmlDocument();

                xmlDoc.LoadXml(msgXML);
                xmlDoc.Save("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\Datos_Enviados_Servidor.xml");   // debería poder guardarlo en el WinCE bien
                //***   LO DEL XML EN DOCUMENTO LOG   (al guardarlo borra los nuevos espacios)  *************************
            }
            catch
            {

            }
        }



        //xml mandando los datos de medida de energia y currents de sesión actual mientras dure el fault y continue cargando
        public void Crear_XML_de_System_Fault_OBJ_Mientras_Esta_Cargando()
        {

            // *************  CABECERA 1
            string cabecera_txt_1 = "<?xml version='1.0' encoding='utf-8'?>";
            // Long form for faults during charging: the same header as the short form, with more
            // elements inside SYSTEM_FAULT.
            string cabecera_txt_2 = "<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
            DateTime fecha = System.DateTime.Now;
            string fe_txt = String.Format("{0:s}", fecha);
            string cabecera_txt_3 = " timestamp='" + fe_txt + "'";
            string cabecera_txt_4 = " id='" + id + "'>";
            // ************* FIN DE CABECERA 1


            string parte_uno = "<CLIENT_COMMAND><SYSTEM_FAULT>";

            string Charge_End_State = "<Charge_End_State><ID>" + Charge_End_State_ID + "</ID><Text>" + Charge_End_State_Text + "</Text></Charge_End_State>";

            // Element order is Charge_End_State, Session_ID, Meter_Abs, Meter_current_Session,
            // Message, then CDM_TotalEnergy.
            string Session_ID = "<Session_ID>" + Session_Id + "</Session_ID>";

            // Both meter elements take their unit attribute from the same e_unit field, Wh.
            string Meter_Absolute = "<Meter_Abs e_unit='" + e_unit + "'>" + Meter_Abs + "</Meter_Abs>";

            string Meter_current_Session = "<Meter_current_Session e_unit='" + e_unit + "'>" + Meter_current_Sesion + "</Meter_current_Session>";

            string Message = "<Message><ID>" + Message_ID + "</ID><Text>" + Message_Text + "</Text></Message>";

            // Energy value and its unit come straight from ProgramMINOVAN.estados as captured by
            // the constructor.
            string CDM_TotalEnergy_part = "<CDM_TotalEnergy e_unit='" + CDM_TotalEnergy_e_unit + "'>" + CDM_TotalEnergy + "</CDM_TotalEnergy>";


            string parte_dos = "</SYSTEM_FAULT></CLIENT_COMMAND></command>";


            // Parts are joined in the fixed order above; the result must still parse for the log
            // copy to be saved.
            msgXML = cabecera_txt_1 + cabecera_txt_2 + cabecera_txt_3 + cabecera_txt_4
                    + parte_uno + Charge_End_State + Session_ID + Meter_Absolute + Meter_current_Session + Message + CDM_TotalEnergy_part + parte_dos;


            ProgramMINOVAN.ultimo_comando_enviado = "SYSTEM_FAULT";
            Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);


            try
            {
                //***   LO DEL XML EN DOCUMENTO LOG   (al guardarlo borra los nuevos espacios)  *************************
                XmlDocument xmlDoc = new XmlDocument();

                xmlDoc.LoadXml(msgXML);
                xmlDoc.Save("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\Datos_Enviados_Servidor.xml");   // debería poder guardarlo en el WinCE bien
                //***   LO DEL XML EN DOCUMENTO LOG   (al guardarlo borra los nuevos espacios)  *************************
            }
            catch
            {

            }
        }

        /// <summary>
        /// Unlike the other senders, this one also sets label 5, the received byte count, to "0"
        /// before sending.
        /// </summary>
        public void Enviar_msg_XML_2(TcpClient ClienteTCP)
        {
            try
            {
                // VERSION WINCE

                NetworkStream clientStream = ClienteTCP.GetStream();

                BinaryWriter bwriter = new BinaryWriter(clientStream);

                byte[] buffer = null;

                if (clientStream.CanWrite)
                {
                    ////---  PARA LA HORA DE ENVIAR EL ULTIMO MENSAJE DEL KEEPALIVE

                    ProgramMINOVAN.KeepAliveTimer = 0;
                    Form1.f2.TextoLabelInfo5("0");
                    ////---- PARA ARREGLAR EL BUG DE LOS CARACTERES ACENTUADOS!!!! 

                    UTF8Encoding utf8 = new System.Text.UTF8Encoding();
                    
                    // The UTF-8 byte length is shown on label 4, so accented text counts more than
                    // one per character.
                    buffer = utf8.GetBytes(msgXML);   // buffer ok
                    int tam = buffer.Length;
                    string tam_msgXML = Convert.ToString(tam);
                    Form1.f2.TextoLabelInfo4(tam_msgXML);

                    // One extra slot holds the zero terminator: a 300-byte message becomes a
                    // 301-byte frame.
                    Byte[] buffer_plusZERO = new Byte[tam + 1];
                    System.Array.Copy(buffer, buffer_plusZERO, tam);
                    buffer_plusZERO[tam] = 0;

                    bwriter.Write(buffer_plusZERO);


                    // Flush pushes the frame onto the socket; any exception from the write or the
                    // flush is swallowed.
                    bwriter.Flush();




                }

            }
            catch
            {
            }
        }

    }
}
