using System;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace WCE_CHAdeMO
{
    /// <summary>
    /// Opens the TCP link to the server. Only if that succeeds does it start the listener, login
    /// and keep-alive threads.
    /// </summary>
    public class Conectar
    {
        #region declaracion de variables
        //Declaro el socket TCP cliente
        public TcpClient ClienteTCP;

        public Thread hilo_escucha;
        public Thread hilo_Keep_Alive;
        public Thread hilo_hacer_Login;

        public Escuchar esc;

        public bool conectado = false;

        #endregion


        public Conectar()
        {
            Conecta_al_Servidor();


            if (conectado)
            {
                //starts Escuchar hilo_Escuchar 
                Iniciar_Escucha();
                //starts Login 


                Iniciar_hilo_de_hacer_Login();
       
                //starts keep alive
                Thread.Sleep(2000);
                // The constructor blocks the calling thread for the connect plus this 2 s pause.
                // Keep-alive starts 2 s after the login thread.
                Iniciar_hilo_de_Keep_Alive();

                
            }
        }

        public void Conecta_al_Servidor()
        {

            try
            {

                // Counts connection attempts for the "NO SERVER n" display.
                ProgramMINOVAN.contadorRED = ProgramMINOVAN.contadorRED+ 1;
                // cojo fqdn y port del csms
                string srv = ProgramMINOVAN.Parameters.OC_Fqdn_current;

                // The port must parse as an integer. A bad value throws, lands in the catch, and
                // is reported as NO SERVER.
                int porta = System.Convert.ToInt32(ProgramMINOVAN.Parameters.OC_Port_current);
                // Abro la conexion TCP, al host y al puerto
                ClienteTCP = new System.Net.Sockets.TcpClient(srv, porta);

                // Nagle is disabled so each small framed message is sent at once instead of being
                // held back to coalesce.
                ClienteTCP.NoDelay = true; //nol -- overriding, definitly nagle is off

                // Senders elsewhere write through ProgramMINOVAN.ClienteTCP, so it must point at this
                // connection.
                ProgramMINOVAN.ClienteTCP = ClienteTCP;

                conectado = true;
            }
            catch
            {
                conectado = false;
                            // informa logeado F2 labelinfo(6) (27)  
                           Form1.f2.TextoLabelInfo6("NO SERVER " + ProgramMINOVAN.contadorRED);
                            Form1.f2.TextoLabelInfo27("NO LOGGED");
                            Form1.f2.ColorLabelInfo27("red");
              
            }
        }

        #region metodos de usuario

        public void Iniciar_Escucha()
        {

            try
            {
                // This local hides the esc field, which stays unassigned. The listener instance is
                // reachable only through its thread.
                Escuchar esc = new Escuchar();
                hilo_escucha = new Thread(new ThreadStart(esc.Manejador_Conexion_Cliente));
                hilo_escucha.IsBackground = true;
                hilo_escucha.Start();
            }
            catch
            {
            }
        }
        public void Parar_Escucha()
        {
            try
            {
                // If the listener never started, hilo_escucha is null and the exception is caught.
                hilo_escucha.Abort();
                
            }
            catch
            { }
        }
        public void Iniciar_hilo_de_Keep_Alive()
        {

            hilo_Keep_Alive = new System.Threading.Thread(new System.Threading.ThreadStart(Iniciar_Timer_de_Keep_Alive));
            hilo_Keep_Alive.IsBackground = true;
            hilo_Keep_Alive.Start();

        }
        //se ejecuta siempre en su hilo
        public void Iniciar_Timer_de_Keep_Alive()
        {
            // The interval is read once, in seconds, so a changed KeepAliveInterval only applies
            // after this thread restarts. For example, with an interval of 60, a message sent at
            // second 45 resets the counter and pushes the keep-alive to 60 s after that send.
            Form1.f2.ColorLabelInfo8("verde");
            
            int tiempoLimite = System.Convert.ToInt32(ProgramMINOVAN.Parameters.KeepAliveInterval_current);

            for (; ; )
            {
                if (ProgramMINOVAN.KeepAliveTimer < tiempoLimite)
                {
                    //informa al label de info       
                    Thread.Sleep(1000);
                    ProgramMINOVAN.KeepAliveTimer = ProgramMINOVAN.KeepAliveTimer + 1;
                    int tiempo_que_falta = tiempoLimite - ProgramMINOVAN.KeepAliveTimer;
                    Form1.f2.TextoLabelInfo8(System.Convert.ToString(tiempo_que_falta));
                }
                else
                {
                    Form1.f2.TextoLabelInfo8("Sending");
                    ProgramMINOVAN.ultimo_comando_enviado = "KEEPALIVE";
                    ProgramMINOVAN.ka.Crear_XML_de_keepalive_OBJ();
                    ProgramMINOVAN.ka.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
                    ProgramMINOVAN.KeepAliveTimer = 0;

                }
            }
        }

        public void Parar_hilo_de_Keep_Alive()
        {
            Form1.f2.ColorLabelInfo8("red");
            Form1.f2.TextoLabelInfo8("OFF");

            // Acts on ProgramMINOVAN.c's thread, not necessarily this instance's. There is no catch
            // here, so a null or unstarted thread throws. Join waits until the abort has finished.
            ProgramMINOVAN.c.hilo_Keep_Alive.Abort();
            ProgramMINOVAN.c.hilo_Keep_Alive.Join();
        }


        //comienza proceso de login en un hilo
        public void Iniciar_hilo_de_hacer_Login()
        {
            hilo_hacer_Login = new System.Threading.Thread(new System.Threading.ThreadStart(Hacer_Login));
            hilo_hacer_Login.IsBackground = true;
            hilo_hacer_Login.Start();
        }

        // //paramos proceso de login
        public void Parar_hilo_de_hacer_Login()
        {
            try
            {
                ProgramMINOVAN.c.hilo_hacer_Login.Abort();
            }
            catch
            {
            }

        }

        //envia login y espera respuesta; si no llega vuelve a intentarlo
        public void Hacer_Login()
        {
          
            //en realidad inicia el proceso y compruiebas si ha llegado
            //el xml;si no llegaenviamos otro
            LOGIN login = new LOGIN();
            // Sends one LOGIN, then waits for ProgramMINOVAN.resLogin, which is set elsewhere when
            // the reply arrives.
            login.Crear_XML_de_Login_OBJ();
            ProgramMINOVAN.ultimo_comando_enviado = "LOGIN";
            login.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP); //se supone que manda uno, ahora compruebo si login
            //esta arriba o manda otro login
            //variable que controla el tiempo de espera
            int contador = 0;
            // Polls once per second and rereads the timeout, in seconds, on every pass. For
            // example, with a timeout of 30 it gives up after 30 s plus the 1 s grace pause.
            while (ProgramMINOVAN.resLogin == false)//!
            {
                Thread.Sleep(1000);
                contador = contador + 1;
                //espera hasta el timeout de conexion configurado
                if (!(contador < System.Convert.ToInt32( ProgramMINOVAN.Parameters.OC_Connection_Timeout_current)))
                {
                   Form1.f2.TextoLabelInfo27("OC_Connection_Timeout");
                   Form1.f2.ColorLabelInfo27("red");

                    //que el buffer lo deje por si está al llegar
                    Thread.Sleep(1000);
                    // The extra second lets a late reply set resLogin before it is checked below.
                    break; // sale del while(login=false)
                    
                }
            }

            if (ProgramMINOVAN.resLogin == true)
            {
                Form1.f2.TextoLabelInfo27("LOGIN OK"); // "LOGIN"
                Form1.f2.ColorLabelInfo27("verde"); 
                
                // Setting PARARLOGIN ends the retry chain for any later attempt.
                ProgramMINOVAN.PARARLOGIN = true;
            }
            else //no responde login distinto OK, conviene volver a enviar login
            {
                //informa no logeado ...miro si tiene que parar el login
                if (ProgramMINOVAN.PARARLOGIN == false)
                {
                    // Each retry starts a new thread that sends a fresh LOGIN, and this one
                    // returns. There is no retry limit, and only PARARLOGIN stops the chain.
                    Form1.f2.TextoLabelInfo27("LOGIN NO RESPONSE"); // "NOT LOGGED"  // no response
                    Form1.f2.ColorLabelInfo27("red");
                    Thread.Sleep(1000);
                    Form1.f2.TextoLabelInfo27("TRYING LOGIN");
                    Form1.f2.ColorLabelInfo27("amarillo");
                    //esto lo llamo para que siga enviando
                    Iniciar_hilo_de_hacer_Login();
                }
                else // si tiene que parar el login lo paro
                {
                    // If hilo_hacer_Login is the thread running this method, the abort ends it
                    // here and the final label update is not reached.
                    Form1.f2.TextoLabelInfo27("LOGIN STOP");
                    Form1.f2.ColorLabelInfo27("amarillo");
                    //parar LOGIN
                    Parar_hilo_de_hacer_Login();
                }
            }
            //informa en la label de info el ultimo comando enviado
            Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);
        }

        


        #endregion

    }
}
