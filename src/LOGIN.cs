using System;
using System.Text;

using System.Xml;
using System.Net.Sockets;
using System.IO;
using System.Security.Cryptography;


namespace WCE_CHAdeMO
{
    public class LOGIN
    {
        public string id;
        public string Sn;
        public string MINOVAN_Version;
        public string Hardware_Version;
        public string Name;
        public string Software_Version_A;
        public string Software_Version_B;
        public string param_MD5;
        public string CP_PWD;
        public string result;
        public string msgXML;

        /// <summary>
        /// Constructor de LOGIN
        /// </summary>
        public LOGIN()
        {
            // Filling requires Parametros.xml to exist; getMD5_de_File throws if it cannot be
            // opened, so construction fails with it.
            Rellenar_Datos_de_OBJ_LOGIN();
        }
        /// <summary>
        /// Rellenar_Datos_de_OBJ_LOGIN
        /// tomar datos de ProgramMINOVAN para rellenar los datos de LOGIN
        /// </summary>
        public void Rellenar_Datos_de_OBJ_LOGIN()
        {
            Sn = ProgramMINOVAN.estados.Get_Sn();
            id = Convert.ToString(ProgramMINOVAN.dame_id());
            MINOVAN_Version = ProgramMINOVAN.estados.Get_MINOVAN_Version();
            Hardware_Version = ProgramMINOVAN.estados.Get_Hardware_Version();
            //Name
            Name = ProgramMINOVAN.Parameters.Name_current;
            Software_Version_A = ProgramMINOVAN.estados.Get_Software_Version_A();
            // Both version fields are filled from Get_Software_Version_A.
            Software_Version_B = ProgramMINOVAN.estados.Get_Software_Version_A();
            //CP_PWD
            CP_PWD = ProgramMINOVAN.Parameters.CP_PWD_current;
            //param_MD5
            string Parametros_File_name = "\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\Parametros.xml";
            this.param_MD5 = getMD5_de_File(Parametros_File_name);
        }
        /// <summary>
        /// Devuelve la suma MD5 del contenido de un fichero.
        /// </summary>
        /// <param name="fileName">El fichero del cual se desea conocer su cheksum.</param>
        public string getMD5_de_File(string fileName)
        {
            // The stream is closed only on success; an exception from ComputeHash leaves it open.
            FileStream file = new FileStream(fileName, FileMode.Open);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] retVal = md5.ComputeHash(file);
            file.Close();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < retVal.Length; i++)
            {
                // Lowercase hex, two digits per byte, so an MD5 always gives a 32-character
                // string.
                sb.Append(retVal[i].ToString("x2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Crear_XML_de_Login_OBJ
        /// Utilizando la información contenida en OBJ LOGIN
        /// crea el fichero XML con el mensaje
        /// guarda el fichero XML en la memoria
        /// </summary>
        public void Crear_XML_de_Login_OBJ()
        {
            // A
            string cabecera_de_doc = "<?xml version='1.0' encoding='utf-8'?>";
            string cabecera_de_comando = "<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
            DateTime fecha = DateTime.Now;
            // The "s" format yields a sortable local time with no time-zone offset.
            String dateTimePattern = String.Format("{0:s}", fecha);
            string id_text = " id='" + this.id + "'";
            string timestamp = " timestamp='" + dateTimePattern + "'>";
            // B
            string cuerpo_de_comando_l1 = "<CLIENT_COMMAND><LOGIN><Sn>" + SET_TIME.EscaparAtributoXML(Sn) + "</Sn><MINOVAN_Version>" + SET_TIME.EscaparAtributoXML(MINOVAN_Version) + "</MINOVAN_Version>";
            string cuerpo_de_comando_l2 = "<Hardware_Version>" + SET_TIME.EscaparAtributoXML(Hardware_Version) + "</Hardware_Version><Name>" + SET_TIME.EscaparAtributoXML(Name) + "</Name>";
            string cuerpo_de_comando_l3 = "<Software_Version_A>" + SET_TIME.EscaparAtributoXML(Software_Version_A) + "</Software_Version_A>" + "<Software_Version_B>" + SET_TIME.EscaparAtributoXML(Software_Version_B) + "</Software_Version_B>";
            string cuerpo_de_comando_l4 = "<param_MD5>" + SET_TIME.EscaparAtributoXML(param_MD5) + "</param_MD5>" + "<CP_PWD>" + SET_TIME.EscaparAtributoXML(CP_PWD) + "</CP_PWD>";
            string cola = "</LOGIN></CLIENT_COMMAND></command>";
            // C crear la cadena que contiene el XML
            msgXML =  cabecera_de_doc + cabecera_de_comando + id_text + timestamp + cuerpo_de_comando_l1 + cuerpo_de_comando_l2 + cuerpo_de_comando_l3 + cuerpo_de_comando_l4 + cola;
            //  guardar el comando en la variable ultimo_comando_enviado
            ProgramMINOVAN.ultimo_comando_enviado = "LOGIN";
            // D guardar en un fichero XML Datos_Enviados_Servidor.xml
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(msgXML);
                xmlDoc.Save("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\Datos_Enviados_Servidor.xml");
            }
            catch
            {
            }
        }
        public void Enviar_msg_XML_2(TcpClient ClienteTCP)
        {
            try
            {
                NetworkStream serverStream = ClienteTCP.GetStream();
                BinaryWriter bw = new BinaryWriter(serverStream);
                byte[] outStream = null;
                if (serverStream.CanWrite)
                {
                    // Resetting KeepAliveTimer marks that traffic is going to the server.
                    ProgramMINOVAN.KeepAliveTimer = 0;
                    System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
                    outStream = encoding.GetBytes(this.msgXML);
                    int filelen = outStream.Length;
                    string StrNEwLength = Convert.ToString(filelen);
                    // en texto del servidor
                    Form1.f2.TextoLabelInfo4(StrNEwLength);
                    // The message is sent as UTF-8 followed by a single zero byte that terminates
                    // it on the wire; the byte count shown excludes that terminator.
                    byte[] outStreamEnd = new byte[filelen + 1];
                    Array.Copy(outStream, outStreamEnd, filelen);
                    outStreamEnd[filelen] = 0;
                    bw.Write(outStreamEnd);
                    bw.Flush();
                }
            }
            catch
            {
                // No hacemos nada.
            }
        }

        /// <summary>
        /// Crear_Login_OBJ_de_XML
        /// A partir de un fichero XML de mensaje de aceptación del login
        /// de la carga de recarga
        /// extrae la información y la rellena en la clase LOGIN
        /// </summary>
        public void Crear_Login_OBJ_de_XML()
        {
            XmlDocument xmlDoc = new XmlDocument();
            string Recibidos_path = "\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\Datos_Recibidos_cliente.xml";
            xmlDoc.Load(Recibidos_path);
            // ------------------ Desde el servidor al cliente
            //   <?xml version='1.0' encoding='utf-8'?>
            //  <command id="" xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" 
            //  xmlns:xsd="http://www.w3.org/2001/XMLSchema" timestamp="2012-04-16T12:28:40.156+02:00">
            //	  <commandAck id="...">
            //      <result>Accepted</result>
            // ( <error></error>  )
            //	  </commandAck>
            // </command>

            XmlNodeList nodeList = xmlDoc.GetElementsByTagName("commandAck");
            // Takes the id attribute of the first commandAck by name; an
            // acknowledgement without commandAck, its id or result throws here.
            XmlAttributeCollection attrb = (nodeList[0]).Attributes;
            this.id = attrb["id"].Value;
            XmlNodeList result_list = xmlDoc.GetElementsByTagName("result");
            this.result = result_list[0].InnerText;
         
            // msgXML is replaced by the acknowledged id and result, so the outgoing XML is no
            // longer available afterwards.
            this.msgXML = id + "\n" + result;
        }

    }// Clase LOGIN
}
