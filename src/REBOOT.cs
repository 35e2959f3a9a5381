/*
 * Handles a reboot request from the server. Crear_XML_de_REBOOT_OBJ builds a commandAck that
 * repeats the request's id with result OK, records it as the last command sent, and saves a parsed
 * copy. Enviar_msg_XML_2 then sends it as a zero-terminated UTF-8 frame. Separately,
 * Iniciar_hilo_de_Reboot starts a background thread that polls
 * ProgramMINOVAN.estados.Section_State. Once the state equals "000004", the thread sets
 * ProgramMINOVAN.Rebooting.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace WCE_CHAdeMO
{
    /// <summary>
    /// Acknowledges a reboot request. Then, on a background thread, it waits for the required
    /// section state before setting ProgramMINOVAN.Rebooting.
    /// </summary>
    class REBOOT
    {
        #region DECLARACION DE VARIABLES Y SOCKET

        public string msgXML;
        public Thread hilo_Reboot;

        #endregion
        // constructor
        public REBOOT()
        {
        }

        /// <summary>
        /// This is the same test the reboot thread waits on, but it checks once and returns at once
        /// without waiting.
        /// </summary>
        public bool Comprobar_estado_para_reiniciar_cargador()
        {
            bool todoOK;
            if (ProgramMINOVAN.estados.Section_State == "000004")
                todoOK = true;
            else todoOK = false;

            return todoOK;
        }

        public void Enviar_msg_XML_2(TcpClient ClienteTCP)
        {
            try
            {
                NetworkStream ns = ClienteTCP.GetStream();

                BinaryWriter bw = new BinaryWriter(ns);

                byte[] streamArray = null;

                // When the stream can't be written, nothing is sent and the keep-alive counter
                // keeps running.
                if (ns.CanWrite)
                {

                    ProgramMINOVAN.KeepAliveTimer = 0;//reinicio contador Keep alive
                    // monto mensaje para enviar Pc-s
                    System.Text.UTF8Encoding encoder = new System.Text.UTF8Encoding();

                    streamArray = encoder.GetBytes(msgXML); //"buffer"          // mensaje que enviamos
                    int dad = streamArray.Length;

                    //informa telcada inferior
                    string salida = System.Convert.ToString(dad);
                    Form1.f2.TextoLabelInfo4(salida);

                    // One extra byte holds the zero terminator. For example, a 120-byte message is
                    // sent as 121 bytes.
                    byte[] data = new byte[dad + 1];
                    Array.Copy(streamArray, data, dad);
                    data[dad] = 0x00;

                    bw.Write(data);
                    bw.Flush();

                }
            }
            catch
            {
            }
        }

        public void Crear_XML_de_REBOOT_OBJ(string iden)
        {

            string encoding = "<?xml version='1.0' encoding='utf-8'?>";

            string encoding2 = "<commandAck xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";

            // The request's id is echoed back so the server can match this acknowledgement to its
            // command.
            string idd = " id='" + iden + "'>";

            string conteingut = "<result>OK</result></commandAck>";

            // msgXML is set before the parse below, so it is sent even if parsing fails and no
            // copy is saved.
            msgXML = encoding + encoding2 + idd + conteingut;
            ProgramMINOVAN.ultimo_comando_enviado = "OK al REBOOT";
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

        public void Iniciar_hilo_de_Reboot()
        {
            hilo_Reboot = new System.Threading.Thread(new System.Threading.ThreadStart(hacer_Reboot));
            // As a background thread, it does not keep the process alive on exit.
            hilo_Reboot.IsBackground = true;
            hilo_Reboot.Start();
           
        }

        public void hacer_Reboot()
        {
            try
            {
                //espera al estado de seccion adecuado
                while (ProgramMINOVAN.estados.Section_State != "000004")
                {
                    // The state is checked every three seconds with no timeout, so the thread runs
                    // until the state matches.
                    Thread.Sleep(3000);
                }
                ProgramMINOVAN.Rebooting = true;
                // MessageBox.Show blocks this worker thread until the box is dismissed. Rebooting
                // is already set by then.
                MessageBox.Show("rebooting puesto a true desde el hilo");
            }
            catch { MessageBox.Show("ERROR rebooting puesto a true desde el hilo"); }
        }

 //fin de la clase
    }
}
