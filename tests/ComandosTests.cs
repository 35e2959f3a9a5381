/*
 * Plays the central server on loopback port 8282 so the charger program connects to it as a
 * client, and drives each server command from there. Mandar wraps a body in a command element with
 * a rising id. Pedir then reads the charger's messages until one carries that id. Conexion accepts
 * a connection, skips whatever arrives before the LOGIN message and acknowledges it. One
 * ServidorDePrueba is shared by every test in ComandosTests, so they share its stream and id
 * counter. Tests that change charger state put it back in finally blocks, because later tests see
 * the same program and connection.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Xml;
using WCE_CHAdeMO;
using Xunit;

namespace WCE_CHAdeMO.Tests
{
    /// <summary>The central server played here: the charger connected and logged in.</summary>
    public sealed class ServidorDePrueba : IDisposable
    {
        /// <summary>
        /// Port 8282 must match the charger's configured server port, which the PARAMETER test
        /// reads back as OC_Port.
        /// </summary>
        private readonly TcpListener servidor = new TcpListener(IPAddress.Loopback, 8282);
        /// <summary>
        /// Null until the first Conexion; replaced on every reconnect, for example after REBOOT.
        /// </summary>
        private NetworkStream s;
        /// <summary>
        /// The next command id. The first command gets "100", the next "101", and so on for the
        /// fixture's whole life.
        /// </summary>
        private int siguiente = 100;

        public ServidorDePrueba() { servidor.Start(); }

        /// <summary>Waits for the charger to connect and log in.</summary>
        public void Conexion(int ms = 60000)
        {
            // Closes the previous connection so that only the new one is read after the charger
            // reconnects.
            if (s != null) s.Close();
            // Waits for a pending connection first, so AcceptTcpClient below does not block
            // without a limit.
            Assert.True(Programa.Esperar(servidor.Pending, ms), "the charger did not connect");
            s = servidor.AcceptTcpClient().GetStream();
            // Any read that gets nothing for 20 s throws instead of hanging, so every read loop in
            // these tests is bounded per message.
            s.ReadTimeout = 20000;
            // Another thread (a fault, a keep-alive) may send first on the new connection.
            string m;
            do m = ServidorTests.Leer(s); while (!m.Contains("<LOGIN>"));
            // Only after this OK acknowledgement is the charger logged in.
            ServidorTests.Enviar(s, string.Format(ServidorTests.Ack, "OK"));
        }

        /// <summary>Sends a server command and returns the charger's message that carries its id.</summary>
        public string Pedir(string cuerpo)
        {
            // Connects lazily through Mandar if no connection exists yet.
            string id = Mandar(cuerpo);
            string respuesta;
            // Keep-alives, notifications and answers to earlier commands are skipped. For id 100,
            // only a message containing id='100' with single quotes stops the loop. An empty
            // message also stops it and is returned as the answer.
            do respuesta = Siguiente(); while (respuesta.Length > 0 && !respuesta.Contains("id='" + id + "'"));
            return respuesta;
        }

        /// <summary>Sends a server command that gets no answer; returns its id.</summary>
        public string Mandar(string cuerpo)
        {
            // The first command of the fixture waits for the charger's login before sending.
            if (s == null) Conexion();
            string id = (siguiente++).ToString();
            // Any unread replies stay in the stream and are skipped later by Pedir or by the
            // tests' own loops.
            ServidorTests.Enviar(s, "<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' id='" + id + "' timestamp='2026-12-14T10:00:00'>" + cuerpo + "</command>");
            return id;
        }

        /// <summary>The charger's next message.</summary>
        public string Siguiente() { return ServidorTests.Leer(s); }

        /// <summary>
        /// Stops accepting and closes the current connection, if there is one.
        /// </summary>
        public void Dispose() { servidor.Stop(); if (s != null) s.Close(); }
    }

    /// <summary>Server commands through the program's own listener (Escuchar) and dispatcher.</summary>
    [Collection("Programa")]
    public class ComandosTests : IClassFixture<ServidorDePrueba>
    {
        private readonly Programa p;
        private readonly ServidorDePrueba servidor;
        /// <summary>
        /// The Programa instance comes from the "Programa" collection, so it is shared with the
        /// other test classes there.
        /// </summary>
        public ComandosTests(Programa programa, ServidorDePrueba s) { p = programa; servidor = s; }

        [Fact]
        public void PARAMETERVacioDevuelveTodosLosParametros()
        {
            string r = servidor.Pedir("<PARAMETER/>");
            // Both current and new hold the listener's port 8282, so nothing is pending for this
            // value.
            Assert.Contains("<OC_Port><current>8282</current><new>8282</new></OC_Port>", r);
            Assert.Contains("<KeepAliveInterval time_unit='s'><current>60</current>", r);
        }

        [Fact]
        public void PARAMETERConValorLoGuardaComoNewEnParametros()
        {
            servidor.Pedir("<PARAMETER><Charging_Point><CP_PWD>4321</CP_PWD></Charging_Point></PARAMETER>");
            // The answer goes out before the file is saved; a read while it is being written would
            // make the save fail (Mono keeps Windows' file sharing).
            System.Threading.Thread.Sleep(1000);
            XmlDocument d = new XmlDocument();
            d.Load(Programa.Carpeta + "almacenxml\\Parametros.xml");
            Assert.Equal("4321", d.GetElementsByTagName("CP_PWD_new")[0].InnerText);
            // The value in memory is still the old one after the save.
            Assert.Equal("0000", ProgramMINOVAN.Parameters.CP_PWD_current);
            string r = servidor.Pedir("<PARAMETER><Charging_Point><CP_PWD/></Charging_Point></PARAMETER>");
            // An empty element queries the parameter, and the answer shows both values side by
            // side.
            Assert.Contains("<CP_PWD><current>0000</current><new>4321</new></CP_PWD>", r);
            // A name with accents and an ampersand is kept whole and sent back as well-formed XML.
            servidor.Pedir("<PARAMETER><Charging_Point><Name>Estación Peña &amp; Hijos</Name></Charging_Point></PARAMETER>");
            System.Threading.Thread.Sleep(1000);
            d.Load(Programa.Carpeta + "almacenxml\\Parametros.xml");
            // The entity &amp; in the command is stored as a plain ampersand, so it is decoded on
            // the way in.
            Assert.Equal("Estación Peña & Hijos", d.GetElementsByTagName("Name_new")[0].InnerText);
            // The ampersand is escaped again when the value is sent back.
            Assert.Contains(" &amp; Hijos</new></Name>", servidor.Pedir("<PARAMETER><Charging_Point><Name/></Charging_Point></PARAMETER>"));
        }

        [Fact]
        public void PARAMETERConNombresDevuelveEsosParametros()
        {
            string r = servidor.Pedir("<PARAMETER><Address><ZIP_code/><City/></Address></PARAMETER>");
            Assert.Contains("<ZIP_code><current>00000</current><new>00000</new></ZIP_code>", r);
            // Only the named Address parameters are answered; City's stored value is the text
            // "City".
            Assert.Contains("<City><current>City</current>", r);
            // A query element with no unit attribute is answered with the stored unit.
            r = servidor.Pedir("<PARAMETER><NetComm><Charging_Point><KeepAliveInterval/></Charging_Point></NetComm></PARAMETER>");
            // The query sits deeper, under NetComm, and is still found by its path.
            Assert.Contains("<KeepAliveInterval time_unit='s'><current>60</current>", r);
        }

        [Fact]
        public void STATESVacioDevuelveLosEstados()
        {
            string r = servidor.Pedir("<STATES/>");
            Assert.Contains("<STATES>", r);
            Assert.Contains("<ActiveOpMode>", r);
            // Present current carries its unit as an attribute.
            Assert.Contains("<CDM_PresentCurrent i_unit=", r);
        }

        [Fact]
        public void STATESConNombresDevuelveEsosEstados()
        {
            string r = servidor.Pedir("<STATES><CDM_VehicleStatusFlag/><Section_State/></STATES>");
            Assert.Contains("<CDM_VehicleStatusFlag>", r);
            Assert.Contains("<Section_State>", r);
        }

        [Fact]
        public void SET_TIMEMueveElRelojDelCargador()
        {
            try
            {
                // The charger answers OK and then sets its own clock, read back below through
                // WinCEGetLocalTime.
                Assert.Contains("<result>OK</result>", servidor.Pedir("<SERVER_COMMAND><SET_TIME><Time>2030-01-02T03:04:05</Time></SET_TIME></SERVER_COMMAND>"));
                Form1.SYSTEMTIME ahora = new Form1.SYSTEMTIME();
                Form1.WinCEGetLocalTime(ref ahora);
                Assert.Equal(2030, ahora.wYear);
                Assert.Equal(2, ahora.wDay);
            }
            finally
            {
                // Puts the clock back to the test host's present time, in the same sortable "s"
                // format the command uses.
                servidor.Pedir("<SERVER_COMMAND><SET_TIME><Time>" + DateTime.Now.ToString("s") + "</Time></SET_TIME></SERVER_COMMAND>");
            }
        }

        [Fact]
        public void SUBSCRIBEYUNSUBSCRIBEDeUnEstado()
        {
            Assert.Contains("<result>OK</result>", servidor.Pedir("<SERVER_COMMAND><SUBSCRIBE_ON_CHANGE><CDM_PresentPower/><CDM_AvailableCurrent/></SUBSCRIBE_ON_CHANGE></SERVER_COMMAND>"));
            // Right after the OK, the charger sends the current value of a newly subscribed state
            // without waiting for a change.
            Assert.Contains("<CDM_AvailableCurrent i_unit=", servidor.Siguiente());
            // The flag may be set after the answer goes out, so it is polled rather than read
            // once.
            Assert.True(Programa.Esperar(() => ProgramMINOVAN.estados.SUBSCRIBED_CDM_PresentPower));
            // Unsubscribes both states so later tests get no notifications for them.
            servidor.Pedir("<SERVER_COMMAND><UNSUBSCRIBE_ON_CHANGE><CDM_PresentPower/><CDM_AvailableCurrent/></UNSUBSCRIBE_ON_CHANGE></SERVER_COMMAND>");
            Assert.True(Programa.Esperar(() => !ProgramMINOVAN.estados.SUBSCRIBED_CDM_PresentPower));
        }

        [Fact]
        public void SET_MAINTENANCE_OP_MODESeMantieneParaLosSuscritos()
        {
            try
            {
                // The mode is tested while subscribed, because the subscribed states are the ones
                // rechecked.
                servidor.Pedir("<SERVER_COMMAND><SUBSCRIBE_ON_CHANGE><MaintenanceOpMode/></SUBSCRIBE_ON_CHANGE></SERVER_COMMAND>");
                Assert.Contains("<result>OK</result>", servidor.Pedir("<SERVER_COMMAND><SET_MAINTENANCE_OP_MODE><op_mode>maintenance_on</op_mode></SET_MAINTENANCE_OP_MODE></SERVER_COMMAND>"));
                // The states of the subscribers are checked every 5 s.
                System.Threading.Thread.Sleep(6000);
                Assert.Contains("<MaintenanceOpMode>maintenance_on</MaintenanceOpMode>", servidor.Pedir("<STATES><MaintenanceOpMode/></STATES>"));
            }
            finally
            {
                // Turns maintenance off and unsubscribes even if an assertion failed, in the same
                // order it was set up.
                servidor.Pedir("<SERVER_COMMAND><SET_MAINTENANCE_OP_MODE><op_mode>maintenance_off</op_mode></SET_MAINTENANCE_OP_MODE></SERVER_COMMAND>");
                servidor.Pedir("<SERVER_COMMAND><UNSUBSCRIBE_ON_CHANGE><MaintenanceOpMode/></UNSUBSCRIBE_ON_CHANGE></SERVER_COMMAND>");
            }
        }

        [Fact]
        public void SET_ACTIVE_OP_MODECambiaElModoActivo()
        {
            try
            {
                Assert.Contains("<result>OK</result>", servidor.Pedir("<SERVER_COMMAND><SET_ACTIVE_OP_MODE><op_mode>inactive</op_mode></SET_ACTIVE_OP_MODE></SERVER_COMMAND>"));
                Assert.Contains("<ActiveOpMode>inactive</ActiveOpMode>", servidor.Pedir("<STATES><ActiveOpMode/></STATES>"));
            }
            finally
            {
                // Restores the active mode that later tests, REBOOT among them, expect.
                servidor.Pedir("<SERVER_COMMAND><SET_ACTIVE_OP_MODE><op_mode>active</op_mode></SET_ACTIVE_OP_MODE></SERVER_COMMAND>");
            }
        }

        [Fact]
        public void REBOOTReiniciaLaConexionYVuelveAHacerLogin()
        {
            // Starts from the active mode, whatever earlier tests left.
            servidor.Pedir("<SERVER_COMMAND><SET_ACTIVE_OP_MODE><op_mode>active</op_mode></SET_ACTIVE_OP_MODE></SERVER_COMMAND>");
            Assert.Contains("<result>OK</result>", servidor.Pedir("<SERVER_COMMAND><REBOOT/></SERVER_COMMAND>"));
            // The OK arrives before the reboot begins, so the Rebooting flag is polled.
            Assert.True(Programa.Esperar(() => ProgramMINOVAN.Rebooting), "no reboot");
            // The console counts down, then INICIO connects and logs in again.
            servidor.Conexion(60000);
            Assert.False(ProgramMINOVAN.Rebooting);
        }

        [Fact]
        public void CHARGE_SECTION_INFOMuestraElPrecioEnLaConsola()
        {
            // Sent with Mandar because the charger sends no reply to this command.
            servidor.Mandar("<SERVER_COMMAND><CHARGE_SECTION_INFO><Session_ID>S7</Session_ID><Session_Price>23.50</Session_Price></CHARGE_SECTION_INFO></SERVER_COMMAND>");
            // The price is read from Form2's textBox77, found by name and read from the Form1.f2
            // instance on the UI thread. The test polls until it shows "23.50" exactly as sent.
            Assert.True(Programa.Esperar(() => p.Ui(() => ((System.Windows.Forms.TextBox)Programa.Info(typeof(Form2), "textBox77").GetValue(Form1.f2)).Text) == "23.50"));
            Assert.Equal("S7", ProgramMINOVAN.sesion_de_carga_info.Session_Id);
        }

        [Fact]
        public void CHARGE_SECTION_ENDSeConfirmaYElCargadorEnviaSuFinDeSesion()
        {
            Assert.Contains("<result>OK</result>", servidor.Pedir("<SERVER_COMMAND><CHARGE_SECTION_END><Session_ID>S7</Session_ID></CHARGE_SECTION_END></SERVER_COMMAND>"));
            // After the OK, the charger's next message is its own end-of-session client command.
            string fin = servidor.Siguiente();
            Assert.Contains("<CLIENT_COMMAND><CHARGE_SECTION_END><Session_ID>", fin);
            // The section state is read right after that message, so it is already "000010" by
            // then.
            Assert.Equal("000010", ProgramMINOVAN.estados.Get_Section_State());
            Assert.True(Programa.Esperar(() => !ProgramMINOVAN.CHARGE_SECTION_INIT_RECIBIDO), "the session stays open");
        }

        /// <summary>After an OK whose session never came (the charger cancelled it), the next OK and its session open at once.</summary>
        [Fact]
        public void CHARGE_SECTION_INITTrasUnaEsperaAgotadaAbreLaSesionSiguiente()
        {
            string ok = "<SERVER_COMMAND><AUTH_RESULT type='START'><result>OK</result></AUTH_RESULT></SERVER_COMMAND>";
            // Clears the flag so the first OK waits for a CHARGE_SECTION_INIT that is never sent.
            ProgramMINOVAN.CHARGE_SECTION_INIT_RECIBIDO = false;
            servidor.Mandar(ok);
            string m;
            // Reads until the charger gives up on the first OK and sends its CANCEL.
            do m = servidor.Siguiente(); while (!m.Contains("<CANCEL>"));
            servidor.Mandar(ok);
            // The second OK is followed at once by its session message, which the charger must
            // accept.
            servidor.Mandar("<SERVER_COMMAND><CHARGE_SECTION_INIT type='new'><Session_ID>S31</Session_ID><Rfid_uid>04A1B2C3D4</Rfid_uid><Price>0.30</Price></CHARGE_SECTION_INIT></SERVER_COMMAND>");
            try
            {
                Assert.True(Programa.Esperar(() => ProgramMINOVAN.sesion_de_carga_iniciada.Session_ID == "S31"), "the session was refused");
            }
            finally
            {
                // Lets the authentication timeout thread end, then clears the flag. Later tests
                // then start with no session received, whether or not the assertion passed.
                Programa.Esperar(() => !ProgramMINOVAN.hilo_Timeout_Authenticate.IsAlive);
                ProgramMINOVAN.CHARGE_SECTION_INIT_RECIBIDO = false;
            }
        }

        /// <summary>A maintenance mode set during a charge ends the session, reported as ended by the server (ocCommand).</summary>
        [Fact]
        public void SET_MAINTENANCE_OP_MODEDuranteUnaCargaLaTerminaPorOrdenDelServidor()
        {
            // Puts the charger directly into the section state the test treats as a charge in
            // progress.
            ProgramMINOVAN.estados.Set_Section_State("000007");
            try
            {
                servidor.Mandar("<SERVER_COMMAND><SET_MAINTENANCE_OP_MODE><op_mode>maintenance_on</op_mode></SET_MAINTENANCE_OP_MODE></SERVER_COMMAND>");
                string fin;
                // Other messages may come first, so the test reads until the end of the session
                // arrives.
                do fin = servidor.Siguiente(); while (!fin.Contains("<CHARGE_SECTION_END>"));
                // The charger's message has a space between <Charge_End_State> and <ID>, while the
                // STATES answer below has none. Each Contains matches its own exact spacing.
                Assert.Contains("<Charge_End_State> <ID>002002</ID>", fin);
                Assert.Contains("<Charge_End_State><ID>002002</ID></Charge_End_State>", servidor.Pedir("<STATES><Charge_End_State/></STATES>"));
            }
            finally
            {
                // Restores the section and end states that the other tests start from, then turns
                // maintenance off.
                ProgramMINOVAN.estados.Set_Section_State("000004");
                ProgramMINOVAN.estados.Set_Charge_End_State("002001");
                servidor.Pedir("<SERVER_COMMAND><SET_MAINTENANCE_OP_MODE><op_mode>maintenance_off</op_mode></SET_MAINTENANCE_OP_MODE></SERVER_COMMAND>");
            }
        }

        /// <summary>The firmware file and its MD5 file come from a plain HTTP server on this machine into almacenxml.</summary>
        [Fact]
        public void GET_FW_UPDATEDescargaElFicheroDelServidorHTTP()
        {
            // The files are served from a folder beside the test binaries by a separate HTTP
            // server process on port 8089.
            string carpeta = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "firmware");
            Directory.CreateDirectory(carpeta);
            byte[] imagen = { 0x4D, 0x5A, 0x90, 0x00, 0xFF, 0xC3, 0x80, 0x0A };
            File.WriteAllBytes(Path.Combine(carpeta, "fw.bin"), imagen);
            File.WriteAllText(Path.Combine(carpeta, "fw.md5"), "42c84f651bf95daf30537de989312cb3  fw.bin\n");
            System.Diagnostics.Process http = Programa.ServidorHttp(8089, carpeta);
            string pedido = "<SERVER_COMMAND><GET_FW_UPDATE target='CP'><FW_File user='u' pwd='p' transfertype='HTTP' servername='127.0.0.1' port='8089'><File_Name>fw.bin</File_Name><File_MD5>fw.md5</File_MD5></FW_File></GET_FW_UPDATE></SERVER_COMMAND>";
            try
            {
                // The OK answers the command. Then the program shows a dialog, answered with OK so
                // the download proceeds.
                Assert.Contains("<result>OK</result>", servidor.Pedir(pedido));
                p.Responder(System.Windows.Forms.DialogResult.OK);
                // Two results follow in this order, 1006 and then 1000. The downloaded file must
                // equal the served bytes.
                Assert.Contains("<ID>1006</ID>", servidor.Siguiente());
                Assert.Contains("<ID>1000</ID>", servidor.Siguiente());
                Assert.Equal(imagen, File.ReadAllBytes(Programa.Carpeta + "almacenxml\\fw.bin"));
                Assert.StartsWith("42c84f65", File.ReadAllText(Programa.Carpeta + "almacenxml\\fw.md5"));
                // An image whose sum is not the one in the .md5 file is reported as SumError, not OK.
                File.WriteAllText(Path.Combine(carpeta, "fw.md5"), "0123456789abcdef0123456789abcdef");
                Assert.Contains("<result>OK</result>", servidor.Pedir(pedido));
                p.Responder(System.Windows.Forms.DialogResult.OK);
                Assert.Contains("<ID>1006</ID>", servidor.Siguiente());
                // With the wrong sum, the second result is 1004 instead of 1000.
                Assert.Contains("<ID>1004</ID>", servidor.Siguiente());
            }
            finally { http.Kill(); }
        }

        [Fact]
        public void FW_UPDATEConfirmaYAvisaDeLaCargaYDelReinicio()
        {
            Assert.Contains("<result>OK</result>", servidor.Pedir("<SERVER_COMMAND><FW_UPDATE/></SERVER_COMMAND>"));
            // After the OK, the charger sends two messages, 1503 and then 1500, in that order.
            Assert.Contains("<ID>1503</ID>", servidor.Siguiente());
            Assert.Contains("<ID>1500</ID>", servidor.Siguiente());
        }

        /// <summary>The console's buttons that send a message send it on the charger's connection.</summary>
        [Fact]
        public void LosBotonesDeLaConsolaEnvianSuMensaje()
        {
            // Makes sure the connection is up. It also reads through earlier messages up to its
            // own answer, so the next messages read belong to the buttons.
            servidor.Pedir("<STATES><Section_State/></STATES>");
            // Each row pairs a console button with text its message must contain. Buttons 13 and
            // 11 share one message type, as do 8 and 3.
            string[,] botones = {
                { "button12", "<LOGIN>" }, { "button13", "<CHARGE_SECTION_START" }, { "button11", "<CHARGE_SECTION_START" },
                { "button8", "<SYSTEM_FAULT" }, { "button3", "<SYSTEM_FAULT" }, { "button7", "<CHARGE_SECTION_END" } };
            for (int i = 0; i < botones.GetLength(0); i++)
            {
                p.Pulsar(ServidorTests.Consola<System.Windows.Forms.Control>(botones[i, 0]));
                string m;
                // Skips keep-alives, which may arrive between a press and its message.
                do m = servidor.Siguiente(); while (m.Contains("<KEEPALIVE"));
                Assert.Contains(botones[i, 1], m);
            }
            // Buttons 10 and 9 send nothing that is read here. They only set the section state, to
            // "000007" and then "000004".
            p.Pulsar(ServidorTests.Consola<System.Windows.Forms.Control>("button10"));
            Assert.Equal("000007", ProgramMINOVAN.estados.Section_State);
            p.Pulsar(ServidorTests.Consola<System.Windows.Forms.Control>("button9"));
            Assert.Equal("000004", ProgramMINOVAN.estados.Section_State);
        }

        [Fact]
        public void AUTHENTICATEDeLaConsolaEnviaLaTarjetaTecleada()
        {
            servidor.Pedir("<STATES><Section_State/></STATES>");
            System.Windows.Forms.Control tarjeta = ServidorTests.Consola<System.Windows.Forms.Control>("textBox87");
            // The card text is set on the UI thread, as all control changes here are.
            p.Ui(() => tarjeta.Text = "04A1B2C3D4");
            p.Pulsar(ServidorTests.Consola<System.Windows.Forms.Control>("button5"));
            // The message starts with type='START' followed by one space before Rfid_uid, exactly
            // as matched.
            Assert.Contains("<AUTHENTICATE type='START'> <Rfid_uid>04A1B2C3D4</Rfid_uid>", servidor.Siguiente());
            // The typed card is also kept as the last card read.
            Assert.Equal("04A1B2C3D4", ProgramMINOVAN.RFID_LEIDO);
        }
    }
}
