/*
 * Builds, logs and sends the XML messages that a charge point exchanges with its server over the
 * shared TCP connection in ProgramMINOVAN.ClienteTCP. AUTHENTICATE turns a read RFID uid into an
 * AUTHENTICATE START command and can build a CANCEL for the same id and uid. GET_FW_UPDATE reads a
 * firmware order, downloads the image and its .md5 file over HTTP, and reports each outcome as a
 * GET_FW_UPDATE_STATUS code. AUTH_RESULT copies fields out of a server reply. Every builder stores
 * its text in msgXML, shows the command name on a label and overwrites Datos_Enviados_Servidor.xml
 * with a copy, and Enviar_msg_XML_2 sends whatever msgXML holds, so a builder has to run right
 * before each send.
 */
using System;
using System.Text;


using System.Security.Cryptography;
using System.Threading;


using System.IO;







using System.Net.Sockets;
using System.Xml;
using System.Windows.Forms;

using System.Net;


namespace WCE_CHAdeMO
{
    /// <summary>
    /// Holds one authentication request. The id is fixed when the object is created, Rfid_uid is
    /// set by Leer_RFID, and msgXML holds the last message built, which Enviar_msg_XML_2 sends.
    /// </summary>
    public class AUTHENTICATE
    {



        

        public string id;
        /// <summary>
        /// Set only by Leer_RFID. The cancel builder reads the shared copy in
        /// ProgramMINOVAN.RFID_LEIDO instead.
        /// </summary>
        public string Rfid_uid;
        /// <summary>
        /// Overwritten by each builder and sent as-is by Enviar_msg_XML_2.
        /// </summary>
        public string msgXML;





        /////////////////////////////////////////
        public AUTHENTICATE()
        {
            // Filling the id in the constructor means every START built from this object carries
            // the same id until Rellenar_Datos_de_AUTHENTICATE runs again.
            this.Rellenar_Datos_de_AUTHENTICATE();




        }

        public void Rellenar_Datos_de_AUTHENTICATE()
        {

            // Takes the next value from the shared ProgramMINOVAN.dame_id counter and keeps it as
            // text for the id attribute.
            this.id = System.Convert.ToString(ProgramMINOVAN.dame_id());
            // Shows the last uid kept in the shared state on the info label.
            Form1.f2.TextoLabelInfo24(ProgramMINOVAN.estados.RFID_UID_last_read);


        }
/// <summary>
/// Entry point when a card is read. It clears the previous charge session and records the uid in
/// shared state. It clears the flag for a received CHARGE_SECTION_INIT, then builds and sends the
/// START message. The flag is cleared before the send goes out.
/// </summary>
public void Leer_RFID(string rfid_leido)
{
    // quiero borrar el estado de carga anterior ...

    ProgramMINOVAN.sesion_de_carga_iniciada.borrar_datos_de_charge_section_init();
    // Resets info label 77 to "0" together with the cleared session data.
    Form1.f2.TextoLabelInfo77("0");

    this.Rfid_uid = rfid_leido;
    // Kept in shared state so that Crear_XML_de_Authenticate_Cancel_OBJ can rebuild a message for
    // the same card.
    ProgramMINOVAN.RFID_LEIDO = this.Rfid_uid;
    ProgramMINOVAN.CHARGE_SECTION_INIT_RECIBIDO = false;
    this.Crear_XML_de_Authenticate_Start_OBJ();
    // Sends over the connection shared by the whole program. Send errors are swallowed inside
    // Enviar_msg_XML_2.
    this.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
}



/// <summary>
/// Builds the START command as a string. Attribute order is xmlns:xsi, xmlns:xsd, timestamp, id,
/// then the Rfid_uid element. The method only builds, logs and shows the command, and sending is
/// left to the caller.
/// </summary>
public void Crear_XML_de_Authenticate_Start_OBJ()
{

    string uno = @"<?xml version='1.0' encoding='utf-8'?>";
    string dos = @"<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
    DateTime Create0time = DateTime.Now;
    // The "s" format gives local time as year-month-day, T, then hours:minutes:seconds, with no
    // zone offset.
    string Createtime = string.Format(@"{0:s}", Create0time);
    string tres = @" timestamp='" + Createtime + @"'";
    string cuatro = @" id='" + this.id + @"'>";
    // Stored so that a later cancel, even one built from another AUTHENTICATE object, refers to
    // this request's id.
    ProgramMINOVAN.id_authenticate_CANCEL= this.id;
    // The uid is inserted as raw text. A character such as < or & in it would make LoadXml below
    // throw, so no copy would be saved, yet msgXML would still be sent unchanged.
    string Parte_CPclient_Authenticate_Start = @"<CLIENT_COMMAND> <AUTHENTICATE type='START'> <Rfid_uid>" + Rfid_uid + @"</Rfid_uid>";

    string Parte_CPclient_Authenticate_End = @"</AUTHENTICATE></CLIENT_COMMAND></command>";

    this.msgXML = uno + dos + tres + cuatro + Parte_CPclient_Authenticate_Start + Parte_CPclient_Authenticate_End;
    ProgramMINOVAN.ultimo_comando_enviado = "AUTHENTICATE START";
    Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);



    // The saved copy is only a log. Each message overwrites the same file, and a parse or write
    // error is swallowed so that it cannot stop the send.
    try
    {

        XmlDocument Mensaje_xmldoc_enviado = new XmlDocument();
        Mensaje_xmldoc_enviado.LoadXml(this.msgXML);

        Mensaje_xmldoc_enviado.Save("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\" + "Datos_Enviados_Servidor" + ".xml");
    }
    catch { }

}

/// <summary>
/// Builds a cancel for the last START. It reuses id_authenticate_CANCEL and RFID_LEIDO from shared
/// state rather than this object's fields, and adds an empty CANCEL element inside AUTHENTICATE. It
/// only builds and logs, so the caller has to send it.
/// </summary>
public void Crear_XML_de_Authenticate_Cancel_OBJ()
{

    string uno = @"<?xml version='1.0' encoding='utf-8'?>";
    string dos = @"<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
    DateTime Create0time = DateTime.Now;
    string Createtime = string.Format(@"{0:s}", Create0time);
    string tres = @" timestamp='" + Createtime + @"'";
    string cuatro = @" id='" + ProgramMINOVAN.id_authenticate_CANCEL  + @"'>";
    string Parte_CPclient_Authenticate_Start = @"<CLIENT_COMMAND> <AUTHENTICATE type='START'> <Rfid_uid>" + ProgramMINOVAN.RFID_LEIDO + @"</Rfid_uid>";
    string Parte_CPclient_Authenticate_End = @"<CANCEL></CANCEL></AUTHENTICATE></CLIENT_COMMAND></command>";

    this.msgXML = uno + dos + tres + cuatro + Parte_CPclient_Authenticate_Start + Parte_CPclient_Authenticate_End;

    ProgramMINOVAN.ultimo_comando_enviado = "AUTHENTICATE_CANCEL";
    Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);

    try
    {

        XmlDocument Mensaje_xmldoc_enviado = new XmlDocument();
        Mensaje_xmldoc_enviado.LoadXml(this.msgXML);

        Mensaje_xmldoc_enviado.Save("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\" + "Datos_Enviados_Servidor" + ".xml");
    }
    catch { }

}

/// <summary>
/// Sends msgXML as UTF-8 bytes followed by one zero byte, which ends the message on the stream. The
/// keep-alive counter is reset only when the stream is writable. A client that is not connected, or
/// any write error, is swallowed, so callers get no sign that nothing went out.
/// </summary>
public void Enviar_msg_XML_2(TcpClient ClienteTCP)
{
    try
    {

        // GetStream throws when the client is not connected, and the empty catch below absorbs
        // that.
        NetworkStream clientStream = ClienteTCP.GetStream();

        BinaryWriter clientStreamwriter = new BinaryWriter(clientStream);

        byte[] DatosParaBinaryWriter = null;

        if (clientStream.CanWrite)
        {

            // Resets the shared keep-alive counter because a message is about to go out.
            ProgramMINOVAN.KeepAliveTimer = 0;

            UTF8Encoding encoding = new UTF8Encoding();
            DatosParaBinaryWriter = encoding.GetBytes(this.msgXML);
            // The length is in bytes, not characters. For example, an ñ in the text counts as two.
            int length = DatosParaBinaryWriter.Length;
            string stringy = System.Convert.ToString(length);
            // Shows the byte count without the terminator.
            Form1.f2.TextoLabelInfo4(stringy);

            // Example: a 120-byte message gets a 121-byte buffer, and index 120 holds the zero
            // terminator.
            byte[] DatosParaBinaryWriter2 = new byte[length + 1];
            System.Array.Copy(DatosParaBinaryWriter, DatosParaBinaryWriter2, length);
            DatosParaBinaryWriter2[length] = (byte)0;



            // BinaryWriter.Write(byte[]) writes the raw bytes with no length prefix, so the zero
            // byte is the only framing.
            clientStreamwriter.Write(DatosParaBinaryWriter2);
            clientStreamwriter.Flush();
        }

    }
    catch { }
}




    }





    /// <summary>
    /// Carries one firmware-update order. Crear_GET_FW_UPDATE_OBJ_de_XML fills the fields,
    /// Comenzar_Download runs descarga_HTTP, and the status builders with Enviar_msg_XML_2 report
    /// progress. Each status builder overwrites id with a fresh value, so after the first report id
    /// no longer holds the order's id.
    /// </summary>
    class GET_FW_UPDATE
    {
        // PARA FW UPDATE
        public int contador_mensajes = 0;
        public string id;
        public string target;
        public string user;
        public string pwd;
        /// <summary>
        /// Only the exact, case-sensitive value "HTTP" starts a download in Comenzar_Download.
        /// </summary>
        public string transfertype;
        public string servername;
        /// <summary>
        /// Kept as text. Null or empty leaves the port out of the URL.
        /// </summary>
        public string port;
        /// <summary>
        /// Used as a path under the server root and, through Ruta_en_almacen, under the local
        /// storage folder.
        /// </summary>
        public string File_Name;
        public string File_MD5;
        public string ID_numero;
        public string ID_texto;







        public string msgXML;







        /// <summary>
        /// Background thread that runs descarga_HTTP. Comenzar_Download joins it at once.
        /// </summary>
        public Thread hilo;


        /// <summary>
        /// Same framing as AUTHENTICATE.Enviar_msg_XML_2: the UTF-8 bytes of msgXML plus a trailing
        /// zero byte, with errors swallowed and the keep-alive counter reset.
        /// </summary>
        public void Enviar_msg_XML_2(TcpClient ClienteTCP)
        {
            try
            {

                NetworkStream clientStream = ClienteTCP.GetStream();

                BinaryWriter clientStreamwriter = new BinaryWriter(clientStream);

                byte[] DatosParaBinaryWriter = null;

                if (clientStream.CanWrite)
                {

                    ProgramMINOVAN.KeepAliveTimer = 0;

                    UTF8Encoding encoding = new UTF8Encoding();
                    DatosParaBinaryWriter = encoding.GetBytes(this.msgXML);
                    int length = DatosParaBinaryWriter.Length;
                    string stringy = System.Convert.ToString(length);
                    Form1.f2.TextoLabelInfo4(stringy);

                    byte[] DatosParaBinaryWriter2 = new byte[length + 1];
                    System.Array.Copy(DatosParaBinaryWriter, DatosParaBinaryWriter2, length);
                    DatosParaBinaryWriter2[length] = (byte)0;



                    clientStreamwriter.Write(DatosParaBinaryWriter2);



                    clientStreamwriter.Flush();
                }

            }
            catch { }
        }

        /// <summary>
        /// Reads the order by position. The third attribute of the first command element becomes id
        /// and the first attribute of GET_FW_UPDATE becomes target. The first five attributes of
        /// FW_File become user, pwd, transfertype, servername and port, in that order. Namespace
        /// declarations count as attributes in XmlAttributeCollection, so they take positions too.
        /// A missing element or attribute throws, since nothing here is caught.
        /// </summary>
        public void Crear_GET_FW_UPDATE_OBJ_de_XML(XmlDocument SoloBody)
        {

            XmlNodeList Nodos_Command = SoloBody.GetElementsByTagName("command");
            XmlAttributeCollection AtributosCommand = Nodos_Command[0].Attributes;
            this.id = AtributosCommand[2].Value;

            XmlNodeList Nodos_GET_FW_UPDATE = SoloBody.GetElementsByTagName("GET_FW_UPDATE");
            XmlAttributeCollection Atributos_GET_FW_UPDATE = Nodos_GET_FW_UPDATE[0].Attributes;
            this.target = Atributos_GET_FW_UPDATE[0].Value;

            XmlNodeList Nodos_FW_File = SoloBody.GetElementsByTagName("FW_File");
            XmlAttributeCollection Atributos_FW_File = Nodos_FW_File[0].Attributes;
            this.user = Atributos_FW_File[0].Value;
            this.pwd = Atributos_FW_File[1].Value;
            this.transfertype = Atributos_FW_File[2].Value;
            this.servername = Atributos_FW_File[3].Value;
            this.port = Atributos_FW_File[4].Value;

            XmlNodeList Nodos_File_Name = SoloBody.GetElementsByTagName("File_Name");            
            // InnerText joins all text below the element, so nested markup would be flattened into
            // the name.
            this.File_Name = Nodos_File_Name[0].InnerText;

            XmlNodeList Nodos_File_MD5 = SoloBody.GetElementsByTagName("File_MD5");            
            this.File_MD5 = Nodos_File_MD5[0].InnerText;




        }


/////////////////////// DESCARGA POR HTTP //////////////////////////////
/// 
public void descarga_HTTP()
{
    // creo la URL del fichero
    string direccion = "http://" + servername + (port != null && port.Length > 0 ? ":" + port : "") + "/";
    string Fichero_principal = direccion + File_Name;
    string Fichero_md5 = direccion + File_MD5;
    // Starts true and is cleared by a failed image copy, a failed .md5 read or a checksum
    // mismatch. The 1000 OK status is sent only if it is still true at the end.
    bool descarga_ok = true;

    // Any exception from the first request, including an HTTP error status (GetResponse throws
    // WebException for these), goes to the outer catch and is reported as 1001 NoConnect.
    try
    {

// pruebo a acceder a la red
        HttpWebRequest peticion1 = (HttpWebRequest)WebRequest.Create(direccion);        
        // Requests the base folder only to check that the server answers. The body is never read.
        HttpWebResponse xtesto = (HttpWebResponse)peticion1.GetResponse();
        xtesto.Close();




        // fichero del MD5 y fichero principal se copian en la carpeta almacenxml


// pruebo a acceder a fichero principal
        try
        {
            // Both local paths are checked first. A rejected name throws ArgumentException, which
            // the inner catch reports as 1002 NoFile.
            string destino_principal = Ruta_en_almacen(File_Name);
            string destino_md5 = Ruta_en_almacen(File_MD5);

            HttpWebRequest peticion3 = (HttpWebRequest)WebRequest.Create(Fichero_principal);        
            // An error status for the image, such as 404, lands in the inner catch as 1002 NoFile.
            HttpWebResponse xtexto3 = (HttpWebResponse)peticion3.GetResponse();

            Stream resStream3 = xtexto3.GetResponseStream();

            
            // FileMode.Create replaces any earlier file with the same name.
            FileStream ficheroStream1 = new FileStream(destino_principal, FileMode.Create);




            // 1006 "download in progress" is sent once the response and the local file are both
            // open, before any byte is copied.
            Crear_XML_de_GET_FW_UPDATE_STATUS_1006_OBJ();
            ProgramMINOVAN.ultimo_comando_enviado = "GET_FW_UPDATE_STATUS_1006";
            Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);
            Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);




            // escribo el contenido en el fichero, byte a byte: la imagen no es texto
            try
            {
                // Copies in 4096-byte blocks until Read returns 0, writing bytes as received with
                // no text decoding. Example: 10000 bytes arrive as 4096, 4096 and 1808, then 0
                // ends the loop.
                byte[] trozo = new byte[4096];
                int leidos;
                while ((leidos = resStream3.Read(trozo, 0, trozo.Length)) > 0)
                    ficheroStream1.Write(trozo, 0, leidos);
            }
            catch
            {
                // A read or write error during the copy reports 1003 Interrupted, and the method
                // carries on. The streams are still closed and the .md5 file is still fetched, but
                // descarga_ok stays false, so 1000 is not sent.
                descarga_ok = false;
                Crear_XML_de_GET_FW_UPDATE_STATUS_1003_OBJ();
                ProgramMINOVAN.ultimo_comando_enviado = "GET_FW_UPDATE_STATUS_1003";
                Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);
                Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
            }


            // cierro stream asociados a peticion 2
            resStream3.Close();
            // Closing flushes any buffered bytes to disk before getMD5_de_File reads the file
            // below.
            ficheroStream1.Close();

            

             //   descarga file.md5

            HttpWebRequest peticionmd5 = (HttpWebRequest)WebRequest.Create(Fichero_md5);
            // A missing .md5 file also ends in the inner catch as 1002 NoFile.
            HttpWebResponse xtextomd5 = (HttpWebResponse)peticionmd5.GetResponse();


            Stream resStreammd5 = xtextomd5.GetResponseStream();


            FileStream ficheroStreammd5 = new FileStream(destino_md5, FileMode.Create);
            // The .md5 file is read as text with the StreamReader default encoding and written
            // back through a StreamWriter.
            StreamReader srmd5 = new StreamReader(resStreammd5);
            StreamWriter swmd5 = new StreamWriter(ficheroStreammd5);




            // escribo el contenido en el fichero
            string suma = "";
            try
            {
                // Kept in suma for the checksum comparison below.
                suma = srmd5.ReadToEnd();
                swmd5.Write(suma);
            }
            catch
            {
                // A failure while reading or writing the checksum text reports 1003 Interrupted.
                descarga_ok = false;
                Crear_XML_de_GET_FW_UPDATE_STATUS_1003_OBJ();
                ProgramMINOVAN.ultimo_comando_enviado = "GET_FW_UPDATE_STATUS_1003";
                Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);
                Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
            }


            // cierro stream asociados a peticion 2
            srmd5.Close();
            // Closing the reader and writer also closes their streams, so the following Close
            // calls have no further effect.
            swmd5.Close();
            resStreammd5.Close();
            ficheroStreammd5.Close();

            // la suma MD5 del fichero guardado ha de ser la que trae el fichero .md5
            if (descarga_ok && !suma.Trim().ToLower().StartsWith(ProgramMINOVAN.estados.getMD5_de_File(destino_principal)))
            {
                descarga_ok = false;
                Crear_XML_de_GET_FW_UPDATE_STATUS_1004_OBJ();
                ProgramMINOVAN.ultimo_comando_enviado = "GET_FW_UPDATE_STATUS_1004";
                Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);
                Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
            }

            // Reached with descarga_ok true only when the copy, the checksum read and the
            // comparison all passed.
            if (descarga_ok)
            {
                Crear_XML_de_GET_FW_UPDATE_STATUS_1000_OBJ();
                ProgramMINOVAN.ultimo_comando_enviado = "GET_FW_UPDATE_STATUS_1000";
                Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);
                Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
            }


        }
        catch
        {
            // Covers errors after the server answered: a rejected path, the image or .md5 request,
            // file creation, and anything thrown by getMD5_de_File.
            Crear_XML_de_GET_FW_UPDATE_STATUS_1002_OBJ();
            ProgramMINOVAN.ultimo_comando_enviado = "GET_FW_UPDATE_STATUS_1002";
            Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);
            Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);

        }


       
    }
    catch
    {

        // Reached only when the base URL request fails or Ruta_en_almacen cannot be reached
        // because of an earlier throw.
        Crear_XML_de_GET_FW_UPDATE_STATUS_1001_OBJ();
        ProgramMINOVAN.ultimo_comando_enviado = "GET_FW_UPDATE_STATUS_1001";
        Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);
        Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);

    }
   

}


/// <summary>
/// Maps a server-supplied name into the storage folder. It refuses null, empty or rooted names, and
/// any segment longer than one character made only of dots and spaces. Example: "a/../b" throws,
/// while "fw/fw.bin" passes, but that subfolder has to exist already or FileStream will throw.
/// </summary>
private static string Ruta_en_almacen(string nombre)
{
    if (nombre == null || nombre.Length == 0 || Path.IsPathRooted(nombre))
        throw new ArgumentException("nombre");
    foreach (string segmento in nombre.Split('\\', '/'))
    {
        // Example: ".." trims to an empty string and throws, "." is only one character and passes,
        // and "a." trims to "a" and passes.
        if (segmento.Length > 1 && segmento.TrimEnd(' ', '.').Length == 0)
            throw new ArgumentException("nombre");
    }
    return "\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\" + nombre;
}

/// <summary>
/// Downloads only when transfertype is exactly "HTTP". Any other value does nothing and sends no
/// status. After the message box, descarga_HTTP runs on a background thread and Join waits for it,
/// so the caller blocks until every status has been sent.
/// </summary>
public void Comenzar_Download()
{
    if (this.transfertype == "HTTP")
    {
        // This message box has only an OK button and its result is ignored, so the download
        // proceeds once it is dismissed.
        MessageBox.Show("¿descargar archivo via HTTP?");
        this.hilo = new Thread(new ThreadStart(descarga_HTTP));
        this.hilo.IsBackground = true;
        this.hilo.Start();
        hilo.Join();
    }


}



/// <summary>
/// Builds a commandAck with result OK that echoes the server's id given in iden. It carries no
/// timestamp and is only built and logged here, so the caller has to send it.
/// </summary>
public void Primera_Respuesta_Cliente_al_Update(string iden)
    {
        string uno = @"<?xml version='1.0' encoding='utf-8'?>";
        string dos = @"<commandAck xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
        string tres = @" id='" + iden + @"'>";
        string Parte_CPclient_commandAck = @"<result>OK</result></commandAck>";

        this.msgXML = uno + dos + tres + Parte_CPclient_commandAck;
        ProgramMINOVAN.ultimo_comando_enviado = "OK al GET_FW_UPDATE_STATUS";
        Form1.f2.TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);



        try
        {

            XmlDocument Mensaje_xmldoc_enviado = new XmlDocument();
            Mensaje_xmldoc_enviado.LoadXml(this.msgXML);

            Mensaje_xmldoc_enviado.Save("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\" + "Datos_Enviados_Servidor" + ".xml");
        }
        catch { }

    }



/// <summary>
/// Each GET_FW_UPDATE_STATUS builder differs only in its ID and Text. Each takes a fresh id, writes
/// id before timestamp, and sets ultimo_comando_enviado, which descarga_HTTP sets again before
/// showing it on the label.
/// </summary>
public void Crear_XML_de_GET_FW_UPDATE_STATUS_1000_OBJ()
    {

        string uno = @"<?xml version='1.0' encoding='utf-8'?>";
        string dos = @"<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
        DateTime Create0time = DateTime.Now;
        string Createtime = string.Format(@"{0:s}", Create0time);

        // A fresh id for every status message, so each report has its own id. This overwrites the
        // id read from the order.
        this.id = System.Convert.ToString(ProgramMINOVAN.dame_id());
        string cuatro =  @" id='" + this.id + @"'";
        // The closing > sits here because the timestamp attribute comes last in these messages.
        string tres = @" timestamp='" + Createtime + @"'>";
        string Parte_CPclient_ChargeSectionStart = @"<CLIENT_COMMAND><GET_FW_UPDATE_STATUS><ID>1000</ID><Text>OK</Text>";
        string Parte_CPclient_ChargeSectionEnd = @"</GET_FW_UPDATE_STATUS></CLIENT_COMMAND></command>";
        this.msgXML = uno + dos + cuatro + tres + Parte_CPclient_ChargeSectionStart + Parte_CPclient_ChargeSectionEnd;
        ProgramMINOVAN.ultimo_comando_enviado = "GET_FW_UPDATE_STATUS_1000";



        try
        {

            XmlDocument Mensaje_xmldoc_enviado = new XmlDocument();
            Mensaje_xmldoc_enviado.LoadXml(this.msgXML);

            Mensaje_xmldoc_enviado.Save("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\" + "Datos_Enviados_Servidor" + ".xml");
        }
        catch { }

    }




/// <summary>
/// 1001 NoConnect: built when the server did not answer the base URL request.
/// </summary>
public void Crear_XML_de_GET_FW_UPDATE_STATUS_1001_OBJ()
    {




        
        string uno = @"<?xml version='1.0' encoding='utf-8'?>";
        string dos = @"<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
        DateTime Create0time = DateTime.Now;
        string Createtime = string.Format(@"{0:s}", Create0time);

        this.id = System.Convert.ToString(ProgramMINOVAN.dame_id());
        string cuatro = @" id='" + this.id + @"'";
        string tres = @" timestamp='" + Createtime + @"'>";
        string Parte_CPclient_ChargeSectionStart = @"<CLIENT_COMMAND><GET_FW_UPDATE_STATUS><ID>1001</ID><Text>NoConnect</Text>";
        string Parte_CPclient_ChargeSectionEnd = @"</GET_FW_UPDATE_STATUS></CLIENT_COMMAND></command>";
        this.msgXML = uno + dos + cuatro + tres + Parte_CPclient_ChargeSectionStart + Parte_CPclient_ChargeSectionEnd;
        ProgramMINOVAN.ultimo_comando_enviado = "GET_FW_UPDATE_STATUS_1001";



        try
        {

            XmlDocument Mensaje_xmldoc_enviado = new XmlDocument();
            Mensaje_xmldoc_enviado.LoadXml(this.msgXML);

            Mensaje_xmldoc_enviado.Save("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\" + "Datos_Enviados_Servidor" + ".xml");
        }
        catch { }




    }

    /// <summary>
    /// 1002 NoFile: built when a file request, the path check or local file creation fails.
    /// </summary>
    public void Crear_XML_de_GET_FW_UPDATE_STATUS_1002_OBJ()
    {
        string uno = @"<?xml version='1.0' encoding='utf-8'?>";
        string dos = @"<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
        DateTime Create0time = DateTime.Now;
        string Createtime = string.Format(@"{0:s}", Create0time);

        this.id = System.Convert.ToString(ProgramMINOVAN.dame_id());
        string cuatro = @" id='" + this.id + @"'";
        string tres = @" timestamp='" + Createtime + @"'>";
        string Parte_CPclient_ChargeSectionStart = @"<CLIENT_COMMAND><GET_FW_UPDATE_STATUS><ID>1002</ID><Text>NoFile</Text>";
        string Parte_CPclient_ChargeSectionEnd = @"</GET_FW_UPDATE_STATUS></CLIENT_COMMAND></command>";
        this.msgXML = uno + dos + cuatro + tres + Parte_CPclient_ChargeSectionStart + Parte_CPclient_ChargeSectionEnd;
        ProgramMINOVAN.ultimo_comando_enviado = "GET_FW_UPDATE_STATUS_1002";



        try
        {

            XmlDocument Mensaje_xmldoc_enviado = new XmlDocument();
            Mensaje_xmldoc_enviado.LoadXml(this.msgXML);
            Mensaje_xmldoc_enviado.Save("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\" + "Datos_Enviados_Servidor" + ".xml");
        }
        catch { }

    }

/// <summary>
/// 1003 Interrupted: built when copying the image or reading the checksum text fails partway.
/// </summary>
public void Crear_XML_de_GET_FW_UPDATE_STATUS_1003_OBJ()
    {

        string uno = @"<?xml version='1.0' encoding='utf-8'?>";
        string dos = @"<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
        DateTime Create0time = DateTime.Now;
        string Createtime = string.Format(@"{0:s}", Create0time);

        this.id = System.Convert.ToString(ProgramMINOVAN.dame_id());
        string cuatro = @" id='" + this.id + @"'";
        string tres = @" timestamp='" + Createtime + @"'>";
        string Parte_CPclient_ChargeSectionStart = @"<CLIENT_COMMAND><GET_FW_UPDATE_STATUS><ID>1003</ID><Text>Interrupted</Text>";
        string Parte_CPclient_ChargeSectionEnd = @"</GET_FW_UPDATE_STATUS></CLIENT_COMMAND></command>";
        this.msgXML = uno + dos + cuatro + tres + Parte_CPclient_ChargeSectionStart + Parte_CPclient_ChargeSectionEnd;
        ProgramMINOVAN.ultimo_comando_enviado = "GET_FW_UPDATE_STATUS_1003";



        try
        {

            XmlDocument Mensaje_xmldoc_enviado = new XmlDocument();
            Mensaje_xmldoc_enviado.LoadXml(this.msgXML);

            Mensaje_xmldoc_enviado.Save("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\" + "Datos_Enviados_Servidor" + ".xml");
        }
        catch { }

    }


    /// <summary>
    /// 1004 SumError: built when the stored checksum does not start with the hash of the saved
    /// image.
    /// </summary>
    public void Crear_XML_de_GET_FW_UPDATE_STATUS_1004_OBJ()
    {
        string uno = @"<?xml version='1.0' encoding='utf-8'?>";
        string dos = @"<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
        DateTime Create0time = DateTime.Now;
        string Createtime = string.Format(@"{0:s}", Create0time);

        this.id = System.Convert.ToString(ProgramMINOVAN.dame_id());
        string cuatro = @" id='" + this.id + @"'";
        string tres = @" timestamp='" + Createtime + @"'>";
        string Parte_CPclient_ChargeSectionStart = @"<CLIENT_COMMAND><GET_FW_UPDATE_STATUS><ID>1004</ID><Text>SumError</Text>";
        string Parte_CPclient_ChargeSectionEnd = @"</GET_FW_UPDATE_STATUS></CLIENT_COMMAND></command>";
        this.msgXML = uno + dos + cuatro + tres + Parte_CPclient_ChargeSectionStart + Parte_CPclient_ChargeSectionEnd;
        ProgramMINOVAN.ultimo_comando_enviado = "GET_FW_UPDATE_STATUS_1004";



        try
        {

            XmlDocument Mensaje_xmldoc_enviado = new XmlDocument();
            Mensaje_xmldoc_enviado.LoadXml(this.msgXML);

            Mensaje_xmldoc_enviado.Save("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\" + "Datos_Enviados_Servidor" + ".xml");
        }
        catch { }

    }

    /// <summary>
    /// 1005 AccessDenied status, built the same way with a fresh id.
    /// </summary>
    public void Crear_XML_de_GET_FW_UPDATE_STATUS_1005_OBJ()
    {
        string uno = @"<?xml version='1.0' encoding='utf-8'?>";
        string dos = @"<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
        DateTime Create0time = DateTime.Now;
        string Createtime = string.Format(@"{0:s}", Create0time);

        this.id = System.Convert.ToString(ProgramMINOVAN.dame_id());
        string cuatro = @" id='" + this.id + @"'";
        string tres = @" timestamp='" + Createtime + @"'>";
        string Parte_CPclient_ChargeSectionStart = @"<CLIENT_COMMAND><GET_FW_UPDATE_STATUS><ID>1005</ID><Text>AccessDenied</Text>";
        string Parte_CPclient_ChargeSectionEnd = @"</GET_FW_UPDATE_STATUS></CLIENT_COMMAND></command>";
        this.msgXML = uno + dos + cuatro + tres + Parte_CPclient_ChargeSectionStart + Parte_CPclient_ChargeSectionEnd;
        ProgramMINOVAN.ultimo_comando_enviado = "GET_FW_UPDATE_STATUS_1005";



        try
        {

            XmlDocument Mensaje_xmldoc_enviado = new XmlDocument();
            Mensaje_xmldoc_enviado.LoadXml(this.msgXML);

            Mensaje_xmldoc_enviado.Save("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\" + "Datos_Enviados_Servidor" + ".xml");
        }
        catch { }

    }
    /// <summary>
    /// 1006 download in progress: sent before the image bytes are copied.
    /// </summary>
    public void Crear_XML_de_GET_FW_UPDATE_STATUS_1006_OBJ()
    {
        string uno = @"<?xml version='1.0' encoding='utf-8'?>";
        string dos = @"<command xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema'";
        DateTime Create0time = DateTime.Now;
        string Createtime = string.Format(@"{0:s}", Create0time);

        this.id = System.Convert.ToString(ProgramMINOVAN.dame_id());
        string cuatro = @" id='" + this.id + @"'";
        string tres = @" timestamp='" + Createtime + @"'>";
        string Parte_CPclient_ChargeSectionStart = @"<CLIENT_COMMAND><GET_FW_UPDATE_STATUS><ID>1006</ID><Text>download in progress</Text>";
        string Parte_CPclient_ChargeSectionEnd = @"</GET_FW_UPDATE_STATUS></CLIENT_COMMAND></command>";
        this.msgXML = uno + dos + cuatro + tres + Parte_CPclient_ChargeSectionStart + Parte_CPclient_ChargeSectionEnd;
        ProgramMINOVAN.ultimo_comando_enviado = "GET_FW_UPDATE_STATUS_ 1006";



        try
        {

            XmlDocument Mensaje_xmldoc_enviado = new XmlDocument();
            Mensaje_xmldoc_enviado.LoadXml(this.msgXML);

            Mensaje_xmldoc_enviado.Save("\\FFSDISK\\Program Files\\WCE_CHAdeMO\\almacenxml\\" + "Datos_Enviados_Servidor" + ".xml");
        }
        catch { }

    }



    }



    /// <summary>
    /// Holds the fields of an authentication result copied from a server message by
    /// Crear_Auth_Result_OBJ_de_XML.
    /// </summary>
    public class AUTH_RESULT
    {
        public string ts;
        public string _id;
    public string ID;
    public string Text;
    public string parameter;
    public string No;
    public string Value;



    public string Rfid_uid;
    public bool cancel;
    public string result;
    /////////////////
    public string msgXML;






    /// <summary>
    /// Takes _id and ts from the third and fourth attributes of the first command element. ID,
    /// Text, Rfid_uid and result come from the first element with each name anywhere in the
    /// document, because GetElementsByTagName searches the whole tree. A missing element throws
    /// NullReferenceException, since indexing an empty XmlNodeList gives null.
    /// </summary>
    public void Crear_Auth_Result_OBJ_de_XML(XmlDocument SoloBody)
    {

        XmlNodeList Nodos_Command = SoloBody.GetElementsByTagName("command");
        XmlAttributeCollection Atributos_Command = Nodos_Command[0].Attributes;
        this._id = Atributos_Command[2].Value;
        this.ts = Atributos_Command[3].Value;

        XmlNodeList Nodos_ID = SoloBody.GetElementsByTagName("ID");
        this.ID = Nodos_ID[0].InnerText;

        XmlNodeList Nodos_Text = SoloBody.GetElementsByTagName("Text");
        this.Text = Nodos_Text[0].InnerText;

        XmlNodeList Nodos_Rfid_uid = SoloBody.GetElementsByTagName("Rfid_uid");
        this.Rfid_uid = Nodos_Rfid_uid[0].InnerText;

        XmlNodeList Nodos_result = SoloBody.GetElementsByTagName("result");
        this.result = Nodos_result[0].InnerText;


        XmlNodeList Nodos_CANCEL = SoloBody.GetElementsByTagName("CANCEL");
        // cancel is true when at least one CANCEL element exists anywhere in the message, whatever
        // it contains.
        if (Nodos_CANCEL.Count > 0) { this.cancel = true; }
        else { this.cancel = false; }


    }








    }


}
