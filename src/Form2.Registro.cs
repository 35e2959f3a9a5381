/*
 * Holds registry helpers and the panel-switching handlers of a Windows Forms window.
 * RegisterOperations reads a string value under a key the caller supplies, writes an upper-cased
 * value under a fixed modem init key in LocalMachine, and deletes a value or the whole subtree
 * under a fixed Platform key. Its methods report failure by returning null or false instead of
 * throwing. The Form2 part shows one content panel for each radio button that is selected, hides
 * the others and recolours panel15. Two public methods let other threads toggle panel16 or set
 * label102, and two buttons push a section state code to ProgramMINOVAN.estados.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WCE_CHAdeMO
{
    /// <summary>
    /// Keeps no state: each method opens its own key, either from the base it is given or from
    /// Registry.LocalMachine.
    /// </summary>
    public class RegisterOperations
    {
        // Lee el registro
        public string ReadRegKey(Microsoft.Win32.RegistryKey Base, string subClave, string Nombre)
        {
            string rk = subClave;
            Microsoft.Win32.RegistryKey key = Base;
            // OpenSubKey opens the key read-only and returns null when it is missing, so a missing
            // key and an unreadable value both reach the caller as null.
            Microsoft.Win32.RegistryKey sk1 = key.OpenSubKey(rk);
            if (sk1 == null) return null;

            try
            {
                // The value name is upper-cased before lookup, matching how WriteRegKey stores
                // names. A missing value gives null. A non-string value, such as a DWORD, makes
                // the cast throw InvalidCastException, which the catch turns into null.
                return (string)sk1.GetValue(Nombre.ToUpper());
            }
            catch (Exception)
            {
                return null;
            }
        }

        //Write data to registry
        public bool WriteRegKey(string KeyName, object Value)
        {
            // The destination is fixed as LocalMachine\Drivers\Unimodem\Init whatever the caller
            // passes, and only the value name varies.
            Microsoft.Win32.RegistryKey Base = Microsoft.Win32.Registry.LocalMachine;
            string rk = "Drivers\\Unimodem\\Init\\";

            try
            {
                Microsoft.Win32.RegistryKey key = Base;

                // CreateSubKey opens the key for writing and creates the path if it is absent, so
                // a first write on a fresh system still succeeds.
                Microsoft.Win32.RegistryKey sk1 = key.CreateSubKey(rk);

                // Save the value
                sk1.SetValue(KeyName.ToUpper(), Value);
                // True only means SetValue did not throw. Any exception, such as denied access or
                // a null KeyName hitting ToUpper, returns false.
                return (true);
            }
            catch (Exception)
            {
                return (false);
            }
        }
        //Deletes registry key
        public bool DeleteRegKey(string KeyName)
        {
            string rk = "Platform\\";
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine;

            try
            {
                // DeleteValue throws ArgumentException when no value named KeyName exists, so
                // deleting an absent value falls into the catch and returns false, not true.
                Microsoft.Win32.RegistryKey sk1 = key.CreateSubKey(rk);
                // make sure key exists
                if (sk1 == null) return (true);
                sk1.DeleteValue(KeyName);
                return (true);
            }
            catch (Exception)
            {
                return (false);
            }
        }
        //Deletes the registry subkey tree
        public bool DeleteRegSubKeyTree()
        {
            string rk = "Platform\\";
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine;

            try
            {
                // The key is opened only to test whether it exists. When Platform is missing,
                // nothing is deleted and the method still returns true.
                Microsoft.Win32.RegistryKey sk1 = key.OpenSubKey(rk);
                // make sure key exists
                if (sk1 != null) key.DeleteSubKeyTree(rk);
                return true;
            }
            catch (Exception)
            {
                return (false);
            }
        }
    }

    public partial class Form2 : Form
    {
        /// <summary>
        /// CheckedChanged fires on both checking and unchecking. When the selection moves, the old
        /// button's else branch hides its own panel and the new button's branch shows its panel, so
        /// exactly one of these panels stays visible.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                // panel15's colour marks the current choice: SkyBlue for radioButton1,
                // MediumOrchid for 2, Salmon for 3, Yellow for 4, Chartreuse for 9, GreenYellow
                // for 8 and LimeGreen for 7.
                panel15.BackColor = Color.SkyBlue;
                panel1.Visible = true;
                panel13.Visible = false;
                panel8.Visible = false;
                panel5.Visible = false;
                panel4.Visible = false;
                panel9.Visible = false;
                panel3.Visible = false;
                panel10.Visible = false;
                panel2.Visible = false;
                panel14.Visible = false;
            }
            else
            {
                panel1.Visible = false;
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton2.Checked)
            {
                panel15.BackColor = Color.MediumOrchid;
                panel2.Visible = true;
                panel13.Visible = false;
                panel8.Visible = false;
                panel5.Visible = false;
                panel4.Visible = false;
                panel9.Visible = false;
                panel3.Visible = false;
                panel10.Visible = false;
                panel1.Visible = false;
                panel14.Visible = false;
            }
            else
            {
                panel2.Visible = false;
            }
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton3.Checked)
            {
                panel15.BackColor = Color.Salmon;
                panel3.Visible = true;
                panel13.Visible = false;
                panel8.Visible = false;
                panel5.Visible = false;
                panel4.Visible = false;
                panel9.Visible = false;
                panel2.Visible = false;
                panel10.Visible = false;
                panel1.Visible = false;
                panel14.Visible = false;
            }
            else
            {
                panel3.Visible = false;
            }
        }

        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton4.Checked)
            {
                // radioButton4 shows panel5, not panel4. panel4, panel13 and panel14 are only ever
                // hidden by these handlers.
                panel15.BackColor = Color.Yellow;
                panel5.Visible = true;
                panel13.Visible = false;
                panel8.Visible = false;
                panel3.Visible = false;
                panel4.Visible = false;
                panel9.Visible = false;
                panel2.Visible = false;
                panel10.Visible = false;
                panel1.Visible = false;
                panel14.Visible = false;
            }
            else
            {
                panel5.Visible = false;
            }
        }

        private void textBox59_TextChanged(object sender, EventArgs e)
        {
        }

        private void radioButton9_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton9.Checked)
            {
                panel15.BackColor = Color.Chartreuse;
                panel8.Visible = true;
                panel13.Visible = false;
                panel5.Visible = false;
                panel3.Visible = false;
                panel4.Visible = false;
                panel9.Visible = false;
                panel2.Visible = false;
                panel10.Visible = false;
                panel1.Visible = false;
                panel14.Visible = false;
            }
            else
            {
                panel8.Visible = false;
            }
        }

        private void radioButton8_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton8.Checked)
            {
                panel15.BackColor = Color.GreenYellow;
                panel10.Visible = true;
                panel13.Visible = false;
                panel5.Visible = false;
                panel3.Visible = false;
                panel4.Visible = false;
                panel9.Visible = false;
                panel2.Visible = false;
                panel8.Visible = false;
                panel1.Visible = false;
                panel14.Visible = false;
            }
            else
            {
                panel10.Visible = false;
            }
        }

        private void radioButton7_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton7.Checked)
            {
                panel15.BackColor = Color.LimeGreen;
                panel9.Visible = true;
                panel13.Visible = false;
                panel5.Visible = false;
                panel3.Visible = false;
                panel4.Visible = false;
                panel10.Visible = false;
                panel2.Visible = false;
                panel8.Visible = false;
                panel1.Visible = false;
                panel14.Visible = false;
            }
            else
            {
                panel9.Visible = false;
            }
        }

        /// <summary>
        /// Hides the form instead of closing it, so the instance and the state of its controls stay
        /// alive for the next time it is shown.
        /// </summary>
        private void button4_Click_3(object sender, EventArgs e)
        {
            this.Visible = false;
        }

        private void button6_Click(object sender, EventArgs e)
        {
            // Hides every content panel that the radio handlers manage but leaves the radio button
            // checked. Clicking that same button again fires no CheckedChanged, so its panel does
            // not come back until another button is chosen first.
            panel15.BackColor = Color.Maroon;
            panel9.Visible = false;
            panel13.Visible = false;
            panel5.Visible = false;
            panel3.Visible = false;
            panel4.Visible = false;
            panel10.Visible = false;
            panel2.Visible = false;
            panel8.Visible = false;
            panel1.Visible = false;
            panel14.Visible = false;
        }


        /// <summary>
        /// May be called from any thread. Off the UI thread it queues itself on the form's thread
        /// with BeginInvoke and returns without waiting. Only the exact text "Visible" shows
        /// panel16, and any other string, including null, hides it.
        /// </summary>
        public void PanelLabelInfo16(string Texto)
        {
            if (panel16.InvokeRequired)
            {
                SetTextoLabelInfo dg = new SetTextoLabelInfo(PanelLabelInfo16);

                this.BeginInvoke(dg, new object[] { Texto });
            }
            else
            {
                if (Texto == "Visible")
                {
                    panel16.Visible = true;
                }
                else
                {
                    panel16.Visible = false;
                }
            }
        }

        /// <summary>
        /// Uses the same marshalling pattern as PanelLabelInfo16: a worker-thread call is re-posted
        /// through BeginInvoke, so the label changes later and the caller does not block.
        /// </summary>
        public void LabelLabelInfo102(string Texto)
        {
            if (label102.InvokeRequired)
            {
                SetTextoLabelInfo dg = new SetTextoLabelInfo(LabelLabelInfo102);
                this.BeginInvoke(dg, new object[] { Texto });
            }
            else
            {
                label102.Text = Texto;
            }
        }

        private void label72_ParentChanged(object sender, EventArgs e)
        {
        }

        private void button10_Click_2(object sender, EventArgs e)
        {
            // The state is set and then read back through Get_Section_State. The returned value is
            // not used here.
            ProgramMINOVAN.estados.Set_Section_State("000007");
            ProgramMINOVAN.estados.Get_Section_State();
        }

        private void button9_Click(object sender, EventArgs e)
        {
            ProgramMINOVAN.estados.Set_Section_State("000004");
            ProgramMINOVAN.estados.Get_Section_State();
        }
    }
}
