/*
 * Holds the charger's configuration as pairs of text values: the one in effect (current) and a
 * pending one (new), plus unit strings for the timed, temperature and load values. At construction
 * it loads Parametros.xml into f_parametros, promotes every stored new value to current in memory
 * and in the file, and saves it; Actualizar_Parameters_New later writes the pending new values and
 * units back to that file. Crear_XML_de_parameter_XML reads the last server command from
 * Datos_Recibidos_Servidor.xml, stores each value it carries as new through
 * ProgramMINOVAN.Parameters, and builds a reply listing only the parameters the command left
 * empty. Crear_XML_de_todos_parameter_XML and Crear_XML_respuesta_a_new_recibidos build a full
 * report and an acknowledgement. Each builder replaces msgXML and Enviar_msg_XML_2 sends whatever
 * msgXML holds, so a message must be built before each send, while the Monitorizar methods pass
 * either set of values to Form1.f2.
 */
using System;
using System.Net.Sockets;
using System.Xml;
using System.IO;

namespace WCE_CHAdeMO
{
    /// <summary>
    /// Every parameter is kept as a plain string from file to command to reply; nothing in this
    /// class parses or range-checks numbers, addresses, booleans or offsets, so any text the server
    /// or the file supplies is stored and echoed exactly as it arrived.
    /// </summary>
    public class PARAMETER
    {
        /// <summary>
        /// The loaded Parametros.xml, kept for the object's whole life. Each parameter appears in
        /// it as two elements named with the suffixes _new and _current, and each unit appears as
        /// the first attribute of an element carrying the bare parameter name. Rellenar reads from
        /// this document, Actualizar_Parameters_New writes into it and saves it to disk.
        /// </summary>
        public XmlDocument f_parametros;

        /// <summary>
        /// Shared output buffer. Crear_XML_respuesta_a_new_recibidos and the two PARAMETER builders
        /// each replace it from scratch, and Enviar_msg_XML_2 encodes whatever it holds when
        /// called, so a send that is not preceded by a build repeats the previous message.
        /// </summary>
        public string msgXML;//lo uso en el envio
        //los parametros "New": Son aquellos qeu se pueden configurar desde WCE_CHAdeMO.
        public string Name_current;
        /// <summary>
        /// In every pair, _current is the value in effect and _new the pending one. In this class
        /// _current fields are assigned only in Rellenar, copied from _new, so a value received
        /// from the server becomes current only when a new instance is constructed and Rellenar
        /// runs again.
        /// </summary>
        public string Name_new;
        public bool Name_dif;

        /// <summary>
        /// Kept as received text, such as -07:00 in the sample inside Crear_XML_de_parameter_XML;
        /// nothing here turns it into a time offset or checks its sign or format.
        /// </summary>
        public string TimeOffsetUTC_current;
        public string TimeOffsetUTC_new;
        public bool TimeOffsetUTC_dif;

        /// <summary>
        /// A mode value held as text; no set of allowed modes is enforced in this class, so any
        /// string the server sends is saved and later promoted to current.
        /// </summary>
        public string CP_Modes_current;
        public string CP_Modes_new;
        public bool CP_Modes_dif;

        public string Allow_Other_ID_current;
        public string Allow_Other_ID_new;
        public bool Allow_Other_ID_dif;

        /// <summary>
        /// The charger password is held, saved to Parametros.xml and passed to both Monitorizar
        /// methods as plain text, like every other field here; only the replies pass it through
        /// SET_TIME.EscaparAtributoXML.
        /// </summary>
        public string CP_PWD_current;
        public string CP_PWD_new;
        public bool CP_PWD_dif;

        /// <summary>
        /// GSM settings follow the same pattern as the others: written to the file by
        /// Actualizar_Parameters_New and returned to the server in the GSM_parameter group whenever
        /// they are queried.
        /// </summary>
        public string GSM_pin_current;
        public string GSM_pin_new;
        public bool GSM_pin_dif;

        public string GSM_apn_current;
        public string GSM_apn_new;
        public bool GSM_apn_dif;

        public string GSM_user_current;
        public string GSM_user_new;
        public bool GSM_user_dif;

        public string GSM_pwd_current;
        public string GSM_pwd_new;
        public bool GSM_pwd_dif;

        /// <summary>
        /// The number alone; its unit lives in KeepAliveInterval_time_unit, so both fields must be
        /// read together to know the interval's length.
        /// </summary>
        public string KeepAliveInterval_current;
        public string KeepAliveInterval_new;
        /// <summary>
        /// Unit strings are single values, not current/new pairs. Rellenar reads them from the
        /// first attribute of the bare-named element in Parametros.xml, Actualizar_Parameters_New
        /// writes them back there, and Crear_XML_de_parameter_XML replaces them on this instance
        /// whenever a command element carries an attribute.
        /// </summary>
        public string KeepAliveInterval_time_unit;
        public bool KeepAliveInterval_dif;

        /// <summary>
        /// Network settings are stored as text with no address or mask validation here; they travel
        /// in the NetComm/Charging_Point group of every reply.
        /// </summary>
        public string Local_IP_current;
        public string Local_IP_new;
        public bool Local_IP_dif;

        public string Local_Subnet_current;
        public string Local_Subnet_new;
        public bool Local_Subnet_dif;

        public string Dhcp_current;
        public string Dhcp_new;
        public bool Dhcp_dif;

        public string Network_Connection_current;
        public string Network_Connection_new;
        public bool Network_Connection_dif;

        public string DNS_Server_current;
        public string DNS_Server_new;
        public bool DNS_Server_dif;

        public string Gateway_current;
        public string Gateway_new;
        public bool Gateway_dif;

        /// <summary>
        /// Operation Center connection settings; in replies they form the Operation_Center group
        /// inside NetComm, next to the charger's own network group.
        /// </summary>
        public string OC_Fqdn_current;
        public string OC_Fqdn_new;
        public bool OC_Fqdn_dif;

        public string OC_Port_current;
        public string OC_Port_new;
        public bool OC_Port_dif;

        public string OC_Response_Timeout_current;
        public string OC_Response_Timeout_new;
        public string OC_Response_Timeout_time_unit;
        public bool OC_Response_Timeout_dif;

        public string OC_Connection_Timeout_current;
        public string OC_Connection_Timeout_new;
        public string OC_Connection_Timeout_time_unit;
        public bool OC_Connection_Timeout_dif;

        /// <summary>
        /// Coordinates kept as the received text, so the sign, precision and decimal separator stay
        /// as the server or the file wrote them.
        /// </summary>
        public string PositionLong_current;
        public string PositionLong_new;
        public bool PositionLong_dif;

        public string PositionLat_current;
        public string PositionLat_new;
        public bool PositionLat_dif;

        public string PositionAlt_current;
        public string PositionAlt_new;
        public bool PositionAlt_dif;

        /// <summary>
        /// Temperature limits are addressed in commands by position rather than by name:
        /// Crear_XML_de_parameter_XML takes the first, second and third child of CDM_Cabinet as
        /// min, max and warm.
        /// </summary>
        public string CDM_Cabinet_min_current;
        public string CDM_Cabinet_min_new;
        /// <summary>
        /// The six temperature units are named t_unit, matching the attribute written in replies. A
        /// received limit sets its own unit field on this instance to the fixed text C instead of
        /// reading the command's attribute.
        /// </summary>
        public string CDM_Cabinet_min_t_unit;
        public bool CDM_Cabinet_min_dif;

        public string CDM_Cabinet_max_current;
        public string CDM_Cabinet_max_new;
        public string CDM_Cabinet_max_t_unit;
        public bool CDM_Cabinet_max_dif;

        public string CDM_Cabinet_warm_current;
        public string CDM_Cabinet_warm_new;
        public string CDM_Cabinet_warm_t_unit;
        public bool CDM_Cabinet_warm_dif;

        public string CDM_Converter_min_current;
        public string CDM_Converter_min_new;
        public string CDM_Converter_min_t_unit;
        public bool CDM_Converter_min_dif;

        public string CDM_Converter_max_current;
        public string CDM_Converter_max_new;
        public string CDM_Converter_max_t_unit;
        public bool CDM_Converter_max_dif;

        public string CDM_Converter_warm_current;
        public string CDM_Converter_warm_new;
        public string CDM_Converter_warm_t_unit;
        public bool CDM_Converter_warm_dif;

        public string ConnectedLoad_current;
        public string ConnectedLoad_new;
        /// <summary>
        /// Named i_unit after the attribute used in the ConnectedLoad element of replies, unlike
        /// the time_unit attribute of the timed values.
        /// </summary>
        public string ConnectedLoad_i_unit;
        public bool ConnectedLoad_dif;

        /// <summary>
        /// Each timeout has its own unit field, read from the command's first attribute when a
        /// Timeout_ element arrives with one.
        /// </summary>
        public string Timeout_Plug_current;
        public string Timeout_Plug_new;
        public string Timeout_Plug_time_unit;
        public bool Timeout_Plug_dif;

        public string Timeout_Authenticate_current;
        public string Timeout_Authenticate_new;
        public string Timeout_Authenticate_time_unit;
        public bool Timeout_Authenticate_dif;

        public string Timeout_DisplayIdle_current;
        public string Timeout_DisplayIdle_new;
        public string Timeout_DisplayIdle_time_unit;
        public bool Timeout_DisplayIdle_dif;

        //Values that does not come directly to the charger 
        public string Address_Field1_current;
        /// <summary>
        /// Address fields follow the same current/new pattern, are saved by
        /// Actualizar_Parameters_New and are listed in the Address group of replies, although they
        /// carry no unit.
        /// </summary>
        public string Address_Field1_new;
        public bool Address_Field1_dif;

        public string Address_Field2_current;
        public string Address_Field2_new;
        public bool Address_Field2_dif;

        public string ZIP_code_current;
        public string ZIP_code_new;
        public bool ZIP_code_dif;

        public string City_current;
        public string City_new;
        public bool City_dif;

        public string Country_current;
        public string Country_new;
        public bool Country_dif;

        /// <summary>
        /// Set false at the start of Crear_XML_de_parameter_XML and true by any branch there that
        /// stores a received value; nothing else in this class changes it, so it describes only the
        /// last call.
        /// </summary>
        public bool recibido_new=false;


        /// <summary>
        /// Requires Parametros.xml to exist and to contain every _new, _current and unit element;
        /// Load throws on a missing or malformed file and Rellenar throws on the first missing
        /// element, so a failure here propagates out of the constructor.
        /// </summary>
        public PARAMETER()
        {
            f_parametros = new XmlDocument();
            // The document must be loaded before Rellenar indexes into it, because every lookup in
            // Rellenar runs against f_parametros.
            f_parametros.Load("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\Parametros.xml");
            //Rellenamos los Parameters_new y los current a dichos new. Y los parameters xml.
            //Queremos que los parametros xml tengan lo last new, por si se desconecta energía
            Rellenar_Parameters_desde_Parameters_XML();//a f_parameters_xml, Parameters_new y Parameters_current
            // Saving persists the promotion: the file's _current elements now match what this
            // instance runs with, while its _new elements are left as they were, so a power loss
            // right after start keeps both in agreement.
            f_parametros.Save("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\Parametros.xml");

        }
        /// <summary>
        /// Each block repeats one pattern: read the text of element X_new into field X_new, copy it
        /// to field X_current, and overwrite element X_current with the same text; timed,
        /// temperature and load values then read their unit from the bare-named element. Example: a
        /// file holding Name_new CP-7 and Name_current OLD leaves both fields and both elements at
        /// CP-7. Calling it again later copies whatever f_parametros then holds and changes the
        /// document without saving it.
        /// </summary>
        public void Rellenar_Parameters_desde_Parameters_XML()
        {
            // GetElementsByTagName matches the full tag name, so Name_new and Name_current are
            // found separately and neither matches the bare Name. Index 0 takes the first match in
            // document order; on an empty list the indexer yields null, so a missing element
            // throws at InnerText.
            XmlNodeList nodeListNamenew = f_parametros.GetElementsByTagName("Name_new");
            Name_new = nodeListNamenew[0].InnerText;
            Name_current = Name_new;
            XmlNodeList nodeListNamecurr = f_parametros.GetElementsByTagName("Name_current");
            // The element is set from the element's own text rather than the field, but both hold
            // the same string at this point, so the file and memory agree.
            nodeListNamecurr[0].InnerText = nodeListNamenew[0].InnerText;

            // Same three steps for the time offset; the value is copied as text, so the file's
            // current element receives exactly the characters stored as new.
            XmlNodeList nodeListTimeOffsetnew = f_parametros.GetElementsByTagName("TimeOffsetUTC_new");
            TimeOffsetUTC_new = nodeListTimeOffsetnew[0].InnerText;
            TimeOffsetUTC_current = TimeOffsetUTC_new;
            XmlNodeList nodeListTimeOffsetcurr = f_parametros.GetElementsByTagName("TimeOffsetUTC_current");
            nodeListTimeOffsetcurr[0].InnerText = nodeListTimeOffsetnew[0].InnerText;

            XmlNodeList nodeListCPModesnew = f_parametros.GetElementsByTagName("CP_Modes_new");
            CP_Modes_new = nodeListCPModesnew[0].InnerText;
            CP_Modes_current = CP_Modes_new;
            XmlNodeList nodeListCPModescurr = f_parametros.GetElementsByTagName("CP_Modes_current");
            nodeListCPModescurr[0].InnerText= nodeListCPModesnew[0].InnerText;

            XmlNodeList nodeListAloIDnew = f_parametros.GetElementsByTagName("Allow_Other_ID_new");
            Allow_Other_ID_new = nodeListAloIDnew[0].InnerText;
            Allow_Other_ID_current = Allow_Other_ID_new;
            XmlNodeList nodeListAloIDcurr = f_parametros.GetElementsByTagName("Allow_Other_ID_current");
            nodeListAloIDcurr[0].InnerText = nodeListAloIDnew[0].InnerText;

            XmlNodeList nodeListCPPWDnew = f_parametros.GetElementsByTagName("CP_PWD_new");
            CP_PWD_new = nodeListCPPWDnew[0].InnerText;
            CP_PWD_current = CP_PWD_new;
            XmlNodeList nodeListCPPWDcurr = f_parametros.GetElementsByTagName("CP_PWD_current");
            nodeListCPPWDcurr[0].InnerText = nodeListCPPWDnew[0].InnerText;

            // The four GSM blocks are identical in shape; if Parametros.xml lacks any one of their
            // eight elements, the method stops there and the later parameters keep their default
            // null values.
            XmlNodeList nodeListGSMPinnew = f_parametros.GetElementsByTagName("GSM_pin_new");
            GSM_pin_new = nodeListGSMPinnew[0].InnerText;
            GSM_pin_current = GSM_pin_new;
            XmlNodeList nodeListGSMPincurr = f_parametros.GetElementsByTagName("GSM_pin_current");
            nodeListGSMPincurr[0].InnerText = nodeListGSMPinnew[0].InnerText;

            XmlNodeList nodeListGSMApnnew = f_parametros.GetElementsByTagName("GSM_apn_new");
            GSM_apn_new = nodeListGSMApnnew[0].InnerText;
            GSM_apn_current = GSM_apn_new;
            XmlNodeList nodeListGSMApncurr = f_parametros.GetElementsByTagName("GSM_apn_current");
            nodeListGSMApncurr[0].InnerText = nodeListGSMApnnew[0].InnerText;

            XmlNodeList nodeListGSMUsernew = f_parametros.GetElementsByTagName("GSM_user_new");
            GSM_user_new = nodeListGSMUsernew[0].InnerText;
            GSM_user_current = GSM_user_new;
            XmlNodeList nodeListGSMUsercurr = f_parametros.GetElementsByTagName("GSM_user_current");
            nodeListGSMUsercurr[0].InnerText = nodeListGSMUsernew[0].InnerText;

            XmlNodeList nodeListGSMPwdnew = f_parametros.GetElementsByTagName("GSM_pwd_new");
            GSM_pwd_new = nodeListGSMPwdnew[0].InnerText;
            GSM_pwd_current = GSM_pwd_new;
            XmlNodeList nodeListGSMPwdcurr = f_parametros.GetElementsByTagName("GSM_pwd_current");
            nodeListGSMPwdcurr[0].InnerText = nodeListGSMPwdnew[0].InnerText;

            XmlNodeList nodeListKeepAlimenew = f_parametros.GetElementsByTagName("KeepAliveInterval_new");
            KeepAliveInterval_new = nodeListKeepAlimenew[0].InnerText;
            KeepAliveInterval_current = KeepAliveInterval_new;
            XmlNodeList nodeListKeepAlimecurr = f_parametros.GetElementsByTagName("KeepAliveInterval_current");
            nodeListKeepAlimecurr[0].InnerText = nodeListKeepAlimenew[0].InnerText;
            // The bare KeepAliveInterval tag is distinct from KeepAliveInterval_new, so this finds
            // the element that holds the unit attribute. Only the first attribute is read,
            // whatever its name, and an element with no attributes makes the index throw.
            XmlNodeList nodeListKeepAliveunit = f_parametros.GetElementsByTagName("KeepAliveInterval");
            XmlAttributeCollection coleccion_u = nodeListKeepAliveunit[0].Attributes;
            KeepAliveInterval_time_unit = coleccion_u[0].Value;

            // From here the network group repeats the plain pattern without units: Local_IP,
            // Local_Subnet, Dhcp, Network_Connection, DNS_Server and Gateway.
            XmlNodeList nodeListLocalIPnew = f_parametros.GetElementsByTagName("Local_IP_new");
            Local_IP_new = nodeListLocalIPnew[0].InnerText;
            Local_IP_current = Local_IP_new;
            XmlNodeList nodeListLocalIPcurr = f_parametros.GetElementsByTagName("Local_IP_current");
            nodeListLocalIPcurr[0].InnerText = nodeListLocalIPnew[0].InnerText;

            XmlNodeList nodeListLocalSubnewa = f_parametros.GetElementsByTagName("Local_Subnet_new");
            Local_Subnet_new = nodeListLocalSubnewa[0].InnerText;
            Local_Subnet_current = Local_Subnet_new;
            XmlNodeList nodeListLocalSubcurr = f_parametros.GetElementsByTagName("Local_Subnet_current");
            nodeListLocalSubcurr[0].InnerText = nodeListLocalSubnewa[0].InnerText;

            XmlNodeList nodeListDhcpnew = f_parametros.GetElementsByTagName("Dhcp_new");
            Dhcp_new = nodeListDhcpnew[0].InnerText;
            Dhcp_current = Dhcp_new;
            XmlNodeList nodeListDhcpcurr = f_parametros.GetElementsByTagName("Dhcp_current");
            nodeListDhcpcurr[0].InnerText = nodeListDhcpnew[0].InnerText;

            XmlNodeList nodeListResnew = f_parametros.GetElementsByTagName("Network_Connection_new");
            Network_Connection_new = nodeListResnew[0].InnerText;
            Network_Connection_current = Network_Connection_new;
            XmlNodeList nodeListRescurr = f_parametros.GetElementsByTagName("Network_Connection_current");
            nodeListRescurr[0].InnerText = nodeListResnew[0].InnerText;

            XmlNodeList nodeListDNSnew = f_parametros.GetElementsByTagName("DNS_Server_new");
            DNS_Server_new = nodeListDNSnew[0].InnerText;
            DNS_Server_current = DNS_Server_new;
            XmlNodeList nodeListDNScurr = f_parametros.GetElementsByTagName("DNS_Server_current");
            nodeListDNScurr[0].InnerText = nodeListDNSnew[0].InnerText;

            XmlNodeList nodeListGatenew = f_parametros.GetElementsByTagName("Gateway_new");
            Gateway_new = nodeListGatenew[0].InnerText;
            Gateway_current = Gateway_new;
            XmlNodeList nodeListGatecurr = f_parametros.GetElementsByTagName("Gateway_current");
            nodeListGatecurr[0].InnerText = nodeListGatenew[0].InnerText;

            // The Operation Center values follow; the two timeouts among them add a unit read from
            // their bare-named element.
            XmlNodeList nodeListOC_Fqnew = f_parametros.GetElementsByTagName("OC_Fqdn_new");
            OC_Fqdn_new = nodeListOC_Fqnew[0].InnerText;
            OC_Fqdn_current = OC_Fqdn_new;
            XmlNodeList nodeListOC_Fqcurr = f_parametros.GetElementsByTagName("OC_Fqdn_current");
            nodeListOC_Fqcurr[0].InnerText = nodeListOC_Fqnew[0].InnerText;

            XmlNodeList nodeListOC_Portnew = f_parametros.GetElementsByTagName("OC_Port_new");
            OC_Port_new = nodeListOC_Portnew[0].InnerText;
            OC_Port_current = OC_Port_new;
            XmlNodeList nodeListOC_Portcurr = f_parametros.GetElementsByTagName("OC_Port_current");
            nodeListOC_Portcurr[0].InnerText = nodeListOC_Portnew[0].InnerText;

            XmlNodeList nodeListOC_Rnew = f_parametros.GetElementsByTagName("OC_Response_Timeout_new");
            OC_Response_Timeout_new = nodeListOC_Rnew[0].InnerText;
            OC_Response_Timeout_current = OC_Response_Timeout_new;
            XmlNodeList nodeListOC_Rcurr = f_parametros.GetElementsByTagName("OC_Response_Timeout_current");
            nodeListOC_Rcurr[0].InnerText = nodeListOC_Rnew[0].InnerText;
            XmlNodeList nodeListOC_Rtunit = f_parametros.GetElementsByTagName("OC_Response_Timeout");
            // Same first-attribute rule as KeepAliveInterval: if the attributes of
            // OC_Response_Timeout in Parametros.xml were reordered, a different attribute's value
            // would become the unit.
            XmlAttributeCollection coleccion_ru = nodeListOC_Rtunit[0].Attributes;
            OC_Response_Timeout_time_unit = coleccion_ru[0].Value;

            XmlNodeList nodeListOC_Cummynew = f_parametros.GetElementsByTagName("OC_Connection_Timeout_new");
            OC_Connection_Timeout_new = nodeListOC_Cummynew[0].InnerText;
            OC_Connection_Timeout_current = OC_Connection_Timeout_new;
            XmlNodeList nodeListOC_Cummycurr = f_parametros.GetElementsByTagName("OC_Connection_Timeout_current");
            nodeListOC_Cummycurr[0].InnerText = nodeListOC_Cummynew[0].InnerText;
            XmlNodeList nodeListOC_Cummytunit = f_parametros.GetElementsByTagName("OC_Connection_Timeout");
            XmlAttributeCollection coleccion_cummyut = nodeListOC_Cummytunit[0].Attributes;
            OC_Connection_Timeout_time_unit = coleccion_cummyut[0].Value;

            // Position values carry no unit and use the plain pattern.
            XmlNodeList nodeList_PositionLongnew = f_parametros.GetElementsByTagName("PositionLong_new");
            PositionLong_new = nodeList_PositionLongnew[0].InnerText;
            PositionLong_current = PositionLong_new;
            XmlNodeList nodeList_PositionLongcurr = f_parametros.GetElementsByTagName("PositionLong_current");
            nodeList_PositionLongcurr[0].InnerText = nodeList_PositionLongnew[0].InnerText;

            XmlNodeList nodeList_PositionLatnew = f_parametros.GetElementsByTagName("PositionLat_new");
            PositionLat_new = nodeList_PositionLatnew[0].InnerText;
            PositionLat_current = PositionLat_new;
            XmlNodeList nodeList_PositionLatcurr = f_parametros.GetElementsByTagName("PositionLat_current");
            nodeList_PositionLatcurr[0].InnerText = nodeList_PositionLatnew[0].InnerText;

            XmlNodeList nodeList_PositionAltnew = f_parametros.GetElementsByTagName("PositionAlt_new");
            PositionAlt_new = nodeList_PositionAltnew[0].InnerText;
            PositionAlt_current = PositionAlt_new;
            XmlNodeList nodeList_PositionAltcurr = f_parametros.GetElementsByTagName("PositionAlt_current");
            nodeList_PositionAltcurr[0].InnerText = nodeList_PositionAltnew[0].InnerText;

            // Each temperature limit adds a unit lookup on an element named exactly
            // CDM_Cabinet_min, CDM_Cabinet_max and so on; the limits stay text, so nothing here
            // compares min with max or warm.
            XmlNodeList nodeList_CDM_Cabmin_new = f_parametros.GetElementsByTagName("CDM_Cabinet_min_new");
            CDM_Cabinet_min_new = nodeList_CDM_Cabmin_new[0].InnerText;
            CDM_Cabinet_min_current = CDM_Cabinet_min_new;
            XmlNodeList nodeList_CDM_Cabmin_current = f_parametros.GetElementsByTagName("CDM_Cabinet_min_current");
            nodeList_CDM_Cabmin_current[0].InnerText = nodeList_CDM_Cabmin_new[0].InnerText;
            XmlNodeList nodeList_CDM_Cabmin_min = f_parametros.GetElementsByTagName("CDM_Cabinet_min");
            XmlAttributeCollection coleccion_CDM_Cabmin_unit = nodeList_CDM_Cabmin_min[0].Attributes;
            CDM_Cabinet_min_t_unit = coleccion_CDM_Cabmin_unit[0].Value;

            XmlNodeList nodeList_CDM_Cabmax_new = f_parametros.GetElementsByTagName("CDM_Cabinet_max_new");
            CDM_Cabinet_max_new = nodeList_CDM_Cabmax_new[0].InnerText;
            CDM_Cabinet_max_current = CDM_Cabinet_max_new;
            XmlNodeList nodeList_CDM_Cabmax_current = f_parametros.GetElementsByTagName("CDM_Cabinet_max_current");
            nodeList_CDM_Cabmax_current[0].InnerText = nodeList_CDM_Cabmax_new[0].InnerText;
            XmlNodeList nodeList_CDM_Cabmax_max = f_parametros.GetElementsByTagName("CDM_Cabinet_max");
            XmlAttributeCollection coleccion_CDM_Cabmax_unit = nodeList_CDM_Cabmax_max[0].Attributes;
            CDM_Cabinet_max_t_unit = coleccion_CDM_Cabmax_unit[0].Value;

            XmlNodeList nodeList_CDM_Cabwarm_new = f_parametros.GetElementsByTagName("CDM_Cabinet_warm_new");
            CDM_Cabinet_warm_new = nodeList_CDM_Cabwarm_new[0].InnerText;
            CDM_Cabinet_warm_current = CDM_Cabinet_warm_new;
            XmlNodeList nodeList_CDM_Cabwarm_current = f_parametros.GetElementsByTagName("CDM_Cabinet_warm_current");
            nodeList_CDM_Cabwarm_current[0].InnerText = nodeList_CDM_Cabwarm_new[0].InnerText;
            XmlNodeList nodeList_CDM_Cabwarm_warm = f_parametros.GetElementsByTagName("CDM_Cabinet_warm");
            XmlAttributeCollection coleccion_CDM_Cabwarm_unit = nodeList_CDM_Cabwarm_warm[0].Attributes;
            CDM_Cabinet_warm_t_unit = coleccion_CDM_Cabwarm_unit[0].Value;

            XmlNodeList nodeList_CDM_Conmin_new = f_parametros.GetElementsByTagName("CDM_Converter_min_new");
            CDM_Converter_min_new = nodeList_CDM_Conmin_new[0].InnerText;
            CDM_Converter_min_current = CDM_Converter_min_new;
            XmlNodeList nodeList_CDM_Conmin_current = f_parametros.GetElementsByTagName("CDM_Converter_min_current");
            nodeList_CDM_Conmin_current[0].InnerText = nodeList_CDM_Conmin_new[0].InnerText;
            XmlNodeList nodeList_CDM_Conmin_min = f_parametros.GetElementsByTagName("CDM_Converter_min");
            XmlAttributeCollection coleccion_CDM_Conmin_unit = nodeList_CDM_Conmin_min[0].Attributes;
            CDM_Converter_min_t_unit = coleccion_CDM_Conmin_unit[0].Value;

            XmlNodeList nodeList_CDM_Conmax_new = f_parametros.GetElementsByTagName("CDM_Converter_max_new");
            CDM_Converter_max_new = nodeList_CDM_Conmax_new[0].InnerText;
            CDM_Converter_max_current = CDM_Converter_max_new;
            XmlNodeList nodeList_CDM_Conmax_current = f_parametros.GetElementsByTagName("CDM_Converter_max_current");
            nodeList_CDM_Conmax_current[0].InnerText = nodeList_CDM_Conmax_new[0].InnerText;
            XmlNodeList nodeList_CDM_Conmax_max = f_parametros.GetElementsByTagName("CDM_Converter_max");
            XmlAttributeCollection coleccion_CDM_Conmax_unit = nodeList_CDM_Conmax_max[0].Attributes;
            CDM_Converter_max_t_unit = coleccion_CDM_Conmax_unit[0].Value;

            XmlNodeList nodeList_CDM_Conwarm_new = f_parametros.GetElementsByTagName("CDM_Converter_warm_new");
            CDM_Converter_warm_new = nodeList_CDM_Conwarm_new[0].InnerText;
            CDM_Converter_warm_current = CDM_Converter_warm_new;
            XmlNodeList nodeList_CDM_Conwarm_current = f_parametros.GetElementsByTagName("CDM_Converter_warm_current");
            nodeList_CDM_Conwarm_current[0].InnerText = nodeList_CDM_Conwarm_new[0].InnerText;
            XmlNodeList nodeList_CDM_Conwarm_warm = f_parametros.GetElementsByTagName("CDM_Converter_warm");
            XmlAttributeCollection coleccion_CDM_Conwarm_unit = nodeList_CDM_Conwarm_warm[0].Attributes;
            CDM_Converter_warm_t_unit = coleccion_CDM_Conwarm_unit[0].Value;

            // The connected load reads its unit the same way, into ConnectedLoad_i_unit.
            XmlNodeList nodeList_ConnectedLoad_new = f_parametros.GetElementsByTagName("ConnectedLoad_new");
            ConnectedLoad_new = nodeList_ConnectedLoad_new[0].InnerText;
            ConnectedLoad_current = ConnectedLoad_new;
            XmlNodeList nodeList_ConnectedLoad_current = f_parametros.GetElementsByTagName("ConnectedLoad_current");
            nodeList_ConnectedLoad_current[0].InnerText = nodeList_ConnectedLoad_new[0].InnerText;
            XmlNodeList nodeList_ConnectedLoad = f_parametros.GetElementsByTagName("ConnectedLoad");
            XmlAttributeCollection coleccion_ConnectedLoad_unit = nodeList_ConnectedLoad[0].Attributes;
            ConnectedLoad_i_unit = coleccion_ConnectedLoad_unit[0].Value;

            // The three timeouts each read their own unit from the bare-named element.
            XmlNodeList nodeList_TimeoutPlug_new = f_parametros.GetElementsByTagName("Timeout_Plug_new");
            Timeout_Plug_new = nodeList_TimeoutPlug_new[0].InnerText;
            Timeout_Plug_current = Timeout_Plug_new;
            XmlNodeList nodeList_TimeoutPlug_current = f_parametros.GetElementsByTagName("Timeout_Plug_current");
            nodeList_TimeoutPlug_current[0].InnerText = nodeList_TimeoutPlug_new[0].InnerText;
            XmlNodeList nodeList_TimeoutPlug = f_parametros.GetElementsByTagName("Timeout_Plug");
            XmlAttributeCollection coleccion_TimeoutPlug_unit = nodeList_TimeoutPlug[0].Attributes;
            Timeout_Plug_time_unit = coleccion_TimeoutPlug_unit[0].Value;

            XmlNodeList nodeList_TimeoutAuth_new = f_parametros.GetElementsByTagName("Timeout_Authenticate_new");
            Timeout_Authenticate_new = nodeList_TimeoutAuth_new[0].InnerText;
            Timeout_Authenticate_current = Timeout_Authenticate_new;
            XmlNodeList nodeList_TimeoutAuth_current = f_parametros.GetElementsByTagName("Timeout_Authenticate_current");
            nodeList_TimeoutAuth_current[0].InnerText = nodeList_TimeoutAuth_new[0].InnerText;
            XmlNodeList nodeList_TimeoutAuth = f_parametros.GetElementsByTagName("Timeout_Authenticate");
            XmlAttributeCollection coleccion_TimeoutAuth_unit = nodeList_TimeoutAuth[0].Attributes;
            Timeout_Authenticate_time_unit = coleccion_TimeoutAuth_unit[0].Value;

            XmlNodeList nodeList_TimeoutDispIdle_new = f_parametros.GetElementsByTagName("Timeout_DisplayIdle_new");
            Timeout_DisplayIdle_new = nodeList_TimeoutDispIdle_new[0].InnerText;
            Timeout_DisplayIdle_current = Timeout_DisplayIdle_new;
            XmlNodeList nodeList_TimeoutDispIdle_current = f_parametros.GetElementsByTagName("Timeout_DisplayIdle_current");
            nodeList_TimeoutDispIdle_current[0].InnerText = nodeList_TimeoutDispIdle_new[0].InnerText;
            XmlNodeList nodeList_TimeoutDispIdle = f_parametros.GetElementsByTagName("Timeout_DisplayIdle");
            XmlAttributeCollection coleccion_TimeoutDispIdle_unit = nodeList_TimeoutDispIdle[0].Attributes;
            Timeout_DisplayIdle_time_unit = coleccion_TimeoutDispIdle_unit[0].Value;

            // The address group closes the method with the plain pattern; no unit lookups are
            // needed.
            XmlNodeList nodeList_AddressField1_new = f_parametros.GetElementsByTagName("Address_Field1_new");
            Address_Field1_new = nodeList_AddressField1_new[0].InnerText;
            Address_Field1_current = Address_Field1_new;
            XmlNodeList nodeList_AddressField1_current = f_parametros.GetElementsByTagName("Address_Field1_current");
            nodeList_AddressField1_current[0].InnerText = nodeList_AddressField1_new[0].InnerText;

            XmlNodeList nodeList_AddressField2_new = f_parametros.GetElementsByTagName("Address_Field2_new");
            Address_Field2_new = nodeList_AddressField2_new[0].InnerText;
            Address_Field2_current = Address_Field2_new;
            XmlNodeList nodeList_AddressField2_current = f_parametros.GetElementsByTagName("Address_Field2_current");
            nodeList_AddressField2_current[0].InnerText = nodeList_AddressField2_new[0].InnerText;

            XmlNodeList nodeList_ZIP_code_new = f_parametros.GetElementsByTagName("ZIP_code_new");
            ZIP_code_new = nodeList_ZIP_code_new[0].InnerText;
            ZIP_code_current = ZIP_code_new;
            XmlNodeList nodeList_ZIP_code_current = f_parametros.GetElementsByTagName("ZIP_code_current");
            nodeList_ZIP_code_current[0].InnerText = nodeList_ZIP_code_new[0].InnerText;

            XmlNodeList nodeList_City_new = f_parametros.GetElementsByTagName("City_new");
            City_new = nodeList_City_new[0].InnerText;
            City_current = City_new;
            XmlNodeList nodeList_City_current = f_parametros.GetElementsByTagName("City_current");
            nodeList_City_current[0].InnerText = nodeList_City_new[0].InnerText;

            XmlNodeList nodeList_Country_new = f_parametros.GetElementsByTagName("Country_new");
            Country_new = nodeList_Country_new[0].InnerText;
            Country_current = Country_new;
            XmlNodeList nodeList_Country_current = f_parametros.GetElementsByTagName("Country_current");
            nodeList_Country_current[0].InnerText = nodeList_Country_new[0].InnerText;
        }

        /// <summary>
        /// Writes this instance's _new fields and unit fields into f_parametros and saves the file;
        /// the _current elements are not touched, so they keep the values promoted at the last
        /// construction. With the constructor this gives the restart path: values saved here become
        /// current when the next instance runs Rellenar. Values come from this object's fields, so
        /// values stored through ProgramMINOVAN.Parameters reach the file only when that property
        /// refers to this instance.
        /// </summary>
        public void Actualizar_Parameters_New()
        {
            //antes de enviar este xml, actualizo los xml parameters con los new, por si caso hay perdida de energía
            XmlNodeList nodeListNam = f_parametros.GetElementsByTagName("Name_new");
            // Setting InnerText replaces the element's content with one text node, so a value
            // containing markup characters is kept as text and escaped when the document is saved.
            nodeListNam[0].InnerText = Name_new;

            // Every block looks its element up again by tag name on each call; nothing is cached,
            // so the document must still contain each element or the index yields null and the
            // assignment throws.
            XmlNodeList nodeListTimeOffset = f_parametros.GetElementsByTagName("TimeOffsetUTC_new");
            nodeListTimeOffset[0].InnerText= TimeOffsetUTC_new;

            XmlNodeList nodeListCPModes = f_parametros.GetElementsByTagName("CP_Modes_new");
            nodeListCPModes[0].InnerText = CP_Modes_new;

            XmlNodeList nodeListAloID = f_parametros.GetElementsByTagName("Allow_Other_ID_new");
            nodeListAloID[0].InnerText= Allow_Other_ID_new;

            XmlNodeList nodeListCPPWD = f_parametros.GetElementsByTagName("CP_PWD_new");
            nodeListCPPWD[0].InnerText = CP_PWD_new;

            // GSM credentials are written the same way, in clear text, into their _new elements.
            XmlNodeList nodeListGSMPin = f_parametros.GetElementsByTagName("GSM_pin_new");
            nodeListGSMPin[0].InnerText = GSM_pin_new;

            XmlNodeList nodeListGSMApn = f_parametros.GetElementsByTagName("GSM_apn_new");
            nodeListGSMApn[0].InnerText = GSM_apn_new;

            XmlNodeList nodeListGSMUser = f_parametros.GetElementsByTagName("GSM_user_new");
            nodeListGSMUser[0].InnerText = GSM_user_new;

            XmlNodeList nodeListGSMPwd = f_parametros.GetElementsByTagName("GSM_pwd_new");
            nodeListGSMPwd[0].InnerText = GSM_pwd_new;

            // The unit is written before the value here, unlike the other blocks; the order does
            // not matter because both only change the in-memory document until the single Save at
            // the end.
            XmlNodeList nodeListKeepAlimetun = f_parametros.GetElementsByTagName("KeepAliveInterval");
            XmlAttributeCollection coleccion2 = nodeListKeepAlimetun[0].Attributes;
            coleccion2[0].Value =KeepAliveInterval_time_unit;
            XmlNodeList nodeListKeepAlime = f_parametros.GetElementsByTagName("KeepAliveInterval_new");
            nodeListKeepAlime[0].InnerText = KeepAliveInterval_new;

            // Network values are written back one element each; no checks run, so an empty string
            // stored as new is saved as an empty element.
            XmlNodeList nodeListLocalIP = f_parametros.GetElementsByTagName("Local_IP_new");
            nodeListLocalIP[0].InnerText = Local_IP_new;

            XmlNodeList nodeListLocalSubnet = f_parametros.GetElementsByTagName("Local_Subnet_new");
            nodeListLocalSubnet[0].InnerText = Local_Subnet_new;

            XmlNodeList nodeListDhcp = f_parametros.GetElementsByTagName("Dhcp_new");
            nodeListDhcp[0].InnerText = Dhcp_new;

            XmlNodeList nodeListRes = f_parametros.GetElementsByTagName("Network_Connection_new");
            nodeListRes[0].InnerText = Network_Connection_new;

            XmlNodeList nodeListDNS = f_parametros.GetElementsByTagName("DNS_Server_new");
            nodeListDNS[0].InnerText = DNS_Server_new;

            XmlNodeList nodeListGate = f_parametros.GetElementsByTagName("Gateway_new");
            nodeListGate[0].InnerText = Gateway_new;

            // The Operation Center host and port use the plain pattern; the two timeouts below
            // also write their units.
            XmlNodeList nodeListOC_Fq = f_parametros.GetElementsByTagName("OC_Fqdn_new");
            nodeListOC_Fq[0].InnerText = OC_Fqdn_new;

            XmlNodeList nodeListOC_Port = f_parametros.GetElementsByTagName("OC_Port_new");
            nodeListOC_Port[0].InnerText = OC_Port_new;

            XmlNodeList nodeListOC_Rnewt = f_parametros.GetElementsByTagName("OC_Response_Timeout_new");
            nodeListOC_Rnewt[0].InnerText = OC_Response_Timeout_new;
            XmlNodeList nodeListOC_Rt = f_parametros.GetElementsByTagName("OC_Response_Timeout");
            XmlAttributeCollection coleccion25 = nodeListOC_Rt[0].Attributes;
            // Writes into the first attribute, whatever its name, mirroring how Rellenar reads it;
            // the element needs at least one attribute or the index throws.
            coleccion25[0].Value = OC_Response_Timeout_time_unit;

            XmlNodeList nodeListOC_Cnewt = f_parametros.GetElementsByTagName("OC_Connection_Timeout_new");
            nodeListOC_Cnewt[0].InnerText = OC_Connection_Timeout_new;
            XmlNodeList nodeListOC_Ct = f_parametros.GetElementsByTagName("OC_Connection_Timeout");
            XmlAttributeCollection coleccion26 = nodeListOC_Ct[0].Attributes;
            coleccion26[0].Value = OC_Connection_Timeout_time_unit;

            XmlNodeList nodeList_PosLongnewt = f_parametros.GetElementsByTagName("PositionLong_new");
            nodeList_PosLongnewt[0].InnerText = PositionLong_new;

            XmlNodeList nodeList_PosLatnewt = f_parametros.GetElementsByTagName("PositionLat_new");
            nodeList_PosLatnewt[0].InnerText = PositionLat_new;

            XmlNodeList nodeList_PosAltnewt = f_parametros.GetElementsByTagName("PositionAlt_new");
            nodeList_PosAltnewt[0].InnerText = PositionAlt_new;

            // Temperature units are written back as held on this instance, which is the fixed C
            // after a limit was received in a command.
            XmlNodeList nodeList_CDM_Cabinmeanew = f_parametros.GetElementsByTagName("CDM_Cabinet_min_new");
            nodeList_CDM_Cabinmeanew[0].InnerText = CDM_Cabinet_min_new;
            XmlNodeList nodeList_CDM_Cabmean = f_parametros.GetElementsByTagName("CDM_Cabinet_min");
            XmlAttributeCollection coleccion27 = nodeList_CDM_Cabmean[0].Attributes;
            coleccion27[0].Value = CDM_Cabinet_min_t_unit;

            XmlNodeList nodeList_CDM_Cabmaxnew = f_parametros.GetElementsByTagName("CDM_Cabinet_max_new");
            nodeList_CDM_Cabmaxnew[0].InnerText = CDM_Cabinet_max_new;
            XmlNodeList nodeList_CDM_Cabmax = f_parametros.GetElementsByTagName("CDM_Cabinet_max");
            XmlAttributeCollection coleccion28 = nodeList_CDM_Cabmax[0].Attributes;
            coleccion28[0].Value = CDM_Cabinet_max_t_unit;

            XmlNodeList nodeList_CDM_Cabwarmnew = f_parametros.GetElementsByTagName("CDM_Cabinet_warm_new");
            nodeList_CDM_Cabwarmnew[0].InnerText = CDM_Cabinet_warm_new;
            XmlNodeList nodeList_CDM_Cabwarm = f_parametros.GetElementsByTagName("CDM_Cabinet_warm");
            XmlAttributeCollection coleccion29 = nodeList_CDM_Cabwarm[0].Attributes;
            coleccion29[0].Value = CDM_Cabinet_warm_t_unit;

            XmlNodeList nodeList_CDM_Conmean = f_parametros.GetElementsByTagName("CDM_Converter_min_new");
            nodeList_CDM_Conmean[0].InnerText = CDM_Converter_min_new;
            XmlNodeList nodeList_CDM_Conmeann = f_parametros.GetElementsByTagName("CDM_Converter_min");
            XmlAttributeCollection coleccion2p = nodeList_CDM_Conmeann[0].Attributes;
            coleccion2p[0].Value = CDM_Converter_min_t_unit;

            XmlNodeList nodeList_CDM_Conmaxnew = f_parametros.GetElementsByTagName("CDM_Converter_max_new");
            nodeList_CDM_Conmaxnew[0].InnerText = CDM_Converter_max_new;
            XmlNodeList nodeList_CDM_Conmax = f_parametros.GetElementsByTagName("CDM_Converter_max");
            XmlAttributeCollection coleccion2i = nodeList_CDM_Conmax[0].Attributes;
            coleccion2i[0].Value = CDM_Converter_max_t_unit;

            XmlNodeList nodeList_CDM_Conwarmnew = f_parametros.GetElementsByTagName("CDM_Converter_warm_new");
            nodeList_CDM_Conwarmnew[0].InnerText = CDM_Converter_warm_new;
            XmlNodeList nodeList_CDM_Conwarm = f_parametros.GetElementsByTagName("CDM_Converter_warm");
            XmlAttributeCollection coleccio2u = nodeList_CDM_Conwarm[0].Attributes;
            coleccio2u[0].Value = CDM_Converter_warm_t_unit;

            // The load unit written here is the one taken from the last ConnectedLoad attribute
            // received, or the one read at start.
            XmlNodeList nodeList_ConnLoadnew = f_parametros.GetElementsByTagName("ConnectedLoad_new");
            nodeList_ConnLoadnew[0].InnerText = ConnectedLoad_new;
            XmlNodeList nodeList_ConnLoad = f_parametros.GetElementsByTagName("ConnectedLoad");
            XmlAttributeCollection coleccio2y = nodeList_ConnLoad[0].Attributes;
            coleccio2y[0].Value = ConnectedLoad_i_unit;

            // Timeouts write value and unit; a unit changed by a query-only command is saved here
            // too, since units have no separate pending copy.
            XmlNodeList nodeList_TimeoutPlugnewt = f_parametros.GetElementsByTagName("Timeout_Plug_new");
            nodeList_TimeoutPlugnewt[0].InnerText = Timeout_Plug_new;
            XmlNodeList nodeList_TimeoutPlug2 = f_parametros.GetElementsByTagName("Timeout_Plug");
            XmlAttributeCollection coleccio3j = nodeList_TimeoutPlug2[0].Attributes;
            coleccio3j[0].Value = Timeout_Plug_time_unit;

            XmlNodeList nodeList_TimeoutAutnewt = f_parametros.GetElementsByTagName("Timeout_Authenticate_new");
            nodeList_TimeoutAutnewt[0].InnerText = Timeout_Authenticate_new;
            XmlNodeList nodeList_TimeoutAut2 = f_parametros.GetElementsByTagName("Timeout_Authenticate");
            XmlAttributeCollection coleccio3v = nodeList_TimeoutAut2[0].Attributes;
            coleccio3v[0].Value = Timeout_Authenticate_time_unit;

            XmlNodeList nodeList_TimeoutDisnewt = f_parametros.GetElementsByTagName("Timeout_DisplayIdle_new");
            nodeList_TimeoutDisnewt[0].InnerText = Timeout_DisplayIdle_new;
            XmlNodeList nodeList_TimeoutDis2 = f_parametros.GetElementsByTagName("Timeout_DisplayIdle");
            XmlAttributeCollection coleccio4c = nodeList_TimeoutDis2[0].Attributes;
            coleccio4c[0].Value = Timeout_DisplayIdle_time_unit;

            // Address fields close the list; they are saved like the charger settings.
            XmlNodeList nodeListAdd_Field1newt = f_parametros.GetElementsByTagName("Address_Field1_new");
            nodeListAdd_Field1newt[0].InnerText = Address_Field1_new;

            XmlNodeList nodeListAdd_Field2newt = f_parametros.GetElementsByTagName("Address_Field2_new");
            nodeListAdd_Field2newt[0].InnerText = Address_Field2_new;

            XmlNodeList nodeListAZipnewt = f_parametros.GetElementsByTagName("ZIP_code_new");
            nodeListAZipnewt[0].InnerText = ZIP_code_new;

            XmlNodeList nodeListCitynewt = f_parametros.GetElementsByTagName("City_new");
            nodeListCitynewt[0].InnerText = City_new;

            XmlNodeList nodeListCountrynewt = f_parametros.GetElementsByTagName("Country_new");
            nodeListCountrynewt[0].InnerText = Country_new;

            // One Save at the end: if any lookup above throws first, nothing is written and the
            // file keeps its previous new values, while f_parametros may already hold part of the
            // changes in memory.
            f_parametros.Save("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\Parametros.xml");
        }

        /// <summary>
        /// Passes every current value and unit to a numbered TextoLabelInfo method of Form1.f2. The
        /// numbers are not in parameter order, so the mapping exists only in these calls;
        /// Monitorizar_Parametros_New uses the same numbers for the same parameters, so whichever
        /// of the two runs last is the last to pass values to each shared number.
        /// </summary>
        public void Monitorizar_Parametros_Current()
        {
            //ya que si modificas derectametne por el wce no se pone el indicativo new
            //pero al modificar los NEW tambien se modifca el current
            Form1.f2.TextoLabelInfo1(Name_current);
            // Numbers are reused across both methods: 2 always takes the time offset, 29 the
            // modes, 3 the other-ID flag.
            Form1.f2.TextoLabelInfo2(TimeOffsetUTC_current);
            Form1.f2.TextoLabelInfo29(CP_Modes_current);
            Form1.f2.TextoLabelInfo3(Allow_Other_ID_current);
            Form1.f2.TextoLabelInfo13(CP_PWD_current);
            Form1.f2.TextoLabelInfo36(GSM_pin_current);
            Form1.f2.TextoLabelInfo37(GSM_apn_current);
            Form1.f2.TextoLabelInfo39(GSM_user_current);
            Form1.f2.TextoLabelInfo38(GSM_pwd_current);
            // The interval and its unit go to different numbers, 33 and 41, so both must be shown
            // together to read the interval correctly.
            Form1.f2.TextoLabelInfo33(KeepAliveInterval_current);
            Form1.f2.TextoLabelInfo41(KeepAliveInterval_time_unit);
            Form1.f2.TextoLabelInfo42(Local_IP_current);
            Form1.f2.TextoLabelInfo43(Local_Subnet_current);
            Form1.f2.TextoLabelInfo40(Dhcp_current);
            Form1.f2.TextoLabelInfo46(Network_Connection_current);
            Form1.f2.TextoLabelInfo48(DNS_Server_current);
            Form1.f2.TextoLabelInfo47(Gateway_current);
            Form1.f2.TextoLabelInfo45(OC_Fqdn_current);
            Form1.f2.TextoLabelInfo49(OC_Port_current);
            // Response and connection timeouts go to 53/52 and 55/54, value first then unit.
            Form1.f2.TextoLabelInfo53(OC_Response_Timeout_current);
            Form1.f2.TextoLabelInfo52(OC_Response_Timeout_time_unit);
            Form1.f2.TextoLabelInfo55(OC_Connection_Timeout_current);
            Form1.f2.TextoLabelInfo54(OC_Connection_Timeout_time_unit);
            // Address fields use numbers 58 to 65, interleaved with position and timeout numbers
            // rather than in sequence.
            Form1.f2.TextoLabelInfo58(Address_Field1_current);
            Form1.f2.TextoLabelInfo63(Address_Field2_current);
            Form1.f2.TextoLabelInfo65(ZIP_code_current);
            Form1.f2.TextoLabelInfo64(City_current);
            Form1.f2.TextoLabelInfo62(Country_current);
            Form1.f2.TextoLabelInfo50(PositionLong_current);
            Form1.f2.TextoLabelInfo56(PositionLat_current);
            Form1.f2.TextoLabelInfo51(PositionAlt_current);
            // Each timeout is passed with its unit next to it: 60/57, 61/59 and 28/10.
            Form1.f2.TextoLabelInfo60(Timeout_Plug_current);
            Form1.f2.TextoLabelInfo57(Timeout_Plug_time_unit);
            Form1.f2.TextoLabelInfo61(Timeout_Authenticate_current);
            Form1.f2.TextoLabelInfo59(Timeout_Authenticate_time_unit);
            Form1.f2.TextoLabelInfo28(Timeout_DisplayIdle_current);
            Form1.f2.TextoLabelInfo10(Timeout_DisplayIdle_time_unit);
            Form1.f2.TextoLabelInfo31(ConnectedLoad_current);
            Form1.f2.TextoLabelInfo30(ConnectedLoad_i_unit);
            // Only this view passes the six temperature limits and their units, numbers 90 to 101.
            Form1.f2.TextoLabelInfo91(CDM_Cabinet_min_current);
            Form1.f2.TextoLabelInfo90(CDM_Cabinet_max_current);
            Form1.f2.TextoLabelInfo92(CDM_Cabinet_warm_current);
            Form1.f2.TextoLabelInfo99(CDM_Cabinet_min_t_unit);
            Form1.f2.TextoLabelInfo98(CDM_Cabinet_max_t_unit);
            Form1.f2.TextoLabelInfo96(CDM_Cabinet_warm_t_unit);
            Form1.f2.TextoLabelInfo95(CDM_Converter_min_current);
            Form1.f2.TextoLabelInfo94(CDM_Converter_max_current);
            Form1.f2.TextoLabelInfo93(CDM_Converter_warm_current);
            Form1.f2.TextoLabelInfo100(CDM_Converter_min_t_unit);
            Form1.f2.TextoLabelInfo101(CDM_Converter_max_t_unit);
            Form1.f2.TextoLabelInfo97(CDM_Converter_warm_t_unit);
        }
        /// <summary>
        /// Same numbering as the current view but with the _new values; the six temperature limits
        /// and their units are not passed in this view.
        /// </summary>
        public void Monitorizar_Parametros_New()
        {
            //ya que si modificas derectametne por el wce no se pone el indicativo new
            //pero al modificar los NEW tambien se modifca el current
            Form1.f2.TextoLabelInfo1(Name_new);
            Form1.f2.TextoLabelInfo2(TimeOffsetUTC_new);
            Form1.f2.TextoLabelInfo29(CP_Modes_new);
            Form1.f2.TextoLabelInfo3(Allow_Other_ID_new);
            Form1.f2.TextoLabelInfo13(CP_PWD_new);
            Form1.f2.TextoLabelInfo36(GSM_pin_new);
            Form1.f2.TextoLabelInfo37(GSM_apn_new);
            Form1.f2.TextoLabelInfo39(GSM_user_new);
            Form1.f2.TextoLabelInfo38(GSM_pwd_new);
            Form1.f2.TextoLabelInfo33(KeepAliveInterval_new);
            // Units are shared by both views, because only one unit field exists per parameter.
            Form1.f2.TextoLabelInfo41(KeepAliveInterval_time_unit);
            Form1.f2.TextoLabelInfo42(Local_IP_new);
            Form1.f2.TextoLabelInfo43(Local_Subnet_new);
            Form1.f2.TextoLabelInfo40(Dhcp_new);
            Form1.f2.TextoLabelInfo46(Network_Connection_new);
            Form1.f2.TextoLabelInfo48(DNS_Server_new);
            Form1.f2.TextoLabelInfo47(Gateway_new);
            Form1.f2.TextoLabelInfo45(OC_Fqdn_new);
            Form1.f2.TextoLabelInfo49(OC_Port_new);
            Form1.f2.TextoLabelInfo53(OC_Response_Timeout_new);
            Form1.f2.TextoLabelInfo52(OC_Response_Timeout_time_unit);
            Form1.f2.TextoLabelInfo55(OC_Connection_Timeout_new);
            Form1.f2.TextoLabelInfo54(OC_Connection_Timeout_time_unit);
            Form1.f2.TextoLabelInfo58(Address_Field1_new);
            Form1.f2.TextoLabelInfo63(Address_Field2_new);
            Form1.f2.TextoLabelInfo65(ZIP_code_new);
            Form1.f2.TextoLabelInfo64(City_new);
            Form1.f2.TextoLabelInfo62(Country_new);
            Form1.f2.TextoLabelInfo50(PositionLong_new);
            Form1.f2.TextoLabelInfo56(PositionLat_new);
            Form1.f2.TextoLabelInfo51(PositionAlt_new);
            Form1.f2.TextoLabelInfo60(Timeout_Plug_new);
            Form1.f2.TextoLabelInfo57(Timeout_Plug_time_unit);
            Form1.f2.TextoLabelInfo61(Timeout_Authenticate_new);
            Form1.f2.TextoLabelInfo59(Timeout_Authenticate_time_unit);
            Form1.f2.TextoLabelInfo28(Timeout_DisplayIdle_new);
            Form1.f2.TextoLabelInfo10(Timeout_DisplayIdle_time_unit);
            Form1.f2.TextoLabelInfo31(ConnectedLoad_new);
            Form1.f2.TextoLabelInfo30(ConnectedLoad_i_unit);
        }
        /// <summary>
        /// Sends msgXML over the client's stream as UTF-8 bytes followed by a single zero byte and
        /// no length prefix, so the receiver splits messages on that zero. Any failure, from a
        /// closed connection to msgXML being null, is caught and dropped, so the caller gets no
        /// sign that nothing was sent.
        /// </summary>
        public void Enviar_msg_XML_2(TcpClient ClienteTCP)
        {
            try
            {
                // GetStream throws when the client is not connected; the empty catch below absorbs
                // that as well.
                NetworkStream netStream2 = ClienteTCP.GetStream();
                // The writer is never disposed: disposing a BinaryWriter also closes the stream it
                // wraps, which would close the client's connection for later messages.
                BinaryWriter writer = new BinaryWriter(netStream2);
                byte[] byteBuffer2=null;
                // When the stream cannot be written the method returns without sending and without
                // resetting the keep-alive timer.
                if (netStream2.CanWrite)
                {
                    // Reset before encoding and writing, so it is cleared even when the write that
                    // follows throws.
                    ProgramMINOVAN.KeepAliveTimer = 0;
                    System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
                    byteBuffer2 = encoding.GetBytes(msgXML);
                    // The length is in bytes, not characters: a message of 100 ASCII characters
                    // gives 100, while each ñ adds two bytes for one character.
                    int lengthByteBuffer = byteBuffer2.Length;
                    string lengthByteBuffer_string = Convert.ToString(lengthByteBuffer);
                    // The byte count is shown before the terminator is added, so it is one less
                    // than the number of bytes written.
                    Form1.f2.TextoLabelInfo4(lengthByteBuffer_string);
                    //Terminar el arreglo con el ultimo carácter "0" o NULL
                    byte[] ser = new byte[lengthByteBuffer + 1];
                    // Example: the 4-byte message <a/> becomes a 5-byte array whose last byte is
                    // 0; a new byte array is already zeroed, so the assignment below only makes
                    // the terminator explicit.
                    Array.Copy(byteBuffer2, ser, lengthByteBuffer);
                    ser[lengthByteBuffer] = 0;
                    // Write(byte[]) writes the raw bytes as they are, unlike Write(string), which
                    // would prepend a length; Flush then pushes them to the network stream.
                    writer.Write(ser);
                    writer.Flush();
                    //El arreglo esta listo para ser transmitido por stream

                }
                
            }
            catch
            {

            }
        }

        /// <summary>
        /// Builds a commandAck that echoes iden as its id attribute and carries a fixed result,
        /// leaves it in msgXML for Enviar_msg_XML_2, records and shows the last command name, and
        /// keeps a copy in Datos_Enviados_Servidor.xml.
        /// </summary>
        public void Crear_XML_respuesta_a_new_recibidos(string iden)
        {
           // esta respuesta la obligo que sea siempre ok por si viene mal el parametro es que el wce no "ha entendido algo" y por seguridad que no haga nada.
            string msgXML1a1 = "<?xml version='1.0' encoding='utf-8'?>";
            //vamos a crear el encabezado del xml con los atibutos de partida

            string msgXML1a2 = "<commandAck xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";

            // iden is placed between single quotes without escaping; an id containing a quote or <
            // makes the parse below fail, so no log is written, while msgXML still holds the same
            // text.
            string msgXML1a3 = " id='" + iden + "'>";


            string msgXML1a4 = "<result>";
            string msgXML1a5 = "OK";
            string msgXML1a6 = "</result>";
            string msgXML1a7 = "</commandAck>";
            // The declaration names utf-8, the same encoding Enviar_msg_XML_2 uses to produce the
            // bytes.
            msgXML = msgXML1a1 + msgXML1a2 + msgXML1a3 + msgXML1a4 + msgXML1a5 + msgXML1a6 + msgXML1a7;
            // This text is what ProgramMINOVAN.ultimo_comando_enviado holds afterwards; the full
            // report sets it to PARAMETER instead, and Crear_XML_de_parameter_XML leaves it
            // unchanged.
            ProgramMINOVAN.ultimo_comando_enviado = "OK al PARAMETER NEW";
            Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);
            try
            {
                XmlDocument f_XML = new XmlDocument();
                // The message is parsed only to write the log; Save overwrites the previous file,
                // so it holds just the last message logged by this method or the full report. Any
                // parse or write failure is swallowed and leaves msgXML intact.
                f_XML.LoadXml(msgXML);
                f_XML.Save("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\Datos_Enviados_Servidor.xml");
            }
            catch
            { 
            }
        }
        /// <summary>
        /// Builds the full report: every parameter with its current and new value, grouped in the
        /// same sections the server sends. The values are read through ProgramMINOVAN.Parameters, not
        /// through this instance's fields, so the report reflects whatever object that property
        /// holds.
        /// </summary>
        public void Crear_XML_de_todos_parameter_XML(string iden)
        {
            //cojo los valores de los parameter
            string msgXML1a1 = "<?xml version='1.0' encoding='utf-8'?>";
            //vamos a crear el encabezado del xml con los atibutos de partida
            msgXML1a1 += "<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
            DateTime timevar = DateTime.Now;
            // Format s gives the sortable local pattern yyyy-MM-ddTHH:mm:ss without a zone offset,
            // so the receiver gets the charger's clock as it stands.
            string timestamp = string.Format("{0:s}", timevar);
            // iden is placed between single quotes unescaped, as in the acknowledgement.
            msgXML1a1 += " id='" + iden+"'";
            msgXML1a1 += " timestamp='" + timestamp + "'>";
            msgXML1a1 += "<PARAMETER>";
            // msgXML is replaced here, not appended to, so anything left from an earlier build is
            // discarded; every block below appends to it.
            msgXML = msgXML1a1;

            // Each section is assembled in its own string and appended once complete, so the order
            // of appends fixes the report's order: Charging_Point, GSM_parameter, NetComm,
            // Position, Temperature, Cable_connections, Timeouts, Address.
            string msgXML1a2 = "<Charging_Point>";

            // Values are concatenated into the markup as they stand, but for the name and the
            // password. Another value containing '<' or '&' produces text that fails the parse
            // below, and in that case the log file is not written.
            string msgXML1a3 = "<Name>" + "<current>" +"" + SET_TIME.EscaparAtributoXML(ProgramMINOVAN.Parameters.Name_current) +"" + "</current>" + "<new>" + ""+ SET_TIME.EscaparAtributoXML(ProgramMINOVAN.Parameters.Name_new) +""+ "</new></Name>";

            // Each parameter becomes X with a current child and a new child; the empty string
            // literals around the values add nothing to the text.
            string msgXML1a4 = "<TimeOffsetUTC>" + "<current>" +"" + ProgramMINOVAN.Parameters.TimeOffsetUTC_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.TimeOffsetUTC_new+"" + "</new>" + "</TimeOffsetUTC>";

            string msgXML1a5 = "<CP_Modes>" + "<current>" +"" + ProgramMINOVAN.Parameters.CP_Modes_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.CP_Modes_new+"" + "</new>" + "</CP_Modes>";

            string msgXML1a6 = "<Allow_Other_ID>" + "<current>" +"" + ProgramMINOVAN.Parameters.Allow_Other_ID_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Allow_Other_ID_new+"" + "</new>" + "</Allow_Other_ID>";

            string msgXML1a7 = "<CP_PWD>" + "<current>" +"" + SET_TIME.EscaparAtributoXML(ProgramMINOVAN.Parameters.CP_PWD_current) +"" + "</current>" + "<new>" + ""+ SET_TIME.EscaparAtributoXML(ProgramMINOVAN.Parameters.CP_PWD_new)+"" + "</new>" + "</CP_PWD>";

            string msgXML1a8 = "</Charging_Point>";

            // This Charging_Point sits directly under PARAMETER; NetComm below has its own
            // Charging_Point child, so the tag appears twice in the report.
            msgXML1a2 += msgXML1a3 + msgXML1a4 + msgXML1a5 + msgXML1a6 + msgXML1a7 + msgXML1a8;

            msgXML += msgXML1a2;

            string msgXML2a1 = "<GSM_parameter>";

            // GSM values are written as they are, without passing through
            // SET_TIME.EscaparAtributoXML.
            string msgXML2a2 =  "<GSM_pin>" + "<current>" +"" + ProgramMINOVAN.Parameters.GSM_pin_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.GSM_pin_new+"" + "</new>" + "</GSM_pin>";

            string msgXML2a3 =  "<GSM_apn>" + "<current>" +"" + ProgramMINOVAN.Parameters.GSM_apn_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.GSM_apn_new+"" + "</new>" + "</GSM_apn>";

            string msgXML2a4 =  "<GSM_user>" + "<current>" +"" + ProgramMINOVAN.Parameters.GSM_user_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.GSM_user_new+"" + "</new>" + "</GSM_user>";

            string msgXML2a5 =  "<GSM_pwd>" + "<current>" +"" + ProgramMINOVAN.Parameters.GSM_pwd_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.GSM_pwd_new+"" + "</new>" + "</GSM_pwd>";

            string msgXML2a6 = "</GSM_parameter>";

            msgXML2a1 += msgXML2a2 + msgXML2a3 + msgXML2a4 + msgXML2a5 + msgXML2a6;

            msgXML += msgXML2a1;

            string msgXML3a1 = "<NetComm>";

            string msgXML3a2 = "<Charging_Point>";

            // Timed values carry their unit as a single-quoted time_unit attribute taken from the
            // same object's unit field; a unit containing a quote would end the attribute early.
            string msgXML3a3 = "<KeepAliveInterval time_unit='"+ ProgramMINOVAN.Parameters.KeepAliveInterval_time_unit +"'>" + "<current>" +"" + ProgramMINOVAN.Parameters.KeepAliveInterval_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.KeepAliveInterval_new+"" + "</new>" + "</KeepAliveInterval>";

            // Some opening tags include a space before >, which XML allows, so Local_IP with that
            // space parses the same as without it.
            string msgXML3a4 =  "<Local_IP"+ "" +" >" + "<current>" +"" + ProgramMINOVAN.Parameters.Local_IP_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Local_IP_new+"" + "</new>" + "</Local_IP>";

            string msgXML3a5 =  "<Local_Subnet" + "" +">" + "<current>" +"" + ProgramMINOVAN.Parameters.Local_Subnet_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Local_Subnet_new+"" + "</new>" + "</Local_Subnet>";

            string msgXML3a6 =  "<Dhcp"+ "" +">" + "<current>" +"" + ProgramMINOVAN.Parameters.Dhcp_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Dhcp_new+"" + "</new>" + "</Dhcp>";

            string msgXML3a7 =  "<Network_Connection"+ "" +">" + "<current>" +"" + ProgramMINOVAN.Parameters.Network_Connection_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Network_Connection_new+"" + "</new>" + "</Network_Connection>";

            string msgXML3a8 =  "<DNS_Server"+ "" +" >" + "<current>" +"" + ProgramMINOVAN.Parameters.DNS_Server_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.DNS_Server_new+"" + "</new>" + "</DNS_Server>";

            string msgXML3a9 =  "<Gateway"+ "" +" >" + "<current>" +"" + ProgramMINOVAN.Parameters.Gateway_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Gateway_new+"" + "</new>" + "</Gateway>";

            string msgXML3a10 = "</Charging_Point>";

            string msgXML3a11 = "<Operation_Center>";

            // The Operation_Center group holds the host, port and two timeouts, each timeout with
            // its own time_unit attribute.
            string msgXML3a12 = "<OC_Fqdn" + "" +">" + "<current>" +"" + ProgramMINOVAN.Parameters.OC_Fqdn_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.OC_Fqdn_new+"" + "</new>" + "</OC_Fqdn>";

            string msgXML3a13 = "<OC_Port" + "" +">" + "<current>" +"" + ProgramMINOVAN.Parameters.OC_Port_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.OC_Port_new+"" + "</new>" + "</OC_Port>";

            string msgXML3a14 = "<OC_Response_Timeout time_unit='"+ ProgramMINOVAN.Parameters.OC_Response_Timeout_time_unit +"'>" + "<current>" +"" + ProgramMINOVAN.Parameters.OC_Response_Timeout_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.OC_Response_Timeout_new+"" + "</new>" + "</OC_Response_Timeout>";

            string msgXML3a15 = "<OC_Connection_Timeout time_unit='" + ProgramMINOVAN.Parameters.OC_Connection_Timeout_time_unit + "'>" + "<current>" + "" + ProgramMINOVAN.Parameters.OC_Connection_Timeout_current + "" + "</current>" + "<new>" + "" + ProgramMINOVAN.Parameters.OC_Connection_Timeout_new + "" + "</new>" + "</OC_Connection_Timeout>";

            string msgXML3a16 = "</Operation_Center>";

            string msgXML3a17 = "</NetComm>";

            msgXML3a2 += msgXML3a3 + msgXML3a4 + msgXML3a5 + msgXML3a6 + msgXML3a7 + msgXML3a8 + msgXML3a9 + msgXML3a10;
            msgXML3a11 += msgXML3a12 + msgXML3a13 + msgXML3a14 + msgXML3a15 + msgXML3a16;

            // NetComm nests the charger's network group and the Operation_Center group, each
            // closed before NetComm itself.
            msgXML3a1 += msgXML3a2 + msgXML3a11 + msgXML3a17;

            msgXML += msgXML3a1;

            string msgXML4a1 = "<Position>";

            // Position values are written without any unit attribute.
            string msgXML4a2 = "<PositionLong>" + "<current>" +"" + ProgramMINOVAN.Parameters.PositionLong_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.PositionLong_new+"" + "</new>" + "</PositionLong>";

            string msgXML4a3 = "<PositionLat>" + "<current>" +"" + ProgramMINOVAN.Parameters.PositionLat_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.PositionLat_new+"" + "</new>" + "</PositionLat>";
            
            string msgXML4a4 = "<PositionAlt>" + "<current>" +"" + ProgramMINOVAN.Parameters.PositionAlt_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.PositionAlt_new+"" + "</new>" + "</PositionAlt>";
            
            string msgXML4a5 = "</Position>";

            msgXML4a1 += msgXML4a2 + msgXML4a3 + msgXML4a4 + msgXML4a5;

            msgXML += msgXML4a1;

            string msgXML5a1 = "<Temperature>";

            // The temperature section nests min, max and warm under CDM_Cabinet and CDM_Converter,
            // each with a t_unit attribute; each group's closing tag is appended together with its
            // warm entry.
            string msgXML5a2 = "<CDM_Cabinet>" + "<min t_unit='" + ProgramMINOVAN.Parameters.CDM_Cabinet_min_t_unit + "'>" + "<current>" + "" + ProgramMINOVAN.Parameters.CDM_Cabinet_min_current + "" + "</current>" + "<new>" + "" + ProgramMINOVAN.Parameters.CDM_Cabinet_min_new + "" + "</new>" + "</min>";

            string msgXML5a3 = "<max t_unit='" + ProgramMINOVAN.Parameters.CDM_Cabinet_max_t_unit + "'>" + "<current>" + "" + ProgramMINOVAN.Parameters.CDM_Cabinet_max_current + "" + "</current>" + "<new>" + "" + ProgramMINOVAN.Parameters.CDM_Cabinet_max_new + "" + "</new>" + "</max>";

            string msgXML5a4 = "<warm t_unit='" + ProgramMINOVAN.Parameters.CDM_Cabinet_warm_t_unit + "'>" + "<current>" + "" + ProgramMINOVAN.Parameters.CDM_Cabinet_warm_current + "" + "</current>" + "<new>" + "" + ProgramMINOVAN.Parameters.CDM_Cabinet_warm_new + "" + "</new>" + "</warm>" + "</CDM_Cabinet>";

            string msgXML5a5 = "<CDM_Converter>" + "<min t_unit='" + ProgramMINOVAN.Parameters.CDM_Converter_min_t_unit + "'>" + "<current>" + "" + ProgramMINOVAN.Parameters.CDM_Converter_min_current + "" + "</current>" + "<new>" + "" + ProgramMINOVAN.Parameters.CDM_Converter_min_new + "" + "</new>" + "</min>";

            string msgXML5a6 = "<max t_unit='" + ProgramMINOVAN.Parameters.CDM_Converter_max_t_unit + "'>" + "<current>" + "" + ProgramMINOVAN.Parameters.CDM_Converter_max_current + "" + "</current>" + "<new>" + "" + ProgramMINOVAN.Parameters.CDM_Converter_max_new + "" + "</new>" + "</max>";

            string msgXML5a7 = "<warm t_unit='" + ProgramMINOVAN.Parameters.CDM_Converter_warm_t_unit + "'>" + "<current>" + "" + ProgramMINOVAN.Parameters.CDM_Converter_warm_current + "" + "</current>" + "<new>" + "" + ProgramMINOVAN.Parameters.CDM_Converter_warm_new + "" + "</new>" + "</warm>" + "</CDM_Converter>";

            string msgXML5a8 = "</Temperature>";

            msgXML5a1 += msgXML5a2 + msgXML5a3 + msgXML5a4 + msgXML5a5 + msgXML5a6 + msgXML5a7 + msgXML5a8;

            msgXML += msgXML5a1;

            string msgXML6a1 = "<Cable_connections>";

            // The load carries its unit in an attribute named i_unit rather than time_unit.
            string msgXML6a2 = "<ConnectedLoad i_unit='" + ProgramMINOVAN.Parameters.ConnectedLoad_i_unit + "'>" + "<current>" + "" + ProgramMINOVAN.Parameters.ConnectedLoad_current + "" + "</current>" + "<new>" + "" + ProgramMINOVAN.Parameters.ConnectedLoad_new + "" + "</new>" + "</ConnectedLoad>";

            string msgXML6a3 = "</Cable_connections>";

            msgXML6a1 += msgXML6a2 + msgXML6a3;

            msgXML += msgXML6a1;

            string msgXML7a1 = "<Timeouts>";

            // The three timeouts each carry their own time_unit attribute.
            string msgXML7a2 = "<Timeout_Plug time_unit='" + ProgramMINOVAN.Parameters.Timeout_Plug_time_unit + "'>" + "<current>" + "" + ProgramMINOVAN.Parameters.Timeout_Plug_current + "" + "</current>" + "<new>" + "" + ProgramMINOVAN.Parameters.Timeout_Plug_new + "" + "</new>" + "</Timeout_Plug>";

            string msgXML7a3 = "<Timeout_Authenticate time_unit='" + ProgramMINOVAN.Parameters.Timeout_Authenticate_time_unit + "'>" + "<current>" + "" + ProgramMINOVAN.Parameters.Timeout_Authenticate_current + "" + "</current>" + "<new>" + "" + ProgramMINOVAN.Parameters.Timeout_Authenticate_new + "" + "</new>" + "</Timeout_Authenticate>";

            string msgXML7a4 = "<Timeout_DisplayIdle time_unit='" + ProgramMINOVAN.Parameters.Timeout_DisplayIdle_time_unit + "'>" + "<current>" + "" + ProgramMINOVAN.Parameters.Timeout_DisplayIdle_current + "" + "</current>" + "<new>" + "" + ProgramMINOVAN.Parameters.Timeout_DisplayIdle_new + "" + "</new>" + "</Timeout_DisplayIdle>";

            string msgXML7a5 = "</Timeouts>";

            msgXML7a1 += msgXML7a2 + msgXML7a3 + msgXML7a4 + msgXML7a5;

            msgXML += msgXML7a1;

            string msgXML8a1 = "<Address>";

            // Address fields are the last group and carry no attributes.
            string msgXML8a2 = "<Address_Field1>" + "<current>" +"" + ProgramMINOVAN.Parameters.Address_Field1_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Address_Field1_new+"" + "</new>" + "</Address_Field1>";

            string msgXML8a3 = "<Address_Field2>" + "<current>" +"" + ProgramMINOVAN.Parameters.Address_Field2_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Address_Field2_new+"" + "</new>" + "</Address_Field2>";

            string msgXML8a4 = "<ZIP_code>" + "<current>" +"" + ProgramMINOVAN.Parameters.ZIP_code_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.ZIP_code_new+"" + "</new>" + "</ZIP_code>";

            string msgXML8a5 = "<City>" + "<current>" +"" + ProgramMINOVAN.Parameters.City_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.City_new+"" + "</new>" + "</City>";

            string msgXML8a6 = "<Country>" + "<current>" +"" + ProgramMINOVAN.Parameters.Country_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Country_new+"" + "</new>" + "</Country>";

            string msgXML8a7 = "</Address>";

            msgXML8a1 += msgXML8a2 + msgXML8a3 + msgXML8a4 + msgXML8a5 + msgXML8a6 + msgXML8a7;

            msgXML += msgXML8a1;
            msgXML += "</PARAMETER>";

            // The two closing tags end the PARAMETER and command elements opened in the header.
            msgXML+= "</command>";

            // Recorded without being passed to TextoLabelInfo9, unlike in the acknowledgement.
            ProgramMINOVAN.ultimo_comando_enviado = "PARAMETER";

            try
            {
                XmlDocument f_XML = new XmlDocument();
                // Parse and save write the report to the same log file the acknowledgement uses,
                // overwriting it; failures are swallowed and msgXML keeps the text either way.
                f_XML.LoadXml(msgXML);
                f_XML.Save("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\Datos_Enviados_Servidor.xml");
            }
            catch
            { 
            }
        }
        /// <summary>
        /// Handles a PARAMETER command read from the last file received from the server. For each
        /// section present, a parameter element with content sets that parameter's new value
        /// through ProgramMINOVAN.Parameters, and an empty one adds its current and new values to
        /// the reply. The reply in msgXML therefore lists only queried parameters, grouped in the
        /// same sections; set parameters are left out, and sections absent from the command are
        /// absent from the reply.
        /// </summary>
        public void Crear_XML_de_parameter_XML(string iden)
        {
            //cojo los valores de los parameter
            recibido_new = false;

            string msgXML1a1 = "<?xml version='1.0' encoding='utf-8'?>";
            //vamos a crear el encabezado del xml con los atibutos de partida
            msgXML1a1 += "<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
            DateTime timevar = DateTime.Now;
            string timestamp = string.Format("{0:s}", timevar);
            msgXML1a1 += " id='" + iden + "'";
            msgXML1a1 += " timestamp='" + timestamp + "'>";
            msgXML1a1 += "<PARAMETER>";
            // The header goes into msgXML before the received file is loaded, so if the Load below
            // throws, msgXML holds only this unclosed header.
            msgXML = msgXML1a1;

            XmlDocument f_XML_recibido = new XmlDocument();
            string lugar_xml = "\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\Datos_Recibidos_Servidor.xml";
            // Load is outside any try, so a missing or malformed file throws to the caller. Load
            // drops whitespace-only text by default, so HasChildNodes and ChildNodes below see
            // elements and text content only, never indentation.
            f_XML_recibido.Load(lugar_xml);
            
            //COMPRUEBO LOS NEW QUE ME HAN LLEGADO.
            XmlNodeList nodeListCP = f_XML_recibido.GetElementsByTagName("Charging_Point");
            // GetElementsByTagName searches the whole document in order, and NetComm also holds a
            // Charging_Point, so the first match may be that nested one.
            int count_CP = nodeListCP.Count;
            if (count_CP == 0)
            {
               //no hago nada, no ha llegado el parametro
            }
            else
            {
                XmlNode nodeP = nodeListCP[0].ParentNode;
                string nodePname = nodeP.Name;//Parameter
                // The parent check keeps the nested NetComm Charging_Point from being read as this
                // section: when the command has no top-level Charging_Point, the first match's
                // parent is NetComm and the whole section is skipped, with nothing added.
                if (nodePname == "PARAMETER")  //no puede ser ChargingSesión porque sino nodeList ya me dice que count_ChargingSesion=0;
                {
                    // Collects this section's reply; it is appended to msgXML only at the end,
                    // after the values have been stored.
                    string msgXML2a1;

                    msgXML2a1 = "<Charging_Point>";

                    
                    //                    <Name>WCE_CHAdeMO</Name>
                    bool exiHasNameCP = nodeListCP[0].HasChildNodes;
                    // An empty Charging_Point asks for the whole group, and the else branch below
                    // lists all five values. With children, each of the five names is looked up
                    // and handled on its own.
                    if (exiHasNameCP)//si hay parámetro
                    {
                        // The lookup runs over the whole document, so the first Name element
                        // anywhere in the command is used, even one outside this section.
                        XmlNodeList nodeListCPName = f_XML_recibido.GetElementsByTagName("Name");
                        int count_CPName = nodeListCPName.Count;
                        // A parameter not named in the command is neither changed nor listed.
                        if (count_CPName == 0)
                        {
                            //no hago nada, no ha llegado el parametro
                        }
                        else
                        {
                            // An empty element such as Name with no content is a query and adds
                            // both the current and the pending value to the reply.
                            if (!nodeListCPName[0].HasChildNodes)//si no hay parámetro
                            {
                                 msgXML2a1 += "<Name>" + "<current>" + "" + SET_TIME.EscaparAtributoXML(ProgramMINOVAN.Parameters.Name_current) + "" + "</current>" + "<new>" + "" + SET_TIME.EscaparAtributoXML(ProgramMINOVAN.Parameters.Name_new) + "" + "</new></Name>";
                            }
                            else // si hay parámetro
                            {
                                // FirstChild is the text node, so a Name holding ABC gives ABC;
                                // only the first child is read, so content split by markup keeps
                                // just its first part. The current value is left alone and no
                                // reply entry is added for this parameter.
                                ProgramMINOVAN.Parameters.Name_new = nodeListCPName[0].FirstChild.InnerText;
                                // Any stored value sets the flag; several in one command still
                                // leave a single true, with no count.
                                recibido_new = true;
                            }
                        }

                        //<TimeOffsetUTC>-07:00</TimeOffsetUTC>
                        XmlNodeList nodeListCPTOffset = f_XML_recibido.GetElementsByTagName("TimeOffsetUTC");
                        int count_CPTOffset = nodeListCPTOffset.Count;
                        if (count_CPTOffset == 0)
                        {
                            //no hago nada, no ha llegado el parametro
                        }
                        else
                        {
                            if (!nodeListCPTOffset[0].HasChildNodes)//si no hay parámetro
                            {
                                msgXML2a1 += "<TimeOffsetUTC>" + "<current>" + "" + ProgramMINOVAN.Parameters.TimeOffsetUTC_current + "" + "</current>" + "<new>" + "" + ProgramMINOVAN.Parameters.TimeOffsetUTC_new + "" + "</new></TimeOffsetUTC>";
                            }
                            else // si hay parámetro
                            {
                                // Stored as text with no format check; a value such as -07:00 is
                                // kept exactly as received.
                                ProgramMINOVAN.Parameters.TimeOffsetUTC_new = nodeListCPTOffset[0].FirstChild.InnerText;
                                recibido_new= true;
                            }
                        }

                        //<CP_Modes>2</CP_Modes>
                        XmlNodeList nodeListCPModes = f_XML_recibido.GetElementsByTagName("CP_Modes");
                        int count_CPModes = nodeListCPModes.Count;
                        if (count_CPModes == 0)
                        {
                            //no hago nada, no ha llegado el parametro
                        }
                        else
                        {
                             if (!nodeListCPModes[0].HasChildNodes)//si no hay parámetro
                             {
                                 msgXML2a1 += "<CP_Modes>" + "<current>" + "" + ProgramMINOVAN.Parameters.CP_Modes_current + "" + "</current>" + "<new>" + "" + ProgramMINOVAN.Parameters.CP_Modes_new + "" + "</new>" + "</CP_Modes>";
                             }
                             else // si hay parámetro
                             {
                                 ProgramMINOVAN.Parameters.CP_Modes_new = nodeListCPModes[0].FirstChild.InnerText;
                                 recibido_new = true;
                            }
                        }

                        //<Allow_Other_ID>false</Allow_Other_ID>
                            XmlNodeList nodeListCPAllowOID = f_XML_recibido.GetElementsByTagName("Allow_Other_ID");
                            int count_CPAllowOID = nodeListCPAllowOID.Count;
                            if (count_CPAllowOID == 0)
                            {
                                //no hago nada, no ha llegado el parametro
                            }
                            else
                            {
                            if (!nodeListCPAllowOID[0].HasChildNodes)//si no hay parámetro
                            {
                                msgXML2a1 += "<Allow_Other_ID>" + "<current>" + "" + ProgramMINOVAN.Parameters.Allow_Other_ID_current + "" + "</current>" + "<new>" + "" + ProgramMINOVAN.Parameters.Allow_Other_ID_new + "" + "</new>" + "</Allow_Other_ID>";
                            }
                            else // si hay parámetro
                            {
                                // The received value is stored as new, like every other parameter, so
                                // Actualizar_Parameters_New saves it and the next start takes it.
                                ProgramMINOVAN.Parameters.Allow_Other_ID_new = nodeListCPAllowOID[0].FirstChild.InnerText;
                                recibido_new = true;
                            }
                            }

                            XmlNodeList nodeListCPPWD = f_XML_recibido.GetElementsByTagName("CP_PWD");
                            int count_CPPWD = nodeListCPPWD.Count;
                            if (count_CPPWD == 0)
                            {
                                //no hago nada, no ha llegado el parametro
                            }
                            else
                            {
                            if (!nodeListCPPWD[0].HasChildNodes)//si no hay parámetro
                            {
                                msgXML2a1 += "<CP_PWD>" + "<current>" + "" + SET_TIME.EscaparAtributoXML(ProgramMINOVAN.Parameters.CP_PWD_current) + "" + "</current>" + "<new>" + "" + SET_TIME.EscaparAtributoXML(ProgramMINOVAN.Parameters.CP_PWD_new) + "" + "</new>" + "</CP_PWD>";
                            }
                            else // si hay parámetro
                            {
                                // The received password is stored as plain text; only the reply
                                // entries pass it through SET_TIME.EscaparAtributoXML.
                                ProgramMINOVAN.Parameters.CP_PWD_new = nodeListCPPWD[0].FirstChild.InnerText;
                                recibido_new = true;
                            }
                            }
                    }
                    else
                    {
                         // Reached when Charging_Point is present but empty: all five values are
                         // listed in this fixed order.
                         msgXML2a1 += "<Name>" + "<current>" + "" + SET_TIME.EscaparAtributoXML(ProgramMINOVAN.Parameters.Name_current) + "" + "</current>" + "<new>" + "" + SET_TIME.EscaparAtributoXML(ProgramMINOVAN.Parameters.Name_new) + "" + "</new></Name>";

                        msgXML2a1 += "<TimeOffsetUTC>" + "<current>" + "" + ProgramMINOVAN.Parameters.TimeOffsetUTC_current + "" + "</current>" + "<new>" + "" + ProgramMINOVAN.Parameters.TimeOffsetUTC_new + "" + "</new></TimeOffsetUTC>";

                        msgXML2a1 += "<CP_Modes>" + "<current>" + "" + ProgramMINOVAN.Parameters.CP_Modes_current + "" + "</current>" + "<new>" + "" + ProgramMINOVAN.Parameters.CP_Modes_new + "" + "</new>" + "</CP_Modes>";

                        msgXML2a1 += "<Allow_Other_ID>" + "<current>" + "" + ProgramMINOVAN.Parameters.Allow_Other_ID_current + "" + "</current>" + "<new>" + "" + ProgramMINOVAN.Parameters.Allow_Other_ID_new + "" + "</new>" + "</Allow_Other_ID>";

                        msgXML2a1 += "<CP_PWD>" + "<current>" + "" + SET_TIME.EscaparAtributoXML(ProgramMINOVAN.Parameters.CP_PWD_current) + "" + "</current>" + "<new>" + "" + SET_TIME.EscaparAtributoXML(ProgramMINOVAN.Parameters.CP_PWD_new) + "" + "</new>" + "</CP_PWD>";
                    }


                    // The wrapper is closed and added whenever the section was found under
                    // PARAMETER, even if every parameter in it was set and the wrapper ends up
                    // empty.
                    msgXML2a1+="</Charging_Point>";
                    msgXML += msgXML2a1;
                   
                }
                else
                {
                }
            }

            // From here on sections are matched by name only, with no parent check.
            XmlNodeList nodeListGsmPa = f_XML_recibido.GetElementsByTagName("GSM_parameter");
            int count_GsmPa = nodeListGsmPa.Count;
            if (count_GsmPa == 0)
            {
            }
            else
            {
                string msgXML3a1 = "<GSM_parameter>";
                // Same rule as Charging_Point: an empty section lists all four GSM values,
                // otherwise each named one is either stored or listed.
                bool exiHasGsmPa = nodeListGsmPa[0].HasChildNodes;
                if (exiHasGsmPa)//si hay parámetro
                {
                    //<GSM_pin>1234</GSM_pin>
                    XmlNodeList nodeListGPin = f_XML_recibido.GetElementsByTagName("GSM_pin");
                    int count_GPin = nodeListGPin.Count;
                    if (count_GPin == 0)
                    {
                    }
                    else
                    {
                         if (!nodeListGPin[0].HasChildNodes)//si no hay parámetro
                        {
                            msgXML3a1 += "<GSM_pin>" + "<current>" + "" + ProgramMINOVAN.Parameters.GSM_pin_current + "" + "</current>" + "<new>" + "" + ProgramMINOVAN.Parameters.GSM_pin_new + "" + "</new>" + "</GSM_pin>";
                        }
                        else // si hay parámetro
                        {
                            ProgramMINOVAN.Parameters.GSM_pin_new = nodeListGPin[0].FirstChild.InnerText;
                            recibido_new = true;
                           
                        }
                    }

                    //<GSM_apn>service.pt</GSM_apn>
                    XmlNodeList nodeListGApn = f_XML_recibido.GetElementsByTagName("GSM_apn");
                    int count_GApn = nodeListGApn.Count;
                    if (count_GApn == 0)
                    {
                    }
                    else
                    {
                        if (!nodeListGApn[0].HasChildNodes)//si no hay parámetro
                        {
                            msgXML3a1 += "<GSM_apn>" + "<current>" + "" + ProgramMINOVAN.Parameters.GSM_apn_current + "" + "</current>" + "<new>" + "" + ProgramMINOVAN.Parameters.GSM_apn_new + "" + "</new>" + "</GSM_apn>";
                        }
                        else // si hay parámetro
                        {
                            ProgramMINOVAN.Parameters.GSM_apn_new = nodeListGApn[0].FirstChild.InnerText;
                            recibido_new = true;
                        }
                    }

                    //<GSM_user>anonymous</GSM_user>
                        XmlNodeList nodeListGUser = f_XML_recibido.GetElementsByTagName("GSM_user");
                        int count_GUser = nodeListGUser.Count;
                        if (count_GUser == 0)
                        {
                        }
                        else
                        {
                         if (!nodeListGUser[0].HasChildNodes)//si no hay parámetro
                        {
                            msgXML3a1 += "<GSM_user>" + "<current>" + "" + ProgramMINOVAN.Parameters.GSM_user_current + "" + "</current>" + "<new>" + "" + ProgramMINOVAN.Parameters.GSM_user_new + "" + "</new>" + "</GSM_user>";
                        }
                        else // si hay parámetro
                        {
                            // Example: a command holding GSM_user with text abc stores abc as
                            // pending; an empty GSM_user instead adds the current and pending user
                            // to the reply.
                            ProgramMINOVAN.Parameters.GSM_user_new = nodeListGUser[0].FirstChild.InnerText;
                            recibido_new = true;
                        }
                        }

                        XmlNodeList nodeListGPwd = f_XML_recibido.GetElementsByTagName("GSM_pwd");
                        int count_GPWD = nodeListGPwd.Count;
                        if (count_GPWD == 0)
                        {
                        }
                        else
                        {
                         if (!nodeListGPwd[0].HasChildNodes)//si no hay parámetro
                        {
                            msgXML3a1 += "<GSM_pwd>" + "<current>" + "" + ProgramMINOVAN.Parameters.GSM_pwd_current + "" + "</current>" + "<new>" + "" + ProgramMINOVAN.Parameters.GSM_pwd_new + "" + "</new>" + "</GSM_pwd>";
                        }
                        else // si hay parámetro
                        {
                            ProgramMINOVAN.Parameters.GSM_pwd_new = nodeListGPwd[0].FirstChild.InnerText;
                            recibido_new = true;
                        }
                        }
                }
                else
                {

                    msgXML3a1 += "<GSM_pin>" + "<current>" + "" + ProgramMINOVAN.Parameters.GSM_pin_current + "" + "</current>" + "<new>" + "" + ProgramMINOVAN.Parameters.GSM_pin_new + "" + "</new>" + "</GSM_pin>";

                    msgXML3a1 += "<GSM_apn>" + "<current>" + "" + ProgramMINOVAN.Parameters.GSM_apn_current + "" + "</current>" + "<new>" + "" + ProgramMINOVAN.Parameters.GSM_apn_new + "" + "</new>" + "</GSM_apn>";

                    msgXML3a1 += "<GSM_user>" + "<current>" + "" + ProgramMINOVAN.Parameters.GSM_user_current + "" + "</current>" + "<new>" + "" + ProgramMINOVAN.Parameters.GSM_user_new + "" + "</new>" + "</GSM_user>";

                    msgXML3a1 += "<GSM_pwd>" + "<current>" + "" + ProgramMINOVAN.Parameters.GSM_pwd_current + "" + "</current>" + "<new>" + "" + ProgramMINOVAN.Parameters.GSM_pwd_new + "" + "</new>" + "</GSM_pwd>";
                }
                msgXML3a1+="</GSM_parameter>";
                msgXML += msgXML3a1;
            }

            // NetComm holds two groups told apart by position: the first child is handled only if
            // named Charging_Point and the last only if named Operation_Center. A command with
            // just one of them still works, since that child is both first and last.
            XmlNodeList nodeListNetcomm = f_XML_recibido.GetElementsByTagName("NetComm");
            int count_Netcomm = nodeListNetcomm.Count;
            if (count_Netcomm == 0)
            {
            }
            else
            {
                string msgXML4a1 = "<NetComm>";
                // An empty NetComm falls to the empty else at the end and adds nothing to the
                // reply, not even its wrapper, unlike the other sections.
                bool exiHasNetcomm = nodeListNetcomm[0].HasChildNodes;
                if (exiHasNetcomm)//si hay parámetro
                {
                    // Since whitespace is dropped on load, FirstChild is the first element, or a
                    // text node if NetComm holds text directly.
                    XmlNode nodePC = nodeListNetcomm.Item(0).FirstChild;//es el hijo Charging Point
                    
                    XmlNode nodePOC = nodeListNetcomm.Item(0).LastChild;
                    string nodePCname = nodePC.Name;
                    string nodePOCname =nodePOC.Name;
                    if (nodePCname=="Charging_Point")
                    {
                        msgXML4a1+="<Charging_Point>";
                       
                        //<KeepAliveInterval time_unit="sec">99</KeepAliveInterval>
                            bool exiHaschc = nodePC.HasChildNodes;
                            // An empty Charging_Point inside NetComm lists all seven network
                            // values in the else branch further down.
                            if (exiHaschc)//si hay parámetro
                            {
                                // The tags below are looked up over the whole document rather than
                                // within nodePC, so they are found wherever they sit in the
                                // command.
                                XmlNodeList nodeLiskeal = f_XML_recibido.GetElementsByTagName("KeepAliveInterval");
                                int count_keal = nodeLiskeal.Count;

                                if (count_keal == 0)
                                {
                                }
                                else
                                {
                                    XmlAttributeCollection coleccionU = nodeLiskeal[0].Attributes;
                                    // The unit is taken from the command's first attribute, when
                                    // it has one, before the emptiness check, so even a query-only
                                    // element replaces the stored unit. The unit is assigned on
                                    // this instance, not through ProgramMINOVAN.Parameters.
                                    if (coleccionU.Count > 0) KeepAliveInterval_time_unit = coleccionU[0].Value;
                                    if (!nodeLiskeal[0].HasChildNodes)//si no hay parámetro
                                    {
                                        // So a query such as KeepAliveInterval with
                                        // time_unit='min' and no content reports the unit it was
                                        // just given, next to the stored interval values.
                                        msgXML4a1 += "<KeepAliveInterval time_unit='" + KeepAliveInterval_time_unit + "'>" + "<current>" +"" + ProgramMINOVAN.Parameters.KeepAliveInterval_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.KeepAliveInterval_new +""+ "</new>" + "</KeepAliveInterval>";
                                    }
                                    else // si hay parámetro
                                    {
                                        // Example: KeepAliveInterval with time_unit='sec' and text
                                        // 99 sets the unit field to sec and the pending interval
                                        // to 99, and adds nothing to the reply.
                                        ProgramMINOVAN.Parameters.KeepAliveInterval_new = nodeLiskeal[0].FirstChild.InnerText;
                                        recibido_new = true;
                                    }
                                }

                                //<Local_IP>127.0.0.1</Local_IP>
                                    XmlNodeList nodeListLocip = f_XML_recibido.GetElementsByTagName("Local_IP");
                                    int count_Locip = nodeListLocip.Count;
                                    if (count_Locip == 0)
                                    {
                                    }
                                    else
                                    {
                                     if (!nodeListLocip[0].HasChildNodes)//si no hay parámetro
                                        {
                                            msgXML4a1 += "<Local_IP" + "" + " >" + "<current>" +"" + ProgramMINOVAN.Parameters.Local_IP_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Local_IP_new +""+ "</new>" + "</Local_IP>";
                                        }
                                        else // si hay parámetro
                                        {
                                            // Stored as received text; nothing here checks that it
                                            // is a valid address.
                                            ProgramMINOVAN.Parameters.Local_IP_new = nodeListLocip[0].FirstChild.InnerText;
                                            recibido_new = true;
                                        }
                                    }

                                //<Local_Subnet>255.255.255.0</Local_Subnet>
                                    XmlNodeList nodeListLoSub = f_XML_recibido.GetElementsByTagName("Local_Subnet");
                                    int count_LoSub = nodeListLoSub.Count;
                                    if (count_LoSub == 0)
                                    {
                                    }
                                    else
                                    {
                                     if (!nodeListLoSub[0].HasChildNodes)//si no hay parámetro
                                        {
                                            msgXML4a1 += "<Local_Subnet" + "" + " >" + "<current>" +"" + ProgramMINOVAN.Parameters.Local_Subnet_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Local_Subnet_new +""+ "</new>" + "</Local_Subnet>";
                                        }
                                        else // si hay parámetro
                                        {
                                            ProgramMINOVAN.Parameters.Local_Subnet_new = nodeListLoSub[0].FirstChild.InnerText;
                                            recibido_new = true;
                                        }
                                    }

                                //<Dhcp>true</Dhcp>
                                    XmlNodeList nodeListDhcp = f_XML_recibido.GetElementsByTagName("Dhcp");
                                    int count_Dhcp = nodeListDhcp.Count;
                                    if (count_Dhcp == 0)
                                    {
                                    }
                                    else
                                    {
                                     if (!nodeListDhcp[0].HasChildNodes)//si no hay parámetro
                                        {
                                            msgXML4a1 += "<Dhcp" + "" + " >" + "<current>" +"" + ProgramMINOVAN.Parameters.Dhcp_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Dhcp_new +""+ "</new>" + "</Dhcp>";
                                        }
                                        else // si hay parámetro
                                        {
                                            ProgramMINOVAN.Parameters.Dhcp_new = nodeListDhcp[0].FirstChild.InnerText;
                                            recibido_new = true;
                                        }
                                    }

                                //<Network_Connection>true</Network_Connection>
                                    XmlNodeList nodeListNetconn = f_XML_recibido.GetElementsByTagName("Network_Connection");
                                    int count_Netconn = nodeListNetconn.Count;
                                    if (count_Netconn == 0)
                                    {
                                    }
                                    else
                                    {
                                     if (!nodeListNetconn[0].HasChildNodes)//si no hay parámetro
                                        {
                                            msgXML4a1 += "<Network_Connection" + "" + " >" + "<current>" +"" + ProgramMINOVAN.Parameters.Network_Connection_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Network_Connection_new +""+ "</new>" + "</Network_Connection>";
                                        }
                                        else // si hay parámetro
                                        {
                                            ProgramMINOVAN.Parameters.Network_Connection_new = nodeListNetconn[0].FirstChild.InnerText;
                                            recibido_new = true;
                                        }
                                    }

                                //<DNS_Server>10.10.10.5</DNS_Server>
                                    XmlNodeList nodeListDNS = f_XML_recibido.GetElementsByTagName("DNS_Server");
                                    int count_DNS = nodeListDNS.Count;
                                    if (count_DNS == 0)
                                    {
                                    }
                                    else
                                    {
                                     if (!nodeListDNS[0].HasChildNodes)//si no hay parámetro
                                        {
                                            msgXML4a1 += "<DNS_Server" + "" + " >" + "<current>" +"" + ProgramMINOVAN.Parameters.DNS_Server_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.DNS_Server_new +""+ "</new>" + "</DNS_Server>";
                                        }
                                        else // si hay parámetro
                                        {
                                            ProgramMINOVAN.Parameters.DNS_Server_new = nodeListDNS[0].FirstChild.InnerText;
                                            recibido_new = true;
                                        }
                                    }

                                //<Gateway>127.0.0.0</Gateway>
                                    XmlNodeList nodeListGateway = f_XML_recibido.GetElementsByTagName("Gateway");
                                    int count_Gateway = nodeListGateway.Count;
                                    if (count_Gateway == 0)
                                    {
                                    }
                                    else
                                    {
                                     if (!nodeListGateway[0].HasChildNodes)//si no hay parámetro
                                        {
                                            msgXML4a1 += "<Gateway" + "" + " >" + "<current>" +"" + ProgramMINOVAN.Parameters.Gateway_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Gateway_new +""+ "</new>" + "</Gateway>";
                                        }
                                        else // si hay parámetro
                                        {
                                            ProgramMINOVAN.Parameters.Gateway_new = nodeListGateway[0].FirstChild.InnerText;
                                            recibido_new = true;
                                        }
                                    }

                            
                           }
                            else
                            {
                                // Empty Charging_Point under NetComm: all seven values in fixed
                                // order, the interval unit again taken from this instance.
                                msgXML4a1 += "<KeepAliveInterval time_unit='" + KeepAliveInterval_time_unit + "'>" + "<current>" +"" + ProgramMINOVAN.Parameters.KeepAliveInterval_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.KeepAliveInterval_new +""+ "</new>" + "</KeepAliveInterval>";
                                msgXML4a1 += "<Local_IP" + "" + " >" + "<current>" +"" + ProgramMINOVAN.Parameters.Local_IP_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Local_IP_new +""+ "</new>" + "</Local_IP>";
                                msgXML4a1 += "<Local_Subnet" + "" + " >" + "<current>" +"" + ProgramMINOVAN.Parameters.Local_Subnet_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Local_Subnet_new +""+ "</new>" + "</Local_Subnet>";
                                msgXML4a1 += "<Dhcp" + "" + " >" + "<current>" +"" + ProgramMINOVAN.Parameters.Dhcp_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Dhcp_new +""+ "</new>" + "</Dhcp>";
                                msgXML4a1 += "<Network_Connection" + "" + " >" + "<current>" +"" + ProgramMINOVAN.Parameters.Network_Connection_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Network_Connection_new +""+ "</new>" + "</Network_Connection>";
                                msgXML4a1 += "<DNS_Server" + "" + " >" + "<current>" +"" + ProgramMINOVAN.Parameters.DNS_Server_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.DNS_Server_new +""+ "</new>" + "</DNS_Server>";
                                msgXML4a1 += "<Gateway" + "" + " >" + "<current>" +"" + ProgramMINOVAN.Parameters.Gateway_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Gateway_new +""+ "</new>" + "</Gateway>";
                            }

                        // Closed whenever the first child was Charging_Point, whether its values
                        // were stored, listed or both.
                        msgXML4a1 += "</Charging_Point>";
                    }
                    else
                    {
                    }
                    // Checked independently of the Charging_Point test, using the last child, so
                    // both groups can be handled in one command.
                    if (nodePOCname=="Operation_Center")
                    {
                        //Esta sección de operation center es todo opcional. pero si hay algún parámetro, que siga la estructura, pero si hay alguno o todo opcional
                        msgXML4a1 += "<Operation_Center>";

                        bool exiHasOc = nodePOC.HasChildNodes;
                        // An empty Operation_Center lists all four connection values; otherwise
                        // each named one is stored or listed, so the group may be partial.
                        if (exiHasOc)//si hay parámetro
                        {
                                XmlNodeList nodeListOC_Fqdn = f_XML_recibido.GetElementsByTagName("OC_Fqdn");
                                int count_OC_Fqdn = nodeListOC_Fqdn.Count;
                                if (count_OC_Fqdn == 0)
                                {
                                }
                                else
                                {
                                 if (!nodeListOC_Fqdn[0].HasChildNodes)//si no hay parámetro
                                    {
                                        msgXML4a1 += "<OC_Fqdn" + "" + " >" + "<current>" +"" + ProgramMINOVAN.Parameters.OC_Fqdn_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.OC_Fqdn_new +""+ "</new>" + "</OC_Fqdn>";
                                    }
                                    else // si hay parámetro
                                    {
                                        ProgramMINOVAN.Parameters.OC_Fqdn_new = nodeListOC_Fqdn[0].FirstChild.InnerText;
                                        recibido_new = true;
                                    }
                                }

                            //<OC_Port>4000</OC_Port>

                                XmlNodeList nodeListOC_Port = f_XML_recibido.GetElementsByTagName("OC_Port");
                                int count_OC_Port = nodeListOC_Port.Count;
                                if (count_OC_Port == 0)
                                {
                                }
                                else
                                {
                                 if (!nodeListOC_Port[0].HasChildNodes)//si no hay parámetro
                                    {
                                        msgXML4a1 += "<OC_Port" + "" + " >" + "<current>" +"" + ProgramMINOVAN.Parameters.OC_Port_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.OC_Port_new +""+ "</new>" + "</OC_Port>";
                                    }
                                    else // si hay parámetro
                                    {
                                        ProgramMINOVAN.Parameters.OC_Port_new = nodeListOC_Port[0].FirstChild.InnerText;
                                        recibido_new = true;
                                    }
                                }

                            //<OC_Response_Timeout time_unit="ms">30000</OC_Response_Timeout>
                                XmlNodeList nodeListOC_Respon = f_XML_recibido.GetElementsByTagName("OC_Response_Timeout");
                                int count_OC_Respon = nodeListOC_Respon.Count;
                                if (count_OC_Respon == 0)
                                {
                                }
                                else
                                {
                                    XmlAttributeCollection coleccionR = nodeListOC_Respon[0].Attributes;
                                    // Example: OC_Response_Timeout with time_unit='ms' and text
                                    // 30000 sets this instance's unit to ms and stores 30000 as
                                    // pending; without an attribute the unit stays as it was.
                                    if (coleccionR.Count > 0) OC_Response_Timeout_time_unit = coleccionR[0].Value;
                                 if (!nodeListOC_Respon[0].HasChildNodes)//si no hay parámetro
                                    {
                                        msgXML4a1 += "<OC_Response_Timeout time_unit='" + OC_Response_Timeout_time_unit + "'>" + "<current>" +"" + ProgramMINOVAN.Parameters.OC_Response_Timeout_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.OC_Response_Timeout_new +""+ "</new>" + "</OC_Response_Timeout>";
                                    }
                                    else // si hay parámetro
                                    {
                                        ProgramMINOVAN.Parameters.OC_Response_Timeout_new = nodeListOC_Respon[0].FirstChild.InnerText;
                                        recibido_new = true;
                                    }
                                }

                            //<OC_Connection_Timeout time_unit="ms">10000</OC_Connection_Timeout>

                                XmlNodeList nodeListOC_Conec = f_XML_recibido.GetElementsByTagName("OC_Connection_Timeout");
                                int count_OC_Conec = nodeListOC_Conec.Count;
                                if (count_OC_Conec == 0)
                                {
                                }
                                else
                                {
                                    XmlAttributeCollection coleccionC = nodeListOC_Conec[0].Attributes;
                                    if (coleccionC.Count > 0) OC_Connection_Timeout_time_unit = coleccionC[0].Value;
                                 if (!nodeListOC_Conec[0].HasChildNodes)//si no hay parámetro
                                    {
                                        msgXML4a1 += "<OC_Connection_Timeout time_unit='" + OC_Connection_Timeout_time_unit + "'>" + "<current>" +"" + ProgramMINOVAN.Parameters.OC_Connection_Timeout_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.OC_Connection_Timeout_new +""+ "</new>" + "</OC_Connection_Timeout>";
                                    }
                                    else // si hay parámetro
                                    {
                                        ProgramMINOVAN.Parameters.OC_Connection_Timeout_new = nodeListOC_Conec[0].FirstChild.InnerText;
                                        recibido_new = true;
                                    }
                                }
                        }
                        else
                        {
                            // Empty Operation_Center: the two timeouts' units come from this
                            // instance's fields.
                            msgXML4a1 += "<OC_Fqdn" + "" + " >" + "<current>" +"" + ProgramMINOVAN.Parameters.OC_Fqdn_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.OC_Fqdn_new +""+ "</new>" + "</OC_Fqdn>";
                            msgXML4a1 += "<OC_Port" + "" + " >" + "<current>" +"" + ProgramMINOVAN.Parameters.OC_Port_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.OC_Port_new +""+ "</new>" + "</OC_Port>";
                            msgXML4a1 += "<OC_Response_Timeout time_unit='" + OC_Response_Timeout_time_unit + "'>" + "<current>" +"" + ProgramMINOVAN.Parameters.OC_Response_Timeout_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.OC_Response_Timeout_new +""+ "</new>" + "</OC_Response_Timeout>";
                            msgXML4a1 += "<OC_Connection_Timeout time_unit='" + OC_Connection_Timeout_time_unit + "'>" + "<current>" +"" + ProgramMINOVAN.Parameters.OC_Connection_Timeout_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.OC_Connection_Timeout_new +""+ "</new>" + "</OC_Connection_Timeout>";
                        }
                        msgXML4a1 += "</Operation_Center>";
                    
                    }
                    else
                    {
                    }

                    // Closed and appended only when NetComm had children; each inner group appears
                    // only if its name matched.
                    msgXML4a1 += "</NetComm>";
                    msgXML += msgXML4a1;
                }
                else
                {
                }
            }

            XmlNodeList nodeListPos = f_XML_recibido.GetElementsByTagName("Position");
            int count_Pos = nodeListPos.Count;
            if (count_Pos == 0)
            {
            }
            else
            {
                string msgXML5a1 = "<Position>";

                bool exiHaspos = nodeListPos[0].HasChildNodes;
                // Position follows the GSM rule: an empty section lists all three coordinates,
                // otherwise each named one is stored or listed.
                if (exiHaspos)//si hay parámetro
                {
                    
                    XmlNodeList nodeListPositionLong = f_XML_recibido.GetElementsByTagName("PositionLong");
                    int count_PositionLong = nodeListPositionLong.Count;
                    if (count_PositionLong == 0)
                    {
                    }
                    else
                    {
                         if (!nodeListPositionLong[0].HasChildNodes)//si no hay parámetro
                        {
                            msgXML5a1 += "<PositionLong>" + "<current>" +"" + ProgramMINOVAN.Parameters.PositionLong_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.PositionLong_new +""+ "</new>" + "</PositionLong>";
                        }
                        else // si hay parámetro
                        {
                            // Coordinates are kept as received text, so sign and decimal separator
                            // stay exactly as the server sent them.
                            ProgramMINOVAN.Parameters.PositionLong_new = nodeListPositionLong[0].FirstChild.InnerText;
                            recibido_new = true;
                        }
                    }

                    XmlNodeList nodeListPositionLat = f_XML_recibido.GetElementsByTagName("PositionLat");
                    int count_PositionLat = nodeListPositionLat.Count;
                     if (count_PositionLat == 0)
                    {
                    }
                    else
                    {
                         if (!nodeListPositionLat[0].HasChildNodes)//si no hay parámetro
                        {
                            msgXML5a1 += "<PositionLat>" + "<current>" +"" + ProgramMINOVAN.Parameters.PositionLat_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.PositionLat_new +""+ "</new>" + "</PositionLat>";
                        }
                        else // si hay parámetro
                        {
                           ProgramMINOVAN.Parameters.PositionLat_new = nodeListPositionLat[0].FirstChild.InnerText;
                            recibido_new = true; 
                        }
                    }

                    XmlNodeList nodeListPositionAlt = f_XML_recibido.GetElementsByTagName("PositionAlt");
                    int count_PositionAlt = nodeListPositionAlt.Count;
                    if (count_PositionAlt == 0)
                    {
                    }
                    else
                    {
                         if (!nodeListPositionAlt[0].HasChildNodes)//si no hay parámetro
                        {
                            msgXML5a1 += "<PositionAlt>" + "<current>" +"" + ProgramMINOVAN.Parameters.PositionAlt_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.PositionAlt_new +""+ "</new>" + "</PositionAlt>";
                        }
                        else // si hay parámetro
                        {
                            ProgramMINOVAN.Parameters.PositionAlt_new = nodeListPositionAlt[0].FirstChild.InnerText;
                            recibido_new = true;
                        }
                    }

                }
                else
                {
                    msgXML5a1 += "<PositionLong>" + "<current>" +"" + ProgramMINOVAN.Parameters.PositionLong_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.PositionLong_new +""+ "</new>" + "</PositionLong>";

                    msgXML5a1 += "<PositionLat>" + "<current>" +"" + ProgramMINOVAN.Parameters.PositionLat_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.PositionLat_new +""+ "</new>" + "</PositionLat>";

                    msgXML5a1 += "<PositionAlt>" + "<current>" +"" + ProgramMINOVAN.Parameters.PositionAlt_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.PositionAlt_new +""+ "</new>" + "</PositionAlt>";
                }
                msgXML5a1+="</Position>";
                msgXML += msgXML5a1;
            }

            // Temperature limits are not found by name: under CDM_Cabinet and CDM_Converter,
            // children 0, 1 and 2 are taken as min, max and warm by position, whatever their tags.
            XmlNodeList nodeListTemp = f_XML_recibido.GetElementsByTagName("Temperature");
            int count_Temp = nodeListTemp.Count;
            if (count_Temp == 0)
            {
            }
            else
            {
                string msgXML6a1 = "<Temperature>";
                bool exiHasTemp = nodeListTemp[0].HasChildNodes;
                if (exiHasTemp)//si hay parámetro
                {
                   
                    // If the section has children but no CDM_Cabinet, that group is neither set
                    // nor listed; the same holds for CDM_Converter below.
                    XmlNodeList nodeListCDM_Cabinet = f_XML_recibido.GetElementsByTagName("CDM_Cabinet");
                    int count_CDM_Cabinet = nodeListCDM_Cabinet.Count;
                    if (count_CDM_Cabinet == 0)
                    {
                    }
                    else
                    {
//                        <CDM_Cabinet>
//   <min t_unit='C'>-30</min>
//   <max t_unit='C'>82</max>
//   <warm t_unit='C'>56</warm>
//  </CDM_Cabinet>
                       
                        //min
                        if ((nodeListCDM_Cabinet[0].ChildNodes[0]).HasChildNodes)//si hay parámetro
                        {
                            // The group needs at least three child nodes in the order min, max,
                            // warm; with fewer, ChildNodes returns null for the missing index and
                            // the HasChildNodes call throws out of the method. Example: a first
                            // child min holding -30 stores -30.
                            ProgramMINOVAN.Parameters.CDM_Cabinet_min_new = nodeListCDM_Cabinet[0].ChildNodes[0].ChildNodes[0].InnerText;
                            recibido_new = true;
                            // The unit is set to the fixed text C on this instance and the
                            // command's t_unit attribute is not read, while the reply branches
                            // read units through ProgramMINOVAN.Parameters.
                            CDM_Cabinet_min_t_unit = "C";
                        }
                        else
                        {
                            // The opening CDM_Cabinet tag is added only here, with a queried min;
                            // the closing tag is added only with a queried warm.
                            msgXML6a1 += "<CDM_Cabinet>"+"<min t_unit='" + ProgramMINOVAN.Parameters.CDM_Cabinet_min_t_unit + "'>" + "<current>" +"" + ProgramMINOVAN.Parameters.CDM_Cabinet_min_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.CDM_Cabinet_min_new +""+ "</new>" + "</min>";
                        }
                       

                        //max
                        if ((nodeListCDM_Cabinet[0].ChildNodes[1]).HasChildNodes)//si hay parámetro
                        {
                            ProgramMINOVAN.Parameters.CDM_Cabinet_max_new = nodeListCDM_Cabinet[0].ChildNodes[1].ChildNodes[0].InnerText;
                            recibido_new = true;
                            CDM_Cabinet_max_t_unit = "C";
                        }
                        else
                        {
                            msgXML6a1 += "<max t_unit='" + ProgramMINOVAN.Parameters.CDM_Cabinet_max_t_unit + "'>" + "<current>" +"" + ProgramMINOVAN.Parameters.CDM_Cabinet_max_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.CDM_Cabinet_max_new +""+ "</new>" + "</max>";
                        }

                        //warm
                        if ((nodeListCDM_Cabinet[0].ChildNodes[2]).HasChildNodes)//si hay parámetro
                        {
                            ProgramMINOVAN.Parameters.CDM_Cabinet_warm_new = nodeListCDM_Cabinet[0].ChildNodes[2].ChildNodes[0].InnerText;
                            recibido_new = true;
                            CDM_Cabinet_warm_t_unit = "C";
                        }
                        else
                        {
                            msgXML6a1 += "<warm t_unit='" + ProgramMINOVAN.Parameters.CDM_Cabinet_warm_t_unit + "'>" + "<current>" +"" + ProgramMINOVAN.Parameters.CDM_Cabinet_warm_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.CDM_Cabinet_warm_new + "" + "</new>" + "</warm>"+ "</CDM_Cabinet>";
                        }
                    }

                    XmlNodeList nodeListCDM_Converter = f_XML_recibido.GetElementsByTagName("CDM_Converter");
                    int count_CDM_Converter = nodeListCDM_Converter.Count;
                    if (count_CDM_Converter == 0)
                    {
                    }
                    else
                    {
//                        <CDM_Converter>
//   <min t_unit='C'>-30</min >
//   <max t_unit='C'>82</max >
//   <warm t_unit='C'>56</warm >
//  </CDM_Converter>
                        
                        //min
                        if ((nodeListCDM_Converter[0].ChildNodes[0]).HasChildNodes)//si hay parámetro
                        {
                            // Same positional rule for the converter: children 0, 1 and 2 are min,
                            // max and warm.
                            ProgramMINOVAN.Parameters.CDM_Converter_min_new = nodeListCDM_Converter[0].ChildNodes[0].ChildNodes[0].InnerText;
                            recibido_new = true;
                            CDM_Converter_min_t_unit = "C";
                        }
                        else
                        {
                            // The converter's opening tag likewise goes with min and its closing
                            // tag with warm.
                            msgXML6a1 += "<CDM_Converter>" + "<min t_unit='" + ProgramMINOVAN.Parameters.CDM_Converter_min_t_unit + "'>" + "<current>" +"" + ProgramMINOVAN.Parameters.CDM_Converter_min_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.CDM_Converter_min_new +""+ "</new>" + "</min>";
                        }


                        //max
                        if ((nodeListCDM_Converter[0].ChildNodes[1]).HasChildNodes)//si hay parámetro
                        {
                            ProgramMINOVAN.Parameters.CDM_Converter_max_new = nodeListCDM_Converter[0].ChildNodes[1].ChildNodes[0].InnerText;
                            recibido_new = true;
                            CDM_Converter_max_t_unit = "C";
                        }
                        else
                        {
                            msgXML6a1 += "<max t_unit='" + ProgramMINOVAN.Parameters.CDM_Converter_max_t_unit + "'>" + "<current>" +"" + ProgramMINOVAN.Parameters.CDM_Converter_max_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.CDM_Converter_max_new +""+ "</new>" + "</max>";
                        }

                        //warm
                        if ((nodeListCDM_Converter[0].ChildNodes[2]).HasChildNodes)//si hay parámetro
                        {
                            ProgramMINOVAN.Parameters.CDM_Converter_warm_new = nodeListCDM_Converter[0].ChildNodes[2].ChildNodes[0].InnerText;
                            recibido_new = true;
                            CDM_Converter_warm_t_unit = "C";
                        }
                        else
                        {
                            msgXML6a1 += "<warm t_unit='" + ProgramMINOVAN.Parameters.CDM_Converter_warm_t_unit + "'>" + "<current>" +"" + ProgramMINOVAN.Parameters.CDM_Converter_warm_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.CDM_Converter_warm_new + "" + "</new>" + "</warm></CDM_Converter>";

                        }
                    }
                }
                else
                {
                    // Empty Temperature: all six limits are listed, each group opened and closed
                    // in full.
                    msgXML6a1 += "<CDM_Cabinet>" + "<min t_unit='" + ProgramMINOVAN.Parameters.CDM_Cabinet_min_t_unit + "'>" + "<current>" +"" + ProgramMINOVAN.Parameters.CDM_Cabinet_min_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.CDM_Cabinet_min_new +""+ "</new>" + "</min>";

                    msgXML6a1 += "<max t_unit='" + ProgramMINOVAN.Parameters.CDM_Cabinet_max_t_unit + "'>" + "<current>" +"" + ProgramMINOVAN.Parameters.CDM_Cabinet_max_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.CDM_Cabinet_max_new +""+ "</new>" + "</max>";

                    msgXML6a1 += "<warm t_unit='" + ProgramMINOVAN.Parameters.CDM_Cabinet_warm_t_unit + "'>" + "<current>" +"" + ProgramMINOVAN.Parameters.CDM_Cabinet_warm_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.CDM_Cabinet_warm_new + "" + "</new>" + "</warm>" + "</CDM_Cabinet>";

                    msgXML6a1 += "<CDM_Converter>" + "<min t_unit='" + ProgramMINOVAN.Parameters.CDM_Converter_min_t_unit + "'>" + "<current>" +"" + ProgramMINOVAN.Parameters.CDM_Converter_min_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.CDM_Converter_min_new +""+ "</new>" + "</min>";

                    msgXML6a1 += "<max t_unit='" + ProgramMINOVAN.Parameters.CDM_Converter_max_t_unit + "'>" + "<current>" +"" + ProgramMINOVAN.Parameters.CDM_Converter_max_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.CDM_Converter_max_new +""+ "</new>" + "</max>";
                    
                    msgXML6a1 += "<warm t_unit='" + ProgramMINOVAN.Parameters.CDM_Converter_warm_t_unit + "'>" + "<current>" +"" + ProgramMINOVAN.Parameters.CDM_Converter_warm_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.CDM_Converter_warm_new + "" + "</new>" + "</warm></CDM_Converter>";

                }
                msgXML6a1+="</Temperature>";
                msgXML += msgXML6a1;
            }

            XmlNodeList nodeListCable = f_XML_recibido.GetElementsByTagName("Cable_connections");
            int count_Cable = nodeListCable.Count;
            // Cable_connections holds a single parameter, ConnectedLoad.
            if (count_Cable == 0)
            {
            }
            else
            {
                string msgXML7a1 = "<Cable_connections>";
                bool exiHasCable= nodeListCable[0].HasChildNodes;
                if (exiHasCable)//si hay parámetro
                {
                    XmlNodeList nodeListConnLoad = f_XML_recibido.GetElementsByTagName("ConnectedLoad");
                    int count_ConLo = nodeListConnLoad.Count;
                    // Unlike the other groups, a non-empty section without a ConnectedLoad element
                    // still lists ConnectedLoad in the reply.
                    if (count_ConLo == 0)
                    {
                        msgXML7a1 += "<ConnectedLoad i_unit='" + ProgramMINOVAN.Parameters.ConnectedLoad_i_unit + "'>"+ "<current>" +"" + ProgramMINOVAN.Parameters.ConnectedLoad_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.ConnectedLoad_new + "" + "</new>" + "</ConnectedLoad>";

                    }
                    else
                    {
                         XmlAttributeCollection coleccion_ConnectedLoad_unit = nodeListConnLoad[0].Attributes;
                        // The unit from the command's first attribute goes to this instance's
                        // field, while the reply entry below reads ConnectedLoad_i_unit through
                        // ProgramMINOVAN.Parameters.
                        if (coleccion_ConnectedLoad_unit.Count > 0) ConnectedLoad_i_unit = coleccion_ConnectedLoad_unit[0].Value;   
                        if (!nodeListConnLoad[0].HasChildNodes)//si no hay parámetro
                        {
                            msgXML7a1 += "<ConnectedLoad i_unit='" + ProgramMINOVAN.Parameters.ConnectedLoad_i_unit + "'>"+ "<current>" +"" + ProgramMINOVAN.Parameters.ConnectedLoad_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.ConnectedLoad_new + "" + "</new>" + "</ConnectedLoad>";
                        }
                        else // si hay parámetro
                        {
                            // Example: ConnectedLoad with an i_unit attribute and text 32 stores
                            // 32 as the pending load and adds no reply entry.
                            ProgramMINOVAN.Parameters.ConnectedLoad_new = nodeListConnLoad[0].FirstChild.InnerText;
                            recibido_new = true;
                        }
                    }


                }
                else
                {
                    msgXML7a1 += "<ConnectedLoad i_unit='" + ProgramMINOVAN.Parameters.ConnectedLoad_i_unit + "'>"+ "<current>" +"" + ProgramMINOVAN.Parameters.ConnectedLoad_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.ConnectedLoad_new + "" + "</new>" + "</ConnectedLoad>";

                }
                msgXML7a1+="</Cable_connections>";
                msgXML += msgXML7a1;
            }

            XmlNodeList nodeListTime = f_XML_recibido.GetElementsByTagName("Timeouts");
            int count_Tim = nodeListTime.Count;
            if (count_Tim == 0)
            {
            }
            else
            {
                string msgXML8a1 = "<Timeouts>";

                bool exiHasTimeout = nodeListTime[0].HasChildNodes;
                // Three timed values, each with its unit taken from the command's first attribute
                // when present, before the query test.
                if (exiHasTimeout)//si hay parámetro
                {
                        XmlNodeList nodeListTimePlug = f_XML_recibido.GetElementsByTagName("Timeout_Plug");
                        int count_TimePlug = nodeListTimePlug.Count;
                        if (count_TimePlug == 0)
                        {
                        }
                        else
                        {
                             XmlAttributeCollection coleccion_TimeoutPlug_unit = nodeListTimePlug[0].Attributes;
                            if (coleccion_TimeoutPlug_unit.Count > 0) Timeout_Plug_time_unit = coleccion_TimeoutPlug_unit[0].Value;
                            if (!nodeListTimePlug[0].HasChildNodes)//si no hay parámetro
                            {
                                // Listed with this instance's unit field, which may have been
                                // updated by the attribute just above.
                                msgXML8a1 += "<Timeout_Plug time_unit='" + Timeout_Plug_time_unit + "'>" + "<current>" +"" + ProgramMINOVAN.Parameters.Timeout_Plug_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Timeout_Plug_new +""+ "</new>" + "</Timeout_Plug>";
                            }
                            else // si hay parámetro
                            {
                                ProgramMINOVAN.Parameters.Timeout_Plug_new = nodeListTimePlug[0].FirstChild.InnerText;
                                recibido_new = true;
                            }
                        }

                        XmlNodeList nodeListTimeAut = f_XML_recibido.GetElementsByTagName("Timeout_Authenticate");
                        int count_TimeAut = nodeListTimeAut.Count;
                        if (count_TimeAut == 0)
                        {
                        }
                        else
                        {
                             XmlAttributeCollection coleccion_TimeoutAuth_unit = nodeListTimeAut[0].Attributes;
                            if (coleccion_TimeoutAuth_unit.Count > 0) Timeout_Authenticate_time_unit = coleccion_TimeoutAuth_unit[0].Value;
                            if (!nodeListTimeAut[0].HasChildNodes)//si no hay parámetro
                            {
                                msgXML8a1 += "<Timeout_Authenticate time_unit='" + Timeout_Authenticate_time_unit + "'>" + "<current>" +"" + ProgramMINOVAN.Parameters.Timeout_Authenticate_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Timeout_Authenticate_new +""+ "</new>" + "</Timeout_Authenticate>";
                                
                            }
                            else // si hay parámetro
                            {
                                ProgramMINOVAN.Parameters.Timeout_Authenticate_new = nodeListTimeAut[0].FirstChild.InnerText;
                                recibido_new = true;
                            }
                        }

                         XmlNodeList nodeListTimeIdle = f_XML_recibido.GetElementsByTagName("Timeout_DisplayIdle");
                        int count_TimeIdle = nodeListTimeIdle.Count;
                        if (count_TimeIdle == 0)
                        {
                        }
                        else
                        {
                                XmlAttributeCollection coleccion_TimeoutDispIdle_unit = nodeListTimeIdle[0].Attributes;
                                if (coleccion_TimeoutDispIdle_unit.Count > 0) Timeout_DisplayIdle_time_unit = coleccion_TimeoutDispIdle_unit[0].Value;
                            if (!nodeListTimeIdle[0].HasChildNodes)//si no hay parámetro
                            {
                                msgXML8a1 += "<Timeout_DisplayIdle time_unit='" + Timeout_DisplayIdle_time_unit + "'>" + "<current>" +"" + ProgramMINOVAN.Parameters.Timeout_DisplayIdle_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Timeout_DisplayIdle_new +""+ "</new>" + "</Timeout_DisplayIdle>";
                            }
                            else // si hay parámetro
                            {
                                ProgramMINOVAN.Parameters.Timeout_DisplayIdle_new = nodeListTimeIdle[0].FirstChild.InnerText;
                                recibido_new = true;
                            }
                        }
                }
                else
                {
                    // Empty Timeouts: these entries read the units through
                    // ProgramMINOVAN.Parameters rather than from this instance.
                    msgXML8a1 += "<Timeout_Plug time_unit='" + ProgramMINOVAN.Parameters.Timeout_Plug_time_unit + "'>" + "<current>" +"" + ProgramMINOVAN.Parameters.Timeout_Plug_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Timeout_Plug_new +""+ "</new>" + "</Timeout_Plug>";

                    msgXML8a1 += "<Timeout_Authenticate time_unit='" + ProgramMINOVAN.Parameters.Timeout_Authenticate_time_unit + "'>" + "<current>" +"" + ProgramMINOVAN.Parameters.Timeout_Authenticate_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Timeout_Authenticate_new +""+ "</new>" + "</Timeout_Authenticate>";

                    msgXML8a1 += "<Timeout_DisplayIdle time_unit='" + ProgramMINOVAN.Parameters.Timeout_DisplayIdle_time_unit + "'>" + "<current>" +"" + ProgramMINOVAN.Parameters.Timeout_DisplayIdle_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Timeout_DisplayIdle_new +""+ "</new>" + "</Timeout_DisplayIdle>";
                }

                msgXML8a1+="</Timeouts>";
               msgXML += msgXML8a1;
            }

            XmlNodeList nodeList_Add = f_XML_recibido.GetElementsByTagName("Address");
            int count_Add = nodeList_Add.Count;
            if (count_Add == 0)
            {
            }
            else
            {
                string msgXML9a1 = "<Address>";

                bool exiHasAdd = nodeList_Add[0].HasChildNodes;
                // Address follows the same rule: an empty section lists all five fields, otherwise
                // each named one is stored or listed.
                if (exiHasAdd)//si hay parámetro
                {
                    
                      XmlNodeList nodeList_Add1 = f_XML_recibido.GetElementsByTagName("Address_Field1");
                      int count_Add1 = nodeList_Add1.Count;
                      if (count_Add1 == 0)
                      {
                      }
                      else
                      {
                          if (!nodeList_Add1[0].HasChildNodes)//si no hay parámetro
                          {
                              msgXML9a1 += "<Address_Field1>" + "<current>" +"" + ProgramMINOVAN.Parameters.Address_Field1_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Address_Field1_new +""+ "</new>" + "</Address_Field1>";
                          }
                          else // si hay parámetro
                          {
                              // Address text is stored as received and later promoted to current
                              // like any charger setting.
                              ProgramMINOVAN.Parameters.Address_Field1_new = nodeList_Add1[0].FirstChild.InnerText;
                             recibido_new = true;
                          }
                      }
                      XmlNodeList nodeList_Add2 = f_XML_recibido.GetElementsByTagName("Address_Field2");
                      int count_Add2 = nodeList_Add2.Count;
                      if (count_Add2 == 0)
                      {
                      }
                      else
                      {
                          if (!nodeList_Add2[0].HasChildNodes)//si no hay parámetro
                          {
                              msgXML9a1 += "<Address_Field2>" + "<current>" +"" + ProgramMINOVAN.Parameters.Address_Field2_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Address_Field2_new +""+ "</new>" + "</Address_Field2>";
                          }
                          else // si hay parámetro
                          {
                              ProgramMINOVAN.Parameters.Address_Field2_new = nodeList_Add2[0].FirstChild.InnerText;
                             recibido_new = true;
                          }
                      }
                      // The lookup name must match the tag exactly, since GetElementsByTagName is
                      // case-sensitive: ZIP_code, as in the reply and Parametros.xml.
                      XmlNodeList nodeList_AZip = f_XML_recibido.GetElementsByTagName("ZIP_code");
                      int count_AZip = nodeList_AZip.Count;
                      if (count_AZip == 0)
                      {
                      }
                      else
                      {
                          if (!nodeList_AZip[0].HasChildNodes)//si no hay parámetro
                          {
                              msgXML9a1 += "<ZIP_code>" + "<current>" +"" + ProgramMINOVAN.Parameters.ZIP_code_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.ZIP_code_new +""+ "</new>" + "</ZIP_code>";
                          }
                          else // si hay parámetro
                          {
                              ProgramMINOVAN.Parameters.ZIP_code_new = nodeList_AZip[0].FirstChild.InnerText;
                              recibido_new = true;
                          }
                      }
                      // City and Country are looked up over the whole document; the first element
                      // of that name anywhere is used.
                      XmlNodeList nodeList_ACity = f_XML_recibido.GetElementsByTagName("City");
                      int count_ACity = nodeList_ACity.Count;
                      if (count_ACity == 0)
                      {
                      }
                      else
                      {
                          if (!nodeList_ACity[0].HasChildNodes)//si no hay parámetro
                          {
                              msgXML9a1 += "<City>" + "<current>" +"" + ProgramMINOVAN.Parameters.City_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.City_new +""+ "</new>" + "</City>";
                          }
                          else // si hay parámetro
                          {
                              ProgramMINOVAN.Parameters.City_new = nodeList_ACity[0].FirstChild.InnerText;
                              recibido_new = true;
                          }
                      }
                      XmlNodeList nodeList_ACountry = f_XML_recibido.GetElementsByTagName("Country");
                      int count_ACountry = nodeList_ACountry.Count;
                      if (count_ACountry == 0)
                      {
                      }
                      else
                      {
                          if (!nodeList_ACountry[0].HasChildNodes)//si no hay parámetro
                          {
                              msgXML9a1 += "<Country>" + "<current>" +"" + ProgramMINOVAN.Parameters.Country_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Country_new +""+ "</new>" + "</Country>";
                          }
                          else // si hay parámetro
                          {
                              ProgramMINOVAN.Parameters.Country_new = nodeList_ACountry[0].FirstChild.InnerText;
                             recibido_new = true;
                          }
                      }
                }
                else
                {
                    // Empty Address: all five fields listed in fixed order.
                    msgXML9a1 += "<Address_Field1>" + "<current>" +"" + ProgramMINOVAN.Parameters.Address_Field1_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Address_Field1_new +""+ "</new>" + "</Address_Field1>";

                    msgXML9a1 += "<Address_Field2>" + "<current>" +"" + ProgramMINOVAN.Parameters.Address_Field2_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Address_Field2_new +""+ "</new>" + "</Address_Field2>";

                    msgXML9a1 += "<ZIP_code>" + "<current>" +"" + ProgramMINOVAN.Parameters.ZIP_code_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.ZIP_code_new +""+ "</new>" + "</ZIP_code>";

                    msgXML9a1 += "<City>" + "<current>" +"" + ProgramMINOVAN.Parameters.City_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.City_new +""+ "</new>" + "</City>";

                    msgXML9a1 += "<Country>" + "<current>" +"" + ProgramMINOVAN.Parameters.Country_current +"" + "</current>" + "<new>" + ""+ ProgramMINOVAN.Parameters.Country_new +""+ "</new>" + "</Country>";
                }

                msgXML9a1+="</Address>";
                msgXML += msgXML9a1;
            }
            // The reply is closed and left in msgXML; unlike the other two builders, this method
            // writes no log copy and does not set ultimo_comando_enviado. A command with none of
            // the sections yields just the header and these closing tags.
            msgXML += "</PARAMETER>";
            msgXML += "</command>";
        }
    }
}
