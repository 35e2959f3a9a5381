/*
 * Starts the charger core once and then polls a reboot flag forever, showing a countdown on the
 * second form before starting the core again. The same form code also does several other jobs. It
 * steps a demo charge through stages chosen by the selected tab, and it refreshes labels and
 * images on a 250 ms tick. It handles an on-screen keyboard for the focused field, sets up and
 * dials a GSM modem, pings a server, and fills the language buttons. The serial port built by
 * CreateModemPort is shared by the PIN checks and the dial and hang-up handlers, and each of them
 * closes it before using the modem. The RAS entry set by AskforRASconnections must exist before
 * the PIN and connect handlers run.
 */
namespace WCE_CHAdeMO
{
    using System;
    using System.Windows.Forms;
    using PPCC.ColorButton;
    using System.IO.Ports;
    using System.Threading;
    using OpenNETCF.Net;
    using OpenNETCF.Net.NetworkInformation;
    using System.Drawing;
    using Microsoft.Win32;
    using System.Resources;
    using System.Xml.Serialization;



    public partial class Form1 : Form
    {
        //Aqui es donde se inicia el cargador
        public  void Iniciar_Cargador()
        {
            
           // INICIO runs once before the loop, and this method never returns, so it has to run on
           // its own thread or it would block whoever calls it.
           ProgramMINOVAN.INICIO();

            // The flag is polled only every 10 seconds, so a reboot request can wait up to 10 s
            // before the countdown begins.
            while(true )
            {
                if (ProgramMINOVAN.Rebooting)
                {
                    // The stream and TCP client are closed before the countdown, and any failure
                    // is ignored so the countdown still runs if they are already closed or were
                    // never opened.
                    try
                    {
                        ProgramMINOVAN.clientStream.Close();
                        ProgramMINOVAN.c.ClienteTCP.Close();
                    }
                    catch 
                    { 
                    }
                    // There are twelve one-second sleeps from "REBOOTING" to "REBOOT IN 0 SECOND",
                    // so the countdown takes about 12 s, and the panel is hidden again only after
                    // INICIO has returned.
                    f2.PanelLabelInfo16("Visible");
                    Thread.Sleep(1000);
                    f2.LabelLabelInfo102("REBOOTING");
                    Thread.Sleep(1000);
                    f2.LabelLabelInfo102("REBOOT IN 10 SECOND");
                    Thread.Sleep(1000);
                    f2.LabelLabelInfo102("REBOOT IN 9 SECOND");
                    Thread.Sleep(1000);
                    f2.LabelLabelInfo102("REBOOT IN 8 SECOND");
                    Thread.Sleep(1000);
                    f2.LabelLabelInfo102("REBOOT IN 7 SECOND");
                    Thread.Sleep(1000);
                    f2.LabelLabelInfo102("REBOOT IN 6 SECOND");
                    Thread.Sleep(1000);
                    f2.LabelLabelInfo102("REBOOT IN 5 SECOND");
                    Thread.Sleep(1000);
                    f2.LabelLabelInfo102("REBOOT IN 4 SECOND");
                    Thread.Sleep(1000);
                    f2.LabelLabelInfo102("REBOOT IN 3 SECOND");
                    Thread.Sleep(1000);
                    f2.LabelLabelInfo102("REBOOT IN 2 SECOND");
                    Thread.Sleep(1000);
                    f2.LabelLabelInfo102("REBOOT IN 1 SECOND");
                    Thread.Sleep(1000);
                    f2.LabelLabelInfo102("REBOOT IN 0 SECOND");
                    // The flag is cleared before INICIO runs again, so a new request raised during
                    // or after the restart is caught on a later poll instead of being lost.
                    ProgramMINOVAN.Rebooting = false;
                    ProgramMINOVAN.INICIO();
                    f2.LabelLabelInfo102("REBOOTED");
                    Thread.Sleep(1000);
                    f2.LabelLabelInfo102("");
                    f2.PanelLabelInfo16("INVisible");
                }
                Thread.Sleep(10000);
            }
            
        }


        /// <summary>
        /// Picks the demo charge stage from the tab that is selected now, and tabs not listed leave
        /// the stage unchanged. Every display update goes through BeginInvoke, which posts the
        /// change to the thread that owns the control.
        /// </summary>
        private void Datos_Feria(System.Object sender, System.EventArgs e)
        {

            // Tab 0 starts over: the state of charge goes back to its starting value, charging
            // time goes to zero and the stage goes to 1.
            if (this.tabC_CH.SelectedIndex == 0)
            {
                SoC_Alcanzado_decimal = SoC_Alcanzado_decimal_inicial;
                DatosRecarga.SoCinidato= (int)SoC_Alcanzado_decimal_inicial;
                pProgress.BeginInvoke(new EventHandler(Representa_Soc_Feria));
                TimeCharging = 0;
                VisoFeria = 100;
                EtapaCH = 1;
                l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));

                if (Error_LANG_INI_file == false)
                {
                    // The Tag of l_VerifAisla holds the row index into MultitxtArray, and column 0
                    // of that row is the text shown. The fixed Spanish text is used when the
                    // language file failed to load.
                    TextISObegin = MultitxtArray.GetValue(Convert.ToInt32(l_VerifAisla.Tag), 0).ToString();
                }
                else
                {
                    TextISObegin = "VERIFICANDO AISLAMIENTO";
                }
                l_VerifAisla.BeginInvoke(new EventHandler(WorkerISObegin));
            }
            else if (this.tabC_CH.SelectedIndex == 4 && EtapaCH == 1)
            {
                EtapaCH = 2;
                l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
            }
            else if (this.tabC_CH.SelectedIndex == 4 && EtapaCH == 2)
            {
                EtapaCH = 12;
                l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
            }
            else if (this.tabC_CH.SelectedIndex == 5)
            {
                // For example, a state of charge of 85 gives stage 19, while 100 or more gives
                // stage 20.
                if (SoC_Alcanzado_decimal < 100)
                    EtapaCH = 19;
                else
                    EtapaCH = 20;
                l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
            }
            else if (this.tabC_CH.SelectedIndex == 7)
            {
                EtapaCH = 31;
                l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
            }
        }


        /// <summary>
        /// Each call is one 250 ms tick, so the two RFID counters, which drop by one per call,
        /// count down in quarter-second units.
        /// </summary>
        private void timer_System_250ms_feria()             // Base de tiempos del sistema
        {
            ticstime++;
            GlobalsRFID.TimeOutRFID--;
            GlobalsRFID.iTimeout--;
            // ticstime only grows here, so this equality holds on one tick only, the eighth if the
            // count starts at zero. On that tick both open handlers run with a 500 ms pause
            // between them, which holds up the tick.
            if (ticstime == 8)
            {
                OpenButton1_Click(null, null);
                System.Threading.Thread.Sleep(500);
                OpenButton2_Click(null, null);
            }

            // Both CAN LEDs go back to gray on every tick. Update repaints them at once instead of
            // waiting for the message queue.
            P_LedCAN_CCS.BackColor = P_LedCAN_EV.BackColor = Color.Gray;
            P_LedCAN_CCS.Update();
            P_LedCAN_EV.Update();

            // Because ticstime keeps growing, the modulo checks fire on every third and every
            // eighth tick, and on tick 24 both groups run.
            if ((ticstime % 3) == 0)                                    // Cada 750 ms
            {
                RefreshLabelsAnomalia();
            }

            if ((ticstime % 8) == 0)                                    // Cada 2 segundos
            {
                RefreshTextosCada2seg();

                RefreshImagenesInstruccON();
                RefreshImagenesInstruccOFF();
            }
            VisibilidadEtiquetas();
        }


        /// <summary>
        /// Power is shown in thousands of the raw PoCCS units with one decimal. Energy is power
        /// times TimeCharging, divided by 1000 and then by 188: for example, PoCCS 50000 and
        /// TimeCharging 376 give 18,800,000 / 1000 / 188 = 100.0.
        /// </summary>
        private void WorkerPoVoIorefresh_Feria(System.Object sender, System.EventArgs e)
        {
            Vmedida.Text = CCS_CANmsg.H001_fromCCS.Vo.ToString();
            Imedida.Text = CCS_CANmsg.H001_fromCCS.Io.ToString();
            l_CapacidadACargar.Text = CapacidadACargar.ToString();
            Pmedida.Text = ((CCS_CANmsg.H006_fromCCS.PoCCS) / 1000.0).ToString("#0.0");
            long cantidadEnergia = CCS_CANmsg.H006_fromCCS.PoCCS * TimeCharging;
            Emedida.Text = (cantidadEnergia / 1000.0 / 188).ToString("#####0.0");
            // The stored energy text is updated only when the product is nonzero, so a zero power
            // or time reading leaves the last saved value in place.
            if (cantidadEnergia != 0)
            {
                DatosRecarga.EnerCHdato = Emedida.Text;
            }
        }

        private void TimeRemainingUpdate_Feria(System.Object sender, System.EventArgs e)
        {
            // The custom formats pad minutes and seconds to two digits: Rhor 1, Rmin 5 and Rseg 7
            // give "1 h: 05 m: 07".
            l_RemainingTime.Text = (Rhor.ToString("0 h") + ":" + Rmin.ToString(" 00 m") + ":" + Rseg.ToString(" 00")); // Cambia el tiempo restante.
        }



        /// <summary>
        /// Index 0 of bmpChecked marks the chosen option and index 1 the other one. The GSM panel
        /// is only sent behind the Ethernet panel, not hidden.
        /// </summary>
        private void cB_ETH_ON_Click(Object sender, EventArgs e)
        {
            cB_GSM_ON.Icon = this.bmpChecked[1];
            cB_ETH_ON.Icon = this.bmpChecked[0];

            panel_ETH.Visible = true;
            panel_GSM.SendToBack();
            panel_ETH.BringToFront();
        }

        /// <summary>
        /// Searches the form's controls depth first, down to eight levels of nesting, for a control
        /// that has focus. Each break leaves only its own loop, so the outer loops keep scanning.
        /// If nothing has focus, CtrlFocusedAux keeps whatever it held before.
        /// </summary>
        private void DetectarFocused()
        { 
        //tomamos el control que esta focuseado
            foreach (Control CTF in this.Controls )
            {
                if (CTF.Focused == true)
                {
                    CtrlFocusedAux = CTF;
                    break;
                }
                foreach (Control CTF2 in CTF.Controls )
                {
                    if (CTF2.Focused == true)
                    {
                        CtrlFocusedAux = CTF2;
                        break;
                    }
                    foreach (Control CTF3 in CTF2.Controls)
                    {
                        if (CTF3.Focused == true)
                        {
                            CtrlFocusedAux = CTF3;
                            break;
                        }
                        foreach (Control CTF4 in CTF3.Controls)
                        {
                            if (CTF4.Focused == true)
                            {
                                CtrlFocusedAux = CTF4;
                                break;
                            }
                            foreach (Control CTF5 in CTF4.Controls)
                            {
                                if (CTF5.Focused == true)
                                {
                                    CtrlFocusedAux = CTF5;
                                    break;
                                }
                                foreach (Control CTF6 in CTF5.Controls)
                                {
                                    if (CTF6.Focused == true)
                                    {
                                        CtrlFocusedAux = CTF6;
                                        break;
                                    }
                                    foreach (Control CTF7 in CTF6.Controls)
                                    {
                                        if (CTF7.Focused == true)
                                        {
                                            CtrlFocusedAux = CTF7;
                                            break;
                                        }
                                        foreach (Control CTF8 in CTF7.Controls)
                                        {
                                            if (CTF8.Focused == true)
                                            {
                                                CtrlFocusedAux = CTF8;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }              
                }
            }
           // For a TextBox, the current mask character is saved first so ShowGHqwertyKeyb can put
           // it back. A '*' mask is then cleared so the text shows in clear while it is typed.
           if (CtrlFocusedAux is TextBox)
            {
                CtrlFocusedAuxPasswordChar = (CtrlFocusedAux as TextBox).PasswordChar;
                if ((CtrlFocusedAux as TextBox).PasswordChar == '*')
                {
                    (CtrlFocusedAux as TextBox).PasswordChar = '\0';
                }
            }
        
        
        }
        /// <summary>
        /// Marks the focused field in red and saves its old color. Focus then moves to the tab
        /// control before the keyboard opens with the panel raised.
        /// </summary>
        private void ShowQWERTWithOffset(Object sender, EventArgs e)
        {
            DetectarFocused();
            CtrlFocusedAuxBackColor = CtrlFocusedAux.BackColor;
            CtrlFocusedAux.BackColor = Color.Red;
            tabC_CH.Focus();
            ShowGHqwertyKeyb(true);
        }

        /// <summary>
        /// Does the same as ShowQWERTWithOffset but opens the keyboard without raising the panel.
        /// </summary>
        private void ShowQWERTWithNOOffset(Object sender, EventArgs e)
        {
            DetectarFocused();
            CtrlFocusedAuxBackColor = CtrlFocusedAux.BackColor;
            CtrlFocusedAux.BackColor = Color.Red;
            tabC_CH.Focus();
            ShowGHqwertyKeyb(false);
        }

        /// <summary>
        /// Opens the keyboard as a modal dialog, so the rest of this method waits until the dialog
        /// closes. Afterwards it puts back the field's color and mask character that were saved
        /// before.
        /// </summary>
        private void ShowGHqwertyKeyb(Boolean desplazar)
        {
            KeyQwertyForm keyQwerForm = new KeyQwertyForm();
            DialogResult dialogResult = DialogResult.Cancel;
            //Por si hay que elevar el panel para ver el teclado en pantalla
            if (desplazar)
            {
                // The panel is raised to keyboard height minus 10 pixels: a 200-pixel keyboard
                // gives Top = -190.
                tabC_CH.Top = (-keyQwerForm.Bounds.Height) + 10;
            }

            dialogResult = keyQwerForm.ShowDialog();
            keyQwerForm.Close();
            keyQwerForm.Dispose();


            // OK and Cancel both return the panel to its resting position. Any other dialog result
            // leaves it raised until the field loses focus.
            if (dialogResult == DialogResult.OK)
            {
                tabC_CH.BringToFront();
                DesplazarPanelXpixels(null, null, 0);
            }
            if (dialogResult == DialogResult.Cancel)
            {
                tabC_CH.BringToFront();
                DesplazarPanelXpixels(null, null, 0);
            }
            //----------------------devolvemos estado anterior ------------------------------------------//
            CtrlFocusedAux.BackColor = CtrlFocusedAuxBackColor;
            (CtrlFocusedAux as TextBox).PasswordChar = CtrlFocusedAuxPasswordChar;
            // The touch that opened the keyboard leaves the field holding the mouse capture once
            // its press has been handled; it is released then, or every later touch goes to the field.
            Control campo = CtrlFocusedAux;
            campo.BeginInvoke((MethodInvoker)delegate { campo.Capture = false; });
            
 
        
        }

        /// <summary>
        /// The resting Top is -46, and a positive x moves the panel up by that many more pixels: x
        /// = 20 gives -66.
        /// </summary>
        private void DesplazarPanelXpixels(Object sender, EventArgs e,int x)
        {
            tabC_CH.Top = -46 - x;
        }
        /// <summary>
        /// Losing focus always puts the panel back at rest, undoing any raise left by the keyboard.
        /// </summary>
        private void TexBox_LostFocus(Object sender, EventArgs e)
        {
            DesplazarPanelXpixels(sender, e,0);
        }

        /// <summary>
        /// Only configures the modem port and does not open it; the PIN handlers open it when
        /// needed. The 500 ms timeouts make a Read or Write that stalls throw instead of blocking.
        /// </summary>
        private void CreateModemPort()
        {
            SerialPortCE = new SerialPort();

            SerialPortCE.PortName = "COM2:";
            SerialPortCE.BaudRate = 115200;
            SerialPortCE.Handshake = Handshake.None;
            SerialPortCE.DataBits = 8;
            SerialPortCE.Parity = Parity.None;
            SerialPortCE.StopBits = StopBits.One;
            SerialPortCE.ReadTimeout = 500;
            SerialPortCE.WriteTimeout = 500;
        }

        /// <summary>
        /// Mirrors cB_ETH_ON_Click for the GSM panel and also refreshes the list of modem devices.
        /// </summary>
        private void cB_GSM_ON_Click(Object sender, EventArgs e)
        {
            cB_ETH_ON.Icon = this.bmpChecked[1];
            cB_GSM_ON.Icon = this.bmpChecked[0];

            panel_GSM.Visible = true;
            panel_ETH.SendToBack();
            panel_GSM.BringToFront();

            LoadRASDevices();
        }

        /// <summary>
        /// The devices array and the combo list share the same indexes, which cB_CreateRAS_Click
        /// depends on. The last device is preselected, and with no devices nothing is selected.
        /// </summary>
        private void LoadRASDevices()
        {
            devices = Ras.Devices;
            cBox_Devices.Items.Clear();
            for (int i = 0; i < devices.Length; i++)
            {
                cBox_Devices.Items.Add(devices[i].DeviceName);
            }
            if (cBox_Devices.Items.Count > 0) cBox_Devices.SelectedIndex = cBox_Devices.Items.Count - 1; // La ultima
        }

        private void LoadRASEntries(ComboBox cBox_Conex)
        {
            // The first entry is preselected when the list is not empty.
            rasEntries = Ras.Entries;
            cBox_Conex.Items.Clear();
            for (int i = 0; i < rasEntries.Count; i++)
            {
                cBox_Conex.Items.Add(rasEntries[i].Name);
            }
            if (cBox_Conex.Items.Count > 0) cBox_Conex.SelectedIndex = 0;

        }

        private void cB_CreateRAS_Click(Object sender, EventArgs e)
        {
            RasEntry entry = new RasEntry();
            // The entry name is fixed, so every create uses the same name.
            entry.Name = "GPRS_3G";                               // Nombre del la conexion.
            entry.PhoneNumber = tB_gsmnum.Text;                      //Por si algun proveedor pidiera el número (no suele ser necesario)
            // The selected index is checked against the devices array before it is used, so a
            // missing list or a missing selection creates nothing.
            if (devices == null || cBox_Devices.SelectedIndex < 0 || cBox_Devices.SelectedIndex >= devices.Length)
                return;
            entry.DeviceName = devices[cBox_Devices.SelectedIndex].DeviceName;     // Elijo el modem seleccionado con el combobox
            entry.DeviceType = devices[cBox_Devices.SelectedIndex].DeviceType;

            RasDialParams dialParams = new RasDialParams();         // Configuración que pueden cambiar alguna vez
            dialParams.UserName = tB_gsmuser.Text;
            dialParams.Password = tB_gsmpasswd.Text;

            // The options value is passed to the entry as it stands.
            entry.Options = 0x00400208;

            Ras.CreateEntry(entry, dialParams);

            // The APN is built into an AT command and written to the registry under the value name
            // "3". For example, the APN "internet" gives AT+CGDCONT=1,"IP","internet"<cr>, where
            // <cr> is literal text.
            RegOper.WriteRegKey("3", "AT+CGDCONT=1,\"IP\",\"" + tB_gsmapn.Text + "\"" + "<cr>");
        }

        /// <summary>
        /// Frees the modem port, with a 500 ms pause, before dialing. It uses the entry field set
        /// by AskforRASconnections.
        /// </summary>
        private void cB_ConnectRAS_Click(Object sender, EventArgs e)
        {
            if (SerialPortCE.IsOpen == true)
            {
                SerialPortCE.Close();
                System.Threading.Thread.Sleep(500);
            }

            entry.Dial(true);
        }

        /// <summary>
        /// Takes the first stored RAS entry, so at least one must exist. The status handler is
        /// attached to it, which lets dialing progress appear in l_RASstatus.
        /// </summary>
        private void AskforRASconnections()
        {
            l_RASstatus.Text = "";

            rasEntries = Ras.Entries;
            entry = rasEntries[0];
            entry.RasStatus += new RasNotificationHandler(Entry_RasStatus);

        }

        /// <summary>
        /// Shows the connection state and error code, and any exception from updating the label is
        /// ignored.
        /// </summary>
        void Entry_RasStatus(int hConn, RasConnState State, RasError ErrorCode)
        {
            try
            {
                l_RASstatus.Text = State.ToString()  + " " + ErrorCode.ToString();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Works only while the dial-up connection is down, because the modem port is shared with
        /// it.
        /// </summary>
        private void cb_EnterPIN_Click(Object sender, EventArgs e)
        {

            int iBytes ;
            String StringRX = "";
            if (entry.Status.State != RasConnState.Disconnected)
                return;
            tB_modemresponse.Text = "";
            if (SerialPortCE.IsOpen == true)
            {
                SerialPortCE.Close();
                System.Threading.Thread.Sleep(500);
            }

            SerialPortCE.Open();
            // Sends "+++" and waits one second before the AT query, as its comment says. The reply
            // is then read after a 300 ms wait.
            SerialPortCE.Write("+++");                                 // Por si acaso estuviera en ApT_UpP
            System.Threading.Thread.Sleep(1000);
            SerialPortCE.Write("AT+CPIN?\r\n");
            System.Threading.Thread.Sleep(300);


            // If nothing has arrived, the method returns silently. Otherwise it reads whatever
            // bytes are waiting, one byte per character. StringRX builds up across passes, and
            // because the text box is cleared each pass, it ends up holding the whole reply once.
            do
            {
                if (SerialPortCE.BytesToRead == 0)
                    return;
                tB_modemresponse.Text = "";
                iBytes = SerialPortCE.BytesToRead;
                byte[] AtReply = new byte[iBytes];
                SerialPortCE.Read(AtReply, 0, iBytes);

                if (AtReply != null)
                {
                    for (int j = 0; j < AtReply.Length; j++)
                    {
                        StringRX = StringRX + Convert.ToChar(AtReply[j]);   // Nos quedamos solo con la respuesta
                    }
                    tB_modemresponse.Text = tB_modemresponse.Text + StringRX;
                }


            } while (SerialPortCE.BytesToRead > 0);

            // A reply containing READY means no PIN is needed, so nothing is sent.
            if (tB_modemresponse.Text.IndexOf("READY") != -1)
            {
                return;
            }

            String msgPIN="";
            // The PIN is sent in quotes, then the status handler runs to query and show the new
            // state.
            msgPIN = "AT+CPIN=" + '"' + tB_gsmPIN.Text + '"' + "\r\n";
            SerialPortCE.Write(msgPIN);
            System.Threading.Thread.Sleep(300);
            cB_gsmPINstatus_Click(sender, e);
        }

        /// <summary>
        /// Hangs up the first stored RAS entry and then releases the modem port.
        /// </summary>
        private void cB_DisconnectRAS_Click(Object sender, EventArgs e)
        {
            RasEntry entry = rasEntries[0];
            entry.Hangup();
            if (SerialPortCE.IsOpen == true)
            {
                SerialPortCE.Close();
                System.Threading.Thread.Sleep(500);
            }

        }





        /// <summary>
        /// Moves the button 2 pixels up and left, then back after 100 ms, as visual press feedback.
        /// It then runs the same PIN query as cb_EnterPIN_Click.
        /// </summary>
        private void cB_gsmPINstatus_Click(Object sender, EventArgs e)
        {
            cB_gsmPINstatus.Location = new System.Drawing.Point(cB_gsmPINstatus.Location.X - 2, cB_gsmPINstatus.Location.Y - 2);
            Thread.Sleep(100);
            cB_gsmPINstatus.Location = new System.Drawing.Point(cB_gsmPINstatus.Location.X + 2, cB_gsmPINstatus.Location.Y + 2);
            int iBytes;
            String StringRX = "";
            if (entry.Status.State != RasConnState.Disconnected)
                return;
            l_gsmPINstatus.Text = "";
            if (SerialPortCE.IsOpen == true)
            {
                SerialPortCE.Close();
                System.Threading.Thread.Sleep(500);
            }

            SerialPortCE.Open();
            SerialPortCE.Write("+++");                         // Por si acaso estuviera en ApT_UpP
            System.Threading.Thread.Sleep(1000);
            SerialPortCE.Write("AT+CPIN?\r\n");
            System.Threading.Thread.Sleep(300);

            do
            {
                // No reply after the wait is reported as a missing modem.
                if (SerialPortCE.BytesToRead == 0)
                {
                    l_gsmPINstatus.Text = "MODEM INSTALLED?";
                    return;
                }
                iBytes = SerialPortCE.BytesToRead;
                byte[] AtReply = new byte[iBytes];
                SerialPortCE.Read(AtReply, 0, iBytes);

                if (AtReply != null)
                {
                    for (int j = 0; j < AtReply.Length; j++)
                    {
                        StringRX = StringRX + Convert.ToChar(AtReply[j]);   // Nos quedamos solo con la respuesta
                    }
                }
            } while (SerialPortCE.BytesToRead > 0);

            // The reply is checked for READY, then SIM PIN, then ERROR. The PIN entry controls are
            // enabled only for SIM PIN, and any other reply leaves the label empty and the
            // controls as they were.
            if (StringRX.IndexOf("READY") != -1)
            {
                l_gsmPINstatus.Text = "PIN MODEM OK";
                l_gsmPIN.Enabled=cb_gsmEnterPIN.Enabled=tB_gsmPIN.Enabled = false;
            }
            else if (StringRX.IndexOf("SIM PIN") != -1)
            {
                l_gsmPINstatus.Text = "WAITING FOR PIN MODEM";
                l_gsmPIN.Enabled = cb_gsmEnterPIN.Enabled = tB_gsmPIN.Enabled = true;
            }
            else if (StringRX.IndexOf("ERROR") != -1)
            {
                l_gsmPINstatus.Text = "NO SIM CARD DETECTED!";
                l_gsmPIN.Enabled = cb_gsmEnterPIN.Enabled = tB_gsmPIN.Enabled = false;
            }
        }

        /// <summary>
        /// Loops forever, so it needs its own thread. OCserverIP is read again on each pass, so a
        /// change made through cb_ApplyOCserverIP_Click takes effect on the next ping. A failure
        /// message box holds up the loop until it is closed, and then the 5 s wait follows.
        /// </summary>
        private void execPing()
        {
            while (true)
            {
                Ping pingSender = new Ping();
                try
                {
                    PingReply reply = pingSender.Send(OCserverIP);

                    if (reply.Status != IPStatus.Success)
                    {
                        MessageBox.Show("NO PING RESPONSE");
                    }
                    pingSender.Dispose();

                }
                catch (Exception io)
                {
                    MessageBox.Show("NO NETWORK CONNECTION" + io.ToString());
                }
                System.Threading.Thread.Sleep(5000);
            }

        }


        private void cb_ApplyOCserverIP_Click(Object sender, EventArgs e)
        {
            OCserverIP = nUD_OCserver1.Value.ToString() + "." + nUD_OCserver2.Value.ToString() + "." + nUD_OCserver3.Value.ToString() + "." + nUD_OCserver4.Value.ToString();
        }



        /// <summary>
        /// Makes the second form visible and brings it in front.
        /// </summary>
        private void b_MINOVAN_Click(Object sender, EventArgs e)
        {
            f2.Visible = true;
            f2.BringToFront();
        }
        /// <summary>
        /// Maps a language name to image 0 to 4 and tag "1000" to "1004", and any other text gets
        /// image 5 and tag "1005". For example, "DEUTSCH" gives image 3 and tag "1003". Text and
        /// icon go to both buttons, but the tag goes only to Lang_button1.
        /// </summary>
        void Modif_Boton1_Lang(String valor)
        {
            String sel = valor;
            switch (sel)
            {
                case "ESPAÑOL":
                    Lang_button1.Text = colorButton1.Text = sel;
                    Lang_button1.Icon = colorButton1.Icon = (Bitmap)imageList1.Images[0];
                    Lang_button1.Tag = "1000";
                    break;
                case "ENGLISH":
                    Lang_button1.Text = colorButton1.Text = sel;
                    Lang_button1.Icon = colorButton1.Icon = (Bitmap)imageList1.Images[1];
                    Lang_button1.Tag = "1001";
                    break;
                case "FRANÇAISE":
                    Lang_button1.Text = colorButton1.Text = sel;
                    Lang_button1.Icon = colorButton1.Icon = (Bitmap)imageList1.Images[2];
                    Lang_button1.Tag = "1002";
                    break;
                case "DEUTSCH":
                    Lang_button1.Text = colorButton1.Text = sel;
                    Lang_button1.Icon = colorButton1.Icon = (Bitmap)imageList1.Images[3];
                    Lang_button1.Tag = "1003";
                    break;
                case "ITALIANO":
                    Lang_button1.Text = colorButton1.Text = sel;
                    Lang_button1.Icon = colorButton1.Icon = (Bitmap)imageList1.Images[4];
                    Lang_button1.Tag = "1004";
                    break;
                default:
                    Lang_button1.Text = colorButton1.Text = sel;
                    Lang_button1.Icon = colorButton1.Icon = (Bitmap)imageList1.Images[5];
                    Lang_button1.Tag = "1005";
                    break;

            }
        }

        /// <summary>
        /// Works like Modif_Boton1_Lang but for Lang_button2 and colorButton2, and the tag goes
        /// only to Lang_button2.
        /// </summary>
        void Modif_Boton2_Lang(String valor)
        {
            String sel = valor;
            switch (sel)
            {
                case "ESPAÑOL":
                    Lang_button2.Text = colorButton2.Text = sel;
                    Lang_button2.Icon = colorButton2.Icon = (Bitmap)imageList1.Images[0];
                    Lang_button2.Tag = "1000";
                    break;
                case "ENGLISH":
                    Lang_button2.Text = colorButton2.Text = sel;
                    Lang_button2.Icon = colorButton2.Icon = (Bitmap)imageList1.Images[1];
                    Lang_button2.Tag = "1001";
                    break;
                case "FRANÇAISE":
                    Lang_button2.Text = colorButton2.Text = sel;
                    Lang_button2.Icon = colorButton2.Icon = (Bitmap)imageList1.Images[2];
                    Lang_button2.Tag = "1002";
                    break;
                case "DEUTSCH":
                    Lang_button2.Text = colorButton2.Text = sel;
                    Lang_button2.Icon = colorButton2.Icon = (Bitmap)imageList1.Images[3];
                    Lang_button2.Tag = "1003";
                    break;
                case "ITALIANO":
                    Lang_button2.Text = colorButton2.Text = sel;
                    Lang_button2.Icon = colorButton2.Icon = (Bitmap)imageList1.Images[4];
                    Lang_button2.Tag = "1004";
                    break;
                default:
                    Lang_button2.Text = colorButton2.Text = sel;
                    Lang_button2.Icon = colorButton2.Icon = (Bitmap)imageList1.Images[5];
                    Lang_button2.Tag = "1005";
                    break;

            }
        }
        /// <summary>
        /// Works like Modif_Boton1_Lang but for Lang_button3 and colorButton3, and the tag goes
        /// only to Lang_button3.
        /// </summary>
        void Modif_Boton3_Lang(String valor)
        {
            String sel = valor;
            switch (sel)
            {
                case "ESPAÑOL":
                    Lang_button3.Text = colorButton3.Text = sel;
                    Lang_button3.Icon = colorButton3.Icon = (Bitmap)imageList1.Images[0];
                    Lang_button3.Tag = "1000";
                    break;
                case "ENGLISH":
                    Lang_button3.Text = colorButton3.Text = sel;
                    Lang_button3.Icon = colorButton3.Icon = (Bitmap)imageList1.Images[1];
                    Lang_button3.Tag = "1001";
                    break;
                case "FRANÇAISE":
                    Lang_button3.Text = colorButton3.Text = sel;
                    Lang_button3.Icon = colorButton3.Icon = (Bitmap)imageList1.Images[2];
                    Lang_button3.Tag = "1002";
                    break;
                case "DEUTSCH":
                    Lang_button3.Text = colorButton3.Text = sel;
                    Lang_button3.Icon = colorButton3.Icon = (Bitmap)imageList1.Images[3];
                    Lang_button3.Tag = "1003";
                    break;
                case "ITALIANO":
                    Lang_button3.Text = colorButton3.Text = sel;
                    Lang_button3.Icon = colorButton3.Icon = (Bitmap)imageList1.Images[4];
                    Lang_button3.Tag = "1004";
                    break;
                default:
                    Lang_button3.Text = colorButton3.Text = sel;
                    Lang_button3.Icon = colorButton3.Icon = (Bitmap)imageList1.Images[5];
                    Lang_button3.Tag = "1005";
                    break;

            }
        }
        
    }
}
