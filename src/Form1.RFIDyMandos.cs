/*
 * Runs the card-reader loop for the charger screen, classifies why a charge must stop, and sets
 * command bits in the CAN messages sent to the CCS and CXD boards. Main_RFID blocks until the port
 * opens and the reader answers. It then loops, reaching the form's controls only through Invoke
 * and BeginInvoke on the Worker_* handlers, which pick label texts from MultitxtArray by the
 * control's Tag and a column index. CH_SUB_06_Monit_Interr returns the first matching stop code,
 * or 0. The CM_* helpers edit shared bit fields, and only a few of them transmit a frame.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using FS.NetDCU;
using static FS.NetDCU.CanPort;
using System.Net.Sockets;

namespace WCE_CHAdeMO
{
    public partial class Form1 : Form
    {
        #region RFID_READYONLY
        /// <summary>
        /// Never returns. When a card is accepted, Worker_RFIDpassed_* clears bRFIDLoopEnMarcha, so
        /// later passes just sleep 100 ms until that flag is set again.
        /// </summary>
        private void Main_RFID()
        {
            // Set to 7 only so the variable is initialised. It is reset to 0 before the loop and
            // then overwritten by every card operation.
            byte resultadoOp = 7;
            int saldoInicial = 0;
            int importeRetenido = 0;
            int iForm;
            
            String unicIDpass;
            //Parte aleatoria para scroll RFID principal
            Random iRand = new Random();

            // Retries every 100 ms with no limit. bCOM3opentError stays true for the whole time
            // the port fails to open.
            do
            {
                System.Threading.Thread.Sleep(100);
                bCOM3opentError = true;     //Open port error
            }
            while (GlobalsRFID.AbrirPuertoCOM() == false);
            bCOM3opentError = false;

            // This runs only after the port is open, and it likewise retries without limit.
            // bNoLectorRFID reports a missing reader to the rest of the form until detection
            // succeeds.
            do
            {
                System.Threading.Thread.Sleep(100);
                bNoLectorRFID = true;       //RFID detached error
            }
            while (GlobalsRFID.DetectarLector() == false);
            bNoLectorRFID = false;




            resultadoOp = 0;        // INICIALIZAR ESTA OPERACION ANTES DE ENTRAR EN QUALQUIER MAIN OPERACION RFID.

            while (true)
            {
                //Check reader
                if (bVerificaLector)
                {
                    // One-shot request: the flag is cleared before the check, so each time it is
                    // set, exactly one detection runs.
                    bVerificaLector = false;
                    if (!GlobalsRFID.DetectarLector()) bNoLectorRFID = true;
                    else bNoLectorRFID = false;
                }

                //Loop process
                if (bRFIDLoopEnMarcha)
                {
                    // Each pass first clears the previous verification and holder text through the
                    // same handler as the reset button, then shows the waiting text.
                    bResetRFIDdata.BeginInvoke(new EventHandler(bResetRFIDdata_Click));

                    l_RFIDmain.BeginInvoke(new EventHandler(Worker_RFIDwait));

                    //Wait, Select and Login
                    resultadoOp = GlobalsRFID.WaitCard();                   //resultadoOp = 0 AcErr: Card Found and Access Allowed
                    // Each step runs only if the one before returned 0. A nonzero result skips the
                    // rest, so resultadoOp holds the first failure code.
                    if (resultadoOp == 0) resultadoOp = GlobalsRFID.SelectCard();
                    if (resultadoOp == 0) resultadoOp = GlobalsRFID.LoginCard();

                    // Starts false for every pass, so any branch that does not set it true leaves
                    // the card rejected at the final check.
                    bool bPassed = false;
                    //Error authenticate RFID
                    if (resultadoOp == 1)
                    {
                        // Invoke rather than BeginInvoke, so SCRenRFID holds the currently
                        // selected tab before it is tested on the next line.
                        l_RFIDresult.Invoke(new EventHandler(Worker_DimeSCR));
                        // On tab 8 an authentication error is ignored silently; on any other tab
                        // the red error is shown for 4 s and then hidden.
                        if (SCRenRFID == 8)             //External device
                        {
                            bPassed = false;
                        }
                        else
                        {
                            l_RFIDresult.BeginInvoke(new EventHandler(Worker_RFIDerror1));
                            System.Threading.Thread.Sleep(4000);
                            l_RFIDresult.BeginInvoke(new EventHandler(Worker_RFIDhide));
                            bPassed = false;
                        }

                    }

                    if (resultadoOp == 0) // RFID Autheticated
                    {
                        //Read Data from card
                        resultadoOp = GlobalsRFID.LeerInfoTarjeta();
                        // 0 is a user card, 1 a maintenance card, 2 an unknown card, and any other
                        // value a read error.
                        switch (resultadoOp)
                        {
                            #region Authentication 

                            case 0:     //User Card ok
                                // Tabs 8 and 9 reject user cards without any message.
                                l_RFIDresult.Invoke(new EventHandler(Worker_DimeSCR));
                                if (SCRenRFID == 8 || SCRenRFID == 9)   //Monit/Mto, CXD
                                {
                                    bPassed = false;
                                }
                                else
                                {
                                    //Credito inicial antes de precarga, comparar si es necesario realizar precarga
                                    importeRetenido = int.Parse(GlobalsRFID.ImporteRetenido);
                                    // A nonzero retained amount sets bPassed here, but every later
                                    // branch of this case assigns bPassed again.
                                    if (importeRetenido != 0)
                                    {
                                        bPassed = true;
                                    }

                                    // A Cargar of 0 rejects the card before the balance is even
                                    // parsed.
                                    if (GlobalsRFID.Cargar == 0)
                                    {
                                        bPassed = false;
                                    }
                                    else
                                    {
                                        //Comparar credito para aplicar o no precarga
                                        saldoInicial = int.Parse(GlobalsRFID.Saldo);

                                        // Example: Cargar 500 with Saldo "300" is rejected; with
                                        // Saldo "800" it goes on and writes "500" as the retained
                                        // amount.
                                        if (GlobalsRFID.Cargar > saldoInicial)   //Not enough balance
                                        {
                                            bPassed = false;
                                        }
                                        else
                                        {
                                            {
                                                // The retained amount is stored as text on the
                                                // shared object, and EscribirTarjeta then writes it
                                                // to the card. A return of 0 marks success.
                                                GlobalsRFID.ImporteRetenido = GlobalsRFID.Cargar.ToString();

                                                if (GlobalsRFID.EscribirTarjeta() == 0) bPassed = true;
                                                else bPassed = false;

                                                // The success text is queued and left up for 4 s
                                                // before the server check starts.
                                                l_RFIDresult.BeginInvoke(new EventHandler(Worker_RFIDok_User));
                                                System.Threading.Thread.Sleep(4000);
                                                // El servidor central autentica la tarjeta leida antes de seguir.
                                                ProgramMINOVAN.estados.Set_RFID_UID_last_read(GlobalsRFID.UIDTarjeta);
                                                // Synchronous call: it blocks until the server
                                                // result is in ResultAutenticaRfidMINOVAN, including
                                                // that handler's own 3 s pause.
                                                l_RFIDresult.Invoke(new EventHandler(Worker_RFIDautenticate_MINOVAN));
                                                // Pasa con la sesion abierta (1) o sin servidor (0); sin sesion (2) o no autorizada (3) no.
                                                if (ResultAutenticaRfidMINOVAN <= 1) tabC_CH.Invoke(new EventHandler(Worker_RFIDpassed_User));
                                                else
                                                {
                                                    // Rejected by the server: the result text stays
                                                    // visible 4 s more, then it is hidden.
                                                    bPassed = false;
                                                    System.Threading.Thread.Sleep(4000);
                                                    l_RFIDresult.BeginInvoke(new EventHandler(Worker_RFIDhide));
                                                }
                                            }
                                        }
                                    }
                                }
                                break;

                            case 1:     //Maintenance card ok
                                l_RFIDresult.Invoke(new EventHandler(Worker_DimeSCR));
                                // Tab 9 rejects maintenance cards silently; tab 8 accepts them,
                                // unlike user cards.
                                if (SCRenRFID == 9)     //CXD
                                {
                                    bPassed = false;
                                }
                                else
                                {
                                    // The OK text and the tab-8 panel run asynchronously, while
                                    // this thread waits 4 s. The Invoke that follows then switches
                                    // to the maintenance tab on the UI thread.
                                    l_RFIDresult.BeginInvoke(new EventHandler(Worker_RFIDok_ING));
                                    System.Threading.Thread.Sleep(4000);
                                    // No bPassed = true is set here, so after this case the final
                                    // check still skips the UID capture.
                                    tabC_CH.Invoke(new EventHandler(Worker_RFIDpassed_ING));
                                }
                                break;

                            case 2:     //Unknown card
                                bPassed = false;
                                l_RFIDresult.BeginInvoke(new EventHandler(Worker_RFIDerror2));
                                System.Threading.Thread.Sleep(4000);
                                l_RFIDresult.BeginInvoke(new EventHandler(Worker_RFIDhide));
                                break;

                            default:    //Error
                                bPassed = false;
                                l_RFIDresult.BeginInvoke(new EventHandler(Worker_RFIDerror3));
                                System.Threading.Thread.Sleep(4000);
                                l_RFIDresult.BeginInvoke(new EventHandler(Worker_RFIDhide));
                                // Only the read-error case also clears bRFIDverified from this
                                // thread. The other error paths do it inside their
                                // Worker_RFIDerror handlers.
                                bRFIDverified = false;
                                break;
                            #endregion
                        }
                    }
                    else bPassed = false;

                    //Halt RFID
                    GlobalsRFID.Halt();
                    // Halt runs after every attempt, passed or not, so the next WaitCard starts
                    // from a released card.
                    System.Threading.Thread.Sleep(100);

                    //Error in RFID process
                    if ((resultadoOp != 0) || (!bPassed)) continue;

                    // Reached only when the whole chain returned 0 and bPassed is true.
                    unicIDpass = GlobalsRFID.UIDTarjeta;
                }
                else
                {
                    // Idle wait while the loop is paused by bRFIDLoopEnMarcha.
                    OpenNETCF.Threading.Thread2.Sleep(100);
                }

            }
        }
        #endregion

        #region RFID_fast

        private void Worker_RFIDwait(Object sender, EventArgs e)
        {
            l_RFIDmain.ForeColor = Color.Blue;
            // MultitxtArray rows are chosen by the label's Tag and columns by message. Column 0 of
            // the main label is the waiting text, 1 the user OK, 2 the error, 3 the read error and
            // 4 the maintenance OK.
            l_RFIDmain.Text = MultitxtArray[Convert.ToInt32(l_RFIDmain.Tag), 0].ToString();
            l_RFIDmain.Font = AutoSizeFont(l_RFIDmain, l_RFIDmain.Text);
        }

        private void Worker_RFIDok_User(Object sender, EventArgs e)
        {
            // Shows the holder data read by LeerInfoTarjeta, switches the reader LED to green, and
            // restamps timeoutSCR with ticstime2.
            l_TitularTjta.Text = GlobalsRFID.DatosTitular;
            GlobalsRFID.LedVerde();
            l_RFIDmain.Text = MultitxtArray[Convert.ToInt32(l_RFIDmain.Tag), 1].ToString();
            l_RFIDresult.Text = MultitxtArray[Convert.ToInt32(l_RFIDresult.Tag), 0].ToString();

            l_RFIDresult.ForeColor = Color.Lime;
            l_RFIDresult.Visible = true;
            timeoutSCR = ticstime2;
        }

        private void Worker_RFIDok_ING(Object sender, EventArgs e)
        {
            #region Fix clear
            // Only on tab 8: hides the technical-assist panel and shows the maintenance-access
            // panel for 3 s. The Update calls repaint first, because the Sleep blocks the UI
            // thread and no painting happens during it.
            if (tabC_CH.SelectedIndex == 8)
            {
                if (p_Asist_Tecnica2.Visible)
                {
                    p_Asist_Tecnica2.Visible = false;
                    colB_panelFondo8.Update();
                }
                // Positioned in code before it is shown, then hidden again after the pause.
                p_Acces_Mto_OK.Location = new Point(31, 220);
                p_Acces_Mto_OK.Visible = true;
                l_TopStopped.Text = "";
                RefreshLabelsAnomalia();
                tP_Anomalia.Update();
                System.Threading.Thread.Sleep(3000);
                p_Acces_Mto_OK.Visible = false;
            }
            #endregion
            l_TitularTjta.Text = GlobalsRFID.DatosTitular;
            GlobalsRFID.LedVerde();
            l_RFIDmain.Text = MultitxtArray[Convert.ToInt32(l_RFIDmain.Tag), 4].ToString();
            l_RFIDresult.Text = MultitxtArray[Convert.ToInt32(l_RFIDresult.Tag), 0].ToString();
            l_RFIDresult.ForeColor = Color.LimeGreen;
            l_RFIDresult.Visible = true;
            timeoutSCR = ticstime2;
        }

        /// <summary>
        /// Runs on the UI thread through Invoke from Main_RFID, so the server call and the 3 s
        /// pause hold both the UI and the reader loop.
        /// </summary>
        private void Worker_RFIDautenticate_MINOVAN(Object sender, EventArgs e)
        {
            timeoutSCR = ticstime2;
            ResultAutenticaRfidMINOVAN = ProgramMINOVAN.authentica_rfid();

            // Results 0 to 3 select result-label columns 4, 0, 5 and 6. Any other value leaves the
            // text as it was, and Main_RFID rejects it because it is above 1.
            if (ResultAutenticaRfidMINOVAN == 0)
            {
                l_RFIDresult.Text = MultitxtArray[Convert.ToInt32(l_RFIDresult.Tag), 4].ToString();
            }
            else if (ResultAutenticaRfidMINOVAN == 1)
            {
                l_RFIDresult.Text = MultitxtArray[Convert.ToInt32(l_RFIDresult.Tag), 0].ToString();
            }
            else if (ResultAutenticaRfidMINOVAN == 2)
            {
                l_RFIDresult.Text = MultitxtArray[Convert.ToInt32(l_RFIDresult.Tag), 5].ToString();
            }
            else if (ResultAutenticaRfidMINOVAN == 3)
            {
                l_RFIDresult.Text = MultitxtArray[Convert.ToInt32(l_RFIDresult.Tag), 6].ToString();
            }

            // Forces a repaint so the text is visible during the Sleep that follows.
            p_RFIDident.Refresh();
            System.Threading.Thread.Sleep(3000);
        }

        /// <summary>
        /// Accepting a user card stops the reader loop and marks the card verified. The start
        /// conditions are accepted automatically unless the stop-conditions screen is enabled.
        /// </summary>
        private void Worker_RFIDpassed_User(Object sender, EventArgs e)
        {
            bRFIDverified = true;
            bRFIDLoopEnMarcha = false;
            timeoutSCR = ticstime2;

            if (!bShowParoCondit)
            {
                bAceptedIniConditions = true;
            }
        }

        /// <summary>
        /// Like the user case, but it also jumps to tab 9. LastesScr keeps the previous tab, and is
        /// not overwritten when tab 9 was already selected.
        /// </summary>
        private void Worker_RFIDpassed_ING(Object sender, EventArgs e)
        {
            bRFIDverified = true;
            bRFIDLoopEnMarcha = false;
            timeoutSCR = ticstime2;
            if (!bShowParoCondit)
            {
                bAceptedIniConditions = true;
            }
            if (tabC_CH.SelectedIndex != 9)
            {
                LastesScr = tabC_CH.SelectedIndex;
            }
            tabC_CH.SelectedIndex = 9; //ÑAPA PARA QUE NO FALLEN DOBLE VENTANA
        }

        /// <summary>
        /// Main_RFID calls this through Invoke because SelectedIndex has to be read on the UI
        /// thread.
        /// </summary>
        private void Worker_DimeSCR(Object sender, EventArgs e)
        {
            SCRenRFID = tabC_CH.SelectedIndex;
        }

        /// <summary>
        /// The three error handlers differ only in the message columns: error1 uses 2 and 1, error2
        /// uses 2 and 2, and error3 uses 3 and 3. Each one turns the LED red and clears
        /// verification.
        /// </summary>
        private void Worker_RFIDerror1(Object sender, EventArgs e)
        {
            GlobalsRFID.LedRojo();
            l_RFIDmain.Text = MultitxtArray[Convert.ToInt32(l_RFIDmain.Tag), 2].ToString();
            l_RFIDresult.Text = MultitxtArray[Convert.ToInt32(l_RFIDresult.Tag), 1].ToString();
            l_RFIDresult.ForeColor = Color.Red;
            l_RFIDresult.Visible = true;
            bRFIDverified = false;
        }

        private void Worker_RFIDerror2(Object sender, EventArgs e)
        {
            GlobalsRFID.LedRojo();
            l_RFIDmain.Text = MultitxtArray[Convert.ToInt32(l_RFIDmain.Tag), 2].ToString();
            l_RFIDresult.Text = MultitxtArray[Convert.ToInt32(l_RFIDresult.Tag), 2].ToString();
            l_RFIDresult.ForeColor = Color.Red;
            l_RFIDresult.Visible = true;
            bRFIDverified = false;
        }

        private void Worker_RFIDerror3(Object sender, EventArgs e)
        {
            GlobalsRFID.LedRojo();
            l_RFIDmain.Text = MultitxtArray[Convert.ToInt32(l_RFIDmain.Tag), 3].ToString();
            l_RFIDresult.Text = MultitxtArray[Convert.ToInt32(l_RFIDresult.Tag), 3].ToString();
            l_RFIDresult.ForeColor = Color.Red;
            l_RFIDresult.Visible = true;
            bRFIDverified = false;
        }

        /// <summary>
        /// Changes only colour and visibility, so the result label keeps whatever text it already
        /// had.
        /// </summary>
        private void Worker_RFIDerror4(Object sender, EventArgs e)
        {
            GlobalsRFID.LedRojo();
            l_RFIDresult.ForeColor = Color.Red;
            l_RFIDresult.Visible = true;
            bRFIDverified = false;
        }

        private void Worker_RFIDhide(Object sender, EventArgs e)
        {
            l_RFIDresult.Visible = false;
        }
        #endregion


        #region Events
        /// <summary>
        /// Main_RFID also calls this at the start of every read pass, not just from the button.
        /// </summary>
        private void bResetRFIDdata_Click(object sender, EventArgs e)
        {
            bRFIDverified = false;
            l_TitularTjta.Text = MultitxtArray[Convert.ToInt32(l_TitularTjta.Tag), 0].ToString();
            l_RFIDresult.Visible = false;
        }

        /// <summary>
        /// Manual bypass: marks the card verified without reading one, and applies the same
        /// automatic acceptance rule as a passed card.
        /// </summary>
        private void bPassedrfid_Click(object sender, EventArgs e)
        {
            bRFIDverified = true;
            l_TitularTjta.Text = "";
            l_RFIDresult.Visible = false;
            timeoutSCR = ticstime2;

            if (!bShowParoCondit)
            {
                bAceptedIniConditions = true;
            }
        }

        /// <summary>
        /// Mirrors the checkbox into bShowParoCondit. While that is false, the passed-card handlers
        /// set bAceptedIniConditions themselves.
        /// </summary>
        private void cB_ShowParoCondic_CheckStateChanged(object sender, EventArgs e)
        {
            if (cB_ShowParoCondic.Checked) bShowParoCondit = true;
            else bShowParoCondit = false;
        }

        private void cb_AceptIni_Click(object sender, EventArgs e)
        {
            bAceptedIniConditions = true;
            timeoutSCR = ticstime2;
        }

        /// <summary>
        /// Turning the bar on also stamps timeoutBarraIngen with the current ticstime2.
        /// </summary>
        private void cB_ShowBarraIngen_CheckStateChanged(object sender, EventArgs e)
        {
            if (cB_ShowBarraIngen.Checked)
            {
                bShowBarraIngen = true;
                timeoutBarraIngen = ticstime2;
            }
            else bShowBarraIngen = false;
        }

       #endregion

        #region GeneralConfig
        /// <summary>
        /// Colour and visibility only. p_miniSMSenabled takes focus when SMS is enabled.
        /// </summary>
        private void cB_SMSenabled_CheckStateChanged(object sender, EventArgs e)
        {
            if (cB_SMSenabled.Checked)
            {
                cB_SMSenabled.BackColor = p_miniSMSenabled.BackColor = Color.LimeGreen;
                tb_NumSMS_User.Visible = true;
                p_miniSMSenabled.Focus();
            }
            else
            {
                cB_SMSenabled.BackColor = p_miniSMSenabled.BackColor = Color.Gray;
                tb_NumSMS_User.Visible = false;
            }
        }

        /// <summary>
        /// Sets the config field and the form flag to the same value, then saves the configuration
        /// on every change of state.
        /// </summary>
        private void cB_NoRFIDscreen_CheckStateChanged(object sender, EventArgs e)
        {
            if (cB_NoRFIDscreen.Checked)
            {
                ConfigGen.NoRFIDscreen = bNoRFIDscreen = true;
            }
            else
            {
                ConfigGen.NoRFIDscreen = bNoRFIDscreen = false;
            }

            SaveFile_ConfiGen();
        }
        #endregion

        #region Main_VariosHilos
        //SUBRUTINA DE PARADA NORMAL
        private Int32 CH_SUB_06_Monit_Interr()
        {
            // A priority chain: the first true condition decides the code, so an earlier cause
            // hides any later one. Every nonzero path clears bEn_CH06_Monit_Int, and 0 leaves it
            // untouched. Codes 11 and 16 are never returned.
            Int32 iFaultStopping;
            if (bfalloCAN_CCS == true)
            {
                bEn_CH06_Monit_Int = false;  //CAN CCS OFF -  clsoing...
                iFaultStopping = 1;
            }
            else if (bStopPushed == true)
            {
                bEn_CH06_Monit_Int = false;  //Stop pushed
                iFaultStopping = 2;
            }
            else if (bEmergStopPushed == true)
            {
                bEn_CH06_Monit_Int = false;  //Emergency Stop
                iFaultStopping = 3;
            }
            else if (bStopBeforeCharging == true)
            {
                bEn_CH06_Monit_Int = false;  //Stop Remote before
                iFaultStopping = 4;
            }
            else if (bGNDfault == true)
            {
                bEn_CH06_Monit_Int = false;  //Derivación entre carga y tierra
                iFaultStopping = 5;
            }
            else if (bfalloCAN_EV == true && EtapaCH >= 5)
            {
                bEn_CH06_Monit_Int = false;  //CAN EV OFF
                iFaultStopping = 6;
            }
            else if (EtapaCH == 19 && RemainingTime == 0)
            {
                bEn_CH06_Monit_Int = false;  //EV specification.
                iFaultStopping = 7;
            }
            else if (EV_CANmsg.H102_fromEV.Fault_flag != 0)
            {
                // The EV fault flag is kept in iFaul_flag_Error before code 8 is returned.
                iFaul_flag_Error = EV_CANmsg.H102_fromEV.Fault_flag; //Getting fault flag
                bEn_CH06_Monit_Int = false;  //EV Fault
                iFaultStopping = 8;
            }
            else if ((bConLocked == false) && (((EtapaCH > 12) && (EtapaCH < 29) && !bNoISOtest) || ((EtapaCH > 13) && (EtapaCH < 29) && bNoISOtest)))   //No bloqueado y en carga es suceptible error de aislameitno...
            {
                bEn_CH06_Monit_Int = false;  //ELR error
                iFaultStopping = 9;
            }
            else
            {
                // Current-step watch at stage 19. A change in Ireq while no window is open, or any
                // JLPAbs test above 12, opens a window, stamps timeoutIs and records the new Ireq.
                if (EtapaCH == 19 && !bNoIoCheck)   //Comprueba salto de corriente durante medición...
                {
                    if (((EV_CANmsg.H102_fromEV.Ireq - IreqAnterior != 0) && !CompareIs) || JLPAbs(EV_CANmsg.H102_fromEV.Ireq, IreqAnterior) > 12 || (JLPAbs(EV_CANmsg.H102_fromEV.Ireq, CCS_CANmsg.H001_fromCCS.Io) > 12 && !CompareIs))
                    {
                        CompareIs = true;
                        timeoutIs = ticstime2;
                        IreqAnterior = EV_CANmsg.H102_fromEV.Ireq;
                    }

                    // Once ticstime2 passes timeoutIs + 4, JLPAbs(Io, Ireq) above 12 returns 10 at
                    // once and resets the window state; otherwise the window just closes.
                    if (CompareIs && (ticstime2 > timeoutIs + 4))
                    {
                        if (JLPAbs(CCS_CANmsg.H001_fromCCS.Io, EV_CANmsg.H102_fromEV.Ireq) > 12)
                        {
                            CompareIs = false;
                            IreqAnterior = 0;
                            bEn_CH06_Monit_Int = false;  //Salta Ireq-Io
                            iFaultStopping = 10;
                            return iFaultStopping;
                        }
                        else CompareIs = false;
                    }
                }

                // Limit flags are read by index: 2 is the user limit, 3 the current range and 0
                // the voltage range. Index 1 set suppresses codes 18, 19 and 20.
                if (ListaBoolLimitLabels[2])
                {
                    bEn_CH06_Monit_Int = false;  //>Limite de usuario (11)
                    iFaultStopping = 12;
                }
                else if ((EV_CANmsg.H102_fromEV.Stat_flag & 2) == 2)
                {
                    bEn_CH06_Monit_Int = false;  //EV error ChadEMO
                    iFaultStopping = 13;
                }
                else if ((EV_CANmsg.H102_fromEV.Stat_flag & 4) == 4)
                {
                    bEn_CH06_Monit_Int = false;  //EV error CCS
                    iFaultStopping = 14;
                }
                else if (CCS_CANmsg.H006_fromCCS.Ta1 > Limite.Ta1RadMax || CCS_CANmsg.H006_fromCCS.Ta2 > Limite.Ta2RadMax)
                {
                    bEn_CH06_Monit_Int = false;  //Excess radiator temp. (14)
                    iFaultStopping = 15;
                }
                else if (CCS_CANmsg.H001_fromCCS.Vo < 50 && EtapaCH == 19 && TimeCharging > (int)2 && bBatConnected == true)
                {
                    bEn_CH06_Monit_Int = false;  //Mala conexion: Voltaje bateria muy bajo. (q222, 19ª cond)
                    iFaultStopping = 17;
                }
                else if (CCS_CANmsg.H001_fromCCS.Vo > CCS_CANmsg.H008_toCCS.Limit_Volt && !ListaBoolLimitLabels[1])
                {
                    bEn_CH06_Monit_Int = false;  //>Voltage max: Detecting in measure 3-sec- Set to parametrer "whe"
                    iFaultStopping = 18;
                }
                else if (ListaBoolLimitLabels[3] && !ListaBoolLimitLabels[1])      // Io out of range (60 of nominalCurrent)
                {
                    bEn_CH06_Monit_Int = false;  //Io beyond 60% of nominalCurrent (borrador sustituido por change limit to battery)
                    iFaultStopping = 19;
                }
                else if (ListaBoolLimitLabels[0] && !ListaBoolLimitLabels[1])      // Vo out of range (Maxcell, MinCell, NumCell)
                {
                    bEn_CH06_Monit_Int = false;  //Vo=Vob5(MaxBat) out fo range
                    iFaultStopping = 20;
                }
                else if (CCS_CANmsg.H006_fromCCS.VdcLink < Limite.VdcLinkMinAfterClose && !bNoNecesariaVdcLink)
                {
                    bEn_CH06_Monit_Int = false;  //Divergece Vdc and Vo.(20d cond)
                    iFaultStopping = 21;
                }
                else if (CCS_CANmsg.H006_fromCCS.VdcLink > Limite.VdcLinkMaxAfterClose && !bNoNecesariaVdcLink)
                {
                    bEn_CH06_Monit_Int = false;  //Divergece Vdc and Vo.(20d cond)
                    iFaultStopping = 22;
                }
                else
                {
                    iFaultStopping = 0;  //F@ no problem
                }
            }

            return iFaultStopping;
        }
        #endregion

        #region Events_Y_RemotoController
        //--------------------------------------->>>> EVENTOS CHADEMO

        //#######PCB1################
        //#                          #
        //#################OPEN D2####
        private void CM_AbrirD1()   // No se va a usar
        {
            CM_AbrirCT();

            CCS_CANmsg.H008_toCCS.CT_CL_D2_D1 &= 0xFE;
        }
        /// <summary>
        /// Setting D1 also sets the CT bit first.
        /// </summary>
        private void CM_CerrarD1()  // No se va a usar
        {
            CM_CerrarCT();

            CCS_CANmsg.H008_toCCS.CT_CL_D2_D1 |= 0x01;
        }
        private void CM_AbrirD2()
        {
            CCS_CANmsg.H008_toCCS.CT_CL_D2_D1 &= 0xFD;
        }
        private void CM_CerrarD2()
        {
            CCS_CANmsg.H008_toCCS.CT_CL_D2_D1 |= 0x02;
        }
        private void CM_AbrirCT()
        {
            CCS_CANmsg.H008_toCCS.CT_CL_D2_D1 &= 0xF7;
        }
        private void CM_CerrarCT()  //Cerrar conector
        {
            CCS_CANmsg.H008_toCCS.CT_CL_D2_D1 |= 0x08;
        }
        private void CM_AbrirConLock()
        {
            CCS_CANmsg.H008_toCCS.CT_CL_D2_D1 &= 0xFB;
        }

        private void CM_CerrarConLock()
        {
            CCS_CANmsg.H008_toCCS.CT_CL_D2_D1 |= 0x04;
        }

        //#######PCB2###############
        //#########Marcha-Paro####### 
        private void CM_Marcha()
        {
            // Sets bit 0 of R_MP, copies it into byte 2 of BufCan108_CCS and transmits the 8-byte
            // buffer as frame 0x008. The other buffer bytes are sent as they already are.
            CCS_CANmsg.H008_toCCS.R_MP |= 0x01;
            BufCan108_CCS[2] = CCS_CANmsg.H008_toCCS.R_MP;
            pCAN1_CCS.WriteTransmitData(CanTransmitFormat.Spec2_0BFrame, 0x008, 0, 8, BufCan108_CCS);
        }

        private void CM_Paro()
        {
            // Clears bit 0 and sends frame 0x008. When a ground fault is latched, it then sends
            // the reset pulse as a second frame.
            CCS_CANmsg.H008_toCCS.R_MP &= 0xFE;
            BufCan108_CCS[2] = CCS_CANmsg.H008_toCCS.R_MP;
            pCAN1_CCS.WriteTransmitData(CanTransmitFormat.Spec2_0BFrame, 0x008, 0, 8, BufCan108_CCS);

            if (bGNDfault) { CM_Reset_GND(); }
        }
        //#######PCB3################
        //#####Reset-GND-DCLink####### 
        private void CM_Reset_GND()
        {
            // Pulse: bit 1 is sent set in this frame, then cleared only in the field. The next
            // 0x008 frame built from R_MP therefore carries it cleared.
            CCS_CANmsg.H008_toCCS.R_MP |= 0x02;
            BufCan108_CCS[2] = CCS_CANmsg.H008_toCCS.R_MP;
            pCAN1_CCS.WriteTransmitData(CanTransmitFormat.Spec2_0BFrame, 0x008, 0, 8, BufCan108_CCS);
            CCS_CANmsg.H008_toCCS.R_MP &= 0xFD;
        }

        private void CM_Reset_PE()
        {
            // VdcLinkMin is 0 when the DC link is not required, otherwise the close threshold from
            // Limite.
            if (bNoNecesariaVdcLink) CCS_CANmsg.H00C_toCCS.VdcLinkMin = 0;
            else CCS_CANmsg.H00C_toCCS.VdcLinkMin = Limite.VdcLinkMintoClose;

            // Big-endian split into bytes 0 and 1; for example, 400 (0x0190) gives 0x01 then 0x90.
            // The frame is sent as 0x00C.
            BufCan112_CCS[0] = (byte)(((CCS_CANmsg.H00C_toCCS.VdcLinkMin >> 8) & 0xFF));
            BufCan112_CCS[1] = (byte)(((CCS_CANmsg.H00C_toCCS.VdcLinkMin) & 0xFF));
            pCAN1_CCS.WriteTransmitData(CanTransmitFormat.Spec2_0BFrame, 0x00C, 0, 8, BufCan112_CCS);
        }


        //--------------------------------------->>>> EVENTOS A DEPURADORA.

        private void CM_Fan_ON_CXD()
        {
            // The CXD byte follows the field name from high to low bit: 7 fan, 6 connector lock, 5
            // D2, 4 D1, 3 run LED, 2 output conditions, 1 stop LED and 0 CT. Each mask clears one
            // bit.
            CXD_CANmsg.H006_toCXD.FAN_CL_D2_D1_Lblue_CDCS_Lred_CT |= ((byte)(0x80));
        }
        private void CM_Fan_OFF_CXD()
        {
            CXD_CANmsg.H006_toCXD.FAN_CL_D2_D1_Lblue_CDCS_Lred_CT &= ((byte)(0x7F));
        }

        private void CM_CerrarD1_CXD()
        {
            // As on the CCS side, closing D1 also sets CT, and opening D1 also clears it.
            CM_CerrarCT_CXD();

            CXD_CANmsg.H006_toCXD.FAN_CL_D2_D1_Lblue_CDCS_Lred_CT |= ((byte)(0x10));
        }
        private void CM_AbrirD1_CXD()
        {
            CM_AbrirCT_CXD();

            CXD_CANmsg.H006_toCXD.FAN_CL_D2_D1_Lblue_CDCS_Lred_CT &= ((byte)(0xEF));
        }
        private void CM_CerrarD2_CXD()
        {
            CXD_CANmsg.H006_toCXD.FAN_CL_D2_D1_Lblue_CDCS_Lred_CT |= ((byte)(0x20));
        }
        private void CM_AbrirD2_CXD()
        {
            CXD_CANmsg.H006_toCXD.FAN_CL_D2_D1_Lblue_CDCS_Lred_CT &= ((byte)(0xDF));
        }
        private void CM_CerrarCT_CXD()
        {
            CXD_CANmsg.H006_toCXD.FAN_CL_D2_D1_Lblue_CDCS_Lred_CT |= ((byte)(0x01));
        }
        private void CM_AbrirCT_CXD()
        {
            CXD_CANmsg.H006_toCXD.FAN_CL_D2_D1_Lblue_CDCS_Lred_CT &= ((byte)(0xFE));
        }
        private void CM_CerrarConLock_CXD()
        {
            CXD_CANmsg.H006_toCXD.FAN_CL_D2_D1_Lblue_CDCS_Lred_CT |= ((byte)(0x40));
        }
        private void CM_AbrirConLock_CXD()
        {
            CXD_CANmsg.H006_toCXD.FAN_CL_D2_D1_Lblue_CDCS_Lred_CT &= ((byte)(0xBF));
        }
        private void CM_Disable_CondSal()    //Condiciones salida
        {
            CXD_CANmsg.H006_toCXD.FAN_CL_D2_D1_Lblue_CDCS_Lred_CT &= ((byte)(0xFB));
        }
        private void CM_Enable_CondSal()     //Condiciones salida
        {
            CXD_CANmsg.H006_toCXD.FAN_CL_D2_D1_Lblue_CDCS_Lred_CT |= ((byte)(0x04));
        }

        private void CM_LEDmarcha_Blinka_CXD()
        {
            // Flips the run-LED bit on every call, copies the whole CXD byte into BufCAN6_CXD[0]
            // and hands it to SendMsgCAN. The other CXD helpers only edit the field.
            blinka = !blinka;
            if (blinka) CM_LEDmarcha_ON_CXD();
            else CM_LEDmarcha_OFF_CXD();
            BufCAN6_CXD[0] = CXD_CANmsg.H006_toCXD.FAN_CL_D2_D1_Lblue_CDCS_Lred_CT;
            CXD_CANmsg.WRITE.SendMsgCAN(6, (byte)0x01, 0, 1, BufCAN6_CXD);
        }
        private void CM_LEDmarcha_ON_CXD()
        {
            CXD_CANmsg.H006_toCXD.FAN_CL_D2_D1_Lblue_CDCS_Lred_CT |= ((byte)(0x08));
        }
        private void CM_LEDmarcha_OFF_CXD()
        {
            CXD_CANmsg.H006_toCXD.FAN_CL_D2_D1_Lblue_CDCS_Lred_CT &= ((byte)(0xF7));
        }
        private void CM_LEDparo_ON_CXD()
        {
            CXD_CANmsg.H006_toCXD.FAN_CL_D2_D1_Lblue_CDCS_Lred_CT |= ((byte)(0x02));
        }
        private void CM_LEDparo_OFF_CXD()
        {
            CXD_CANmsg.H006_toCXD.FAN_CL_D2_D1_Lblue_CDCS_Lred_CT &= ((byte)(0xFD));
        }
        private void bsetING_Click(object sender, EventArgs e)
        {
            // Setting Checked raises CheckStateChanged when the state actually changes.
            cB_ShowBarraIngen.Checked = true;
        }

        private void cB_Reset_Click(object sender, EventArgs e)
        {
            // The PE reset frame is not sent while the emergency stop is pushed.
            if (!bEmergStopPushed) CM_Reset_PE();
        }

        private void DClinkprogress_Update()
        {
            // The bar updates only while timedclink is below Maximum, so it stops one step short
            // of full. The label shows Value / 2.8 truncated; for example, 140 shows 50.
            if (timedclink < pBar_DClinkprogress.Maximum)
            {
                pBar_DClinkprogress.Value = timedclink;
                tLabel_DClinkprogress.Text = ((int)(pBar_DClinkprogress.Value / 2.8)).ToString();
            }
        }


        #endregion

        #region SOC Modus Changer
        /// <summary>
        /// Three mutually exclusive limit modes. The chosen button gets bmpChecked[0] and the
        /// others bmpChecked[1], and each choice resets the limit it does not use to its maximum in
        /// Limite.
        /// </summary>
        private void colB_DefecLimit_Click(object sender, EventArgs e)
        {
            colB_DefecLimit.Icon = bmpChecked[0];
            colB_SoCLimit.Icon = bmpChecked[1];
            colB_TimeLimit.Icon = bmpChecked[1];

            //Default values again
            SoC_Deseado = Limite.SocMax;
            T_Deseado = Limite.TimeMax;

            // Default mode hides both the SOC and time slider groups.
            panel_SOClimit.Visible = false; l_SOCdeseado.Visible = false; prgBarJLP_SocLimit.Visible = false;
            sliderJLP_SocLimit.Visible = false;

            panel_Timelimit.Visible = false; l_Tdeseado.Visible = false; prgBarJLP_TimeLimit.Visible = false;
            sliderJLP_TimeLimit.Visible = false;
        }

        /// <summary>
        /// The SOC mode shows only the SOC controls, and the desired time goes back to TimeMax.
        /// </summary>
        private void colB_SoCLimit_Click(object sender, EventArgs e)
        {
            colB_SoCLimit.Icon = bmpChecked[0];
            colB_DefecLimit.Icon = bmpChecked[1];
            colB_TimeLimit.Icon = bmpChecked[1];

            //Default value time
            T_Deseado = Limite.TimeMax;

            panel_Timelimit.Visible = false; l_Tdeseado.Visible = false; prgBarJLP_TimeLimit.Visible = false; 
            sliderJLP_TimeLimit.Visible = false;

            panel_SOClimit.Visible = true; l_SOCdeseado.Visible = true; prgBarJLP_SocLimit.Visible = true; 
            sliderJLP_SocLimit.Visible = true;
        }

        /// <summary>
        /// The time mode shows only the time controls, and the desired SOC goes back to SocMax.
        /// </summary>
        private void colB_TimeLimit_Click(object sender, EventArgs e)
        {
            colB_TimeLimit.Icon = bmpChecked[0];
            colB_DefecLimit.Icon = bmpChecked[1];
            colB_SoCLimit.Icon = bmpChecked[1];

            //Default value soc
            SoC_Deseado = Limite.SocMax;

            panel_SOClimit.Visible = false; l_SOCdeseado.Visible = false; prgBarJLP_SocLimit.Visible = false; 
            sliderJLP_SocLimit.Visible = false;

            panel_Timelimit.Visible = true; l_Tdeseado.Visible = true; prgBarJLP_TimeLimit.Visible = true; 
            sliderJLP_TimeLimit.Visible = true;
        }
        #endregion
    }


}
