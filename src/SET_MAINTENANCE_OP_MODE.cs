/*
 * Handles the server's maintenance operation-mode command.
 * Crear_Set_Maintenance_Op_Mode_OBJ_de_XML copies the command id, timestamp and requested op_mode
 * from the parsed document into fields. One of the two Respuesta methods then fills msgXML with an
 * OK or notOK commandAck echoing an id and logs it. Enviar_msg_XML_2 sends msgXML as UTF-8 with a
 * trailing zero byte, so building must come before sending.
 */
using System;
using System.Text;
using System.Xml;
using System.Net.Sockets;
using WCE_CHAdeMO;
using System.IO;


namespace WCE_CHAdeMO
{
    class SET_MAINTENANCE_OP_MODE
    {
        public string id;
        public string ts;
        public string op_mode;

        public string msgXML;

        public SET_MAINTENANCE_OP_MODE()
        {
        }

        // *********************************  para OBJ-XML  ***********************************
        public void Crear_Set_Maintenance_Op_Mode_OBJ_de_XML(XmlDocument doc)
        {
            // Attributes are read by position from the first command element. xmlns:xsi and
            // xmlns:xsd count as attributes 0 and 1, so id and timestamp must come third and
            // fourth. A missing element or fewer attributes throws, and nothing here catches it.
            XmlNodeList liste = doc.GetElementsByTagName("command");
            XmlAttributeCollection atts = liste[0].Attributes;
            id = atts[2].Value;
            ts = atts[3].Value;

            XmlNodeList op_modes = doc.GetElementsByTagName("op_mode");
            // Only the first op_mode element is read, and its text is kept as a plain string.
            op_mode = op_modes[0].InnerText;

        }

        /// <summary>
        /// Sets msgXML to a commandAck with result OK for the given id and shows it on label 9;
        /// sending is left to Enviar_msg_XML_2.
        /// </summary>
        public void XML_Respuesta_OK_Cliente_al_SET_MAINTENANCE_OP_MODE(string iden)
        {
            string cabecera_txt_1 = "<?xml version='1.0' encoding='utf-8'?>";
            string cabecera_txt_2 = "<commandAck xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
            string cabecera_txt_3 = " id='" + iden + "'>";
            string cuerpos = "<result>OK</result></commandAck>";

            msgXML = cabecera_txt_1 + cabecera_txt_2 + cabecera_txt_3 + cuerpos;

            ProgramMINOVAN.ultimo_comando_enviado = "OK al SET_MAINTENANCE_OP_MODE";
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
        /// Same as the OK reply except the result element reads notOK.
        /// </summary>
        public void XML_Respuesta_notOK_Cliente_al_SET_MAINTENANCE_OP_MODE(string iden)
        {
            string cabecera_txt_1 = "<?xml version='1.0' encoding='utf-8'?>";
            string cabecera_txt_2 = "<commandAck xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
            string cabecera_txt_3 = " id='" + iden + "'>";
            string cuerpos = "<result>notOK</result></commandAck>";

            msgXML = cabecera_txt_1 + cabecera_txt_2 + cabecera_txt_3 + cuerpos;

            ProgramMINOVAN.ultimo_comando_enviado = "notOK al SET_MAINTENANCE_OP_MODE";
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
        /// Resets the keep-alive counter, then writes msgXML's UTF-8 bytes plus a zero terminator.
        /// A 50-byte message goes out as 51 bytes, and the 50 is shown on label 4. Errors are
        /// swallowed.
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


                    ////---- PARA ARREGLAR EL BUG DE LOS CARACTERES ACENTUADOS!!!! 

                    UTF8Encoding utf8 = new System.Text.UTF8Encoding();
                    

                    buffer = utf8.GetBytes(msgXML);   // buffer ok
                    int tam = buffer.Length;
                    string tam_msgXML = Convert.ToString(tam);
                    Form1.f2.TextoLabelInfo4(tam_msgXML);

                    Byte[] buffer_plusZERO = new Byte[tam + 1];
                    System.Array.Copy(buffer, buffer_plusZERO, tam);
                    buffer_plusZERO[tam] = 0;

                    bwriter.Write(buffer_plusZERO);

                    bwriter.Flush();




                }

            }
            catch
            {
            }
        }
    }
}
