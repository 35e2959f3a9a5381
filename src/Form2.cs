/*
 * Lets code on any thread update the text and background colour of this form's text boxes without
 * touching the controls off the UI thread. Each public setter targets one text box. It checks
 * InvokeRequired on that box, and if the caller is on another thread it wraps itself in a delegate
 * and posts it to the form with BeginInvoke. The same method then runs again on the UI thread and
 * takes the branch that writes the property. Posts are asynchronous, so callers return before the
 * box changes, and queued updates are applied in the order they were posted. The colour setters
 * map a string to one of two or three fixed colours.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WCE_CHAdeMO
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Container used by the Windows Forms designer pattern for non-visual components; it
        /// starts null here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the form's controls. Every setter below reads a textBox field, so each one
        /// depends on this having run.
        /// </summary>
        public Form2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One string in and nothing back, the shape shared by every setter here, text and colour
        /// alike. That shape lets any of them be wrapped and re-posted to the UI thread.
        /// </summary>
        public delegate void SetTextoLabelInfo(string Texto);
        /// <summary>
        /// Sets textBox1's text from any thread. Off the UI thread it posts itself and returns at
        /// once. On the UI thread it writes directly. Either way the box ends up showing exactly
        /// the string passed in.
        /// </summary>
        public void TextoLabelInfo1(string Texto)
        {
            // InvokeRequired is true when the caller is not on the thread that created the box. It
            // is also false when no window handle exists yet, and then the else branch runs on the
            // calling thread.
            if (this.textBox1.InvokeRequired)
            {
                // The delegate points back at this same method. The posted call repeats the check
                // from the UI thread, where it falls through to the else branch, so no separate
                // UI-side method is needed.
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo1);
                // BeginInvoke queues the call on the form's message loop and returns immediately.
                // The caller never waits and never sees an exception raised inside the posted
                // call. The one-element array carries the string, and the form's handle must exist
                // for the post to succeed.
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                // Only reached on the UI thread, so the write is allowed. It replaces the whole
                // content of the box rather than appending to it.
                this.textBox1.Text = Texto;
            }
           
        }

        /// <summary>
        /// Same marshal-then-write pattern for textBox2. Two quick calls from a worker thread leave
        /// the box showing the second string, because posts run in order.
        /// </summary>
        public void TextoLabelInfo2(string Texto)
        {
            if (this.textBox2.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo2);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox2.Text = Texto;
            }
        }

        /// <summary>
        /// Thread-safe text setter for textBox29. The method name follows the box's number, not the
        /// order of declaration.
        /// </summary>
        public void TextoLabelInfo29(string Texto)
        {
            if (this.textBox29.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo29);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox29.Text = Texto;
            }
        }

        /// <summary>
        /// Writes textBox3 on the UI thread, posting itself there first when called from elsewhere.
        /// </summary>
        public void TextoLabelInfo3(string Texto)
        {
            if (this.textBox3.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo3);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox3.Text = Texto;
            }
        }

        /// <summary>
        /// Thread-safe text setter for textBox13. A caller on the UI thread gets the update
        /// synchronously, before the method returns.
        /// </summary>
        public void TextoLabelInfo13(string Texto)
        {
            if (this.textBox13.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo13);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox13.Text = Texto;
            }
        }

        /// <summary>
        /// Marshals text into textBox36. The posted delegate holds the string instance passed in.
        /// </summary>
        public void TextoLabelInfo36(string Texto)
        {
            if (this.textBox36.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo36);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox36.Text = Texto;
            }
        }
        /// <summary>
        /// Text setter for textBox37. The check uses the box but the post goes through the form, so
        /// both are expected to share one UI thread.
        /// </summary>
        public void TextoLabelInfo37(string Texto)
        {
            if (this.textBox37.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo37);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox37.Text = Texto;
            }
        }
        /// <summary>
        /// Same pattern for textBox39. Off-thread calls return before the text changes, so reading
        /// the box right after a call can still show the old value.
        /// </summary>
        public void TextoLabelInfo39(string Texto)
        {
            if (this.textBox39.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo39);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox39.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox38.
        /// </summary>
        public void TextoLabelInfo38(string Texto)
        {
            if (this.textBox38.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo38);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox38.Text = Texto;
            }
        }
        /// <summary>
        /// Writes textBox33 via the UI thread. The assignment happens in exactly one place, the
        /// else branch.
        /// </summary>
        public void TextoLabelInfo33(string Texto)
        {
            if (this.textBox33.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo33);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox33.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox41.
        /// </summary>
        public void TextoLabelInfo41(string Texto)
        {
            if (this.textBox41.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo41);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox41.Text = Texto;
            }
        }
        /// <summary>
        /// Same marshalling for textBox42. Each off-thread call allocates one delegate and one
        /// argument array.
        /// </summary>
        public void TextoLabelInfo42(string Texto)
        {
            if (this.textBox42.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo42);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox42.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox43.
        /// </summary>
        public void TextoLabelInfo43(string Texto)
        {
            if (this.textBox43.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo43);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox43.Text = Texto;
            }
        }
        /// <summary>
        /// Text setter for textBox40. Called from the UI thread it writes at once, with no queuing.
        /// </summary>
        public void TextoLabelInfo40(string Texto)
        {
            if (this.textBox40.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo40);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox40.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox46.
        /// </summary>
        public void TextoLabelInfo46(string Texto)
        {
            if (this.textBox46.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo46);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox46.Text = Texto;
            }
        }
        /// <summary>
        /// Marshals text into textBox48.
        /// </summary>
        public void TextoLabelInfo48(string Texto)
        {
            if (this.textBox48.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo48);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox48.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox47.
        /// </summary>
        public void TextoLabelInfo47(string Texto)
        {
            if (this.textBox47.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo47);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox47.Text = Texto;
            }
        }
        /// <summary>
        /// Same pattern for textBox45. The posted call re-enters this method, so any change here
        /// applies to both paths.
        /// </summary>
        public void TextoLabelInfo45(string Texto)
        {
            if (this.textBox45.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo45);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox45.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox49.
        /// </summary>
        public void TextoLabelInfo49(string Texto)
        {
            if (this.textBox49.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo49);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox49.Text = Texto;
            }
        }
        /// <summary>
        /// Writes textBox53 on the UI thread.
        /// </summary>
        public void TextoLabelInfo53(string Texto)
        {
            if (this.textBox53.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo53);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox53.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox52.
        /// </summary>
        public void TextoLabelInfo52(string Texto)
        {
            if (this.textBox52.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo52);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox52.Text = Texto;
            }
        }
        /// <summary>
        /// Text setter for textBox55. A flood of off-thread calls queues one message each, and the
        /// box only reflects the latest once the queue drains.
        /// </summary>
        public void TextoLabelInfo55(string Texto)
        {
            if (this.textBox55.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo55);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox55.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox54.
        /// </summary>
        public void TextoLabelInfo54(string Texto)
        {
            if (this.textBox54.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo54);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox54.Text = Texto;
            }
        }
        /// <summary>
        /// Marshals text into textBox58.
        /// </summary>
        public void TextoLabelInfo58(string Texto)
        {
            if (this.textBox58.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo58);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox58.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox63.
        /// </summary>
        public void TextoLabelInfo63(string Texto)
        {
            if (this.textBox63.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo63);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox63.Text = Texto;
            }
        }
        /// <summary>
        /// Same pattern for textBox65.
        /// </summary>
        public void TextoLabelInfo65(string Texto)
        {
            if (this.textBox65.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo65);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox65.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox64.
        /// </summary>
        public void TextoLabelInfo64(string Texto)
        {
            if (this.textBox64.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo64);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox64.Text = Texto;
            }
        }
        /// <summary>
        /// Writes textBox62, posting to the form when the caller is off the UI thread.
        /// </summary>
        public void TextoLabelInfo62(string Texto)
        {
            if (this.textBox62.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo62);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox62.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox50.
        /// </summary>
        public void TextoLabelInfo50(string Texto)
        {
            if (this.textBox50.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo50);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox50.Text = Texto;
            }
        }
        /// <summary>
        /// Text setter for textBox56.
        /// </summary>
        public void TextoLabelInfo56(string Texto)
        {
            if (this.textBox56.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo56);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox56.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox51.
        /// </summary>
        public void TextoLabelInfo51(string Texto)
        {
            if (this.textBox51.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo51);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox51.Text = Texto;
            }
        }
        /// <summary>
        /// Marshals text into textBox60.
        /// </summary>
        public void TextoLabelInfo60(string Texto)
        {
            if (this.textBox60.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo60);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox60.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox57.
        /// </summary>
        public void TextoLabelInfo57(string Texto)
        {
            if (this.textBox57.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo57);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox57.Text = Texto;
            }
        }
        /// <summary>
        /// Same pattern for textBox61.
        /// </summary>
        public void TextoLabelInfo61(string Texto)
        {
            if (this.textBox61.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo61);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox61.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox59.
        /// </summary>
        public void TextoLabelInfo59(string Texto)
        {
            if (this.textBox59.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo59);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox59.Text = Texto;
            }
        }
        /// <summary>
        /// Text setter for textBox28. Like the others it returns nothing, so callers cannot tell
        /// when the write has happened.
        /// </summary>
        public void TextoLabelInfo28(string Texto)
        {
            if (this.textBox28.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo28);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox28.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox10.
        /// </summary>
        public void TextoLabelInfo10(string Texto)
        {
            if (this.textBox10.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo10);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox10.Text = Texto;
            }
        }        
        /// <summary>
        /// Writes textBox31 on the UI thread.
        /// </summary>
        public void TextoLabelInfo31(string Texto)
        {
            if (this.textBox31.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo31);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox31.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox30.
        /// </summary>
        public void TextoLabelInfo30(string Texto)
        {
            if (this.textBox30.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo30);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox30.Text = Texto;
            }
        }
        /// <summary>
        /// Text setter for textBox91.
        /// </summary>
        public void TextoLabelInfo91(string Texto)
        {
            if (this.textBox91.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo91);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox91.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox90.
        /// </summary>
        public void TextoLabelInfo90(string Texto)
        {
            if (this.textBox90.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo90);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox90.Text = Texto;
            }
        }
        /// <summary>
        /// Marshals text into textBox92.
        /// </summary>
        public void TextoLabelInfo92(string Texto)
        {
            if (this.textBox92.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo92);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox92.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox96.
        /// </summary>
        public void TextoLabelInfo96(string Texto)
        {
            if (this.textBox96.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo96);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox96.Text = Texto;
            }
        }
        /// <summary>
        /// Same pattern for textBox98.
        /// </summary>
        public void TextoLabelInfo98(string Texto)
        {
            if (this.textBox98.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo98);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox98.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox99.
        /// </summary>
        public void TextoLabelInfo99(string Texto)
        {
            if (this.textBox99.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo99);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox99.Text = Texto;
            }
        }
        /// <summary>
        /// Text setter for textBox95.
        /// </summary>
        public void TextoLabelInfo95(string Texto)
        {
            if (this.textBox95.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo95);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox95.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox94.
        /// </summary>
        public void TextoLabelInfo94(string Texto)
        {
            if (this.textBox94.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo94);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox94.Text = Texto;
            }
        }
        /// <summary>
        /// Writes textBox93 via the UI thread.
        /// </summary>
        public void TextoLabelInfo93(string Texto)
        {
            if (this.textBox93.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo93);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox93.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox97.
        /// </summary>
        public void TextoLabelInfo97(string Texto)
        {
            if (this.textBox97.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo97);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox97.Text = Texto;
            }
        }
        /// <summary>
        /// Text setter for textBox101.
        /// </summary>
        public void TextoLabelInfo101(string Texto)
        {
            if (this.textBox101.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo101);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox101.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox100.
        /// </summary>
        public void TextoLabelInfo100(string Texto)
        {
            if (this.textBox100.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo100);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox100.Text = Texto;
            }
        }
        /// <summary>
        /// Marshals text into textBox15.
        /// </summary>
        public void TextoLabelInfo15(string Texto)
        {
            if (this.textBox15.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo15);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox15.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox16.
        /// </summary>
        public void TextoLabelInfo16(string Texto)
        {
            if (this.textBox16.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo16);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox16.Text = Texto;
            }
        }
        /// <summary>
        /// Same pattern for textBox19.
        /// </summary>
        public void TextoLabelInfo19(string Texto)
        {
            if (this.textBox19.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo19);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox19.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox14.
        /// </summary>
        public void TextoLabelInfo14(string Texto)
        {
            if (this.textBox14.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo14);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox14.Text = Texto;
            }
        }  
        /// <summary>
        /// Text setter for textBox66.
        /// </summary>
        public void TextoLabelInfo66(string Texto)
        {
            if (this.textBox66.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo66);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox66.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox102.
        /// </summary>
        public void TextoLabelInfo102(string Texto)
        {
            if (this.textBox102.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo102);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox102.Text = Texto;
            }
        }
        /// <summary>
        /// Writes textBox25 on the UI thread.
        /// </summary>
        public void TextoLabelInfo25(string Texto)
        {
            if (this.textBox25.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo25);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox25.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox24.
        /// </summary>
        public void TextoLabelInfo24(string Texto)
        {
            if (this.textBox24.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo24);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox24.Text = Texto;
            }
        }
        /// <summary>
        /// Text setter for textBox23.
        /// </summary>
        public void TextoLabelInfo23(string Texto)
        {
            if (this.textBox23.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo23);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox23.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox22.
        /// </summary>
        public void TextoLabelInfo22(string Texto)
        {
            if (this.textBox22.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo22);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox22.Text = Texto;
            }
        }
        /// <summary>
        /// Marshals text into textBox21.
        /// </summary>
        public void TextoLabelInfo21(string Texto)
        {
            if (this.textBox21.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo21);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox21.Text = Texto;
            }
        }
        /// <summary>
        /// Thread-safe text setter for textBox104.
        /// </summary>
        public void TextoLabelInfo104(string Texto)
        {
            if (this.textBox104.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo104);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox104.Text = Texto;
            }
        }
        /// <summary>
        /// Same pattern for textBox79, the last plain text-only setter before the boxes that also
        /// take colour.
        /// </summary>
        public void TextoLabelInfo79(string Texto)
        {
            if (this.textBox79.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo79);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox79.Text = Texto;
            }
        }

        /// <summary>
        /// Declared with the same one-string shape as the text delegate. The colour setters below
        /// wrap themselves in SetTextoLabelInfo instead, which works because the signatures match.
        /// </summary>
        public delegate void SetColorLabelInfo(string color);
        /// <summary>
        /// Sets textBox20's background from a colour name, marshalling to the UI thread like the
        /// text setters. It knows only two outcomes: red, or GreenYellow for everything else.
        /// </summary>
        public void ColorLabelInfo20(string color)
        {
            if (this.textBox20.InvokeRequired)
            {
                // The delegate targets this colour method, so the re-posted call arrives back here
                // carrying the colour name, not text.
                SetTextoLabelInfo d = new SetTextoLabelInfo(ColorLabelInfo20);
                this.BeginInvoke(d, new object[] { color });
            }
            else
            {
                // Case-sensitive exact match. "Red", " red" and null all miss and fall through to
                // GreenYellow.
                if (color == "red")
                {
                    this.textBox20.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    // Catch-all branch. Even "amarillo", which turns boxes 32 and 34 yellow, gives
                    // GreenYellow here.
                    this.textBox20.BackColor = System.Drawing.Color.GreenYellow; ;
                }
            }
        }

        /// <summary>
        /// Text half of textBox20. It is independent of the colour setter, so a caller usually
        /// sends both. Posted from one thread, a colour call followed by a text call is applied in
        /// that order.
        /// </summary>
        public void TextoLabelInfo20(string Texto)
        {
            if (this.textBox20.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo20);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox20.Text = Texto;
            }
        }

        /// <summary>
        /// Two-colour setter for textBox26, with the same rule as ColorLabelInfo20. Example: "red"
        /// gives Red, while "yellow" or an empty string gives GreenYellow.
        /// </summary>
        public void ColorLabelInfo26(string color)
        {
            if (this.textBox26.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(ColorLabelInfo26);
                this.BeginInvoke(d, new object[] { color });
            }
            else
            {
                // Only the exact lowercase string selects red.
                if (color == "red")
                {
                    this.textBox26.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    // Any value other than "red" lands here.
                    this.textBox26.BackColor = System.Drawing.Color.GreenYellow; ;
                }
            }
        }

        /// <summary>
        /// Text setter paired with ColorLabelInfo26 for textBox26.
        /// </summary>
        public void TextoLabelInfo26(string Texto)
        {
            if (this.textBox26.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo26);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox26.Text = Texto;
            }
        }

        /// <summary>
        /// Text setter for textBox32, which also has a three-way colour setter.
        /// </summary>
        public void TextoLabelInfo32(string Texto)
        {
            if (this.textBox32.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo32);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox32.Text = Texto;
            }

        }

        /// <summary>
        /// Three-colour setter for textBox32. Checks run in order: "red" gives Red, "amarillo"
        /// gives Yellow, and anything else, including null or "Red", gives GreenYellow.
        /// </summary>
        public void ColorLabelInfo32(string color)
        {
            if (this.textBox32.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(ColorLabelInfo32);
                this.BeginInvoke(d, new object[] { color });
            }
            else
            {
                // Checked first, though the two names cannot both match, so the order only sets
                // the default.
                if (color == "red")
                {
                    this.textBox32.BackColor = System.Drawing.Color.Red;
                }
                else if (color == "amarillo")
                {
                    // Only boxes 32 and 34 accept this third value. Sent to box 20 or 26, the same
                    // string yields GreenYellow.
                    this.textBox32.BackColor = System.Drawing.Color.Yellow;
                }
                else
                {
                    // Default for unrecognised names, so a typo never throws and shows as
                    // GreenYellow.
                    this.textBox32.BackColor = System.Drawing.Color.GreenYellow;
                }
            }
        }

        /// <summary>
        /// Text setter for textBox34, paired with a three-colour setter.
        /// </summary>
        public void TextoLabelInfo34(string Texto)
        {
            if (this.textBox34.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo34);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox34.Text = Texto;
            }

        }

        /// <summary>
        /// Colour setter for textBox34 with the same mapping as box 32. Example: "amarillo" gives
        /// Yellow, "verde" gives GreenYellow.
        /// </summary>
        public void ColorLabelInfo34(string color)
        {
            if (this.textBox34.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(ColorLabelInfo34);
                this.BeginInvoke(d, new object[] { color });
            }
            else
            {
                // Case-sensitive comparison. Only lowercase "red" matches.
                if (color == "red")
                {
                    this.textBox34.BackColor = System.Drawing.Color.Red;
                }
                else if (color == "amarillo")
                {
                    // Second recognised name. Yellow is reachable here and for box 32 only.
                    this.textBox34.BackColor = System.Drawing.Color.Yellow;
                }
                else
                {
                    // Fallback colour for every other input.
                    this.textBox34.BackColor = System.Drawing.Color.GreenYellow;
                }
            }
        }

        /// <summary>
        /// Thread-safe text setter for textBox17. There is no colour companion, so its background
        /// keeps whatever the form set up.
        /// </summary>
        public void TextoLabelInfo17(string Texto)
        {
            if (this.textBox17.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo17);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox17.Text = Texto;
            }

        }

        /// <summary>
        /// Thread-safe text setter for textBox35, following the same post-to-UI-thread then write
        /// pattern as the rest.
        /// </summary>
        public void TextoLabelInfo35(string Texto)
        {
            if (this.textBox35.InvokeRequired)
            {
                SetTextoLabelInfo d = new SetTextoLabelInfo(TextoLabelInfo35);
                this.BeginInvoke(d, new object[] { Texto });
            }
            else
            {
                this.textBox35.Text = Texto;
            }

        }
    }   
}
