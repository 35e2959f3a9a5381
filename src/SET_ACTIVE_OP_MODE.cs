/*
 * Handles a command that changes the charger's active operating mode. It pulls the timestamp, id
 * and op_mode out of the received XML, writes op_mode into the shared ProgramMINOVAN.estados,
 * builds an OK or notOK commandAck carrying the same id, and sends that ack over the caller's
 * TcpClient. The reply builders fill msgXML, and Enviar_msg_XML_2 reads it, so one of them must
 * run before sending. Each ack is also saved to disk, replacing the previous copy.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Net.Sockets;

namespace WCE_CHAdeMO
{
    class SET_ACTIVE_OP_MODE
    {
        public string id;
        public string ts;
        public string op_mode;
        public string msgXML;

        public SET_ACTIVE_OP_MODE()
        {
        }
        public void Crear_Set_Active_Op_Mode_OBJ_de_XML(System.Xml.XmlDocument f)
        {
            //BAJO LOS ATRIBUTOS COMMAND, ID Y TIMESTAMP
            XmlNodeList command_list = f.GetElementsByTagName("command");
            // Attributes are read by position, not by name: the first command element needs at
            // least four attributes, the third becoming ts and the fourth id; with fewer, or with
            // no command element, an exception escapes to the caller.
            XmlAttributeCollection attrCollection = command_list[0].Attributes;
            ts = attrCollection[2].Value;
            id = attrCollection[3].Value;

            //BAJO LAS VARIABLES DEL XML
            XmlNodeList Op_Mode_list = f.GetElementsByTagName("op_mode");
            op_mode = Op_Mode_list[0].InnerText;          //HIPOTESIS Q SOLO HAY UNO
        }
        public void Modificar_Active_Mode_STATUS()
        {
            // Writes only when the mode differs, but the end state is the same as a plain
            // assignment: ActiveOpMode equals op_mode afterwards.
            if (ProgramMINOVAN.estados.ActiveOpMode == op_mode) {}
            else {ProgramMINOVAN.estados.ActiveOpMode = op_mode;}
        }
        public void XML_Respuesta_OK_Cliente_al_SET_ACTIVE_OP_MODE(string iden)
        {
            string header = "<?xml version='1.0' encoding='utf-8'?>";
            string msg = "<commandAck xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";

            // iden is inserted without escaping, so a quote or angle bracket in it makes LoadXml
            // below throw; the disk copy is then skipped, yet msgXML is already set and can still
            // be sent.
            string id = " id='" + iden + "'>";

            string ok = "<result>OK</result></commandAck>";

            msgXML = header + msg + id + ok;
    
            ProgramMINOVAN.ultimo_comando_enviado = "OK al SET_ACTIVE_OP_MODE";
            Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);

            //GUARDO EL MENSAJE XML QUE ENVIO AL SERVIDOR
            try
            {
                XmlDocument XMLDocument = new XmlDocument();
                XMLDocument.LoadXml(msgXML);
                XMLDocument.Save(@"\FFSDISK\Program Files\WCE_CHAdeMO\almacenxml\Datos_Enviados_Servidor.xml");
            }
            catch { }
        }
        public void XML_Respuesta_notOK_Cliente_al_SET_ACTIVE_OP_MODE(string iden)
        {
            string header = "<?xml version='1.0' encoding='utf-8'?>";
            string msg = "<commandAck xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";

            string id = " id='" + iden + "'>";

            string ok = "<result>notOK</result></commandAck>";

            msgXML = header + msg + id + ok;

            ProgramMINOVAN.ultimo_comando_enviado = "notOK al SET_ACTIVE_OP_MODE";
            Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);

            //GUARDO EL MENSAJE XML QUE ENVIO AL SERVIDOR
            try
            {
                XmlDocument XMLDocument = new XmlDocument();
                XMLDocument.LoadXml(msgXML);
                XMLDocument.Save(@"\FFSDISK\Program Files\WCE_CHAdeMO\almacenxml\Datos_Enviados_Servidor.xml");
            }
            catch { }
        }
        public void Enviar_msg_XML_2(System.Net.Sockets.TcpClient ClienteTCP)
        {
            //****RETORNO EL MENSAJE (ya sea OK o NotOk) AL SERVIDOR VIA TCP/IP
            try
            {
                NetworkStream netStream1 = ClienteTCP.GetStream();
                System.IO.BinaryWriter writer1 = new BinaryWriter(netStream1);

                byte[] buff = null;

                if (netStream1.CanWrite)
                {
                    ProgramMINOVAN.KeepAliveTimer = 0;
                    UTF8Encoding encoder = new UTF8Encoding();
                    buff = encoder.GetBytes(msgXML);
                    int len = buff.Length;
                    string len_str = System.Convert.ToString(len);
                    Form1.f2.TextoLabelInfo4(len_str);

                    // The frame is the UTF-8 bytes plus one trailing zero byte: a 120-byte message
                    // goes out as 121 bytes while label 4 shows 120. If msgXML is still null,
                    // GetBytes throws, the catch swallows it and nothing is sent.
                    byte[] bufferCaracterFin = new byte[len + 1];

                    Array.Copy(buff, bufferCaracterFin, len);

                    bufferCaracterFin[len] = 0;

                    writer1.Write(bufferCaracterFin);
                    writer1.Flush();
                }
            }
            catch { }
        }
    }
}
