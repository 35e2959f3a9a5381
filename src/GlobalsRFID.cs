/*
 * Drives an RFID card reader over a serial port using a framed byte protocol. GenerarComando
 * builds opcode, argument count and arguments; GenerarTrama wraps them in STX, a sum checksum and
 * ETX; WriteData sends the result. Incoming bytes reach comPort_DataReceived, either from the port
 * event or from the LeerPuertoCOM polling thread. RecByte assembles them into frames, RebTrama
 * checks each frame, and ParsearTrama sets static reply flags and buffers. The command methods
 * clear a flag, send a request and poll that flag with short sleeps until it is set, a countdown
 * field reaches zero or bFinBucle is raised; all of this state is static and shared between the
 * calling thread and the receive path.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Text;
using OpenNETCF.Net;
using System.IO.Ports;
using Microsoft.Win32;

namespace WCE_CHAdeMO
{
    /// <summary>
    /// Static holder for the reader's port, the reply flags and buffers written by ParsearTrama,
    /// and the card fields read from and written back to blocks 8, 9 and 10.
    /// </summary>
    class GlobalsRFID
    {
        /// <summary>
        /// Variables del canal de comunicación con el dispositivo RFID.
        /// </summary>
        #region STRUCTS_RFID

        public static SerialPort comPort = new SerialPort();
        public static int Cargar=10;
        private delegate void MostrarBoton();
        private delegate void OcultarBoton();
        private delegate void SetTextoLabelDebug(string Txt);
        private delegate void SetTextoLabelMain(string Txt);
        private delegate void SetTextoSaldo(string Txt);
        private delegate void SetTextoTitular(string Txt);
        private delegate void SetTextoUID(string Txt);
        public static string UIDTarjeta="NOT READ";
        public static bool RecibidaRespTest = false;
        public static bool AnsGetATQA = false;
        public static bool AnsGetUID = false;
        public static bool bFinBucle = false;
        public static bool AnsRead = false;
        public static bool ansWrite = false;
        public static byte AnsSelectCL_Arg1 = 0;
        public static bool AnsSelect = false;
        public static bool AnsLogin = false;
        public static bool AnsWriteKeyE2P = false;
        public static bool AnsHalt = false;
        public static byte ucGetConfigParam = 0;
        public static byte ucGetConfigVal = 0;
        /// <summary>
        /// Holds the UID size class from the last 0x90 reply (0 for 2 bytes, 1 for 5 or 7, 2 for 8
        /// or 10, 3 for 11 or 13); WaitCard uses it to choose how many UID bytes to print.
        /// </summary>
        public static byte byCL = 0x0A;
        public static byte[] arrATQA = new byte[2];
        /// <summary>
        /// Sized for the longest UID that ParsearTrama copies, 11 bytes from an 11- or 13-byte
        /// reply.
        /// </summary>
        public static byte[] arrUID = new byte[11];
        /// <summary>
        /// Receives the 16 data bytes of the last 0xA2 block-read reply.
        /// </summary>
        public static byte[] arrBlock = new byte[16];
        /// <summary>
        /// Receive state used by RecByte: 0 while waiting for STX, 5 while a frame is being
        /// collected.
        /// </summary>
        public static short TimeOutInicioRFID=0;
        public static List<byte> Datos;
        public static int iDataLen;
        public static short TimeOutRFID=0;
        /// <summary>
        /// Base countdown loaded into iTimeout before each card command; SelectCard uses twice this
        /// value.
        /// </summary>
        public static short MAX_TIMEOUT=6;
        public static short iTimeout;
        public static string Nombre;
        public static string Apellidos;
        public static string Saldo;
        public static string Importe;
        public static string ImporteRetenido;
        public static string CodigoCliente;
        public static string DatosTitular;
        #endregion

        #region UTIL

        /// <summary>
        /// Conversión de una cadena de bytes hexadecimales separados por espacios a array.
        /// </summary>
        public static byte[] StringToByte(string InString)
        {
            string[] ByteStrings;
            // Splitting on a null separator array splits on whitespace, so "02 3A 07" gives three
            // tokens; a double space yields an empty token, which then fails to parse.
            ByteStrings = InString.Split((char[])null);
            byte[] ByteOut;
            ByteOut = new byte[ByteStrings.Length];
            for (int i = 0; i <= ByteStrings.Length-1; i++)
            {
                // Convert.ToByte with base 16 accepts the "0x" prefix, so "3A" becomes 0x3A.
                ByteOut[i] = Convert.ToByte("0x" + ByteStrings[i], 16);
            }
            return ByteOut;
        }

        /// <summary>
        /// Lays out a command as opcode, argument count, then the first NA bytes of Arg; Arg may be
        /// null only when NA is 0, and extra bytes beyond NA are ignored.
        /// </summary>
        public static byte[] GenerarComando(byte OpC, byte NA, byte[] Arg)
        {
            // Example: OpC 0x3A, NA 1, Arg {7} gives {0x3A, 0x01, 0x07}.
            byte[] msg = new byte[NA + 2];
            msg[0] = OpC;
            msg[1] = NA;
            for (int i = 0; i < NA; i++)
                msg[i + 2] = Arg[i];
            return msg;
        }

        // Conversión de Array Hexadecimal a String imprimible.
        public static string ByteToHex(byte[] comByte)
        {
            StringBuilder builder = new StringBuilder(comByte.Length * 3);
            foreach (byte data in comByte)
                builder.Append(Convert.ToString(data, 16).PadLeft(2, '0').PadRight(3, ' '));
            return builder.ToString().ToUpper();
        }

        public static byte[] HexToByte(string msg)
        {
            msg = msg.Replace(" ", "");
            // Spaces are removed first so "0A FF" is read as two pairs; an odd number of hex
            // digits makes the last Substring call throw.
            byte[] comBuffer = new byte[msg.Length / 2];
            for (int i = 0; i < msg.Length; i += 2)
                comBuffer[i / 2] = (byte)Convert.ToByte(msg.Substring(i, 2), 16);
            return comBuffer;
        }
        #endregion

        #region FUNCS_RFID

        /// <summary>
        /// Returns true only if the reader answers the test command and reports configuration
        /// parameter 7 with a value of 0 or 0x20.
        /// </summary>
        public static bool DetectarLector()
        {
            // Test command: opcode 0x00 with no arguments, framed as 02 00 00 00 03.
            byte[] msg = GenerarComando(0x00, 0x00, null);
            WriteData(msg);
            TimeOutRFID = 30;
            RecibidaRespTest = false;
            while ((!RecibidaRespTest) && (TimeOutRFID > 0)) Thread.Sleep(100);
            if (TimeOutRFID == 0)
                return false;   // Salimos por error Time Out
            else
            {
                TimeOutRFID = 10;
                // Cleared before the request so a stale id from an earlier reply cannot satisfy
                // the wait below.
                ucGetConfigParam = 0;
                byte[] msg2 = new byte[1];
                msg2[0] = 7; // #define _EEP_READER_PROFILE_H 
                // Requests one configuration parameter; the 0xBA reply stores its id in
                // ucGetConfigParam and its value in ucGetConfigVal.
                msg = GenerarComando(0x3A, 0x01, msg2);
                WriteData(msg);
                while ((ucGetConfigParam != 7) && (TimeOutRFID > 0)) Thread.Sleep(100);
                // The check is on the parameter id, so a reply for a different parameter is
                // treated as failure.
                if (ucGetConfigParam != 7) // Comprobación que el parametro recibido
                {                          // corresponde con el pedido.
                    return false;
                }
                else if ((ucGetConfigVal != 0) && (ucGetConfigVal != 0x20))
                {
                    return false;
                }
                return true;
            }
        }

        //----------------------------------------------------------------------------------
        
        public static byte WaitCard()
        {
            AnsGetUID = false;
            // Busy-waits until a 0x90 UID reply sets AnsGetUID, bFinBucle is raised, or the Form1
            // tick counter reaches the sum of its two timeout fields.
            while ((!AnsGetUID) && (!bFinBucle) && (Form1.ticstime2 < (Form1.timeoutSCR+Form1.timeoutSCRMax)))
            {
                Thread.Sleep(1);
            }
            if(Form1.ticstime2 >= (Form1.timeoutSCR+Form1.timeoutSCRMax))
            {
                return 255; //Código de salida por TimeOut..Terminar proceso
            }
            // Both early exits return 255, so the caller cannot tell a timeout from bFinBucle by
            // the return value.
            if (bFinBucle) return 255; //Código de salida por tarjeta no válida para tipo A y B
            string msgItem;
            if (AnsGetATQA)
            {
                msgItem = "ATQA: ";
                msgItem += " " + arrATQA[0].ToString("X2");
                msgItem += " " + arrATQA[1].ToString("X2");
            }
            // msgItem is reset here, so UIDTarjeta holds only the UID bytes chosen by byCL.
            msgItem = "";
            // Prints 5, 7 or 10 UID bytes for classes 1, 2 and 3; class 0, set by a 2-byte reply,
            // matches no case and leaves the reset value.
            switch (byCL)
            {
                case 1:
                    for (short i = 0; i < 5; i++)
                        msgItem += " " + arrUID[i].ToString("X2");
                    break;
                case 2:
                    for (short i = 0; i < 7; i++)
                        msgItem += " " + arrUID[i].ToString("X2");
                    break;
                case 3:
                    for (short i=0; i < 10; i++)
                        msgItem += " " + arrUID[i].ToString("X2");
                    break;
            }
            UIDTarjeta = msgItem;
            return 0; // Código de exito..
        }



        public static byte SelectCard()
        {
            byte[] arrUIDNE = new byte[17];
            // With NA 0 only the opcode and a zero count are sent, giving 02 11 00 11 03; the
            // 17-byte array is not included in the frame.
            byte[] msg = GenerarComando(0x11, 0x00, arrUIDNE);
            WriteData(msg);
            // Loads twice the usual countdown before waiting for the 0x91 reply.
            iTimeout = (short)(MAX_TIMEOUT * 2);
            AnsSelect = false;
            // Cleared so that a missing argument is read as 0x00, which is rejected below.
            AnsSelectCL_Arg1 = 0x00;
            while ((!AnsSelect) && (iTimeout != 0) && (!bFinBucle))
            { 
                Thread.Sleep(1);
            }
            if (bFinBucle)
            {
                return 255;
            }
            else
            {
                if (!AnsSelect)
                {
                    return 255;
                }
                else 
                {
                    // The single byte of the 0x91 reply decides success: 0x01 and 0x02 select the
                    // card, while 0x00 and 0x03 return 255; any other value also falls through to
                    // success.
                    switch (AnsSelectCL_Arg1)
                    {
                        case 0x00:
                            return 255;
                        case 0x01:
                            break;
                        case 0x02:
                            break;
                        case 0x03:
                            return 255;
                    }
                    return 0;   // Código de exito card seleccionada.

                }
            }
        }


        public static byte LoginCard()
        {
            // Only the first three bytes are sent because NA is 3, so the frame carries index
            // 0x08, auth mode 0 and block address 0; the other bytes of the buffer stay out of it.
            byte[] arrLoginKEY = new byte[17]; // INDEX | AUTHMODE | BLOCKADDR | KEY [6 byte]
            arrLoginKEY[0] = 0x08;
            arrLoginKEY[1] = 0x00;
            arrLoginKEY[2] = 0x00;
            byte[] msg = GenerarComando(0x21, 0x03, arrLoginKEY);
            WriteData(msg);
            iTimeout = MAX_TIMEOUT;
            AnsLogin = false;
            // AnsLogin is set only by a 0xA1 reply whose single argument is 0x00, so a nonzero
            // status ends by countdown and returns 0x01.
            while ((!AnsLogin) && (iTimeout != 0) && (!bFinBucle)) 
            {
                Thread.Sleep(1);
            }
            if (bFinBucle)
            {
                return 255; // Código de salida del proceso por tarjeta no válida para tipo A y B
            }
            else if (!AnsLogin)
            {
                return 0x01;// Error durante el Login a la tarjeta.
            }
            return 0; // Exito en el login a la tarjeta.
        }



        /// <summary>
        /// Every outgoing command goes through here so it is framed by GenerarTrama before writing;
        /// only FormatException is caught, and any other exception from the port reaches the
        /// caller.
        /// </summary>
        public static void WriteData(byte[] msg)
        {
            try
            {
                byte[] msg2 = GenerarTrama(msg);
                comPort.Write(msg2,0,msg2.Length);
            }
            catch (FormatException) { }
            finally { }
        }

        /// <summary>
        /// Reads blocks 10, 8 and 9 in that order; returns 0 for marker "  GH", 1 for "  IN", 2 for
        /// any other marker, and 255 on timeout or when bFinBucle is raised.
        /// </summary>
        public static byte LeerInfoTarjeta()
        {
            short i;
            byte[] arrLoginKEY = new byte[17]; // INDEX | BLOCKADDR
            string str1;
            byte[] msg;
            char[] arrchar = new char[16];
            bool TitEnIN = false;

            iTimeout = MAX_TIMEOUT;
            AnsRead = false;
            arrLoginKEY[0] = 0x0A;
            // NA 1 sends just the block number from arrLoginKEY[0], here 0x0A.
            msg = GenerarComando(0x22, 0x01, arrLoginKEY); // Leemos de la tarjeta.
            WriteData(msg);
            while ((!AnsRead) && (iTimeout != 0) && (!bFinBucle))
            {
                Thread.Sleep(1);
            }
            if (bFinBucle)
            {
                return 255; // Código de salida del proceso por tarjeta no válida para tipo A y B
            }
            else if (!AnsRead) 
            {
                return 0xFF;// Error durante la lectura de la información del block: SALDO.
            }
            // Each byte becomes one char, so the 16-byte block is treated as a 16-character text
            // record.
            for (i = 0; i < 16; i++) arrchar[i] = Convert.ToChar(arrBlock[i]);
            str1 = new String(arrchar);
            // Characters 12 to 15 are the record marker; the check happens before any field is
            // assigned, so a rejected block leaves Saldo and the others unchanged.
            if ((str1.Substring(12,4) != "  GH") && (str1.Substring(12,4) != "  IN"))
            {
                return 0x02;
            }
            else
            {
                if (str1.Substring(12,4) == "  IN")
                {
                    TitEnIN = true;
                }
                // Fixed four-character fields: 0-3 Saldo, 4-7 ImporteRetenido, 8-11 CodigoCliente,
                // all kept untrimmed.
                Saldo = str1.Substring(0, 4);
                ImporteRetenido = str1.Substring(4, 4);
                CodigoCliente   = str1.Substring(8, 4);

                str1 = Saldo.Trim();

                arrLoginKEY[0] = 0x08; // Leemos de la tarjeta En el BLOQUE: NOMBRE
                msg = GenerarComando(0x22, 0x01, arrLoginKEY);
                WriteData(msg);
                iTimeout = MAX_TIMEOUT;
                AnsRead = false;
                while ((!AnsRead) && (iTimeout != 0) && (!bFinBucle))
                {
                    Thread.Sleep(1);
                }
                if (bFinBucle)
                {
                    return 255; // Código de salida del proceso por tarjeta no válida para tipo A y B
                }
                else if (!AnsRead)
                {
                    return 0xFF; // Error durante la lectura de la información del block: NOMBRE.
                }
                for (i = 0; i < 16; i++) arrchar[i] = Convert.ToChar(arrBlock[i]);
                // Block 8 is kept as all 16 characters, padding included; only the trimmed copy
                // goes into DatosTitular.
                Nombre = new String(arrchar);

                str1 = Nombre.Trim();

                iTimeout = MAX_TIMEOUT;
                AnsRead = false;
                arrLoginKEY[0] = 0x09; // Leemos de la tarjeta En el BLOQUE: APELLIDOS
                msg = GenerarComando(0x22, 0x01, arrLoginKEY);
                WriteData(msg);
                while ((!AnsRead) && (iTimeout != 0) && (!bFinBucle))
                {
                    Thread.Sleep(1);
                }
                if (bFinBucle)
                {
                    return 255; // Código de salida del proceso por tarjeta no válida para tipo A y B
                }
                else if (!AnsRead)
                {
                    return 0xFF; // Error durante la lectura de la información del block: APELLIDOS.
                }
                for (i = 0; i < 16; i++) arrchar[i] = Convert.ToChar(arrBlock[i]);
                Apellidos = new String(arrchar);
                // Example: Nombre "ANA" and Apellidos "PEREZ", each padded to 16, give
                // DatosTitular "ANA PEREZ".
                str1 = str1 +" "+ Apellidos.Trim();
                // Mostramos la información del titular.
                DatosTitular = str1;
                if (TitEnIN == true)
                {

                    return 0x01; // Titular en uso..
                }
                else
                {
                    return 0x00; // Lectura con exito..
                }

            }

        }


        //---------------------------------------------------------------------
        public static byte EscribirTarjeta()
        {
            short i;
            string str1;
            byte[] arrLoginKEY = new byte[17]; //INDEX | DATOS
            byte[] msg;
            char[] chArr = new char[16];


            // Rebuilds the block-10 record in the layout LeerInfoTarjeta reads, always with marker
            // "  GH"; Saldo "12" becomes "  12".
            str1 = Saldo.PadLeft(4);
            str1 += ImporteRetenido.PadLeft(4);
            // CodigoCliente is not padded, so the record is 16 characters only if it is exactly
            // four; a longer total indexes past arrLoginKEY, and null fields throw.
            str1 += CodigoCliente;
            str1 += "  GH";

            chArr = str1.ToCharArray();
            for (i = 0; i < chArr.Length; i++)
                arrLoginKEY[i + 1] = (byte)Convert.ToByte(chArr[i]);

            iTimeout = MAX_TIMEOUT;
            ansWrite = false;

            arrLoginKEY[0] = 0x0A;
            // NA 0x11 sends 17 bytes: the block number followed by the 16 record bytes.
            msg = GenerarComando(0x23, 0x11, arrLoginKEY);
            WriteData(msg);
            while ((!ansWrite) && (iTimeout != 0) && (!bFinBucle))
            {
                Thread.Sleep(1);
            }
            if (bFinBucle)
            {
                return 255; // Código de salida del proceso por tarjeta no válida para tipo A y B
            }
            else if (!ansWrite)
            {
                return 0xFF;// Error durante la escritura del block: SALDO.
            }
            // Success requires a 0xA3 reply whose status byte is 0x00.
            return 0; // Exito para escribir CLIENTE.
        }

        //---------------------------------------------------------------------
        public static byte Halt()
        {

            byte[] arrBlackNullKEY = new byte[17]; //block en blanco para comando..
            byte[] msg;
            iTimeout = MAX_TIMEOUT;
            AnsHalt = false;
            // Sends opcode 0x12 with no arguments; the 17-byte array is not part of the frame.
            msg = GenerarComando(0x12, 0x00, arrBlackNullKEY);
            WriteData(msg);
            while ((!AnsHalt) && (iTimeout != 0) && (!bFinBucle))
            {
                Thread.Sleep(1);
            }
            if (bFinBucle)
            {
                // Unlike the other card methods, both failure paths here return 0x01.
                return 0x01; // Código de salida del proceso por tarjeta no válida para tipo A y B
            }
            else if (!AnsHalt)
            {
                return 0x01; // Código de salida por TimeOut..Terminar proceso
            }
            return 0;
        }


        //----------------------------------------------------------------------------------
        public static byte[] GenerarTrama(byte[] Msg)
        {
            byte crcByte;
            int i, crc;
            byte[] arrData = new byte[Msg.Length + 3];
            arrData[0] = 0x02;
            crc = 0; i = 0;
            for(; i < Msg.Length; i++)
            {
                crc += Msg[i];
                arrData[i + 1] = Msg[i];
            }
            // After the loop i equals Msg.Length, the index of the last copied byte, so it is
            // advanced to the checksum position.
            i++;
            // The int sum is truncated to its low byte; example: 3C 02 00 FF sums to 0x13D, giving
            // checksum 0x3D and frame 02 3C 02 00 FF 3D 03.
            crcByte=(byte)crc;
            arrData[i++] = crcByte;
            arrData[i++] = 0x03;
            return arrData;
        }


        //----------------------------------------------------------------------------------
        public static void LedVerde()
        {
            // The beep is sent first, then the 0x3C command with arguments 0x00, 255 is sent
            // twice, 200 ms apart; no reply flag is awaited.
            Beep2OK();
            byte[] arrData = new byte[2];
            arrData[0] = 0x00;
            arrData[1] = 255;
            byte[] msg = GenerarComando(0x3C, 0x02, arrData);
            WriteData(msg);
            Thread.Sleep(200);
            msg = GenerarComando(0x3C, 0x02, arrData);
            WriteData(msg);
        }

        //----------------------------------------------------------------------------------
        public static void LedRojo()
        {
            Beep1Error();
            byte[] arrData = new byte[2];
            // Same sequence as LedVerde, but after the error beep and with first argument 0x01.
            arrData[0] = 0x01;
            arrData[1] = 255;
            byte[] msg = GenerarComando(0x3C, 0x02, arrData);
            WriteData(msg);
            Thread.Sleep(200);
            msg = GenerarComando(0x3C, 0x02, arrData);
            WriteData(msg);
        }

        //----------------------------------------------------------------------------------
        public static void Beep1Error()
        {
            byte[] arrData = new byte[2];
            arrData[0] = 0x02;
            // Single 0x3C command with arguments 0x02, 100 and no wait for a reply.
            arrData[1] = 100;
            byte[] msg = GenerarComando(0x3C, 0x02, arrData);
            WriteData(msg);
        }
        //----------------------------------------------------------------------------------
        public static void Beep2OK()
        {
            byte[] arrData = new byte[2];
            arrData[0] = 0x02;
            arrData[1] = 15;
            byte[] msg = GenerarComando(0x3C, 0x02, arrData);
            WriteData(msg);
            // The same 0x02, 15 command is sent twice, 300 ms apart.
            Thread.Sleep(300);
            msg = GenerarComando(0x3C, 0x02, arrData);
            WriteData(msg);
        }

        //----------------------------------------------------------------------------------

        public static void comPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Reads only what is buffered now and feeds it to RecByte byte by byte; a frame split
            // across calls is continued through the state kept in Datos and TimeOutInicioRFID.
            int iBytes = comPort.BytesToRead;
            byte[] buffer = new byte[iBytes];
            comPort.Read(buffer, 0, iBytes);
            foreach (byte s in buffer)
            {
                RecByte(s);
            }
        }
        

        /// <summary>
        /// State machine for incoming frames: an STX while idle starts a new frame, and bytes are
        /// kept only while TimeOutInicioRFID is 5.
        /// </summary>
        public static void RecByte(byte Dato)
        {
            // An STX byte arriving mid-frame is not a restart, because the state is already 5; it
            // is appended as data.
            if ((Dato == 0x02) && (TimeOutInicioRFID == 0)) // STX StartCommunication
            {
                Datos = new List<byte>();
                Datos.Add(Dato);
                // Provisional length until the count byte arrives; with one byte collected the
                // completion test below needs six and cannot fire.
                iDataLen = 0x04;//OpC+NA+CRC+ETX=MSG
                TimeOutInicioRFID = 5;
            }
            else
            {
                if (TimeOutInicioRFID == 5) //Bytes de Datos
                {
                    Datos.Add(Dato);
                }
            }

            if (TimeOutInicioRFID != 0)
            {
                // The third byte is the argument count; example: reply 02 80 00 80 03 sets
                // iDataLen to 3 and completes at 5 bytes, and in general a frame is count plus 5
                // bytes.
                if (Datos.Count == 3) iDataLen = Dato + 0x03;
                if (Datos.Count >= iDataLen + 2)
                {
                    // The return code of RebTrama is ignored; the buffer is replaced and the state
                    // reset whether or not the frame was valid.
                    RebTrama(Datos);
                    Datos = new List<byte>();
                    TimeOutInicioRFID = 0;
                }
            }

        }



        /// <summary>
        /// Validates a complete frame and returns 1 if too short, 2 on checksum or length mismatch,
        /// 0 after dispatching.
        /// </summary>
        public static byte RebTrama(List<byte> sData)
        {
            if (sData.Count < 5) return 0x01; //Error
            // Tenemos el minimo de líneas de datos:
            // 0x02 OpCode NA  CRC  EOT
            byte byCRC = CalcCRCByte(sData);
            // The checksum sits second to last, just before ETX.
            byte sCRC = sData[sData.Count - 2];
            if(byCRC != sCRC) return 0x02; // Error CRC
            short i;
            // Despite its name, sOpCode holds the byte at index 2, the argument count; the opcode
            // is at index 1.
            byte sOpCode = sData[2];
            // Example: count 0x10 must give a 21-byte frame (16 + 5).
            if((sOpCode+5) != sData.Count)
            { 
                return 0x02; // Error Paquete
            }
            byte byNA = sData[1];
            byte[] arrDatos = new byte [(short)sOpCode];
            for (i = 0; i < sOpCode; i++)
                arrDatos[i] = (byte)sData[i + 3];
            // Passes the opcode byte (index 1) as the first parameter and the count (index 2) as
            // the second, matching ParsearTrama's order.
            ParsearTrama(byNA, sOpCode, arrDatos);
            return 0x00; //Success
        }

        public static void ParsearTrama(byte OpC, byte NA,byte[] Arg)
        {
            short i;
            string strDebug;
            // Each reply code handled here is the request opcode used in this class plus 0x80
            // (0x00 to 0x80, 0x3A to 0xBA, 0x11 to 0x91 and so on); 0x90 UID replies have no
            // matching request in this class. Unknown opcodes are ignored.
            switch (OpC)
            {
                case 0x80: // Respuesta a Test
                    RecibidaRespTest = true;
                    break;
                case 0xBA: // Lectura de parámetro..
                    strDebug = ">>> AnsReadCFGByte: ";
                    for(i=0;i<NA;i++)
                        strDebug += " 0x" + Convert.ToString(Arg[i]);
                    
                    
                    // Reads two argument bytes regardless of NA; DetectarLector compares the first
                    // with the parameter it asked for.
                    ucGetConfigParam = Arg[0];
                    ucGetConfigVal = Arg[1];
                    break;
                case 0x90: //Mostrar UID
                    // Cleared for every UID reply and set again only by the 7-, 10- and 13-byte
                    // forms, which carry ATQA bytes.
                    AnsGetATQA = false;
                    switch (NA)
                    {
                        case 0x02:// Message Response Tipo A 2 bytes UID
                            byCL = 0;
                            AnsGetUID = true;
                            for (i = 0; i < 2; i++) arrUID[i] = Arg[i];
                            break;
                        case 0x05:// Message Response Tipo A  con Anticollissions 5 bytes UID
                            byCL = 1;
                            AnsGetUID = true;
                            for (i = 0; i < 5; i++) arrUID[i] = Arg[i];
                            break;
                        case 0x07:// Message Response Tipo A  con ATQA y Anticollissions 7 bytes UID
                            byCL = 1;
                            AnsGetATQA = true;
                            arrATQA[0] = Arg[1];
                            arrATQA[1] = Arg[2];
                            AnsGetUID = true;
                            // In the ATQA forms the first argument minus 0xA0 becomes the first
                            // UID byte, Arg[1] and Arg[2] are the ATQA, and the rest of the UID
                            // starts at Arg[3]; a 7-byte reply gives 5 UID bytes.
                            arrUID[0] = (byte)(Arg[0] - 0xA0);
                            for (i = 1; i < 5; i++) arrUID[i] = Arg[i + 2];
                            break;
                        case 0x08:// Message Response Tipo A  con NOT Anticollissions 8 bytes UID
                            byCL = 2;
                            AnsGetUID = true;
                            for (i = 0; i < 8; i++) arrUID[i] = Arg[i];
                            break;
                        case 0x0A:// Message Response Tipo A  con ATQA y NOT Anticollissions 10 bytes UID
                            byCL = 2;
                            AnsGetATQA = true;
                            arrATQA[0] = Arg[1];
                            arrATQA[1] = Arg[2];
                            AnsGetUID = true;
                            arrUID[0] = (byte)(Arg[0] - 0xA0);
                            // The 10-byte form gives 8 UID bytes, copied from Arg[3] to Arg[9]
                            // after the adjusted first byte.
                            for (i = 1; i < 8; i++) arrUID[i] = Arg[i + 2];
                            break;
                        case 0x0B:// Message Response Tipo A  con Anticollissions 11 bytes UID
                            byCL = 3;
                            AnsGetUID = true;
                            for (i = 0; i < 11; i++) arrUID[i] = Arg[i];
                            break;
                        case 0x0D:// Message Response Tipo A  con ATQA y Anticollissions 13 bytes UID
                            byCL = 3;
                            AnsGetATQA = true;
                            arrATQA[0] = Arg[1];
                            arrATQA[1] = Arg[2];
                            AnsGetUID = true;
                            arrUID[0] = (byte)(Arg[0] - 0xA0);
                            // The 13-byte form gives 11 UID bytes, filling arrUID completely.
                            for (i = 1; i < 11; i++) arrUID[i] = Arg[i + 2];
                            break;
                    }
                    break;
                case 0x91: //Mostrar Select CL
                    if (NA == 0x01)
                    {
                        // The status byte is stored for SelectCard before the flag is set, so the
                        // waiting loop sees it once AnsSelect is true.
                        AnsSelectCL_Arg1 = Arg[0];
                        AnsSelect = true;
                    }
                    break;
                case 0x92: //Mostrar Halt
                    if (NA == 0x01)
                    {
                        // Halt, login and write replies raise their flags only when the single
                        // status byte is 0x00; any other status leaves the waiting method to end
                        // on its countdown.
                        if (Arg[0] == 0x00)
                            AnsHalt = true;
                    }
                    break;
                case 0xA1: //Mostrar Login
                    if (NA == 0x01)
                    {
                        if (Arg[0] == 0x00)
                            AnsLogin = true;
                    }
                    break;
                case 0xA2: //Lectura del Block
                    // Only a full 16-byte block counts as a read answer; any other length is
                    // ignored.
                    if (NA == 0x10)
                    {
                        AnsRead = true;
                        for (i = 0; i < 16; i++)
                            arrBlock[i] = Arg[i];
                    }
                    break;
                case 0xA3: //Escritura del Block
                    if (NA == 0x01)
                    {
                        if (Arg[0] == 0x00)
                        {
                            ansWrite = true;
                        }
                    }
                    break;

            }
        }

        /// <summary>
        /// Sums every byte between STX and the checksum (indices 1 to Count-3) and keeps the low
        /// byte; for 02 80 00 80 03 this gives 0x80, matching index 3.
        /// </summary>
        public static byte CalcCRCByte(List<byte> sTrama)
        {
            short i;
            ushort auxCRC = 0;
            for (i = 1; i < sTrama.Count-2; i++)
            {
                auxCRC += sTrama[i];
            }
            return ((byte)(auxCRC & 0x00ff));
        }


        private static void LeerPuertoCOM()
        {
            // Polls every 10 ms while the port is open and hands waiting bytes to the same handler
            // the DataReceived event uses, passing null event args; the loop ends when the port is
            // closed.
            while (comPort.IsOpen)
            {
                if (comPort.BytesToRead > 0) comPort_DataReceived(comPort, null);
                else Thread.Sleep(10);
            }
        }
        /// <summary>
        /// Returns true when the port was already open or opened now, and false if any exception
        /// occurs during setup or Open.
        /// </summary>
        public static bool AbrirPuertoCOM()
        {
            try
            {
                // The handler and reader thread are attached only when opening, so a second call
                // on an open port does not subscribe or start them again.
                if (!comPort.IsOpen) //Comprobación de si el COM está abierto.
                {
                    // Fixed settings: 9600 baud, 8 data bits, one stop bit, no handshake, on COM3.
                    comPort.BaudRate = 9600;
                    comPort.DataBits = 8;
                    comPort.StopBits = StopBits.One;
                    comPort.Handshake = Handshake.None;
                    comPort.PortName = "COM3:";
                    comPort.DataReceived += new SerialDataReceivedEventHandler(comPort_DataReceived);
                    comPort.Open();
                    // Mono no lanza DataReceived: este hilo le pasa lo que llega al puerto.
                    new Thread(LeerPuertoCOM) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        #endregion
    }// De la clase

}// Del namespace
