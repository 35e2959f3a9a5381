using System;
using System.Drawing;
using System.Windows.Forms;

namespace WCE_CHAdeMO
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Sets the background of textBox35 from a colour word and can be called from any thread.
        /// The match is exact and case-sensitive: "red" gives Red, "amarillo" gives Yellow, and
        /// anything else gives GreenYellow. That includes "Red", "verde", an empty string and null,
        /// so an unknown word never leaves the old colour in place.
        /// </summary>
        public void ColorLabelInfo35(string color)
        {
            if (this.textBox35.InvokeRequired == true)
            {
                // Re-uses the string-taking SetTextoLabelInfo delegate for a colour method. This
                // works because the colour word is passed as a string, just like the text.
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(ColorLabelInfo35);
                // BeginInvoke only queues the call and returns at once, so the box is not yet
                // recoloured when this method returns to a worker thread. Calls queued in a row
                // from the same thread still run in that order on the UI thread. The form's window
                // handle must exist for the queueing to work.
                this.BeginInvoke(LabelInfoCallBack, new object[] { color });
            }
            else
            {
                // The == here compares string contents ordinally, so a caller's casing or trailing
                // spaces fall through to the GreenYellow default.
                if (color == "red")
                {
                    this.textBox35.BackColor = System.Drawing.Color.Red;
                }
                else if (color == "amarillo")
                {
                    this.textBox35.BackColor = System.Drawing.Color.Yellow;
                }
                else
                {
                    this.textBox35.BackColor = System.Drawing.Color.GreenYellow;
                }
                //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
                //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
            }
        }

        /// <summary>
        /// Sets textBox44's text from any thread. The delegate re-enters this same method on the UI
        /// thread, where InvokeRequired is false and the assignment runs. Every TextoLabelInfo
        /// method below follows the same pattern for its own box.
        /// </summary>
        public void TextoLabelInfo44(string Texto)
        {
            if (this.textBox44.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo44);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox44.Text = Texto;
        }
        /// <summary>
        /// Has the same three-way colour rule as ColorLabelInfo35: "red", "amarillo", or
        /// GreenYellow for anything else.
        /// </summary>
        public void ColorLabelInfo44(string color)
        {
            if (this.textBox44.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(ColorLabelInfo44);
                this.BeginInvoke(LabelInfoCallBack, new object[] { color });
            }
            else
            {
                if (color == "red")
                {
                    this.textBox44.BackColor = System.Drawing.Color.Red;
                }
                else if (color == "amarillo")
                {
                    this.textBox44.BackColor = System.Drawing.Color.Yellow;
                }
                else
                {
                    this.textBox44.BackColor = System.Drawing.Color.GreenYellow;
                }
            }
        }
        public void TextoLabelInfo18(string Texto)
        {
            if (this.textBox18.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo18);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox18.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo111(string Texto)
        {
            if (this.textBox111.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo111);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox111.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo110(string Texto)
        {
            if (this.textBox110.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo110);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox110.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo69(string Texto)
        {
            if (this.textBox69.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo69);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox69.Text = Texto;
        }
        public void TextoLabelInfo12(string Texto)
        {
            if (this.textBox12.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo12);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox12.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo115(string Texto)
        {
            if (this.textBox115.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo115);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox115.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo114(string Texto)
        {
            if (this.textBox114.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo114);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox114.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo113(string Texto)
        {
            if (this.textBox113.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo113);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox113.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo112(string Texto)
        {
            if (this.textBox112.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo112);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox112.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo122(string Texto)
        {
            if (this.textBox122.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo122);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox122.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo120(string Texto)
        {
            if (this.textBox120.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo120);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox120.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo119(string Texto)
        {
            if (this.textBox119.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo119);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox119.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo118(string Texto)
        {
            if (this.textBox118.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo118);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox118.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo117(string Texto)
        {
            if (this.textBox117.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo117);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox117.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo116(string Texto)
        {
            if (this.textBox116.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo116);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox116.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo125(string Texto)
        {
            if (this.textBox125.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo125);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox125.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo124(string Texto)
        {
            if (this.textBox124.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo124);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox124.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo123(string Texto)
        {
            if (this.textBox123.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo123);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox123.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo121(string Texto)
        {
            if (this.textBox121.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo121);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox121.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo126(string Texto)
        {
            if (this.textBox126.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo126);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox126.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo103(string Texto)
        {
            if (this.textBox103.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo103);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox103.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo106(string Texto)
        {
            if (this.textBox106.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo106);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox106.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo105(string Texto)
        {
            if (this.textBox105.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo105);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox105.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo108(string Texto)
        {
            if (this.textBox108.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo108);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox108.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo107(string Texto)
        {
            if (this.textBox107.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo107);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox107.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo127(string Texto)
        {
            if (this.textBox127.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo127);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox127.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo109(string Texto)
        {
            if (this.textBox109.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo109);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox109.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo129(string Texto)
        {
            if (this.textBox129.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo129);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox129.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo128(string Texto)
        {
            if (this.textBox128.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo128);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox128.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo130(string Texto)
        {
            if (this.textBox130.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo130);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox130.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo132(string Texto)
        {
            if (this.textBox132.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo132);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox132.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo131(string Texto)
        {
            if (this.textBox131.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo131);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox131.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo67(string Texto)
        {
            if (this.textBox67.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo67);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox67.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo88(string Texto)
        {
            if (this.textBox88.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo88);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox88.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo68(string Texto)
        {
            if (this.textBox68.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo68);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox68.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo77(string Texto)
        {
            if (this.textBox77.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo77);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox77.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo82(string Texto)
        {
            if (this.textBox82.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo82);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox82.Text = Texto;
        }
        public void TextoLabelInfo70(string Texto)
        {
            if (this.textBox70.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo70);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox70.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo71(string Texto)
        {
            if (this.textBox71.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo71);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox71.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo72(string Texto)
        {
            if (this.textBox72.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo72);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox72.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo73(string Texto)
        {
            if (this.textBox73.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo73);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox73.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo75(string Texto)
        {
            if (this.textBox75.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo75);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox75.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo74(string Texto)
        {
            if (this.textBox74.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo74);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox74.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo78(string Texto)
        {
            if (this.textBox78.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo78);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox78.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo76(string Texto)
        {
            if (this.textBox76.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo76);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox76.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        /// <summary>
        /// textBox27 has both a text setter and this colour setter. The two are queued separately,
        /// so a caller on another thread that wants both should call them in the order it wants
        /// them to appear.
        /// </summary>
        public void ColorLabelInfo27(string color)
        {
            if (this.textBox27.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(ColorLabelInfo27);
                this.BeginInvoke(LabelInfoCallBack, new object[] { color });
            }
            else
            {
                if (color == "red")
                {
                    this.textBox27.BackColor = System.Drawing.Color.Red;
                }
                else if (color == "amarillo")
                {
                    this.textBox27.BackColor = System.Drawing.Color.Yellow;
                }
                else
                {
                    this.textBox27.BackColor = System.Drawing.Color.GreenYellow;
                }
                //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
                //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
            }
        }

        /// <summary>
        /// This box is also written by the login Stop/Go button with "STOPPING LOGIN" and
        /// "INITIATING LOGIN".
        /// </summary>
        public void TextoLabelInfo27(string Texto)
        {
            if (this.textBox27.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo27);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox27.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo4(string Texto)
        {
            if (this.textBox4.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo4);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox4.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo5(string Texto)
        {
            if (this.textBox5.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo5);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox5.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        /// <summary>
        /// The text set here triggers textBox6_TextChanged, which recolours the box for
        /// "LISTENING", "NO SERVER" and "TRYING" only.
        /// </summary>
        public void TextoLabelInfo6(string Texto)
        {
            if (this.textBox6.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo6);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox6.Text = Texto;
        }
        /// <summary>
        /// textBox7 is also cleared by limpiar_textboxes and written by button11_Click_2, so a
        /// queued update from another thread can land after either of those.
        /// </summary>
        public void TextoLabelInfo7(string Texto)
        {
            if (this.textBox7.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo7);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox7.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        public void TextoLabelInfo8(string Texto)
        {
            if (this.textBox8.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo8);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox8.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        /// <summary>
        /// Unlike the textBox35, textBox44 and textBox27 colour methods, this one has only two
        /// outcomes. Only the exact word "red" gives Red. Every other value, "amarillo" included,
        /// gives GreenYellow.
        /// </summary>
        public void ColorLabelInfo8(string color)
        {
            if (this.textBox8.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(ColorLabelInfo8);
                this.BeginInvoke(LabelInfoCallBack, new object[] { color });
            }
            else
            {
                if (color == "red")
                {
                    this.textBox8.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    this.textBox8.BackColor = System.Drawing.Color.GreenYellow;
                }
                //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
                //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
            }
        }
        /// <summary>
        /// textBox9 shows the last command sent from the login button and is cleared by
        /// limpiar_textboxes before each new command.
        /// </summary>
        public void TextoLabelInfo9(string Texto)
        {
            if (this.textBox9.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo9);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox9.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        /// <summary>
        /// textBox11 also receives the "ONLINE Test" and "OFFLINE Test" results from the
        /// connectivity button.
        /// </summary>
        public void TextoLabelInfo11(string Texto)
        {
            if (this.textBox11.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(TextoLabelInfo11);
                this.BeginInvoke(LabelInfoCallBack, new object[] { Texto });
            }
            else
                this.textBox11.Text = Texto;
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
        }
        /// <summary>
        /// Has the same two-way rule as ColorLabelInfo8: only "red" gives Red, and everything else,
        /// "amarillo" included, gives GreenYellow. The connectivity test below relies on this by
        /// passing "verde".
        /// </summary>
        public void ColorLabelInfo11(string color)
        {
            if (this.textBox11.InvokeRequired == true)
            {
                Form2.SetTextoLabelInfo LabelInfoCallBack = new Form2.SetTextoLabelInfo(ColorLabelInfo11);
                this.BeginInvoke(LabelInfoCallBack, new object[] { color });
            }
            else
            {
                if (color == "red")
                {
                    this.textBox11.BackColor = System.Drawing.Color.Red;
                }
                else
                {
                    this.textBox11.BackColor = System.Drawing.Color.GreenYellow;
                }
            //Si no... quiere decir que un método distinto al que creó el objeto quiere modificar el texto del objeto. Para ello
            //es necesario recurrir a este m&eacute;todo (que se invoca a sí mismo).
            }
        }

        /// <summary>
        /// Colours textBox6 from its own text rather than through a ColorLabelInfo method. Only the
        /// three exact strings below change the colour. Any other text keeps whatever background
        /// the box already had. This handler runs whenever Text is assigned, and TextoLabelInfo6
        /// assigns Text only on the UI thread, so the colour change stays on that thread too.
        /// </summary>
        private void textBox6_TextChanged(object sender, EventArgs e)
        {
            // These checks are separate ifs, not else-ifs, but the three strings are distinct, so
            // at most one of them matches.
            if(textBox6.Text == "LISTENING")
            {
                textBox6.BackColor = System.Drawing.Color.GreenYellow;
            }
            if (textBox6.Text == "NO SERVER")
            {
                textBox6.BackColor = System.Drawing.Color.Red;
            }
            if (textBox6.Text == "TRYING")
            {
                textBox6.BackColor = System.Drawing.Color.Yellow;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The form is only hidden, not closed, so its controls stay alive. Updates sent from
            // other threads through the TextoLabelInfo and ColorLabelInfo methods keep landing
            // while it is out of sight.
            this.Visible = false;
        }

        private void button4_Click(object sender, EventArgs e)
        {
            // The boxes are cleared first so that the text left over from the previous command is
            // gone before the new one is built and sent.
            limpiar_textboxes();
            LOGIN Lo = new LOGIN();
            Lo.Crear_XML_de_Login_OBJ();
            // The command name is recorded before the send and is shown in textBox9 only after it.
            // This way the box reflects what this click sent, and it stays blank if the send
            // throws.
            ProgramMINOVAN.ultimo_comando_enviado = "LOGIN";
            Lo.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
            TextoLabelInfo9(ProgramMINOVAN.ultimo_comando_enviado);
        }

        /// <summary>
        /// Records the command name before the message object is created and sent. Unlike the login
        /// button, it does not echo the name into textBox9.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            limpiar_textboxes();
            ProgramMINOVAN.ultimo_comando_enviado = "CHARGE_SECTION_START";
            CHARGE_SECTION_START Charge_Section_Start = new CHARGE_SECTION_START();
            Charge_Section_Start.Crear_XML_de_Charge_Section_Start_OBJ();
            Charge_Section_Start.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
        }

        /// <summary>
        /// Clears the command boxes textBox7 and textBox9 by writing Text directly, without the
        /// BeginInvoke step. It is public, but it must only be called on the UI thread, as every
        /// caller in this form does.
        /// </summary>
        public void limpiar_textboxes()
        {
            textBox7.Text = "";
            textBox9.Text = "";
        }


        /// <summary>
        /// Sends a SYSTEM_FAULT built with the plain builder. Compare this with button3_Click,
        /// which records the same command name.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            limpiar_textboxes();
            ProgramMINOVAN.ultimo_comando_enviado = "SYSTEM_FAULT";
            SYSTEM_FAULT System_FAULT = new SYSTEM_FAULT();
            System_FAULT.Crear_XML_de_System_Fault_OBJ();
            System_FAULT.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
        }

        /// <summary>
        /// Sends the same SYSTEM_FAULT command name as button8_Click, but builds its body with the
        /// variant for a fault raised while charging.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            limpiar_textboxes();
            ProgramMINOVAN.ultimo_comando_enviado = "SYSTEM_FAULT";
            SYSTEM_FAULT System_FAULT = new SYSTEM_FAULT();
            System_FAULT.Crear_XML_de_System_Fault_OBJ_Mientras_Esta_Cargando();
            System_FAULT.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            // The login loop state is read from the button caption. "Stop" means it is running.
            // Any other caption, including the initial one, is treated as stopped and starts the
            // loop, so the captions set here must stay in step with this test.
            if (button2.Text == "Stop")
            {
                ProgramMINOVAN.PARARLOGIN = true;
                button2.Text = "Go";
                // This goes through the static Form1.f2 rather than this. The click runs on the UI
                // thread, so the text is set directly without queueing.
                Form1.f2.TextoLabelInfo27("STOPPING LOGIN");
            }
            else
            {
                // The stop flag is cleared before the thread is started, so a new loop does not
                // find the flag from the last stop still set and exit at once.
                ProgramMINOVAN.PARARLOGIN = false;
                ProgramMINOVAN.c.Iniciar_hilo_de_hacer_Login();
                button2.Text = "Stop";
                Form1.f2.TextoLabelInfo27("INITIATING LOGIN");
            }

        }

        private void button5_Click_1(object sender, EventArgs e)
        {
            // The card id is passed exactly as typed. An empty or padded box is not checked here.
            string id= textBox87.Text;

            AUTHENTICATE A = new AUTHENTICATE();
            A.Leer_RFID(id);
        }

        private void button11_Click_2(object sender, EventArgs e)
        {
            //En estado RUNNING sin stops

            CHARGE_SECTION_START Cha = new CHARGE_SECTION_START();
            // This builds the single-phase start message. It differs from the one sent by
            // button5_Click, which uses Crear_XML_de_Charge_Section_Start_OBJ.
            Cha.Crear_XML_de_Charge_Section_Start_OBJ_1_FASE(); //Aqu&iacute; en la simulacion un mensaje de charge section init que incluye Charge_section_id section
            Cha.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP);
            // Shows the last received command with " new" added. This handler never sets
            // ultimo_comando_enviado, so that field keeps whatever earlier command it held.
            Form1.f2.TextoLabelInfo7(ProgramMINOVAN.ultimo_comando_recibido + " new");

        }

        /// <summary>
        /// Sends the single-phase end message and then shows the charge data. The order matters
        /// because the section flag is cleared only after both.
        /// </summary>
        private void button7_Click_1(object sender, EventArgs e)
        {
            ProgramMINOVAN.ultimo_comando_enviado = "CHARGE_SECTION_END";
            CHARGE_SECTION_END Charge_Section_End = new CHARGE_SECTION_END();
            Charge_Section_End.Crear_XML_de_Charge_Section_End_OBJ_1_FASE();
            Charge_Section_End.Enviar_msg_XML_2(ProgramMINOVAN.ClienteTCP); //Cortamos la carga a charge section END = 1
            Charge_Section_End.Mostrar_datos_de_Carga_al_END();
            // Cleared only after the end message has been sent and the charge data shown, so that
            // both steps still run while the flag reports an active section.
            ProgramMINOVAN.CHARGE_SECTION_INIT_RECIBIDO = false;

        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // The result is stored in the shared ProgramMINOVAN.Internet field as well as being
            // shown, so this test overwrites whatever value other code last wrote there.
            ProgramMINOVAN.Internet = ProgramMINOVAN.r.IsConnected();

            if (ProgramMINOVAN.Internet)
            {
                // "verde" has no branch of its own in ColorLabelInfo11. It shows GreenYellow only
                // because it falls into the default case.
                Form1.f2.ColorLabelInfo11("verde");
                Form1.f2.TextoLabelInfo11("ONLINE Test");
            }
            else
            {
                Form1.f2.ColorLabelInfo11("red");
                Form1.f2.TextoLabelInfo11("OFFLINE Test");

            }
        }

        /// <summary>
        /// Each status radio button shows its own panel, hides all the others and sets panel15's
        /// colour as a marker for the selection. Any new panel must be added to the hide list in
        /// every handler.
        /// </summary>
        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton5.Checked)
            {
                this.panel15.BackColor = System.Drawing.Color.DarkOrange;
                panel13.Visible = true;
                panel8.Visible = false;
                panel5.Visible = false;
                panel4.Visible = false;
                panel9.Visible = false;
                panel3.Visible = false;
                panel10.Visible = false;
                panel2.Visible = false;
                panel1.Visible = false;
                panel14.Visible = false;


            }
            else
            {
                // When the selection moves, CheckedChanged fires both for the button losing the
                // check and for the one gaining it. Each else branch hides only its own panel, so
                // the result is the same whichever event arrives first.
                panel13.Visible = false;
            }
        }

        /// <summary>
        /// Shows panel4 and marks panel15 OrangeRed, hiding the same set of other panels as the
        /// other selectors.
        /// </summary>
        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton6.Checked)
            {
                this.panel15.BackColor = System.Drawing.Color.OrangeRed;
                panel4.Visible = true;
                panel13.Visible = false;
                panel8.Visible = false;
                panel5.Visible = false;
                panel14.Visible = false;
                panel9.Visible = false;
                panel3.Visible = false;
                panel10.Visible = false;
                panel2.Visible = false;
                panel1.Visible = false;

              
            }
            else
            {
                panel4.Visible = false;
            }
        }

        /// <summary>
        /// Shows panel14 and marks panel15 CornflowerBlue. Panels 8, 5, 9, 3, 10, 2 and 1 are
        /// hidden by every selector shown here.
        /// </summary>
        private void radioButton10_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton10.Checked)
            {
                this.panel15.BackColor = System.Drawing.Color.CornflowerBlue;
                panel14.Visible = true;
                panel13.Visible = false;
                panel8.Visible = false;
                panel5.Visible = false;
                panel4.Visible = false;
                panel9.Visible = false;
                panel3.Visible = false;
                panel10.Visible = false;
                panel2.Visible = false;
                panel1.Visible = false;
            }
            else
            {
                panel14.Visible = false;
            }
        }


    }
}
