/*
 * Builds the XML command that reports the start of a charge section and sends it to the server.
 * The constructor takes the session id and identifier from ProgramMINOVAN.sesion_de_carga_iniciada
 * and reads the power board's energy counter once. One of the two Crear methods then fills msgXML,
 * records the command as the last one sent, and saves a parsed copy to disk. Enviar_msg_XML_2
 * sends msgXML over the given TcpClient as UTF-8 bytes followed by a single zero byte, and resets
 * the shared keep-alive counter.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Net.Sockets;

namespace WCE_CHAdeMO
{
    /// <summary>
    /// Builds the CHARGE_SECTION_START command for the session held in
    /// ProgramMINOVAN.sesion_de_carga_iniciada and sends it to the server as one zero-terminated
    /// frame.
    /// </summary>
    public class CHARGE_SECTION_START
    {

        public string id;
        public string Session_Id;
        public string Meter_Abs;
        public string e_unit;
        public string msgXML;
        public string Tstamp;

        public CHARGE_SECTION_START()
        {
            id = ProgramMINOVAN.sesion_de_carga_iniciada.id;
            Session_Id = ProgramMINOVAN.sesion_de_carga_iniciada.Session_ID;
            // The meter is read only here, so every later Crear call reuses this reading unless
            // Obtener_Meter_Abs is called again.
            Obtener_Meter_Abs();
        }

        public void Obtener_Meter_Abs()
        {
            // Dividing watt-seconds by 3600 gives watt-hours, and any fraction is dropped. For
            // example, Eo = 7,200,000 gives "2000".
            Meter_Abs = Convert.ToString((long)(CCS_CANmsg.H004_fromCCS.Eo / 3600));   // contador de la placa de potencia (Eo, en Ws), en Wh
            e_unit = "Wh";
        }

        //metodo para crear XML con 3,4ebox 
        public void Crear_XML_de_Charge_Section_Start_OBJ()
        {
            string encoding = "<?xml version='1.0' encoding='utf-8'?>";

            string encoding2 = "<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";

            DateTime myDateTime = DateTime.Now;
            // The "s" format gives local time as yyyy-MM-ddTHH:mm:ss, with no zone offset.
            string sqlFormattedDate = myDateTime.ToString("s");
           
            // The timestamp is kept in Tstamp so the same value can be reused after the message is
            // built.
            Tstamp = sqlFormattedDate;
            string timestamp = " timestamp='" + sqlFormattedDate + "'";
            
            string idd = " id='" + id + "'>";
            string conteingut1 = "<CLIENT_COMMAND> <CHARGE_SECTION_START> <Session_ID>" + Session_Id + "</Session_ID>";

            string conteingut2 = "<Meter_Abs e_unit='" + e_unit + "'>" + Meter_Abs + "</Meter_Abs>";
            string conteingut3 = "</CHARGE_SECTION_START></CLIENT_COMMAND></command>";
            // msgXML is set whatever the parse below does, so a string that fails to parse is
            // still what Enviar_msg_XML_2 sends.
            msgXML = encoding + encoding2 + timestamp + idd + conteingut1 + conteingut2 + conteingut3;
            ProgramMINOVAN.ultimo_comando_enviado = "CHARGE_SECTION_START";
            Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);
            //  comprueba valida XML
            try
            {
                XmlDocument xDoc = new XmlDocument();
                // A parse failure jumps to the empty catch and skips Save. Only the saved copy
                // depends on the XML being well formed.
                xDoc.LoadXml(msgXML);
                xDoc.Save("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\Datos_Enviados_Servidor.xml");
            }
            catch { }


        }

        public void Crear_XML_de_Charge_Section_Start_OBJ_1_FASE()
        {
            string encoding = "<?xml version='1.0' encoding='utf-8'?>";

            string encoding2 = "<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";

            DateTime myDateTime = DateTime.Now;
            string sqlFormattedDate = myDateTime.ToString("s");

            Tstamp = sqlFormattedDate;
            string timestamp = " timestamp='" + sqlFormattedDate + "'";
            
            string idd = " id='" + id + "'>";
            string conteingut1 = "<CLIENT_COMMAND> <CHARGE_SECTION_START> <Session_ID>" + Session_Id + "</Session_ID>";

            string conteingut2 = "<Meter_Abs e_unit='" + e_unit + "'>" + Meter_Abs + "</Meter_Abs>";

            // This variant also repeats the attribute's timestamp as a child element, in the same
            // format.
            string conteingut22 = "<timestamp>" + Tstamp + "</timestamp>";
            string conteingut3 = "</CHARGE_SECTION_START></CLIENT_COMMAND></command>";

            msgXML = encoding + encoding2 + timestamp + idd + conteingut1 + conteingut2 + conteingut22 + conteingut3;
            ProgramMINOVAN.ultimo_comando_enviado = "CHARGE_SECTION_START";
            Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);
            //  comprueba valida XML
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.LoadXml(msgXML);
                xDoc.Save("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\Datos_Enviados_Servidor.xml");
            }
            catch { }

        }

        // envia mensaje -
        //extrae longitud de la cadena o mensaje para enviar correctamente
        // termina con un byte 0
        public void Enviar_msg_XML_2(TcpClient ClienteTCP)
        {
            try
            {
                NetworkStream ns = ClienteTCP.GetStream();

                BinaryWriter bw = new BinaryWriter(ns);

                byte[] streamArray = null;

                // When the stream can't be written, nothing is sent and the keep-alive counter is
                // left running.
                if (ns.CanWrite)
                {

                    // Any sent frame counts as traffic, so the keep-alive loop starts counting
                    // from zero again.
                    ProgramMINOVAN.KeepAliveTimer = 0;//reinicio contador Keep alive
                    //monto mensaje para enviar Pc-s
                    System.Text.UTF8Encoding encoder = new System.Text.UTF8Encoding();

                    streamArray = encoder.GetBytes(msgXML); //"buffer"          // mensaje que enviamos
                    // This is the byte count, not the character count, so non-ASCII characters add
                    // more than one each.
                    int dad = streamArray.Length;


                    //informa telcada inferior
                    string salida = System.Convert.ToString(dad);
                    Form1.f2.TextoLabelInfo4(salida);


                    // One extra byte holds the terminator. For example, a 250-byte message becomes
                    // a 251-byte frame with data[250] = 0.
                    byte[] data = new byte[dad + 1];
                    Array.Copy(streamArray, data, dad);
                    data[dad] = 0x00;

                    // The writer is not disposed, so the underlying network stream stays open for
                    // later sends.
                    bw.Write(data);
                    bw.Flush();

                }
            }
            catch
            {
            }
        }
    }

}
