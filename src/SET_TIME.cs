/*
 * Handles a SET_TIME command from the server. The parse method takes the command id, timestamp and
 * new time from the XML, and Cambiar_hora_de_Sistema writes that time to the device clock through
 * SetLocalTime in coredll.dll. One of the two response methods then builds a commandAck carrying
 * the same id into msgXML, which Enviar_msg_XML_2 sends over the TCP connection. Parsing must
 * precede a response, and a response must precede sending.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace WCE_CHAdeMO
{
    class SET_TIME
    {
        public string ts;
        public string id;
        public DateTime Time;
        public string msgXML;


         /// <summary>
         /// Field order and ushort widths follow the Win32 SYSTEMTIME layout, because the struct is
         /// passed by reference to the native call.
         /// </summary>
         public struct SYSTEMTIME
  {
      public ushort wYear; 
      public ushort wMonth; 
      public ushort wDayOfWeek; 
      public ushort wDay; 
      public ushort wHour; 
      public ushort wMinute; 
      public ushort wSecond; 
      public ushort wMilliseconds; 
  }

[DllImport("coredll.dll", EntryPoint = "SetLocalTime", SetLastError = true)]
 public static extern bool WinCESetLocalTime(ref SYSTEMTIME st);



       public void Cambiar_hora_de_Sistema() {
         

        // wDayOfWeek and wMilliseconds stay at zero and the other six fields are copied from Time,
        // so a time of 14:05:30 gives wHour 14, wMinute 5 and wSecond 30.
        SYSTEMTIME time = new SYSTEMTIME();
        time.wHour = (ushort) Time.Hour;
        time.wMinute = (ushort)Time.Minute;
        time.wSecond = (ushort)Time.Second;
        time.wDay = (ushort)Time.Day;
        time.wMonth = (ushort)Time.Month;
        time.wYear = (ushort)Time.Year;

        WinCESetLocalTime(ref time); 
                     
}
        

        public void Crear_Set_Time_OBJ_de_XML(XmlDocument f) { 


            // As in the other command parsers, the third and fourth attributes of the first
            // command element are taken as id and ts purely by position.
            XmlNodeList nodeLists = f.GetElementsByTagName("command");
            XmlAttributeCollection Attribute = nodeLists[0].Attributes; 
            id = Attribute[2].Value;
            ts = Attribute[3].Value;
            
            XmlNodeList Time_a_cambiar = f.GetElementsByTagName("Time");
            String Time_en_str = Time_a_cambiar[0].InnerText;
            // Convert.ToDateTime parses with the current culture and throws FormatException on
            // unreadable text, leaving Time unchanged.
            Time = Convert.ToDateTime(Time_en_str);
        }

        public void XML_Respuesta_OK_SET_TIME()
        {
            string xmlDec = "<?xml version='1.0' encoding='utf-8'?>";
            string xmlnscommand = "<commandAck xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
            // The id is escaped because it sits between single quotes; a null id yields id=''
            // since concatenation treats null as empty.
            string id_comando = " id='" + EscaparAtributoXML(id) + "'>";
            string xmlResult = "<result>OK</result></commandAck>";
            msgXML = xmlDec + xmlnscommand + id_comando + xmlResult;

            ProgramMINOVAN.ultimo_comando_enviado = "OK al SET_TIME";
            Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);

            // The ack is also parsed and saved to a fixed file, replacing the previous one; any
            // load or save failure is ignored, so msgXML stays ready to send.
            try
            {
                XmlDocument d = new XmlDocument();
                d.LoadXml(msgXML);
                d.Save(@"\FFSDISK\Program Files\WCE_CHAdeMO\almacenxml\Datos_Enviados_Servidor.xml");
            }
            catch
            {
                
            }



        }

        public void XML_Respuesta_notOK_SET_TIME()
        {
            string xmlDec = "<?xml version='1.0' encoding='utf-8'?>";
            string xmlnscommand = "<commandAck xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
            string id_comando = " id='" + EscaparAtributoXML(id) + "'>";
            string xmlResult = "<result>notOK</result></commandAck>";
            msgXML = xmlDec + xmlnscommand + id_comando + xmlResult;

            ProgramMINOVAN.ultimo_comando_enviado = "notOK al SET_TIME";
            Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);

            try
            {
                XmlDocument d = new XmlDocument();
                d.LoadXml(msgXML);
                d.Save(@"\FFSDISK\Program Files\WCE_CHAdeMO\almacenxml\Datos_Enviados_Servidor.xml");
            }
            catch
            {}
        }

        internal static string EscaparAtributoXML(string valor)
        {
            if (valor == null) return valor;
            // Ampersands are replaced first so entities produced by later replacements are not
            // escaped again: a<b becomes a&lt;b, not a&amp;lt;b.
            return valor.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;");
        }

        public void Enviar_msg_XML_2(TcpClient ClienteTCP)
        {
            // Exceptions from getting the stream or writing are caught and discarded, so the
            // method returns normally whether or not the frame went out.
            try
            {
                NetworkStream myNetwordStream = ClienteTCP.GetStream();
                int eol = 0x00;         // End Of Line-> el fin de mensaje que entiende el servidor
                BinaryWriter writer = new BinaryWriter(myNetwordStream);
                Byte[] Comando_XML = null;

                if (myNetwordStream.CanWrite)
                {


                    ProgramMINOVAN.KeepAliveTimer = 0; // Cada vez que envio un comando TCP/IP por ser el cliente reinicio el timer Keep Alive

                     UTF8Encoding myUTF8 = new UTF8Encoding();    //para pasar el string en byte[] e introducirlo en el buffer de salida
                     Comando_XML = myUTF8.GetBytes(msgXML);
                    int largo_Cmd = Comando_XML.Length;

                    string largo_Cmd_string = Convert.ToString(largo_Cmd);
                    // The length shown on Form1.f2 is the UTF-8 byte count of msgXML, without the
                    // terminator.
                    Form1.f2.TextoLabelInfo4(largo_Cmd_string);
                    
                    // The frame is the UTF-8 bytes followed by one 0x00 byte, so a 120-byte
                    // message becomes a 121-byte buffer whose index 120 holds 0.
                    Byte[] SendingBuffer = new byte[largo_Cmd + 1];
                    Array.Copy(Comando_XML, SendingBuffer, largo_Cmd);

                    SendingBuffer[largo_Cmd] = (byte)eol;   // termina en el caracter ASCII 0 la trama que envio el poste el byte del EOL es el 0x00
                    writer.Write(SendingBuffer);
                    writer.Flush();

                }

            }
            catch
                { 
                }
        }
           

    }
}
