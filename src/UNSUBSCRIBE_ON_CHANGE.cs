using System;
using System.Text;
using System.IO;

using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;

using System.Xml;                           // para el tema de XML*

namespace WCE_CHAdeMO
{
    /// <summary>
    /// Handles the server's unsubscribe command: it clears SUBSCRIBED flags in ProgramMINOVAN.estados,
    /// builds the XML acknowledgement and sends it over TCP.
    /// </summary>
    class UNSUBSCRIBE_ON_CHANGE
    {
        /// <summary>
        /// Filled in by the caller; this class never sets id or ts itself.
        /// </summary>
        public string id;
        public string ts;
        /// <summary>
        /// Written by Crear_XML_de_OK_UNSUBSCRIBE_ON_CHANGE and read by Enviar_msg_XML_2, so the
        /// XML must be built before it is sent.
        /// </summary>
        public string msgXML;
        public UNSUBSCRIBE_ON_CHANGE()
        {
        }

        // 1: metodo que desactiva todos los estados SUBSCRIBE

        public void ACTIVAR_UNSUBSCRIBED_DE_TODOS_LOS_ESTADOS()
        {
            //xCHARGE_SECTION state has changed: ni idea de cuando lo usaría si no me lo piden
            ProgramMINOVAN.estados.SUBSCRIBED_Section_State = false;
            //xGFCI_Fault state has changed
            ProgramMINOVAN.estados.SUBSCRIBED_GFCI_Fault = false;
            //xCB_Fault state has changed
            ProgramMINOVAN.estados.SUBSCRIBED_CB_Fault = false;
            //xRFID_UID_last_read state has changed
            ProgramMINOVAN.estados.SUBSCRIBED_RFID_UID_last_read = false;
            //xMaintenanceOpMode state has changed
            ProgramMINOVAN.estados.SUBSCRIBED_MaintenanceOpMode = false;
            //xActiveOpMode state has changed
            ProgramMINOVAN.estados.SUBSCRIBED_ActiveOpMode = false;

            //xTemp_Status_Cabinet (left cabinet, right panel) has changed
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_Temp_Status_Cabinet = false;
            //xTemp_Value_Cabinet (left cabinet, right panel) has changed
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_Temp_Value_Cabinet = false;

            //xTemp_Status_Converter (left controller) has changed
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_Temp_Status_Converter = false;
            //xTemp_Value_Converter (left controller) has changed
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_Temp_Value_Converter = false;

            //xPresentPower has changed
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_PresentPower = false;

            //x6.6.TotalEnergy  has changed
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_TotalEnergy = false;
            //x6.7.MaxBatteryVoltaje has changed
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_MaxBatteryVoltaje = false;
            //6.8.TotalBatteryCapacity has changed: este no se activa
            

            //6.9.MaxChargingTime  has changed: no me lo pediran
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_MaxChargingTime = false;
            //6.10.EstimatedChargingTime  has changed
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_EstimatedChargingTime = false;
            //6.11.TargetBatteryVoltage  has changed
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_TargetBatteryVoltage = false;

            //xCDM_RequestedCurrent has changed
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_RequestedCurrent = false;

            //x6.13.CDM_RemainingBatteryEnergy  has changed
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_RemainingBatteryEnergy = false;
            //6.14.VehicleFaultFlag has changed: esto no lo necesita si las FAULTS son como TRUEFALSE
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_VehicleFaultFlag = false;
            //6.15.VehicleStatusFlag  has changed: ahora no me estan enviando esto, no lo necesita porque todo va en XML y no Binario
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_VehicleStatusFlag = false;

            //6.16.AvailableVoltage has changed
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_AvailableVoltage = false;
            //6.17.AvailableCurrent has changed
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_AvailableCurrent = false;

            //xCDM_PresentVoltage has changed : ahora no me lo piden para que quiero que se la active
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_PresentVoltage = false;

            //xPresentCurrent has changed
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_PresentCurrent = false;

            //6.20.CableUnlocked has changed : ahora no me lo piden
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_Connector_Interlocked = false;

            //xCDM_RemainingChargingTime  has changed
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_RemainingChargingTime = false;
        }

        // 2: metodo que activa los UNSUBSCRIBE en función de lo que recibes en el XML

        public void ACTIVAR_UNSUBSCRIBED_DE_LOS_ESTADOS_RECIBIDOS(XmlDocument XML_UNSUBSCRIBE)
        {
            //xCHARGE_SECTION State: ni idea de cuando lo usaría
            XmlNodeList ListaChargeSectionState = XML_UNSUBSCRIBE.GetElementsByTagName("Section_State");
            // A tag is matched wherever it appears in the document, at any depth, and its text is
            // ignored. One or more matches clears the flag, and a missing tag leaves the flag as
            // it is. Repeating the request has no further effect.
            int countHijosNodo7 = ListaChargeSectionState.Count;
            if (countHijosNodo7 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                // The flag is only ever set to false here. Subscribing again must happen somewhere
                // else.
                ProgramMINOVAN.estados.SUBSCRIBED_Section_State = false;
            }

            //xGFCI_Fault
            XmlNodeList ListaGFCI_fault = XML_UNSUBSCRIBE.GetElementsByTagName("GFCI_Fault");
            int countHijosNodo8 = ListaGFCI_fault.Count;
            if (countHijosNodo8 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_GFCI_Fault = false;
            }

            //xCB_Fault
            XmlNodeList ListaCB_fault = XML_UNSUBSCRIBE.GetElementsByTagName("CB_Fault");
            int countHijosNodo = ListaCB_fault.Count;
            if (countHijosNodo == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CB_Fault = false;
            }
            //xRFID_UID_last_read
            XmlNodeList ListaRFID_UID_last_read = XML_UNSUBSCRIBE.GetElementsByTagName("RFID_UID_last_read");
            int countHijosNodo1 = ListaRFID_UID_last_read.Count;
            if (countHijosNodo1 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_RFID_UID_last_read = false;
            }
            //xMaintenanceOpMode state
            XmlNodeList ListaMaintenanceOpMode = XML_UNSUBSCRIBE.GetElementsByTagName("MaintenanceOpMode");
            int countHijosNodo2 = ListaMaintenanceOpMode.Count;
            if (countHijosNodo2 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_MaintenanceOpMode = false;
            }
            //xActiveOpMode state
            XmlNodeList ListaActiveOpMode = XML_UNSUBSCRIBE.GetElementsByTagName("ActiveOpMode");
            int countHijosNodo3 = ListaActiveOpMode.Count;
            if (countHijosNodo3 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_ActiveOpMode = false;
            }

            //xTemp_Status_Cabinet: Temp Level 
            XmlNodeList ListaCDM_Temp_Status_Cabinet = XML_UNSUBSCRIBE.GetElementsByTagName("CDM_Temp_Status_Cabinet");
            int countHijosNodo4 = ListaCDM_Temp_Status_Cabinet.Count;
            if (countHijosNodo4 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_Temp_Status_Cabinet = false;
            }
           
            //xTemp_Value_Cabinet: DEBO METER UN THRESHOLD
            XmlNodeList ListaCDM_Temp_Value_Cabinet = XML_UNSUBSCRIBE.GetElementsByTagName("CDM_Temp_Value_Cabinet");
            int countHijosNodo5 = ListaCDM_Temp_Value_Cabinet.Count;
            if (countHijosNodo5 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_Temp_Value_Cabinet = false;
                // Valued subscriptions also clear their threshold to the "vacio" marker, so a
                // later subscribe starts without the old threshold. Status and fault flags have no
                // threshold to clear.
                ProgramMINOVAN.estados.THRESHOLD_CDM_Temp_Value_Cabinet = "vacio";
            }

            //xTemp_Status_Converter
            XmlNodeList ListaCDM_Temp_Status_Converter = XML_UNSUBSCRIBE.GetElementsByTagName("CDM_Temp_Status_Converter");
            int countHijosNodo6 = ListaCDM_Temp_Status_Converter.Count;
            if (countHijosNodo6 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_Temp_Status_Converter = false;
            }

            //xTemp_Value_Converter: DEBO METER UN THRESHOLD
            XmlNodeList ListaCDM_Temp_Value_Converter = XML_UNSUBSCRIBE.GetElementsByTagName("CDM_Temp_Value_Converter");
            int countHijosNodo9 = ListaCDM_Temp_Value_Converter.Count;
            if (countHijosNodo9 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_Temp_Value_Converter = false;
                // Same rule as the cabinet value: when unsubscribing, both the flag and its
                // threshold are reset together.
                ProgramMINOVAN.estados.THRESHOLD_CDM_Temp_Value_Converter = "vacio";
            }

            //xPresentPower: DEBO METER UN THRESHOLD
            XmlNodeList ListaCDM_PresentPower = XML_UNSUBSCRIBE.GetElementsByTagName("CDM_PresentPower");
            int countHijosNodo10 = ListaCDM_PresentPower.Count;
            if (countHijosNodo10 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_PresentPower = false;
                // Unsubscribing present power also resets its threshold, so a later subscribe does
                // not reuse the old one.
                ProgramMINOVAN.estados.THRESHOLD_CDM_PresentPower = "vacio";
            }

            // xCDM_TotalEnergy: DEBO METER UN THRESHOLD
            XmlNodeList ListaCDM_TotalEnergy = XML_UNSUBSCRIBE.GetElementsByTagName("CDM_TotalEnergy");
            int countHijosNodo11 = ListaCDM_TotalEnergy.Count;
            if (countHijosNodo11 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_TotalEnergy = false;
                ProgramMINOVAN.estados.THRESHOLD_CDM_TotalEnergy = "vacio";
            }

            //xCDM_MaxBatteryVoltaje
            XmlNodeList ListaCDM_MaxBatteryVoltaje = XML_UNSUBSCRIBE.GetElementsByTagName("CDM_MaxBatteryVoltaje");
            int countHijosNodo12 = ListaCDM_MaxBatteryVoltaje.Count;
            if (countHijosNodo12 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_MaxBatteryVoltaje = false;
            }
            
            //CDM_TotalBatteryCapacity
            XmlNodeList ListaCDM_TotalBatteryCapacity = XML_UNSUBSCRIBE.GetElementsByTagName("CDM_TotalBatteryCapacity");
            int countHijosNodo13 = ListaCDM_TotalBatteryCapacity.Count;
            if (countHijosNodo13 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                // This method clears the total battery capacity flag, but
                // ACTIVAR_UNSUBSCRIBED_DE_TODOS_LOS_ESTADOS does not. Clearing everything
                // therefore leaves this flag as it was.
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_TotalBatteryCapacity = false;
            }

            //xCDM_MaxChargingTime
            XmlNodeList ListaCDM_MaxChargingTime = XML_UNSUBSCRIBE.GetElementsByTagName("CDM_MaxChargingTime");
            int countHijosNodo14 = ListaCDM_MaxChargingTime.Count;
            if (countHijosNodo14 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_MaxChargingTime = false;
            }

            //xCDM_EstimatedChargingTime
            XmlNodeList ListaCDM_EstimatedChargingTime = XML_UNSUBSCRIBE.GetElementsByTagName("CDM_EstimatedChargingTime");
            int countHijosNodo15 = ListaCDM_EstimatedChargingTime.Count;
            if (countHijosNodo15 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_EstimatedChargingTime = false;
            }

            //xCDM_TargetBatteryVoltage
            XmlNodeList ListaCDM_TargetBatteryVoltage = XML_UNSUBSCRIBE.GetElementsByTagName("CDM_TargetBatteryVoltage");
            int countHijosNodo16 = ListaCDM_TargetBatteryVoltage.Count;
            if (countHijosNodo16 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_TargetBatteryVoltage = false;
            }

            //xCDM_RequestedCurrent: DEBO METER UN THRESHOLD
            XmlNodeList ListaCDM_RequestedCurrent = XML_UNSUBSCRIBE.GetElementsByTagName("CDM_RequestedCurrent");
            int countHijosNodo17 = ListaCDM_RequestedCurrent.Count;
            if (countHijosNodo17 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_RequestedCurrent = false;
                // The requested-current threshold is reset along with its flag.
                ProgramMINOVAN.estados.THRESHOLD_CDM_RequestedCurrent = "vacio";
           
            }
            //xCDM_RemainingBatteryEnergy: DEBO METER UN THRESHOLD
            XmlNodeList ListaCDM_RemainingBatteryEnergy = XML_UNSUBSCRIBE.GetElementsByTagName("CDM_RemainingBatteryEnergy");
            int countHijosNodo18 = ListaCDM_RemainingBatteryEnergy.Count;
            if (countHijosNodo18 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_RemainingBatteryEnergy = false;
                ProgramMINOVAN.estados.THRESHOLD_CDM_RemainingBatteryEnergy = "vacio";
            }

            //xVehicleFaultFlag
            XmlNodeList ListaCDM_VehicleFaultFlag = XML_UNSUBSCRIBE.GetElementsByTagName("CDM_VehicleFaultFlag");
            int countHijosNodo19 = ListaCDM_VehicleFaultFlag.Count;
            if (countHijosNodo19 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_VehicleFaultFlag = false;
            }

            //xCDM_VehicleStateFlag
            XmlNodeList ListaCDM_VehicleStatusFlag = XML_UNSUBSCRIBE.GetElementsByTagName("CDM_VehicleStatusFlag");
            int countHijosNodo20 = ListaCDM_VehicleStatusFlag.Count;
            if (countHijosNodo20 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_VehicleStatusFlag = false;
            }

            //xCDM_AvailableVoltage
            XmlNodeList ListaCDM_AvailableVoltage = XML_UNSUBSCRIBE.GetElementsByTagName("CDM_AvailableVoltage");
            int countHijosNodo21 = ListaCDM_AvailableVoltage.Count;
            if (countHijosNodo21 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_AvailableVoltage = false;
            }

            //xCDM_AvailableCurrent
            XmlNodeList ListaCDM_AvailableCurrent = XML_UNSUBSCRIBE.GetElementsByTagName("CDM_AvailableCurrent");
            int countHijosNodo22 = ListaCDM_AvailableCurrent.Count;
            if (countHijosNodo22 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_AvailableCurrent = false;
            }
            //xCDM_PresentVoltage: DEBO METER UN THRESHOLD
            XmlNodeList ListaCDM_PresentVoltage = XML_UNSUBSCRIBE.GetElementsByTagName("CDM_PresentVoltage");
            int countHijosNodo23 = ListaCDM_PresentVoltage.Count;
            if (countHijosNodo23 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_PresentVoltage = false;
                // The present-voltage threshold is reset along with its flag.
                ProgramMINOVAN.estados.THRESHOLD_CDM_PresentVoltage = "vacio";
            }

            //xCDM_PresentCurrent: DEBO METER UN THRESHOLD
            XmlNodeList ListaCDM_PresentCurrent = XML_UNSUBSCRIBE.GetElementsByTagName("CDM_PresentCurrent");
            int countHijosNodo24 = ListaCDM_PresentCurrent.Count;
            if (countHijosNodo24 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_PresentCurrent = false;
                ProgramMINOVAN.estados.THRESHOLD_CDM_PresentCurrent = "vacio";
            }

            //xCDM_Connector_Interlocker
            XmlNodeList ListaCDM_Connector_Interlocked = XML_UNSUBSCRIBE.GetElementsByTagName("CDM_Connector_Interlocked");
            int countHijosNodo25 = ListaCDM_Connector_Interlocked.Count;
            if (countHijosNodo25 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                // The connector interlock flag has no threshold, so only the flag is cleared.
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_Connector_Interlocked = false;
            }

            //xCDM_RemainingChargingTime: DEBO METER UN THRESHOLD
            XmlNodeList ListaCDM_RemainingChargingTime = XML_UNSUBSCRIBE.GetElementsByTagName("CDM_RemainingChargingTime");
            int countHijosNodo26 = ListaCDM_RemainingChargingTime.Count;
            if (countHijosNodo26 == 0)
            {
                // no ha hecho unsubscribe de ninguno
            }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_RemainingChargingTime = false;
                // The remaining-charging-time threshold is reset along with its flag.
                ProgramMINOVAN.estados.THRESHOLD_CDM_RemainingChargingTime = "vacio";
            }



        }




        // 3: crear el XML del Ok del UNSUBSCRIBE_ON_CHANGE
        // El id debe ser el mismo que el id del UNSUBSCRIBE_ON_CHANGE que me han enviado

        public void Crear_XML_de_OK_UNSUBSCRIBE_ON_CHANGE(string iden)
        {
            // 1: crear el XML entero

            string PrimeraParte = "<?xml version='1.0' encoding='utf-8'?>";
            // The acknowledgement's id attribute is iden, inserted without escaping. It should be
            // the id of the unsubscribe command being answered. A quote or '<' in iden would make
            // the XML invalid; LoadXml would then throw, and the disk copy would be skipped
            // silently.
            string SegundaParte = "<commandAck xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'" + " id='" + iden + "'>";
            string AunaendParte = "<result>" + "OK" + "</result>" + "</commandAck>";
            // y lo ponemos todo junto en una variable de tipo string
            msgXML = PrimeraParte + SegundaParte + AunaendParte;

            // asignacion datos para los mensajes
            ProgramMINOVAN.ultimo_comando_enviado = "OK al UNSUBSCRIBE_ON_CHANGE";

            // The status label is updated before the file is saved. A failed save does not undo
            // this update or the change to ultimo_comando_enviado.
            Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);

            // 2: guarda el XML en una carpeta

            try
            {
                // Load XML msg from a string. 
                XmlDocument XMLrespuesta = new XmlDocument();
                // The string is parsed again only to write it to disk. Each acknowledgement
                // overwrites the same file, so only the most recent one is kept. Any failure is
                // swallowed, and msgXML stays set for sending.
                XMLrespuesta.LoadXml(msgXML);
                // Save XML into a file (overwrite if exists). 
                XMLrespuesta.Save("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\Datos_Enviados_Servidor.xml");
            }
            catch
            {
                // si no se ha podido guardar
            }
        }
        // 4: mandar el XML

        public void Enviar_msg_XML_2(TcpClient ClienteTCP)
        {
            // All exceptions are swallowed, so a dropped connection sends nothing and gives the
            // caller no sign that the send failed.
            try
            {
                // The stream and writer are not disposed here. Disposing BinaryWriter would close
                // the NetworkStream and, with it, the shared connection.
                NetworkStream networkStreamm = ClienteTCP.GetStream();
                BinaryWriter BWtcp3 = new BinaryWriter(networkStreamm);
                byte[] msgByte = null;
                if (networkStreamm.CanWrite)
                {
                    // Writing counts as activity, so the keep-alive counter is reset before the
                    // send. It is reset even if the write then fails.
                    ProgramMINOVAN.KeepAliveTimer = 0;     // cuando escribo en la red reseteo el Timer keep alive

                    // This UTF8Encoding writes no byte-order mark, so the frame starts directly
                    // with the XML declaration.
                    UTF8Encoding enc = new UTF8Encoding();
                    //conversión de la variable tipo string msg a tipo array de bytes
                    msgByte = enc.GetBytes(msgXML);
                    // size is a byte count, not a character count; multibyte UTF-8 characters make
                    // it larger than msgXML.Length.
                    int size = msgByte.Length;
                    string tamanyo_mensaje = Convert.ToString(size);
                    Form1.f2.TextoLabelInfo4(tamanyo_mensaje);

                    // ENVIARLO CON UN 0x00 AL FINAL
                    byte[] Mensajeee = new byte[size + 1];
                    Array.Copy(msgByte, Mensajeee, size);
                    // The receiver uses a single 0x00 byte as the end of a message. For example, a
                    // 150-byte XML payload is sent as 151 bytes, with the last byte 0x00.
                    Mensajeee[size] = 0x00;

                    // BinaryWriter.Write(byte[]) writes the raw bytes with no length prefix, so
                    // the zero byte is the only end marker.
                    BWtcp3.Write(Mensajeee);

                    // Flush pushes the buffered bytes to the socket right away rather than leaving
                    // them in the writer's buffer.
                    BWtcp3.Flush(); // envía el mensaje
                }
            }
            catch
            {
            }
            //FIN METODO
        }

        //FIN CLASE
    }
}
