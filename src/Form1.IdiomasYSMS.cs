/*
 * Keeps six pairs of language buttons (Lang_buttonN and colorButtonN) in step with a user-ordered
 * language list in listView1, and runs a periodic "alive" SMS sent through a serial modem. The
 * language order lives in Lang_order.ini: the up and down handlers swap two list entries, write
 * the list with Lang_File_Save and rebuild it with Lang_File_Read, which relabels the buttons in
 * file order. If the file cannot be read, a default order is built, with a custom name taken from
 * textos.ini, and saved. The SMS toggle checks and locks the number, text and interval fields
 * before storing them in ConfigSMS, and SendSMS_Beat hands the AT-command exchange to the UI
 * thread.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using PPCC.ColorButton;
using OpenNETCF.Net;
using Microsoft.Win32;

namespace WCE_CHAdeMO
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true, that is, on an explicit Dispose
            // call rather than from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives the fourth button pair the label, flag image and tag for one language name. The
        /// five fixed names map to images 0 to 4 and tags "1000" to "1004"; any other text falls to
        /// the default case.
        /// </summary>
        private void Modif_Boton4_Lang(string valor)
        {
            string aux = valor;

            switch (aux)
            {
                case "ESPAÑOL":
                    Lang_button4.Text = colorButton4.Text=aux;
                    // The same image object is assigned to both buttons, and the cast requires the
                    // image list entry to be a Bitmap.
                    colorButton4.Icon = Lang_button4.Icon = ((System.Drawing.Bitmap)(imageList1.Images[0]));
                    Lang_button4.Tag = "1000";
                    break;
                case "ENGLISH":
                    Lang_button4.Text = colorButton4.Text =aux ;
                    colorButton4.Icon = Lang_button4.Icon = ((System.Drawing.Bitmap)(imageList1.Images[1]));
                    Lang_button4.Tag = "1001";
                    break;
                case "FRANÇAISE":
                    Lang_button4.Text = colorButton4.Text =aux;
                    colorButton4.Icon = Lang_button4.Icon = ((System.Drawing.Bitmap)(imageList1.Images[2]));
                    Lang_button4.Tag = "1002";
                    break;
                case "DEUTSCH":
                    Lang_button4.Text = colorButton4.Text =aux;
                    colorButton4.Icon = Lang_button4.Icon = ((System.Drawing.Bitmap)(imageList1.Images[3]));
                    Lang_button4.Tag = "1003";
                    break;
                case "ITALIANO":
                    Lang_button4.Text = colorButton4.Text =aux;
                    colorButton4.Icon = Lang_button4.Icon = ((System.Drawing.Bitmap)(imageList1.Images[4]));
                    Lang_button4.Tag = "1004";
                    break;
                // A name matching none of the fixed cases, such as the custom name from
                // textos.ini, keeps its own text but gets image 5 and tag "1005". A null name also
                // lands here, because a switch on a null string goes to default.
                default:
                    Lang_button4.Text = colorButton4.Text =aux;
                    colorButton4.Icon = Lang_button4.Icon = ((System.Drawing.Bitmap)(imageList1.Images[5]));
                    Lang_button4.Tag = "1005";
                    break;


            }
        }

        /// <summary>
        /// Same mapping as Modif_Boton4_Lang, applied to the fifth button pair.
        /// </summary>
        private void Modif_Boton5_Lang(string valor)
        {
            string aux = valor;

            switch (aux)
            {
                case "ESPAÑOL":
                    Lang_button5.Text = colorButton5.Text=aux;
                    colorButton5.Icon = Lang_button5.Icon = ((System.Drawing.Bitmap)(imageList1.Images[0]));
                    Lang_button5.Tag = "1000";
                    break;
                case "ENGLISH":
                    Lang_button5.Text = colorButton5.Text =aux ;
                    colorButton5.Icon = Lang_button5.Icon = ((System.Drawing.Bitmap)(imageList1.Images[1]));
                    Lang_button5.Tag = "1001";
                    break;
                case "FRANÇAISE":
                    Lang_button5.Text = colorButton5.Text =aux;
                    colorButton5.Icon = Lang_button5.Icon = ((System.Drawing.Bitmap)(imageList1.Images[2]));
                    Lang_button5.Tag = "1002";
                    break;
                case "DEUTSCH":
                    Lang_button5.Text = colorButton5.Text =aux;
                    colorButton5.Icon = Lang_button5.Icon = ((System.Drawing.Bitmap)(imageList1.Images[3]));
                    Lang_button5.Tag = "1003";
                    break;
                case "ITALIANO":
                    Lang_button5.Text = colorButton5.Text =aux;
                    colorButton5.Icon = Lang_button5.Icon = ((System.Drawing.Bitmap)(imageList1.Images[4]));
                    Lang_button5.Tag = "1004";
                    break;
                default:
                    Lang_button5.Text = colorButton5.Text =aux;
                    colorButton5.Icon = Lang_button5.Icon = ((System.Drawing.Bitmap)(imageList1.Images[5]));
                    Lang_button5.Tag = "1005";
                    break;


            }
        }

        /// <summary>
        /// Same mapping as Modif_Boton4_Lang, applied to the sixth button pair.
        /// </summary>
        private void Modif_Boton6_Lang(string valor)
        {
            string aux = valor;

            switch (aux)
            {
                case "ESPAÑOL":
                    Lang_button6.Text = colorButton6.Text=aux;
                    colorButton6.Icon = Lang_button6.Icon = ((System.Drawing.Bitmap)(imageList1.Images[0]));
                    Lang_button6.Tag = "1000";
                    break;
                case "ENGLISH":
                    Lang_button6.Text = colorButton6.Text =aux ;
                    colorButton6.Icon = Lang_button6.Icon = ((System.Drawing.Bitmap)(imageList1.Images[1]));
                    Lang_button6.Tag = "1001";
                    break;
                case "FRANÇAISE":
                    Lang_button6.Text = colorButton6.Text =aux;
                    colorButton6.Icon = Lang_button6.Icon = ((System.Drawing.Bitmap)(imageList1.Images[2]));
                    Lang_button6.Tag = "1002";
                    break;
                case "DEUTSCH":
                    Lang_button6.Text = colorButton6.Text =aux;
                    colorButton6.Icon = Lang_button6.Icon = ((System.Drawing.Bitmap)(imageList1.Images[3]));
                    Lang_button6.Tag = "1003";
                    break;
                case "ITALIANO":
                    Lang_button6.Text = colorButton6.Text =aux;
                    colorButton6.Icon = Lang_button6.Icon = ((System.Drawing.Bitmap)(imageList1.Images[4]));
                    Lang_button6.Tag = "1004";
                    break;
                default:
                    Lang_button6.Text = colorButton6.Text =aux;
                    colorButton6.Icon = Lang_button6.Icon = ((System.Drawing.Bitmap)(imageList1.Images[5]));
                    Lang_button6.Tag = "1005";
                    break;


            }
        }

        //======================================================
        //======================================================
        private void cB_Up_Lang_Click(object sender, EventArgs e)//Sube los idiomas (previo guardado de fichero)
        {
            try
            {
                // With nothing selected, this index access throws, and the empty catch makes the
                // click do nothing.
                int indice = listView1.SelectedIndices[0];

                string name1 = listView1.Items[indice].Text;

                // On the top item, indice - 1 is -1, so this throws before any text changes and
                // the list stays as it was.
                listView1.Items[indice].Text = listView1.Items[indice - 1].Text;
                listView1.Items[indice - 1].Text = name1;

                // Saving and then rereading rebuilds every list item and relabels all six button
                // pairs, so the buttons follow the new order.
                Lang_File_Save();
                Lang_File_Read();
                // The selection is set after the rebuild so the moved language stays highlighted
                // at its new position, ready for another click.
                listView1.Items[indice - 1].Selected = true;
                
            }
            catch { return; }// no se hace nada
        }
        //======================================================
        //======================================================
        private void cB_Down_Lang_Click(object sender, EventArgs e)//Baja los idiomas (previo guardado de fichero)
        {
            try
            {
                int indice = listView1.SelectedIndices[0];
                // On the last item, indice + 1 is out of range and throws before any swap, so
                // nothing changes.
                string name1 = listView1.Items[indice+1].Text;
                listView1.Items[indice+1].Text = listView1.Items[indice].Text;
                listView1.Items[indice].Text = name1;
                Lang_File_Save();
                Lang_File_Read();
                listView1.Items[indice+1].Selected = true;
            }
            catch { return; }// no se hace nada
        }
        //======================================================
        //======================================================
        private void Lang_File_Save()//Guarda el fichero
        {
            try
            {
              // FileMode.Create empties an existing file, so a shorter write later cannot leave
              // old trailing lines behind.
              FileStream    fileOrder = new FileStream(@"\FFSDISK\Program Files\WCE_CHAdeMO\Lang_order.ini", FileMode.Create);
                fileOrder.Close();

                StreamWriter sw_Lang_Setup = new StreamWriter(@"\FFSDISK\Program Files\WCE_CHAdeMO\Lang_order.ini");

                    // Exactly six lines are written, one per button pair. A list with fewer items
                    // throws here, and the exception is swallowed by the catch.
                    sw_Lang_Setup.WriteLine(listView1.Items[0].Text);
                    sw_Lang_Setup.WriteLine(listView1.Items[1].Text);
                    sw_Lang_Setup.WriteLine(listView1.Items[2].Text);
                    sw_Lang_Setup.WriteLine(listView1.Items[3].Text);
                    sw_Lang_Setup.WriteLine(listView1.Items[4].Text);
                    sw_Lang_Setup.WriteLine(listView1.Items[5].Text);
                    sw_Lang_Setup.Close();
                }

            catch (Exception) { return; }// no se hace nada
        }
        //======================================================
        //======================================================
       private int Lang_File_Read()//Lee desde el fichero los idiomas y les asigna a los botones la bandera correspondiente
        {
            StreamReader sr_Order;
            string temp;

            try
            {
                // A missing or unreadable file throws here, before the list is cleared, and
                // control goes to the default-order branch.
                sr_Order = new StreamReader(@"\FFSDISK\Program Files\WCE_CHAdeMO\Lang_order.ini");
                

                // The list is emptied so the six lines read below replace the old entries instead
                // of adding to them.
                listView1.Items.Clear();

                temp = sr_Order.ReadLine();
                ListViewItem itm = new ListViewItem(temp);			//Se aÃ±ade al listview el primer texto y se le aÃ±ade la bandera del boton correspondiente
                listView1.Items.Add(itm);
                Modif_Boton1_Lang(temp);

                temp = sr_Order.ReadLine();
                itm= new ListViewItem(temp);
                listView1.Items.Add(itm);
                Modif_Boton2_Lang(temp);

                temp = sr_Order.ReadLine();
                itm = new ListViewItem(temp);
                listView1.Items.Add(itm);
                Modif_Boton3_Lang(temp);

                temp = sr_Order.ReadLine();
                itm = new ListViewItem(temp);
                listView1.Items.Add(itm);
                Modif_Boton4_Lang(temp);

                temp = sr_Order.ReadLine();
                itm = new ListViewItem(temp);
                listView1.Items.Add(itm);
                Modif_Boton5_Lang(temp);

                temp = sr_Order.ReadLine();
                itm = new ListViewItem(temp);
                listView1.Items.Add(itm);
                Modif_Boton6_Lang(temp);

                sr_Order.Close();
                // A return of 0 means the order came from the file; 1 means the defaults below
                // were written.
                return 0;
            }
            catch//por culpa de no encontrar el fichero, se reinicia la organizaciï¿½n de botones
            {
                // On this path the list is not cleared first, and the Modif_Boton methods are not
                // called, so only the list and the file are rebuilt.
                ListViewItem itm = new ListViewItem("ESPAÑOL");
                listView1.Items.Add(itm);
            
                itm = new ListViewItem("ENGLISH");
                listView1.Items.Add(itm);
            
                itm = new ListViewItem("FRANÇAISE");
                listView1.Items.Add(itm);
        
                itm= new ListViewItem("DEUTSCH");
                listView1.Items.Add(itm);
           
                itm = new ListViewItem("ITALIANO");
                listView1.Items.Add(itm);
                     
                // The sixth entry takes its name from textos.ini, or "CUSTOM" when that cannot be
                // read.
                itm= new ListViewItem(Custom_Lang_Name());
                listView1.Items.Add(itm);
                // Saving the defaults means the next Lang_File_Read finds a file and takes the
                // normal path.
                Lang_File_Save(); 
                return 1;
            }
        }
        //======================================================
        //======================================================
       private string Custom_Lang_Name()//Lee del fichero ini el nombre del texto incluido en la personalizaciï¿½n del fichero
        {
            string temp, n, name;
            // The file opened here is textos.ini, a different file from the Lang_order.ini used
            // for the language order.
            string route = @"\FFSDISK\Program Files\WCE_CHAdeMO\textos.ini";
            string[] data;
            StreamReader SR = null;

            try { SR = new StreamReader(route); }
            catch (Exception) { MessageBox.Show("ini FILE not found"); if (SR != null) SR.Close(); return "CUSTOM"; }
            // Lines are skipped up to the [TEXT_CUSTOM] section header; if it is absent, temp ends
            // as null and the Split below throws, giving CUSTOM.
            do { temp = SR.ReadLine(); } while (temp != null && temp != "[TEXT_CUSTOM]");
            try
            {
                // Only the first line after the section header is examined.
                temp = SR.ReadLine();
                // The line is split on every '='. For "01=Name", n is "01" and name is "Name". A
                // line with no '=' makes data[1] throw, which returns "CUSTOM".
                data = temp.Split(new Char[] { '=' });
                n = data[0];
                name = data[1];
                // The name is used only when the key is exactly "01"; any other key gives
                // "CUSTOM".
                if (n == "01") { SR.Close(); return name; }
                else { SR.Close(); return "CUSTOM"; }
            }
            catch { SR.Close(); return "CUSTOM"; }
        }
        //======================================================
        //======================================================

        //====================================================================================
        //====================================================================================
        private void cB_SMS_Beat_Click(object sender, EventArgs e)//Activa la funciï¿½n de envio de sms de alive al servidor
        {

            // While the heartbeat is active, a click turns it off, unlocks the four input fields
            // and shows the unchecked icon.
            if (SMSBeat)
            {
                tB_textSMS_Beat.Enabled = tB_numSMS_Beat.Enabled = tb_intervalNumSMS_Beat.Enabled = cBox_intervalUnitSMS_Beat.Enabled = true;
                cB_SMS_OnOff_Beat.Icon = bmpChecked[1];
                SMSBeat = ConfigSMS.SMSactive = false;
            }
            else
            {
                try
                {
                    // An empty number field makes Substring throw, so the "INSERT CORRECT DATA"
                    // message also covers a blank number.
                    string auxChar = tB_numSMS_Beat.Text.Substring(0, 1);
                    string auxNum = tB_numSMS_Beat.Text.Substring(1);
                    double f;
                    // A leading '+' is stripped only for this numeric check. The stored number and
                    // the one sent to the modem keep the '+'.
                    if (auxChar == "+") { f = Convert.ToDouble(auxNum); }
                    else { f = Convert.ToDouble(tB_numSMS_Beat.Text); }

                    // The interval is checked with the same unsigned conversion used further
                    // down, so a decimal or negative value is refused before anything is locked.
                    ulong interval = Convert.ToUInt64(tb_intervalNumSMS_Beat.Text);
                }
                catch { MessageBox.Show("INSERT CORRECT DATA"); return; }
                // The fields are locked only after both checks pass, so a rejected entry leaves
                // the form editable.
                tB_textSMS_Beat.Enabled = tB_numSMS_Beat.Enabled = tb_intervalNumSMS_Beat.Enabled = cBox_intervalUnitSMS_Beat.Enabled = false;
                cB_SMS_OnOff_Beat.Icon = bmpChecked[0];

                SMSBeat = ConfigSMS.SMSactive = true;
                tabC_GSM.Refresh();
                if (cBox_intervalUnitSMS_Beat.Text == "MIN")
                {
                    // The interval is multiplied by 60 * 4 per minute. For example, "5" MIN gives
                    // 5 * 60 * 4 = 1200.
                    timeBeat_SMS = Convert.ToUInt64(tb_intervalNumSMS_Beat.Text) * 60 * 4;
                    ConfigSMS.SMStimeInterval = tb_intervalNumSMS_Beat.Text; ConfigSMS.SMSunitInterval = 0;
                }
                else if (cBox_intervalUnitSMS_Beat.Text == "HOURS")
                {
                    // For hours, "2" gives 2 * 60 * 60 * 4 = 28800. Any unit text other than MIN
                    // or HOURS is treated as minutes, and the combo box is reset to its first
                    // entry.
                    timeBeat_SMS = Convert.ToUInt64(tb_intervalNumSMS_Beat.Text) * 60 * 60 * 4;
                    ConfigSMS.SMStimeInterval = tb_intervalNumSMS_Beat.Text; ConfigSMS.SMSunitInterval = 1;
                }
                else { cBox_intervalUnitSMS_Beat.SelectedIndex = 0; timeBeat_SMS = Convert.ToUInt64(tb_intervalNumSMS_Beat.Text) * 60 * 4; ConfigSMS.SMStimeInterval = tb_intervalNumSMS_Beat.Text; ConfigSMS.SMSunitInterval = 0; }
                // The number and text are stored as typed, so ConfigSMS holds what WorkerSMSsend
                // will send.
                ConfigSMS.SMSnumber = tB_numSMS_Beat.Text; ConfigSMS.SMStext = tB_textSMS_Beat.Text;
            }
            // The settings are saved after either branch, so turning the heartbeat off is
            // persisted as well.
            SaveFile_SMSbeat();
        }
        //====================================================================================
        //====================================================================================
        private void SendSMS_Beat()//Envia el sms de alive 
        {
            if ((int)entry.Status.State != (int)RasConnectionState.Disconnected) //solo hace el envio si la conexion esta desconectada
                return;

            // Invoke runs WorkerSMSsend on the thread that owns tB_numSMS_Beat, since it reads
            // text boxes. Its Thread.Sleep calls block that UI thread for about 2.3 to 2.8
            // seconds.
            tB_numSMS_Beat.Invoke(new EventHandler(WorkerSMSsend));//manda el envio de sms

        }
        //====================================================================================
        //====================================================================================
        private void WorkerSMSsend(object sender, EventArgs e)//Forma y envia el sms de alive 
        {
            // Closing and reopening the port, with a pause, means every send starts from a newly
            // opened port.
            if (SerialPortCE.IsOpen)//SI EL PUERTO ESTA ABIERTO LO CIERRA PARA VOLVERLO A ABRIR SEGUIDAMENTE
            {
                SerialPortCE.Close();
                Thread.Sleep(500);
            }

            SerialPortCE.Open();
            // "+++" is the usual Hayes escape sequence for returning the modem to command mode,
            // and the one-second pause gives it time to switch.
            SerialPortCE.Write("+++");
            Thread.Sleep(1000);
            // AT+CMGF=1 selects text mode, so the message body can be sent as plain characters.
            SerialPortCE.Write("AT+CMGF=1" + "\r\n");	//MODO SMS
            Thread.Sleep(300);
            // After AT+CMGS with the number, the pause gives the modem time to be ready for the
            // message body.
            SerialPortCE.Write("AT+CMGS=" + tB_numSMS_Beat.Text + "\r\n");
            Thread.Sleep(500);
            char[] c = new char[2];
            c[0] = Convert.ToChar(26);//ASCII CODE FOR END OF SMS
            c[1] = Convert.ToChar(0);
           
            // The message body is this registry value, then ":", then the user text.
            string number=RegOper.ReadRegKey(Microsoft.Win32.Registry.LocalMachine, "Comm\\DM9CE1\\Parms\\", "NetworkAddress");
            SerialPortCE.Write(number + ":" + tB_textSMS_Beat.Text);
            // Both characters are written right after the body. The port is left open afterwards,
            // and the next call closes and reopens it.
            SerialPortCE.Write(c, 0, 2);//MANDA CODIGO DE FIN DE SMS
            Thread.Sleep(500);
          
        }
        //====================================================================================
        //====================================================================================
    }
}
