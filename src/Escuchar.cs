/*
 * Runs the receive side of the server connection: it reads the shared ProgramMINOVAN.clientStream
 * one byte at a time, decodes UTF-8 into texto, and treats each zero byte as the end of a message.
 * A finished message is parsed as XML, saved to the received-data log and handed to Leer_Comandos.
 * When the loop ends (reboot flag, read error or closed stream), the stream and socket are closed
 * and the status labels updated. Unless a reboot is in progress, Reconectar is retried until
 * ProgramMINOVAN.c reports connected, and then the login and keep-alive threads are restarted in
 * that order.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Threading;
using System.Xml;


namespace WCE_CHAdeMO
{
    public class Escuchar
    {
        /// <summary>
        /// Decoded characters of the message being received; Transformar_String_a_Xml parses it and
        /// the loop clears it after each dispatch.
        /// </summary>
        public string texto;    
        
        
        /// <summary>
        /// Count of non-zero bytes in the current message, so a two-byte UTF-8 character adds 2;
        /// shown on label 5 and reset when the terminator arrives.
        /// </summary>
        public int tam = 0;

        public Escuchar()
        {
            texto = "";

            
        }





        /// <summary>
        /// Loops in blocking reads on the shared stream, so it runs until the connection ends; any
        /// exception, including one raised while reconnecting, is swallowed by the outer catch and
        /// simply ends the method.
        /// </summary>
        public void Manejador_Conexion_Cliente()
        {
            try
            {
                // version WINCE
                ProgramMINOVAN.clientStream = ProgramMINOVAN.ClienteTCP.GetStream();

                // One byte per Read, so a zero terminator is seen at once and never has to be
                // split out of a larger buffer.
                byte[] data = new byte[1];
                // A Decoder keeps partial sequences between calls, so a multi-byte character fed
                // one byte at a time yields nothing until its last byte: 0xC3 gives 0 chars, then
                // 0xA9 gives 1.
                Decoder decodificador = new UTF8Encoding().GetDecoder();
                char[] caracteres = new char[4];
                int bytesRead;
                // 1 means the next zero byte closes a message; it becomes 2 after dispatch, so
                // further consecutive zero bytes are ignored until a non-zero byte sets it back to
                // 1.
                int Cont_de_finales = 1;
                while (true)
                {

                    if (ProgramMINOVAN.Rebooting)
                    {
                        break;
                    }

                        bool alwaystrue = ProgramMINOVAN.clientStream.CanRead;

                        if (alwaystrue)
                        {

                            Form1.f2.TextoLabelInfo6("LISTENING");

                            try
                            {
                                // Blocks until a byte arrives; returns 0 when the peer closes and
                                // throws on a socket error, which the catch turns into leaving the
                                // loop.
                                bytesRead = ProgramMINOVAN.clientStream.Read(data, 0, 1);


                                // The zero byte is the frame terminator in both directions; the
                                // Enviar_msg_XML_2 methods append the same byte.
                                if (data[0] == 0)
                                {
                                    if (Cont_de_finales == 1)
                                    {
                                        string texto_tam = Convert.ToString(tam);
                                        Form1.f2.TextoLabelInfo5(texto_tam);
                                        tam = 0;
                                        // Must run before texto is cleared; malformed or empty
                                        // text throws here and the inner catch leaves the loop,
                                        // closing the connection.
                                        Transformar_String_a_Xml();

                                        Leer_Comandos Inst = new Leer_Comandos();
                                        Inst.obtener_COMMAND();

                                        texto = "";

                                        // A complete incoming message resets the keep-alive
                                        // counter, as sending does.
                                        ProgramMINOVAN.KeepAliveTimer = 0;

                                        Cont_de_finales++;
                                    }

                                }
                                else
                                {
                                    tam++;
                                    int numCaracteres = decodificador.GetChars(data, 0, 1, caracteres, 0);
                                    texto += new string(caracteres, 0, numCaracteres);
                                    Cont_de_finales = 1;
                                }

                            }
                            catch
                            {
                                break;
                            }

                            // The client has disconnected from the server
                            if (bytesRead == 0)
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                }

                Thread.Sleep(1000);

                ProgramMINOVAN.clientStream.Close();
                ProgramMINOVAN.c.ClienteTCP.Close();

                // Reconnection happens only when the connection object still reports conectado;
                // otherwise the method returns right after closing.
                if (ProgramMINOVAN.c.conectado)
                {

                    ProgramMINOVAN.Internet = ProgramMINOVAN.r.IsConnected();

                    if (ProgramMINOVAN.Internet)
                    {
                        Form1.f2.ColorLabelInfo11("verde");
                        Form1.f2.TextoLabelInfo11("ONLINE");
                    }
                    else
                    {
                        Form1.f2.ColorLabelInfo11("red");
                        Form1.f2.TextoLabelInfo11("OFFLINE");
                    }

                    // Keep-alive is stopped before reconnecting and started again only after a new
                    // login has begun.
                    ProgramMINOVAN.c.Parar_hilo_de_Keep_Alive();
                    System.Threading.Thread.Sleep(2000);



                    Form1.f2.TextoLabelInfo6("NO SERVER");

                    Form1.f2.TextoLabelInfo27("NO LOGGED");
                    Form1.f2.ColorLabelInfo27("red");
                    Form1.f2.TextoLabelInfo7("");
                    Form1.f2.TextoLabelInfo9("");

                    //este sleep de antes de entrar en el bucle de reconnetar es para que abra bien el puerto nuevo.
                    System.Threading.Thread.Sleep(5000);

                    if (!ProgramMINOVAN.Rebooting)
                        // para evitar que intente reconectar si se esta reiniciando y reconecte o logee en dos ocasiones
                    {
                        Reconectar();

                        // Retries with no limit; each pass takes at least five seconds, three
                        // inside Reconectar plus two here.
                        while (!ProgramMINOVAN.c.conectado)
                        {
                            Reconectar();
                            System.Threading.Thread.Sleep(2000);
                        }


                        ProgramMINOVAN.KeepAliveTimer = 0;

                        // Login state is cleared before the login thread starts, and keep-alive
                        // starts two seconds after login.
                        ProgramMINOVAN.PARARLOGIN = false;
                        ProgramMINOVAN.resLogin = false;    // el nuevo LOGIN espera su propio ack
                        ProgramMINOVAN.c.Iniciar_hilo_de_hacer_Login();
                        System.Threading.Thread.Sleep(2000);
                        ProgramMINOVAN.c.Iniciar_hilo_de_Keep_Alive();



                        ProgramMINOVAN.Internet = true;
                        Form1.f2.ColorLabelInfo11("verde");
                        Form1.f2.TextoLabelInfo11("ONLINE ");
                    }

                }


            }
            catch
            {
            }

        }//FIN DE METODO ESCUCHAR




        /// <summary>
        /// Shows TRYING, asks ProgramMINOVAN.c to connect, waits three seconds, starts listening
        /// again and returns that object's conectado flag.
        /// </summary>
        public bool Reconectar()
        {
            
            Form1.f2.TextoLabelInfo6("TRYING");

            ProgramMINOVAN.c.Conecta_al_Servidor();
            System.Threading.Thread.Sleep(3000);
            Form1.f2.TextoLabelInfo6("NOT POSSIBLE");


            ProgramMINOVAN.c.Iniciar_Escucha();
            return ProgramMINOVAN.c.conectado;
            
        }//fin sub

        /// <summary>
        /// Each call overwrites the same received-data log file, so it holds only the latest
        /// message.
        /// </summary>
        public void Transformar_String_a_Xml()
        {
            // ***  AÑADIDO PARA GUARDAR EL XML DENTRO DE UN FICHERO PARA LOS LOGS  ***
            string text = this.texto;

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, references to external resources such as DTDs are not fetched
            // while loading.
            xmlDoc.XmlResolver = null;

            xmlDoc.LoadXml(text);
            xmlDoc.Save("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\Datos_Recibidos_Servidor.xml");

        }

    }

}
