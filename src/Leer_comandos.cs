/*
 * Reads the last XML message the server sent, which is stored on the device's flash disk, works
 * out which command or acknowledgement it is, and runs the matching reaction. obtener_COMMAND must
 * run first. It loads the document into f, fills id, COMMAND and the per-command fields, and then
 * calls lanzar_comando_leido, which branches on those fields. The reactions read and write shared
 * static state on ProgramMINOVAN, such as the last command sent and received, the session flags,
 * the state object and the TCP client. Many of them update form labels and send reply XML through
 * that client. An OK authentication result starts a background thread that counts seconds until a
 * charge session starts or a timeout sends an authentication cancel.
 */
using System;
using OpenNETCF.Net;
using System.Windows.Forms;
using System.Xml;
using System.Threading;

namespace WCE_CHAdeMO
{
    /// <summary>
    /// Holds the fields parsed from one received message. They are not cleared between calls, so
    /// tipo_comando, atributos_xml, valor and the subscribe flags keep what an earlier message set
    /// until a later message overwrites them.
    /// </summary>
    class Leer_Comandos
    {
        /// <summary>
        /// Identifier read from the received command or acknowledgement. Most replies built below
        /// are given this id.
        /// </summary>
        public string id;
        /// <summary>
        /// Selects the handler in lanzar_comando_leido. It holds the first child name of a command,
        /// the " VACIO" variants for empty PARAMETER or STATES, "result" for acknowledgements, or
        /// null when parsing failed.
        /// </summary>
        public string COMMAND; // guarda el producto del XmlDocument f
        /// <summary>
        /// Compared with "OK" in the acknowledgement handler. For LOGIN, any other text is shown
        /// after "LOGIN " on the label.
        /// </summary>
        public string result; // guarda el result del comando
        /// <summary>
        /// Only "OK", "notOK" and "invalidValue" trigger an action in the AUTH_RESULT handler. Any
        /// other value does nothing.
        /// </summary>
        public string valor; // guarda el valor del auth result
        public string tipo_comando; // guarda el tipo de comando del Server_command de los recibidos
        /// <summary>
        /// Value of the first attribute of the SERVER_COMMAND's child. It is read only for
        /// AUTH_RESULT and CHARGE_SECTION_INIT.
        /// </summary>
        public string atributos_xml; //guarda los atributos si procede de los xml recibidos
        /// <summary>
        /// True when the SUBSCRIBE_ON_CHANGE element has no children, meaning every state is
        /// subscribed. Otherwise the requested states are read from f.
        /// </summary>
        public bool subscribir_todos; //guarda si viene el atributo 1 en subcribe_on change
        /// <summary>
        /// Same rule as subscribir_todos, applied to UNSUBSCRIBE_ON_CHANGE.
        /// </summary>
        public bool UNsubscribir_todos;
        /// <summary>
        /// The parsed message, kept after obtener_COMMAND returns so that handlers can pass it to
        /// the objects that read their own data from it.
        /// </summary>
        public XmlDocument f;

        public Leer_Comandos()
        {

        }
        /// <summary>
        /// Parses the stored message into the fields above and then runs lanzar_comando_leido.
        /// Parse errors inside the two try blocks leave COMMAND null, so no reaction matches.
        /// </summary>
        public void obtener_COMMAND()
        {
            f = new XmlDocument();
            // The file must already be written by the receiving code. Load runs outside any try,
            // so a missing or malformed file throws to the caller and no reaction runs.
            string temp_string = @"\FFSDISK\Program Files\WCE_CHAdeMO\almacenxml\Datos_Recibidos_Servidor.xml";
            f.Load(temp_string);
            // GetElementsByTagName searches the whole document at any depth. This method uses only
            // the first match of each list.
            XmlNodeList nodes = f.GetElementsByTagName("command");//vemos qe tipo de command es
            XmlNodeList nodesack = f.GetElementsByTagName("commandAck");//comprobamos si esta vacío nodes4 anteriromente
            int n_nodes = nodes.Count;
            int n_nodesack = nodesack.Count;

            // A message with no "command" element is treated as a commandAck. If it has no
            // "commandAck" element either, nodesack[0] throws inside the try, and COMMAND is
            // cleared so that no reaction runs.
            if (n_nodes == 0)//commandAck
            {
                try
                {
                    XmlAttributeCollection attrCollection4 = nodesack[0].Attributes;
                    // The id is taken by name; an acknowledgement without one throws.
                    id = attrCollection4["id"].Value;//obtener id
                    // The element found here is always named "result", so COMMAND becomes
                    // "result". For example, an acknowledgement whose result text is OK gives
                    // COMMAND "result" and result "OK".
                    XmlNodeList nodes2 = f.GetElementsByTagName("result");
                    COMMAND = nodes2[0].Name;//name:result
                    result = nodes2[0].InnerText;//OK
                }
                catch
                {
                    COMMAND = null;
                }
            }
            else//command                   
            {
                // Any failure inside this block, such as a missing attribute or child, is
                // swallowed, and COMMAND is cleared so that no reaction runs.
                try
                {
                    XmlAttributeCollection attrCollection4 = nodes[0].Attributes;
                    // The id is the third attribute by position, so attribute order in the message
                    // matters. A command with fewer than three attributes throws here and lands in
                    // the catch.
                    id = attrCollection4[2].Value;//obtener id
                    // The first child's name picks the handler. For example, a command whose only
                    // child is an empty STATES element gives "STATES", which the branch below
                    // turns into "STATES VACIO".
                    COMMAND = nodes[0].FirstChild.Name;//loquesea
                    // A PARAMETER element with children keeps the name "PARAMETER". An empty one
                    // becomes "PARAMETER VACIO", whose handler replies with all parameters.
                    if (COMMAND == "PARAMETER")//si viene parameter o estados retornarán un valor
                    {
                        bool a = nodes[0].FirstChild.HasChildNodes;
                        if (a == false)//si no vienen parámetros el comando puede ser parámetro o estados vacío
                            COMMAND = "PARAMETER VACIO";
                    }
                    else
                        if (COMMAND == "STATES")
                        {
                            bool a = nodes[0].FirstChild.HasChildNodes;
                            if (a == false)//si no vienen parámetros el comando puede ser parámetro o estados vacío
                                COMMAND = "STATES VACIO";
                            else
                                COMMAND = "STATES";
                        }

                        else
                            if (COMMAND == "SERVER_COMMAND")
                            {
                                // The server command type is the name of the first grandchild of
                                // the command, for example AUTH_RESULT or REBOOT.
                                tipo_comando = nodes[0].FirstChild.FirstChild.Name;//entro al server_command

                                if (tipo_comando == "AUTH_RESULT")
                                {
                                    XmlAttributeCollection attrCollection5 = nodes[0].FirstChild.FirstChild.Attributes;
                                    // The attribute is taken by position, not by name. The
                                    // AUTH_RESULT handler later compares it with "START".
                                    atributos_xml = attrCollection5[0].Value;

                                    // This takes the first result element anywhere in the document
                                    // as the authentication outcome.
                                    XmlNodeList nodes2 = f.GetElementsByTagName("result");
                                    valor = nodes2[0].InnerText;
                                }
                                if (tipo_comando == "CHARGE_SECTION_INIT")
                                {
                                    XmlAttributeCollection attrCollection5 = nodes[0].FirstChild.FirstChild.Attributes;
                                    atributos_xml = attrCollection5[0].Value;
                                }
                                if (tipo_comando == "SUBSCRIBE_ON_CHANGE")
                                {
                                    // An empty SUBSCRIBE_ON_CHANGE element means subscribe to all
                                    // states.
                                    bool a = nodes[0].FirstChild.FirstChild.HasChildNodes;
                                    if (a == false)//subcribir a todo
                                    {
                                        subscribir_todos = true;
                                    }
                                    else
                                        subscribir_todos = false;//hay que ver los subelementos
                                }
                                if (tipo_comando == "UNSUBSCRIBE_ON_CHANGE")
                                {
                                    // An empty UNSUBSCRIBE_ON_CHANGE element means unsubscribe
                                    // from all states.
                                    bool a = nodes[0].FirstChild.FirstChild.HasChildNodes;
                                    if (a == false)//subcribir a todo
                                    {
                                        UNsubscribir_todos = true;
                                    }
                                    else
                                        UNsubscribir_todos = false;//hay que ver los subelementos
                                }
                            }

                }
                catch
                {
                    COMMAND = null;
                }
            }

            // This runs even if a try block above swallowed an exception; COMMAND is then cleared
            // and no branch matches.
            lanzar_comando_leido();


        }
        /// <summary>
        /// Runs the reaction for the fields filled by obtener_COMMAND. Each top-level if tests a
        /// different COMMAND value, so at most one of them runs, and a null COMMAND runs none.
        /// </summary>
        public void lanzar_comando_leido()
        {
            /*********************************************************/
            /************** PARAMETERS ***************** ****/
            /*********************************************************/
            //si llega parameter del servidor
            if (COMMAND == "PARAMETER")
            {
                ProgramMINOVAN.ultimo_comando_recibido = "PARAMETER";
                Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);
                // The request is processed with the command id. The branch below is chosen by
                // Parameters.recibido_new as it stands after this call.
                ProgramMINOVAN.Parameters.Crear_XML_de_parameter_XML(id);
                //Primero miro si viene datos de new, y si es así creo el primer XML de respuesta a new.
                //Después actualizo los parámetros, y creo el XML final qu serán los parámetros
                if (ProgramMINOVAN.Parameters.recibido_new == true) // si recibo parámetros new, creo XML respuesta new
                {
                    // The reply to the new values is built and sent before
                    // Actualizar_Parameters_New applies them.
                    ProgramMINOVAN.Parameters.Crear_XML_respuesta_a_new_recibidos(id);
                    ProgramMINOVAN.Parameters.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);

                    //Actualizo los parámetros
                    ProgramMINOVAN.Parameters.Actualizar_Parameters_New();
                    ProgramMINOVAN.ultimo_comando_enviado = "OK al PARAMETER NEW";
                    Form1.f2.TextoLabelInfo9("PARAMETER");
                }
                else // Creo y envio el XML de parameter si no recibo parámetros NEW
                {
                    ProgramMINOVAN.Parameters.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
                    ProgramMINOVAN.ultimo_comando_enviado = "devuelve PARAMETER";
                    Form1.f2.TextoLabelInfo9("PARAMETER");
                }
            }
            //si llega un parámetro sin hijos
            if (COMMAND == "PARAMETER VACIO")
            {
                ProgramMINOVAN.ultimo_comando_recibido = "PARAMETER VACIO ";
                Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);
                ProgramMINOVAN.Parameters.Crear_XML_de_todos_parameter_XML(id);
                ProgramMINOVAN.Parameters.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
                ProgramMINOVAN.ultimo_comando_enviado = "devuelve todos PARAMETER";
                Form1.f2.TextoLabelInfo9("PARAMETER");
            }

            /*********************************************************/
            /************** STATES ***************** ********/
            /*********************************************************/
            //si llega estados del servidor
            if (COMMAND == "STATES")
            {
                ProgramMINOVAN.ultimo_comando_recibido = "STATES";
                Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);

                //objeto estados
                ProgramMINOVAN.estados.Crear_XML_de_STATES_XML(id, f);
                ProgramMINOVAN.estados.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
                ProgramMINOVAN.ultimo_comando_enviado = "devuelve STATES";
                Form1.f2.TextoLabelInfo9("STATES");
            }
            //si llega un estado sin hijos
            if (COMMAND == "STATES VACIO")
            {
                ProgramMINOVAN.ultimo_comando_recibido = "STATES VACIO ";
                Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);

                // The empty request still passes f, along with the id for the reply.
                ProgramMINOVAN.estados.Crear_XML_de_todos_STATES_XML(id, f);
                ProgramMINOVAN.estados.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
                ProgramMINOVAN.ultimo_comando_enviado = "devuelve todos STATES";
                Form1.f2.TextoLabelInfo9("STATES");
            }

            /*********************************************************/
            /************** COMMAND ***************** ****/
            /*********************************************************/
            if (COMMAND == "result")//caso en el que responda el servidor con ack al login o keepalive
            {
                // An acknowledgement carries no command name, so it is matched against
                // ultimo_comando_enviado, which the sending code sets. A last-sent value with no
                // case here, such as "CHARGE_SECTION_END", reaches default and nothing happens.
                switch (ProgramMINOVAN.ultimo_comando_enviado)
                {
                    case "LOGIN":
                        // On OK, login is marked successful and the active mode is set to
                        // "active". Any other text, for example "notOK", shows "LOGIN notOK" in
                        // red, clears resLogin and sets the mode to "inactive".
                        if (result == "OK")
                        {
                            ProgramMINOVAN.ultimo_comando_recibido = "LOGIN result";
                            Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);
                            Form1.f2.TextoLabelInfo27("LOGIN OK");
                            Form1.f2.ColorLabelInfo27("verde");
                            ProgramMINOVAN.resLogin = true;

                            ProgramMINOVAN.estados.Set_ActiveOpMode("active");
                            Form1.f2.TextoLabelInfo26("Active");
                            Form1.f2.ColorLabelInfo26("verde");
                        }
                        else
                        {
                            ProgramMINOVAN.ultimo_comando_recibido = "LOGIN result";
                            Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);
                            Form1.f2.TextoLabelInfo27("LOGIN " + result);
                            Form1.f2.ColorLabelInfo27("red");
                            ProgramMINOVAN.resLogin = false;

                            ProgramMINOVAN.estados.Set_ActiveOpMode("inactive");
                            Form1.f2.TextoLabelInfo26("inactive");
                            Form1.f2.ColorLabelInfo26("red");
                        }


                        break;
                    case "AUTHENTICATE_CANCEL":
                        if (result == "OK")
                        {
                            ProgramMINOVAN.ultimo_comando_recibido = "AUTENTICATE_CANCEL";
                            Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido + " OK");

                            // Each Set_Section_State in this file is followed by a
                            // Get_Section_State call.
                            ProgramMINOVAN.estados.Set_Section_State("000004");
                            ProgramMINOVAN.estados.Get_Section_State();
                        }
                        else
                        {
                            ProgramMINOVAN.ultimo_comando_recibido = "AUTENTICATE_CANCEL";
                            // The result text is appended directly after the name, with no space.
                            Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido + result);
                        }

                        break;

                    case "KEEPALIVE":
                        // Both outcomes show the same label, and the result text is not displayed.
                        if (result == "OK")
                        {
                            ProgramMINOVAN.ultimo_comando_recibido = "KEEPALIVE result";
                            Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);
                        }
                        else
                        {
                            ProgramMINOVAN.ultimo_comando_recibido = "KEEPALIVE result";
                            Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);
                        }

                        break;

                    // For these firmware status acknowledgements, only an OK result updates the
                    // label. Any other result leaves everything unchanged.
                    case "GET_FW_UPDATE_STATUS_1000":
                        if (result == "OK")
                        {
                            ProgramMINOVAN.ultimo_comando_recibido = "result OK";
                            Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);
                        }
                        break;

                    case "GET_FW_UPDATE_STATUS_1001":
                        if (result == "OK")
                        {
                            ProgramMINOVAN.ultimo_comando_recibido = "result OK";
                            Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);
                        }
                        break;
                    case "GET_FW_UPDATE_STATUS_1002":
                        if (result == "OK")
                        {
                            ProgramMINOVAN.ultimo_comando_recibido = "result OK";
                            Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);
                        }
                        break;
                    case "GET_FW_UPDATE_STATUS_1003":
                        if (result == "OK")
                        {
                            ProgramMINOVAN.ultimo_comando_recibido = "result OK";
                            Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);
                        }
                        break;
                    case "GET_FW_UPDATE_STATUS_1004":
                        if (result == "OK")
                        {
                            ProgramMINOVAN.ultimo_comando_recibido = "result OK";
                            Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);
                        }
                        break;
                    case "GET_FW_UPDATE_STATUS_1005":
                        if (result == "OK")
                        {
                            ProgramMINOVAN.ultimo_comando_recibido = "result OK";
                            Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);
                        }
                        break;
                    case "GET_FW_UPDATE_STATUS_1006":
                        if (result == "OK")
                        {
                            ProgramMINOVAN.ultimo_comando_recibido = "result OK";
                            Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);
                        }
                        break;

                    case "FW_UPDATE_STATUS_1500":
                        if (result == "OK")
                        {
                            ProgramMINOVAN.ultimo_comando_recibido = "result OK";
                            Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);
                        }
                        break;
                    case "FW_UPDATE_STATUS_1501":
                        if (result == "OK")
                        {
                            ProgramMINOVAN.ultimo_comando_recibido = "result OK";
                            Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);
                        }
                        break;
                    case "FW_UPDATE_STATUS_1502":
                        if (result == "OK")
                        {
                            ProgramMINOVAN.ultimo_comando_recibido = "result OK";
                            Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);
                        }
                        break;
                    case "FW_UPDATE_STATUS_1503":
                        if (result == "OK")
                        {
                            ProgramMINOVAN.ultimo_comando_recibido = "result OK";
                            Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);
                        }
                        break;
                    default:
                        break;
                }
            }

            if (COMMAND == "SERVER_COMMAND")
            {
                // tipo_comando comes from the most recent SERVER_COMMAND parse.
                switch (tipo_comando)
                {
                    case "SUBSCRIBE_ON_CHANGE":
                        if (subscribir_todos == true)
                        {
                            ProgramMINOVAN.ultimo_comando_recibido = "SUBSCRIBE_ON_CHANGE";
                            Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);

                            // Two messages are sent in order with the same id: first the OK
                            // acknowledgement, then the list of subscribed states after they are
                            // activated.
                            SUBSCRIBE_ON_CHANGE subscribe = new SUBSCRIBE_ON_CHANGE();
                            subscribe.Crear_XML_de_OK_SUBSCRIBE_ON_CHANGE(id);
                            subscribe.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);

                            subscribe.ACTIVAR_SUBSCRIBED_DE_TODOS_LOS_ESTADOS();
                            subscribe.Crear_XML_de_SUBSCRIBED_STATES(id);
                            subscribe.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
                        }
                        else
                        {
                            ProgramMINOVAN.ultimo_comando_recibido = "SUBSCRIBE_ON_CHANGE";
                            Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);

                            SUBSCRIBE_ON_CHANGE subscribe = new SUBSCRIBE_ON_CHANGE();
                            subscribe.Crear_XML_de_OK_SUBSCRIBE_ON_CHANGE(id);
                            subscribe.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);

                            // The requested states are read from f.
                            subscribe.ACTIVAR_SUBSCRIBED_DE_LOS_ESTADOS_RECIBIDOS(f);
                            subscribe.Crear_XML_de_SUBSCRIBED_STATES(id);
                            subscribe.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
                        }
                        break;

                    case "UNSUBSCRIBE_ON_CHANGE":
                        if (UNsubscribir_todos == true)
                        {
                            ProgramMINOVAN.ultimo_comando_recibido = "UNSUBSCRIBE_ON_CHANGE";
                            Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);

                            // Only the OK acknowledgement is sent. Unlike subscribe, no state list
                            // follows the change.
                            UNSUBSCRIBE_ON_CHANGE unsubscribe = new UNSUBSCRIBE_ON_CHANGE();
                            unsubscribe.Crear_XML_de_OK_UNSUBSCRIBE_ON_CHANGE(id);
                            unsubscribe.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);

                            unsubscribe.ACTIVAR_UNSUBSCRIBED_DE_TODOS_LOS_ESTADOS();
                        }
                        else
                        {
                            ProgramMINOVAN.ultimo_comando_recibido = "UNSUBSCRIBE_ON_CHANGE";
                            Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);

                            UNSUBSCRIBE_ON_CHANGE unsubscribe = new UNSUBSCRIBE_ON_CHANGE();
                            unsubscribe.Crear_XML_de_OK_UNSUBSCRIBE_ON_CHANGE(id);
                            unsubscribe.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);

                            unsubscribe.ACTIVAR_UNSUBSCRIBED_DE_LOS_ESTADOS_RECIBIDOS(f);
                        }
                        break;

                    case "AUTH_RESULT":
                        // Only an AUTH_RESULT whose first attribute is "START" is acted on. Any
                        // other value is ignored.
                        if (atributos_xml == "START")
                        {
                            if (valor == "notOK")
                            {
                                ProgramMINOVAN.auth_result_recibido = "notOK";
                                ProgramMINOVAN.ultimo_comando_recibido = "AUTH_RESULT";
                                Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido + valor);
                            }
                            if (valor == "invalidValue")
                            {
                                ProgramMINOVAN.auth_result_recibido = "invalidValue";
                                ProgramMINOVAN.ultimo_comando_recibido = "AUTH_RESULT";
                                Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido + valor);
                            }
                            if (valor == "OK")
                            {
                                ProgramMINOVAN.auth_result_recibido = "OK";
                                ProgramMINOVAN.ultimo_comando_recibido = "AUTH_RESULT";
                                Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido + valor);
                                
                                // The RFID last read by the charger is copied into the state
                                // object and shown on the form.
                                ProgramMINOVAN.estados.Set_RFID_UID_last_read(ProgramMINOVAN.RFID_LEIDO);
                                Form1.f2.TextoLabelInfo24(ProgramMINOVAN.estados.RFID_UID_last_read);


                                //Iniciar hilo de timer de espera de recepción de CHARGE SECTION INIT
                                ProgramMINOVAN.control_Timer_Authenticate = true;
                                // The flag is set before the thread starts. CHARGE_SECTION_INIT
                                // then checks it to decide whether a "new" session is accepted.
                                Iniciar_hilo_de_Timeout_Athenticate();
                            }
                        }
                        else { }
                        break;



                    case "CHARGE_SECTION_INIT":
                        ProgramMINOVAN.ultimo_comando_recibido = "CHARGE_SECTION_INIT";
                        // A "new" session is accepted only if control_Timer_Authenticate is set
                        // by an OK authentication. Otherwise an authentication cancel is sent.
                        // CHARGE_SECTION_INIT_RECIBIDO is set first so that a running timeout
                        // thread can see it.
                        if (atributos_xml == "new")
                        {

                            // The timeout thread checks this flag only after each one-second
                            // sleep. control_Timer_Authenticate is already set by AUTH_RESULT OK.
                            ProgramMINOVAN.CHARGE_SECTION_INIT_RECIBIDO = true;

                            if (ProgramMINOVAN.control_Timer_Authenticate)
                            {
                                //Crear objeto CHARGE SECTION
                                ProgramMINOVAN.sesion_de_carga_iniciada.Crear_Charge_Section_Init_OBJ_de_XML(f);
                                // The session object is filled from f and shown only when a
                                // preceding OK authentication set the flag.
                                ProgramMINOVAN.sesion_de_carga_iniciada.mostrar_datos_de_charge_section_init();
                            }
                            else
                            {
                                // The cancel here is built without setting Rfid_uid. The timeout
                                // path sets it before building its own cancel.
                                AUTHENTICATE autenticate = new AUTHENTICATE();
                                autenticate.Crear_XML_de_Authenticate_Cancel_OBJ();
                                autenticate.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
                            }
                        }

                        else
                        {
                            //ampliar la sesion de carga
                            ProgramMINOVAN.sesion_de_carga_iniciada.Crear_Charge_Section_Init_OBJ_de_XML(f);
                            ProgramMINOVAN.sesion_de_carga_iniciada.mostrar_datos_de_charge_section_init();
                        }
                        break;

                    case "CHARGE_SECTION_INFO":
                        ProgramMINOVAN.ultimo_comando_recibido = "CHARGE_SECTION_INFO";
                        Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);

                        ProgramMINOVAN.sesion_de_carga_info.Crear_Charge_Section_Info_OBJ_de_XML(f);
                        // The price comes from the info object, and the pricing unit comes from
                        // the object filled at CHARGE_SECTION_INIT.
                        Form1.f2.TextoLabelInfo77(ProgramMINOVAN.sesion_de_carga_info.Session_Price);
                        Form1.f2.TextoLabelInfo82(ProgramMINOVAN.sesion_de_carga_iniciada.pricing_unit);
                        break;

                    case "CHARGE_SECTION_END":
                        ProgramMINOVAN.ultimo_comando_recibido = "CHARGE_SECTION_END";
                        Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);

                        CHARGE_SECTION_END charge_section_end = new CHARGE_SECTION_END();

                        // Order matters: parse the end data, acknowledge with the id, update the
                        // section state, then send the client's own end message built from the
                        // updated state.
                        charge_section_end.Crear_Charge_Section_End_OBJ_de_XML(f);
                        charge_section_end.XML_Respuesta_OK_Cliente_al_SERVER_CHARGE_SECTION_END(id);
                        charge_section_end.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);

                        ProgramMINOVAN.estados.Set_Section_State("000010");
                        ProgramMINOVAN.estados.Get_Section_State();
                        // This is set before the client's end message is sent, so the server's
                        // acknowledgement falls to the default case of the result switch.
                        ProgramMINOVAN.ultimo_comando_enviado = "CHARGE_SECTION_END";

                        charge_section_end.Crear_XML_de_Charge_Section_End_OBJ_1_FASE();
                        charge_section_end.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);

                        charge_section_end.Mostrar_datos_de_Carga_al_END();

                        // Clearing these flags means the next authentication has to wait again for a
                        // new CHARGE_SECTION_INIT.
                        ProgramMINOVAN.CHARGE_SECTION_INIT_RECIBIDO = false;
                        ProgramMINOVAN.control_Timer_Authenticate = false;
                        break;

                    case "GET_FW_UPDATE":
                        ProgramMINOVAN.ultimo_comando_recibido = "GET_FW_UPDATE ";
                        Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);

                        GET_FW_UPDATE get_fw_update = new GET_FW_UPDATE();
                        get_fw_update.Crear_GET_FW_UPDATE_OBJ_de_XML(f);

                        get_fw_update.Primera_Respuesta_Cliente_al_Update(id);

                        ProgramMINOVAN.ultimo_comando_enviado = "OK al GET_FW_UPDATE_STATUS";
                        get_fw_update.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
                        // The calling thread is blocked for five seconds between the reply and the
                        // start of the download.
                        System.Threading.Thread.Sleep(5000);
                        get_fw_update.Comenzar_Download();
                        break;

                    case "FW_UPDATE":
                        ProgramMINOVAN.ultimo_comando_recibido = "FW_UPDATE";
                        Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);
                        FW_UPDATE fw_update = new FW_UPDATE();

                        // The reply is sent before the reboot and update types are read.
                        fw_update.Primera_Respuesta_Cliente_al_FW_UPDATE(id);
                        fw_update.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
                        fw_update.Obtener_tipo_Reboot();
                        fw_update.Obtener_tipo_Update();
                        break;
                    case "REBOOT":
                        ProgramMINOVAN.ultimo_comando_recibido = "REBOOT";
                        Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);

                        REBOOT reboot = new REBOOT();
                        reboot.Crear_XML_de_REBOOT_OBJ(id);

                        reboot.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);

                        ProgramMINOVAN.ultimo_comando_enviado = "OK al REBOOT";

                        // If the charger can restart now, only the Rebooting flag is set.
                        // Otherwise the REBOOT object's thread is started.
                        bool listo_para_reboot = reboot.Comprobar_estado_para_reiniciar_cargador();
                        if (listo_para_reboot == true)
                        {
                            ProgramMINOVAN.Rebooting = true;
                        }
                        else
                        {
                            reboot.Iniciar_hilo_de_Reboot();
                        }
                        break;
                    case "SET_TIME":
                        ProgramMINOVAN.ultimo_comando_recibido = "SET_TIME";
                        Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);

                        SET_TIME set_time = new SET_TIME();
                        set_time.Crear_Set_Time_OBJ_de_XML(f);
                        // An exception from changing the clock, building the OK reply or sending
                        // it leads to a notOK reply instead. An exception while sending that reply
                        // leaves this method.
                        try
                        {
                            set_time.Cambiar_hora_de_Sistema();
                            set_time.XML_Respuesta_OK_SET_TIME();
                            set_time.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
                        }
                        catch
                        {
                            set_time.XML_Respuesta_notOK_SET_TIME();
                            set_time.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
                        }
                        break;

                    case "SET_MAINTENANCE_OP_MODE":
                        ProgramMINOVAN.ultimo_comando_recibido = "SET_MAINTENANCE_OP_MODE";
                        Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);

                        SET_MAINTENANCE_OP_MODE set_maintenance_op_mode = new SET_MAINTENANCE_OP_MODE();
                        set_maintenance_op_mode.Crear_Set_Maintenance_Op_Mode_OBJ_de_XML(f);

                        bool estado_cargador;
                        // The states "000005" to "000008" count as a session in progress, covering
                        // charging and charging standing. That session is ended, with end state
                        // "002002" (ocCommand), before the mode changes.
                        if (ProgramMINOVAN.estados.Section_State == "000005"
                            || ProgramMINOVAN.estados.Section_State == "000006"
                            || ProgramMINOVAN.estados.Section_State == "000007")
                        {
                            estado_cargador = false; //está cargando
                        }
                        else
                            if (ProgramMINOVAN.estados.Section_State == "000008")//Charge Standing
                            {
                                estado_cargador = false; //está Charging Standing
                            }
                            else
                                estado_cargador = true;//no hay ninguna sesion de carga

                        // An active session is ended, and its end message is sent, before the new
                        // mode is stored.
                        if (estado_cargador == false)
                        {
                            ProgramMINOVAN.ultimo_comando_enviado = "CHARGE_SECTION_END";
                            ProgramMINOVAN.estados.Set_Charge_End_State("002002");
                            CHARGE_SECTION_END end = new CHARGE_SECTION_END();

                            end.Crear_XML_de_Charge_Section_End_OBJ_1_FASE();
                            end.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);

                            ProgramMINOVAN.estados.Get_Section_State();
                        }
                        else
                        { }

                        // The mode is stored as received. The uppercase copy is used only for the
                        // label and the comparison. A null op_mode makes ToUpper throw outside any
                        // try, so the exception leaves this method and no OK reply is sent.
                        ProgramMINOVAN.estados.Set_MaintenanceOpMode(set_maintenance_op_mode.op_mode);
                        string op_mode = set_maintenance_op_mode.op_mode;
                        op_mode = op_mode.ToUpper();
                        Form1.f2.TextoLabelInfo20(op_mode);
                        // For example, "maintenance_off" becomes "MAINTENANCE_OFF": the label
                        // turns red, the section state is reset and the init data is cleared. Any
                        // other value turns the label green and sets a different section state.
                        if (op_mode == "MAINTENANCE_OFF")
                        {
                            Form1.f2.ColorLabelInfo20("red");
                            ProgramMINOVAN.estados.Set_Section_State("000004");
                            ProgramMINOVAN.estados.Get_Section_State();
                            ProgramMINOVAN.sesion_de_carga_iniciada.borrar_datos_de_charge_section_init();
                        }

                        else
                        {
                            Form1.f2.ColorLabelInfo20("verde");
                            ProgramMINOVAN.estados.Set_Section_State("000003");
                            ProgramMINOVAN.estados.Get_Section_State();
                        }
                        // The OK reply is sent only after the session end and state updates above.
                        set_maintenance_op_mode.XML_Respuesta_OK_Cliente_al_SET_MAINTENANCE_OP_MODE(id);
                        set_maintenance_op_mode.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
                        break;

                    case "SET_ACTIVE_OP_MODE":
                        ProgramMINOVAN.ultimo_comando_recibido = "SET_ACTIVE_OP_MODE";
                        Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido);

                        SET_ACTIVE_OP_MODE set_active_op_mode = new SET_ACTIVE_OP_MODE();
                        set_active_op_mode.Crear_Set_Active_Op_Mode_OBJ_de_XML(f);

                        bool estado_cargador2;
                        // Same session check as SET_MAINTENANCE_OP_MODE: states "000005" to
                        // "000008" end the current session with end state "002002" first.
                        if (ProgramMINOVAN.estados.Section_State == "000005"
                            || ProgramMINOVAN.estados.Section_State == "000006"
                            || ProgramMINOVAN.estados.Section_State == "000007")
                        {
                            estado_cargador2 = false; //está cargando
                        }
                        else
                            if (ProgramMINOVAN.estados.Section_State == "000008")//Charge Standing
                            {
                                estado_cargador2 = false; //está Charging Standing
                            }
                            else
                                estado_cargador2 = true;//no hay ninguna sesion de carga

                        if (estado_cargador2 == false)
                        {
                            ProgramMINOVAN.ultimo_comando_enviado = "CHARGE_SECTION_END";
                            ProgramMINOVAN.estados.Set_Charge_End_State("002002");
                            CHARGE_SECTION_END end = new CHARGE_SECTION_END();

                            end.Crear_XML_de_Charge_Section_End_OBJ_1_FASE();
                            end.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);

                            ProgramMINOVAN.estados.Get_Section_State();
                        }
                        else
                        { }

                        ProgramMINOVAN.estados.Set_ActiveOpMode(set_active_op_mode.op_mode);
                        string op_mode2 = set_active_op_mode.op_mode;
                        op_mode2 = op_mode2.ToUpper();
                        Form1.f2.TextoLabelInfo26(op_mode2);
                        // "inactive" only turns the label red. Any other value, for example
                        // "active", turns it green, resets the section state and clears the init
                        // data.
                        if (op_mode2 == "INACTIVE")
                        {
                            Form1.f2.ColorLabelInfo26("red");
                        }
                        else
                        {
                            Form1.f2.ColorLabelInfo26("verde");
                            ProgramMINOVAN.estados.Set_Section_State("000004");
                            ProgramMINOVAN.estados.Get_Section_State();
                            ProgramMINOVAN.sesion_de_carga_iniciada.borrar_datos_de_charge_section_init();
                        }
                        // Acknowledges with the command id after the mode change is applied.
                        set_active_op_mode.XML_Respuesta_OK_Cliente_al_SET_ACTIVE_OP_MODE(id);
                        set_active_op_mode.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// The thread is kept in a shared static field and marked background, so it does not keep
        /// the process alive on exit. A new call replaces the stored reference without stopping an
        /// earlier thread.
        /// </summary>
        public void Iniciar_hilo_de_Timeout_Athenticate()
        {
            ProgramMINOVAN.hilo_Timeout_Authenticate = new Thread(Iniciar_Timer_de_Timeout_Athenticate);
            ProgramMINOVAN.hilo_Timeout_Authenticate.IsBackground = true;
            ProgramMINOVAN.hilo_Timeout_Authenticate.Start();
        }
        /// <summary>
        /// Counts whole seconds up to the authentication timeout parameter, checking after each
        /// second whether CHARGE_SECTION_INIT arrived. For example, with a limit of 30 and an init
        /// after 12 seconds, the loop breaks with the counter at 12 and nothing is sent. With no
        /// init, the counter reaches 30 and a cancel is sent.
        /// </summary>
        public void Iniciar_Timer_de_Timeout_Athenticate()
        {
            // The parameter is a string converted with Convert.ToInt32. A value of 0 means the
            // loop never runs, the counter equals the limit, and a cancel is sent at once.
            int Segundos_max = System.Convert.ToInt32(ProgramMINOVAN.Parameters.Timeout_Authenticate_current);

            // The counter is a shared static field, reset at the start of every timeout run.
            ProgramMINOVAN.timer_Timeout_Authenticate = 0;
            while (ProgramMINOVAN.timer_Timeout_Authenticate < Segundos_max)
            {
                System.Threading.Thread.Sleep(1000);
                ProgramMINOVAN.timer_Timeout_Authenticate = ProgramMINOVAN.timer_Timeout_Authenticate + 1;

                // The flag is checked only after each sleep and increment, so the reaction to an
                // init can lag by up to one second.
                if (ProgramMINOVAN.CHARGE_SECTION_INIT_RECIBIDO == true)//la recibo la variable
                {
                    ProgramMINOVAN.control_Timer_Authenticate = true;//recibido charge sec
                    break;
                }
            }
            // Equality with the limit is what tells a timeout apart from an early break.
            if (ProgramMINOVAN.timer_Timeout_Authenticate == Segundos_max)
            {
                Form1.f2.TextoLabelInfo7("Timeout Autenticate Error");
                ProgramMINOVAN.ultimo_comando_enviado = "AUTHENTICATE_CANCEL";
                AUTHENTICATE autenticate = new AUTHENTICATE();
                // The RFID last read is placed in the cancel message before it is built.
                autenticate.Rfid_uid = ProgramMINOVAN.RFID_LEIDO;
                autenticate.Crear_XML_de_Authenticate_Cancel_OBJ();
                autenticate.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
                // Clearing the flag makes a later CHARGE_SECTION_INIT with "new" send a cancel
                // instead of starting a session.
                ProgramMINOVAN.control_Timer_Authenticate = false;
            }
        }
    }
}
