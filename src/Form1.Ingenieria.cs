/*
 * Handlers for the engineering tab, which cover the target-SoC and time sliders, the staging and
 * applying of charger limits, software updates and restores from a server or a USB disk, Ethernet
 * settings and the demo-mode screen cycle. Each limit up-down compares its value with the applied
 * value in Limite, stages any difference in AuxStore and raises the shared tecnicovariavalor flag.
 * cB_ApplyLimits_Click later copies the staged values into Limite and saves them. The update,
 * restore, network and demo actions all ask for confirmation first and then end with a reboot
 * batch file or a call to Form1_Closed. timerPantallasFeria_Tick steps tabC_CH through a fixed
 * screen sequence while demo mode runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Xml;
using System.Reflection;
using System.Diagnostics;
using Microsoft.Win32;

namespace WCE_CHAdeMO
{
 public partial class Form1 : System.Windows.Forms.Form
 {
        /// <summary>
        /// Reads the pointer position through the native GetCursorPos into a POINT and casts it to
        /// Point, so the result is in screen coordinates and does not come from the event's
        /// MouseEventArgs.
        /// </summary>
        public static Point GetCursorPosition()
        {
            POINT p;
            GetCursorPos(out p);
            return (Point)p;
        }
        /// <summary>
        /// Drags the SoC thumb along prgBarJLP_SocLimit and turns the bar value into a percentage.
        /// For example, a cursor 160 px past the bar's left edge gives Value 160, then 160 / 3.2 =
        /// 50, so the label shows "SOC: 50%". The handler only reacts while the cursor X lies
        /// strictly inside the bar's horizontal span.
        /// </summary>
        private void sliderJLP_SocLimit_MouseMove(object sender, MouseEventArgs e)
        {
            Point cursor = GetCursorPosition();

            if (cursor.X > prgBarJLP_SocLimit.Location.X && cursor.X < (prgBarJLP_SocLimit.Location.X + prgBarJLP_SocLimit.Width))
            {
                // The thumb is placed 30 px left of the cursor, and its Y position is kept.
                sliderJLP_SocLimit.Location = new System.Drawing.Point(cursor.X - 30, sliderJLP_SocLimit.Location.Y);
                // ProgressBar.Value throws when the number is outside the bar's Minimum–Maximum
                // range, and the catch then drops the bar to 0, which gives SoC 1% after clamping.
                try
                {
                    prgBarJLP_SocLimit.Value = cursor.X - prgBarJLP_SocLimit.Location.X;
                }
                catch (Exception ex)
                {
                    prgBarJLP_SocLimit.Value = 0;
                }
                int movLabel = cursor.X - 30;
                // Only the label is capped at x = 555, while the thumb keeps following the cursor.
                if (movLabel > 555) movLabel = 555;
                l_SOCdeseado.Location = new System.Drawing.Point(movLabel, l_SOCdeseado.Location.Y);
                // The cast truncates, so Value 3 gives 0.9375, then 0, then 1 after the clamp.
                // Value 320 gives 100, and any higher value is clamped to 100.
                SoC_Deseado = (int)(prgBarJLP_SocLimit.Value / 3.2);
                if (SoC_Deseado < 1) SoC_Deseado = 1;
                if (SoC_Deseado > 100) SoC_Deseado = 100;
                l_SOCdeseado.Text = "SOC: " + SoC_Deseado.ToString() + "%";
            }
        }




        /// <summary>
        /// Same drag geometry as the SoC slider, but the label text is not computed here and is
        /// left to Worker_l_Tdeseado.
        /// </summary>
        private void sliderJLP_TimeLimit_MouseMove(object sender, MouseEventArgs e)
        {
            Point cursor = GetCursorPosition();

            if (cursor.X > prgBarJLP_TimeLimit.Location.X && cursor.X < (prgBarJLP_TimeLimit.Location.X + prgBarJLP_TimeLimit.Width))
            {
                sliderJLP_TimeLimit.Location = new System.Drawing.Point(cursor.X - 30, sliderJLP_TimeLimit.Location.Y);
                try
                {
                    prgBarJLP_TimeLimit.Value = cursor.X - prgBarJLP_TimeLimit.Location.X;
                }
                catch (Exception ex)
                {
                    prgBarJLP_TimeLimit.Value = 0;
                }
                // BeginInvoke queues Worker_l_Tdeseado on the thread that owns l_Tdeseado, so the
                // label refresh runs after this handler returns and reads the bar value set just
                // above.
                l_Tdeseado.BeginInvoke(new System.EventHandler(Worker_l_Tdeseado));
            }
        }
        /// <summary>
        /// Turns the time bar value into whole minutes by integer division by 10, clamped to 1..30.
        /// For example, Value 125 gives 12 min, Value 5 gives 0 and then 1 min, and Value 400 gives
        /// 40 and then 30 min.
        /// </summary>
        private void Worker_l_Tdeseado(object sender, EventArgs e)
        {
            Point cursor = GetCursorPosition();
            T_Deseado = prgBarJLP_TimeLimit.Value / 10;
            if (T_Deseado < 1) T_Deseado = 1;
            if (T_Deseado > 30) T_Deseado = 30;
            l_Tdeseado.Text = T_Deseado.ToString() + " min";
        }
        /// <summary>
        /// When the value differs from the applied limit, it is staged in AuxStore,
        /// tecnicovariavalor is set and the text turns red. When the value returns to the applied
        /// limit, only the colour goes back to black, and both the staged value and the flag keep
        /// what they had.
        /// </summary>
        private void UD_VdcLinkCierre_ValueChanged(object sender, EventArgs e)
        {
            if ((UInt16)UD_VdcLinkCierre.Value != Limite.VdcLinkMintoClose)
            {
                AuxStore.VdcLinkMintoCloseAux = (UInt16)UD_VdcLinkCierre.Value;
                tecnicovariavalor = true;
                UD_VdcLinkCierre.ForeColor = Color.Red;
            }
            else
            {
               UD_VdcLinkCierre.ForeColor= Color.Black;
            }
        }

        /// <summary>
        /// Same staging pattern, this time for the minimum link voltage after closing.
        /// </summary>
        private void UD_VdcLinkMin_ValueChanged(object sender, EventArgs e)
        {
            if ((UInt16)UD_VdcLinkMin.Value != Limite.VdcLinkMinAfterClose)
            {
                AuxStore.VdcLinkMinAfterCloseAux = (UInt16)UD_VdcLinkMin.Value;
                tecnicovariavalor = true;
                UD_VdcLinkMin.ForeColor = Color.Red;
            }
            else
            {
                UD_VdcLinkMin.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// Same staging pattern, for the maximum link voltage after closing.
        /// </summary>
        private void UD_VdcLinkMax_ValueChanged(object sender, EventArgs e)
        {
            if ((UInt16)UD_VdcLinkMax.Value != Limite.VdcLinkMaxAfterClose)
            {
                AuxStore.VdcLinkMaxAfterCloseAux = (UInt16)UD_VdcLinkMax.Value;
                tecnicovariavalor = true;
                UD_VdcLinkMax.ForeColor = Color.Red;
            }
            else
            {
                UD_VdcLinkMax.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Wired to a SelectedItemChanged event, but it reads Value like the other up-downs. On
        /// apply, this one staged value goes to both radiator limits.
        /// </summary>
        private void UD_TaRadiadorAlarm_SelectedItemChanged(object sender, EventArgs e)
        {
            if ((UInt16)UD_TaRadiadorAlarm.Value != Limite.Ta1RadMax)
            {
                AuxStore.Ta1RadMaxAux = (UInt16)UD_TaRadiadorAlarm.Value;
                tecnicovariavalor = true;
                UD_TaRadiadorAlarm.ForeColor = Color.Red;
            }
            else
            {
                UD_TaRadiadorAlarm.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Same staging pattern, for the cabinet temperature alarm.
        /// </summary>
        private void UD_TaArmarioAlarm_ValueChanged(object sender, EventArgs e)
        {
            if ((UInt16)UD_TaArmarioAlarm.Value != Limite.TaArmario)
            {
                AuxStore.TaArmarioAux = (UInt16)UD_TaArmarioAlarm.Value;
                tecnicovariavalor = true;
                UD_TaArmarioAlarm.ForeColor = Color.Red;
            }
            else
            {
                UD_TaArmarioAlarm.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Same staging pattern, for the maximum output voltage.
        /// </summary>
        private void UD_VoMaxGH_ValueChanged(object sender, EventArgs e)
        {
            if ((UInt16)UD_VoMaxGH.Value != Limite.LIMIT_V)
            {
                AuxStore.LIMIT_VAux = (UInt16)UD_VoMaxGH.Value;
                tecnicovariavalor = true;
                UD_VoMaxGH.ForeColor = Color.Red;
            }
            else
            {
                UD_VoMaxGH.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// The comparison casts to UInt16 but the staged value is a Byte. An explicit
        /// decimal-to-byte conversion throws OverflowException for values above 255.
        /// </summary>
        private void UD_IoMaxGH_ValueChanged(object sender, EventArgs e)
        {
            if ((UInt16)UD_IoMaxGH.Value != Limite.Io_CH_MAX)
            {
                AuxStore.Io_CH_MAXAux = (Byte)UD_IoMaxGH.Value;
                tecnicovariavalor = true;
                UD_IoMaxGH.ForeColor = Color.Red;
            }
            else
            {
                UD_IoMaxGH.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// The up-down is in thousands of the stored unit. For example, 22.5 becomes 22500. Values
        /// above 65.535 make the UInt16 cast throw OverflowException.
        /// </summary>
        private void UD_PoMaxGH_ValueChanged(object sender, EventArgs e)
        {
            if ((UInt16)(UD_PoMaxGH.Value*1000) != Limite.POWER_CH_MAX)
            {
                AuxStore.POWER_CH_MAXAux = (UInt16)(UD_PoMaxGH.Value * 1000);
                tecnicovariavalor = true;
                UD_PoMaxGH.ForeColor = Color.Red;
            }
            else
            {
                UD_PoMaxGH.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// Converts the up-down value into the stored unit by multiplying by 60. For example, 30 is
        /// stored as 1800.
        /// </summary>
        private void UD_tMaxGH_ValueChanged(object sender, EventArgs e)
        {
            if ((UInt16)(UD_tMaxGH.Value*60) != Limite.CHG_TM_QC)
            {
                AuxStore.CHG_TM_QCAux = (UInt16)(UD_tMaxGH.Value * 60);
                tecnicovariavalor = true;
                UD_tMaxGH.ForeColor = Color.Red;
            }
            else
            {
                UD_tMaxGH.ForeColor = Color.Black;
            }
        }



        /// <summary>
        /// Moves keyboard focus to the tab control, which takes it off whichever control raised the
        /// event.
        /// </summary>
        private void UD_QuitaFocus(object sender, EventArgs e)
        {
            tabC_ING.Focus();
        }

        /// <summary>
        /// Does nothing unless some up-down has set tecnicovariavalor. When it runs, it resets all
        /// nine colours, clears the flag, copies every staged AuxStore value into Limite and
        /// persists them with SaveFile_limits. Because every field is copied, the limits whose
        /// control was never touched take whatever AuxStore already held.
        /// </summary>
        private void cB_ApplyLimits_Click(object sender, EventArgs e)
        {
            if (tecnicovariavalor)  //si se ha cambiado algún valor => ¿Aplicar?
            {
                UD_VdcLinkCierre.ForeColor = UD_VdcLinkMin.ForeColor = UD_VdcLinkMax.ForeColor = UD_TaRadiadorAlarm.ForeColor =
                UD_TaArmarioAlarm.ForeColor = UD_VoMaxGH.ForeColor = UD_IoMaxGH.ForeColor = UD_PoMaxGH.ForeColor=UD_tMaxGH.ForeColor= Color.Black;

                tecnicovariavalor = false;
                Limite.VdcLinkMintoClose = AuxStore.VdcLinkMintoCloseAux;
                Limite.VdcLinkMinAfterClose = AuxStore.VdcLinkMinAfterCloseAux;
                Limite.VdcLinkMaxAfterClose = AuxStore.VdcLinkMaxAfterCloseAux;
                // The chained assignment gives both radiator limits the same single staged value.
                Limite.Ta1RadMax = Limite.Ta2RadMax = AuxStore.Ta1RadMaxAux;
                Limite.TaArmario = AuxStore.TaArmarioAux;
                Limite.LIMIT_V = AuxStore.LIMIT_VAux;
                Limite.Io_CH_MAX = AuxStore.Io_CH_MAXAux;
                Limite.POWER_CH_MAX = AuxStore.POWER_CH_MAXAux;
                Limite.CHG_TM_QC = AuxStore.CHG_TM_QCAux;
                SaveFile_limits();
            }
        }
        /// <summary>
        /// Clears the three version labels and hides both action buttons, and tabPage3.Update
        /// repaints them at once so the cleared state shows while the possibly slow check runs.
        /// </summary>
        private void bCheckforUpdate_Click(object sender, EventArgs e)
        {
            l_SWverOLD.Text = l_SWverNOW.Text = l_SWverNEW.Text = "";
            bBackSW_Updte.Visible = bSW_Updte.Visible = false;
            tabPage3.Update();
            Show_SW_ver();
        }

        private void Show_SW_ver()
        {
            //lectura versión nueva
            verSWActual = Assembly.GetExecutingAssembly().GetName().Version;
            l_SWverNOW.Text = "v" + verSWActual.Major.ToString() + verSWActual.Minor.ToString() + verSWActual.Build.ToString() + verSWActual.Revision.ToString();
            if (rB_IP.Checked)
            {
                try
                {
                    WCE_AutoUpdate_DLL.Updater updater = new WCE_AutoUpdate_DLL.Updater("http://update-server.example//update.xml");
                    // The update DLL returns the server's version, or null. Any exception from the
                    // request is caught below and shown as "SERVER ??".
                    Version newVersion = updater.CheckForXMLServerVersion();
                    if (newVersion != null)
                    {
                        l_SWverNEW.Text = "v" + newVersion.Major.ToString() + newVersion.Minor.ToString() + newVersion.Build.ToString() + newVersion.Revision.ToString();
                        // CompareTo returns a negative value only when the installed version is
                        // lower than the offered one, and only then is the update button shown.
                        if (verSWActual.CompareTo(newVersion) < 0) 
                        {
                            bSW_Updte.Visible = true;
                        }
                        else
                        {
                            bSW_Updte.Visible = false;
                            l_SWverNEW.Text = "No New Version Available";
                        }
                    }
                    else
                    { 
                        bSW_Updte.Visible = false;
                        l_SWverNEW.Text = "v????";
                    }
                }
                catch
                {
                    bSW_Updte.Visible = false;
                    l_SWverNEW.Text = "SERVER ??";
                }
            }
            else if (rB_USB.Checked)
            {
                // The USB route needs update.xml in this folder on the removable disk. Without it,
                // the label reports that the pendrive is missing.
                string dir_update = @"\Hard Disk\EverFlashUdte\update.xml";
                FileInfo fi = new FileInfo(dir_update);
                if (fi.Exists)
                {
                    // The file is copied over any earlier copy in the program folder, and the
                    // finally block below deletes that copy again.
                    fi.CopyTo(@"\FFSDISK\Program Files\WCE_CHAdeMO\update.xml", true);
                    try
                    {

                    XmlDocument xDoc = new XmlDocument();
                    // With XmlResolver set to null, the loader does not fetch external entities or
                    // DTDs referenced by the file.
                    xDoc.XmlResolver = null;
                    xDoc.Load(@"\FFSDISK\Program Files\WCE_CHAdeMO\update.xml");


                    XmlNodeList downloadNodeList = xDoc.GetElementsByTagName("download");
                    XmlNodeList versionNodeList = xDoc.GetElementsByTagName("version");
                    // Only the first version element is used, and it must carry numeric maj, min,
                    // bld and rev attributes. If the element is missing, an attribute is missing
                    // or a value is not a number, an exception is thrown, and the catch then shows
                    // "v????".
                    Version newVersion = new Version(int.Parse(versionNodeList[0].Attributes["maj"].Value),
                                                                    int.Parse(versionNodeList[0].Attributes["min"].Value),
                                                                    int.Parse(versionNodeList[0].Attributes["bld"].Value),
                                                                    int.Parse(versionNodeList[0].Attributes["rev"].Value));

                    if (newVersion != null)
                    {
                        l_SWverNEW.Text = "v" + newVersion.Major.ToString() + newVersion.Minor.ToString() + newVersion.Build.ToString() + newVersion.Revision.ToString();
                        if (verSWActual.CompareTo(newVersion) < 0)
                        {
                            bSW_Updte.Visible = true;
                        }
                        else
                        {
                            bSW_Updte.Visible = false;
                            l_SWverNEW.Text = "No New Version Available";
                        }
                    }
                    else
                    {
                        bSW_Updte.Visible = false;
                        l_SWverNEW.Text = "v????";
                    }
                    }
                    catch
                    {
                        bSW_Updte.Visible = false;
                        l_SWverNEW.Text = "v????";
                    }
                    finally
                    {
                        // The finally block runs whether or not parsing succeeded, so the copied
                        // update.xml never stays in the program folder.
                        File.Delete(@"\FFSDISK\Program Files\WCE_CHAdeMO\update.xml");
                    }
                }
                else 
                { 
                    bSW_Updte.Visible = false;
                    l_SWverNEW.Text = "Incorrect Pendrive / Not Detected";
                }
            }

            //lectura versiones antiguas
            string backupFolder = "backup";
            // Looks for an executable with the calling assembly's name inside a "backup" subfolder
            // next to it. It loads that file with Assembly.LoadFrom only to read its version. If
            // the folder exists but the file does not, the backup label and button are left as
            // they were.
            try
            {
                Assembly assemb = System.Reflection.Assembly.GetCallingAssembly();
                string exePath = assemb.Location;
                string nameSW = assemb.GetName().Name;
                string actualFolder = Path.GetDirectoryName(exePath);
                string fullBackupFolderPath = actualFolder + @"\" + backupFolder;
                if (Directory.Exists(fullBackupFolderPath))
                {
                    if (File.Exists(fullBackupFolderPath + @"\" + nameSW + ".exe"))
                    {
                        Assembly assemb_backup = Assembly.LoadFrom(fullBackupFolderPath + @"\" + nameSW + ".exe");
                        Version newVersion = assemb_backup.GetName().Version;
                        if (newVersion != null)
                        {
                            l_SWverOLD.Text = "v" + newVersion.Major.ToString() + newVersion.Minor.ToString() + newVersion.Build.ToString() + newVersion.Revision.ToString();
                            //N° max de updates
                            int numMaxUpdates = newVersion.Major * 1000 + newVersion.Minor * 100 + newVersion.Build * 10 + newVersion.Revision;
                            numMaxUpdates = numMaxUpdates - 1;
                            l_SWverOLD.Text = "v" + numMaxUpdates.ToString();
                            bBackSW_Updte.Visible = true;
                        }
                        else { bBackSW_Updte.Visible = false; }
                    }
                }
                else { bBackSW_Updte.Visible = false; l_SWverOLD.Text = "NO Backup File"; }
            }
            catch (Exception exxx) 
            {
                // Any failure in the backup lookup shows the full exception text to the user
                // before the label falls back to "NO backup".
                MessageBox.Show(exxx.ToString());
                bBackSW_Updte.Visible = false;
                l_SWverOLD.Text = "NO backup"; 
            }


        }
        /// <summary>
        /// After confirmation, the network route calls UpdateVersion(true) and acts on its return
        /// code: 0 closes the app, 1 means no newer version, and 2 means the download failed. Any
        /// other code leaves lUpdate empty. The USB route builds the updater with an empty address,
        /// calls UpdateVersion(false) and treats only 0 as success.
        /// </summary>
        private void bSW_Updte_Click(object sender, EventArgs e)
        {
            DialogResult msgboxreturn = MessageBox.Show("REBOOT FOR NEW VERSION?", "UPDATE APP",
            MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            if (msgboxreturn == DialogResult.OK)
            {
                try
                {
                    WCE_AutoUpdate_DLL.Updater updater;

                    if (rB_IP.Checked == true)
                    {
                        lUpdate.Text = "";
                        updater = new WCE_AutoUpdate_DLL.Updater("http://update-server.example//update.xml");
                        switch (updater.UpdateVersion(true))
                        {
                            case 0:
                                // The label is repainted at once and left visible for one second
                                // before the form is closed.
                                lUpdate.Text = "Update in progress...";
                                tabPage3.Update();
                                System.Threading.Thread.Sleep(1000);
                                // Form1_Closed is called directly with null sender and arguments,
                                // so that handler must not depend on either of them.
                                Form1_Closed(null, null); //ahora el programa es cerrado desde aquí!
                                break;
                            case 1:
                                lUpdate.Text = "No newer version found";
                                break;
                            case 2:
                                lUpdate.Text = "Problem with downloading version";
                                break;
                        }
                    }
                    else if (rB_USB.Checked == true)
                    {
                        lUpdate.Text = "";
                        updater = new WCE_AutoUpdate_DLL.Updater("");
                        byte retorno = updater.UpdateVersion(false);
                        if (retorno == 0)
                        {
                            lUpdate.Text = "Update from USB in progress...";
                            tabPage3.Update();
                            System.Threading.Thread.Sleep(1000);
                            Form1_Closed(null, null); //ahora el programa es cerrado desde aquí!
                        }
                        else
                        {
                            lUpdate.Text = "Error USB update";
                        }
                    }
                }
                catch (Exception xxz)
                {
                    MessageBox.Show(xxz.ToString());
                }
            }
            else if (msgboxreturn == DialogResult.Cancel) { }
        }


        /// <summary>
        /// Restores the previous version through the same updater, where a return value of 0 means
        /// success. This call is not wrapped in a try block, so any exception from the DLL leaves
        /// this handler unhandled.
        /// </summary>
        private void bBackSW_Updte_Click(object sender, EventArgs e)
        {
            DialogResult msgboxreturn = MessageBox.Show("REBOOT TO BACKUP VERSION?", "RESTORE APP",
            MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            if (msgboxreturn == DialogResult.OK)
            {
                WCE_AutoUpdate_DLL.Updater updater = new WCE_AutoUpdate_DLL.Updater("");
                byte retorno = updater.RestaurarVersionAnterior();
                if (retorno == 0)
                {
                    lUpdate.Text = "Return to Backup version...";
                    tabPage3.Update();
                    System.Threading.Thread.Sleep(1000);
                    Form1_Closed(null, null); //ahora el programa es cerrado desde aquí!
                }
                else
                {
                    lUpdate.Text = "No backup version found";
                }
            }
            else if (msgboxreturn == DialogResult.Cancel) { }
        }

        /// <summary>
        /// Only sets bContinue2Etap0, and nothing else happens in this handler.
        /// </summary>
        private void picB_DesconeX_Click(object sender, EventArgs e)
        {
            bContinue2Etap0 = true;
        }
        /// <summary>
        /// Each of the four hardware buttons from here down forwards directly to a single command
        /// method, without confirmation or state checks.
        /// </summary>
        private void bFan_ON_Click(object sender, EventArgs e)
        {
            CM_Fan_ON_CXD();
        }

        private void bFan_OFF_Click(object sender, EventArgs e)
        {
            CM_Fan_OFF_CXD();
        }

        private void bClock_ON_Click(object sender, EventArgs e)
        {
            CM_CerrarConLock_CXD();

        }

        private void bClock_OFF_Click(object sender, EventArgs e)
        {
            CM_AbrirConLock_CXD();

        }

        /// <summary>
        /// Flips bDHCPenabled and swaps the checkbox icon: bmpChecked[0] means DHCP is on, and
        /// bmpChecked[1] means it is off. All 16 static address fields (IP, mask, gateway and DNS,
        /// four octets each) are disabled while DHCP is on.
        /// </summary>
        private void cB_DHCPenabled_Click(object sender, EventArgs e)
        {
            bDHCPenabled = !bDHCPenabled;

            if (bDHCPenabled) { cB_DHCPenabled.Icon = bmpChecked[0]; nUD_IP1.Enabled = nUD_IP2.Enabled = nUD_IP3.Enabled = nUD_IP4.Enabled = false; 
            nUD_mask1.Enabled = nUD_mask2.Enabled = nUD_mask3.Enabled = nUD_mask4.Enabled = false;
            nUD_GWay1.Enabled = nUD_GWay2.Enabled = nUD_GWay3.Enabled = nUD_GWay4.Enabled = false;
            nUD_DNS1.Enabled = nUD_DNS2.Enabled = nUD_DNS3.Enabled = nUD_DNS4.Enabled = false;
            }
            else { cB_DHCPenabled.Icon = bmpChecked[1]; nUD_IP1.Enabled = nUD_IP2.Enabled = nUD_IP3.Enabled = nUD_IP4.Enabled =  true; 
            nUD_mask1.Enabled = nUD_mask2.Enabled = nUD_mask3.Enabled = nUD_mask4.Enabled = true;
            nUD_GWay1.Enabled = nUD_GWay2.Enabled = nUD_GWay3.Enabled = nUD_GWay4.Enabled = true;
            nUD_DNS1.Enabled = nUD_DNS2.Enabled = nUD_DNS3.Enabled = nUD_DNS4.Enabled = true;
            }

        }
        private void cB_ApplyETHcfg_Click(object sender, EventArgs e)
        {
            DialogResult msgboxreturn = MessageBox.Show("REBOOT FOR APPLYING CHANGES?", "IP CONFIG",
            MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            if (msgboxreturn == DialogResult.OK)
            {
                //mirar registro "Comm\\DM9CE1\\Parms\\TcpIp"
                RegistryKey regist1, regist2;
                if (bDHCPenabled)
                {
                    regist1 = Registry.LocalMachine;
                    regist2 = regist1.OpenSubKey("Comm\\DM9CE1\\Parms\\TcpIp", true);
                    regist2.SetValue("EnableDHCP", 1);
                }
                else
                {
                    regist1 = Registry.LocalMachine;
                    regist2 = regist1.OpenSubKey("Comm\\DM9CE1\\Parms\\TcpIp", true);
                    regist2.SetValue("EnableDHCP", 0);

                    regist2.SetValue("IpAddress", nUD_IP1.Value.ToString() + "." + nUD_IP2.Value.ToString() + "." + nUD_IP3.Value.ToString() + "." + nUD_IP4.Value.ToString());
                    regist2.SetValue("SubNetMask", nUD_mask1.Value.ToString() + "." + nUD_mask2.Value.ToString() + "." + nUD_mask3.Value.ToString() + "." + nUD_mask4.Value.ToString());
                    regist2.SetValue("DefaultGateway", nUD_GWay1.Value.ToString() + "." + nUD_GWay2.Value.ToString() + "." + nUD_GWay3.Value.ToString() + "." + nUD_GWay4.Value.ToString());
                    regist2.SetValue("DNS", nUD_DNS1.Value.ToString() + "." + nUD_DNS2.Value.ToString() + "." + nUD_DNS3.Value.ToString() + "." + nUD_DNS4.Value.ToString());
                }
                regist2.Close();    // la clave llega al almacen del registro antes de RegSave.bat y del reinicio

                // The registry save is launched before the reboot.
                CMC_Register_Save();
                CMC_Reboot_System();
            }
            else if (msgboxreturn == DialogResult.Cancel) { }
        }
        /// <summary>
        /// Starts the registry-save batch file after a 100 ms pause. Close only releases the
        /// Process object and does not wait for the batch to finish, and any failure to start it is
        /// silently ignored.
        /// </summary>
        private void CMC_Register_Save()
        {
            try
            {
                Process PROCESO_batFile = new Process();
                PROCESO_batFile.StartInfo.FileName = @"\FFSDISK\WinCE\BatN10_EV\RegSave.bat";// el archivo .bat
                Thread.Sleep(100);
                PROCESO_batFile.Start();
                PROCESO_batFile.Close();
            }
            catch
            { }
        }
        /// <summary>
        /// Same pattern as the registry save, but for the reboot batch file: a short pause, a start
        /// without waiting, and any failure ignored.
        /// </summary>
        private void CMC_Reboot_System()
        {
            try
            {
                Process PROCESO_batFile = new Process();
                PROCESO_batFile.StartInfo.FileName = @"\FFSDISK\WinCE\BatN10_EV\Reboot.bat";// el archivo .bat
                Thread.Sleep(100);
                PROCESO_batFile.Start();
                PROCESO_batFile.Close();
            }
            catch { }
        }

        /// <summary>
        /// Changing the update source resets the labels to the placeholder and hides both buttons,
        /// so they show again only after a new check with the selected source.
        /// </summary>
        private void rB_IP_CheckedChanged(object sender, EventArgs e)
        {
            l_SWverOLD.Text = l_SWverNOW.Text = l_SWverNEW.Text = "vX.X.X.X";
            bBackSW_Updte.Visible = bSW_Updte.Visible = false;
            lUpdate.Text = "";
        }

        /// <summary>
        /// Switches between demo and normal mode by creating or deleting Demo.cfg and then
        /// rebooting. Nothing happens unless EtapaCH is 1, which the message calls stand-by. When
        /// entering demo mode, cB_NoRFIDscreen is first unchecked if bNoRFIDscreen is set.
        /// </summary>
        private void bDemo_Click(object sender, EventArgs e)
        {
            DialogResult msgboxreturn;
            if (ModoFeria)
            {
                msgboxreturn = MessageBox.Show("REBOOT TO NORMAL MODE?", "NORMAL MODE",MessageBoxButtons.OKCancel, 
                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            else
            {
                if (bNoRFIDscreen) cB_NoRFIDscreen.Checked = false;
                msgboxreturn = MessageBox.Show("REBOOT TO DEMO MODE?", "DEMO MODE",MessageBoxButtons.OKCancel,
                MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
            if (msgboxreturn == DialogResult.OK)
            {
                if (EtapaCH != 1)
                {
                    MessageBox.Show("CHARGER NOT IN STAND-BY", "TRY LATER");
                }
                else
                {
                    string path = @"\FFSDISK\Program Files\WCE_CHAdeMO\Demo.cfg";
                    FileStream fs;
                    try
                    {
                        // Demo mode is marked only by whether the file exists. An existing file is
                        // deleted, and a missing one is created holding a single byte of 1.
                        if (File.Exists(path)) { File.Delete(path); }
                        else
                        {
                            fs = File.Create(path);
                            fs.WriteByte(1);
                            fs.Close();
                        }
                    }
                    catch
                    {
                        // If that path fails, the fallback creates Demo.cfg under the bare file
                        // name. An exception at this point is not caught.
                        fs = File.Create(@"Demo.cfg");
                        fs.WriteByte(1);
                        fs.Close();
                    }

                    // The reboot batch is started directly, with no pause and no try block, unlike
                    // CMC_Reboot_System.
                    Process Reboot = new Process();
                    Reboot.StartInfo.FileName = @"\FFSDISK\WinCE\BatN10_EV\Reboot.bat";
                    Reboot.Start();
                }
            }
            else if (msgboxreturn == DialogResult.Cancel) { }
        }

        /// <summary>
        /// On each tick this increments ticsFeria, shows or hides the engineering bar at y = 460
        /// according to bShowBarraIngen, and may advance tabC_CH. The screen order is 0, 1, 3, 4,
        /// 5, then 6 (only when SoC_Alcanzado_decimal is 100), then 7 or 0, then 0.
        /// DuracionSCRFeria must not be zero, because the modulo would then throw.
        /// </summary>
        private void timerPantallasFeria_Tick(object sender, EventArgs e)
        {
            ticsFeria++;
            if (bShowBarraIngen)
            {
                p_BarraIngen.Location = new System.Drawing.Point(0, 460);

                p_BarraIngen.Visible = true;
                p_BarraIngen.BringToFront();
            }
            else
            {
                p_BarraIngen.Visible = false;
            }

            // A screen change is due when ticsFeria is a multiple of DuracionSCRFeria while
            // ticstime2 exceeds 20, or at once when a language was selected or an RFID tag was
            // verified. ticsFeria resets even on screens with no branch, for example 2, or 5 with
            // SoC below 100.
            if ( ((ticsFeria % DuracionSCRFeria == 0) && (ticstime2 > 20)) || bSelectedLanguage || bRFIDverified)
            {
                ticsFeria = 0;
                if (tabC_CH.SelectedIndex == 0)
                {
                    bSelectedLanguage = false;
                    bRFIDLoopEnMarcha = true;
                    tabC_CH.SelectedIndex = 1;
                    DuracionSCRFeria = 20; //más larga en el caso de que no haya conexión al server... y hace lo mismo que antes! no queda sin uscr
                    // Records ticstime2 at the moment the RFID screen opens, in timeoutSCR.
                    timeoutSCR = ticstime2;
                }
                else if (tabC_CH.SelectedIndex == 1)
                {
                    bRFIDverified = false;
                    tabC_CH.SelectedIndex = 3; //p_Conecte
                    // Restarting the count at 1 instead of 0 makes the next change come one tick
                    // early. With DuracionSCRFeria 15, that is after 14 ticks instead of 15.
                    ticsFeria = 1; //para que salga el resumen de la siguiente recarga al 30s sin haber enchufado nada
                    DuracionSCRFeria = 15;
                    bRFIDLoopEnMarcha = false;
                }
                else if (tabC_CH.SelectedIndex == 3)
                {
                    tabC_CH.SelectedIndex = 4; //p_Protocol
                }
                else if (tabC_CH.SelectedIndex == 4) 
                {
                    tabC_CH.SelectedIndex = 5;// p_ressume
                    //sacamos la info en el resumen de la recarga
                    SYSTEMTIME stFechaHora = new SYSTEMTIME();
                    WinCEGetLocalTime(ref stFechaHora);
                    DatosRecarga.HorInidato = stFechaHora.wDay.ToString("00") + "/" + stFechaHora.wMonth.ToString("00")
                        + "/" + stFechaHora.wYear.ToString("00") + " " +
                        stFechaHora.wHour.ToString("00") + ":" + stFechaHora.wMinute.ToString("00") + ":" +
                        stFechaHora.wSecond.ToString("00");
                }
                else if ((tabC_CH.SelectedIndex == 5) && (SoC_Alcanzado_decimal == 100))
                {
                    tabC_CH.SelectedIndex = 6;// p_Restart
                    // The two posts run in order on the UI thread, so the summary is refreshed
                    // before it is shown.
                    p_Resume.BeginInvoke(new System.EventHandler(WorkerUpdateResumen));
                    p_Resume.BeginInvoke(new System.EventHandler(WorkerShowResumen));
                }
                else if (tabC_CH.SelectedIndex == 6)
                {
                    // Goes to screen 7 only when the charge stage is above 1. Otherwise it returns
                    // straight to the first screen.
                    if (EtapaCH > 1) tabC_CH.SelectedIndex = 7;// p_Finish
                    else tabC_CH.SelectedIndex = 0;
                }
                else if (tabC_CH.SelectedIndex == 7)
                {
                    tabC_CH.SelectedIndex = 0;
                    DuracionSCRFeria = 20;
                    // After the last screen, the cycle returns to screen 0, the interval goes back
                    // to 20 ticks and RestaurarVblesSiNo is called with true.
                    RestaurarVblesSiNo (true) ;
                }
            }
        }
 }
}
