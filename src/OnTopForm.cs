/*
 * Shows a narrow always-on-top window at the right edge of the screen. It has a close button and a
 * blinking state-of-charge percentage. The button ends the external process held in Form1.pGame,
 * hides the window and stops the timer. The timer is not started here, so whoever shows the form
 * must enable timer1 to get updates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace WCE_CHAdeMO
{

    public class OnTopForm : System.Windows.Forms.Form
    {

        #region INICIO Y DECLARACION DE VARIABLES Y WINDOWS FORM DESIGNER
        // graphical object declarations
        private System.Windows.Forms.MainMenu mainMenu1;
        /// <summary>
        /// The timer is public so other code can start it when the form is shown.
        /// </summary>
        public System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button bCloseGame;
        private System.Windows.Forms.Label l_SoC100_OnTop;
        private System.Windows.Forms.Label label1;

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public OnTopForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.bCloseGame = new System.Windows.Forms.Button();
            this.l_SoC100_OnTop = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // bCloseGame
            // 
            this.bCloseGame.Font = new System.Drawing.Font("Arial", ((float)(10)), System.Drawing.FontStyle.Regular);
            this.bCloseGame.Location = new System.Drawing.Point(11, 26);
            this.bCloseGame.Name = "bCloseGame";
            this.bCloseGame.Size = new System.Drawing.Size(66, 286);
            this.bCloseGame.TabIndex = 0;
            this.bCloseGame.Text = "CLOSE";
            this.bCloseGame.Click += new System.EventHandler(this.bCloseGame_Click);
            // 
            // l_SoC100_OnTop
            // 
            this.l_SoC100_OnTop.Font = new System.Drawing.Font("Digital-GH", ((float)(28)), System.Drawing.FontStyle.Regular);
            this.l_SoC100_OnTop.ForeColor = System.Drawing.Color.White;
            this.l_SoC100_OnTop.Location = new System.Drawing.Point(-5, 377);
            this.l_SoC100_OnTop.Name = "l_SoC100_OnTop";
            this.l_SoC100_OnTop.Size = new System.Drawing.Size(93, 42);
            this.l_SoC100_OnTop.Text = "100%";
            this.l_SoC100_OnTop.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", ((float)(18)), System.Drawing.FontStyle.Regular);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(8, 351);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 24);
            this.label1.Text = "SoC";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // OnTopForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.ForestGreen;
            this.ClientSize = new System.Drawing.Size(88, 455);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.l_SoC100_OnTop);
            this.Controls.Add(this.bCloseGame);
            this.Location = new System.Drawing.Point(550, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OnTopForm";
            this.Text = "OnTopForm";
            this.TopMost = true;
            this.ResumeLayout(false);


        }




        #endregion

        private void bCloseGame_Click(object sender, System.EventArgs e)
        {
            // Kill comes first, and each 500 ms pause gives the process time to exit before its
            // handle is closed and then disposed.
            Form1.pGame.Kill();
            System.Threading.Thread.Sleep(500);
            Form1.pGame.Close();
            System.Threading.Thread.Sleep(500);
            Form1.pGame.Dispose();
            this.Hide();
            // Stopping the timer stops the hidden label from being toggled and refreshed.
            timer1.Enabled = false;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Visibility flips on every 1000 ms tick, so the label shows for one second and hides
            // for the next.
            if (l_SoC100_OnTop.Visible)
                l_SoC100_OnTop.Visible = false;
            else l_SoC100_OnTop.Visible = true;

            // Form1.SoC_Alcanzado is read again on every tick, so the label follows its current
            // value.
            l_SoC100_OnTop.Text = Form1.SoC_Alcanzado.ToString() + "%";

            // Update repaints the label at once instead of waiting for the next paint cycle.
            l_SoC100_OnTop.Update();

        }
    }
}

#endregion
