/*
 * Handles the server's subscribe-on-change requests and the state report built from them. A
 * request either turns on every subscription flag at once or, through
 * ACTIVAR_SUBSCRIBED_DE_LOS_ESTADOS_RECIBIDOS, only those whose element names it contains, also
 * picking up THRESHOLD values for some measured entries; all flags and thresholds live in the
 * shared ProgramMINOVAN.estados. Crear_XML_de_SUBSCRIBED_STATES reads those flags to decide which
 * current values go into a STATES report. Both the report and the OK acknowledgement are built
 * into msgXML, which Enviar_msg_XML_2 then sends as UTF-8 followed by a zero byte.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Net.Sockets;

namespace WCE_CHAdeMO
{
    class SUBSCRIBE_ON_CHANGE
    {
        public string ts;
        /// <summary>
        /// Holds the last message built by either builder; Enviar_msg_XML_2 sends whatever is here,
        /// so it is the only hand-off between building and sending.
        /// </summary>
        public string msgXML;
        public SUBSCRIBE_ON_CHANGE()
        {

        }
        
        /// <summary>
        /// Raises 26 subscription flags so the next report includes all of those values; it covers
        /// 26 of the 27 possible report entries. Flags are only set to true here, never cleared.
        /// </summary>
        public void ACTIVAR_SUBSCRIBED_DE_TODOS_LOS_ESTADOS()
        {
            ProgramMINOVAN.estados.SUBSCRIBED_Section_State = true;
            ProgramMINOVAN.estados.SUBSCRIBED_GFCI_Fault = true;
            ProgramMINOVAN.estados.SUBSCRIBED_CB_Fault = true;
            ProgramMINOVAN.estados.SUBSCRIBED_RFID_UID_last_read = true;
            ProgramMINOVAN.estados.SUBSCRIBED_MaintenanceOpMode = true;
            ProgramMINOVAN.estados.SUBSCRIBED_ActiveOpMode = true;
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_Temp_Status_Cabinet = true;
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_Temp_Value_Cabinet = true;
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_Temp_Status_Converter = true;
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_Temp_Value_Converter = true;
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_PresentPower = true;
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_TotalEnergy = true;
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_MaxBatteryVoltaje = true;
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_MaxChargingTime = true;
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_EstimatedChargingTime = true;
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_TargetBatteryVoltage = true;
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_RequestedCurrent = true;
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_RemainingBatteryEnergy = true;
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_VehicleFaultFlag = true;
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_VehicleStatusFlag = true;
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_AvailableVoltage = true;
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_AvailableCurrent = true;
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_PresentVoltage = true;
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_PresentCurrent = true;
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_Connector_Interlocked = true;
            ProgramMINOVAN.estados.SUBSCRIBED_CDM_RemainingChargingTime = true;
        }

        
        /// <summary>
        /// Builds a command message whose STATES element holds one child per subscribed value, in a
        /// fixed order of 27 possible entries, reading current values and unit strings from
        /// ProgramMINOVAN.estados. Only msgXML is set: unlike the ack builder, nothing is saved to
        /// disk or shown on Form1.f2, and the caller must still call Enviar_msg_XML_2. Example:
        /// with only Section_State and CDM_PresentPower subscribed, STATES holds exactly those two
        /// elements, the second carrying a p_unit attribute. With no flag set the result is a
        /// command with an empty STATES element.
        /// </summary>
        public void Crear_XML_de_SUBSCRIBED_STATES(string iden)
        {
            //CREO DEL MENSAJE STATES DEL CARGADOR AL SERVIDOR
            string header = "<?xml version='1.0' encoding='utf-8'?>";
            header = header + "<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";

            System.DateTime markerTime = DateTime.Now;
            // The s format gives sortable local time in the pattern yyyy-MM-ddTHH:mm:ss, with no
            // fractional seconds and no zone offset, taken when the report is built rather than
            // when it is sent.
            string ts_local = string.Format("{0:s}", markerTime);

            // iden and every state value below are concatenated unescaped, so a quote, ampersand
            // or angle bracket in any of them yields text that will not parse as XML; nothing here
            // checks for that.
            header = header + " id='" + iden + "'";
            header = header + " timestamp='" + ts_local + "'>";

            header = header + "<STATES>";
            msgXML = header;   //ARMO EL CONTENIDO DEL MENSAJE

            // Scratch variable reused for each value; a null state value concatenates as an empty
            // string, producing an empty element such as <GFCI_Fault></GFCI_Fault>.
            string activo = "";

            // Every block follows the same pattern: skip when the flag is false, otherwise append
            // the value as an element named after the state. Adding a state means adding a block
            // here at the position it should take in the report, a flag in
            // ACTIVAR_SUBSCRIBED_DE_TODOS_LOS_ESTADOS and a lookup in
            // ACTIVAR_SUBSCRIBED_DE_LOS_ESTADOS_RECIBIDOS.
            if (ProgramMINOVAN.estados.SUBSCRIBED_Section_State == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.Section_State;
                msgXML = msgXML + "<Section_State>" + activo + "</Section_State>";
            }

            if (ProgramMINOVAN.estados.SUBSCRIBED_GFCI_Fault == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.GFCI_Fault;
                msgXML = msgXML + "<GFCI_Fault>" + activo + "</GFCI_Fault>";
            }

            if (ProgramMINOVAN.estados.SUBSCRIBED_CB_Fault == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.CB_Fault;
                msgXML = msgXML + "<CB_Fault>" + activo + "</CB_Fault>";
            }

            if (ProgramMINOVAN.estados.SUBSCRIBED_RFID_UID_last_read == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.RFID_UID_last_read;
                msgXML = msgXML + "<RFID_UID_last_read>" + activo + "</RFID_UID_last_read>";
            }

            if (ProgramMINOVAN.estados.SUBSCRIBED_MaintenanceOpMode == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.MaintenanceOpMode;
                msgXML = msgXML + "<MaintenanceOpMode>" + activo + "</MaintenanceOpMode>";
            }

            if (ProgramMINOVAN.estados.SUBSCRIBED_ActiveOpMode == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.ActiveOpMode;
                msgXML = msgXML + "<ActiveOpMode>" + activo + "</ActiveOpMode>";
            }

            if (ProgramMINOVAN.estados.SUBSCRIBED_CDM_Temp_Status_Cabinet == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.CDM_Temp_Status_Cabinet;
                msgXML = msgXML + "<CDM_Temp_Status_Cabinet>" + activo + "</CDM_Temp_Status_Cabinet>";
            }

            if (ProgramMINOVAN.estados.SUBSCRIBED_CDM_Temp_Value_Cabinet == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.CDM_Temp_Value_Cabinet;
                string t_unit = ProgramMINOVAN.estados.CDM_Temp_Value_Cabinet_t_unit;
                // Measured values carry their unit as an attribute whose name depends on the kind:
                // t_unit for temperatures, p_unit for power, e_unit for energy, u_unit for
                // voltage, i_unit for current and time_unit for times.
                msgXML = msgXML + "<CDM_Temp_Value_Cabinet t_unit='" + t_unit + "'>" + activo + "</CDM_Temp_Value_Cabinet>";
            }

            if (ProgramMINOVAN.estados.SUBSCRIBED_CDM_Temp_Status_Converter == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.CDM_Temp_Status_Converter;
                msgXML = msgXML + "<CDM_Temp_Status_Converter>" + activo + "</CDM_Temp_Status_Converter>";
            }

            if (ProgramMINOVAN.estados.SUBSCRIBED_CDM_Temp_Value_Converter == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.CDM_Temp_Value_Converter;
                string t_unit = ProgramMINOVAN.estados.CDM_Temp_Value_Converter_t_unit;
                msgXML = msgXML + "<CDM_Temp_Value_Converter t_unit='" + t_unit + "'>" + activo + "</CDM_Temp_Value_Converter>";
            }

            if (ProgramMINOVAN.estados.SUBSCRIBED_CDM_PresentPower == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.CDM_PresentPower;
                string p_unit = ProgramMINOVAN.estados.CDM_PresentPower_p_unit;
                msgXML = msgXML + "<CDM_PresentPower p_unit='" + p_unit + "'>" + activo + "</CDM_PresentPower>";
            }

            if (ProgramMINOVAN.estados.SUBSCRIBED_CDM_TotalEnergy == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.CDM_TotalEnergy;
                string e_unit = ProgramMINOVAN.estados.CDM_TotalEnergy_e_unit;
                msgXML = msgXML + "<CDM_TotalEnergy e_unit='" + e_unit + "'>" + activo + "</CDM_TotalEnergy>";
            }

            if (ProgramMINOVAN.estados.SUBSCRIBED_CDM_MaxBatteryVoltaje == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.CDM_MaxBatteryVoltaje;
                string u_unit = ProgramMINOVAN.estados.CDM_MaxBatteryVoltaje_u_unit;
                msgXML = msgXML + "<CDM_MaxBatteryVoltaje u_unit='" + u_unit + "'>" + activo + "</CDM_MaxBatteryVoltaje>";
            }

            // This entry appears between CDM_MaxBatteryVoltaje and CDM_MaxChargingTime only when
            // its flag is already true; ACTIVAR_SUBSCRIBED_DE_TODOS_LOS_ESTADOS does not set it,
            // so only a request naming CDM_TotalBatteryCapacity turns it on.
            if (ProgramMINOVAN.estados.SUBSCRIBED_CDM_TotalBatteryCapacity == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.CDM_TotalBatteryCapacity;
                string e_unit = ProgramMINOVAN.estados.CDM_TotalBatteryCapacity_e_unit;
                msgXML = msgXML + "<CDM_TotalBatteryCapacity e_unit='" + e_unit + "'>" + activo + "</CDM_TotalBatteryCapacity>";
            }

            if (ProgramMINOVAN.estados.SUBSCRIBED_CDM_MaxChargingTime == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.CDM_MaxChargingTime;
                // The local is named t_unit but is written out as the time_unit attribute,
                // matching the other charging-time entries.
                string t_unit = ProgramMINOVAN.estados.CDM_MaxChargingTime_time_unit;
                msgXML = msgXML + "<CDM_MaxChargingTime time_unit='" + t_unit + "'>" + activo + "</CDM_MaxChargingTime>";
            }

            if (ProgramMINOVAN.estados.SUBSCRIBED_CDM_EstimatedChargingTime == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.CDM_EstimatedChargingTime;
                string t_unit = ProgramMINOVAN.estados.CDM_EstimatedChargingTime_time_unit;
                msgXML = msgXML + "<CDM_EstimatedChargingTime time_unit='" + t_unit + "'>" + activo + "</CDM_EstimatedChargingTime>";
            }

            if (ProgramMINOVAN.estados.SUBSCRIBED_CDM_TargetBatteryVoltage == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.CDM_TargetBatteryVoltage;
                string u_unit = ProgramMINOVAN.estados.CDM_TargetBatteryVoltage_u_unit;
                msgXML = msgXML + "<CDM_TargetBatteryVoltage u_unit='" + u_unit + "'>" + activo + "</CDM_TargetBatteryVoltage>";
            }

            if (ProgramMINOVAN.estados.SUBSCRIBED_CDM_RequestedCurrent == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.CDM_RequestedCurrent;
                string i_unit = ProgramMINOVAN.estados.CDM_RequestedCurrent_i_unit;
                msgXML = msgXML + "<CDM_RequestedCurrent i_unit='" + i_unit + "'>" + activo + "</CDM_RequestedCurrent>";
            }

            if (ProgramMINOVAN.estados.SUBSCRIBED_CDM_RemainingBatteryEnergy == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.CDM_RemainingBatteryEnergy;
                string e_unit = ProgramMINOVAN.estados.CDM_RemainingBatteryEnergy_e_unit;
                msgXML = msgXML + "<CDM_RemainingBatteryEnergy e_unit='" + e_unit + "'>" + activo + "</CDM_RemainingBatteryEnergy>";
            }

            // Flag and status entries carry no unit attribute; their text is sent exactly as
            // stored.
            if (ProgramMINOVAN.estados.SUBSCRIBED_CDM_VehicleFaultFlag == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.CDM_VehicleFaultFlag;
                msgXML = msgXML + "<CDM_VehicleFaultFlag>" + activo + "</CDM_VehicleFaultFlag>";
            }

            if (ProgramMINOVAN.estados.SUBSCRIBED_CDM_VehicleStatusFlag == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.CDM_VehicleStatusFlag;
                msgXML = msgXML + "<CDM_VehicleStatusFlag>" + activo + "</CDM_VehicleStatusFlag>";
            }

            // CDM_AvailableCurrent follows CDM_AvailableVoltage in the report.
            if (ProgramMINOVAN.estados.SUBSCRIBED_CDM_AvailableVoltage == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.CDM_AvailableVoltage;
                string u_unit = ProgramMINOVAN.estados.CDM_AvailableVoltage_u_unit;
                msgXML = msgXML + "<CDM_AvailableVoltage u_unit='" + u_unit + "'>" + activo + "</CDM_AvailableVoltage>";
            }

            if (ProgramMINOVAN.estados.SUBSCRIBED_CDM_AvailableCurrent == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.CDM_AvailableCurrent;
                string i_unit = ProgramMINOVAN.estados.CDM_AvailableCurrent_i_unit;
                msgXML = msgXML + "<CDM_AvailableCurrent i_unit='" + i_unit + "'>" + activo + "</CDM_AvailableCurrent>";
            }

            if (ProgramMINOVAN.estados.SUBSCRIBED_CDM_PresentVoltage == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.CDM_PresentVoltage;

                string u_unit = ProgramMINOVAN.estados.CDM_PresentVoltage_u_unit;
                msgXML = msgXML + "<CDM_PresentVoltage u_unit='" + u_unit + "'>" + activo + "</CDM_PresentVoltage>";
            }

            if (ProgramMINOVAN.estados.SUBSCRIBED_CDM_PresentCurrent == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.CDM_PresentCurrent;
                string i_unit = ProgramMINOVAN.estados.CDM_PresentCurrent_i_unit;
                msgXML = msgXML + "<CDM_PresentCurrent i_unit='" + i_unit + "'>" + activo + "</CDM_PresentCurrent>";
            }

            if (ProgramMINOVAN.estados.SUBSCRIBED_CDM_Connector_Interlocked == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.CDM_Connector_Interlocked;
                msgXML = msgXML + "<CDM_Connector_Interlocked>" + activo + "</CDM_Connector_Interlocked>";
            }

            if (ProgramMINOVAN.estados.SUBSCRIBED_CDM_RemainingChargingTime == false) { }
            else
            {
                activo = ProgramMINOVAN.estados.CDM_RemainingChargingTime;
                string t_unit = ProgramMINOVAN.estados.CDM_RemainingChargingTime_time_unit;
                msgXML = msgXML + "<CDM_RemainingChargingTime time_unit='" + t_unit + "'>" + activo + "</CDM_RemainingChargingTime>";
            }



            ///Agrego el cierre del XML de STATES
            msgXML = msgXML + "</STATES></command>";
        }

        /// <summary>
        /// Raises the subscription flag for each state name that appears anywhere in the received
        /// document, matched by element name through GetElementsByTagName regardless of nesting.
        /// Flags for names absent from the request are left as they were, so subscriptions
        /// accumulate across requests and are never cleared here. For nine of the measured values
        /// the first matching element's content is also stored as a THRESHOLD value.
        /// </summary>
        public void ACTIVAR_SUBSCRIBED_DE_LOS_ESTADOS_RECIBIDOS(System.Xml.XmlDocument f)
        {
            XmlNodeList Section_State_list = f.GetElementsByTagName("Section_State");
            int GET_Section_State_Count = Section_State_list.Count;
            // A count of zero means the name is absent; several occurrences still just set the
            // flag once.
            if (GET_Section_State_Count == 0) { }
            else { ProgramMINOVAN.estados.SUBSCRIBED_Section_State = true;}

            XmlNodeList GFCI_Fault_list = f.GetElementsByTagName("GFCI_Fault");
            int GFCI_Fault_Count = GFCI_Fault_list.Count;
            if (GFCI_Fault_Count == 0) { }
            else { ProgramMINOVAN.estados.SUBSCRIBED_GFCI_Fault = true; }

            XmlNodeList CB_Fault_list = f.GetElementsByTagName("CB_Fault");
            int CB_Fault_Count = CB_Fault_list.Count;
            if (CB_Fault_Count == 0) { }
            else { ProgramMINOVAN.estados.SUBSCRIBED_CB_Fault = true; }

            XmlNodeList RFID_UID_last_read_list = f.GetElementsByTagName("RFID_UID_last_read");
            int RFID_UID_last_read_Count = RFID_UID_last_read_list.Count;
            if (RFID_UID_last_read_Count == 0) { }
            else { ProgramMINOVAN.estados.SUBSCRIBED_RFID_UID_last_read = true; }

            XmlNodeList MaintenanceOpMode_list = f.GetElementsByTagName("MaintenanceOpMode");
            int MaintenanceOpMode_Count = MaintenanceOpMode_list.Count;
            if (MaintenanceOpMode_Count == 0) { }
            else { ProgramMINOVAN.estados.SUBSCRIBED_MaintenanceOpMode = true; }

            XmlNodeList ActiveOpMode_list = f.GetElementsByTagName("ActiveOpMode");
            int ActiveOpMode_Count = ActiveOpMode_list.Count;
            if (ActiveOpMode_Count == 0) { }
            else { ProgramMINOVAN.estados.SUBSCRIBED_ActiveOpMode = true; }

            XmlNodeList CDM_Temp_Status_Cabinet_list = f.GetElementsByTagName("CDM_Temp_Status_Cabinet");
            int CDM_Temp_Status_Cabinet_Count = CDM_Temp_Status_Cabinet_list.Count;
            if (CDM_Temp_Status_Cabinet_Count == 0) { }
            else { ProgramMINOVAN.estados.SUBSCRIBED_CDM_Temp_Status_Cabinet = true; }

            XmlNodeList CDM_Temp_Value_Cabinet_list = f.GetElementsByTagName("CDM_Temp_Value_Cabinet");
            int CDM_Temp_Value_Cabinet_Count = CDM_Temp_Value_Cabinet_list.Count;
            if (CDM_Temp_Value_Cabinet_Count == 0) { }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_Temp_Value_Cabinet = true;
                // HasChildNodes is true whenever the element has text, since the text is itself a
                // child node: for <CDM_Temp_Value_Cabinet>40</CDM_Temp_Value_Cabinet> FirstChild
                // is that text node and the threshold becomes "40". If the first child is an
                // element, its whole text content is taken instead. An empty element leaves the
                // previous threshold untouched, and only the first occurrence is read.
                if (CDM_Temp_Value_Cabinet_list[0].HasChildNodes)
                {
                    // Stored as the raw string with no number parsing here, so a non-numeric value
                    // is kept as is.
                    ProgramMINOVAN.estados.THRESHOLD_CDM_Temp_Value_Cabinet = CDM_Temp_Value_Cabinet_list[0].FirstChild.InnerText;
                }
            }

            XmlNodeList CDM_Temp_Status_Converter_list = f.GetElementsByTagName("CDM_Temp_Status_Converter");
            int CDM_Temp_Status_Converter_Count = CDM_Temp_Status_Converter_list.Count;
            if (CDM_Temp_Status_Converter_Count == 0) { }
            else { ProgramMINOVAN.estados.SUBSCRIBED_CDM_Temp_Status_Converter = true; }

            XmlNodeList CDM_Temp_Value_Converter_list = f.GetElementsByTagName("CDM_Temp_Value_Converter");
            int CDM_Temp_Value_Converter_Count = CDM_Temp_Value_Converter_list.Count;
            if (CDM_Temp_Value_Converter_Count == 0) { }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_Temp_Value_Converter = true;
                if (CDM_Temp_Value_Converter_list[0].HasChildNodes)
                {
                    ProgramMINOVAN.estados.THRESHOLD_CDM_Temp_Value_Converter = CDM_Temp_Value_Converter_list[0].FirstChild.InnerText;
                }
            }

            XmlNodeList CDM_PresentPower_list = f.GetElementsByTagName("CDM_PresentPower");
            int CDM_PresentPower_Count = CDM_PresentPower_list.Count;
            if (CDM_PresentPower_Count == 0) { }
            else {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_PresentPower = true;
                if (CDM_PresentPower_list[0].HasChildNodes)
                {
                    ProgramMINOVAN.estados.THRESHOLD_CDM_PresentPower = CDM_PresentPower_list[0].FirstChild.InnerText;
                }
            }

            XmlNodeList CDM_TotalEnergy_list = f.GetElementsByTagName("CDM_TotalEnergy");
            int CDM_TotalEnergy_Count = CDM_TotalEnergy_list.Count;
            if (CDM_TotalEnergy_Count == 0) { }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_TotalEnergy = true;
                if (CDM_TotalEnergy_list[0].HasChildNodes)
                {
                    ProgramMINOVAN.estados.THRESHOLD_CDM_TotalEnergy = CDM_TotalEnergy_list[0].FirstChild.InnerText;
                }
            }

            // Names from here through CDM_TargetBatteryVoltage only raise their flag; any content
            // inside those elements is ignored.
            XmlNodeList CDM_MaxBatteryVoltaje_list = f.GetElementsByTagName("CDM_MaxBatteryVoltaje");
            int CDM_MaxBatteryVoltaje_Count = CDM_MaxBatteryVoltaje_list.Count;
            if (CDM_MaxBatteryVoltaje_Count == 0) { }
            else { ProgramMINOVAN.estados.SUBSCRIBED_CDM_MaxBatteryVoltaje = true; }

            // Within this class, a request containing this name is the only path that raises the
            // battery capacity flag.
            XmlNodeList CDM_TotalBatteryCapacity_list = f.GetElementsByTagName("CDM_TotalBatteryCapacity");
            int CDM_TotalBatteryCapacity_Count = CDM_TotalBatteryCapacity_list.Count;
            if (CDM_TotalBatteryCapacity_Count == 0) { }
            else { ProgramMINOVAN.estados.SUBSCRIBED_CDM_TotalBatteryCapacity = true; }

            XmlNodeList CDM_MaxChargingTime_list = f.GetElementsByTagName("CDM_MaxChargingTime");
            int CDM_MaxChargingTime_Count = CDM_MaxChargingTime_list.Count;
            if (CDM_MaxChargingTime_Count == 0) { }
            else { ProgramMINOVAN.estados.SUBSCRIBED_CDM_MaxChargingTime = true; }

            XmlNodeList CDM_EstimatedChargingTime_list = f.GetElementsByTagName("CDM_EstimatedChargingTime");
            int CDM_EstimatedChargingTime_Count = CDM_EstimatedChargingTime_list.Count;
            if (CDM_EstimatedChargingTime_Count == 0) { }
            else { ProgramMINOVAN.estados.SUBSCRIBED_CDM_EstimatedChargingTime = true; }

            XmlNodeList CDM_TargetBatteryVoltage_list = f.GetElementsByTagName("CDM_TargetBatteryVoltage");
            int CDM_TargetBatteryVoltage_Count = CDM_TargetBatteryVoltage_list.Count;
            if (CDM_TargetBatteryVoltage_Count == 0) { }
            else { ProgramMINOVAN.estados.SUBSCRIBED_CDM_TargetBatteryVoltage = true; }

            XmlNodeList CDM_RequestedCurrent_list = f.GetElementsByTagName("CDM_RequestedCurrent");
            int CDM_RequestedCurrent_Count = CDM_RequestedCurrent_list.Count;
            if (CDM_RequestedCurrent_Count == 0) { }
            else
            {
                // Of the vehicle-side entries, only the requested current takes a threshold;
                // CDM_TargetBatteryVoltage and the charging-time limits above do not.
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_RequestedCurrent = true;
                if (CDM_RequestedCurrent_list[0].HasChildNodes)
                {
                    ProgramMINOVAN.estados.THRESHOLD_CDM_RequestedCurrent = CDM_RequestedCurrent_list[0].FirstChild.InnerText;
                }
            }

            XmlNodeList CDM_RemainingBatteryEnergy_list = f.GetElementsByTagName("CDM_RemainingBatteryEnergy");
            int CDM_RemainingBatteryEnergy_Count = CDM_RemainingBatteryEnergy_list.Count;
            if (CDM_RemainingBatteryEnergy_Count == 0) { }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_RemainingBatteryEnergy = true;
                if (CDM_RemainingBatteryEnergy_list[0].HasChildNodes)
                {
                    ProgramMINOVAN.estados.THRESHOLD_CDM_RemainingBatteryEnergy = CDM_RemainingBatteryEnergy_list[0].FirstChild.InnerText;
                }
            }

            // Fault and status flags, available voltage and current, and the interlock state have
            // no threshold branch; only their subscription flag is set.
            XmlNodeList CDM_VehicleFaultFlag_list = f.GetElementsByTagName("CDM_VehicleFaultFlag");
            int CDM_VehicleFaultFlag_Count = CDM_VehicleFaultFlag_list.Count;
            if (CDM_VehicleFaultFlag_Count == 0) { }
            else { ProgramMINOVAN.estados.SUBSCRIBED_CDM_VehicleFaultFlag = true; }

            XmlNodeList CDM_VehicleStatusFlag_list = f.GetElementsByTagName("CDM_VehicleStatusFlag");
            int CDM_VehicleStatusFlag_Count = CDM_VehicleStatusFlag_list.Count;
            if (CDM_VehicleStatusFlag_Count == 0) { }
            else { ProgramMINOVAN.estados.SUBSCRIBED_CDM_VehicleStatusFlag = true;}

            XmlNodeList CDM_AvailableVoltage_list = f.GetElementsByTagName("CDM_AvailableVoltage");
            int CDM_AvailableVoltage_Count = CDM_AvailableVoltage_list.Count;
            if (CDM_AvailableVoltage_Count == 0) { }
            else { ProgramMINOVAN.estados.SUBSCRIBED_CDM_AvailableVoltage = true; }

            XmlNodeList CDM_AvailableCurrent_list = f.GetElementsByTagName("CDM_AvailableCurrent");
            int CDM_AvailableCurrent_Count = CDM_AvailableCurrent_list.Count;
            if (CDM_AvailableCurrent_Count == 0) { }
            else { ProgramMINOVAN.estados.SUBSCRIBED_CDM_AvailableCurrent = true; }

            XmlNodeList CDM_PresentVoltage_list = f.GetElementsByTagName("CDM_PresentVoltage");
            int CDM_PresentVoltage_Count = CDM_PresentVoltage_list.Count;
            if (CDM_PresentVoltage_Count == 0) { }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_PresentVoltage = true;
                if (CDM_PresentVoltage_list[0].HasChildNodes)
                {
                    ProgramMINOVAN.estados.THRESHOLD_CDM_PresentVoltage = CDM_PresentVoltage_list[0].FirstChild.InnerText;
                }
            }

            XmlNodeList CDM_PresentCurrent_list = f.GetElementsByTagName("CDM_PresentCurrent");
            int CDM_PresentCurrent_Count = CDM_PresentCurrent_list.Count;
            if (CDM_PresentCurrent_Count == 0) { }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_PresentCurrent = true;
                if (CDM_PresentCurrent_list[0].HasChildNodes)
                {
                    ProgramMINOVAN.estados.THRESHOLD_CDM_PresentCurrent = CDM_PresentCurrent_list[0].FirstChild.InnerText;
                }
            }

            XmlNodeList CDM_Connector_Interlocked_list = f.GetElementsByTagName("CDM_Connector_Interlocked");
            int CDM_Connector_Interlocked_Count = CDM_Connector_Interlocked_list.Count;
            if (CDM_Connector_Interlocked_Count == 0) { }
            else { ProgramMINOVAN.estados.SUBSCRIBED_CDM_Connector_Interlocked = true; }

            // The last of the nine threshold-bearing names; unlike CDM_MaxChargingTime and
            // CDM_EstimatedChargingTime, the remaining time can carry a threshold.
            XmlNodeList CDM_RemainingChargingTime_list = f.GetElementsByTagName("CDM_RemainingChargingTime");
            int CDM_RemainingChargingTime_Count = CDM_RemainingChargingTime_list.Count;
            if (CDM_RemainingChargingTime_Count == 0) { }
            else
            {
                ProgramMINOVAN.estados.SUBSCRIBED_CDM_RemainingChargingTime = true;
                if (CDM_RemainingChargingTime_list[0].HasChildNodes)
                {
                    ProgramMINOVAN.estados.THRESHOLD_CDM_RemainingChargingTime = CDM_RemainingChargingTime_list[0].FirstChild.InnerText;
                }
            }
        }

        /// <summary>
        /// Builds the positive commandAck echoing the request id, records it in
        /// ProgramMINOVAN.ultimo_comando_enviado, passes it to Form1.f2.TextoLabelInfo9 and saves a
        /// copy to disk. This class has no notOK variant, so each acknowledgement it builds reports
        /// OK.
        /// </summary>
        public void Crear_XML_de_OK_SUBSCRIBE_ON_CHANGE(string iden)
        {
            string header = "<?xml version='1.0' encoding='utf-8'?>";
            string msg = "<commandAck xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
            // If iden contains a quote or markup character, LoadXml below throws and the disk copy
            // is skipped, but msgXML keeps the malformed text and Enviar_msg_XML_2 would still
            // send it.
            string id = " id='" + iden + "'>"; 
            string ok = "<result>OK</result></commandAck>";
            msgXML = header + msg + id + ok;
             
            ProgramMINOVAN.ultimo_comando_enviado = "OK al SUBSCRIBE_ON_CHANGE";
            Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);

            //GUARDO EL MENSAJE XML QUE ENVIO AL SERVIDOR
            try
            {
                XmlDocument XMLDocument = new XmlDocument();
                XMLDocument.LoadXml(msgXML);
                // Save overwrites the same file each time, and SET_ACTIVE_OP_MODE writes its acks
                // to the same path, so the file holds only the most recent of those messages.
                XMLDocument.Save(@"\FFSDISK\Program Files\WCE_CHAdeMO\almacenxml\Datos_Enviados_Servidor.xml");
            }
            catch { }
        }

        /// <summary>
        /// Sends msgXML over the caller's open connection; the TcpClient is neither closed nor
        /// disposed here, so the connection stays with the caller.
        /// </summary>
        public void Enviar_msg_XML_2(System.Net.Sockets.TcpClient ClienteTCP)
        {
            //****RETORNO EL MENSAJE (ya sea OK o NotOk) AL SERVIDOR VIA TCP/IP
            try
            {
                NetworkStream netStream1 = ClienteTCP.GetStream();
                System.IO.BinaryWriter writer1 = new BinaryWriter(netStream1);

                byte[] buff = null;

                // When the stream cannot write, nothing is sent and KeepAliveTimer is not reset.
                if (netStream1.CanWrite)
                {
                    // The timer is reset before the write, so it counts as activity even if the
                    // write then fails.
                    ProgramMINOVAN.KeepAliveTimer = 0;
                    UTF8Encoding encoder = new UTF8Encoding();
                    // A null msgXML, meaning no builder ran yet, makes GetBytes throw here and the
                    // empty catch drops the send.
                    buff = encoder.GetBytes(msgXML);
                    int len = buff.Length;
                    string len_str = System.Convert.ToString(len);
                    Form1.f2.TextoLabelInfo4(len_str);

                    // One extra byte holds a zero after the UTF-8 text; label 4 shows the length
                    // without it, so a 200-byte XML text displays 200 while 201 bytes are written.
                    byte[] bufferCaracterFin = new byte[len + 1];

                    Array.Copy(buff, bufferCaracterFin, len);

                    bufferCaracterFin[len] = 0;

                    // Any failure from here, such as a closed socket, falls to the empty catch, so
                    // the caller gets no signal that the message was not sent.
                    writer1.Write(bufferCaracterFin);
                    writer1.Flush();
                }
            }
            catch { }
        }
    }
}
