/*
 * Builds and sends the client's firmware-update status messages. Obtener_tipo_Update and
 * Obtener_tipo_Reboot pick a status code and call the matching Crear_XML builder. The builder
 * fills msgXML with a command element carrying that code and text, a fresh id and a local
 * timestamp, and saves a copy to the sent-data log. Enviar_msg_XML_2 then writes msgXML to the
 * shared TCP client as UTF-8 followed by a zero byte. Primera_Respuesta_Cliente_al_FW_UPDATE
 * instead fills msgXML with an OK acknowledgement and leaves sending to its caller. msgXML is the
 * only link between building and sending, so a builder must run before each send.
 */
using System;
using System.Text;
using System.Xml;
using System.Net.Sockets;
using WCE_CHAdeMO;
using System.IO;
using System.Windows.Forms;

namespace WCE_CHAdeMO
{
    class FW_UPDATE
    {
        /// <summary>
        /// Id of the last status message built, drawn from ProgramMINOVAN.dame_id and written into
        /// its id attribute.
        /// </summary>
        public string id;
        /// <summary>
        /// Full XML text of the next message; every builder overwrites it and Enviar_msg_XML_2
        /// reads it.
        /// </summary>
        public string msgXML;
        
        /// <summary>
        /// Status code chosen by Obtener_tipo_Update or Obtener_tipo_Reboot just before building
        /// the matching message.
        /// </summary>
        public string ID_numero;
        public string ID_texto;

        public string File_Name;

        public FW_UPDATE()
        {
        }

        /// <summary>
        /// Frames msgXML as its UTF-8 bytes plus one zero byte, the terminator the receive loop in
        /// Escuchar splits on. Every failure, including a closed socket, is swallowed, so the
        /// caller gets no sign that nothing was sent.
        /// </summary>
        public void Enviar_msg_XML_2(TcpClient ClienteTCP)
        {
            try
            {
                // VERSION WINCE

                NetworkStream clientStream = ClienteTCP.GetStream();

                // The writer is left open, because closing it would also close the shared network
                // stream.
                BinaryWriter bwriter = new BinaryWriter(clientStream);

                byte[] buffer = null;

                if (clientStream.CanWrite)
                {
                    ////---  PARA LA HORA DE ENVIAR EL ULTIMO MENSAJE DEL KEEPALIVE
                    ProgramMINOVAN.KeepAliveTimer = 0;
                    ////---- PARA ARREGLAR EL BUG DE LOS CARACTERES ACENTUADOS!!!! 

                    UTF8Encoding utf8 = new System.Text.UTF8Encoding();

                    // Counts bytes, not characters: a message containing one é is one byte longer
                    // than its string length, and that byte count is what label 4 shows.
                    buffer = utf8.GetBytes(msgXML);   // buffer ok
                    int tam = buffer.Length;
                    string tam_msgXML = Convert.ToString(tam);
                    Form1.f2.TextoLabelInfo4(tam_msgXML);

                    // Example: a 120-byte message becomes a 121-byte frame whose last byte is 0. A
                    // NUL inside msgXML would therefore split the message at the receiver.
                    Byte[] buffer_plusZERO = new Byte[tam + 1];
                    System.Array.Copy(buffer, buffer_plusZERO, tam);
                    buffer_plusZERO[tam] = 0;

                    // The byte-array overload writes raw bytes with no length prefix; Flush pushes
                    // them onto the socket at once.
                    bwriter.Write(buffer_plusZERO);

                    bwriter.Flush();
                }
            }
            catch
            {
            }
        }

        public bool Verificar_Carga_de_Actualizacion()
        {
            return true;
        }

        public bool Verificar_Reinicio_de_Actualizacion()
        // true : si se ha cargado una nueva actualización
        // false : si no ha llegado ninguna actualización
        {
            return true;
        }

        /// <summary>
        /// True from Verificar_Reinicio_de_Actualizacion selects 1503, false selects 1502. The
        /// matching message is built, its name shown on label 9 and sent over
        /// ProgramMINOVAN.ClienteTCP.
        /// </summary>
        public void Obtener_tipo_Reboot()
        {
            bool tipo = Verificar_Reinicio_de_Actualizacion();
            if (!tipo)
            {
                ID_numero = "1502";
                Crear_XML_de_FW_UPDATE_STATUS_1502_OBJ();
                ProgramMINOVAN.ultimo_comando_enviado = "FW_UPDATE_STATUS_1502";
                Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);
                Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
            }
            else
            {
                ID_numero = "1503";
                Crear_XML_de_FW_UPDATE_STATUS_1503_OBJ();
                ProgramMINOVAN.ultimo_comando_enviado = "FW_UPDATE_STATUS_1503";
                Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);
                Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
            }
        }

        /// <summary>
        /// True from Verificar_Carga_de_Actualizacion selects 1500, false selects 1501. The builder
        /// already records ultimo_comando_enviado, so the assignment here only feeds label 9.
        /// </summary>
        public void Obtener_tipo_Update()
        {
            bool tipo = Verificar_Carga_de_Actualizacion();
            if (tipo)
            {
                ID_numero = "1500";
                Crear_XML_de_FW_UPDATE_STATUS_1500_OBJ();
                ProgramMINOVAN.ultimo_comando_enviado = "FW_UPDATE_STATUS_1500";
                Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);
                Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
            }
            else
            {
                ID_numero = "1501";
                Crear_XML_de_FW_UPDATE_STATUS_1501_OBJ();
                ProgramMINOVAN.ultimo_comando_enviado = "FW_UPDATE_STATUS_1501";
                Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);
                Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
            }
            
        }

        /// <summary>
        /// Builds a commandAck with result OK whose id attribute is the id received from the
        /// server, then logs it. It doesn't send, so a later Enviar_msg_XML_2 call must follow.
        /// </summary>
        public void Primera_Respuesta_Cliente_al_FW_UPDATE(string iden)
        {
            string cabecera_txt_1 = "<?xml version='1.0' encoding='utf-8'?>";
            string cabecera_txt_2 = "<commandAck xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
            string cabecera_txt_3 = " id='" + iden + "'>";
            string cuerpos = "<result>OK</result></commandAck>";

            msgXML = cabecera_txt_1 + cabecera_txt_2 + cabecera_txt_3 + cuerpos;

            ProgramMINOVAN.ultimo_comando_enviado = "OK al FW_UPDATE";
            Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);

            try
            {
                //***   LO DEL XML EN DOCUMENTO LOG   (al guardarlo borra los nuevos espacios)  *************************
                XmlDocument xmlDoc = new XmlDocument();

                // The log copy is parsed and re-saved, which reformats its whitespace; parse or
                // write failures are ignored, so logging never blocks the message.
                xmlDoc.LoadXml(msgXML);
                xmlDoc.Save("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\Datos_Enviados_Servidor.xml");   // debería poder guardarlo en el WinCE bien
                //***   LO DEL XML EN DOCUMENTO LOG   (al guardarlo borra los nuevos espacios)  *************************
            }
            catch
            {

            }
        }

        /// <summary>
        /// Status builders differ only in the code and text inside FW_UPDATE_STATUS: 1500 update
        /// finish-worked, 1501 UnableToImage, 1502 NoBoot, 1503 Reboot Scheduled.
        /// </summary>
        public void Crear_XML_de_FW_UPDATE_STATUS_1500_OBJ()
        {
            // *************  CABECERA 1
            string cabecera_txt_1 = "<?xml version='1.0' encoding='utf-8'?>";
            string cabecera_txt_2 = "<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
            DateTime fecha = System.DateTime.Now;
            // The "s" format gives local time as yyyy-MM-ddTHH:mm:ss with no zone offset.
            string fe_txt = String.Format("{0:s}", fecha);
            // A new id is drawn for every message built and also kept in the id field.
            id = Convert.ToString(ProgramMINOVAN.dame_id());
            string cabecera_txt_4 = " id='" + id + "'";
            string cabecera_txt_3 = " timestamp='" + fe_txt + "'>";
            // ************* FIN DE CABECERA 1

            string parte_uno = "<CLIENT_COMMAND><FW_UPDATE_STATUS><ID>1500</ID><Text>update finish-worked</Text>";
            string parte_dos = "</FW_UPDATE_STATUS></CLIENT_COMMAND></command>";



            // The output's attribute order is the two xmlns declarations, then id, then timestamp.
            msgXML = cabecera_txt_1 + cabecera_txt_2 + cabecera_txt_4 + cabecera_txt_3 + parte_uno + parte_dos;

            ProgramMINOVAN.ultimo_comando_enviado = "FW_UPDATE_STATUS_1500";

            //***** para XML  LOG************************
            try
            {
                //***   LO DEL XML EN DOCUMENTO LOG   (al guardarlo borra los nuevos espacios)  *************************
                XmlDocument xmlDoc = new XmlDocument();

                xmlDoc.LoadXml(msgXML);
                // Every sent message overwrites this same file, so only the most recent one is
                // kept.
                xmlDoc.Save("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\Datos_Enviados_Servidor.xml");   // debería poder guardarlo en el WinCE bien
                //***   LO DEL XML EN DOCUMENTO LOG   (al guardarlo borra los nuevos espacios)  *************************
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same construction as the 1500 builder, carrying code 1501 with text UnableToImage.
        /// </summary>
        public void Crear_XML_de_FW_UPDATE_STATUS_1501_OBJ()
        {
            // *************  CABECERA 1
            string cabecera_txt_1 = "<?xml version='1.0' encoding='utf-8'?>";
            string cabecera_txt_2 = "<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
            DateTime fecha = System.DateTime.Now;
            string fe_txt = String.Format("{0:s}", fecha);
            // Each builder call consumes a new id, even when the message is rebuilt for the same
            // event.
            id = Convert.ToString(ProgramMINOVAN.dame_id());
            string cabecera_txt_4 = " id='" + id + "'";
            string cabecera_txt_3 = " timestamp='" + fe_txt + "'>";
            // ************* FIN DE CABECERA 1

            string parte_uno = "<CLIENT_COMMAND><FW_UPDATE_STATUS><ID>1501</ID><Text>UnableToImage</Text>";
            string parte_dos = "</FW_UPDATE_STATUS></CLIENT_COMMAND></command>";



            msgXML = cabecera_txt_1 + cabecera_txt_2 + cabecera_txt_4 + cabecera_txt_3 + parte_uno + parte_dos;

            ProgramMINOVAN.ultimo_comando_enviado = "FW_UPDATE_STATUS_1501";

            //***** para XML  LOG************************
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
        /// Same construction, carrying code 1502 with text NoBoot; reached from Obtener_tipo_Reboot
        /// when its check returns false.
        /// </summary>
        public void Crear_XML_de_FW_UPDATE_STATUS_1502_OBJ()
        {
            // *************  CABECERA 1
            string cabecera_txt_1 = "<?xml version='1.0' encoding='utf-8'?>";
            string cabecera_txt_2 = "<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
            DateTime fecha = System.DateTime.Now;
            string fe_txt = String.Format("{0:s}", fecha);
            id = Convert.ToString(ProgramMINOVAN.dame_id());
            string cabecera_txt_4 = " id='" + id + "'";
            string cabecera_txt_3 = " timestamp='" + fe_txt + "'>";
            // ************* FIN DE CABECERA 1

            string parte_uno = "<CLIENT_COMMAND><FW_UPDATE_STATUS><ID>1502</ID><Text>NoBoot</Text>";
            string parte_dos = "</FW_UPDATE_STATUS></CLIENT_COMMAND></command>";



            msgXML = cabecera_txt_1 + cabecera_txt_2 + cabecera_txt_4 + cabecera_txt_3 + parte_uno + parte_dos;

            ProgramMINOVAN.ultimo_comando_enviado = "FW_UPDATE_STATUS_1502";

            //***** para XML  LOG************************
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
        /// Same construction, carrying code 1503 with text Reboot Scheduled; reached from
        /// Obtener_tipo_Reboot when its check returns true.
        /// </summary>
        public void Crear_XML_de_FW_UPDATE_STATUS_1503_OBJ()
        {
            // *************  CABECERA 1
            string cabecera_txt_1 = "<?xml version='1.0' encoding='utf-8'?>";
            string cabecera_txt_2 = "<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
            DateTime fecha = System.DateTime.Now;
            string fe_txt = String.Format("{0:s}", fecha);
            id = Convert.ToString(ProgramMINOVAN.dame_id());
            string cabecera_txt_4 = " id='" + id + "'";
            string cabecera_txt_3 = " timestamp='" + fe_txt + "'>";
            // ************* FIN DE CABECERA 1

            string parte_uno = "<CLIENT_COMMAND><FW_UPDATE_STATUS><ID>1503</ID><Text>Reboot Scheduled</Text>";
            string parte_dos = "</FW_UPDATE_STATUS></CLIENT_COMMAND></command>";



            msgXML = cabecera_txt_1 + cabecera_txt_2 + cabecera_txt_4 + cabecera_txt_3 + parte_uno + parte_dos;

            ProgramMINOVAN.ultimo_comando_enviado = "FW_UPDATE_STATUS_1503";

            //***** para XML  LOG************************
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
    }
}
