/*
 * Runs a charging session as an endless state machine on a worker thread, moving EtapaCH from
 * stage 0 through stage 32 and then back to 0. Each stage updates the stage label through
 * BeginInvoke. It then polls shared flags and CAN message fields that other code fills in
 * (bRXfromEV_*, bOpto_J, bConLocked, iFailMon, CCS_CANmsg, EV_CANmsg), sleeping 100 ms between
 * checks and timing out by comparing tick counts against ticstime2. Status goes to the vehicle as
 * bits in EV_CANmsg.H109_toEV.Stat_flag and to the CCS board as frames written on pCAN1_CCS, while
 * the relays, contactors and connector lock are driven through the CM_* calls. Faults jump to
 * stage 24 (stop sequence) or stage 28 (report and wind down), and from stage 28 the flow goes on
 * through unlocking and the summary back to stage 0 once each wait ends.
 */
# define DEBUG
#define LANG_EN

using System;
using System.Threading;
using System.Data;
using System.Windows.Forms;
using System.Resources;

// Para EEPROM, LCD
using System.Xml.Serialization;

using System.IO.Ports;

using System.Net; // Para IP column

using static FS.NetDCU.CanPort;

using OpenNETCF.Net;




namespace WCE_CHAdeMO
{
	public partial class Form1 : System.Windows.Forms.Form // Clase Form1
	{
		#region Etapas, comunicac con BMS/Cargador va como hilo
		/// <summary>
		/// Thread body: loops forever over EtapaCH and only leaves when the thread is aborted,
		/// because the catch below swallows ThreadAbortException. Any other exception escapes and
		/// ends the thread. Each case does its work, sets the next EtapaCH and breaks, so a case
		/// that leaves EtapaCH unchanged simply runs again on the next pass.
		/// </summary>
		private void CHAdeMO_Etapas()
		{
			// Tick marks compared against ticstime2: inicio and inicio2 are set in stages 2 and 14
			// and bound later waits, and inicioa is reused as the start of each local timeout or
			// repeat-report interval.
			UInt64 inicio, inicio2, inicioa;

			inicio = (ulong)0; inicio2 = (ulong)0; inicioa = (ulong)0;
			try
			{
				while (true)
				{
					// Windows in ticks: stage 15 uses 20 ticks with an inline 2s note, so the
					// other counts (8, 20, 24, 30, 32, 40, 64) scale the same way if that note
					// holds.
					switch (EtapaCH)
					{
						// Stage 0 clears every per-session flag, the CCS CH03 fields, the EV fault
						// flag and the charge counters, so that nothing from the previous session
						// leaks into the next one.
						case 0:
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							bStartPushed = false; bStopPushed = false;
							bStopBeforeCharging = false; bEmergStopPushed = false;
							bGNDfault = false; bOpto_J = false; bConLocked = false;
							bCCSCH03started = false;
							// These CCS fields are zeroed because stage 12 treats CH03Resultado 0
							// as 'not finished yet' and reads CH03MecanismoCLockOK after the test,
							// so stale values would be taken as fresh results.
							CCS_CANmsg.H00A_fromCCS.CH03comenzada = 0;
							CCS_CANmsg.H003_fromCCS.CH03Resultado = 0;
							CCS_CANmsg.H002_fromCCS.CH03MecanismoCLockOK = 0;
							CH_DLL_interface.DLL_HazEnviarSINO(false);
							bEn_CAN2_RX_EV = false;
							// The EV CAN channel is reset while bEn_CAN2_RX_EV is false, so no EV
							// frames are processed until stage 3 turns reception back on.
							pCAN2_EV.SetCommand(CanCommand.ResetAllChannels);
							bEn_CH06_Monit_Int = false;
							bEn_CH01_BatCompat = false; bEn_CH02_MaxChargeTime = false; bEn_CH03_ConnLock_Iso = false;
							bEn_CH04_Setting_Io = false; bEn_CH10_Protec_Finish = false; bEn_CH11_Stop_Pushed = false;
							bFalloIntCHrunning = false; bRiesgoDescarga = false;
							bRXfromEV_100 = false; bRXfromEV_101 = false; bRXfromEV_102 = false;
							iFailMon = 0; EV_CANmsg.H102_fromEV.Fault_flag = 0;
							TimeCharging = 0; SoC_Alcanzado = 0; SoC_Alcanzado_decimal = (double)0.0;
							CCS_CANmsg.H008_toCCS.R_MP = 0;
							Thread.Sleep(200);

							// Stat_flag is rebuilt from zero with only bit 0x20 set; the same bit
							// is described further down as allowing cooling.
							EV_CANmsg.H109_toEV.Stat_flag = 0; EV_CANmsg.H109_toEV.Stat_flag |= 0x20;
							Thread.Sleep(800);

							EstapaCHDebug = EtapaCH; IreqAnterior = 0; CompareIs = false;
							// The stage number is saved into EstapaCHDebug before the stage
							// changes; stage 28 prints this saved value as the "E<n>:" prefix of
							// the fault text.
							EtapaCH = 1;
							break;
						case 1:
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							// wait for Button start to be pushed
							do { Thread.Sleep(100); } while (!bStartPushed);
							// The loop above has no timeout, so the session waits at stage 1 until
							// something outside this thread sets bStartPushed; the extra 1 s pause
							// comes after the press.
							Thread.Sleep(1000);
							EtapaCH = 2;
							break;
						case 2:
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							TextDebug = ""; TextISOresult = "";
							ldebug1.BeginInvoke(new EventHandler(WorkerUpdatelDebug));
							// Open Coms
							CreateCAN_EV();
							// Reads EV CAN events until one is not ReceiveBufferFull, which
							// empties events queued before this session; at least one event is
							// always read.
							do { pCAN2_EV.ReadEventData(ref CANevent2_EV); }
							while (CANevent2_EV.event_type == CanEventFlags.ReceiveBufferFull);
							
							// Default: Battery connected
							bBatConnected = true;

							CM_CerrarD1();
							// Both timers start here, so the 20-tick EV message wait in stage 5
							// and the 40-tick plug wait in stage 11 include the sleeps of the
							// stages in between.
							inicio = ticstime2; inicio2 = ticstime2;
							Thread.Sleep(100);
							EtapaCH = 3;
							break;
						case 3: // Cargador-BMS
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							receivedframes2 = 0;
							// From here frames from the EV are processed and monitoring is enabled
							// (bEn_CH06_Monit_Int); Stat_flag is reset again to only 0x20 before
							// the handshake.
							bEn_CAN2_RX_EV = true;
							EV_CANmsg.H102_fromEV.Stat_flag = 0;
							EV_CANmsg.H109_toEV.Stat_flag = 0; EV_CANmsg.H109_toEV.Stat_flag |= 0x20;
							bEn_CH06_Monit_Int = true;
							Thread.Sleep(200);
							EtapaCH = 4;
							break;
						case 4:
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							EtapaCH = 5;
							break;
						case 5:
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							// Waits until EV messages 100, 101 and 102 have all been seen, or
							// until 20 ticks have passed since stage 2, whichever comes first.
							do { Thread.Sleep(100); }
							while (!(bRXfromEV_100 && bRXfromEV_101 && bRXfromEV_102) && ticstime2 < inicio + 20);
							if (!(bRXfromEV_100 && bRXfromEV_101 && bRXfromEV_102))
							{
								// If any of the three messages is missing, bit 0x10 is set, D1 is
								// opened, bfalloCAN_EV is flagged and the flow jumps straight to
								// stage 28, skipping the stop sequence of stages 24 to 27.
								EV_CANmsg.H109_toEV.Stat_flag |= 0x10;
								CM_AbrirD1();
								bfalloCAN_EV = true;
								TextDebug = "E5:";
								if (!Error_LANG_INI_file)
									TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 5).ToString(); //F-CAN-EV
								else
									TextDebug += " NO HAY COMUNIC CON EV";
								ldebug1.BeginInvoke(new EventHandler(WorkerUpdatelDebug));
								Thread.Sleep(200);
								EtapaCH = 28;
							}
							else
							{
								EtapaCH = 6;
							}
							break;
						case 6:
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							bEn_CH01_BatCompat = true; // Controla tiempos BatCompat.
							EtapaCH = 7;
							break;
						case 7:
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							CH_DLL_interface.DLL_HazEnviarSINO(true);
							Thread.Sleep(200);
							EtapaCH = 8;
							break;
						case 8:
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							bEn_CH02_MaxChargeTime = true;
							Thread.Sleep(1000);
							EtapaCH = 9;
							break;
						case 9:
						case 10:
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							// Stages 9 and 10 share one check: any nonzero iFailMon raised by the
							// monitoring enabled earlier aborts to stage 28 and records this stage
							// for the report.
							if (iFailMon != 0)
							{
								EV_CANmsg.H109_toEV.Stat_flag |= 0x10;
								CM_AbrirD1();
								EstapaCHDebug = EtapaCH;
								Thread.Sleep(200);
								EtapaCH = 28;
							}
							else
							{
								Thread.Sleep(1000);
								EtapaCH = 11;
							}
							break;
						case 11:
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							// wait for EV J plug closed & reqs charge
							do  { Thread.Sleep(100); }
							while ((!bOpto_J || (EV_CANmsg.H102_fromEV.Stat_flag & 0x01) != 0x01) && ticstime2 < inicio2 + 40);
							// The plug signal and the EV charge-permit bit 0x01 are checked
							// separately. If both are missing, both blocks run, so TextDebug keeps
							// the second message and the two 2 s pauses add together.
							if (!bOpto_J)
							{
								EV_CANmsg.H109_toEV.Stat_flag |= 0x10;
								CM_AbrirD1();
								TextDebug = "E11:";
								if (!Error_LANG_INI_file)
									TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 19).ToString(); // Señal CH desactivada
								else
									TextDebug += " SEÑAL DE RECARGA DESACTIVADA";
								ldebug1.BeginInvoke(new EventHandler(WorkerUpdatelDebug));
								Thread.Sleep(2000);
								EtapaCH = 28;
							}
							if (!((EV_CANmsg.H102_fromEV.Stat_flag & 0x01) == 0x01))
							{
								EV_CANmsg.H109_toEV.Stat_flag |= 0x10;
								CM_AbrirD1();
								TextDebug = "E11:";
								if (!Error_LANG_INI_file)
									TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 18).ToString(); //EV no permite recarga
								else
									TextDebug += " EV NO PERMITE RECARGA";
								ldebug1.BeginInvoke(new EventHandler(WorkerUpdatelDebug));
								Thread.Sleep(2000);
								EtapaCH = 28;
							}
							// Only when both conditions hold does the session continue. With
							// bNoISOtest set, the insulation test is skipped: the lock is closed,
							// bit 0x04 is set and the flow moves to stage 13, without waiting for
							// bConLocked.
							if (bOpto_J && (EV_CANmsg.H102_fromEV.Stat_flag & 0x01) == 0x01)
							{
								Thread.Sleep(1000);
								if (bNoISOtest)
								{
									CM_CerrarConLock();
									Thread.Sleep(2000);
									EV_CANmsg.H109_toEV.Stat_flag |= 0x04;
									EtapaCH = 13;
								}
								else
								{
									EtapaCH = 12;
								}
							}
							break;
						case 12:
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							// Invoke, unlike the BeginInvoke calls used elsewhere, blocks until
							// the UI thread has shown the insulation panel, so the panel exists
							// before its label is updated.
							p_VerifAisla.Invoke(new EventHandler(WorkerISOshow));
							if (!Error_LANG_INI_file)
								TextISObegin = MultitxtArray.GetValue(Convert.ToInt32(l_VerifAisla.Tag), 0).ToString(); // VERIFICANDO AISLAMIENTO
							else
								TextISObegin = "VERIFICANDO AISLAMIENTO";
							l_VerifAisla.BeginInvoke(new EventHandler(WorkerISObegin));
							// Get CCS CH03 running...
							inicioa = ticstime2;
							// Asks the CCS board to start its CH03 test by writing BufCan109_CCS
							// with its first byte set to 1. inicioa is taken before the 1 s sleep,
							// so that sleep counts toward the 8-tick window for bCCSCH03started.
							BufCan109_CCS[0] = 0x01;
							pCAN1_CCS.WriteTransmitData(CanTransmitFormat.StandardData, 9, 0, 0x08, BufCan109_CCS);
							Thread.Sleep(1000);
							do { Thread.Sleep(100); }
							while ((!bCCSCH03started && ticstime2 < inicioa + 8));
							if (!bCCSCH03started)
							{
								TextISOresult = ":CCS NO ANSWER";
								l_VerifAisla.BeginInvoke(new EventHandler(WorkerISOresultFail));
								TextDebug = "E12: CCS18 no hace CH03";
								EV_CANmsg.H109_toEV.Stat_flag |= 0x02; // CHARGING SYSTEM FAULT
								CH_SUB_10_Protect_Finish();
								Thread.Sleep(2000);
								EtapaCH = 28;
							}
							else
							{                             
								// While a monitoring fault is pending, BufCan111_CCS is sent with
								// its first byte set to 1. The same frame is repeated on every
								// poll of the lock wait and the test wait that follow.
								if (iFailMon != 0)
								{
									BufCan111_CCS[0] = 0x01;
									pCAN1_CCS.WriteTransmitData(CanTransmitFormat.StandardData, 11, 0, 0x08, BufCan111_CCS);
								}
								// Closes the connector lock and waits up to 32 ticks for
								// bConLocked; a timeout sets bit 0x10, runs the protective finish
								// and goes to stage 28.
								CM_CerrarConLock();
								inicioa = ticstime2;
								do
								{
									if (iFailMon != 0)
									{
										BufCan111_CCS[0] = 0x01;
										pCAN1_CCS.WriteTransmitData(CanTransmitFormat.StandardData, 11, 0, 0x08, BufCan111_CCS);
									}
									Thread.Sleep(100);
								}
								while (!bConLocked && ticstime2 < inicioa + 32);
								if (!bConLocked)
								{
									TextISOresult = ":CONN LOCK TIMEOUT";
									l_VerifAisla.BeginInvoke(new EventHandler(WorkerISOresultFail));
									TextDebug = "E12: Connector Lock timeout";
									EV_CANmsg.H109_toEV.Stat_flag |= 0x10;
									Thread.Sleep(2000);
									CH_SUB_10_Protect_Finish();
									EtapaCH = 28;
								}
								else
								{
									EV_CANmsg.H109_toEV.Stat_flag |= 0x04;
									// With the lock confirmed, this loop waits for a CH03 result.
									// It also stops early when VoISO goes above 550, in which case
									// it sends the BufCan111_CCS frame and sets bVisoSupera500V;
									// otherwise it gives up after 24 ticks.
									bVisoSupera500V = false;
									inicioa = ticstime2;
									do
									{
										if (iFailMon != 0)
										{
											BufCan111_CCS[0] = 0x01;
											pCAN1_CCS.WriteTransmitData(CanTransmitFormat.StandardData, 11, 0, 0x08, BufCan111_CCS);
										}
										if (CCS_CANmsg.H007_fromCCS.VoISO > 550)
										{
											BufCan111_CCS[0] = 0x01;
											pCAN1_CCS.WriteTransmitData(CanTransmitFormat.StandardData, 11, 0, 0x08, BufCan111_CCS);
											bVisoSupera500V = true;
										}
										Thread.Sleep(100);
									}
									while (CCS_CANmsg.H003_fromCCS.CH03Resultado == 0 && ticstime2 < inicioa + 24 && !bVisoSupera500V);
									// The result codes are checked in order, so an early exit on
									// high VoISO while CH03Resultado is still 0 is reported as an
									// unfinished test, not as high voltage. A code outside 0 to 5
									// matches no branch, which leaves EtapaCH at 12, so stage 12
									// runs again from the start.
									if (CCS_CANmsg.H003_fromCCS.CH03Resultado == 0)
									{
										TextISOresult = ":CCS TEST UNFINISHED";
										l_VerifAisla.BeginInvoke(new EventHandler(WorkerISOresultFail));
										TextDebug = "E12: CCS18 no acaba CH03";
										EV_CANmsg.H109_toEV.Stat_flag |= 0x02; // CHARGING SYSTEM FAULT
										CH_SUB_10_Protect_Finish();
										Thread.Sleep(2000);
										EtapaCH = 28;
									}
									else if (CCS_CANmsg.H003_fromCCS.CH03Resultado == 1)
									{
										// Code 1 and code 4 set the fault bit 0x02, code 2 sets
										// bit 0x10 instead; each runs CH_SUB_10_Protect_Finish
										// before the 2 s pause and ends at stage 28.
										TextISOresult = ":CCS NO Disconnect";
										l_VerifAisla.BeginInvoke(new EventHandler(WorkerISOresultFail));
										TextDebug = "E12: CH03 NO disconnection";
										EV_CANmsg.H109_toEV.Stat_flag |= 0x02; // CHARGING SYSTEM FAULT
										CH_SUB_10_Protect_Finish();
										Thread.Sleep(2000);
										EtapaCH = 28;
									}
									else if (CCS_CANmsg.H003_fromCCS.CH03Resultado == 2)
									{
										TextISOresult = ":FAIL Vdc > 10V before ISO Test";
										l_VerifAisla.BeginInvoke(new EventHandler(WorkerISOresultFail));
										TextDebug = "E12: CH03 Vdc > 10V before ISO Test";
										EV_CANmsg.H109_toEV.Stat_flag |= 0x10;
										CH_SUB_10_Protect_Finish();
										Thread.Sleep(2000);
										EtapaCH = 28;
									}
									else if (CCS_CANmsg.H003_fromCCS.CH03Resultado == 4)
									{
										TextISOresult = ":ERROR ISO GND";
										l_VerifAisla.BeginInvoke(new EventHandler(WorkerISOresultFail));
										TextDebug = "E12: CH03 Shortcirc > 5A o GND fault";
										EV_CANmsg.H109_toEV.Stat_flag |= 0x02; // CHARGING SYSTEM FAULT
										CH_SUB_10_Protect_Finish();
										Thread.Sleep(2000);
										EtapaCH = 28;
									}
									else if (CCS_CANmsg.H003_fromCCS.CH03Resultado == 5 || bVisoSupera500V)
									{
										// Code 5 and the high-VoISO exit share this branch; both
										// run the protective finish and end at stage 28, but
										// neither one sets a Stat_flag bit.
										if (bVisoSupera500V)
										{
											TextISOresult = ":Viso TOO HIGH";
											l_VerifAisla.BeginInvoke(new EventHandler(WorkerISOresultFail));
											TextDebug = "E12: Isolation Voltage > 500V";
										}
										else
										{
											TextISOresult = ":ISO INTERRUPT";
											l_VerifAisla.BeginInvoke(new EventHandler(WorkerISOresultFail));
											TextDebug = "E12: ISO Test Interrupted";
										}
										CH_SUB_10_Protect_Finish();
										Thread.Sleep(2000);
										EtapaCH = 28;
									}
									else if (CCS_CANmsg.H003_fromCCS.CH03Resultado == 3)
									{
										// Code 3 counts as a pass only if the CCS also reported
										// CH03MecanismoCLockOK; the break here leaves the whole
										// switch case with EtapaCH already set to 28.
										if (CCS_CANmsg.H002_fromCCS.CH03MecanismoCLockOK == 0)
										{
											TextISOresult = ":CONNECTOR NOT LOCKED";
											l_VerifAisla.BeginInvoke(new EventHandler(WorkerISOresultFail));
											TextDebug = "E12: Mecanismo ConnLock falla";
											EV_CANmsg.H109_toEV.Stat_flag |= 0x02; // CHARGING SYSTEM FAULT
											CH_SUB_10_Protect_Finish();
											Thread.Sleep(2000);
											EtapaCH = 28;
											break;
										}
										// After a passed test the lock is closed again and
										// confirmed with a second 32-tick wait before bit 0x04 is
										// set and the flow moves to stage 13.
										Thread.Sleep(500);
										CM_CerrarConLock();
										inicioa = ticstime2;
										do { Thread.Sleep(100); }
										while (!bConLocked && ticstime2 < inicioa + 32);
										if (!bConLocked)
										{
											TextISOresult = ":CONN LOCK TIMEOUT";
											l_VerifAisla.BeginInvoke(new EventHandler(WorkerISOresultFail));
											TextDebug = "E12: Connector Lock timeout";
											EV_CANmsg.H109_toEV.Stat_flag |= 0x10;
											Thread.Sleep(2000);
											CH_SUB_10_Protect_Finish();
											EtapaCH = 28;
										}
										else
										{
											TextISOresult = ": OK !! ";
											l_VerifAisla.BeginInvoke(new EventHandler(WorkerISOresultOK));
											EV_CANmsg.H109_toEV.Stat_flag |= 0x04;
											Thread.Sleep(2000);
											EtapaCH = 13;
										}
									}
								}
							}
							break;
						case 13:
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							// Waits with no limit until the CCS output voltage Vo is 20 or below.
							// Each time 64 more ticks pass, it reports E13, sets
							// bFalloIntCHrunning and bRiesgoDescarga, and restarts the interval,
							// so the message repeats for as long as the voltage stays high.
							inicioa = ticstime2;
							do
							{
								if (ticstime2 > inicioa + 64)
								{
									TextDebug = "E13: Vo > 20 V !";
									ldebug1.BeginInvoke(new EventHandler(WorkerUpdatelDebug));
									inicioa = ticstime2;
									bFalloIntCHrunning = true;
									bRiesgoDescarga = true;
								}
								Thread.Sleep(100);
							}
							while (CCS_CANmsg.H001_fromCCS.Vo > 20);
							// A fault at this point opens D1 and goes directly to 28; without a
							// fault the flow moves to 14. In both cases the 200 ms pause below
							// still runs.
							if (iFailMon != 0)
							{
								EV_CANmsg.H109_toEV.Stat_flag |= 0x10;
								CM_AbrirD1();
								EstapaCHDebug = EtapaCH;
								Thread.Sleep(200);
								EtapaCH = 28; // can be fail and CH06 monitoring from slow Anodyne 200 CCS Simulator board, or also EV error
							}
							else
								EtapaCH = 14;
							Thread.Sleep(200);
							break;
						case 14:
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							CM_CerrarD2();
							// Restarts both timers, so the voltage wait of stage 15 and the
							// current-request wait of stage 16 both count from the moment D2
							// closes.
							inicio = ticstime2; inicio2 = ticstime2;
							Thread.Sleep(200);
							EtapaCH = 15;
							break;
						case 15:
							// bBatConnected is set true in stage 2, so the voltage check runs
							// unless it was cleared in the meantime; a false value skips straight
							// to the current-request wait.
							if(!bBatConnected)
							{
								l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
								EtapaCH = 16;
							}
							else
							{
								// Waits up to 20 ticks for Vo to reach 50. A low voltage goes to
								// stage 24 rather than 28, so the normal stop sequence still runs.
								do{ Thread.Sleep(100); }
								while (CCS_CANmsg.H001_fromCCS.Vo < 50 && ticstime2 < inicio + 20/*2s*/);
								if (CCS_CANmsg.H001_fromCCS.Vo < 50)
								{
									TextDebug = "E15:";
									if (!Error_LANG_INI_file)
										TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 16).ToString(); //F tensión menor 50V
									else
										TextDebug += " F TENSION MENOR 50V";
									ldebug1.BeginInvoke(new EventHandler(WorkerUpdatelDebug));
									EV_CANmsg.H109_toEV.Stat_flag |= 0x10;
									Thread.Sleep(200);
									EtapaCH = 24; 
								}
								else
								{
									EtapaCH = 16;
								}
							}
							break;
						case 16:
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							// Waits up to 30 ticks from stage 14 for the EV to request more than
							// Limite.IreqMin; a request equal to the minimum still counts as no
							// demand.
							do { Thread.Sleep(100); }
							while (EV_CANmsg.H102_fromEV.Ireq <= Limite.IreqMin && ticstime2 < inicio2 + 30); 
							if (EV_CANmsg.H102_fromEV.Ireq <= Limite.IreqMin)
							{
								TextDebug = "E16:";
								if (!Error_LANG_INI_file)
									TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 15).ToString(); //F EV no demanda carga
								else
									TextDebug += " F EV NO DEMANDA CORRIENTE";
								ldebug1.BeginInvoke(new EventHandler(WorkerUpdatelDebug));
								EV_CANmsg.H109_toEV.Stat_flag |= 0x10;
								Thread.Sleep(200);
								EtapaCH = 24;
							}
							else
							{
								EtapaCH = 17;
							}
							break;
						case 17:
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							// The battery-compatibility and maximum-charge-time timers from stages
							// 6 and 8 are turned off here. A pending fault goes to stage 24, so
							// the stop sequence runs.
							bEn_CH01_BatCompat = false; // Controla tiempos BatCompat.
							bEn_CH02_MaxChargeTime = false;
							if (iFailMon != 0)
							{
								EV_CANmsg.H109_toEV.Stat_flag |= 0x10;
								EstapaCHDebug = EtapaCH;
								Thread.Sleep(200);
								EtapaCH = 24;
							}
							else
								EtapaCH = 18;
							break;
						case 18:
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							bEn_CH04_Setting_Io = true;
							// Enables output-current setting (bEn_CH04_Setting_Io) before starting
							// the converter with CM_Marcha, so the current follows the EV request
							// from the moment it starts.
							CM_Marcha();
							EtapaCH = 19;
							break;
						case 19: // Recarga
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							// TimeCharging restarts at 0 for this charge, and the stop condition
							// below compares it against T_Deseado.
							TimeCharging = 0;
							EV_CANmsg.H109_toEV.Stat_flag &= 0xDF; // no permitir refrigerar (por si antes ya se lanzó)
							EV_CANmsg.H109_toEV.Stat_flag |= 0x01; // Solicitar arranque del cargador
							SYSTEMTIME horaLocal = new SYSTEMTIME();
							WinCEGetLocalTime(ref horaLocal);
							// Stores the start time as day/month/year hour:minute:second. The "00"
							// format only pads to at least two digits, so the year keeps its full
							// width.
							DatosRecarga.HorInidato = horaLocal.wDay.ToString("00") + "/" + horaLocal.wMonth.ToString("00") + "/" + horaLocal.wYear.ToString("00") + " " +
								horaLocal.wHour.ToString("00") + ":" + horaLocal.wMinute.ToString("00") + ":" + horaLocal.wSecond.ToString("00");

							// Initial state of charge is RemBatCap divided by TotBatCap times 100;
							// for example 30 and 60 give 50.0, stored as 50. Because the division
							// is on doubles, a TotBatCap of 0 gives Infinity or NaN instead of
							// throwing.
							SoC_Alcanzado_decimal = (double)EV_CANmsg.H102_fromEV.RemBatCap / (double)EV_CANmsg.H100_fromEV.TotBatCap * 100;
							SoC_Alcanzado = (int)SoC_Alcanzado_decimal;
							DatosRecarga.SoCinidato = SoC_Alcanzado;
							if (ProgramMINOVAN.CHARGE_SECTION_INIT_RECIBIDO) ProgramMINOVAN.inicia_carga();   // sesion abierta por el servidor
							
							// Charging continues only while the plug signal, EV permit bit 0x01
							// and a zero iFailMon all hold, and while more than 0.4 of SoC and
							// some time remain (each limit is waived by bNoLimitTime). For
							// example, a target of 80 against 79.7 leaves 0.3 and stops the
							// charge; T_Deseado 30 stops once TimeCharging reaches 1800. The loop
							// itself only reads these values, so it exits only when something
							// outside it changes one of them.
							do
							{
								Thread.Sleep(100);
								if (bOpto_J && (EV_CANmsg.H102_fromEV.Stat_flag & 0x01) == 0x01 && iFailMon == 0)
									if (SoC_Deseado - SoC_Alcanzado_decimal > 0.4 || bNoLimitTime)
										if ((T_Deseado * 60) - TimeCharging > 0 || bNoLimitTime)
											continue;
								break;
							}
							while (true);

							// The success text is shown only when the charge ended because the
							// plug signal, the EV permit or the SoC target ended it; a fault or
							// the time limit leaves TextDebug as it was.
							if (!bOpto_J || (EV_CANmsg.H102_fromEV.Stat_flag & 0x01) != 0x01 ||
								SoC_Deseado - SoC_Alcanzado_decimal <= 0.4)
							{
								if (!Error_LANG_INI_file)
									TextDebug = MultitxtArray.GetValue(Convert.ToInt32(l_ParoOK.Tag), 0).ToString(); //RECARGA FINALIZADA CORRECTAMENTE
								else
									TextDebug = "RECARGA FINALIZADA CORRECTAMENTE";
								ldebug1.BeginInvoke(new EventHandler(WorkerUpdatelDebug));
							}

							// The protective finish runs on every exit from the charge loop,
							// before the converter is stopped in stage 20.
							CH_SUB_10_Protect_Finish();
							EtapaCH = 20;
							break;
						case 20:
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							CM_Paro();
							EtapaCH = 21;
							break;
						case 21:
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							EV_CANmsg.H109_toEV.Stat_flag |= 0x20; // Habilitar refrigerar... permitir refrigerar (por si antes ya se lanzó o con batería en buen estado)
							Thread.Sleep(200); // Margen para que el BMS lea el mensaje
							EtapaCH = 22;
							break;
						case 22:
							// The summary panel is refreshed in stages 22 and 23 so that it shows
							// the final values while the current falls.
							p_Resume.BeginInvoke(new EventHandler(WorkerUpdateResumen));
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							inicioa = ticstime2;
							// Waits with no limit until the CCS output current Io is 1 or below.
							// Every 20 ticks past that it reports E22 and sets bFalloIntCHrunning.
							// CT is opened only after the current has fallen.
							do
							{
								if (ticstime2 > inicioa + 20)
								{
									TextDebug = "E22: Io > 5 A! ";
									ldebug1.BeginInvoke(new EventHandler(WorkerUpdatelDebug));
									inicioa = ticstime2;
									bFalloIntCHrunning = true;
								}
								Thread.Sleep(100);
							}
							while (CCS_CANmsg.H001_fromCCS.Io > 1);

							CM_AbrirCT();
							EtapaCH = 23;
							break;
						case 23:
							p_Resume.BeginInvoke(new EventHandler(WorkerUpdateResumen));
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							EV_CANmsg.H109_toEV.Stat_flag &= 0xFE; // no solicitar arranque del cargador
							EtapaCH = 24;
							break;
						case 24:
						case 25:
						case 26: 
						case 27:
							// iFailMon picks the kind of stop. Zero and codes 2, 4, 7, 8, 10, 11,
							// 13, 14, 17, 18, 19 and 20 use ParoNormal_4seg; any other nonzero
							// code uses ParoPromtly. For example, 7 stops normally and 3 stops
							// promptly.
							if (iFailMon != 0 &&
								iFailMon != 2 && iFailMon != 4 && iFailMon != 7 && iFailMon != 8 &&
								iFailMon != 10 && iFailMon != 11 && iFailMon != 13 && iFailMon != 14 &&
								iFailMon != 17 && iFailMon != 18 && iFailMon != 19 && iFailMon != 20)
							{
								ParoPromtly();
							}
							else
							{
								ParoNormal_4seg();
							}
							EtapaCH = 28;
							break;
						case 28:
							// Monitoring is switched off first, so no new fault code can overwrite
							// iFailMon while it is being reported.
							bEn_CH06_Monit_Int = false;
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							EV_CANmsg.H109_toEV.Stat_flag |= 0x20; // Habilitar refrigerar... permitir refrigerar (por si antes ya se lanzó o con batería en buen estado)
							if (iFailMon != 0)
							{
								// Builds the report as "E" plus the last stage saved in
								// EstapaCHDebug, followed by the text for iFailMon. For example,
								// stage 9 with code 6 gives "E9:" plus column 5. Codes 1 to 18 use
								// column code minus 1, codes 19 to 22 use columns 20 to 23, and
								// any other code uses column 24.
								TextDebug = "E" + EstapaCHDebug.ToString() + ":";
								switch (iFailMon)
								{
									case 1:
										if (!Error_LANG_INI_file)
											TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 0).ToString(); //F com CCS
										else
											TextDebug += " F COMM CCS";
										break;
									case 2:
										if (!Error_LANG_INI_file)
											TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 1).ToString(); //Paro pulsado
										else
											TextDebug += " PARO PULSADO";
										break;
									case 3:
										if (!Error_LANG_INI_file)
											TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 2).ToString(); //Paro emergencia
										else
											TextDebug += " PARO EMERGENCIA";
										break;
									case 4:
										if (!Error_LANG_INI_file)
											TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 3).ToString(); //Paro antes de empezar
										else
											TextDebug += " PARO ANTES DE CARGAR";
										break;
									case 5:
										if (!Error_LANG_INI_file)
											TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 4).ToString(); //F com ELVCH
										else
											TextDebug += " F AISLAM ELECT";
										break;
									case 6:
										if (!Error_LANG_INI_file)
											TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 5).ToString(); // F com CH
										else
											TextDebug += " F COMM CON EV";
										break;
									case 7:
										if (!Error_LANG_INI_file)
											TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 6).ToString(); //Tiempo de recarga alcanzado
										else
											TextDebug += " T DE RECARGA ALCANZADO";
										break;
									case 8:
										if (!Error_LANG_INI_file)
											TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 7).ToString(); //EV BAT INFO
										else
											TextDebug += " EV BAT INFO: ";
										// Each set bit among the low five of iFaul_flag_Error adds
										// its own label; for example 0x05 gives " OVER Vo, Io
										// DIFIERE,". Any of the top three bits (0xE0) adds " NO
										// CONOCIDO" once.
										if ((iFaul_flag_Error & 0x01) == 0x01) TextDebug += " OVER Vo,";
										if ((iFaul_flag_Error & 0x02) == 0x02) TextDebug += " UNDER Vo,";
										if ((iFaul_flag_Error & 0x04) == 0x04) TextDebug += " Io DIFIERE,";
										if ((iFaul_flag_Error & 0x08) == 0x08) TextDebug += " HIGHT Tª,";
										if ((iFaul_flag_Error & 0x10) == 0x10) TextDebug += " Vo DIFIERE";
										if ((iFaul_flag_Error & 0xE0) != 0) TextDebug += " NO CONOCIDO";
										break;
									case 9:
										if (!Error_LANG_INI_file)
											TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 8).ToString(); //F Connector-Lock
										else
											TextDebug += " F CONECTOR-LOCK";
										break;
									case 10:
										if (!Error_LANG_INI_file)
											TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 9).ToString(); //F Diferencia corrientes
										else
											TextDebug += " F DIFERENCIA CORRIENTES";
										break;
									case 11:
										if (!Error_LANG_INI_file)
											TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 10).ToString(); //Vers SW incompat
										else
											TextDebug += " VERS SW INCOMPAT";
										break;
									case 12:
										if (!Error_LANG_INI_file)
											TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 11).ToString(); //F Interr POT
										else
											TextDebug += " F INTERR POT";
										break;
									case 13:
										if (!Error_LANG_INI_file)
											TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 12).ToString(); //F EV shift position
										else
											TextDebug += " F EV SHIFT POSITION";
										break;
									case 14:
										if (!Error_LANG_INI_file)
											TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 13).ToString(); //F EV other faults
										else
											TextDebug += " F EV OTHER FAULTS";
										break;
									case 15:
										if (!Error_LANG_INI_file)
											TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 14).ToString(); //F Over temperature
										else
											TextDebug += " F OVER TEMPERATURE";
										break;
									case 16:
										if (!Error_LANG_INI_file)
											TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 15).ToString(); //F EV reqs 0 A
										else
											TextDebug += " F EV DEMANDA 0A";
										break;
									case 17:
										if (!Error_LANG_INI_file)
											TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 16).ToString(); //F Tensión < 50 V
										else
											TextDebug += " F TENSION MENOR 50V";
										break;
									case 18:
										if (!Error_LANG_INI_file)
											TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 17).ToString(); //Fallo: Sobretensión salida charger
										else
											TextDebug += " F SOBRETENSION SALIDA";
										break;
									case 19:
										if (!Error_LANG_INI_file)
											TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 20).ToString(); //F Vmf>
										else
											TextDebug += " F Vmf>";
										break;
									case 20:
										if (!Error_LANG_INI_file)
											TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 21).ToString(); //F Imf>
										else
											TextDebug += " F Imf>";
										break;
									case 21:
										if (!Error_LANG_INI_file)
											TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 22).ToString(); //F Vdclink< Vdcref*0,925
										else
											TextDebug += " VdcLink MIN No Alcanzada";
										break;
									case 22:
										if (!Error_LANG_INI_file)
											TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 23).ToString(); //F Vdclink< Vdcref*1.0823
										else
											TextDebug += " VdcLink MAX Sobrepasada";
										break;
									default:
										if (!Error_LANG_INI_file)
											TextDebug += MultitxtArray.GetValue(Convert.ToInt32(l_ParoInfoLabel.Tag), 24).ToString(); //F - LLAME SAT
										else
											TextDebug += " F - LLAME SAT";
										break;
								} // end switch iFailMon
								ldebug1.BeginInvoke(new EventHandler(WorkerUpdatelDebug));
							} // end if/end iFailMon
							
							// Waits with no limit until Vo is 10 or below before the unlock in
							// stage 29. Every 30 ticks it sets bit 0x10, reports E28 and raises
							// bFalloIntCHrunning and bRiesgoDescarga.
							inicioa = ticstime2;
							do
							{
								if (ticstime2 > inicioa + 30)
								{
									EV_CANmsg.H109_toEV.Stat_flag |= 0x10;
									TextDebug = "E28: Conector Locked! Vo > 10V";
									ldebug1.BeginInvoke(new EventHandler(WorkerUpdatelDebug));
									inicioa = ticstime2;
									bFalloIntCHrunning = true;
									bRiesgoDescarga = true; // inicio FIR
								}
								Thread.Sleep(100);
							}
							while (CCS_CANmsg.H001_fromCCS.Vo > 10);

							EtapaCH = 29;
							break;
						case 29:
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							// Starts opening the lock and waits with no limit until bConLocked
							// clears. Every 24 ticks past that it reports E29; once unlocked,
							// bFalloIntCHrunning is cleared.
							inicioa = ticstime2; CM_AbrirConLock();
							do
							{
								// El UnLock se comprueba, se indica falla y se sigue
								if (ticstime2 > inicioa + 24)
								{
									TextDebug = "E29: Conector Lock Mechanism Fail! ";
									ldebug1.BeginInvoke(new EventHandler(WorkerUpdatelDebug));
									inicioa = ticstime2;
									bFalloIntCHrunning = true;
								}
								Thread.Sleep(100);
							}
							while (bConLocked);
							bFalloIntCHrunning = false; // fin FIR
							EtapaCH = 30;
							break;
						case 30:
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							EV_CANmsg.H109_toEV.Stat_flag &= 0xFB; // Dejar de indicar Conector Deslocked no Volt
							Thread.Sleep(200);
							EtapaCH = 31;
							break;
						case 31:
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							bContinue2Etap32 = true;
							CH_DLL_interface.DLL_HazEnviarSINO(false); // DM-CHpwr y CM-Relé habilitar
							Thread.Sleep(3000); // Ejem, ejem... Seee, pues no sé si se da, y se supongo que un enorme y amplio margen para BMS

							// The receive flags are cleared and rechecked after 1 s. Any EV frame
							// that arrives in that second sets bit 0x10, and if no other error
							// text is shown, it also reports E31.
							bRXfromEV_100 = false; bRXfromEV_101 = false; bRXfromEV_102 = false;
							Thread.Sleep(1000);
							if (bRXfromEV_100 || bRXfromEV_101 || bRXfromEV_102)
							{
								if (iFailMon == 0 && TextDebug == "")
								{
									TextDebug = "E31: EV envia CAN Msg!";
									ldebug1.BeginInvoke(new EventHandler(WorkerUpdatelDebug));
								}
								EV_CANmsg.H109_toEV.Stat_flag |= 0x10;
							}
							else
							{
							}
							bEn_CAN2_RX_EV = false;
							// EV reception stops here. After that the session is closed on the
							// server (only if the server opened it) and the summary is shown.
							bContinue2Etap32 = false;
							if (ProgramMINOVAN.CHARGE_SECTION_INIT_RECIBIDO) ProgramMINOVAN.parar_carga();    // fin de la sesion al servidor, con los datos del resumen
							p_Resume.BeginInvoke(new EventHandler(WorkerShowResumen)); // Mostrar resumen aquí.
							// Waits up to 40 ticks for bContinue2Etap32 to be set again from
							// outside this thread; if it is not, the summary is hidden and the
							// flag is set so the stage moves on.
							inicioa = ticstime2;
							do { Thread.Sleep(100); }
							while (!bContinue2Etap32 && ticstime2 < inicioa + 40);
							if (!bContinue2Etap32)
							{
								p_Resume.BeginInvoke(new EventHandler(WorkerHideResumen));
								bContinue2Etap32 = true;
							}
							EtapaCH = 32;
							break;
						case 32: // Retardo antes de nuevo Etap0
							l_numEtapa.BeginInvoke(new EventHandler(WorkerUpdateEtapa));
							bContinue2Etap0 = false;
							// Holds for up to timeoutSCRdesconex ticks, or until bContinue2Etap0
							// is set, before stage 0 resets everything for the next session.
							inicioa = ticstime2;
							do { Thread.Sleep(100); }
							while (!bContinue2Etap0 && ticstime2 < inicioa + timeoutSCRdesconex);
							EtapaCH = 0;
							break;
					} // switch(EtapaCH)
				} // while(true)
			} // try
			catch (ThreadAbortException)
			{ }
		} // Function CHAdeMO_Etapas()
		#endregion // Etapas,...
	}
}
