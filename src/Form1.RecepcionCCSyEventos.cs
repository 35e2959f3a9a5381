/*
 * Receives and decodes CAN frames from the CCS port and hosts the form's handlers for settings,
 * language texts and the charge summary. CAN1_RX_CCS runs as an endless receive loop. It decodes
 * each data frame by identifier into CCS_CANmsg, EV_CANmsg and form flags such as bStopPushed,
 * bEmergStopPushed and bConLocked, and posts every screen change to the UI thread with
 * BeginInvoke. The rest are UI handlers: engineering-screen navigation, diagnostic checkboxes
 * mirrored into bool fields, a loader that copies one ini section into controls by Tag with fitted
 * fonts, and the end-of-charge summary screen. The loop and the handlers read and write the same
 * form fields, including EtapaCH, the stop flags and timeoutSCR.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Collections.Generic;   // necesario para coger datos de las colecciones genericas PPCC



using CanPort = FS.NetDCU.CanPort;

using PPCC;

// Para leer el CAN de forma asincrona
using OpenNETCF;
using OpenNETCF.Threading;


using OpenNETCF.Net;
using OpenNETCF.Net.NetworkInformation;



namespace WCE_CHAdeMO
{
    public partial class Form1 : System.Windows.Forms.Form
    {
       
         /// <summary>
         /// Calls CM_AbrirD2 first and CM_AbrirD1 half a second later, blocking the calling thread
         /// for the 500 ms in between; the order is the reverse of ParoNormal_4seg.
         /// </summary>
         private void ParoPromtly()
         {
             CM_AbrirD2();
             Thread.Sleep(500);
             CM_AbrirD1();
         }

         /// <summary>
         /// Blocks the calling thread for about 3.85 s in total: 3750 ms before CM_AbrirD1, then
         /// 100 ms before CM_AbrirD2. Called on the UI thread it would freeze the screen for that
         /// whole time.
         /// </summary>
         private void ParoNormal_4seg()
         {
             Thread.Sleep(3750);
             CM_AbrirD1();
             Thread.Sleep(100);
             CM_AbrirD2();
         }

        /// <summary>
        /// Returns the eight status labels that the receive loop colours to black, so only
        /// conditions reported after the click are highlighted again.
        /// </summary>
        private void bClear_Click(object sender, EventArgs e)
        {
            lIPman.ForeColor = Color.Black;
            lConLock.ForeColor = Color.Black;
            lGND.ForeColor = Color.Black;
            lOptoJ.ForeColor = Color.Black;
            lConsig.ForeColor = Color.Black;
            lEmerg.ForeColor = Color.Black;
            lStop.ForeColor = Color.Black;
            lStart.ForeColor = Color.Black;
        }


        /// <summary>
        /// Runs forever and is meant for its own thread. While bEn_CAN1_RX_CCS is false it polls
        /// the flag every 100 ms. While it is true it handles every pending event, then blocks in
        /// WaitCommEvent with the CANmask1_CCS mask until more arrive. A WaitCommEvent error throws
        /// CanPortException out of the loop and ends it. Controls are only touched through
        /// BeginInvoke, so each field a posted Worker method reads must be written before the post.
        /// </summary>
        private void CAN1_RX_CCS()
        {

            while (true)
            {
                if (bEn_CAN1_RX_CCS)
                {
                    int lastError;

                    // ReadEventData fills CANevent1_CCS in place; the loop runs while it returns
                    // NONE, so each pass handles one event and the first other code hands over to
                    // WaitCommEvent.
                    while ((lastError = pCAN1_CCS.ReadEventData(ref CANevent1_CCS)) == CanPort.Error.NONE)
                    {
                       
                        // process the event (on the main thread, if required)
                        // the current application implementation does a direct UI update,
                        // so we need to required a main thread exectution

                        switch (CANevent1_CCS.event_type)
                        {
                            case CanPort.CanEventFlags.CAN_DATA:
                                
                                // Cleared on every data frame, whatever its identifier.
                                MaqOrigen1 = 0;     // variable control de que CAN es la que falla

                                // display lost frames, if any
                                if (CANevent1_CCS.lost > 0)
                                {
                                    // Written before BeginInvoke because WorkerLost1 runs later on
                                    // the UI thread and reads this field.
                                    thLostTextToShow1 = CANevent1_CCS.lost.ToString();

                                    LostLabel1.BeginInvoke(new EventHandler(WorkerLost1));
                                }
                                // Any data frame counts as a sign of life. bvueltafalloCAN_CCS is
                                // raised only on the frame where bfalloCAN_CCS was still true, so
                                // a steady link does not raise it again.
                                iCntCAN_CCS = 0;        // Resetear el timer de caida CAN
                                if (bfalloCAN_CCS)
                                    bvueltafalloCAN_CCS = true;     // Volvemos de caida
                                bfalloCAN_CCS = false;

                                // display received data
                                switch (CANevent1_CCS.data.id)
                                {
                                    case RxMSG_ccs.H001:  // H001

                                        // flag1 is a bitmask. Each bit below is tested on its own,
                                        // in order from 0x01 to 0x80, so several can be acted on
                                        // in one frame.
                                        CCS_CANmsg.H001_fromCCS.CCS18_flag1 = CANevent1_CCS.data.msg[(int)H_001.flag1];
                                        if ((CCS_CANmsg.H001_fromCCS.CCS18_flag1 & 0x01) == 0x01)
                                        {
                                            // This break leaves the identifier switch, not just
                                            // the if. A start request before bAceptedIniConditions
                                            // skips the rest of this frame (other flag bits,
                                            // flag2, current and voltage), but the refresh and
                                            // frame count after the switch still run.
                                            if (!bAceptedIniConditions) break;

                                            bClear.BeginInvoke(new EventHandler(WorkerlClear));

                                            bStartPushed = true;    //Marcamos para arrancar
                                            bStopPushed = false;
                                            bStopBeforeCharging = false;

                                            lStart.BeginInvoke(new EventHandler(WorkerlStart));
                                        }
                                        if ((CCS_CANmsg.H001_fromCCS.CCS18_flag1 & 0x02) == 0x02)
                                        {
                                            // Below stage 19 a stop runs the before-charging stop
                                            // routine; from stage 19 on it only sets bStopPushed
                                            // for the charging sequence to act on. CM_Paro is
                                            // called in both cases.
                                            if (EtapaCH < 19) //DC_ctrl = HIGH_STATUS_POWER_ENABLE
                                            {
                                                bStopBeforeCharging = true;
                                                CH_SUB_11_Stop_Button_Before_Charging();
                                            }
                                            else
                                            {
                                                bStopPushed = true;
                                            }
                                            
                                            lStop.BeginInvoke(new EventHandler(WorkerlStop));
                                            CM_Paro();      // Abrimos el CM
                                        }
                                        if ((CCS_CANmsg.H001_fromCCS.CCS18_flag1 & 0x04) == 0x04)
                                        {
                                            // Hides the reset button only on the first frame of an
                                            // emergency, since bEmergStopPushed is still false at
                                            // that point.
                                            if (!bEmergStopPushed)
                                                cB_Reset.BeginInvoke(new EventHandler(WorkerHideBotonReset));
                                            
                                            lEmerg.BeginInvoke(new EventHandler(WorkerlEmerg));
                                            CM_Paro();      // Abrimos el CM
                                            bEmergStopPushed = true;
                                            // Unlike the stop bit, nothing is flagged here at
                                            // stage 19 or later; only stages below 19 get the
                                            // before-charging routine.
                                            if (EtapaCH < 19) //DC_ctrl = HIGH_STATUS_POWER_ENABLE
                                                CH_SUB_11_Stop_Button_Before_Charging();
                                        }
                                        else
                                        {
                                            // Falling edge of the emergency bit: the reset button
                                            // is shown only when manual IP is not active.
                                            // bIPmanual here still holds the previous frame's
                                            // value, because bit 0x80 is handled further down.
                                            if(bEmergStopPushed && !bIPmanual)
                                                cB_Reset.BeginInvoke(new EventHandler(WorkerShowBotonReset));

                                            bEmergStopPushed = false;
                                        }
                                        if ((CCS_CANmsg.H001_fromCCS.CCS18_flag1 & 0x08) == 0x08)
                                        {
                                            lConsig.BeginInvoke(new EventHandler(WorkerlConsig));
                                        }
                                        if ((CCS_CANmsg.H001_fromCCS.CCS18_flag1 & 0x10) == 0x10)
                                        {
                                            // Bits 0x10, 0x20 and 0x40 set their flags true or
                                            // false on every H001, so the flags follow the latest
                                            // frame. The labels are only coloured when a bit is
                                            // set and are never reset here.
                                            bOpto_J = true;
                                            lOptoJ.BeginInvoke(new EventHandler(WorkerlOptoJ));
                                        }
                                        else
                                        {
                                            bOpto_J = false;
                                        }
                                        if ((CCS_CANmsg.H001_fromCCS.CCS18_flag1 & 0x20) == 0x20)
                                        {
                                            bGNDfault = true;
                                            lGND.BeginInvoke(new EventHandler(WorkerlGNDfault));
                                        }
                                        else
                                        {
                                            bGNDfault = false;
                                        }
                                        if ((CCS_CANmsg.H001_fromCCS.CCS18_flag1 & 0x40) == 0x40)
                                        {
                                            bConLocked = true;
                                            lConLock.BeginInvoke(new EventHandler(WorkerlConLock));
                                        }
                                        else
                                        {
                                            bConLocked = false;
                                        }
                                        if ((CCS_CANmsg.H001_fromCCS.CCS18_flag1 & 0x80) == 0x80)
                                        {
                                            bIPmanual = true;
                                            lIPman.BeginInvoke(new EventHandler(WorkerlIPman));
                                        }
                                        else
                                        {
                                            // Falling edge of bit 0x80: the reset button appears
                                            // only when no emergency is active, using
                                            // bEmergStopPushed as already updated from bit 0x04 of
                                            // this same frame.
                                            if (bIPmanual && !bEmergStopPushed)
                                                cB_Reset.BeginInvoke(new EventHandler(WorkerShowBotonReset));

                                            bIPmanual = false;
                                        }
                                        
                                        CCS_CANmsg.H001_fromCCS.CCS18_flag2 = CANevent1_CCS.data.msg[(int)H_001.flag2];
                                        // Limitando is cleared only when flag2 is 0 and set only
                                        // when a bit in 0xFC is on. When only 0x01 or 0x02 is on,
                                        // for example flag2 = 0x02, it keeps its previous value.
                                        if (CCS_CANmsg.H001_fromCCS.CCS18_flag2 == 0)
                                            Limitando = false;
                                        else if ((CCS_CANmsg.H001_fromCCS.CCS18_flag2 & 0xFC) != 0x00)
                                            Limitando = true;

                                        // Copies each of the eight flag2 bits into
                                        // ListaBoolLimitLabels, which therefore needs at least
                                        // eight entries. For example, flag2 = 0x81 sets entries 0
                                        // and 7 true, clears the rest and restarts timedclink.
                                        for (int i = 0; i < 8; i++)
                                        {
                                            if ((CCS_CANmsg.H001_fromCCS.CCS18_flag2 >> i & 0x01) == 1)
                                            {
                                                ListaBoolLimitLabels[i] = true;

                                                if (i == 7)   //Si se está limitando desde INV, rearmamos la cuenta de 40 sec
                                                    timedclink=0;

                                            }
                                            else
                                            {
                                                ListaBoolLimitLabels[i] = false;
                                            }
                                        }

                                       

                                        // Io is a single byte. Vo is the high byte times 256 plus
                                        // the low byte, so 0x01 and 0x90 give 400. Both values are
                                        // copied in the same chained assignment into the H109
                                        // fields for the EV side.
                                        CCS_CANmsg.H001_fromCCS.Io = EV_CANmsg.H109_toEV.Iactual = CANevent1_CCS.data.msg[(int)H_001.Io];
                                        CCS_CANmsg.H001_fromCCS.Vo = EV_CANmsg.H109_toEV.Vactual = (UInt16)(CANevent1_CCS.data.msg[(int)H_001.Vo_H] * 256 + CANevent1_CCS.data.msg[(int)H_001.Vo_L]);
                                        CCS_CANmsg.H001_fromCCS.fpgaVersion = CANevent1_CCS.data.msg[(int)H_001.fpgaVersion];
                                        CCS_CANmsg.H001_fromCCS.uCVersion = CANevent1_CCS.data.msg[(int)H_001.uCVersion];

                                        // Posted for each decoded identifier; H005, H008, H009 and
                                        // unknown identifiers post no OK indication.
                                        P_LedCAN_CCS.BeginInvoke(new EventHandler(WorkerLEDccsOK));
                                        break;

                                    case RxMSG_ccs.H002:  //H102

                                        CCS_CANmsg.H002_fromCCS.CH03MecanismoCLockOK = 1;

                                        // Only sets the lock flag; the next H001 frame rewrites
                                        // bConLocked from its bit 0x40.
                                        bConLocked = true;

                                        P_LedCAN_CCS.BeginInvoke(new EventHandler(WorkerLEDccsOK));
                                        break;

                                    case RxMSG_ccs.H003:  //H103

                                        // Keeps a single byte, the one at index H_003.Last.
                                        CCS_CANmsg.H003_fromCCS.CH03Resultado = CANevent1_CCS.data.msg[(int)H_003.Last];

                                        P_LedCAN_CCS.BeginInvoke(new EventHandler(WorkerLEDccsOK));
                                        break;

                                    case RxMSG_ccs.H004:  //H404

                                        // Eight payload bytes, taken in the order given by the
                                        // H_004 index names, are shifted into one unsigned 64-bit
                                        // value. That value is multiplied by the fixed factor and
                                        // divided by 1E6 in double, then narrowed to float.
                                        CCS_CANmsg.H004_fromCCS.Eo = (float)((((UInt64)CANevent1_CCS.data.msg[(int)H_004._67]) + (((UInt64)CANevent1_CCS.data.msg[(int)H_004._46]) << 8) + (((UInt64)CANevent1_CCS.data.msg[(int)H_004._45]) << 16) + (((UInt64)CANevent1_CCS.data.msg[(int)H_004._12]) << 24) + (((UInt64)CANevent1_CCS.data.msg[(int)H_004._23]) << 32) + (((UInt64)CANevent1_CCS.data.msg[(int)H_004._34]) << 40) + (((UInt64)CANevent1_CCS.data.msg[(int)H_004._07]) << 48) + (((UInt64)CANevent1_CCS.data.msg[(int)H_004._56]) << 54)) * 0.1460432292 / 1E6);

                                        P_LedCAN_CCS.BeginInvoke(new EventHandler(WorkerLEDccsOK));
                                        break;

                                    case RxMSG_ccs.H005:  //H105

                                        // Accepted but not decoded; the frame still triggers the
                                        // display refresh and is counted.
                                        break;

                                    case RxMSG_ccs.H006:  //H106

                                        // Each value is a big-endian byte pair. The temperatures
                                        // use integer arithmetic, raw times 4 then divided by 10
                                        // with truncation: raw 250 gives 100, and raw 251 also
                                        // gives 100 (1004 / 10).
                                        CCS_CANmsg.H006_fromCCS.PoCCS = (UInt16)(CANevent1_CCS.data.msg[(int)H_006.Po1] * 256 + CANevent1_CCS.data.msg[(int)H_006.Po2]);
                                        CCS_CANmsg.H006_fromCCS.VdcLink = (UInt16)(CANevent1_CCS.data.msg[(int)H_006.Vdc1] * 256 + CANevent1_CCS.data.msg[(int)H_006.Vdc2]);
                                        CCS_CANmsg.H006_fromCCS.Ta1 = (UInt16)((CANevent1_CCS.data.msg[(int)H_006.Ta1] * 256 + CANevent1_CCS.data.msg[(int)H_006.Ta2]) * 4 / 10);
                                        CCS_CANmsg.H006_fromCCS.Ta2 = (UInt16)((CANevent1_CCS.data.msg[(int)H_006.Ta3] * 256 + CANevent1_CCS.data.msg[(int)H_006.Ta4]) * 4 / 10);

                                        P_LedCAN_CCS.BeginInvoke(new EventHandler(WorkerLEDccsOK));
                                        break;

                                    case RxMSG_ccs.H007:  //H107

                                        // VoISO also replaces the H001 voltage and
                                        // EV_CANmsg.H109_toEV.Vactual, so whichever of H001 and
                                        // H007 arrived last decides the voltage held there.
                                        CCS_CANmsg.H007_fromCCS.VoISO = (UInt16)(CANevent1_CCS.data.msg[(int)H_007.Vo1] * 256 + CANevent1_CCS.data.msg[(int)H_007.Vo2]);
                                        CCS_CANmsg.H001_fromCCS.Vo = EV_CANmsg.H109_toEV.Vactual = CCS_CANmsg.H007_fromCCS.VoISO;

                                        P_LedCAN_CCS.BeginInvoke(new EventHandler(WorkerLEDccsOK));
                                        break;

                                    case RxMSG_ccs.H00A:  //H10A

                                        CCS_CANmsg.H00A_fromCCS.CH03comenzada = 1;
                                        // Only set here and never cleared by this loop.
                                        bCCSCH03started = true;

                                        P_LedCAN_CCS.BeginInvoke(new EventHandler(WorkerLEDccsOK));
                                        break;


                                    case RxMSG_ccs.H045:  //H145

                                        // Writes the same Ta1 and Ta2 fields as H006, with the
                                        // same 4/10 scaling but from H_045 byte positions; the
                                        // most recent of the two frames wins.
                                        CCS_CANmsg.H006_fromCCS.Ta1 = (UInt16)((CANevent1_CCS.data.msg[(int)H_045.Ta1] * 256 + CANevent1_CCS.data.msg[(int)H_045.Ta2]) *4 / 10 );
                                        CCS_CANmsg.H006_fromCCS.Ta2 = (UInt16)((CANevent1_CCS.data.msg[(int)H_045.Ta3] * 256 + CANevent1_CCS.data.msg[(int)H_045.Ta4]) *4 / 10 );

                                        P_LedCAN_CCS.BeginInvoke(new EventHandler(WorkerLEDccsOK));
                                        break;

                                    case RxMSG_ccs.H008:  //H10B

                                        // Ignored like H005: no decoding and no LED post.
                                        break;


                                    case RxMSG_ccs.H009:    //Datos de ingeniería

                                        break;


                                }
                                
                                // Runs for every data frame, even one whose identifier matched no
                                // case or was cut short by the start-condition break.
                                Vmedida.BeginInvoke(new EventHandler(WorkerPoVoIorefresh));   


                                receivedframes1++;
                                // The counter stays within 0..59999: from 59999 the increment
                                // gives 60000, which is reset to 0.
                                if (receivedframes1 > 59999) receivedframes1=0; //Conteo de mensajes CAN recibidos
                                thReceivedTextToShow1 = receivedframes1;

                                break;

                            // Status events only set the text. CAN_DATA leaves it unchanged, so
                            // the label keeps the last non-data status, even though it is reposted
                            // after every event.
                            case CanPort.CanEventFlags.CAN_TX:
                                thStatusTextToShow1 = "Transmitted";
                                break;

                            case CanPort.CanEventFlags.CAN_WARN:
                                thStatusTextToShow1 = "Warning";    //Overrun warning level
                                break;

                            case CanPort.CanEventFlags.CAN_ERR:
                                thStatusTextToShow1 = "Bus Error";
                                // Only bus error and overrun set the CCS LED to its error state;
                                // the next decoded data frame posts the OK state again.
                                P_LedCAN_CCS.BeginInvoke(new EventHandler(WorkerLEDccsErr));
                                break;

                            case CanPort.CanEventFlags.CAN_LOST:
                                thStatusTextToShow1 = "Arbitration lost";
                                break;

                            case CanPort.CanEventFlags.CAN_OVR:
                                thStatusTextToShow1 = "Overrun";
                                P_LedCAN_CCS.BeginInvoke(new EventHandler(WorkerLEDccsErr));
                                break;

                            case CanPort.CanEventFlags.CAN_DEVCHG:
                                thStatusTextToShow1 = "Device changed";
                                break;

                            case CanPort.CanEventFlags.CAN_STOP:
                                thStatusTextToShow1 = "Passive";
                                break;

                            case CanPort.CanEventFlags.CAN_STANDBY_ON:
                                thStatusTextToShow1 = "Entering standby";
                                break;

                            case CanPort.CanEventFlags.CAN_STANDBY_OFF:
                                thStatusTextToShow1 = "Leaving standby";
                                break;
                        }

                        // update GUI - in a separate statement since CanEventFlags is a bitmask
                        StatusLabel1.BeginInvoke(new EventHandler(WorkerStatusLabel1));

                    }   //fin de while (event read)

                    // wait for next event
                    lastError = pCAN1_CCS.WaitCommEvent(ref CANmask1_CCS);
                    // The throw ends the endless loop and the thread with it, so iCntCAN_CCS is no
                    // longer reset by incoming frames.
                    if (CanPort.Error.NONE != lastError)
                        throw new FS.NetDCU.CanPortException("Error in WaitCommEvent()", lastError);

                }   //fin de if bEn_CAN1_RX_CCS 
                else
                {
                    // Polling sleep while reception is disabled; reading resumes within about 100
                    // ms of bEn_CAN1_RX_CCS becoming true.
                    OpenNETCF.Threading.Thread2.Sleep(100);
                }
            }   //fin de while true
            

        }   //fin de CAN1_RX_CCS


         //Funciones de edición
       
        private void tBar_SOCdeseado_ValueChanged(object sender, EventArgs e)
        {
            // The desired SoC goes to the field and the progress bar in one chained assignment.
            // The trackbar range must lie inside the progress bar's Minimum..Maximum, since
            // ProgressBar.Value rejects values outside it.
            pB_SOCactual.Value = SoC_Deseado = tBar_SOCdeseado.Value;
            l_SOCdeseado.Text = (tBar_SOCdeseado.Value).ToString();
        }

        private void tBar_Tdeseado_ValueChanged(object sender, EventArgs e)
        {
            // Same pattern as the SoC trackbar, for the desired T value.
            pB_Tactual.Value = T_Deseado = tBar_Tdeseado.Value;
            l_Tdeseado.Text = (tBar_Tdeseado.Value).ToString();
        }

        private void bIngenieria_Click(object sender, EventArgs e)
        {
           // Saves the screen to return to only when coming from another tab, so pressing the
           // button again on tab 9 does not overwrite it with 9.
           if (tabC_CH.SelectedIndex != 9)
            {//if no estas ya en ingenieria
               LastesScr = tabC_CH.SelectedIndex;
           }

        tabC_CH.SelectedIndex = 9;//Ingenieria
       


        }

        private void bBackIngenieria_Click(object sender, EventArgs e)
        {
            // Leaving engineering always ends with tecnicovariavalor false; the if only skips a
            // write that would not change it.
            if (tecnicovariavalor)
                tecnicovariavalor = false;

            // Returns to the tab saved by bIngenieria_Click.
            tabC_CH.SelectedIndex = LastesScr;

        }

        private void bCalibrate_Click(object sender, EventArgs e)
        {
            DialogResult result=MessageBox.Show("PROCESS WITH CALIBRATION?", "TOUCH PANEL", MessageBoxButtons.OKCancel,
                                                       MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
	    

	        // Starts the batch file without waiting for it to finish; Cancel does nothing.
	        if (result == DialogResult.OK)
            {
               
                Process p1 = new Process();
                p1.StartInfo.FileName = "\\FFSDISK\\WinCE\\BatN10_EV\\Touch.bat";
                p1.Start();
 	    
	        }
        
        }

        
       
        private int JLPAbs(int A, int B)
        {
            // Absolute difference of two ints: (3, 7) and (7, 3) both give 4.
            return (A - B < 0) ? (B - A) : (A - B);
        }

        /// <summary>
        /// Loads the texts of the language selected by the ColorButton's Tag (1000 to 1005) from
        /// the ini file into controls. Pressing the language already loaded skips the reading; when
        /// pushed is true, it only moves on to the next step. A new language first rewrites the
        /// texts and then takes the same step.
        /// </summary>
        private void Language_button_Click(object sender, EventArgs e, Boolean pushed)
        {
            string s, param, aux;
            String fichero_idioma = "\\FFSDISK\\Program Files\\WCE_CHAdeMO\\textos.ini";
            StreamReader filein = null;
            try
            {
                filein = new StreamReader(fichero_idioma);
                Error_LANG_INI_file = false;
            }
            catch (Exception ex1)
            {
                // A missing file leaves every text unchanged and also skips the pushed step.
                MessageBox.Show("ini FILE not found");
                Error_LANG_INI_file = true;
                return;
            }
           
            PPCC.ColorButton.ColorButton myBoton = (PPCC.ColorButton.ColorButton)sender;
            // sender must be a ColorButton whose Tag converts to a number; IdiomaAnterior holds
            // the last language loaded.
            if (Convert.ToInt16(myBoton.Tag) == IdiomaAnterior)
            {
                if (pushed)
                {
                    // Moves on from the language screen: straight past the RFID screen when
                    // bNoRFIDscreen is set, otherwise by setting bRFIDLoopEnMarcha. timeoutSCR is
                    // restarted from ticstime2.
                    if (bNoRFIDscreen)
                    {
                        bPassedrfid_Click(null, null);
                    }
                    else
                    {
                        bRFIDLoopEnMarcha = true;
                    }
                    bSelectedLanguage = true;

                    timeoutSCR = ticstime2;
                }

            }
            else
            {
                // Recorded before loading, so a load that fails part way still counts as the
                // current language on the next press.
                IdiomaAnterior = Convert.ToInt16(myBoton.Tag);

                // Each branch reads forward to its section header, which must match the whole line
                // exactly; a missing header runs to end of file, and the entry loop then stops at
                // once. A Tag outside 1000..1005 leaves the reader at the start of the file.
                if (Convert.ToInt16(myBoton.Tag) == 1000)
                {
                    do
                    {
                        s = filein.ReadLine();
                    } while (s != null && s != "[TEXT_SP]");
                }
                else if (Convert.ToInt16(myBoton.Tag) == 1001)
                {
                    do
                    {
                        s = filein.ReadLine();
                    } while (s != null && s != "[TEXT_UK]");
                }
                else if (Convert.ToInt16(myBoton.Tag) == 1002)
                {
                    do
                    {
                        s = filein.ReadLine();
                    } while (s != null && s != "[TEXT_FR]");
                }
                else if (Convert.ToInt16(myBoton.Tag) == 1003)
                {
                    do
                    {
                        s = filein.ReadLine();
                    } while (s != null && s != "[TEXT_GE]");
                }
                else if (Convert.ToInt16(myBoton.Tag) == 1004)
                {
                    do
                    {
                        s = filein.ReadLine();
                    } while (s != null && s != "[TEXT_IT]");
                }
                
                else if (Convert.ToInt16(myBoton.Tag) == 1005)
                {
                    do
                    {
                        s = filein.ReadLine();
                    } while (s != null && s != "[TEXT_CUSTOM]");
                }
                   
               

                // Reads key=value lines until a blank line or end of file, skipping lines that
                // start with ';'. The key is a Tag number, and the value is applied to every
                // control carrying that Tag.
                do
                {
                    s = filein.ReadLine();
                    if ((s == ""))
                    {
                        break;
                    }
                    if (s == null)
                    {
                        break;
                    }
                    // continue in a do-while jumps to the condition, which holds because a comment
                    // line is not empty, so reading goes on.
                    if ((s[0] == ';'))
                    {
                        continue;
                    }
                    

                    string[] words = s.Split('=');
                    param = words[0];
                    aux = words[1];
                    string[] words2 = null;
                    try
                    {
                        // A value containing commas becomes a multi-line entry; one without commas
                        // gives a single-element array.
                        words2 = aux.Split(',');
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Searches the form's controls and four nested levels below them; deeper
                        // controls are not reached. Convert.ToInt32 of a null Tag gives 0, so
                        // untagged controls match only key 0.
                        foreach (Control c in Controls)
                        {
                            if (Convert.ToInt32(c.Tag) == Int32.Parse(param))
                            {

                                 // Examples: "15=Hola" fits the font of controls tagged 15 through
                                 // AutoSizeFont, and "120=Start" just sets Text. "200=A,B" stores
                                 // A and B in MultitxtArray[200,0] and [200,1] when a control
                                 // tagged 200 exists, without changing its text; the key must be a
                                 // valid first index.
                                 if(words2.Length==1) //if its not multi-line text
                                {
                                    if (Convert.ToInt32(c.Tag) < 100)
                                    {
                                        // AutoSizeFont also writes the text, so tags under 100 get
                                        // both the text and a fitted font.
                                        c.Font = AutoSizeFont(c, aux);
									}
                                    else
                                    {
                                        c.Text = aux;
                                    }
                                }
                                else  //if its multi-line
                                {
                                    for (int i = 0; i < words2.Length; i++)
                                        MultitxtArray.SetValue(words2[i], Int32.Parse(param), i);

                                }
                                
                            }
                            foreach (Control x in c.Controls)
                            {
                                if (Convert.ToInt32(x.Tag) == Int32.Parse(param))
                                {
                                    if(words2.Length==1) //if its not multi-line text
                                    {
                                        if (Convert.ToInt32(x.Tag) < 100)
                                        {
                                            x.Font = AutoSizeFont(x, aux);
                                        }
                                        else
                                        {
                                            x.Text = aux;
                                        }
                                    }
                                    else  //if its multi-line
                                    {
                                        for (int i = 0; i < words2.Length; i++)
                                            MultitxtArray.SetValue(words2[i], Int32.Parse(param), i);

                                    }
                                }
                                foreach (Control y in x.Controls)
                                {
                                    if (Convert.ToInt32(y.Tag) == Int32.Parse(param))
                                    {
                                        if (words2.Length == 1) //if its not multi-line text
                                        {
                                            if (Convert.ToInt32(y.Tag) < 100)
                                            {
                                                y.Font = AutoSizeFont(y, aux);
                                            }
                                            else
                                            {
                                                y.Text = aux;
                                            }
                                        }
                                        else  //if its multi-line
                                        {
                                            for (int i = 0; i < words2.Length; i++)
                                                MultitxtArray.SetValue(words2[i], Int32.Parse(param), i);

                                        }
                                    }

                                    foreach (Control z in y.Controls)
                                    {

                                        if (Convert.ToInt32(z.Tag) == Int32.Parse(param))
                                        {
                                            if (words2.Length == 1) //if its not multi-line text
                                            {
                                                if (Convert.ToInt32(z.Tag) < 100)
                                                {
                                                    z.Font = AutoSizeFont(z, aux);
                                                }
                                                else
                                                {
                                                    z.Text = aux;
                                                }
                                            }
                                            else  //if its multi-line
                                            {
                                                for (int i = 0; i < words2.Length; i++)
                                                    MultitxtArray.SetValue(words2[i], Int32.Parse(param), i);

                                            }
                                        }

                                        foreach (Control w in z.Controls)
                                        {

                                            if (Convert.ToInt32(w.Tag) == Int32.Parse(param))
                                            {
                                                if (words2.Length == 1) //if its not multi-line text
                                                {
                                                    if (Convert.ToInt32(w.Tag) < 100)
                                                    {
                                                        w.Font = AutoSizeFont(w, aux);
                                                    }
                                                    else
                                                    {
                                                        w.Text = aux;
                                                    }
                                                }
                                                else  //if its multi-line
                                                {
                                                    for (int i = 0; i < words2.Length; i++)
                                                        MultitxtArray.SetValue(words2[i], Int32.Parse(param), i);

                                                }
                                            }
                                        }
                                    }
                                }

                            }
                        }

                        // Reset after every line that applies without an exception, so the flag
                        // reports only the last line read, not the whole section.
                        Error_LANG_INI_file = false;
                    }
                    catch (Exception ex1)
                    {
                        MessageBox.Show(ex1.ToString());
                        Error_LANG_INI_file = true;
                        
                    }
                } while (s != "");
                filein.Close();
                // With ModoFeria set, the stop-OK label takes the first multi-line entry for its
                // own Tag; if the last line failed, a fixed text is used instead.
                if (ModoFeria)
                {
                    if (!Error_LANG_INI_file)
                    {
                        l_ParoOK.Text = MultitxtArray.GetValue(Convert.ToInt32(l_ParoOK.Tag), 0).ToString();
                    }
                    else
                        l_ParoOK.Text = "RECARGA FINALIZADA CORRECTAMENTE";
                }

                // Same next step as for a repeated press, run only after the new texts are in
                // place.
                if (pushed)
                {
                    if (bNoRFIDscreen)
                    {
                        bPassedrfid_Click(null, null);
                    }
                    else
                    {
                        bRFIDLoopEnMarcha = true;
                    }
                    bSelectedLanguage = true;

                    timeoutSCR = ticstime2;
                }

            }
        }
        
        /// <summary>
        /// Writes texto into OBJ, restarts the font at 14 pt and grows it by 2 pt while the width
        /// exceeds a rough text-width estimate and the height still has room. Labels and other
        /// controls use different factors, and the estimate subtracts a few characters depending on
        /// the font name. Example: an Arial label 200 wide with 13 characters gives (13-3)*14*1.1 =
        /// 154 at 14 pt, then 176 at 16 and 198 at 18. It grows to 20 pt (220) and stops there,
        /// provided the height exceeds 1.6*18 = 28.8.
        /// </summary>
        private Font AutoSizeFont(Control OBJ, String texto)
        {
            OBJ.Text = texto;
            OBJ.Font = ChangeFontSize(OBJ.Font, 14);
            
            if (OBJ is Label)
            {


                if (OBJ.Font.Name == "Arial Narrow")
                {
                    // When the text has no more characters than the subtracted amount, the width
                    // estimate is zero or negative, so only the height test stops the growth.
                    while (OBJ.Width > ((OBJ.Text.Length - 10) * OBJ.Font.Size) * 1.1 && OBJ.Height > OBJ.Font.Size * 1.6)
                    {
                        OBJ.Font = ChangeFontSize(OBJ.Font, OBJ.Font.Size + 2);
                    }
                }
                else if (OBJ.Font.Name == "Arial")
                {
                    while (OBJ.Width > ((OBJ.Text.Length - 3) * OBJ.Font.Size) * 1.1 && OBJ.Height > OBJ.Font.Size * 1.6)
                    {
                        OBJ.Font = ChangeFontSize(OBJ.Font, OBJ.Font.Size + 2);
                    }
                }
                else
                {
                    while (OBJ.Width > ((OBJ.Text.Length - 9) * OBJ.Font.Size) * 1.1 && OBJ.Height > OBJ.Font.Size * 1.6)
                    {
                        OBJ.Font = ChangeFontSize(OBJ.Font, OBJ.Font.Size + 2);
                    }
                }
            }
            else
            {
                
                if (OBJ.Font.Name == "Arial Narrow")
                {
                    while (OBJ.Width > ((OBJ.Text.Length - 3) * OBJ.Font.Size) * 1.3 && OBJ.Height > OBJ.Font.Size * 2.8)
                    {
                        OBJ.Font = ChangeFontSize(OBJ.Font, OBJ.Font.Size + 2);
                    }
                }
                else
                {
                    while (OBJ.Width > ((OBJ.Text.Length - 3) * OBJ.Font.Size) * 1.6 && OBJ.Height > OBJ.Font.Size * 2.8)
                    {
                        OBJ.Font = ChangeFontSize(OBJ.Font, OBJ.Font.Size + 2);
                    }
                }
            }
            
            return OBJ.Font;
        }
        
        /// <summary>
        /// Returns a new Font with the same name and style at fontSize, or the same instance when
        /// font is null or already that size.
        /// </summary>
        public static Font ChangeFontSize(Font font, float fontSize)
        {
            if (font != null)
            {
                float currentFontSize = font.Size;

                if (!currentFontSize.Equals(fontSize))
                {
                    font = new Font(font.Name, fontSize, font.Style);
                }
            }
            return font;
        }

       /// <summary>
       /// Starts an external executable and waits one second before reading its main window handle
       /// into appWin. It then shows OTF with its timer1 running. Any exception is shown in a
       /// message box. appWin and pGame are cleared first, so they never refer to an earlier run.
       /// </summary>
       private void cBGameSol_Click(object sender, EventArgs e)
        {
            appWin = IntPtr.Zero;
            pGame = null;



            try
            {

                pGame = System.Diagnostics.Process.Start("\\FFSDISK\\Games\\Solitare.exe", null);
                Thread.Sleep(1000);
                appWin = pGame.MainWindowHandle;
                int p = pGame.Id;
               
                OTF.Show();
                OTF.timer1.Enabled = true;

               
                
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "Error");
            }


        }

       private void cB_CCSCANError_Click(object sender, EventArgs e)
       {
           // Clicking the indicator acknowledges the error by turning it white.
           cB_CCSCANError.BackColor = Color.White;
       }

       private void cB_EVCANError_Click(object sender, EventArgs e)
       {
           cB_EVCANError.BackColor = Color.White;
       }

       private void cB_NoIoCheck_CheckStateChanged(object sender, EventArgs e)
       {
           // Each diagnostic checkbox mirrors its Checked state into the matching flag on every
           // change, so the flag is only true while the box is ticked.
           if (cB_NoIoCheck.Checked)
               bNoIoCheck = true;
           else
               bNoIoCheck = false;
       }

       private void cB_NoLimitTime_CheckStateChanged(object sender, EventArgs e)
       {
           if (cB_NoLimitTime.Checked)
               bNoLimitTime = true;
           else
               bNoLimitTime = false;
       }
       
       private void cB_NoVdclinkNecesaria_CheckStateChanged(object sender, EventArgs e)
       {
           if (cB_NoVdclinkNecesaria.Checked)
               bNoNecesariaVdcLink = true;
           else
               bNoNecesariaVdcLink = false;
       }

       // Recurrente
        public void WorkerReadLocalDateTime(Object sender, EventArgs e)
        {
            // Writes labels, so it must run on the UI thread. The time comes from
            // WinCEGetLocalTime as a SYSTEMTIME; "00" is only a minimum width, so wYear keeps all
            // its digits and the date reads DD/MM/YYYY.
            SYSTEMTIME lpSystemTime = new SYSTEMTIME();

            WinCEGetLocalTime(ref lpSystemTime);
            l_DateTime.Text = lpSystemTime.wHour.ToString("00") + ":" + lpSystemTime.wMinute.ToString("00") + ":" + lpSystemTime.wSecond.ToString("00");
            l_DateDate.Text = lpSystemTime.wDay.ToString("00") + "/" + lpSystemTime.wMonth.ToString("00") + "/" + lpSystemTime.wYear.ToString("00");

        }

        #region Funciones para el resumen de recarga

        private void WorkerUpdateResumen(Object sender, EventArgs e)
        {
            // Records the end-of-charge values from the current labels and fields at the moment it
            // runs; HorInidato, SoCinidato and EnerCHdato are not set here.
            DatosRecarga.IDdato = l_TitularTjta.Text;

            SYSTEMTIME lpSystemTime = new SYSTEMTIME();
            WinCEGetLocalTime(ref lpSystemTime);

            DatosRecarga.HorFindato = lpSystemTime.wDay.ToString("00") + "/" + lpSystemTime.wMonth.ToString("00") + "/" + lpSystemTime.wYear.ToString("00") + " " +
            lpSystemTime.wHour.ToString("00") + ":" + lpSystemTime.wMinute.ToString("00") + ":" + lpSystemTime.wSecond.ToString("00");
            
            DatosRecarga.TimeCHdato = l_ChargingTime.Text;
            DatosRecarga.SoCfindato = SoC_Alcanzado;
            // Price is energy times 0.14, so 10 kWh gives 1.4; picBLogoGH_Click still shows " -- "
            // instead of this value.
            DatosRecarga.PriceCHdato = (float)(Convert.ToDouble(DatosRecarga.EnerCHdato) * 0.14f);    //Es muy subjetivo programar un modo de cálculo del precio
            DatosRecarga.ResultCHdato = TextDebug;



        }

        private void WorkerShowResumen(Object sender, EventArgs e)
        {
            // Stores the result text, then opens the summary through the same path as the logo
            // click, including its stage check.
            DatosRecarga.ResultCHdato = TextDebug;

            picBLogoGH_Click(sender, e);
        }
        
        private void picBLogoGH_Click(object sender, EventArgs e)
        {

            // Stages 2 to 30 leave the screen unchanged, so the summary opens only at stage 1 (or
            // below) or at 31 and above; at stage 1 the screen timeout is also restarted.
            if (EtapaCH > 1 && EtapaCH<31)
                return;

            if (EtapaCH == 1)
                timeoutSCR = ticstime2;

            p_ParoInfoPanel.Visible = false;
            
            l_IDdato.Text=DatosRecarga.IDdato;
            l_HorInidato.Text=DatosRecarga.HorInidato;
            l_HorFindato.Text=DatosRecarga.HorFindato;
            l_SoCinidato.Text=DatosRecarga.SoCinidato.ToString()+" %";
            l_SoCfindato.Text=DatosRecarga.SoCfindato.ToString()+" %";
            l_EnerCHdato.Text=DatosRecarga.EnerCHdato + " kWh";
            l_TimeCHdato.Text=DatosRecarga.TimeCHdato + " s";
            // The price stays hidden even though WorkerUpdateResumen computes PriceCHdato.
            l_PriceCHdato.Text = " -- ";
            l_ResultCHdato.Text=DatosRecarga.ResultCHdato;
            
            
            // Tab 6 is the summary screen that cB_AceptResume_Click leaves.
            tabC_CH.SelectedIndex = 6;
        }

        private void WorkerHideResumen(Object sender, EventArgs e)
        {
         
            // Hiding the summary is the same as pressing its accept button.
            cB_AceptResume_Click(sender, e);
        }

        private void cB_AceptResume_Click(object sender, EventArgs e)
        {

            // Goes back to tab 0 at stage 1 and to tab 7 otherwise. bContinue2Etap32 is set in
            // both cases because, despite its indentation, it sits outside the else.
            if (EtapaCH == 1)
                tabC_CH.SelectedIndex = 0;
            else
                tabC_CH.SelectedIndex = 7; 

                bContinue2Etap32 = true;
            
        }

        #endregion

           
       private void cB_NoISOtest_CheckStateChanged(object sender, EventArgs e)
       {
           // Mirrors into bNoISOtest, like the other diagnostic checkboxes.
           if (cB_NoISOtest.Checked)
               bNoISOtest = true;
           else
               bNoISOtest = false;
       }

       private void cB_Egg_Click(object sender, EventArgs e)
       {
           // Only reveals the engineering button; nothing here hides it again.
           bIngenieria.Visible = true;
       }









 

    }   //fin de la clase
}   //fin de WCE_CHAdeMO namespace
