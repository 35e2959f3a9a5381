/*
 * Runs the charger screen's periodic work from a 250 ms timer tick, and holds helpers for the
 * charge-time limit and for stop and protection handling. Each tick advances ticstime and runs, in
 * order: the CAN and limit checks, the status and fault banners, tab selection from EtapaCH and
 * the fault flags, panel visibility, and the idle-reset check. The shared state is mainly
 * ticstime, EtapaCH, ListaBoolLimitLabels and the fault booleans. Several steps run only when
 * ticstime is a multiple of 3, 8, 16 or 60, or after ticstime passes 18, 20 or 28, so early ticks
 * leave some fault screens hidden.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel; // para background worker
using System.Media; // para sound player

using Microsoft.Win32; // registry keys



namespace WCE_CHAdeMO
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Sets CHG_TM from the EV's H101 frame, caps it to get LIMIT_TIME, and derives
		/// RemainingTime from TimeCharging.
		/// </summary>
		private void CH_SUB_02_Max_ChargeTimeCalculation()
		{
			// A CHG_TM0 of 255 selects CHG_TM1 times 60 instead of CHG_TM0 times 10. For example,
			// CHG_TM0 = 255 and CHG_TM1 = 90 give 5400, while CHG_TM0 = 12 gives 120.
			if (EV_CANmsg.H101_fromEV.CHG_TM0 == 255) CHG_TM = (ushort)(EV_CANmsg.H101_fromEV.CHG_TM1 * 60);
			else CHG_TM = (ushort)(EV_CANmsg.H101_fromEV.CHG_TM0 * 10);
			// Caps the EV's request at Limite.CHG_TM_QC. A request of 5400 against a limit of 3600
			// gives 3600.
			if (CHG_TM <= Limite.CHG_TM_QC)
				LIMIT_TIME = CHG_TM;
			else
				LIMIT_TIME = Limite.CHG_TM_QC;
			// The engineering no-limit option replaces the capped value in every case.
			if (bNoLimitTime) LIMIT_TIME = CHG_TM_NOLIMIT;
			RemainingTime = (ushort)(LIMIT_TIME - TimeCharging);
		}
		
		/// <summary>
		/// Handles stop and protection during charging, using the stage number, Stat_flag bit 0 and
		/// the iFailMon code.
		/// </summary>
		private void CH_SUB_10_Protect_Finish()
		{
			// Before stage 19, a clear bit 0 in the outgoing H109 Stat_flag calls CM_AbrirD1 and
			// saves the stage in EstapaCHDebug.
			if (EtapaCH < 19 && (EV_CANmsg.H109_toEV.Stat_flag & 1) == 0) {
				EstapaCHDebug = EtapaCH;
				CM_AbrirD1();
			}
			// Any iFailMon other than 0, 2, 7, 8, 13 or 14 sets bit 1 (value 2) of Stat_flag. Once
			// set, the bit stays set, because this method never clears it.
			if (iFailMon != 0 && iFailMon != 8
			    && iFailMon != 14 && iFailMon != 13
			    && iFailMon != 2 && iFailMon != 7) {
				EstapaCHDebug = EtapaCH;
				EV_CANmsg.H109_toEV.Stat_flag |= 2;
			}
		}
		
		/// <summary>
		/// Both stop sources call CM_AbrirD1. Only the emergency stop also sets Stat_flag bit 1.
		/// </summary>
		private void CH_SUB_11_Stop_Button_Before_Charging()
		{
			if (bStopBeforeCharging) {
				CM_AbrirD1();
			}
			if (bEmergStopPushed) {
				CM_AbrirD1();
				EV_CANmsg.H109_toEV.Stat_flag |= 2;
			}
		}
		
		/// <summary>
		/// Main 250 ms tick: eight ticks make two seconds. Tab selection runs before panel
		/// visibility, and the idle reset runs last, so a reset in this tick overrides panel
		/// changes made earlier in it.
		/// </summary>
		private void timer_System_250ms_Tick(object sender, EventArgs e)
		{
			// In ModoFeria, the alternate routine replaces the whole tick, so neither ticstime nor
			// the RFID timeouts advance.
			if (ModoFeria) {
				timer_System_250ms_feria();
				return;
			}
			
			ticstime++;
			// Both RFID timeouts drop by one on every tick, whatever the screen.
			GlobalsRFID.TimeOutRFID--;
			GlobalsRFID.iTimeout--;
			// Fires only on the tick where ticstime equals exactly 8. The Sleep holds this handler
			// for 500 ms between the two calls.
			if (ticstime == 8) {  // cada 2 segundos
				OpenButton1_Click(sender, e);
				Thread.Sleep(500);
				OpenButton2_Click(sender, e);
			}
			if (ticstime == 16) {  // cada 4 segundos
				CM_Reset_GND();
				Thread.Sleep(100);
				cB_Reset_Click(sender, e);
			}
			// At tick 16 this check also passes when isolation or limit flag 0 or 3 is set, so
			// CM_Reset_GND then runs twice in the same tick.
			if (ticstime % 16 == 0 && (bGNDfault || ListaBoolLimitLabels[0] || ListaBoolLimitLabels[3])) {
				CM_Reset_GND();  // cada 4 segundos si falla aislamiento
			}
			
			// Both CAN LEDs go gray each tick. Update repaints them at once, not at the next paint
			// cycle.
			P_LedCAN_CCS.BackColor = P_LedCAN_EV.BackColor = Color.Gray;
			P_LedCAN_CCS.Update();
			P_LedCAN_EV.Update();
			
			VerificaSiFalloCAN_CCS();

			VerificaOtrosFallos_CCS();

			// The EV CAN check runs only when EV reception is on and the stage is past 5.
			// Otherwise its flag is forced clear.
			if (bEn_CAN2_RX_EV && EtapaCH > 5) VerificaSiFalloCAN_EV();
			else bfalloCAN_EV = false;
			
			// Runs every 3 ticks (750 ms), which sets the blink rate of the top banner.
			if (ticstime % 3 == 0) {
				RefreshLabelsAnomalia();
			}
			if (ticstime % 8 == 0) {  // cada 2 segundos
				RefreshTextosCada2seg();
				
				if (th_RFID != null) {
					// The RFID thread gets higher priority only while its loop runs and no card
					// has been verified yet.
					if (!bRFIDverified && bRFIDLoopEnMarcha) th_RFID.Priority = ThreadPriority.AboveNormal;
					else th_RFID.Priority = ThreadPriority.BelowNormal;
				}
				
				RefreshImagenesInstruccON();
				RefreshImagenesInstruccOFF();
			}
			SeleccPantalla();
			VisibilidadEtiquetas();
			RestaurarVblesSiNo(false);
			
			// Flag 7 is the one whose status text reads "CARGANDO DCLINK". While it is set, the
			// progress bar advances and timedclink counts ticks.
			if (ListaBoolLimitLabels[7]) {
				DClinkprogress_Update();
				timedclink++;
			} else {
				// With flag 2 set and no emergency stop, the DC link panels are hidden. The reset
				// button shows unless the manual breaker flag or bFalloIntCHstandby is set.
				if (ListaBoolLimitLabels[2] && !bEmergStopPushed) {
					p_EspereDClink.Visible = false;
					p_DClinkprogress.Visible = false;
					if (!bIPmanual && !bFalloIntCHstandby) {
						WorkerShowBotonReset(null, null);
					} else {
						WorkerHideBotonReset(null, null);
					}
				}
			}
			// On tab 0 or 8, this requests a reader check every 60 ticks (15 s) while the RFID
			// loop is idle.
			if ((tabC_CH.SelectedIndex == 0 || tabC_CH.SelectedIndex == 8) && ticstime % 60 == 0 && !bRFIDLoopEnMarcha)
			{
				bVerificaLector = true;
			}
			
			// SeleccPantalla refreshes timeoutBarraIngen while tab 9 is shown, so this countdown
			// starts only after leaving that tab.
			if (bShowBarraIngen && ticstime2 > timeoutBarraIngen + 720) // 3 mins para ocultar barra ingen
			{
				cB_ShowBarraIngen.Checked = false;
			}
			
			if (SMSBeat) {
				// Starts a new background thread every timeBeat_SMS ticks. timeBeat_SMS must be
				// nonzero, because it is used as a modulus.
				if (ticstime % timeBeat_SMS == 0) {
					th_SendSMS_Beat = new Thread(new ThreadStart(SendSMS_Beat));
					th_SendSMS_Beat.IsBackground = true;
					th_SendSMS_Beat.Start();
				}
			}
		}
		
		/// <summary>
		/// Cycles the connect-instruction frames 0, 1 and 2 while tab 3 is shown. It is called
		/// every 8 ticks. Frame 0 is held until a call where ticstime % 16 == 0. Trace: tick 8
		/// shows 0; tick 16 shows 0 and moves to 1; tick 24 shows 1; tick 32 shows 2 and wraps to
		/// 0. bmpInstrON needs at least three images.
		/// </summary>
		private void RefreshImagenesInstruccON()
		{
			if (tabC_CH.SelectedIndex == 3) {
				picB_Conex.Image = bmpInstrON[imagenumON];
				if (imagenumON == 0 && ticstime % 16 != 0) imagenumON = 0;
				else imagenumON++;
				if (imagenumON == 3) imagenumON = 0;
			} else {
				imagenumON = 0;
			}
		}
		
		/// <summary>
		/// Same frame cycle for the disconnect images on tab 7, using bmpInstrOFF and imagenumOFF.
		/// </summary>
		private void RefreshImagenesInstruccOFF()
		{
			if (tabC_CH.SelectedIndex == 7) {
				picB_Desconex.Image = bmpInstrOFF[imagenumOFF];
				if (imagenumOFF == 0 && ticstime % 16 != 0) imagenumOFF = 0;
				else imagenumOFF++;
				if (imagenumOFF == 3) imagenumOFF = 0;
			} else {
				imagenumOFF = 0;
			}
		}
		
		/// <summary>
		/// Copies each engineering flag into its checkbox, so the tab 9 controls always show the
		/// current settings.
		/// </summary>
		private void ActualizaCheckboxIng()
		{
			if (bNoIoCheck) cB_NoIoCheck.Checked = true;
			else cB_NoIoCheck.Checked = false;
			if (bNoISOtest) cB_NoISOtest.Checked = true;
			else cB_NoISOtest.Checked = false;
			if (bNoLimitTime) cB_NoLimitTime.Checked = true;
			else cB_NoLimitTime.Checked = false;
			if (bNoNecesariaVdcLink) cB_NoVdclinkNecesaria.Checked = true;
			else cB_NoVdclinkNecesaria.Checked = false;
			if (bShowBarraIngen) cB_ShowBarraIngen.Checked = true;
			else cB_ShowBarraIngen.Checked = false;
			if (bShowParoCondit) cB_ShowParoCondic.Checked = true;
			else cB_ShowParoCondic.Checked = false;
		}
		
		private void MuestraVersionesCCS_CXD()
		{
			// Shows a version byte as tens and units. For example, 23 becomes "2.3". A zero leaves
			// the label as it was.
			if (CCS_CANmsg.H001_fromCCS.uCVersion != 0) l_CCSuCver.Text = (CCS_CANmsg.H001_fromCCS.uCVersion / 10).ToString()+"."+(CCS_CANmsg.H001_fromCCS.uCVersion % 10).ToString();
			if (CCS_CANmsg.H001_fromCCS.fpgaVersion != 0) l_CCSfpgaver.Text = (CCS_CANmsg.H001_fromCCS.fpgaVersion / 10).ToString()+"."+(CCS_CANmsg.H001_fromCCS.fpgaVersion % 10).ToString();
			l_CXDversions.Visible = false;
			// Reads the MAC address from the NetworkAddress value under
			// LocalMachine\Comm\DM9CE1\Parms.
			l_MAC_CH_ID.Text = RegOper.ReadRegKey(Registry.LocalMachine, "Comm\\DM9CE1\\Parms\\", "NetworkAddress");
		}
		
		/// <summary>
		/// Returns the session screens and sliders to their defaults. This happens when SI is true,
		/// or at stage 1 once ticstime2 passes timeoutSCR + timeoutSCRMax. VisibilidadEtiquetas
		/// passes true on every tick while EtapaCH is 0.
		/// </summary>
		private void RestaurarVblesSiNo(bool SI)
		{
			if ((EtapaCH == 1 && ticstime2 > timeoutSCR + timeoutSCRMax) || SI) // cada x minutos sin tocar la pantalla a elegir idioma vuelve al principio
			{
				// Screen texts come from MultitxtArray. Each label's Tag gives the row, and the
				// second index picks the message. The update is skipped when the language file
				// failed to load.
				if (!Error_LANG_INI_file) l_TitularTjta.Text = MultitxtArray.GetValue(Convert.ToInt32(l_TitularTjta.Tag), 0).ToString();
				colB_DefecLimit_Click(null, null);
				l_EndingProcess.Visible = false;
				p_TopChargingBat.BackColor = Color.DeepSkyBlue;
				p_IdentBaterias.Visible = false;
				p_VerifAisla.Visible = false;
				l_ChargingTime.BringToFront();
				bSelectedLanguage = false;
				bAceptedIniConditions = false;
				bRFIDLoopEnMarcha = false;
				bResetRFIDdata_Click(null, null);
				tBar_SOCdeseado.Value = 100;
				tBar_Tdeseado.Value = 30;
				tb_NumSMS_User.Text = "+34";
				cB_SMSenabled.Checked = false;
				colB_DefecLimit_Click(null, null);
				// Restarting timeoutSCR here stops the idle reset from firing again on the next
				// tick.
				timeoutSCR = ticstime2;
				picB_Conex.Image = bmpInstrON[0];
				picB_Desconex.Image = bmpInstrOFF[0];
				imagenumON = imagenumOFF = 0;
				// These fixed coordinates put the sliders and their captions at the full-scale
				// end, matching the maximum progress values and SoC_Deseado = Limite.SocMax.
				sliderJLP_SocLimit.Location = new Point(561, 222);
				prgBarJLP_SocLimit.Value = prgBarJLP_SocLimit.Maximum;
				SoC_Deseado = Limite.SocMax;
				l_SOCdeseado.Location = new Point(566, 205);
				l_SOCdeseado.Text = "SOC: "+SoC_Deseado+"%";
				sliderJLP_TimeLimit.Location = new Point(561, 327);
				prgBarJLP_TimeLimit.Value = prgBarJLP_TimeLimit.Maximum;
				T_Deseado = 30;
				l_Tdeseado.Location = new Point(566, 310);
				l_Tdeseado.Text = T_Deseado+" min";
			}
		}
		
		/// <summary>
		/// Chooses the visible tab from the fault flags and EtapaCH. It also shows the engineering
		/// bar on tabs 8 and 9, or when bShowBarraIngen is set.
		/// </summary>
		private void SeleccPantalla()
		{
			if (tabC_CH.SelectedIndex == 8 || bShowBarraIngen || tabC_CH.SelectedIndex == 9)
			{
				if (bShowBarraIngen)
				{
					p_BarraIngen.Location = new Point(0, 460);  // barra ingeniería
					bIngenieria.Visible = true;
				}
				else
				{
					p_BarraIngen.Location = new Point(0, 460);  // barra ingeniería
					bIngenieria.Visible = false;
				}
				p_BarraIngen.Visible = true;
				p_BarraIngen.BringToFront();
				if (tabC_CH.SelectedIndex == 9)
				{
					bIngenieria.Visible = false;
					ActualizaCheckboxIng();
					MuestraVersionesCCS_CXD();
					if (bShowBarraIngen) timeoutBarraIngen = ticstime2;
				}
			} else {
				bIngenieria.Visible = false;
				p_BarraIngen.Visible = false;
			}
			// Tab 9 is never changed from here. Tab 6 is held until the inactivity window ends.
			if (tabC_CH.SelectedIndex == 9) return;
			if (tabC_CH.SelectedIndex == 6 && ticstime2 < timeoutSCR + timeoutSCRMax) return;
			// Showing tab 8 starts the RFID loop, unless no reader was detected.
			if (tabC_CH.SelectedIndex == 8 && !bNoLectorRFID) bRFIDLoopEnMarcha = true;
			// After 18 ticks (4.5 s), any of these flags forces tab 8 and clears the session
			// progress flags, so the user starts over.
			if ((bEmergStopPushed || ListaBoolLimitLabels[7] || ListaBoolLimitLabels[2] ||
			     bGNDfault || bNoLectorRFID || bFalloIntCHrunning || bfalloCAN_CCS ||
			     bIPmanual || bNoVdclinkMaxAfterClose || bNoVdclinkMinAfterClose
			    ) && ticstime > 18) {
				tabC_CH.SelectedIndex = 8;
				bSelectedLanguage = false;
				bRFIDverified = false;
				bAceptedIniConditions = false;
			} else if (EtapaCH == 1) {
				// At stage 1, the three flags walk tabs 0 to 3 in order. Each tab waits until the
				// previous step's flag is set.
				if (!bSelectedLanguage) tabC_CH.SelectedIndex = 0;
				else if (bSelectedLanguage && !bRFIDverified) tabC_CH.SelectedIndex = 1;
				else if (bRFIDverified && !bAceptedIniConditions) tabC_CH.SelectedIndex = 2;
				else if (bAceptedIniConditions) tabC_CH.SelectedIndex = 3;
			} else if ((EtapaCH) > 1 && EtapaCH < 19) {
				// Stages 2 to 18 show tab 4, and the session flags are cleared on every tick.
				tabC_CH.SelectedIndex = 4;
				bSelectedLanguage = false;
				bRFIDverified = false;
				bAceptedIniConditions = false;
			} else if (EtapaCH == 19) {
				// Stages 20 to 30, and stages 31 or 32 once their continue flag is set, leave the
				// current tab unchanged.
				tabC_CH.SelectedIndex = 5;
			} else if (EtapaCH == 31 && !bContinue2Etap32) {
				tabC_CH.SelectedIndex = 6;
			} else if (EtapaCH == 32 && !bContinue2Etap0) {
				tabC_CH.SelectedIndex = 7;
			}
		}
		
		/// <summary>
		/// Shows or hides the stage panels on top of the tab chosen by SeleccPantalla.
		/// </summary>
		private void VisibilidadEtiquetas()
		{
			if (EtapaCH == 0) {
				RestaurarVblesSiNo(true);
			}
			if (EtapaCH > 1 && EtapaCH < 7) {
				p_IdentBaterias.Visible = true;
			}
			if (EtapaCH == 12) {
				p_VerifAisla.Visible = true;
			}
			if (EtapaCH > 19 && EtapaCH < 31) {
				p_TopChargingBat.BackColor = Color.Yellow;
				l_EndingProcess.Visible = true;
				l_EndingProcess.BringToFront();
			}
			
			// At stage 31, iFailMon picks the closing message. A value of 0 gives the first text,
			// 2 or 4 give the second, and any other value shows the info panel.
			if (EtapaCH == 31 && !bContinue2Etap32)
			{
				if (iFailMon == 0) {
					p_ParoInfoPanel.Visible = false;
					if (!Error_LANG_INI_file) l_ParoOK.Text = MultitxtArray.GetValue(Convert.ToInt32(l_ParoOK.Tag), 0).ToString();
					else l_ParoOK.Text = "RECARGA FINALIZADA CORRECTAMENTE";
					p_ParoOK.Location = new Point(31, 107);
					p_ParoOK.Visible = true;
				} else if (iFailMon == 2 || iFailMon == 4) {
					p_ParoInfoPanel.Visible = false;
					if (!Error_LANG_INI_file) l_ParoOK.Text = MultitxtArray.GetValue(Convert.ToInt32(l_ParoOK.Tag), 1).ToString();
					else l_ParoOK.Text = "RECARGA DETENIDA POR USUARIO";
					p_ParoOK.Location = new Point(31, 107);
					p_ParoOK.Visible = true;
				} else {
					p_ParoOK.Visible = false;
					p_ParoInfoPanel.Location = new Point(31, 107);
					p_ParoInfoPanel.Visible = true;
				}
			}
		}
		
		/// <summary>
		/// Called every 2 s. Its branches are in priority order: emergency stop first, then
		/// internal faults, then the power contactor or no-ISO-test case, then the clear state.
		/// </summary>
		private void RefreshTextosCada2seg()
		{
			if (!ListaBoolLimitLabels[7] && !ListaBoolLimitLabels[2]) {
				// BeginInvoke queues the hide instead of running it inline.
				cB_Reset.BeginInvoke(new EventHandler(WorkerHideBotonReset));
			}
			if (bEmergStopPushed && !bfalloCAN_CCS)
			{
				p_DClinkprogress.Visible = false;
				p_Asist_Tecnica2.Visible = false;
				p_EspereDClink.Visible = false;
				p_EmergencyStop.Location = new Point(31, 220);
				p_EmergencyStop.Visible = true;
				bFalloIntCHstandby = false;
			}
			else if ((bFalloIntCHrunning || bfalloCAN_CCS || bGNDfault || bNoLectorRFID || bNoVdclinkMinAfterClose || bNoVdclinkMaxAfterClose || bIPmanual) && ticstime > 28)
			{
				bFalloIntCHstandby = true;
				p_EmergencyStop.Visible = false;
				if (bRiesgoDescarga) {
					pic_Asist_Tec.Visible = false;
					pic_Risk_Shock.Visible = true;
					l_risk1.Visible = l_risk2.Visible = true;
				} else {
					pic_Risk_Shock.Visible = false;
					pic_Asist_Tec.Visible = true;
					l_risk1.Visible = l_risk2.Visible = false;
				}
				// retardoDePanelSAT alternates. The first qualifying call only arms it, and the
				// next call, 2 s later, shows the technical-assistance panel and disarms it. The
				// panel is therefore rebuilt every 4 s.
				if (retardoDePanelSAT) {
					// The second text is used for DC link voltage or manual breaker faults. The
					// text is replaced only when it differs, which avoids recomputing the font
					// every time.
					if (!bNoVdclinkMinAfterClose && !bNoVdclinkMaxAfterClose && !bIPmanual)
					{
						if (!Error_LANG_INI_file && l_Asist_Tecnica.Text != MultitxtArray.GetValue(Convert.ToInt32(l_Asist_Tecnica.Tag), 0).ToString()) {
							l_Asist_Tecnica.Text = MultitxtArray.GetValue(Convert.ToInt32(l_Asist_Tecnica.Tag), 0).ToString();
							l_Asist_Tecnica.Font =  AutoSizeFont(l_Asist_Tecnica, l_Asist_Tecnica.Text); }
					} else {
						if (!Error_LANG_INI_file && l_Asist_Tecnica.Text != MultitxtArray.GetValue(Convert.ToInt32(l_Asist_Tecnica.Tag), 1).ToString()) {
							l_Asist_Tecnica.Text = MultitxtArray.GetValue(Convert.ToInt32(l_Asist_Tecnica.Tag), 1).ToString();
							l_Asist_Tecnica.Font =  AutoSizeFont(l_Asist_Tecnica, l_Asist_Tecnica.Text); 
						}
					}
					WorkerHideBotonReset(null, null);
					p_Asist_Tecnica2.Location = new Point(31, 180);
					p_Asist_Tecnica2.Visible = true;
					p_Asist_Tecnica2.BringToFront();
					p_Asist_Tecnica.BringToFront();
					retardoDePanelSAT = false;
					tabC_CH.Refresh();
				}
				else
				{
					retardoDePanelSAT = true;
				}
			}
			else if (bFalloContPotAbto || (!bFalloContPotAbto && bNoISOtest)) // si hubo fallo de potencia y es un fallo interno
			{
				// This condition equals bFalloContPotAbto || bNoISOtest. The DC link waiting panel
				// appears only while flag 7 is set.
				p_EmergencyStop.Visible = false;
				if (ListaBoolLimitLabels[7])  // elimina el mensaje que el bot¨®n esta detenido para mostrar el de carga dclink
				{
					p_EmergencyStop.Visible = false;
					if (ListaBoolLimitLabels[7]) {
						p_Asist_Tecnica2.Visible = false;
						p_EspereDClink.Location = new Point(31, 220);
						p_EspereDClink.Visible = true;
						if (cB_Reset.Visible) { cB_Reset.Visible = false; }
						p_DClinkprogress.Visible = true;
					}
					bFalloIntCHstandby = false;
				} else {
					bFalloIntCHstandby = false;
				}
			}
			else if (ticstime > 28)
			{
				// After 28 ticks with no fault condition, all warning panels are hidden.
				p_Asist_Tecnica2.Visible = false;
				p_EmergencyStop.Visible = false;
				p_EspereDClink.Visible = false;
				p_DClinkprogress.Visible = false;
				bFalloIntCHstandby = false;
			}
		}
		
		/// <summary>
		/// Sets the top banner when it is empty and clears it when it is not (after tick 20).
		/// Called every 3 ticks, it blinks with 750 ms on and 750 ms off.
		/// </summary>
		private void RefreshLabelsAnomalia()
		{
			if(l_TopStopped.Text == "")
			{
				if(!bfalloCAN_CCS && !bFalloIntCHrunning && !bNoLectorRFID && !bGNDfault && !bFalloIntCHstandby)
				{
					if(EtapaCH == 1)
					{
						if(bEmergStopPushed || bIPmanual) {
							p_TopStoped.BackColor = l_TopStopped.ForeColor = Color.Red;
							if (!Error_LANG_INI_file) l_TopStopped.Text = MultitxtArray.GetValue(Convert.ToInt32(l_TopStopped.Tag),1).ToString();
							else l_TopStopped.Text = "CARGADOR  DETENIDO";
						}
						else if (ListaBoolLimitLabels[7]) {
							p_TopStoped.BackColor = l_TopStopped.ForeColor = Color.Orange;
							if (!Error_LANG_INI_file) l_TopStopped.Text = MultitxtArray.GetValue(Convert.ToInt32(l_TopStopped.Tag),2).ToString();
							else l_TopStopped.Text = "CARGADOR  INICIANDO";
						}
						else if (cB_Reset.Visible) {
							p_TopStoped.BackColor = l_TopStopped.ForeColor = Color.White;
							if (!Error_LANG_INI_file) l_TopStopped.Text = MultitxtArray.GetValue(Convert.ToInt32(l_TopStopped.Tag),3).ToString();
							else l_TopStopped.Text = "PRESIONE  BOTON";
						}
					}
				} else {
					p_TopStoped.BackColor = l_TopStopped.ForeColor = Color.Red;
					if (!Error_LANG_INI_file) l_TopStopped.Text = MultitxtArray.GetValue(Convert.ToInt32(l_TopStopped.Tag),4).ToString();
					else l_TopStopped.Text = "AVERIA  INTERNA";
				}
			} else {
				if (ticstime > 20) l_TopStopped.Text = "";
			}
			l_TopStopped.Update();
			
			// The status line below is left alone for the first 28 ticks (7 s).
			if(ticstime < 28) return;
			// Each check overwrites the text, so the last true flag in this order wins. With flag
			// 2 and bGNDfault both set, the insulation text is shown.
			if (ListaBoolLimitLabels[2] || ListaBoolLimitLabels[3] || ListaBoolLimitLabels[4] || ListaBoolLimitLabels[5] || ListaBoolLimitLabels[6] || ListaBoolLimitLabels[7] ||
			    bfalloCAN_CCS || bfalloCAN_EV || bIPmanual || bCOM3opentError || bNoLectorRFID || bGNDfault || ListaBoolLimitLabels[0] || bNoVdclinkMinAfterClose || bNoVdclinkMaxAfterClose)
			{
				if (ListaBoolLimitLabels[2]) { if (!Error_LANG_INI_file) l_Info_Stat_Down.Text = MultitxtArray.GetValue(Convert.ToInt32(l_Info_Stat_Down.Tag),0).ToString(); else l_Info_Stat_Down.Text = " CONTACTOR POTENCIA"; }
				if (ListaBoolLimitLabels[3]) { if (!Error_LANG_INI_file) l_Info_Stat_Down.Text = MultitxtArray.GetValue(Convert.ToInt32(l_Info_Stat_Down.Tag),1).ToString(); else l_Info_Stat_Down.Text = " FALLO SOBRETENSION Vmf>"; }
				if (ListaBoolLimitLabels[4]) { if (!Error_LANG_INI_file) l_Info_Stat_Down.Text = MultitxtArray.GetValue(Convert.ToInt32(l_Info_Stat_Down.Tag),2).ToString(); else l_Info_Stat_Down.Text = " LIMITACION  DE  125A"; }
				if (ListaBoolLimitLabels[5]) { if (!Error_LANG_INI_file) l_Info_Stat_Down.Text = MultitxtArray.GetValue(Convert.ToInt32(l_Info_Stat_Down.Tag),3).ToString(); else l_Info_Stat_Down.Text = " LIMITACION  DE  500V"; }
				if (ListaBoolLimitLabels[6]) { if (!Error_LANG_INI_file) l_Info_Stat_Down.Text = MultitxtArray.GetValue(Convert.ToInt32(l_Info_Stat_Down.Tag),4).ToString(); else l_Info_Stat_Down.Text = " LIMITACION  DE  POTENCIA"; }
				if (ListaBoolLimitLabels[7]) { if (!Error_LANG_INI_file) l_Info_Stat_Down.Text = MultitxtArray.GetValue(Convert.ToInt32(l_Info_Stat_Down.Tag),5).ToString(); else l_Info_Stat_Down.Text = " CARGANDO  DCLINK"; }
				if (bfalloCAN_CCS) { if (!Error_LANG_INI_file) l_Info_Stat_Down.Text = MultitxtArray.GetValue(Convert.ToInt32(l_Info_Stat_Down.Tag),6).ToString(); else l_Info_Stat_Down.Text = " FALLO DE COMUNICACION INTERNO CCS"; }
				if (bfalloCAN_EV) { if (!Error_LANG_INI_file) l_Info_Stat_Down.Text = MultitxtArray.GetValue(Convert.ToInt32(l_Info_Stat_Down.Tag),7).ToString(); else l_Info_Stat_Down.Text = " FALLO DE COMUNICACION CON VEHICULO"; }
				if (bIPmanual) { if (!Error_LANG_INI_file) l_Info_Stat_Down.Text = MultitxtArray.GetValue(Convert.ToInt32(l_Info_Stat_Down.Tag),8).ToString(); else l_Info_Stat_Down.Text = " MAGNETOTERMICO DE ENTRADA BAJADO"; }
				if (bCOM3opentError) { if (!Error_LANG_INI_file) l_Info_Stat_Down.Text = MultitxtArray.GetValue(Convert.ToInt32(l_Info_Stat_Down.Tag),9).ToString(); else l_Info_Stat_Down.Text = " PTO COM3 NO PUEDE ABRIRSE"; }
				if (bNoLectorRFID) { if (!Error_LANG_INI_file) l_Info_Stat_Down.Text = MultitxtArray.GetValue(Convert.ToInt32(l_Info_Stat_Down.Tag),10).ToString(); else l_Info_Stat_Down.Text = " LECTOR RFID NO DETECTADO"; }
				if (bGNDfault) { if (!Error_LANG_INI_file) l_Info_Stat_Down.Text = MultitxtArray.GetValue(Convert.ToInt32(l_Info_Stat_Down.Tag),11).ToString(); else l_Info_Stat_Down.Text = " CIRCUITO DE AISLAMIENTO"; }
				if (ListaBoolLimitLabels[0]) { if (!Error_LANG_INI_file) l_Info_Stat_Down.Text = MultitxtArray.GetValue(Convert.ToInt32(l_Info_Stat_Down.Tag),12).ToString(); else l_Info_Stat_Down.Text = " FALLO SOBRECORRIENTE Imf>"; }
				if (bNoVdclinkMinAfterClose) { if (!Error_LANG_INI_file) l_Info_Stat_Down.Text = MultitxtArray.GetValue(Convert.ToInt32(l_Info_Stat_Down.Tag),13).ToString(); else l_Info_Stat_Down.Text = " FALLO SUBTENSION VdcLink"; }
				if (bNoVdclinkMaxAfterClose) { if (!Error_LANG_INI_file) l_Info_Stat_Down.Text = MultitxtArray.GetValue(Convert.ToInt32(l_Info_Stat_Down.Tag),14).ToString(); else l_Info_Stat_Down.Text = " FALLO SOBRETENSION VdcLink"; }
				
			} else {
				l_Info_Stat_Down.Text = "";
			}
			l_Info_Stat_Down.Update();
		}
		
		/// <summary>
		/// Counts ticks in iCntCAN_CCS. Each time the count reaches a multiple of 4 (one second),
		/// bfalloCAN_CCS is raised, except at stage 12 or while flag 7 is set. This method never
		/// clears the flag.
		/// </summary>
		private void VerificaSiFalloCAN_CCS()
		{
			iCntCAN_CCS++;
			if (iCntCAN_CCS % 4 == 0 && iCntCAN_CCS > 0 && EtapaCH != 12 && !ListaBoolLimitLabels[7]) {
				bfalloCAN_CCS = true;
			}
			// A one-shot recovery step: it holds this tick for 3 s, then clears bit 1 of R_MP with
			// mask 0xFD.
			if (bvueltafalloCAN_CCS) {
				Thread.Sleep(3000);
				CCS_CANmsg.H008_toCCS.R_MP &= 0xFD; // bit 1 not_Sigpwm=0
				bvueltafalloCAN_CCS = false;
			}
		}
		
		private void VerificaOtrosFallos_CCS()
		{
			// Both lists need at least 8 entries. Label colours follow the flags on every tick,
			// and index 2 also drives bFalloContPotAbto.
			for (int i=0; i<8; i++) { // 8 son los limitadores de régimen de potencia contando la limitación 500V
				if (ListaBoolLimitLabels[i]) {
					ListaLimitLabels[i].ForeColor = Color.Red;
					if (i == 2) bFalloContPotAbto = true; // 1.4 si abre el contactor de potencia, es un fallo interno
				}
				else {
					ListaLimitLabels[i].ForeColor = Color.Silver;
					if (i == 2) bFalloContPotAbto = false;
				}
			}
			
			// The undervoltage flag is recomputed every tick, so it clears once VdcLink recovers.
			// It is suppressed while flag 7 or 2 is set, or when the DC link is marked as not
			// needed.
			if (CCS_CANmsg.H006_fromCCS.VdcLink < Limite.VdcLinkMinAfterClose && !ListaBoolLimitLabels[7] && !ListaBoolLimitLabels[2] && !bNoNecesariaVdcLink) {
				bNoVdclinkMinAfterClose = true;
			} else {
				bNoVdclinkMinAfterClose = false;
			}
			
			// The overvoltage check ignores bNoNecesariaVdcLink and is suppressed only by flags 7
			// and 2.
			if (CCS_CANmsg.H006_fromCCS.VdcLink > Limite.VdcLinkMaxAfterClose && !ListaBoolLimitLabels[7] && !ListaBoolLimitLabels[2]) {
				bNoVdclinkMaxAfterClose = true;
			} else {
				bNoVdclinkMaxAfterClose = false;
			}
		}
	}
}
