/*
 * Runs the EV-side CAN port (port 2) of a CHAdeMO charger form and the screen updates tied to it.
 * OpenButton2_Click calls CreateCAN_EV to configure the port, then starts the worker threads.
 * CAN2_RX_EV drains port events and decodes frames 0x100, 0x101, 0x102 and 0xA into the shared
 * EV_CANmsg fields. It also forwards the requested current to the CCS port. Background threads
 * touch the UI only through BeginInvoke, with Worker* handlers reading shared text fields when
 * they run. Representa_Soc draws the battery bar, and CH_SUB_01_BatCompat turns the EV's reported
 * limits into flags and voltage and current limits.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Imaging;
using OpenNETCF.Threading;
using OpenNETCF.Net;
using OpenNETCF.Net.NetworkInformation;



namespace WCE_CHAdeMO
{
    public	partial class Form1 : System.Windows.Forms.Form
	{
        //**********************************************************
        //        KILL THREADS AND CLOSE PORTS
        //**********************************************************
        # region PORTS AND CLOSE
		// Events and member variables
        private void Form1_Closed(object sender, System.EventArgs e)
        {
            
         	// A null sender marks a call from code rather than from the form, so the confirmation
         	// box is skipped and the same shutdown runs straight away.
         	if(sender != null)
         	{
         		// OK runs the shutdown sequence; Cancel returns and leaves the application and
         		// every thread running.
         		DialogResult result = MessageBox.Show("CLOSE APPLICATION?", "EXIT", 
                                                      MessageBoxButtons.OKCancel, 
                                                      MessageBoxIcon.Exclamation, 
                                                      MessageBoxDefaultButton.Button1);
                if(result == DialogResult.OK)
                {
        			entry = null;
        			// Shutdown order: drop entry, abort the RFID thread, then clear the three CAN
        			// enable flags so the receive loops stop handling traffic.
        			th_RFID.Abort();
					bEn_CAN1_RX_CCS = false;
					bEn_CAN1_TX_CCS = false;
					bEn_CAN2_RX_EV = false;
					// The DLL is first told to stop sending, given one second, and only then told
					// to terminate before the application exits.
					CH_DLL_interface.DLL_HazEnviarSINO(false);
				    Thread.Sleep(1000);
					CH_DLL_interface.DLL_HazTerminarSINO(true);
                    Application.Exit();
                }
                else if(result == DialogResult.Cancel)
                    return;
         	}
         	else{
         		// Same sequence as the confirmed branch, run without asking.
         		entry = null;
         		th_RFID.Abort();
			    bEn_CAN1_RX_CCS = false;
			    bEn_CAN1_TX_CCS = false;
			    bEn_CAN2_RX_EV = false;
		    	CH_DLL_interface.DLL_HazEnviarSINO(false);
			    Thread.Sleep(1000);
			    CH_DLL_interface.DLL_HazTerminarSINO(true);
                Application.Exit();
         	}
         	
         		
        }
        
        #endregion
        
        //************************** FIN CIERRE ***********************
        //*************************************************************

        //=============================================================
        //==================== MODIFICAR COCHE EV  ====================
        //=============================================================
        public void WorkerStatusLabel1(object sender, System.EventArgs e)
        {
            // Runs on the UI thread through BeginInvoke and copies whatever thStatusTextToShow1
            // holds at that moment, so a later write from a worker thread can replace text queued
            // earlier.
            StatusLabel1.Text = thStatusTextToShow1;
            StatusLabel1.Update();
        }
        public void WorkerLost1(object sender, System.EventArgs e)
        {
            // Shows the lost-frame text prepared by the CAN1 side; Update forces an immediate
            // repaint instead of waiting for the message loop.
            LostLabel1.Text = thLostTextToShow1;
            LostLabel1.Update();
        }
        public void WorkerLEDccsOK(object sender, System.EventArgs e)
        {
            // Green LED for CCS bus activity; the error handler below turns it red.
            P_LedCAN_CCS.BackColor = Color.Lime;
            P_LedCAN_CCS.Update();
        }
        public void WorkerLEDccsErr(object sender, System.EventArgs e)
        {
            // Besides the LED, the CCS error button is also turned red, and this handler never
            // resets it to any other colour.
            P_LedCAN_CCS.BackColor = Color.Red;
            P_LedCAN_CCS.Update();
            cB_CCSCANError.BackColor = Color.Red;
            cB_CCSCANError.Update();
        }

        public void WorkerlStart(object sender, System.EventArgs e)
        {
            // This handler and the ones that follow only turn their signal label red; none of them
            // restores the colour.
            lStart.ForeColor = Color.Red;
        }
        public void WorkerlStop(object sender, System.EventArgs e)
        {
            lStop.ForeColor = Color.Red;
        }
        public void WorkerlEmerg(object sender, System.EventArgs e)
        {
            lEmerg.ForeColor = Color.Red;
        }
        public void WorkerlConsig(object sender, System.EventArgs e)
        {
            lConsig.ForeColor = Color.Red;
        }
        public void WorkerlOptoJ(object sender, System.EventArgs e)
        {
            lOptoJ.ForeColor = Color.Red;
        }
        public void WorkerlGNDfault(object sender, System.EventArgs e)
        {
            lGND.ForeColor = Color.Red;
        }
        public void WorkerlConLock(object sender, System.EventArgs e)
        {
            lConLock.ForeColor = Color.Red;
        }
        public void WorkerlIPman(object sender, System.EventArgs e)
        {
            lIPman.ForeColor = Color.Red;
        }

        private void WorkerPoVoIorefresh(object sender, System.EventArgs e)
        {
            // Measured voltage and current are copied from CCS frame 0x001 into the main labels.
            Vmedida.Text =  CCS_CANmsg.H001_fromCCS.Vo.ToString();
            Imedida.Text =  CCS_CANmsg.H001_fromCCS.Io.ToString();
          l_CapacidadACargar.Text = CapacidadACargar.ToString();
            // PoCCS is divided by 1000 and shown with one decimal, so 45230 becomes "45.2".
            Pmedida.Text =  (CCS_CANmsg.H006_fromCCS.PoCCS/1000.0).ToString("#0.0");
            long Eocch = Convert.ToInt64(CCS_CANmsg.H004_fromCCS.Eo);
            // Eo is divided by 1000 and by 3600 and shown with one decimal, so 7200000 becomes
            // "2.0".
            Emedida.Text =  (Eocch / 1000.0 /3600).ToString("#####0.0");
            // The charge record is updated only when the energy reading is non-zero, so a zero
            // reading keeps the last stored text.
            if(Eocch!=0){
                DatosRecarga.EnerCHdato = Emedida.Text;
            }
            // The insulation voltage is shown only in stage 12 once bCCSCH03started is set; in
            // every other case VoISO is zeroed in the shared CCS struct itself, not just on
            // screen, so any other reader also sees 0.
            if(EtapaCH==12 && bCCSCH03started)
                l_Viso.Text = l_Viso2.Text =CCS_CANmsg.H007_fromCCS.VoISO.ToString();
            else{
                CCS_CANmsg.H007_fromCCS.VoISO = 0;
            	l_Viso.Text = l_Viso2.Text =CCS_CANmsg.H007_fromCCS.VoISO.ToString();
            }
           	// Raw diagnostic values from CCS frames 0x006 and 0x001, the EV current request from
           	// frame 0x102, and the voltage limit last sent to the CCS.
           	l_PoCCS.Text= CCS_CANmsg.H006_fromCCS.PoCCS.ToString();
            l_VdcLink.Text= CCS_CANmsg.H006_fromCCS.VdcLink.ToString();
            l_Ta1.Text= CCS_CANmsg.H006_fromCCS.Ta1.ToString();
            l_Ta2.Text= CCS_CANmsg.H006_fromCCS.Ta2.ToString();
            l_Vo.Text= CCS_CANmsg.H001_fromCCS.Vo.ToString();
            l_Io.Text= CCS_CANmsg.H001_fromCCS.Io.ToString();
            l_Ireq.Text= EV_CANmsg.H102_fromEV.Ireq.ToString();
            l_Vlimit2CCS.Text= CCS_CANmsg.H008_toCCS.Limit_Volt.ToString();
        }


        private void WorkerlClear(object sender, System.EventArgs e)
        {
	        // Reuses the Clear button's click handler with null arguments so the worker thread
	        // gets the same clearing behaviour as the user.
	        bClear_Click(null,null);
		}
        
        private void WorkerShowBotonReset(object sender, System.EventArgs e)
        {
            // Restarts timedclink, places the reset button at a fixed spot, shows it, and hides
            // the technical assistance panel it would overlap.
            timedclink = 0;
			cB_Reset.Location = new Point(176, 357);
	        cB_Reset.Visible = true;
	        p_Asist_Tecnica2.Visible  = false;
		}

        private void WorkerHideBotonReset(object sender, System.EventArgs e)
        {
			// Only hides the button; timedclink and the assistance panel are left as they are.
			cB_Reset.Visible = false;
		}
        //=============================================================
        //==================== FIN COCHE EV  ==========================
        //=============================================================

        //=============================================================
        //==================== MODIFICAR COCHE CCS  ===================
        //=============================================================
        /// <summary>
		/// Event handler for openButton2.
		/// </summary>
		private void OpenButton2_Click(object sender, System.EventArgs e)
		{
			// See if we need to open the port
			if (!PtoAbierto2) 
			{
				// Opening: configure the port, mark it open, read the driver version, then start
				// the threads that depend on the open port.
				try
				{
                    // Setup the CAN device for EV
                    CreateCAN_EV();
                    // If it did not cause an exception we can conclude the open was successful.
                    OpenLabel2.Text = "Open2 OK";
					// Enable the GetStatus button.
                    StatusButton2.Enabled = true;
					// Indicate the port is open so that the button changes to "Close CAN".
					PtoAbierto2 = true;
					// PtoAbierto2 decides the next click: true makes the next click take the close
					// branch below.
					OpenButton2.Text = "Cerrar CAN2";

                    // The properties are read again here only to append the driver version to the
                    // open label.
                    pCAN2_EV.ReadProperties( ref CANprop2_EV);
                    OpenLabel2.Text = OpenLabel2.Text + " v" + CANprop2_EV.version.ToString();
                    // In ModoFeria none of the four CAN/CHAdeMO threads are started; only the RFID
                    // thread below runs.
                    if(!ModoFeria){
						// Receive thread, above normal priority so incoming EV frames are handled
						// ahead of the normal-priority senders.
						th_CAN2_RX_EV = new Thread2(new ThreadStart(CAN2_RX_EV));
						th_CAN2_RX_EV.IsBackground = true;
						th_CAN2_RX_EV.Priority = ThreadPriority.AboveNormal;
						th_CAN2_RX_EV.Start();

						// TRANSMISION DEL COCHE que manehga 1.0 version de CHAdeMO ********
						th_CAN2_TX_EV = new Thread2(new ThreadStart(Comenzar_EJEC_DLL));
						// Background threads do not keep the process alive, so Application.Exit
						// ends them along with the form.
						th_CAN2_TX_EV.IsBackground = true;
						th_CAN2_TX_EV.Priority = ThreadPriority.Normal;
						th_CAN2_TX_EV.Start();

						// TRANSMISION DL INFO for debug
						th_CAN2_TXinfo_EV = new Thread2(new ThreadStart(Refresh_InfoTX_CAN2));
						// Thread for Refresh_InfoTX_CAN2, the debug info transmission named in the
						// comment above.
						th_CAN2_TXinfo_EV.IsBackground = true;
						th_CAN2_TXinfo_EV.Priority = ThreadPriority.Normal;
						th_CAN2_TXinfo_EV.Start();

						// Stage machine thread (CHAdeMO_Etapas), also above normal priority.
						th_CHAdeMO = new Thread2(new ThreadStart(CHAdeMO_Etapas));
						th_CHAdeMO.IsBackground = true;
						th_CHAdeMO.Priority = ThreadPriority.AboveNormal;
						th_CHAdeMO.Start();
						// **************************************************
                    }
						// The RFID thread starts in both modes; Form1_Closed aborts it through
						// th_RFID.
						th_RFID = new Thread2(new ThreadStart(Main_RFID));
						th_RFID.IsBackground = true;
						th_RFID.Priority = ThreadPriority.Normal;
						th_RFID.Start();
						bRFIDLoopEnMarcha = false;

                }
				catch (FS.NetDCU.CanPortException pe)
				{
					// Each known driver error code is shown by name on the open label. A code not
					// listed leaves the label as it was, and in every case PtoAbierto2 stays
					// unchanged.
					switch (pe.Reason)
					{
						case (int)FS.NetDCU.CanPort.ErrorCode.ERROR_FILE_NOT_FOUND:
							OpenLabel2.Text = ("ERROR_FILE_NOT_FOUND");
							break;
						case (int)FS.NetDCU.CanPort.ErrorCode.ERROR_ACCESS_DENIED:
							OpenLabel2.Text = ("ERROR_ACCESS_DENIED");
							break;
						case (int)FS.NetDCU.CanPort.ErrorCode.ERROR_INVALID_HANDLE:
							OpenLabel2.Text = ("ERROR_INVALID_HANDLE");
							break;
						case (int)FS.NetDCU.CanPort.ErrorCode.ERROR_NOT_READY:
							OpenLabel2.Text = ("ERROR_NOT_READY");
							break;
						case (int)FS.NetDCU.CanPort.ErrorCode.ERROR_WRITE_FAULT:
							OpenLabel2.Text = ("ERROR_WRITE_FAULT");
							break;
						case (int)FS.NetDCU.CanPort.ErrorCode.ERROR_INVALID_PARAMETER:
							OpenLabel2.Text = ("ERROR_INVALID_PARAMETER");
							break;
						case (int)FS.NetDCU.CanPort.ErrorCode.ERROR_INVALID_NAME:
							OpenLabel2.Text = "ERROR_INVALID_NAME";
							break;
					}
				}
			}
			else 
			{
				// Port was already open, so we indeed wanted to close it.
				// We do this by attempting to destruct the object, which should trigger the port closure.
				try
				{
					// Close the port.			
					OpenLabel2.Text = "Closed2 OK";
					// Indicate the port is closed so that the button changes to "Open CAN".
					OpenButton2.Enabled = true;
					// Disable the GetStatus button.
					StatusButton2.Enabled = false;
					// Clear the status display.
					StatusLabel2.Text ="";
					// Modify buttons to support the opening of a port.
					OpenButton2.Text = "Abrir CAN2";
					// Clearing the flag and the frame counter first means the next click opens the
					// port again from a zero count.
					PtoAbierto2 = false;
					receivedframes2 = 0;
					// Only the receive thread is aborted here, and only if it is still running.
					if(th_CAN2_RX_EV.IsAlive){
						th_CAN2_RX_EV.Abort();
					}
					th_CAN2_RX_EV = null;
					// Dropping the only reference held here and forcing a collection lets the
					// port's finalizer release the device, as the comment below says.
					pCAN2_EV = null;
					// Fuerza el destructor new CanPort
					GC.Collect();
				}
				catch 
				{
					// Any exception while closing only changes the label; PtoAbierto2 has already
					// been set to false by then.
					OpenLabel2.Text = "Failed to Close CANUSB2";
				}
			}
		}

		/// <summary>
		/// Constructor for the CanPort object.
		/// </summary>
		private void CreateCAN_EV()
		{
			// Create a CAN port
            pCAN2_EV = new FS.NetDCU.CanPort("CID2:",  FS.NetDCU.CanPort.CanAccess.READ | FS.NetDCU.CanPort.CanAccess.WRITE); 

			// Read the CAN port properties.
            pCAN2_EV.ReadProperties(ref CANprop2_EV);

			// set the driver mode to normal
            pCAN2_EV.SetCanMode((FS.NetDCU.CanPort.CanMode)FS.NetDCU.CanPort.CanMode.NORMAL);
			// set the baud rate
            pCAN2_EV.SetBaudrate(CANbaudrate2_EV);
            
			// Change the format so it is not extended
            pCAN2_EV.SetDefaultFrameFormat((FS.NetDCU.CanPort.CanTransmitFormat)FS.NetDCU.CanPort.CanTransmitFormat.STANDARD_FORMAT); 
            // Setup the error handling
			pCAN2_EV.HandleErrorsViaReturn(true); // This causes the driver to return an error code when we do a WaitCommEvent().

			// ACCEPTANCE FILTER
			pCAN2_EV.ReadAcceptanceFilter(ref CANfilter2_EV);
			// The acceptance filter is read first so that the other fields keep the driver's
			// values; only code and mask are replaced, code by 0 and mask by all ones.
			CANfilter2_EV.code = 0x000;
			CANfilter2_EV.mask = uint.MaxValue;
			pCAN2_EV.WriteAcceptanceFilter(ref CANfilter2_EV);

            // The event mask is set to EV_ALL so WaitCommEvent reports every event type that the
            // switch in CAN2_RX_EV handles.
            pCAN2_EV.GetCommMask(ref CANmask2_EV);
            CANmask2_EV = FS.NetDCU.CanPort.CanEventFlags.EV_ALL;
            pCAN2_EV.SetCommMask(CANmask2_EV);
           
            // Init comes last, after mode, baud rate, frame format, error handling, filter and
            // mask have been set.
            pCAN2_EV.Init();
		}
		
		
		/// <summary>   CAN2_RX_EV ---------------------------  thread2
		/// Asynchronous process to receive CAN bus messages.
		/// </summary>
		private void CAN2_RX_EV()
		{
			// j holds the last ReadEventData result; the inner loop runs only while it is 0.
			int j =1;
			while(true)
			{
				
                // While bEn_CAN2_RX_EV is false the thread polls the flag every 100 ms without
                // touching the port; Form1_Closed clears it to stop handling traffic.
                if (bEn_CAN2_RX_EV)
                {
                
                    // Every queued event is drained before the thread blocks again in
                    // WaitCommEvent below.
                    while ((j = pCAN2_EV.ReadEventData(ref CANevent2_EV)) == 0)
				{
					switch (CANevent2_EV.event_type)
					{
						case FS.NetDCU.CanPort.CanEventFlags.EV_RECEIVE:
                            //ver cual CAN envía la info
                            MaqOrigen2 = 0; // 0 -> EV
                            // The driver's lost count is added to a running total, so three events
                            // each reporting 2 lost frames give 6.
                            if (CANevent2_EV.lost > 0)
                            {
                                LostCANmsg2 = LostCANmsg2 + CANevent2_EV.lost;
                                thLostTextToShow2 = LostCANmsg2.ToString();
                                LostLabel2.BeginInvoke(new EventHandler(WorkerLost2));
							}
                            // Any received frame counts as link activity: the EV counter returns
                            // to zero, and if a failure was flagged the recovery flag is set.
                            iCntCAN_EV = 0;	//Resetea el contador para ver desconexiones con coche EV
                            if (bfalloCAN_EV) bvueltafalloCAN_EV = true;

							// Dispatch on the standard 11-bit identifier; any other id is ignored
							// apart from the LED and counter updates after the switch.
							switch (CANevent2_EV.data.id)
							{
                                //COMMUNICATION PROTOCOL START *****************************************
                                case 0x100:    //  MSG IDENTIFIER = 0x100   id = 256
									bRXfromEV_100 = true;
									receivedframes2++;
                                    // Two bytes, low byte first: msg[4]=0xF4 and msg[5]=0x01 give
                                    // 244 + 1*256 = 500.
                                    EV_CANmsg.H100_fromEV.BAT_MX = (ushort)(CANevent2_EV.data.msg[4] + CANevent2_EV.data.msg[5] * 256);
                                    EV_CANmsg.H100_fromEV.TotBatCap = CANevent2_EV.data.msg[6];
                                    break;
                                case 0x101:     //MSG IDENTIFIER = 0x101   id = 257
									bRXfromEV_101 = true;
                                    receivedframes2++;
                                    // Bytes 1 and 2 are stored as two separate values, not joined
                                    // into a 16-bit number.
                                    EV_CANmsg.H101_fromEV.CHG_TM0 = CANevent2_EV.data.msg[1];
                                    EV_CANmsg.H101_fromEV.CHG_TM1 = CANevent2_EV.data.msg[2];
                                    break;
                                case 0x102:     // MSG IDENTIFIER = 0x102   id = 258
									bRXfromEV_102 = true;
                                    receivedframes2++;
                                    EV_CANmsg.H102_fromEV.ChadeMOver = CANevent2_EV.data.msg[0];
                                    // CHG_MX uses the same low-byte-first rule from bytes 1 and 2.
                                    EV_CANmsg.H102_fromEV.CHG_MX = (ushort)(CANevent2_EV.data.msg[1] + CANevent2_EV.data.msg[2] * 256);
                                    // The chained assignment stores the request both in the EV
                                    // record and in the CCS outgoing record.
                                    EV_CANmsg.H102_fromEV.Ireq = CCS_CANmsg.H008_toCCS.Ireq = CANevent2_EV.data.msg[3];
                                    // Se manda la Ireq al CCS aquí en lugar de en la función H108 para
                                    //  que se actualice, independientemente de la etapa en la que estemos...
                                    if (EV_CANmsg.H102_fromEV.Ireq > Limite.IreqMin)
                                    {
                                        // Only byte 0 of BufCan108_CCS is written here; the other
                                        // seven bytes go out with whatever they last held. The
                                        // frame goes on the CCS port (pCAN1_CCS) as extended id
                                        // 0x008 with length 8.
                                        BufCan108_CCS[0] = CCS_CANmsg.H008_toCCS.Ireq;
                                        pCAN1_CCS.WriteTransmitData((FS.NetDCU.CanPort.CanTransmitFormat)FS.NetDCU.CanPort.CanTransmitFormat.EXTENDED_FORMAT, 0x008, 0, 8, BufCan108_CCS);
									}
                                    EV_CANmsg.H102_fromEV.Fault_flag = CANevent2_EV.data.msg[4];
                                    EV_CANmsg.H102_fromEV.Stat_flag  = CANevent2_EV.data.msg[5];
                                    EV_CANmsg.H102_fromEV.RemBatCap  = CANevent2_EV.data.msg[6];
                                    break;
								case 0xA:
									// Frame 0xA only clears bBatConnected; unlike the other ids it
									// does not increment receivedframes2 or set a bRXfromEV flag.
									bBatConnected = false;
                                    break;
								//COMMUNICATION PROTOCOL END *******************************************
							}
                            // The count is published to a shared field and the LED worker is
                            // queued for every received frame, whatever its id.
                            thReceivedTextToShow2 = receivedframes2;
                            P_LedCAN_EV.BeginInvoke(new EventHandler(WorkerLEDevOK));
							break;
						case FS.NetDCU.CanPort.CanEventFlags.EV_TRANSMIT:
							// Non-receive events only set the status text; the label update queued
							// after the switch shows it.
							thStatusTextToShow2 = "Transmitted";
							// Update the StatusLabel2
							StatusLabel2.BeginInvoke(new EventHandler(WorkerUpdate2));
							break;
						case FS.NetDCU.CanPort.CanEventFlags.EV_WARNING:
							thStatusTextToShow2 = "Warning";
							// Update the StatusLabel2
							StatusLabel2.BeginInvoke(new EventHandler(WorkerUpdate2));
							break;
						case FS.NetDCU.CanPort.CanEventFlags.EV_ERROR:
							thStatusTextToShow2 = "Bus Error";
                            // Bus errors and overruns turn the EV LED and the EV error button red
                            // through WorkerLEDevErr.
                            P_LedCAN_EV.BeginInvoke(new EventHandler(WorkerLEDevErr));
							break;
						case FS.NetDCU.CanPort.CanEventFlags.EV_ARBIT_LOST:
							thStatusTextToShow2 = "Arbitration lost";
							break;
						case FS.NetDCU.CanPort.CanEventFlags.EV_OVERRUN:
							thStatusTextToShow2 = "Overrun";
                            P_LedCAN_EV.BeginInvoke(new EventHandler(WorkerLEDevErr));
							break;

						case FS.NetDCU.CanPort.CanEventFlags.EV_DEVICE_CHANGED:
							thStatusTextToShow2 = "Device changed";
							break;

						case FS.NetDCU.CanPort.CanEventFlags.EV_PASSIVE:
							thStatusTextToShow2 = "Passive";
							break;

						case FS.NetDCU.CanPort.CanEventFlags.EV_ENTERING_STANDBY:
							thStatusTextToShow2 = "Entering standby";
							break;

						case FS.NetDCU.CanPort.CanEventFlags.EV_LEAVING_STANDBY:
							thStatusTextToShow2 = "Leaving standby";
							break;
					}
					// Queued after each event, receive events included, so the label keeps the
					// last non-receive status until a new one arrives.
					StatusLabel2.BeginInvoke(new EventHandler(WorkerStatusLabel2));
				}
				// Blocks until the driver has another event; with errors handled via return, a
				// non-zero code is treated as fatal and thrown out of the loop, ending this
				// thread.
				int code = pCAN2_EV.WaitCommEvent(ref  CANmask2_EV);
				if (code != 0) throw new FS.NetDCU.CanPortException("Error in WaitCommEvent2()", code); // if a fatal error has occurred throw an exception.
                } // fin RX_bEn_CAN2
                else
                {
                    Thread2.Sleep(100);
                }		
			} // fin while(true)
		} // fin CAN2_RX_EV

        /// <summary>
        /// LED2_EV Worker.
        /// </summary>
        public void WorkerStatusLabel2(object sender, System.EventArgs e)
        {
            // Shares thStatusTextToShow2 with WorkerUpdate2, so both show the same text; the later
            // one to run wins.
            StatusLabel2.Text = thStatusTextToShow2;
            StatusLabel2.Update();
        }
        public void WorkerLEDevOK(object sender, System.EventArgs e)
        {
            // Green while EV frames arrive; WorkerLEDevErr turns it red.
            P_LedCAN_EV.BackColor = Color.Lime;
            P_LedCAN_EV.Update();
        }
        public void WorkerLEDevErr(object sender, System.EventArgs e)
        {
            // The EV error button is also turned red, and no shown code resets it.
            P_LedCAN_EV.BackColor = Color.Red;
            P_LedCAN_EV.Update();
            cB_EVCANError.BackColor = Color.Red;
            cB_EVCANError.Update();
        }

        public void WorkerUpdate2(object sender, System.EventArgs e)
		{
            StatusLabel2.Text = thStatusTextToShow2;
            StatusLabel2.Update();
        }

		public void WorkerLost2(object sender, System.EventArgs e)
		{
			LostLabel2.Text = thLostTextToShow2;
			LostLabel2.Update();
        }

        
        public void WorkerUpdateEtapa(object sender, System.EventArgs e)
        {
            // Shows the current stage number, then repaints p_BarraIngen rather than the label.
            l_numEtapa.Text = EtapaCH.ToString();
            p_BarraIngen.Update();
        }
        
        public void WorkerUpdatelDebug(object sender, System.EventArgs e)
        {
            // ldebug1 and the stop-info label both receive TextDebug before the panel is shown or
            // hidden.
            ldebug1.Text = TextDebug;  // solo depuracion
            l_ParoInfoLabel.Text = TextDebug;  // solo depuracion
            // Non-empty text moves the stop panel to (31, 180), shows it and brings the label to
            // the front; an empty string hides the panel.
            if(TextDebug!=""){
                l_ParoInfoLabel.Text = TextDebug;  // solo depuracion
            	p_ParoInfoPanel.Location = new Point(31, 180);   
            	p_ParoInfoPanel.Visible = true;
                l_ParoInfoLabel.BringToFront();
			}
            else{
                p_ParoInfoPanel.Visible = false;
                p_ParoInfoPanel.Update();
            }
        }
        
		
		public void WorkerISOshow(object sender, System.EventArgs e)
		{
			// The insulation panel appears only while EtapaCH is 12; in other stages this handler
			// does nothing and does not hide it.
			if(EtapaCH == 12){
                p_VerifAisla.Visible = true;
                p_VerifAisla.Update();
            }
        }

        
		public void WorkerISObegin(object sender, System.EventArgs e)
		{
			// Dark orange marks the test as started; TextISObegin is shown unchanged.
			l_VerifAisla.ForeColor = Color.DarkOrange;
	        l_VerifAisla.Text = TextISObegin;
			l_VerifAisla.Update();
		}
		
		public void WorkerISOresultOK(object sender, System.EventArgs e)
		{
			l_VerifAisla.ForeColor = Color.LimeGreen;
	        // The prefix comes from MultitxtArray at the row given by the label's Tag and column
	        // 1, followed by TextISOresult; the font is then resized to fit the new text.
	        l_VerifAisla.Text = MultitxtArray.GetValue(Convert.ToInt32(l_VerifAisla.Tag), 1).ToString() + TextISOresult;
            l_VerifAisla.Font = AutoSizeFont(l_VerifAisla, l_VerifAisla.Text);
			l_VerifAisla.Update();
		}
		
		public void WorkerISOresultFail(object sender, System.EventArgs e)
		{
			l_VerifAisla.ForeColor = Color.Red;
	        // Same text building as the OK case; only the red colour differs.
	        l_VerifAisla.Text = MultitxtArray.GetValue(Convert.ToInt32(l_VerifAisla.Tag), 1).ToString() + TextISOresult;
            l_VerifAisla.Font = AutoSizeFont(l_VerifAisla, l_VerifAisla.Text);
			l_VerifAisla.Update();
		}

        //******************************* CANUSB  ****************************
        //********************************************************************
		/// <summary>
		/// Event handler for statusButton2 
		/// </summary>
		private void StatusButton2_Click(object sender, System.EventArgs e)
		{
         	try
			{
                // Reads the driver properties on demand; if pCAN2_EV is null or the read fails,
                // the catch shows the failure text.
                pCAN2_EV.ReadProperties(ref CANprop2_EV);
				StatusLabel2.Text = CANprop2_EV.name;
			}
			catch
			{
                StatusLabel2.Text = "Failed to get name information";
			}
        }
        
		/// <summary>
		/// Representa SoC batería del coche conectado
		/// </summary>
        private void Representa_Soc(object sender, System.EventArgs e)
        {
#region Representa SOC
            // All five segments start hidden, and each band below turns its own back on, so a
            // segment above the current level stays hidden.
            cB_P1.Visible = cB_P2.Visible = cB_P3.Visible = cB_P4.Visible = cB_P5.Visible = false;
			// parpa flips on each call, so the segment for the band being filled shows on one call
			// and hides on the next.
			parpa = !parpa;	//cambia el estado de la flag para hacer aparecer y desaparecer las barritas del SoC bateria

            try
            {
                // A remaining capacity above the total is clamped to 100; otherwise SoC is
                // remaining over total times 100, so 45 of 90 gives 50.0.
                if (EV_CANmsg.H102_fromEV.RemBatCap > EV_CANmsg.H100_fromEV.TotBatCap)
                    SoC_Alcanzado_decimal = 100;
                else
                    SoC_Alcanzado_decimal = ((double)EV_CANmsg.H102_fromEV.RemBatCap / (double)EV_CANmsg.H100_fromEV.TotBatCap) * 100;
                // The cast truncates, so 49.9 becomes 49.
                SoC_Alcanzado = (int)SoC_Alcanzado_decimal;
            }
            catch
            {
            }
            // The total is divided by 10 with integer division, so 85 shows "8".
            l_TotalBatCap.Text = ((int)(EV_CANmsg.H100_fromEV.TotBatCap/10)).ToString();
            l_SoC100.Text = SoC_Alcanzado.ToString() + "%";
            l_SoC100.Update();
            // Each segment is 3.3 px per percent above its band start, capped at 63 px (about 19
            // percent). A band blinks while SoC is below its upper edge and stays steady above it.
            // At 50%: P1 and P2 are capped at 63, P3 is (50-39)*3.3 = 36 and blinks yellow, P4 and
            // P5 stay hidden.
            if (SoC_Alcanzado > 0)
            {
                cB_P1.Width = (int)((SoC_Alcanzado) * 3.3);
                if (cB_P1.Width > 63)
                    cB_P1.Width = 63;
                // The text colour is set only on the visible half of a blink, so it follows the
                // band currently being filled.
                if (SoC_Alcanzado < 20)
                {
                    if (parpa)
                    {
                        cB_P1.Visible = true;
                        l_SoC100.ForeColor = Color.Red;
                    }
                    else
                    {
                        cB_P1.Visible = false;
                    }
                }
                else
                    cB_P1.Visible = true;
            }
            // Band edges are 20, 39, 59 and 79. At exactly 20, P1 is steady and full width while
            // P2 is not drawn because 20 > 20 is false.
            if (SoC_Alcanzado > 20)
            {
                cB_P2.Width = (int)(((SoC_Alcanzado) - 20) * 3.3);
                if (cB_P2.Width > 63)
                    cB_P2.Width = 63;
                if (SoC_Alcanzado < 40)
                {
                    if (parpa)
                    {
                        cB_P2.Visible = true;
                        l_SoC100.ForeColor = Color.DarkOrange;
                    }
                    else
                    {
                        cB_P2.Visible = false;
                    }
                }
                else
                    cB_P2.Visible = true;
            }
            if (SoC_Alcanzado > 39)
            {
                cB_P3.Width = (int)(((SoC_Alcanzado) - 39) * 3.3);
                if (cB_P3.Width > 63)
                    cB_P3.Width = 63;
                if (SoC_Alcanzado < 60)
                {
                    if (parpa)
                    {
                        cB_P3.Visible = true;
                        l_SoC100.ForeColor = Color.Yellow;
                    }
                    else
                    {
                        cB_P3.Visible = false;
                    }
                }
                else
                    cB_P3.Visible = true;
            }
            if (SoC_Alcanzado > 59)
            {
                cB_P4.Width = (int)(((SoC_Alcanzado) - 59) * 3.3);
                if (cB_P4.Width > 63)
                    cB_P4.Width = 63;
                if (SoC_Alcanzado < 79)
                {
                    if (parpa)
                    {
                        cB_P4.Visible = true;
                        l_SoC100.ForeColor = Color.Aqua;
                    }
                    else
                    {
                        cB_P4.Visible = false;
                    }
                }
                else
                    cB_P4.Visible = true;
            }
            if (SoC_Alcanzado > 79)
            {
                cB_P5.Width = (int)(((SoC_Alcanzado) - 79) * 3.3);
                if (cB_P5.Width > 63)
                    cB_P5.Width = 63;
                // Below 100 the last segment blinks in lime; at 100 or above it stays steady.
                if (SoC_Alcanzado < 100)
                {
                    if (parpa)
                    {
                        cB_P5.Visible = true;
                        l_SoC100.ForeColor = Color.Lime;
                    }
                    else
                    {
                        cB_P5.Visible = false;
                    }
                }
                else
                    cB_P5.Visible = true;
            }
#endregion
        }
        private void Representa_Soc_Feria(object sender, System.EventArgs e)
        {
#region Representa SOC para modo feria
            cB_P1.Visible = cB_P2.Visible = cB_P3.Visible = cB_P4.Visible = cB_P5.Visible = false;
			// Same display as Representa_Soc, but the level is not worked out from the EV frames.
			parpa = !parpa;	//cambia el estado de la flag para hacer aparecer y desaparecer las barritas del SoC bateria
								
            try
            {
                // Uses whatever SoC_Alcanzado_decimal already holds, with the same truncating
                // cast.
                SoC_Alcanzado = (int)SoC_Alcanzado_decimal;
            }
            catch
            {
            }
            l_TotalBatCap.Text = ((int)(EV_CANmsg.H100_fromEV.TotBatCap / 10)).ToString();
            // The second assignment replaces the computed value, so the label shows "20".
            l_TotalBatCap.Text = "20";
            l_SoC100.Text = SoC_Alcanzado.ToString() + "%";
            l_SoC100.Update();
            // The segment widths, band edges, blinking and colours below match Representa_Soc.
            if (SoC_Alcanzado > 0)
            {
                cB_P1.Width = (int)((SoC_Alcanzado) * 3.3);
                if (cB_P1.Width > 63)
                    cB_P1.Width = 63;
                if (SoC_Alcanzado < 20)
                {
                    if (parpa)
                    {
                        cB_P1.Visible = true;
                        l_SoC100.ForeColor = Color.Red;
                    }
                    else
                    {
                        cB_P1.Visible = false;
                    }
                }
                else
                    cB_P1.Visible = true;
            }
            if (SoC_Alcanzado > 20)
            {
                cB_P2.Width = (int)(((SoC_Alcanzado) - 20) * 3.3);
                if (cB_P2.Width > 63)
                    cB_P2.Width = 63;
                if (SoC_Alcanzado < 40)
                {
                    if (parpa)
                    {
                        cB_P2.Visible = true;
                        l_SoC100.ForeColor = Color.DarkOrange;
                    }
                    else
                    {
                        cB_P2.Visible = false;
                    }
                }
                else
                    cB_P2.Visible = true;
            }
            if (SoC_Alcanzado > 39)
            {
                cB_P3.Width = (int)(((SoC_Alcanzado) - 39) * 3.3);
                if (cB_P3.Width > 63)
                    cB_P3.Width = 63;
                if (SoC_Alcanzado < 60)
                {
                    if (parpa)
                    {
                        cB_P3.Visible = true;
                        l_SoC100.ForeColor = Color.Yellow;
                    }
                    else
                    {
                        cB_P3.Visible = false;
                    }
                }
                else
                    cB_P3.Visible = true;
            }
            if (SoC_Alcanzado > 59)
            {
                cB_P4.Width = (int)(((SoC_Alcanzado) - 59) * 3.3);
                if (cB_P4.Width > 63)
                    cB_P4.Width = 63;
                if (SoC_Alcanzado < 79)
                {
                    if (parpa)
                    {
                        cB_P4.Visible = true;
                        l_SoC100.ForeColor = Color.Aqua;
                    }
                    else
                    {
                        cB_P4.Visible = false;
                    }
                }
                else
                    cB_P4.Visible = true;
            }
            if (SoC_Alcanzado > 79)
            {
                cB_P5.Width = (int)(((SoC_Alcanzado) - 79) * 3.3);
                if (cB_P5.Width > 63)
                    cB_P5.Width = 63;
                if (SoC_Alcanzado < 100)
                {
                    if (parpa)
                    {
                        cB_P5.Visible = true;
                        l_SoC100.ForeColor = Color.Lime;
                    }
                    else
                    {
                        cB_P5.Visible = false;
                    }
                }
                else
                    cB_P5.Visible = true;
            }

#endregion
        }

		/// <summary>
		/// Compatibilidad de las baterias de los coches tipo CHAdeMO
		/// </summary>
		private void CH_SUB_01_BatCompat()
		{
            // Failure codes of battery compatibility
            if(EV_CANmsg.H102_fromEV.CHG_MX > EV_CANmsg.H100_fromEV.BAT_MX)
                EV_CANmsg.H109_toEV.Stat_flag |= 0x10;// !BATVOLLIM; High battery Ovltage
            // These flags are only OR'd into Stat_flag; bits set earlier stay set.
            if(EV_CANmsg.H102_fromEV.CHG_MX > Limite.LIMIT_V)
                EV_CANmsg.H109_toEV.Stat_flag |= 0x08;// !CHARGVOLLIM ; Ignore EV battery maximum charging voltage excessive vehicle input
            
            // Keep sure the EV computed maximum voltage is not bigger than the maximum total output voltage in charger
            ushort Vmax = 0;
            // The voltage limit sent to both the CCS and the EV is the smaller of the battery
            // maximum and the charger limit; with BAT_MX 410 and LIMIT_V 500 both receive 410.
            if(EV_CANmsg.H100_fromEV.BAT_MX > Limite.LIMIT_V)
                CCS_CANmsg.H008_toCCS.Limit_Volt = EV_CANmsg.H108_toEV.LIMIT_VOLT = Limite.LIMIT_V;
            else
                CCS_CANmsg.H008_toCCS.Limit_Volt = EV_CANmsg.H108_toEV.LIMIT_VOLT = EV_CANmsg.H100_fromEV.BAT_MX;
            
			// Vmax is the smaller of the EV's requested maximum and the charger limit, and it is
			// the divisor for the current limit below.
			if(EV_CANmsg.H102_fromEV.CHG_MX < Limite.LIMIT_V)
				Vmax = EV_CANmsg.H102_fromEV.CHG_MX;
			else
				Vmax = Limite.LIMIT_V;
			
			try{
				// The current limit is power divided by voltage. For example, 50000 / 500 gives
				// 100. It is capped at Io_CH_MAX before the cast to byte, so a low voltage cannot
				// wrap it. A zero Vmax ends up in the catch, which shows the error text.
				EV_CANmsg.H108_toEV.Limit_Ich = (byte)Math.Min(Limite.POWER_CH_MAX/Vmax, Limite.Io_CH_MAX);
    	        if(EV_CANmsg.H108_toEV.Limit_Ich > Limite.Io_CH_MAX){
    	        	EV_CANmsg.H108_toEV.Limit_Ich = Limite.Io_CH_MAX;
    	        }
			}catch{
				// Besides a zero Vmax, any exception in the block ends here; the text goes to the
				// debug label and the stop panel through WorkerUpdatelDebug.
				TextDebug = "ECU error: Div 0 en CH01";
            	ldebug1.BeginInvoke(new EventHandler(WorkerUpdatelDebug));
			}
            //Control added for configuration at 125A
            if (EV_CANmsg.H108_toEV.Limit_Ich > Limite.Io_CH_MAX) EV_CANmsg.H108_toEV.Limit_Ich = Limite.Io_CH_MAX;
            // Welding relay support is reported as 1, and the fixed charger voltage limit is sent
            // regardless of the value computed above.
            EV_CANmsg.H108_toEV.CHsupportWeldingRelay = 1;
            //Skoda 5GT has got problems to understand the new CHAdeMO specification
            EV_CANmsg.H108_toEV.Limit_Vch = Limite.LIMIT_V;
            // Bytes 6 and 7 of the EV-bound 0x108 record are cleared on every call.
            EV_CANmsg.H108_toEV.H108_6 = 0x00;
            EV_CANmsg.H108_toEV.H108_7 = 0x00;
		}


	} // fin class

}; // fin namespace
