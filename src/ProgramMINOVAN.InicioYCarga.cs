/*
 * Entry and charging-session logic for the charger client, coordinated through public static
 * fields shared with other threads. INICIO builds the parameter, state, keep-alive, RED and
 * Conectar objects, then retries the server connection until it succeeds. On success it starts
 * listening, the login thread and the keep-alive thread. authentica_rfid sends an RFID
 * authentication and polls auth_result_recibido and CHARGE_SECTION_INIT_RECIBIDO, which are filled
 * in by code outside these methods. inicia_carga and parar_carga send the start and end XML
 * messages over ClienteTCP.
 */
using System;


using System.Security.Cryptography;
using System.Threading;







using System.Net.Sockets;




namespace WCE_CHAdeMO
{
    public static class ProgramMINOVAN
    {
        
        
        public static NetworkStream clientStream;
        public static int METER_ABS = 0;

        public static Thread hilo_RED;
        public static RED r;

        public static string MINOVAN_Version = "V1.1.0";
        public static string Hardware_Version = "CS1.0";
        public static bool Rebooting = false;
        public static int contadorRED = 0;
        public static bool Internet = false;

        public static TcpClient ClienteTCP;
        public static bool PARARLOGIN = false;


        /// <summary>
        /// "vacio" is the no-reply-yet marker that authentica_rfid polls on. It is reset to "vacio"
        /// after every reply it consumes.
        /// </summary>
        public static string auth_result_recibido = "vacio";

        public static bool CHARGE_SECTION_INIT_RECIBIDO = false;
        public static Conectar c;

        public static int num_id = 1000000000;





        /// <summary>
        /// Increments before returning, so the first id handed out is 1000000001 and each call
        /// yields the next integer.
        /// </summary>
        public static int dame_id()
        {
            num_id = num_id + 1;
            return num_id;

        }


        public static int KeepAliveTimer = 0;
        public static KEEPALIVE ka;


        public static bool resLogin = false;


        public static string ultimo_comando_enviado;
        public static string ultimo_comando_recibido;


        

        public static PARAMETER Parameters;
        public static STATES estados;

        

        [MTAThread]
        public static void INICIO()
        {

//como primera cosa del programa monitorairzo los datos de current

            ProgramMINOVAN.Parameters = new PARAMETER();
            ProgramMINOVAN.Parameters.Monitorizar_Parametros_Current();
            
            ProgramMINOVAN.estados = new STATES();
            ProgramMINOVAN.estados.Set_ActiveOpMode("INACTIVE");



            ka = new KEEPALIVE();
           

             r = new RED();


             c = new Conectar();
             

            // There is no retry limit: INICIO does not return until the server accepts a
            // connection.
            while (!c.conectado)
            {
                c.Conecta_al_Servidor();

                if (c.conectado)
                {
                    c.Iniciar_Escucha();
                    c.Iniciar_hilo_de_hacer_Login();
                    Thread.Sleep(2000);
                    c.Iniciar_hilo_de_Keep_Alive();
                }
                else Thread.Sleep(1000);    // un intento por segundo: un rechazo inmediato no inunda de avisos la consola
            }

            
        }





     

        /// <summary>
        /// Result codes: 0 means not connected and nothing is sent. 3 means the reply was not "OK",
        /// including a timeout. 1 or 2 means the reply was "OK".
        /// </summary>
        public static byte authentica_rfid()
        {

            if (c.conectado)
            {

                string rfid = estados.Get_RFID_UID_last_read();

                estados.Set_RFID_UID_last_read(rfid);


                // The section state is set to "000005" before the AUTHENTICATE message is built
                // and sent.
                estados.Set_Section_State("000005");
                string currentSectionState = estados.Get_Section_State();




                AUTHENTICATE xauth = new AUTHENTICATE();


                xauth.Leer_RFID(rfid);

                int uno = 0;

                while (ProgramMINOVAN.auth_result_recibido == "vacio")//hasta conseguir autorizacion, si esta cpmectado
                {
                    Thread.Sleep(100);
                    uno++;

                    // Each poll sleeps 100 ms, so the limit is the timeout in seconds × 10 polls.
                    // For example, a timeout of 30 breaks when uno reaches 301, after about 30 s.
                    if (uno > (10 * System.Convert.ToInt32(Parameters.Timeout_Authenticate_current)))
                    {
                        break;


                    }



                }

                if (ProgramMINOVAN.auth_result_recibido == "OK")
                {
                    // Resetting to "vacio" makes the next authentication wait for a fresh reply
                    // instead of reusing this one.
                    ProgramMINOVAN.auth_result_recibido = "vacio";
                    uno = 0;
                    // Waits with the same limit for the charge-section-init flag. The return value
                    // below does not depend on whether the flag arrived or the wait timed out.
                    while (!ProgramMINOVAN.CHARGE_SECTION_INIT_RECIBIDO)//hasta conseguir autorizacion, si esta cpmectado
                    {
                        Thread.Sleep(100);
                        uno++;

                        if (uno > (10 * System.Convert.ToInt32(Parameters.Timeout_Authenticate_current)))
                        {
                            break;


                        }



                    }

                    // This method never changes control_Timer_Authenticate. Only the false path
                    // returns 2, and it also clears the init flag.
                    if (control_Timer_Authenticate == true)
                    {

                        return 1;
                    }
                    else
                    {
                        CHARGE_SECTION_INIT_RECIBIDO = false;
                        return 2;


                    }

                   
                }
                else
                {
                    // Covers both a rejection and a timeout that left "vacio".
                    ProgramMINOVAN.auth_result_recibido = "vacio";
                    return 3;


                }


            }
            else
            {

                return 0;


            }

        }

        public static byte contadorNoComunication = 0;


        public static int contadorSegundosCurrent = 0;
        



        public static int timer_Timeout_Authenticate = 0;
        public static bool control_Timer_Authenticate = true;




        public static CHARGE_SECTION_INIT sesion_de_carga_iniciada = new CHARGE_SECTION_INIT();
        public static CHARGE_SECTION_INFO sesion_de_carga_info = new CHARGE_SECTION_INFO();



        
        public static Thread hilo_Timeout_Authenticate;



        public static  string RFID_LEIDO;

        public static string id_authenticate_CANCEL;




        public static void inicia_carga()
        {
            //enviar EVSE_State_Transition
            ProgramMINOVAN.estados.Set_Section_State("000007");
            // The section state moves to "000007" before the start message is built and sent.
            string currentSectionState = estados.Get_Section_State();

            CHARGE_SECTION_START xCharge_Section_Start = new CHARGE_SECTION_START();
            xCharge_Section_Start.Crear_XML_de_Charge_Section_Start_OBJ();
            xCharge_Section_Start.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);


            // Shows the last received command with " new" appended on the Form1.f2 info label.
            Form1.f2.TextoLabelInfo7(ultimo_comando_recibido + " new");

        }

        public static void parar_carga()
        {

            // Recorded before sending, so the field names this command even while the send is in
            // progress.
            ProgramMINOVAN.ultimo_comando_enviado = "CHARGE_SECTION_END";
            CHARGE_SECTION_END xCharge_Section_End = new CHARGE_SECTION_END();
            xCharge_Section_End.Crear_XML_de_Charge_Section_End_OBJ_1_FASE();
            xCharge_Section_End.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
            xCharge_Section_End.Mostrar_datos_de_Carga_al_END();

            // Cleared after the end message so the next authentica_rfid waits for a new
            // charge-section-init.
            ProgramMINOVAN.CHARGE_SECTION_INIT_RECIBIDO = false;

        }
    }
}
