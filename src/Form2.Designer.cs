namespace WCE_CHAdeMO
{
    public partial class Form2
    {
        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.textBox21 = new System.Windows.Forms.TextBox();
            this.textBox22 = new System.Windows.Forms.TextBox();
            this.textBox23 = new System.Windows.Forms.TextBox();
            this.textBox24 = new System.Windows.Forms.TextBox();
            this.textBox25 = new System.Windows.Forms.TextBox();
            this.textBox26 = new System.Windows.Forms.TextBox();
            this.textBox27 = new System.Windows.Forms.TextBox();
            this.textBox28 = new System.Windows.Forms.TextBox();
            this.textBox29 = new System.Windows.Forms.TextBox();
            this.textBox30 = new System.Windows.Forms.TextBox();
            this.textBox31 = new System.Windows.Forms.TextBox();
            this.textBox32 = new System.Windows.Forms.TextBox();
            this.textBox33 = new System.Windows.Forms.TextBox();
            this.textBox34 = new System.Windows.Forms.TextBox();
            this.textBox35 = new System.Windows.Forms.TextBox();
            this.textBox36 = new System.Windows.Forms.TextBox();
            this.textBox37 = new System.Windows.Forms.TextBox();
            this.textBox38 = new System.Windows.Forms.TextBox();
            this.textBox39 = new System.Windows.Forms.TextBox();
            this.textBox40 = new System.Windows.Forms.TextBox();
            this.textBox41 = new System.Windows.Forms.TextBox();
            this.textBox42 = new System.Windows.Forms.TextBox();
            this.textBox43 = new System.Windows.Forms.TextBox();
            this.textBox44 = new System.Windows.Forms.TextBox();
            this.textBox45 = new System.Windows.Forms.TextBox();
            this.textBox46 = new System.Windows.Forms.TextBox();
            this.textBox47 = new System.Windows.Forms.TextBox();
            this.textBox48 = new System.Windows.Forms.TextBox();
            this.textBox49 = new System.Windows.Forms.TextBox();
            this.textBox50 = new System.Windows.Forms.TextBox();
            this.textBox51 = new System.Windows.Forms.TextBox();
            this.textBox52 = new System.Windows.Forms.TextBox();
            this.textBox53 = new System.Windows.Forms.TextBox();
            this.textBox54 = new System.Windows.Forms.TextBox();
            this.textBox55 = new System.Windows.Forms.TextBox();
            this.textBox56 = new System.Windows.Forms.TextBox();
            this.textBox57 = new System.Windows.Forms.TextBox();
            this.textBox58 = new System.Windows.Forms.TextBox();
            this.textBox59 = new System.Windows.Forms.TextBox();
            this.textBox60 = new System.Windows.Forms.TextBox();
            this.textBox61 = new System.Windows.Forms.TextBox();
            this.textBox62 = new System.Windows.Forms.TextBox();
            this.textBox63 = new System.Windows.Forms.TextBox();
            this.textBox64 = new System.Windows.Forms.TextBox();
            this.textBox65 = new System.Windows.Forms.TextBox();
            this.textBox66 = new System.Windows.Forms.TextBox();
            this.textBox67 = new System.Windows.Forms.TextBox();
            this.textBox68 = new System.Windows.Forms.TextBox();
            this.textBox69 = new System.Windows.Forms.TextBox();
            this.textBox70 = new System.Windows.Forms.TextBox();
            this.textBox71 = new System.Windows.Forms.TextBox();
            this.textBox72 = new System.Windows.Forms.TextBox();
            this.textBox73 = new System.Windows.Forms.TextBox();
            this.textBox74 = new System.Windows.Forms.TextBox();
            this.textBox75 = new System.Windows.Forms.TextBox();
            this.textBox76 = new System.Windows.Forms.TextBox();
            this.textBox77 = new System.Windows.Forms.TextBox();
            this.textBox78 = new System.Windows.Forms.TextBox();
            this.textBox79 = new System.Windows.Forms.TextBox();
            this.textBox82 = new System.Windows.Forms.TextBox();
            this.textBox87 = new System.Windows.Forms.TextBox();
            this.textBox88 = new System.Windows.Forms.TextBox();
            this.textBox90 = new System.Windows.Forms.TextBox();
            this.textBox91 = new System.Windows.Forms.TextBox();
            this.textBox92 = new System.Windows.Forms.TextBox();
            this.textBox93 = new System.Windows.Forms.TextBox();
            this.textBox94 = new System.Windows.Forms.TextBox();
            this.textBox95 = new System.Windows.Forms.TextBox();
            this.textBox96 = new System.Windows.Forms.TextBox();
            this.textBox97 = new System.Windows.Forms.TextBox();
            this.textBox98 = new System.Windows.Forms.TextBox();
            this.textBox99 = new System.Windows.Forms.TextBox();
            this.textBox100 = new System.Windows.Forms.TextBox();
            this.textBox101 = new System.Windows.Forms.TextBox();
            this.textBox102 = new System.Windows.Forms.TextBox();
            this.textBox103 = new System.Windows.Forms.TextBox();
            this.textBox104 = new System.Windows.Forms.TextBox();
            this.textBox105 = new System.Windows.Forms.TextBox();
            this.textBox106 = new System.Windows.Forms.TextBox();
            this.textBox107 = new System.Windows.Forms.TextBox();
            this.textBox108 = new System.Windows.Forms.TextBox();
            this.textBox109 = new System.Windows.Forms.TextBox();
            this.textBox110 = new System.Windows.Forms.TextBox();
            this.textBox111 = new System.Windows.Forms.TextBox();
            this.textBox112 = new System.Windows.Forms.TextBox();
            this.textBox113 = new System.Windows.Forms.TextBox();
            this.textBox114 = new System.Windows.Forms.TextBox();
            this.textBox115 = new System.Windows.Forms.TextBox();
            this.textBox116 = new System.Windows.Forms.TextBox();
            this.textBox117 = new System.Windows.Forms.TextBox();
            this.textBox118 = new System.Windows.Forms.TextBox();
            this.textBox119 = new System.Windows.Forms.TextBox();
            this.textBox120 = new System.Windows.Forms.TextBox();
            this.textBox121 = new System.Windows.Forms.TextBox();
            this.textBox122 = new System.Windows.Forms.TextBox();
            this.textBox123 = new System.Windows.Forms.TextBox();
            this.textBox124 = new System.Windows.Forms.TextBox();
            this.textBox125 = new System.Windows.Forms.TextBox();
            this.textBox126 = new System.Windows.Forms.TextBox();
            this.textBox127 = new System.Windows.Forms.TextBox();
            this.textBox128 = new System.Windows.Forms.TextBox();
            this.textBox129 = new System.Windows.Forms.TextBox();
            this.textBox130 = new System.Windows.Forms.TextBox();
            this.textBox131 = new System.Windows.Forms.TextBox();
            this.textBox132 = new System.Windows.Forms.TextBox();
            this.label_textBox1 = new System.Windows.Forms.Label();
            this.label_textBox2 = new System.Windows.Forms.Label();
            this.label_textBox3 = new System.Windows.Forms.Label();
            this.label_textBox4 = new System.Windows.Forms.Label();
            this.label_textBox5 = new System.Windows.Forms.Label();
            this.label_textBox6 = new System.Windows.Forms.Label();
            this.label_textBox7 = new System.Windows.Forms.Label();
            this.label_textBox8 = new System.Windows.Forms.Label();
            this.label_textBox9 = new System.Windows.Forms.Label();
            this.label_textBox10 = new System.Windows.Forms.Label();
            this.label_textBox11 = new System.Windows.Forms.Label();
            this.label_textBox12 = new System.Windows.Forms.Label();
            this.label_textBox13 = new System.Windows.Forms.Label();
            this.label_textBox14 = new System.Windows.Forms.Label();
            this.label_textBox15 = new System.Windows.Forms.Label();
            this.label_textBox16 = new System.Windows.Forms.Label();
            this.label_textBox17 = new System.Windows.Forms.Label();
            this.label_textBox18 = new System.Windows.Forms.Label();
            this.label_textBox19 = new System.Windows.Forms.Label();
            this.label_textBox20 = new System.Windows.Forms.Label();
            this.label_textBox21 = new System.Windows.Forms.Label();
            this.label_textBox22 = new System.Windows.Forms.Label();
            this.label_textBox23 = new System.Windows.Forms.Label();
            this.label_textBox24 = new System.Windows.Forms.Label();
            this.label_textBox25 = new System.Windows.Forms.Label();
            this.label_textBox26 = new System.Windows.Forms.Label();
            this.label_textBox27 = new System.Windows.Forms.Label();
            this.label_textBox28 = new System.Windows.Forms.Label();
            this.label_textBox29 = new System.Windows.Forms.Label();
            this.label_textBox30 = new System.Windows.Forms.Label();
            this.label_textBox31 = new System.Windows.Forms.Label();
            this.label_textBox32 = new System.Windows.Forms.Label();
            this.label_textBox33 = new System.Windows.Forms.Label();
            this.label_textBox34 = new System.Windows.Forms.Label();
            this.label_textBox35 = new System.Windows.Forms.Label();
            this.label_textBox36 = new System.Windows.Forms.Label();
            this.label_textBox37 = new System.Windows.Forms.Label();
            this.label_textBox38 = new System.Windows.Forms.Label();
            this.label_textBox39 = new System.Windows.Forms.Label();
            this.label_textBox40 = new System.Windows.Forms.Label();
            this.label_textBox41 = new System.Windows.Forms.Label();
            this.label_textBox42 = new System.Windows.Forms.Label();
            this.label_textBox43 = new System.Windows.Forms.Label();
            this.label_textBox44 = new System.Windows.Forms.Label();
            this.label_textBox45 = new System.Windows.Forms.Label();
            this.label_textBox46 = new System.Windows.Forms.Label();
            this.label_textBox47 = new System.Windows.Forms.Label();
            this.label_textBox48 = new System.Windows.Forms.Label();
            this.label_textBox49 = new System.Windows.Forms.Label();
            this.label_textBox50 = new System.Windows.Forms.Label();
            this.label_textBox51 = new System.Windows.Forms.Label();
            this.label_textBox52 = new System.Windows.Forms.Label();
            this.label_textBox53 = new System.Windows.Forms.Label();
            this.label_textBox54 = new System.Windows.Forms.Label();
            this.label_textBox55 = new System.Windows.Forms.Label();
            this.label_textBox56 = new System.Windows.Forms.Label();
            this.label_textBox57 = new System.Windows.Forms.Label();
            this.label_textBox58 = new System.Windows.Forms.Label();
            this.label_textBox59 = new System.Windows.Forms.Label();
            this.label_textBox60 = new System.Windows.Forms.Label();
            this.label_textBox61 = new System.Windows.Forms.Label();
            this.label_textBox62 = new System.Windows.Forms.Label();
            this.label_textBox63 = new System.Windows.Forms.Label();
            this.label_textBox64 = new System.Windows.Forms.Label();
            this.label_textBox65 = new System.Windows.Forms.Label();
            this.label_textBox66 = new System.Windows.Forms.Label();
            this.label_textBox67 = new System.Windows.Forms.Label();
            this.label_textBox68 = new System.Windows.Forms.Label();
            this.label_textBox69 = new System.Windows.Forms.Label();
            this.label_textBox70 = new System.Windows.Forms.Label();
            this.label_textBox71 = new System.Windows.Forms.Label();
            this.label_textBox72 = new System.Windows.Forms.Label();
            this.label_textBox73 = new System.Windows.Forms.Label();
            this.label_textBox74 = new System.Windows.Forms.Label();
            this.label_textBox75 = new System.Windows.Forms.Label();
            this.label_textBox76 = new System.Windows.Forms.Label();
            this.label_textBox77 = new System.Windows.Forms.Label();
            this.label_textBox78 = new System.Windows.Forms.Label();
            this.label_textBox79 = new System.Windows.Forms.Label();
            this.label_textBox82 = new System.Windows.Forms.Label();
            this.label_textBox87 = new System.Windows.Forms.Label();
            this.label_textBox88 = new System.Windows.Forms.Label();
            this.label_textBox90 = new System.Windows.Forms.Label();
            this.label_textBox91 = new System.Windows.Forms.Label();
            this.label_textBox92 = new System.Windows.Forms.Label();
            this.label_textBox93 = new System.Windows.Forms.Label();
            this.label_textBox94 = new System.Windows.Forms.Label();
            this.label_textBox95 = new System.Windows.Forms.Label();
            this.label_textBox96 = new System.Windows.Forms.Label();
            this.label_textBox97 = new System.Windows.Forms.Label();
            this.label_textBox98 = new System.Windows.Forms.Label();
            this.label_textBox99 = new System.Windows.Forms.Label();
            this.label_textBox100 = new System.Windows.Forms.Label();
            this.label_textBox101 = new System.Windows.Forms.Label();
            this.label_textBox102 = new System.Windows.Forms.Label();
            this.label_textBox103 = new System.Windows.Forms.Label();
            this.label_textBox104 = new System.Windows.Forms.Label();
            this.label_textBox105 = new System.Windows.Forms.Label();
            this.label_textBox106 = new System.Windows.Forms.Label();
            this.label_textBox107 = new System.Windows.Forms.Label();
            this.label_textBox108 = new System.Windows.Forms.Label();
            this.label_textBox109 = new System.Windows.Forms.Label();
            this.label_textBox110 = new System.Windows.Forms.Label();
            this.label_textBox111 = new System.Windows.Forms.Label();
            this.label_textBox112 = new System.Windows.Forms.Label();
            this.label_textBox113 = new System.Windows.Forms.Label();
            this.label_textBox114 = new System.Windows.Forms.Label();
            this.label_textBox115 = new System.Windows.Forms.Label();
            this.label_textBox116 = new System.Windows.Forms.Label();
            this.label_textBox117 = new System.Windows.Forms.Label();
            this.label_textBox118 = new System.Windows.Forms.Label();
            this.label_textBox119 = new System.Windows.Forms.Label();
            this.label_textBox120 = new System.Windows.Forms.Label();
            this.label_textBox121 = new System.Windows.Forms.Label();
            this.label_textBox122 = new System.Windows.Forms.Label();
            this.label_textBox123 = new System.Windows.Forms.Label();
            this.label_textBox124 = new System.Windows.Forms.Label();
            this.label_textBox125 = new System.Windows.Forms.Label();
            this.label_textBox126 = new System.Windows.Forms.Label();
            this.label_textBox127 = new System.Windows.Forms.Label();
            this.label_textBox128 = new System.Windows.Forms.Label();
            this.label_textBox129 = new System.Windows.Forms.Label();
            this.label_textBox130 = new System.Windows.Forms.Label();
            this.label_textBox131 = new System.Windows.Forms.Label();
            this.label_textBox132 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel16 = new System.Windows.Forms.Panel();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.label102 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_textBox6
            // 
            this.label_textBox6.Location = new System.Drawing.Point(4, 7);
            this.label_textBox6.Name = "label_textBox6";
            this.label_textBox6.Size = new System.Drawing.Size(150, 18);
            this.label_textBox6.Text = "listener";
            this.Controls.Add(this.label_textBox6);
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(156, 4);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(160, 21);
            this.textBox6.TabIndex = 6;
            this.textBox6.TextChanged += new System.EventHandler(this.textBox6_TextChanged);
            this.Controls.Add(this.textBox6);
            // 
            // label_textBox27
            // 
            this.label_textBox27.Location = new System.Drawing.Point(324, 7);
            this.label_textBox27.Name = "label_textBox27";
            this.label_textBox27.Size = new System.Drawing.Size(150, 18);
            this.label_textBox27.Text = "login";
            this.Controls.Add(this.label_textBox27);
            // 
            // textBox27
            // 
            this.textBox27.Location = new System.Drawing.Point(476, 4);
            this.textBox27.Name = "textBox27";
            this.textBox27.Size = new System.Drawing.Size(160, 21);
            this.textBox27.TabIndex = 27;
            this.Controls.Add(this.textBox27);
            // 
            // label_textBox11
            // 
            this.label_textBox11.Location = new System.Drawing.Point(4, 31);
            this.label_textBox11.Name = "label_textBox11";
            this.label_textBox11.Size = new System.Drawing.Size(150, 18);
            this.label_textBox11.Text = "internet";
            this.Controls.Add(this.label_textBox11);
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(156, 28);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(160, 21);
            this.textBox11.TabIndex = 11;
            this.Controls.Add(this.textBox11);
            // 
            // label_textBox8
            // 
            this.label_textBox8.Location = new System.Drawing.Point(324, 31);
            this.label_textBox8.Name = "label_textBox8";
            this.label_textBox8.Size = new System.Drawing.Size(150, 18);
            this.label_textBox8.Text = "keep-alive countdown";
            this.Controls.Add(this.label_textBox8);
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(476, 28);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(160, 21);
            this.textBox8.TabIndex = 8;
            this.Controls.Add(this.textBox8);
            // 
            // label_textBox4
            // 
            this.label_textBox4.Location = new System.Drawing.Point(4, 55);
            this.label_textBox4.Name = "label_textBox4";
            this.label_textBox4.Size = new System.Drawing.Size(150, 18);
            this.label_textBox4.Text = "bytes received";
            this.Controls.Add(this.label_textBox4);
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(156, 52);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(160, 21);
            this.textBox4.TabIndex = 4;
            this.Controls.Add(this.textBox4);
            // 
            // label_textBox5
            // 
            this.label_textBox5.Location = new System.Drawing.Point(324, 55);
            this.label_textBox5.Name = "label_textBox5";
            this.label_textBox5.Size = new System.Drawing.Size(150, 18);
            this.label_textBox5.Text = "bytes sent";
            this.Controls.Add(this.label_textBox5);
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(476, 52);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(160, 21);
            this.textBox5.TabIndex = 5;
            this.Controls.Add(this.textBox5);
            // 
            // label_textBox9
            // 
            this.label_textBox9.Location = new System.Drawing.Point(4, 79);
            this.label_textBox9.Name = "label_textBox9";
            this.label_textBox9.Size = new System.Drawing.Size(150, 18);
            this.label_textBox9.Text = "last command sent";
            this.Controls.Add(this.label_textBox9);
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(156, 76);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(160, 21);
            this.textBox9.TabIndex = 9;
            this.Controls.Add(this.textBox9);
            // 
            // label_textBox7
            // 
            this.label_textBox7.Location = new System.Drawing.Point(324, 79);
            this.label_textBox7.Name = "label_textBox7";
            this.label_textBox7.Size = new System.Drawing.Size(150, 18);
            this.label_textBox7.Text = "last command received";
            this.Controls.Add(this.label_textBox7);
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(476, 76);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(160, 21);
            this.textBox7.TabIndex = 7;
            this.Controls.Add(this.textBox7);
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(4, 100);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(63, 26);
            this.radioButton1.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton1.Font = new System.Drawing.Font("Arial", 6.5F);
            this.radioButton1.Text = "PARAM ID";
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            this.Controls.Add(this.radioButton1);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.Location = new System.Drawing.Point(0, 180);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 300);
            this.panel1.Visible = false;
            this.Controls.Add(this.panel1);
            // 
            // label_textBox1
            // 
            this.label_textBox1.Location = new System.Drawing.Point(4, 7);
            this.label_textBox1.Name = "label_textBox1";
            this.label_textBox1.Size = new System.Drawing.Size(150, 18);
            this.label_textBox1.Text = "Name";
            this.panel1.Controls.Add(this.label_textBox1);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(156, 4);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(160, 21);
            this.textBox1.TabIndex = 1;
            this.panel1.Controls.Add(this.textBox1);
            // 
            // label_textBox2
            // 
            this.label_textBox2.Location = new System.Drawing.Point(324, 7);
            this.label_textBox2.Name = "label_textBox2";
            this.label_textBox2.Size = new System.Drawing.Size(150, 18);
            this.label_textBox2.Text = "TimeOffsetUTC";
            this.panel1.Controls.Add(this.label_textBox2);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(476, 4);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(160, 21);
            this.textBox2.TabIndex = 2;
            this.panel1.Controls.Add(this.textBox2);
            // 
            // label_textBox3
            // 
            this.label_textBox3.Location = new System.Drawing.Point(4, 31);
            this.label_textBox3.Name = "label_textBox3";
            this.label_textBox3.Size = new System.Drawing.Size(150, 18);
            this.label_textBox3.Text = "Allow_Other_ID";
            this.panel1.Controls.Add(this.label_textBox3);
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(156, 28);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(160, 21);
            this.textBox3.TabIndex = 3;
            this.panel1.Controls.Add(this.textBox3);
            // 
            // label_textBox13
            // 
            this.label_textBox13.Location = new System.Drawing.Point(324, 31);
            this.label_textBox13.Name = "label_textBox13";
            this.label_textBox13.Size = new System.Drawing.Size(150, 18);
            this.label_textBox13.Text = "CP_PWD";
            this.panel1.Controls.Add(this.label_textBox13);
            // 
            // textBox13
            // 
            this.textBox13.Location = new System.Drawing.Point(476, 28);
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(160, 21);
            this.textBox13.TabIndex = 13;
            this.panel1.Controls.Add(this.textBox13);
            // 
            // label_textBox29
            // 
            this.label_textBox29.Location = new System.Drawing.Point(4, 55);
            this.label_textBox29.Name = "label_textBox29";
            this.label_textBox29.Size = new System.Drawing.Size(150, 18);
            this.label_textBox29.Text = "CP_Modes";
            this.panel1.Controls.Add(this.label_textBox29);
            // 
            // textBox29
            // 
            this.textBox29.Location = new System.Drawing.Point(156, 52);
            this.textBox29.Name = "textBox29";
            this.textBox29.Size = new System.Drawing.Size(160, 21);
            this.textBox29.TabIndex = 29;
            this.panel1.Controls.Add(this.textBox29);
            // 
            // label_textBox50
            // 
            this.label_textBox50.Location = new System.Drawing.Point(324, 55);
            this.label_textBox50.Name = "label_textBox50";
            this.label_textBox50.Size = new System.Drawing.Size(150, 18);
            this.label_textBox50.Text = "PositionLong";
            this.panel1.Controls.Add(this.label_textBox50);
            // 
            // textBox50
            // 
            this.textBox50.Location = new System.Drawing.Point(476, 52);
            this.textBox50.Name = "textBox50";
            this.textBox50.Size = new System.Drawing.Size(160, 21);
            this.textBox50.TabIndex = 50;
            this.panel1.Controls.Add(this.textBox50);
            // 
            // label_textBox51
            // 
            this.label_textBox51.Location = new System.Drawing.Point(4, 79);
            this.label_textBox51.Name = "label_textBox51";
            this.label_textBox51.Size = new System.Drawing.Size(150, 18);
            this.label_textBox51.Text = "PositionAlt";
            this.panel1.Controls.Add(this.label_textBox51);
            // 
            // textBox51
            // 
            this.textBox51.Location = new System.Drawing.Point(156, 76);
            this.textBox51.Name = "textBox51";
            this.textBox51.Size = new System.Drawing.Size(160, 21);
            this.textBox51.TabIndex = 51;
            this.panel1.Controls.Add(this.textBox51);
            // 
            // label_textBox56
            // 
            this.label_textBox56.Location = new System.Drawing.Point(324, 79);
            this.label_textBox56.Name = "label_textBox56";
            this.label_textBox56.Size = new System.Drawing.Size(150, 18);
            this.label_textBox56.Text = "PositionLat";
            this.panel1.Controls.Add(this.label_textBox56);
            // 
            // textBox56
            // 
            this.textBox56.Location = new System.Drawing.Point(476, 76);
            this.textBox56.Name = "textBox56";
            this.textBox56.Size = new System.Drawing.Size(160, 21);
            this.textBox56.TabIndex = 56;
            this.panel1.Controls.Add(this.textBox56);
            // 
            // label_textBox58
            // 
            this.label_textBox58.Location = new System.Drawing.Point(4, 103);
            this.label_textBox58.Name = "label_textBox58";
            this.label_textBox58.Size = new System.Drawing.Size(150, 18);
            this.label_textBox58.Text = "Address_Field1";
            this.panel1.Controls.Add(this.label_textBox58);
            // 
            // textBox58
            // 
            this.textBox58.Location = new System.Drawing.Point(156, 100);
            this.textBox58.Name = "textBox58";
            this.textBox58.Size = new System.Drawing.Size(160, 21);
            this.textBox58.TabIndex = 58;
            this.panel1.Controls.Add(this.textBox58);
            // 
            // label_textBox62
            // 
            this.label_textBox62.Location = new System.Drawing.Point(324, 103);
            this.label_textBox62.Name = "label_textBox62";
            this.label_textBox62.Size = new System.Drawing.Size(150, 18);
            this.label_textBox62.Text = "Country";
            this.panel1.Controls.Add(this.label_textBox62);
            // 
            // textBox62
            // 
            this.textBox62.Location = new System.Drawing.Point(476, 100);
            this.textBox62.Name = "textBox62";
            this.textBox62.Size = new System.Drawing.Size(160, 21);
            this.textBox62.TabIndex = 62;
            this.panel1.Controls.Add(this.textBox62);
            // 
            // label_textBox63
            // 
            this.label_textBox63.Location = new System.Drawing.Point(4, 127);
            this.label_textBox63.Name = "label_textBox63";
            this.label_textBox63.Size = new System.Drawing.Size(150, 18);
            this.label_textBox63.Text = "Address_Field2";
            this.panel1.Controls.Add(this.label_textBox63);
            // 
            // textBox63
            // 
            this.textBox63.Location = new System.Drawing.Point(156, 124);
            this.textBox63.Name = "textBox63";
            this.textBox63.Size = new System.Drawing.Size(160, 21);
            this.textBox63.TabIndex = 63;
            this.panel1.Controls.Add(this.textBox63);
            // 
            // label_textBox64
            // 
            this.label_textBox64.Location = new System.Drawing.Point(324, 127);
            this.label_textBox64.Name = "label_textBox64";
            this.label_textBox64.Size = new System.Drawing.Size(150, 18);
            this.label_textBox64.Text = "City";
            this.panel1.Controls.Add(this.label_textBox64);
            // 
            // textBox64
            // 
            this.textBox64.Location = new System.Drawing.Point(476, 124);
            this.textBox64.Name = "textBox64";
            this.textBox64.Size = new System.Drawing.Size(160, 21);
            this.textBox64.TabIndex = 64;
            this.panel1.Controls.Add(this.textBox64);
            // 
            // label_textBox65
            // 
            this.label_textBox65.Location = new System.Drawing.Point(4, 151);
            this.label_textBox65.Name = "label_textBox65";
            this.label_textBox65.Size = new System.Drawing.Size(150, 18);
            this.label_textBox65.Text = "ZIP_code";
            this.panel1.Controls.Add(this.label_textBox65);
            // 
            // textBox65
            // 
            this.textBox65.Location = new System.Drawing.Point(156, 148);
            this.textBox65.Name = "textBox65";
            this.textBox65.Size = new System.Drawing.Size(160, 21);
            this.textBox65.TabIndex = 65;
            this.panel1.Controls.Add(this.textBox65);
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(67, 100);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(63, 26);
            this.radioButton2.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton2.Font = new System.Drawing.Font("Arial", 6.5F);
            this.radioButton2.Text = "PARAM COMM";
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            this.Controls.Add(this.radioButton2);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Gainsboro;
            this.panel2.Location = new System.Drawing.Point(0, 180);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(640, 300);
            this.panel2.Visible = false;
            this.Controls.Add(this.panel2);
            // 
            // label_textBox33
            // 
            this.label_textBox33.Location = new System.Drawing.Point(4, 7);
            this.label_textBox33.Name = "label_textBox33";
            this.label_textBox33.Size = new System.Drawing.Size(150, 18);
            this.label_textBox33.Text = "KeepAliveInterval";
            this.panel2.Controls.Add(this.label_textBox33);
            // 
            // textBox33
            // 
            this.textBox33.Location = new System.Drawing.Point(156, 4);
            this.textBox33.Name = "textBox33";
            this.textBox33.Size = new System.Drawing.Size(160, 21);
            this.textBox33.TabIndex = 33;
            this.panel2.Controls.Add(this.textBox33);
            // 
            // label_textBox36
            // 
            this.label_textBox36.Location = new System.Drawing.Point(324, 7);
            this.label_textBox36.Name = "label_textBox36";
            this.label_textBox36.Size = new System.Drawing.Size(150, 18);
            this.label_textBox36.Text = "GSM_pin";
            this.panel2.Controls.Add(this.label_textBox36);
            // 
            // textBox36
            // 
            this.textBox36.Location = new System.Drawing.Point(476, 4);
            this.textBox36.Name = "textBox36";
            this.textBox36.Size = new System.Drawing.Size(160, 21);
            this.textBox36.TabIndex = 36;
            this.panel2.Controls.Add(this.textBox36);
            // 
            // label_textBox37
            // 
            this.label_textBox37.Location = new System.Drawing.Point(4, 31);
            this.label_textBox37.Name = "label_textBox37";
            this.label_textBox37.Size = new System.Drawing.Size(150, 18);
            this.label_textBox37.Text = "GSM_apn";
            this.panel2.Controls.Add(this.label_textBox37);
            // 
            // textBox37
            // 
            this.textBox37.Location = new System.Drawing.Point(156, 28);
            this.textBox37.Name = "textBox37";
            this.textBox37.Size = new System.Drawing.Size(160, 21);
            this.textBox37.TabIndex = 37;
            this.panel2.Controls.Add(this.textBox37);
            // 
            // label_textBox38
            // 
            this.label_textBox38.Location = new System.Drawing.Point(324, 31);
            this.label_textBox38.Name = "label_textBox38";
            this.label_textBox38.Size = new System.Drawing.Size(150, 18);
            this.label_textBox38.Text = "GSM_pwd";
            this.panel2.Controls.Add(this.label_textBox38);
            // 
            // textBox38
            // 
            this.textBox38.Location = new System.Drawing.Point(476, 28);
            this.textBox38.Name = "textBox38";
            this.textBox38.Size = new System.Drawing.Size(160, 21);
            this.textBox38.TabIndex = 38;
            this.panel2.Controls.Add(this.textBox38);
            // 
            // label_textBox39
            // 
            this.label_textBox39.Location = new System.Drawing.Point(4, 55);
            this.label_textBox39.Name = "label_textBox39";
            this.label_textBox39.Size = new System.Drawing.Size(150, 18);
            this.label_textBox39.Text = "GSM_user";
            this.panel2.Controls.Add(this.label_textBox39);
            // 
            // textBox39
            // 
            this.textBox39.Location = new System.Drawing.Point(156, 52);
            this.textBox39.Name = "textBox39";
            this.textBox39.Size = new System.Drawing.Size(160, 21);
            this.textBox39.TabIndex = 39;
            this.panel2.Controls.Add(this.textBox39);
            // 
            // label_textBox40
            // 
            this.label_textBox40.Location = new System.Drawing.Point(324, 55);
            this.label_textBox40.Name = "label_textBox40";
            this.label_textBox40.Size = new System.Drawing.Size(150, 18);
            this.label_textBox40.Text = "Dhcp";
            this.panel2.Controls.Add(this.label_textBox40);
            // 
            // textBox40
            // 
            this.textBox40.Location = new System.Drawing.Point(476, 52);
            this.textBox40.Name = "textBox40";
            this.textBox40.Size = new System.Drawing.Size(160, 21);
            this.textBox40.TabIndex = 40;
            this.panel2.Controls.Add(this.textBox40);
            // 
            // label_textBox41
            // 
            this.label_textBox41.Location = new System.Drawing.Point(4, 79);
            this.label_textBox41.Name = "label_textBox41";
            this.label_textBox41.Size = new System.Drawing.Size(150, 18);
            this.label_textBox41.Text = "KeepAliveInterval_time_unit";
            this.panel2.Controls.Add(this.label_textBox41);
            // 
            // textBox41
            // 
            this.textBox41.Location = new System.Drawing.Point(156, 76);
            this.textBox41.Name = "textBox41";
            this.textBox41.Size = new System.Drawing.Size(160, 21);
            this.textBox41.TabIndex = 41;
            this.panel2.Controls.Add(this.textBox41);
            // 
            // label_textBox42
            // 
            this.label_textBox42.Location = new System.Drawing.Point(324, 79);
            this.label_textBox42.Name = "label_textBox42";
            this.label_textBox42.Size = new System.Drawing.Size(150, 18);
            this.label_textBox42.Text = "Local_IP";
            this.panel2.Controls.Add(this.label_textBox42);
            // 
            // textBox42
            // 
            this.textBox42.Location = new System.Drawing.Point(476, 76);
            this.textBox42.Name = "textBox42";
            this.textBox42.Size = new System.Drawing.Size(160, 21);
            this.textBox42.TabIndex = 42;
            this.panel2.Controls.Add(this.textBox42);
            // 
            // label_textBox43
            // 
            this.label_textBox43.Location = new System.Drawing.Point(4, 103);
            this.label_textBox43.Name = "label_textBox43";
            this.label_textBox43.Size = new System.Drawing.Size(150, 18);
            this.label_textBox43.Text = "Local_Subnet";
            this.panel2.Controls.Add(this.label_textBox43);
            // 
            // textBox43
            // 
            this.textBox43.Location = new System.Drawing.Point(156, 100);
            this.textBox43.Name = "textBox43";
            this.textBox43.Size = new System.Drawing.Size(160, 21);
            this.textBox43.TabIndex = 43;
            this.panel2.Controls.Add(this.textBox43);
            // 
            // label_textBox45
            // 
            this.label_textBox45.Location = new System.Drawing.Point(324, 103);
            this.label_textBox45.Name = "label_textBox45";
            this.label_textBox45.Size = new System.Drawing.Size(150, 18);
            this.label_textBox45.Text = "OC_Fqdn";
            this.panel2.Controls.Add(this.label_textBox45);
            // 
            // textBox45
            // 
            this.textBox45.Location = new System.Drawing.Point(476, 100);
            this.textBox45.Name = "textBox45";
            this.textBox45.Size = new System.Drawing.Size(160, 21);
            this.textBox45.TabIndex = 45;
            this.panel2.Controls.Add(this.textBox45);
            // 
            // label_textBox46
            // 
            this.label_textBox46.Location = new System.Drawing.Point(4, 127);
            this.label_textBox46.Name = "label_textBox46";
            this.label_textBox46.Size = new System.Drawing.Size(150, 18);
            this.label_textBox46.Text = "Network_Connection";
            this.panel2.Controls.Add(this.label_textBox46);
            // 
            // textBox46
            // 
            this.textBox46.Location = new System.Drawing.Point(156, 124);
            this.textBox46.Name = "textBox46";
            this.textBox46.Size = new System.Drawing.Size(160, 21);
            this.textBox46.TabIndex = 46;
            this.panel2.Controls.Add(this.textBox46);
            // 
            // label_textBox47
            // 
            this.label_textBox47.Location = new System.Drawing.Point(324, 127);
            this.label_textBox47.Name = "label_textBox47";
            this.label_textBox47.Size = new System.Drawing.Size(150, 18);
            this.label_textBox47.Text = "Gateway";
            this.panel2.Controls.Add(this.label_textBox47);
            // 
            // textBox47
            // 
            this.textBox47.Location = new System.Drawing.Point(476, 124);
            this.textBox47.Name = "textBox47";
            this.textBox47.Size = new System.Drawing.Size(160, 21);
            this.textBox47.TabIndex = 47;
            this.panel2.Controls.Add(this.textBox47);
            // 
            // label_textBox48
            // 
            this.label_textBox48.Location = new System.Drawing.Point(4, 151);
            this.label_textBox48.Name = "label_textBox48";
            this.label_textBox48.Size = new System.Drawing.Size(150, 18);
            this.label_textBox48.Text = "DNS_Server";
            this.panel2.Controls.Add(this.label_textBox48);
            // 
            // textBox48
            // 
            this.textBox48.Location = new System.Drawing.Point(156, 148);
            this.textBox48.Name = "textBox48";
            this.textBox48.Size = new System.Drawing.Size(160, 21);
            this.textBox48.TabIndex = 48;
            this.panel2.Controls.Add(this.textBox48);
            // 
            // label_textBox49
            // 
            this.label_textBox49.Location = new System.Drawing.Point(324, 151);
            this.label_textBox49.Name = "label_textBox49";
            this.label_textBox49.Size = new System.Drawing.Size(150, 18);
            this.label_textBox49.Text = "OC_Port";
            this.panel2.Controls.Add(this.label_textBox49);
            // 
            // textBox49
            // 
            this.textBox49.Location = new System.Drawing.Point(476, 148);
            this.textBox49.Name = "textBox49";
            this.textBox49.Size = new System.Drawing.Size(160, 21);
            this.textBox49.TabIndex = 49;
            this.panel2.Controls.Add(this.textBox49);
            // 
            // label_textBox52
            // 
            this.label_textBox52.Location = new System.Drawing.Point(4, 175);
            this.label_textBox52.Name = "label_textBox52";
            this.label_textBox52.Size = new System.Drawing.Size(150, 18);
            this.label_textBox52.Text = "OC_Response_Timeout_time_unit";
            this.panel2.Controls.Add(this.label_textBox52);
            // 
            // textBox52
            // 
            this.textBox52.Location = new System.Drawing.Point(156, 172);
            this.textBox52.Name = "textBox52";
            this.textBox52.Size = new System.Drawing.Size(160, 21);
            this.textBox52.TabIndex = 52;
            this.panel2.Controls.Add(this.textBox52);
            // 
            // label_textBox53
            // 
            this.label_textBox53.Location = new System.Drawing.Point(324, 175);
            this.label_textBox53.Name = "label_textBox53";
            this.label_textBox53.Size = new System.Drawing.Size(150, 18);
            this.label_textBox53.Text = "OC_Response_Timeout";
            this.panel2.Controls.Add(this.label_textBox53);
            // 
            // textBox53
            // 
            this.textBox53.Location = new System.Drawing.Point(476, 172);
            this.textBox53.Name = "textBox53";
            this.textBox53.Size = new System.Drawing.Size(160, 21);
            this.textBox53.TabIndex = 53;
            this.panel2.Controls.Add(this.textBox53);
            // 
            // label_textBox54
            // 
            this.label_textBox54.Location = new System.Drawing.Point(4, 199);
            this.label_textBox54.Name = "label_textBox54";
            this.label_textBox54.Size = new System.Drawing.Size(150, 18);
            this.label_textBox54.Text = "OC_Connection_Timeout_time_unit";
            this.panel2.Controls.Add(this.label_textBox54);
            // 
            // textBox54
            // 
            this.textBox54.Location = new System.Drawing.Point(156, 196);
            this.textBox54.Name = "textBox54";
            this.textBox54.Size = new System.Drawing.Size(160, 21);
            this.textBox54.TabIndex = 54;
            this.panel2.Controls.Add(this.textBox54);
            // 
            // label_textBox55
            // 
            this.label_textBox55.Location = new System.Drawing.Point(324, 199);
            this.label_textBox55.Name = "label_textBox55";
            this.label_textBox55.Size = new System.Drawing.Size(150, 18);
            this.label_textBox55.Text = "OC_Connection_Timeout";
            this.panel2.Controls.Add(this.label_textBox55);
            // 
            // textBox55
            // 
            this.textBox55.Location = new System.Drawing.Point(476, 196);
            this.textBox55.Name = "textBox55";
            this.textBox55.Size = new System.Drawing.Size(160, 21);
            this.textBox55.TabIndex = 55;
            this.panel2.Controls.Add(this.textBox55);
            // 
            // radioButton3
            // 
            this.radioButton3.Location = new System.Drawing.Point(130, 100);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(63, 26);
            this.radioButton3.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton3.Font = new System.Drawing.Font("Arial", 6.5F);
            this.radioButton3.Text = "PARAM TIMEOUT";
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            this.Controls.Add(this.radioButton3);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Gainsboro;
            this.panel3.Location = new System.Drawing.Point(0, 180);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(640, 300);
            this.panel3.Visible = false;
            this.Controls.Add(this.panel3);
            // 
            // label_textBox10
            // 
            this.label_textBox10.Location = new System.Drawing.Point(4, 7);
            this.label_textBox10.Name = "label_textBox10";
            this.label_textBox10.Size = new System.Drawing.Size(150, 18);
            this.label_textBox10.Text = "Timeout_DisplayIdle_time_unit";
            this.panel3.Controls.Add(this.label_textBox10);
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(156, 4);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(160, 21);
            this.textBox10.TabIndex = 10;
            this.panel3.Controls.Add(this.textBox10);
            // 
            // label_textBox28
            // 
            this.label_textBox28.Location = new System.Drawing.Point(324, 7);
            this.label_textBox28.Name = "label_textBox28";
            this.label_textBox28.Size = new System.Drawing.Size(150, 18);
            this.label_textBox28.Text = "Timeout_DisplayIdle";
            this.panel3.Controls.Add(this.label_textBox28);
            // 
            // textBox28
            // 
            this.textBox28.Location = new System.Drawing.Point(476, 4);
            this.textBox28.Name = "textBox28";
            this.textBox28.Size = new System.Drawing.Size(160, 21);
            this.textBox28.TabIndex = 28;
            this.panel3.Controls.Add(this.textBox28);
            // 
            // label_textBox30
            // 
            this.label_textBox30.Location = new System.Drawing.Point(4, 31);
            this.label_textBox30.Name = "label_textBox30";
            this.label_textBox30.Size = new System.Drawing.Size(150, 18);
            this.label_textBox30.Text = "ConnectedLoad_i_unit";
            this.panel3.Controls.Add(this.label_textBox30);
            // 
            // textBox30
            // 
            this.textBox30.Location = new System.Drawing.Point(156, 28);
            this.textBox30.Name = "textBox30";
            this.textBox30.Size = new System.Drawing.Size(160, 21);
            this.textBox30.TabIndex = 30;
            this.panel3.Controls.Add(this.textBox30);
            // 
            // label_textBox31
            // 
            this.label_textBox31.Location = new System.Drawing.Point(324, 31);
            this.label_textBox31.Name = "label_textBox31";
            this.label_textBox31.Size = new System.Drawing.Size(150, 18);
            this.label_textBox31.Text = "ConnectedLoad";
            this.panel3.Controls.Add(this.label_textBox31);
            // 
            // textBox31
            // 
            this.textBox31.Location = new System.Drawing.Point(476, 28);
            this.textBox31.Name = "textBox31";
            this.textBox31.Size = new System.Drawing.Size(160, 21);
            this.textBox31.TabIndex = 31;
            this.panel3.Controls.Add(this.textBox31);
            // 
            // label_textBox57
            // 
            this.label_textBox57.Location = new System.Drawing.Point(4, 55);
            this.label_textBox57.Name = "label_textBox57";
            this.label_textBox57.Size = new System.Drawing.Size(150, 18);
            this.label_textBox57.Text = "Timeout_Plug_time_unit";
            this.panel3.Controls.Add(this.label_textBox57);
            // 
            // textBox57
            // 
            this.textBox57.Location = new System.Drawing.Point(156, 52);
            this.textBox57.Name = "textBox57";
            this.textBox57.Size = new System.Drawing.Size(160, 21);
            this.textBox57.TabIndex = 57;
            this.panel3.Controls.Add(this.textBox57);
            // 
            // label_textBox59
            // 
            this.label_textBox59.Location = new System.Drawing.Point(324, 55);
            this.label_textBox59.Name = "label_textBox59";
            this.label_textBox59.Size = new System.Drawing.Size(150, 18);
            this.label_textBox59.Text = "Timeout_Authenticate_time_unit";
            this.panel3.Controls.Add(this.label_textBox59);
            // 
            // textBox59
            // 
            this.textBox59.Location = new System.Drawing.Point(476, 52);
            this.textBox59.Name = "textBox59";
            this.textBox59.Size = new System.Drawing.Size(160, 21);
            this.textBox59.TabIndex = 59;
            this.textBox59.TextChanged += new System.EventHandler(this.textBox59_TextChanged);
            this.panel3.Controls.Add(this.textBox59);
            // 
            // label_textBox60
            // 
            this.label_textBox60.Location = new System.Drawing.Point(4, 79);
            this.label_textBox60.Name = "label_textBox60";
            this.label_textBox60.Size = new System.Drawing.Size(150, 18);
            this.label_textBox60.Text = "Timeout_Plug";
            this.panel3.Controls.Add(this.label_textBox60);
            // 
            // textBox60
            // 
            this.textBox60.Location = new System.Drawing.Point(156, 76);
            this.textBox60.Name = "textBox60";
            this.textBox60.Size = new System.Drawing.Size(160, 21);
            this.textBox60.TabIndex = 60;
            this.panel3.Controls.Add(this.textBox60);
            // 
            // label_textBox61
            // 
            this.label_textBox61.Location = new System.Drawing.Point(324, 79);
            this.label_textBox61.Name = "label_textBox61";
            this.label_textBox61.Size = new System.Drawing.Size(150, 18);
            this.label_textBox61.Text = "Timeout_Authenticate";
            this.panel3.Controls.Add(this.label_textBox61);
            // 
            // textBox61
            // 
            this.textBox61.Location = new System.Drawing.Point(476, 76);
            this.textBox61.Name = "textBox61";
            this.textBox61.Size = new System.Drawing.Size(160, 21);
            this.textBox61.TabIndex = 61;
            this.panel3.Controls.Add(this.textBox61);
            // 
            // radioButton4
            // 
            this.radioButton4.Location = new System.Drawing.Point(193, 100);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(63, 26);
            this.radioButton4.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton4.Font = new System.Drawing.Font("Arial", 6.5F);
            this.radioButton4.Text = "PARAM TEMP";
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            this.Controls.Add(this.radioButton4);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Gainsboro;
            this.panel5.Location = new System.Drawing.Point(0, 180);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(640, 300);
            this.panel5.Visible = false;
            this.Controls.Add(this.panel5);
            // 
            // label_textBox90
            // 
            this.label_textBox90.Location = new System.Drawing.Point(4, 7);
            this.label_textBox90.Name = "label_textBox90";
            this.label_textBox90.Size = new System.Drawing.Size(150, 18);
            this.label_textBox90.Text = "CDM_Cabinet_max";
            this.panel5.Controls.Add(this.label_textBox90);
            // 
            // textBox90
            // 
            this.textBox90.Location = new System.Drawing.Point(156, 4);
            this.textBox90.Name = "textBox90";
            this.textBox90.Size = new System.Drawing.Size(160, 21);
            this.textBox90.TabIndex = 90;
            this.panel5.Controls.Add(this.textBox90);
            // 
            // label_textBox91
            // 
            this.label_textBox91.Location = new System.Drawing.Point(324, 7);
            this.label_textBox91.Name = "label_textBox91";
            this.label_textBox91.Size = new System.Drawing.Size(150, 18);
            this.label_textBox91.Text = "CDM_Cabinet_min";
            this.panel5.Controls.Add(this.label_textBox91);
            // 
            // textBox91
            // 
            this.textBox91.Location = new System.Drawing.Point(476, 4);
            this.textBox91.Name = "textBox91";
            this.textBox91.Size = new System.Drawing.Size(160, 21);
            this.textBox91.TabIndex = 91;
            this.panel5.Controls.Add(this.textBox91);
            // 
            // label_textBox92
            // 
            this.label_textBox92.Location = new System.Drawing.Point(4, 31);
            this.label_textBox92.Name = "label_textBox92";
            this.label_textBox92.Size = new System.Drawing.Size(150, 18);
            this.label_textBox92.Text = "CDM_Cabinet_warm";
            this.panel5.Controls.Add(this.label_textBox92);
            // 
            // textBox92
            // 
            this.textBox92.Location = new System.Drawing.Point(156, 28);
            this.textBox92.Name = "textBox92";
            this.textBox92.Size = new System.Drawing.Size(160, 21);
            this.textBox92.TabIndex = 92;
            this.panel5.Controls.Add(this.textBox92);
            // 
            // label_textBox93
            // 
            this.label_textBox93.Location = new System.Drawing.Point(324, 31);
            this.label_textBox93.Name = "label_textBox93";
            this.label_textBox93.Size = new System.Drawing.Size(150, 18);
            this.label_textBox93.Text = "CDM_Converter_warm";
            this.panel5.Controls.Add(this.label_textBox93);
            // 
            // textBox93
            // 
            this.textBox93.Location = new System.Drawing.Point(476, 28);
            this.textBox93.Name = "textBox93";
            this.textBox93.Size = new System.Drawing.Size(160, 21);
            this.textBox93.TabIndex = 93;
            this.panel5.Controls.Add(this.textBox93);
            // 
            // label_textBox94
            // 
            this.label_textBox94.Location = new System.Drawing.Point(4, 55);
            this.label_textBox94.Name = "label_textBox94";
            this.label_textBox94.Size = new System.Drawing.Size(150, 18);
            this.label_textBox94.Text = "CDM_Converter_max";
            this.panel5.Controls.Add(this.label_textBox94);
            // 
            // textBox94
            // 
            this.textBox94.Location = new System.Drawing.Point(156, 52);
            this.textBox94.Name = "textBox94";
            this.textBox94.Size = new System.Drawing.Size(160, 21);
            this.textBox94.TabIndex = 94;
            this.panel5.Controls.Add(this.textBox94);
            // 
            // label_textBox95
            // 
            this.label_textBox95.Location = new System.Drawing.Point(324, 55);
            this.label_textBox95.Name = "label_textBox95";
            this.label_textBox95.Size = new System.Drawing.Size(150, 18);
            this.label_textBox95.Text = "CDM_Converter_min";
            this.panel5.Controls.Add(this.label_textBox95);
            // 
            // textBox95
            // 
            this.textBox95.Location = new System.Drawing.Point(476, 52);
            this.textBox95.Name = "textBox95";
            this.textBox95.Size = new System.Drawing.Size(160, 21);
            this.textBox95.TabIndex = 95;
            this.panel5.Controls.Add(this.textBox95);
            // 
            // label_textBox96
            // 
            this.label_textBox96.Location = new System.Drawing.Point(4, 79);
            this.label_textBox96.Name = "label_textBox96";
            this.label_textBox96.Size = new System.Drawing.Size(150, 18);
            this.label_textBox96.Text = "CDM_Cabinet_warm_t_unit";
            this.panel5.Controls.Add(this.label_textBox96);
            // 
            // textBox96
            // 
            this.textBox96.Location = new System.Drawing.Point(156, 76);
            this.textBox96.Name = "textBox96";
            this.textBox96.Size = new System.Drawing.Size(160, 21);
            this.textBox96.TabIndex = 96;
            this.panel5.Controls.Add(this.textBox96);
            // 
            // label_textBox97
            // 
            this.label_textBox97.Location = new System.Drawing.Point(324, 79);
            this.label_textBox97.Name = "label_textBox97";
            this.label_textBox97.Size = new System.Drawing.Size(150, 18);
            this.label_textBox97.Text = "CDM_Converter_warm_t_unit";
            this.panel5.Controls.Add(this.label_textBox97);
            // 
            // textBox97
            // 
            this.textBox97.Location = new System.Drawing.Point(476, 76);
            this.textBox97.Name = "textBox97";
            this.textBox97.Size = new System.Drawing.Size(160, 21);
            this.textBox97.TabIndex = 97;
            this.panel5.Controls.Add(this.textBox97);
            // 
            // label_textBox98
            // 
            this.label_textBox98.Location = new System.Drawing.Point(4, 103);
            this.label_textBox98.Name = "label_textBox98";
            this.label_textBox98.Size = new System.Drawing.Size(150, 18);
            this.label_textBox98.Text = "CDM_Cabinet_max_t_unit";
            this.panel5.Controls.Add(this.label_textBox98);
            // 
            // textBox98
            // 
            this.textBox98.Location = new System.Drawing.Point(156, 100);
            this.textBox98.Name = "textBox98";
            this.textBox98.Size = new System.Drawing.Size(160, 21);
            this.textBox98.TabIndex = 98;
            this.panel5.Controls.Add(this.textBox98);
            // 
            // label_textBox99
            // 
            this.label_textBox99.Location = new System.Drawing.Point(324, 103);
            this.label_textBox99.Name = "label_textBox99";
            this.label_textBox99.Size = new System.Drawing.Size(150, 18);
            this.label_textBox99.Text = "CDM_Cabinet_min_t_unit";
            this.panel5.Controls.Add(this.label_textBox99);
            // 
            // textBox99
            // 
            this.textBox99.Location = new System.Drawing.Point(476, 100);
            this.textBox99.Name = "textBox99";
            this.textBox99.Size = new System.Drawing.Size(160, 21);
            this.textBox99.TabIndex = 99;
            this.panel5.Controls.Add(this.textBox99);
            // 
            // label_textBox100
            // 
            this.label_textBox100.Location = new System.Drawing.Point(4, 127);
            this.label_textBox100.Name = "label_textBox100";
            this.label_textBox100.Size = new System.Drawing.Size(150, 18);
            this.label_textBox100.Text = "CDM_Converter_min_t_unit";
            this.panel5.Controls.Add(this.label_textBox100);
            // 
            // textBox100
            // 
            this.textBox100.Location = new System.Drawing.Point(156, 124);
            this.textBox100.Name = "textBox100";
            this.textBox100.Size = new System.Drawing.Size(160, 21);
            this.textBox100.TabIndex = 100;
            this.panel5.Controls.Add(this.textBox100);
            // 
            // label_textBox101
            // 
            this.label_textBox101.Location = new System.Drawing.Point(324, 127);
            this.label_textBox101.Name = "label_textBox101";
            this.label_textBox101.Size = new System.Drawing.Size(150, 18);
            this.label_textBox101.Text = "CDM_Converter_max_t_unit";
            this.panel5.Controls.Add(this.label_textBox101);
            // 
            // textBox101
            // 
            this.textBox101.Location = new System.Drawing.Point(476, 124);
            this.textBox101.Name = "textBox101";
            this.textBox101.Size = new System.Drawing.Size(160, 21);
            this.textBox101.TabIndex = 101;
            this.panel5.Controls.Add(this.textBox101);
            // 
            // radioButton5
            // 
            this.radioButton5.Location = new System.Drawing.Point(256, 100);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(63, 26);
            this.radioButton5.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton5.Font = new System.Drawing.Font("Arial", 6.5F);
            this.radioButton5.Text = "STATES SYS";
            this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
            this.Controls.Add(this.radioButton5);
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.Gainsboro;
            this.panel13.Location = new System.Drawing.Point(0, 180);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(640, 300);
            this.panel13.Visible = false;
            this.Controls.Add(this.panel13);
            // 
            // label_textBox14
            // 
            this.label_textBox14.Location = new System.Drawing.Point(4, 7);
            this.label_textBox14.Name = "label_textBox14";
            this.label_textBox14.Size = new System.Drawing.Size(150, 18);
            this.label_textBox14.Text = "Section_State";
            this.panel13.Controls.Add(this.label_textBox14);
            // 
            // textBox14
            // 
            this.textBox14.Location = new System.Drawing.Point(156, 4);
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(160, 21);
            this.textBox14.TabIndex = 14;
            this.panel13.Controls.Add(this.textBox14);
            // 
            // label_textBox15
            // 
            this.label_textBox15.Location = new System.Drawing.Point(324, 7);
            this.label_textBox15.Name = "label_textBox15";
            this.label_textBox15.Size = new System.Drawing.Size(150, 18);
            this.label_textBox15.Text = "Software_Version_A";
            this.panel13.Controls.Add(this.label_textBox15);
            // 
            // textBox15
            // 
            this.textBox15.Location = new System.Drawing.Point(476, 4);
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(160, 21);
            this.textBox15.TabIndex = 15;
            this.panel13.Controls.Add(this.textBox15);
            // 
            // label_textBox16
            // 
            this.label_textBox16.Location = new System.Drawing.Point(4, 31);
            this.label_textBox16.Name = "label_textBox16";
            this.label_textBox16.Size = new System.Drawing.Size(150, 18);
            this.label_textBox16.Text = "serial number (MAC)";
            this.panel13.Controls.Add(this.label_textBox16);
            // 
            // textBox16
            // 
            this.textBox16.Location = new System.Drawing.Point(156, 28);
            this.textBox16.Name = "textBox16";
            this.textBox16.Size = new System.Drawing.Size(160, 21);
            this.textBox16.TabIndex = 16;
            this.panel13.Controls.Add(this.textBox16);
            // 
            // label_textBox19
            // 
            this.label_textBox19.Location = new System.Drawing.Point(324, 31);
            this.label_textBox19.Name = "label_textBox19";
            this.label_textBox19.Size = new System.Drawing.Size(150, 18);
            this.label_textBox19.Text = "Status_Partition_A";
            this.panel13.Controls.Add(this.label_textBox19);
            // 
            // textBox19
            // 
            this.textBox19.Location = new System.Drawing.Point(476, 28);
            this.textBox19.Name = "textBox19";
            this.textBox19.Size = new System.Drawing.Size(160, 21);
            this.textBox19.TabIndex = 19;
            this.panel13.Controls.Add(this.textBox19);
            // 
            // label_textBox21
            // 
            this.label_textBox21.Location = new System.Drawing.Point(4, 55);
            this.label_textBox21.Name = "label_textBox21";
            this.label_textBox21.Size = new System.Drawing.Size(150, 18);
            this.label_textBox21.Text = "Hardware_Version";
            this.panel13.Controls.Add(this.label_textBox21);
            // 
            // textBox21
            // 
            this.textBox21.Location = new System.Drawing.Point(156, 52);
            this.textBox21.Name = "textBox21";
            this.textBox21.Size = new System.Drawing.Size(160, 21);
            this.textBox21.TabIndex = 21;
            this.panel13.Controls.Add(this.textBox21);
            // 
            // label_textBox22
            // 
            this.label_textBox22.Location = new System.Drawing.Point(324, 55);
            this.label_textBox22.Name = "label_textBox22";
            this.label_textBox22.Size = new System.Drawing.Size(150, 18);
            this.label_textBox22.Text = "MINOVAN_Version";
            this.panel13.Controls.Add(this.label_textBox22);
            // 
            // textBox22
            // 
            this.textBox22.Location = new System.Drawing.Point(476, 52);
            this.textBox22.Name = "textBox22";
            this.textBox22.Size = new System.Drawing.Size(160, 21);
            this.textBox22.TabIndex = 22;
            this.panel13.Controls.Add(this.textBox22);
            // 
            // label_textBox23
            // 
            this.label_textBox23.Location = new System.Drawing.Point(4, 79);
            this.label_textBox23.Name = "label_textBox23";
            this.label_textBox23.Size = new System.Drawing.Size(150, 18);
            this.label_textBox23.Text = "param_MD5";
            this.panel13.Controls.Add(this.label_textBox23);
            // 
            // textBox23
            // 
            this.textBox23.Location = new System.Drawing.Point(156, 76);
            this.textBox23.Name = "textBox23";
            this.textBox23.Size = new System.Drawing.Size(160, 21);
            this.textBox23.TabIndex = 23;
            this.panel13.Controls.Add(this.textBox23);
            // 
            // label_textBox25
            // 
            this.label_textBox25.Location = new System.Drawing.Point(324, 79);
            this.label_textBox25.Name = "label_textBox25";
            this.label_textBox25.Size = new System.Drawing.Size(150, 18);
            this.label_textBox25.Text = "CB_Fault";
            this.panel13.Controls.Add(this.label_textBox25);
            // 
            // textBox25
            // 
            this.textBox25.Location = new System.Drawing.Point(476, 76);
            this.textBox25.Name = "textBox25";
            this.textBox25.Size = new System.Drawing.Size(160, 21);
            this.textBox25.TabIndex = 25;
            this.panel13.Controls.Add(this.textBox25);
            // 
            // label_textBox102
            // 
            this.label_textBox102.Location = new System.Drawing.Point(4, 103);
            this.label_textBox102.Name = "label_textBox102";
            this.label_textBox102.Size = new System.Drawing.Size(150, 18);
            this.label_textBox102.Text = "GFCI_Fault";
            this.panel13.Controls.Add(this.label_textBox102);
            // 
            // textBox102
            // 
            this.textBox102.Location = new System.Drawing.Point(156, 100);
            this.textBox102.Name = "textBox102";
            this.textBox102.Size = new System.Drawing.Size(160, 21);
            this.textBox102.TabIndex = 102;
            this.panel13.Controls.Add(this.textBox102);
            // 
            // radioButton6
            // 
            this.radioButton6.Location = new System.Drawing.Point(319, 100);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(63, 26);
            this.radioButton6.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton6.Font = new System.Drawing.Font("Arial", 6.5F);
            this.radioButton6.Text = "STATES MODE";
            this.radioButton6.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
            this.Controls.Add(this.radioButton6);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Gainsboro;
            this.panel4.Location = new System.Drawing.Point(0, 180);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(640, 300);
            this.panel4.Visible = false;
            this.Controls.Add(this.panel4);
            // 
            // label_textBox17
            // 
            this.label_textBox17.Location = new System.Drawing.Point(4, 7);
            this.label_textBox17.Name = "label_textBox17";
            this.label_textBox17.Size = new System.Drawing.Size(150, 18);
            this.label_textBox17.Text = "CDM_Temp_Value_Cabinet_t_unit";
            this.panel4.Controls.Add(this.label_textBox17);
            // 
            // textBox17
            // 
            this.textBox17.Location = new System.Drawing.Point(156, 4);
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new System.Drawing.Size(160, 21);
            this.textBox17.TabIndex = 17;
            this.panel4.Controls.Add(this.textBox17);
            // 
            // label_textBox18
            // 
            this.label_textBox18.Location = new System.Drawing.Point(324, 7);
            this.label_textBox18.Name = "label_textBox18";
            this.label_textBox18.Size = new System.Drawing.Size(150, 18);
            this.label_textBox18.Text = "CDM_Temp_Value_Converter_t_unit";
            this.panel4.Controls.Add(this.label_textBox18);
            // 
            // textBox18
            // 
            this.textBox18.Location = new System.Drawing.Point(476, 4);
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new System.Drawing.Size(160, 21);
            this.textBox18.TabIndex = 18;
            this.panel4.Controls.Add(this.textBox18);
            // 
            // label_textBox20
            // 
            this.label_textBox20.Location = new System.Drawing.Point(4, 31);
            this.label_textBox20.Name = "label_textBox20";
            this.label_textBox20.Size = new System.Drawing.Size(150, 18);
            this.label_textBox20.Text = "MaintenanceOpMode";
            this.panel4.Controls.Add(this.label_textBox20);
            // 
            // textBox20
            // 
            this.textBox20.Location = new System.Drawing.Point(156, 28);
            this.textBox20.Name = "textBox20";
            this.textBox20.Size = new System.Drawing.Size(160, 21);
            this.textBox20.TabIndex = 20;
            this.panel4.Controls.Add(this.textBox20);
            // 
            // label_textBox26
            // 
            this.label_textBox26.Location = new System.Drawing.Point(324, 31);
            this.label_textBox26.Name = "label_textBox26";
            this.label_textBox26.Size = new System.Drawing.Size(150, 18);
            this.label_textBox26.Text = "ActiveOpMode";
            this.panel4.Controls.Add(this.label_textBox26);
            // 
            // textBox26
            // 
            this.textBox26.Location = new System.Drawing.Point(476, 28);
            this.textBox26.Name = "textBox26";
            this.textBox26.Size = new System.Drawing.Size(160, 21);
            this.textBox26.TabIndex = 26;
            this.panel4.Controls.Add(this.textBox26);
            // 
            // label_textBox32
            // 
            this.label_textBox32.Location = new System.Drawing.Point(4, 55);
            this.label_textBox32.Name = "label_textBox32";
            this.label_textBox32.Size = new System.Drawing.Size(150, 18);
            this.label_textBox32.Text = "CDM_Temp_Status_Cabinet";
            this.panel4.Controls.Add(this.label_textBox32);
            // 
            // textBox32
            // 
            this.textBox32.Location = new System.Drawing.Point(156, 52);
            this.textBox32.Name = "textBox32";
            this.textBox32.Size = new System.Drawing.Size(160, 21);
            this.textBox32.TabIndex = 32;
            this.panel4.Controls.Add(this.textBox32);
            // 
            // label_textBox34
            // 
            this.label_textBox34.Location = new System.Drawing.Point(324, 55);
            this.label_textBox34.Name = "label_textBox34";
            this.label_textBox34.Size = new System.Drawing.Size(150, 18);
            this.label_textBox34.Text = "CDM_Temp_Status_Cabinet min/max";
            this.panel4.Controls.Add(this.label_textBox34);
            // 
            // textBox34
            // 
            this.textBox34.Location = new System.Drawing.Point(476, 52);
            this.textBox34.Name = "textBox34";
            this.textBox34.Size = new System.Drawing.Size(160, 21);
            this.textBox34.TabIndex = 34;
            this.panel4.Controls.Add(this.textBox34);
            // 
            // label_textBox35
            // 
            this.label_textBox35.Location = new System.Drawing.Point(4, 79);
            this.label_textBox35.Name = "label_textBox35";
            this.label_textBox35.Size = new System.Drawing.Size(150, 18);
            this.label_textBox35.Text = "CDM_Temp_Status_Converter";
            this.panel4.Controls.Add(this.label_textBox35);
            // 
            // textBox35
            // 
            this.textBox35.Location = new System.Drawing.Point(156, 76);
            this.textBox35.Name = "textBox35";
            this.textBox35.Size = new System.Drawing.Size(160, 21);
            this.textBox35.TabIndex = 35;
            this.panel4.Controls.Add(this.textBox35);
            // 
            // label_textBox44
            // 
            this.label_textBox44.Location = new System.Drawing.Point(324, 79);
            this.label_textBox44.Name = "label_textBox44";
            this.label_textBox44.Size = new System.Drawing.Size(150, 18);
            this.label_textBox44.Text = "CDM_Temp_Status_Converter min/max";
            this.panel4.Controls.Add(this.label_textBox44);
            // 
            // textBox44
            // 
            this.textBox44.Location = new System.Drawing.Point(476, 76);
            this.textBox44.Name = "textBox44";
            this.textBox44.Size = new System.Drawing.Size(160, 21);
            this.textBox44.TabIndex = 44;
            this.panel4.Controls.Add(this.textBox44);
            // 
            // radioButton7
            // 
            this.radioButton7.Location = new System.Drawing.Point(382, 100);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(63, 26);
            this.radioButton7.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton7.Font = new System.Drawing.Font("Arial", 6.5F);
            this.radioButton7.Text = "STATES EV 1";
            this.radioButton7.CheckedChanged += new System.EventHandler(this.radioButton7_CheckedChanged);
            this.Controls.Add(this.radioButton7);
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.Gainsboro;
            this.panel9.Location = new System.Drawing.Point(0, 180);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(640, 300);
            this.panel9.Visible = false;
            this.Controls.Add(this.panel9);
            // 
            // label_textBox103
            // 
            this.label_textBox103.Location = new System.Drawing.Point(4, 7);
            this.label_textBox103.Name = "label_textBox103";
            this.label_textBox103.Size = new System.Drawing.Size(150, 18);
            this.label_textBox103.Text = "CDM_VehicleStatusFlag";
            this.panel9.Controls.Add(this.label_textBox103);
            // 
            // textBox103
            // 
            this.textBox103.Location = new System.Drawing.Point(156, 4);
            this.textBox103.Name = "textBox103";
            this.textBox103.Size = new System.Drawing.Size(160, 21);
            this.textBox103.TabIndex = 103;
            this.panel9.Controls.Add(this.textBox103);
            // 
            // label_textBox104
            // 
            this.label_textBox104.Location = new System.Drawing.Point(324, 7);
            this.label_textBox104.Name = "label_textBox104";
            this.label_textBox104.Size = new System.Drawing.Size(150, 18);
            this.label_textBox104.Text = "Charge_End_State";
            this.panel9.Controls.Add(this.label_textBox104);
            // 
            // textBox104
            // 
            this.textBox104.Location = new System.Drawing.Point(476, 4);
            this.textBox104.Name = "textBox104";
            this.textBox104.Size = new System.Drawing.Size(160, 21);
            this.textBox104.TabIndex = 104;
            this.panel9.Controls.Add(this.textBox104);
            // 
            // label_textBox105
            // 
            this.label_textBox105.Location = new System.Drawing.Point(4, 31);
            this.label_textBox105.Name = "label_textBox105";
            this.label_textBox105.Size = new System.Drawing.Size(150, 18);
            this.label_textBox105.Text = "CDM_AvailableVoltage_u_unit";
            this.panel9.Controls.Add(this.label_textBox105);
            // 
            // textBox105
            // 
            this.textBox105.Location = new System.Drawing.Point(156, 28);
            this.textBox105.Name = "textBox105";
            this.textBox105.Size = new System.Drawing.Size(160, 21);
            this.textBox105.TabIndex = 105;
            this.panel9.Controls.Add(this.textBox105);
            // 
            // label_textBox106
            // 
            this.label_textBox106.Location = new System.Drawing.Point(324, 31);
            this.label_textBox106.Name = "label_textBox106";
            this.label_textBox106.Size = new System.Drawing.Size(150, 18);
            this.label_textBox106.Text = "CDM_AvailableVoltage";
            this.panel9.Controls.Add(this.label_textBox106);
            // 
            // textBox106
            // 
            this.textBox106.Location = new System.Drawing.Point(476, 28);
            this.textBox106.Name = "textBox106";
            this.textBox106.Size = new System.Drawing.Size(160, 21);
            this.textBox106.TabIndex = 106;
            this.panel9.Controls.Add(this.textBox106);
            // 
            // label_textBox107
            // 
            this.label_textBox107.Location = new System.Drawing.Point(4, 55);
            this.label_textBox107.Name = "label_textBox107";
            this.label_textBox107.Size = new System.Drawing.Size(150, 18);
            this.label_textBox107.Text = "CDM_AvailableCurrent_i_unit";
            this.panel9.Controls.Add(this.label_textBox107);
            // 
            // textBox107
            // 
            this.textBox107.Location = new System.Drawing.Point(156, 52);
            this.textBox107.Name = "textBox107";
            this.textBox107.Size = new System.Drawing.Size(160, 21);
            this.textBox107.TabIndex = 107;
            this.panel9.Controls.Add(this.textBox107);
            // 
            // label_textBox108
            // 
            this.label_textBox108.Location = new System.Drawing.Point(324, 55);
            this.label_textBox108.Name = "label_textBox108";
            this.label_textBox108.Size = new System.Drawing.Size(150, 18);
            this.label_textBox108.Text = "CDM_AvailableCurrent";
            this.panel9.Controls.Add(this.label_textBox108);
            // 
            // textBox108
            // 
            this.textBox108.Location = new System.Drawing.Point(476, 52);
            this.textBox108.Name = "textBox108";
            this.textBox108.Size = new System.Drawing.Size(160, 21);
            this.textBox108.TabIndex = 108;
            this.panel9.Controls.Add(this.textBox108);
            // 
            // label_textBox109
            // 
            this.label_textBox109.Location = new System.Drawing.Point(4, 79);
            this.label_textBox109.Name = "label_textBox109";
            this.label_textBox109.Size = new System.Drawing.Size(150, 18);
            this.label_textBox109.Text = "CDM_PresentVoltage_u_unit";
            this.panel9.Controls.Add(this.label_textBox109);
            // 
            // textBox109
            // 
            this.textBox109.Location = new System.Drawing.Point(156, 76);
            this.textBox109.Name = "textBox109";
            this.textBox109.Size = new System.Drawing.Size(160, 21);
            this.textBox109.TabIndex = 109;
            this.panel9.Controls.Add(this.textBox109);
            // 
            // label_textBox110
            // 
            this.label_textBox110.Location = new System.Drawing.Point(324, 79);
            this.label_textBox110.Name = "label_textBox110";
            this.label_textBox110.Size = new System.Drawing.Size(150, 18);
            this.label_textBox110.Text = "CDM_PresentPower_p_unit";
            this.panel9.Controls.Add(this.label_textBox110);
            // 
            // textBox110
            // 
            this.textBox110.Location = new System.Drawing.Point(476, 76);
            this.textBox110.Name = "textBox110";
            this.textBox110.Size = new System.Drawing.Size(160, 21);
            this.textBox110.TabIndex = 110;
            this.panel9.Controls.Add(this.textBox110);
            // 
            // label_textBox111
            // 
            this.label_textBox111.Location = new System.Drawing.Point(4, 103);
            this.label_textBox111.Name = "label_textBox111";
            this.label_textBox111.Size = new System.Drawing.Size(150, 18);
            this.label_textBox111.Text = "CDM_PresentPower";
            this.panel9.Controls.Add(this.label_textBox111);
            // 
            // textBox111
            // 
            this.textBox111.Location = new System.Drawing.Point(156, 100);
            this.textBox111.Name = "textBox111";
            this.textBox111.Size = new System.Drawing.Size(160, 21);
            this.textBox111.TabIndex = 111;
            this.panel9.Controls.Add(this.textBox111);
            // 
            // label_textBox112
            // 
            this.label_textBox112.Location = new System.Drawing.Point(324, 103);
            this.label_textBox112.Name = "label_textBox112";
            this.label_textBox112.Size = new System.Drawing.Size(150, 18);
            this.label_textBox112.Text = "Tbc_unit";
            this.panel9.Controls.Add(this.label_textBox112);
            // 
            // textBox112
            // 
            this.textBox112.Location = new System.Drawing.Point(476, 100);
            this.textBox112.Name = "textBox112";
            this.textBox112.Size = new System.Drawing.Size(160, 21);
            this.textBox112.TabIndex = 112;
            this.panel9.Controls.Add(this.textBox112);
            // 
            // label_textBox113
            // 
            this.label_textBox113.Location = new System.Drawing.Point(4, 127);
            this.label_textBox113.Name = "label_textBox113";
            this.label_textBox113.Size = new System.Drawing.Size(150, 18);
            this.label_textBox113.Text = "Tot_bat_capacity";
            this.panel9.Controls.Add(this.label_textBox113);
            // 
            // textBox113
            // 
            this.textBox113.Location = new System.Drawing.Point(156, 124);
            this.textBox113.Name = "textBox113";
            this.textBox113.Size = new System.Drawing.Size(160, 21);
            this.textBox113.TabIndex = 113;
            this.panel9.Controls.Add(this.textBox113);
            // 
            // label_textBox114
            // 
            this.label_textBox114.Location = new System.Drawing.Point(324, 127);
            this.label_textBox114.Name = "label_textBox114";
            this.label_textBox114.Size = new System.Drawing.Size(150, 18);
            this.label_textBox114.Text = "CDM_MaxBatteryVoltaje_u_unit";
            this.panel9.Controls.Add(this.label_textBox114);
            // 
            // textBox114
            // 
            this.textBox114.Location = new System.Drawing.Point(476, 124);
            this.textBox114.Name = "textBox114";
            this.textBox114.Size = new System.Drawing.Size(160, 21);
            this.textBox114.TabIndex = 114;
            this.panel9.Controls.Add(this.textBox114);
            // 
            // label_textBox115
            // 
            this.label_textBox115.Location = new System.Drawing.Point(4, 151);
            this.label_textBox115.Name = "label_textBox115";
            this.label_textBox115.Size = new System.Drawing.Size(150, 18);
            this.label_textBox115.Text = "CDM_MaxBatteryVoltaje";
            this.panel9.Controls.Add(this.label_textBox115);
            // 
            // textBox115
            // 
            this.textBox115.Location = new System.Drawing.Point(156, 148);
            this.textBox115.Name = "textBox115";
            this.textBox115.Size = new System.Drawing.Size(160, 21);
            this.textBox115.TabIndex = 115;
            this.panel9.Controls.Add(this.textBox115);
            // 
            // label_textBox116
            // 
            this.label_textBox116.Location = new System.Drawing.Point(324, 151);
            this.label_textBox116.Name = "label_textBox116";
            this.label_textBox116.Size = new System.Drawing.Size(150, 18);
            this.label_textBox116.Text = "CDM_TargetBatteryVoltage_u_unit";
            this.panel9.Controls.Add(this.label_textBox116);
            // 
            // textBox116
            // 
            this.textBox116.Location = new System.Drawing.Point(476, 148);
            this.textBox116.Name = "textBox116";
            this.textBox116.Size = new System.Drawing.Size(160, 21);
            this.textBox116.TabIndex = 116;
            this.panel9.Controls.Add(this.textBox116);
            // 
            // radioButton8
            // 
            this.radioButton8.Location = new System.Drawing.Point(445, 100);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(63, 26);
            this.radioButton8.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton8.Font = new System.Drawing.Font("Arial", 6.5F);
            this.radioButton8.Text = "STATES EV 2";
            this.radioButton8.CheckedChanged += new System.EventHandler(this.radioButton8_CheckedChanged);
            this.Controls.Add(this.radioButton8);
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.Gainsboro;
            this.panel10.Location = new System.Drawing.Point(0, 180);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(640, 300);
            this.panel10.Visible = false;
            this.Controls.Add(this.panel10);
            // 
            // label_textBox117
            // 
            this.label_textBox117.Location = new System.Drawing.Point(4, 7);
            this.label_textBox117.Name = "label_textBox117";
            this.label_textBox117.Size = new System.Drawing.Size(150, 18);
            this.label_textBox117.Text = "CDM_TargetBatteryVoltage";
            this.panel10.Controls.Add(this.label_textBox117);
            // 
            // textBox117
            // 
            this.textBox117.Location = new System.Drawing.Point(156, 4);
            this.textBox117.Name = "textBox117";
            this.textBox117.Size = new System.Drawing.Size(160, 21);
            this.textBox117.TabIndex = 117;
            this.panel10.Controls.Add(this.textBox117);
            // 
            // label_textBox118
            // 
            this.label_textBox118.Location = new System.Drawing.Point(324, 7);
            this.label_textBox118.Name = "label_textBox118";
            this.label_textBox118.Size = new System.Drawing.Size(150, 18);
            this.label_textBox118.Text = "CDM_EstimatedChargingTime_time_unit";
            this.panel10.Controls.Add(this.label_textBox118);
            // 
            // textBox118
            // 
            this.textBox118.Location = new System.Drawing.Point(476, 4);
            this.textBox118.Name = "textBox118";
            this.textBox118.Size = new System.Drawing.Size(160, 21);
            this.textBox118.TabIndex = 118;
            this.panel10.Controls.Add(this.textBox118);
            // 
            // label_textBox119
            // 
            this.label_textBox119.Location = new System.Drawing.Point(4, 31);
            this.label_textBox119.Name = "label_textBox119";
            this.label_textBox119.Size = new System.Drawing.Size(150, 18);
            this.label_textBox119.Text = "CDM_EstimatedChargingTime";
            this.panel10.Controls.Add(this.label_textBox119);
            // 
            // textBox119
            // 
            this.textBox119.Location = new System.Drawing.Point(156, 28);
            this.textBox119.Name = "textBox119";
            this.textBox119.Size = new System.Drawing.Size(160, 21);
            this.textBox119.TabIndex = 119;
            this.panel10.Controls.Add(this.textBox119);
            // 
            // label_textBox120
            // 
            this.label_textBox120.Location = new System.Drawing.Point(324, 31);
            this.label_textBox120.Name = "label_textBox120";
            this.label_textBox120.Size = new System.Drawing.Size(150, 18);
            this.label_textBox120.Text = "CDM_MaxChargingTime_time_unit";
            this.panel10.Controls.Add(this.label_textBox120);
            // 
            // textBox120
            // 
            this.textBox120.Location = new System.Drawing.Point(476, 28);
            this.textBox120.Name = "textBox120";
            this.textBox120.Size = new System.Drawing.Size(160, 21);
            this.textBox120.TabIndex = 120;
            this.panel10.Controls.Add(this.textBox120);
            // 
            // label_textBox121
            // 
            this.label_textBox121.Location = new System.Drawing.Point(4, 55);
            this.label_textBox121.Name = "label_textBox121";
            this.label_textBox121.Size = new System.Drawing.Size(150, 18);
            this.label_textBox121.Text = "CDM_RemainingBatteryEnergy_e_unit";
            this.panel10.Controls.Add(this.label_textBox121);
            // 
            // textBox121
            // 
            this.textBox121.Location = new System.Drawing.Point(156, 52);
            this.textBox121.Name = "textBox121";
            this.textBox121.Size = new System.Drawing.Size(160, 21);
            this.textBox121.TabIndex = 121;
            this.panel10.Controls.Add(this.textBox121);
            // 
            // label_textBox122
            // 
            this.label_textBox122.Location = new System.Drawing.Point(324, 55);
            this.label_textBox122.Name = "label_textBox122";
            this.label_textBox122.Size = new System.Drawing.Size(150, 18);
            this.label_textBox122.Text = "CDM_MaxChargingTime";
            this.panel10.Controls.Add(this.label_textBox122);
            // 
            // textBox122
            // 
            this.textBox122.Location = new System.Drawing.Point(476, 52);
            this.textBox122.Name = "textBox122";
            this.textBox122.Size = new System.Drawing.Size(160, 21);
            this.textBox122.TabIndex = 122;
            this.panel10.Controls.Add(this.textBox122);
            // 
            // label_textBox123
            // 
            this.label_textBox123.Location = new System.Drawing.Point(4, 79);
            this.label_textBox123.Name = "label_textBox123";
            this.label_textBox123.Size = new System.Drawing.Size(150, 18);
            this.label_textBox123.Text = "CDM_RemainingBatteryEnergy";
            this.panel10.Controls.Add(this.label_textBox123);
            // 
            // textBox123
            // 
            this.textBox123.Location = new System.Drawing.Point(156, 76);
            this.textBox123.Name = "textBox123";
            this.textBox123.Size = new System.Drawing.Size(160, 21);
            this.textBox123.TabIndex = 123;
            this.panel10.Controls.Add(this.textBox123);
            // 
            // label_textBox124
            // 
            this.label_textBox124.Location = new System.Drawing.Point(324, 79);
            this.label_textBox124.Name = "label_textBox124";
            this.label_textBox124.Size = new System.Drawing.Size(150, 18);
            this.label_textBox124.Text = "CDM_RequestedCurrent_i_unit";
            this.panel10.Controls.Add(this.label_textBox124);
            // 
            // textBox124
            // 
            this.textBox124.Location = new System.Drawing.Point(476, 76);
            this.textBox124.Name = "textBox124";
            this.textBox124.Size = new System.Drawing.Size(160, 21);
            this.textBox124.TabIndex = 124;
            this.panel10.Controls.Add(this.textBox124);
            // 
            // label_textBox125
            // 
            this.label_textBox125.Location = new System.Drawing.Point(4, 103);
            this.label_textBox125.Name = "label_textBox125";
            this.label_textBox125.Size = new System.Drawing.Size(150, 18);
            this.label_textBox125.Text = "CDM_RequestedCurrent";
            this.panel10.Controls.Add(this.label_textBox125);
            // 
            // textBox125
            // 
            this.textBox125.Location = new System.Drawing.Point(156, 100);
            this.textBox125.Name = "textBox125";
            this.textBox125.Size = new System.Drawing.Size(160, 21);
            this.textBox125.TabIndex = 125;
            this.panel10.Controls.Add(this.textBox125);
            // 
            // label_textBox126
            // 
            this.label_textBox126.Location = new System.Drawing.Point(324, 103);
            this.label_textBox126.Name = "label_textBox126";
            this.label_textBox126.Size = new System.Drawing.Size(150, 18);
            this.label_textBox126.Text = "CDM_VehicleFaultFlag";
            this.panel10.Controls.Add(this.label_textBox126);
            // 
            // textBox126
            // 
            this.textBox126.Location = new System.Drawing.Point(476, 100);
            this.textBox126.Name = "textBox126";
            this.textBox126.Size = new System.Drawing.Size(160, 21);
            this.textBox126.TabIndex = 126;
            this.panel10.Controls.Add(this.textBox126);
            // 
            // label_textBox127
            // 
            this.label_textBox127.Location = new System.Drawing.Point(4, 127);
            this.label_textBox127.Name = "label_textBox127";
            this.label_textBox127.Size = new System.Drawing.Size(150, 18);
            this.label_textBox127.Text = "CDM_PresentVoltage";
            this.panel10.Controls.Add(this.label_textBox127);
            // 
            // textBox127
            // 
            this.textBox127.Location = new System.Drawing.Point(156, 124);
            this.textBox127.Name = "textBox127";
            this.textBox127.Size = new System.Drawing.Size(160, 21);
            this.textBox127.TabIndex = 127;
            this.panel10.Controls.Add(this.textBox127);
            // 
            // label_textBox128
            // 
            this.label_textBox128.Location = new System.Drawing.Point(324, 127);
            this.label_textBox128.Name = "label_textBox128";
            this.label_textBox128.Size = new System.Drawing.Size(150, 18);
            this.label_textBox128.Text = "CDM_PresentCurrent_i_unit";
            this.panel10.Controls.Add(this.label_textBox128);
            // 
            // textBox128
            // 
            this.textBox128.Location = new System.Drawing.Point(476, 124);
            this.textBox128.Name = "textBox128";
            this.textBox128.Size = new System.Drawing.Size(160, 21);
            this.textBox128.TabIndex = 128;
            this.panel10.Controls.Add(this.textBox128);
            // 
            // label_textBox129
            // 
            this.label_textBox129.Location = new System.Drawing.Point(4, 151);
            this.label_textBox129.Name = "label_textBox129";
            this.label_textBox129.Size = new System.Drawing.Size(150, 18);
            this.label_textBox129.Text = "CDM_PresentCurrent";
            this.panel10.Controls.Add(this.label_textBox129);
            // 
            // textBox129
            // 
            this.textBox129.Location = new System.Drawing.Point(156, 148);
            this.textBox129.Name = "textBox129";
            this.textBox129.Size = new System.Drawing.Size(160, 21);
            this.textBox129.TabIndex = 129;
            this.panel10.Controls.Add(this.textBox129);
            // 
            // label_textBox130
            // 
            this.label_textBox130.Location = new System.Drawing.Point(324, 151);
            this.label_textBox130.Name = "label_textBox130";
            this.label_textBox130.Size = new System.Drawing.Size(150, 18);
            this.label_textBox130.Text = "CDM_Connector_Interlocked";
            this.panel10.Controls.Add(this.label_textBox130);
            // 
            // textBox130
            // 
            this.textBox130.Location = new System.Drawing.Point(476, 148);
            this.textBox130.Name = "textBox130";
            this.textBox130.Size = new System.Drawing.Size(160, 21);
            this.textBox130.TabIndex = 130;
            this.panel10.Controls.Add(this.textBox130);
            // 
            // label_textBox131
            // 
            this.label_textBox131.Location = new System.Drawing.Point(4, 175);
            this.label_textBox131.Name = "label_textBox131";
            this.label_textBox131.Size = new System.Drawing.Size(150, 18);
            this.label_textBox131.Text = "CDM_RemainingChargingTime_time_unit";
            this.panel10.Controls.Add(this.label_textBox131);
            // 
            // textBox131
            // 
            this.textBox131.Location = new System.Drawing.Point(156, 172);
            this.textBox131.Name = "textBox131";
            this.textBox131.Size = new System.Drawing.Size(160, 21);
            this.textBox131.TabIndex = 131;
            this.panel10.Controls.Add(this.textBox131);
            // 
            // label_textBox132
            // 
            this.label_textBox132.Location = new System.Drawing.Point(324, 175);
            this.label_textBox132.Name = "label_textBox132";
            this.label_textBox132.Size = new System.Drawing.Size(150, 18);
            this.label_textBox132.Text = "CDM_RemainingChargingTime";
            this.panel10.Controls.Add(this.label_textBox132);
            // 
            // textBox132
            // 
            this.textBox132.Location = new System.Drawing.Point(476, 172);
            this.textBox132.Name = "textBox132";
            this.textBox132.Size = new System.Drawing.Size(160, 21);
            this.textBox132.TabIndex = 132;
            this.panel10.Controls.Add(this.textBox132);
            // 
            // label_textBox12
            // 
            this.label_textBox12.Location = new System.Drawing.Point(4, 199);
            this.label_textBox12.Name = "label_textBox12";
            this.label_textBox12.Size = new System.Drawing.Size(150, 18);
            this.label_textBox12.Text = "CDM_TotalEnergy_e_unit";
            this.panel10.Controls.Add(this.label_textBox12);
            // 
            // textBox12
            // 
            this.textBox12.Location = new System.Drawing.Point(156, 196);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(160, 21);
            this.textBox12.TabIndex = 12;
            this.panel10.Controls.Add(this.textBox12);
            // 
            // label_textBox69
            // 
            this.label_textBox69.Location = new System.Drawing.Point(324, 199);
            this.label_textBox69.Name = "label_textBox69";
            this.label_textBox69.Size = new System.Drawing.Size(150, 18);
            this.label_textBox69.Text = "CDM_TotalEnergy";
            this.panel10.Controls.Add(this.label_textBox69);
            // 
            // textBox69
            // 
            this.textBox69.Location = new System.Drawing.Point(476, 196);
            this.textBox69.Name = "textBox69";
            this.textBox69.Size = new System.Drawing.Size(160, 21);
            this.textBox69.TabIndex = 69;
            this.panel10.Controls.Add(this.textBox69);
            // 
            // radioButton9
            // 
            this.radioButton9.Location = new System.Drawing.Point(508, 100);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Size = new System.Drawing.Size(63, 26);
            this.radioButton9.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton9.Font = new System.Drawing.Font("Arial", 6.5F);
            this.radioButton9.Text = "CHARGE SECTION";
            this.radioButton9.CheckedChanged += new System.EventHandler(this.radioButton9_CheckedChanged);
            this.Controls.Add(this.radioButton9);
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.Gainsboro;
            this.panel8.Location = new System.Drawing.Point(0, 180);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(640, 300);
            this.panel8.Visible = false;
            this.Controls.Add(this.panel8);
            // 
            // label_textBox24
            // 
            this.label_textBox24.Location = new System.Drawing.Point(4, 7);
            this.label_textBox24.Name = "label_textBox24";
            this.label_textBox24.Size = new System.Drawing.Size(150, 18);
            this.label_textBox24.Text = "RFID_UID_last_read";
            this.panel8.Controls.Add(this.label_textBox24);
            // 
            // textBox24
            // 
            this.textBox24.Location = new System.Drawing.Point(156, 4);
            this.textBox24.Name = "textBox24";
            this.textBox24.Size = new System.Drawing.Size(160, 21);
            this.textBox24.TabIndex = 24;
            this.panel8.Controls.Add(this.textBox24);
            // 
            // label_textBox66
            // 
            this.label_textBox66.Location = new System.Drawing.Point(324, 7);
            this.label_textBox66.Name = "label_textBox66";
            this.label_textBox66.Size = new System.Drawing.Size(150, 18);
            this.label_textBox66.Text = "Section_State";
            this.panel8.Controls.Add(this.label_textBox66);
            // 
            // textBox66
            // 
            this.textBox66.Location = new System.Drawing.Point(476, 4);
            this.textBox66.Name = "textBox66";
            this.textBox66.Size = new System.Drawing.Size(160, 21);
            this.textBox66.TabIndex = 66;
            this.panel8.Controls.Add(this.textBox66);
            // 
            // label_textBox67
            // 
            this.label_textBox67.Location = new System.Drawing.Point(4, 31);
            this.label_textBox67.Name = "label_textBox67";
            this.label_textBox67.Size = new System.Drawing.Size(150, 18);
            this.label_textBox67.Text = "Session_ID";
            this.panel8.Controls.Add(this.label_textBox67);
            // 
            // textBox67
            // 
            this.textBox67.Location = new System.Drawing.Point(156, 28);
            this.textBox67.Name = "textBox67";
            this.textBox67.Size = new System.Drawing.Size(160, 21);
            this.textBox67.TabIndex = 67;
            this.panel8.Controls.Add(this.textBox67);
            // 
            // label_textBox68
            // 
            this.label_textBox68.Location = new System.Drawing.Point(324, 31);
            this.label_textBox68.Name = "label_textBox68";
            this.label_textBox68.Size = new System.Drawing.Size(150, 18);
            this.label_textBox68.Text = "Rfid_uid";
            this.panel8.Controls.Add(this.label_textBox68);
            // 
            // textBox68
            // 
            this.textBox68.Location = new System.Drawing.Point(476, 28);
            this.textBox68.Name = "textBox68";
            this.textBox68.Size = new System.Drawing.Size(160, 21);
            this.textBox68.TabIndex = 68;
            this.panel8.Controls.Add(this.textBox68);
            // 
            // label_textBox69
            // 
            this.label_textBox69.Location = new System.Drawing.Point(4, 55);
            this.label_textBox69.Name = "label_textBox69";
            this.label_textBox69.Size = new System.Drawing.Size(150, 18);
            this.label_textBox69.Text = "CDM_TotalEnergy";
            this.panel8.Controls.Add(this.label_textBox69);
            // 
            // textBox69
            // 
            this.textBox69.Location = new System.Drawing.Point(156, 52);
            this.textBox69.Name = "textBox69";
            this.textBox69.Size = new System.Drawing.Size(160, 21);
            this.textBox69.TabIndex = 69;
            this.panel8.Controls.Add(this.textBox69);
            // 
            // label_textBox70
            // 
            this.label_textBox70.Location = new System.Drawing.Point(324, 55);
            this.label_textBox70.Name = "label_textBox70";
            this.label_textBox70.Size = new System.Drawing.Size(150, 18);
            this.label_textBox70.Text = "Charging_time";
            this.panel8.Controls.Add(this.label_textBox70);
            // 
            // textBox70
            // 
            this.textBox70.Location = new System.Drawing.Point(476, 52);
            this.textBox70.Name = "textBox70";
            this.textBox70.Size = new System.Drawing.Size(160, 21);
            this.textBox70.TabIndex = 70;
            this.panel8.Controls.Add(this.textBox70);
            // 
            // label_textBox71
            // 
            this.label_textBox71.Location = new System.Drawing.Point(4, 79);
            this.label_textBox71.Name = "label_textBox71";
            this.label_textBox71.Size = new System.Drawing.Size(150, 18);
            this.label_textBox71.Text = "Ct_unit";
            this.panel8.Controls.Add(this.label_textBox71);
            // 
            // textBox71
            // 
            this.textBox71.Location = new System.Drawing.Point(156, 76);
            this.textBox71.Name = "textBox71";
            this.textBox71.Size = new System.Drawing.Size(160, 21);
            this.textBox71.TabIndex = 71;
            this.panel8.Controls.Add(this.textBox71);
            // 
            // label_textBox72
            // 
            this.label_textBox72.Location = new System.Drawing.Point(324, 79);
            this.label_textBox72.Name = "label_textBox72";
            this.label_textBox72.Size = new System.Drawing.Size(150, 18);
            this.label_textBox72.Text = "SOC_ini";
            this.panel8.Controls.Add(this.label_textBox72);
            // 
            // textBox72
            // 
            this.textBox72.Location = new System.Drawing.Point(476, 76);
            this.textBox72.Name = "textBox72";
            this.textBox72.Size = new System.Drawing.Size(160, 21);
            this.textBox72.TabIndex = 72;
            this.panel8.Controls.Add(this.textBox72);
            // 
            // label_textBox73
            // 
            this.label_textBox73.Location = new System.Drawing.Point(4, 103);
            this.label_textBox73.Name = "label_textBox73";
            this.label_textBox73.Size = new System.Drawing.Size(150, 18);
            this.label_textBox73.Text = "SOC_end";
            this.panel8.Controls.Add(this.label_textBox73);
            // 
            // textBox73
            // 
            this.textBox73.Location = new System.Drawing.Point(156, 100);
            this.textBox73.Name = "textBox73";
            this.textBox73.Size = new System.Drawing.Size(160, 21);
            this.textBox73.TabIndex = 73;
            this.panel8.Controls.Add(this.textBox73);
            // 
            // label_textBox74
            // 
            this.label_textBox74.Location = new System.Drawing.Point(324, 103);
            this.label_textBox74.Name = "label_textBox74";
            this.label_textBox74.Size = new System.Drawing.Size(150, 18);
            this.label_textBox74.Text = "e_unit";
            this.panel8.Controls.Add(this.label_textBox74);
            // 
            // textBox74
            // 
            this.textBox74.Location = new System.Drawing.Point(476, 100);
            this.textBox74.Name = "textBox74";
            this.textBox74.Size = new System.Drawing.Size(160, 21);
            this.textBox74.TabIndex = 74;
            this.panel8.Controls.Add(this.textBox74);
            // 
            // label_textBox75
            // 
            this.label_textBox75.Location = new System.Drawing.Point(4, 127);
            this.label_textBox75.Name = "label_textBox75";
            this.label_textBox75.Size = new System.Drawing.Size(150, 18);
            this.label_textBox75.Text = "Meter_Abs";
            this.panel8.Controls.Add(this.label_textBox75);
            // 
            // textBox75
            // 
            this.textBox75.Location = new System.Drawing.Point(156, 124);
            this.textBox75.Name = "textBox75";
            this.textBox75.Size = new System.Drawing.Size(160, 21);
            this.textBox75.TabIndex = 75;
            this.panel8.Controls.Add(this.textBox75);
            // 
            // label_textBox76
            // 
            this.label_textBox76.Location = new System.Drawing.Point(324, 127);
            this.label_textBox76.Name = "label_textBox76";
            this.label_textBox76.Size = new System.Drawing.Size(150, 18);
            this.label_textBox76.Text = "e_unit";
            this.panel8.Controls.Add(this.label_textBox76);
            // 
            // textBox76
            // 
            this.textBox76.Location = new System.Drawing.Point(476, 124);
            this.textBox76.Name = "textBox76";
            this.textBox76.Size = new System.Drawing.Size(160, 21);
            this.textBox76.TabIndex = 76;
            this.panel8.Controls.Add(this.textBox76);
            // 
            // label_textBox77
            // 
            this.label_textBox77.Location = new System.Drawing.Point(4, 151);
            this.label_textBox77.Name = "label_textBox77";
            this.label_textBox77.Size = new System.Drawing.Size(150, 18);
            this.label_textBox77.Text = "Session_Price";
            this.panel8.Controls.Add(this.label_textBox77);
            // 
            // textBox77
            // 
            this.textBox77.Location = new System.Drawing.Point(156, 148);
            this.textBox77.Name = "textBox77";
            this.textBox77.Size = new System.Drawing.Size(160, 21);
            this.textBox77.TabIndex = 77;
            this.panel8.Controls.Add(this.textBox77);
            // 
            // label_textBox78
            // 
            this.label_textBox78.Location = new System.Drawing.Point(324, 151);
            this.label_textBox78.Name = "label_textBox78";
            this.label_textBox78.Size = new System.Drawing.Size(150, 18);
            this.label_textBox78.Text = "Meter_current_Sesion";
            this.panel8.Controls.Add(this.label_textBox78);
            // 
            // textBox78
            // 
            this.textBox78.Location = new System.Drawing.Point(476, 148);
            this.textBox78.Name = "textBox78";
            this.textBox78.Size = new System.Drawing.Size(160, 21);
            this.textBox78.TabIndex = 78;
            this.panel8.Controls.Add(this.textBox78);
            // 
            // label_textBox79
            // 
            this.label_textBox79.Location = new System.Drawing.Point(4, 175);
            this.label_textBox79.Name = "label_textBox79";
            this.label_textBox79.Size = new System.Drawing.Size(150, 18);
            this.label_textBox79.Text = "Charge_End_State";
            this.panel8.Controls.Add(this.label_textBox79);
            // 
            // textBox79
            // 
            this.textBox79.Location = new System.Drawing.Point(156, 172);
            this.textBox79.Name = "textBox79";
            this.textBox79.Size = new System.Drawing.Size(160, 21);
            this.textBox79.TabIndex = 79;
            this.panel8.Controls.Add(this.textBox79);
            // 
            // label_textBox82
            // 
            this.label_textBox82.Location = new System.Drawing.Point(324, 175);
            this.label_textBox82.Name = "label_textBox82";
            this.label_textBox82.Size = new System.Drawing.Size(150, 18);
            this.label_textBox82.Text = "pricing_unit";
            this.panel8.Controls.Add(this.label_textBox82);
            // 
            // textBox82
            // 
            this.textBox82.Location = new System.Drawing.Point(476, 172);
            this.textBox82.Name = "textBox82";
            this.textBox82.Size = new System.Drawing.Size(160, 21);
            this.textBox82.TabIndex = 82;
            this.panel8.Controls.Add(this.textBox82);
            // 
            // label_textBox88
            // 
            this.label_textBox88.Location = new System.Drawing.Point(4, 199);
            this.label_textBox88.Name = "label_textBox88";
            this.label_textBox88.Size = new System.Drawing.Size(150, 18);
            this.label_textBox88.Text = "cs_init_type";
            this.panel8.Controls.Add(this.label_textBox88);
            // 
            // textBox88
            // 
            this.textBox88.Location = new System.Drawing.Point(156, 196);
            this.textBox88.Name = "textBox88";
            this.textBox88.Size = new System.Drawing.Size(160, 21);
            this.textBox88.TabIndex = 88;
            this.panel8.Controls.Add(this.textBox88);
            // 
            // radioButton10
            // 
            this.radioButton10.Location = new System.Drawing.Point(571, 100);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.Size = new System.Drawing.Size(63, 26);
            this.radioButton10.Appearance = System.Windows.Forms.Appearance.Button;
            this.radioButton10.Font = new System.Drawing.Font("Arial", 6.5F);
            this.radioButton10.Text = "CARD / TESTS";
            this.radioButton10.CheckedChanged += new System.EventHandler(this.radioButton10_CheckedChanged);
            this.Controls.Add(this.radioButton10);
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.Gainsboro;
            this.panel14.Location = new System.Drawing.Point(0, 180);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(640, 300);
            this.panel14.Visible = false;
            this.Controls.Add(this.panel14);
            // 
            // label_textBox87
            // 
            this.label_textBox87.Location = new System.Drawing.Point(4, 7);
            this.label_textBox87.Name = "label_textBox87";
            this.label_textBox87.Size = new System.Drawing.Size(150, 18);
            this.label_textBox87.Text = "card id";
            this.panel14.Controls.Add(this.label_textBox87);
            // 
            // textBox87
            // 
            this.textBox87.Location = new System.Drawing.Point(156, 4);
            this.textBox87.Name = "textBox87";
            this.textBox87.Size = new System.Drawing.Size(160, 21);
            this.textBox87.TabIndex = 87;
            this.panel14.Controls.Add(this.textBox87);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(4, 128);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(88, 28);
            this.button1.Text = "INTERNET?";
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            this.Controls.Add(this.button1);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(94, 128);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(88, 28);
            this.button2.Text = "Stop";
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            this.Controls.Add(this.button2);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(184, 128);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(88, 28);
            this.button12.Text = "LOGIN";
            this.button12.Click += new System.EventHandler(this.button4_Click);
            this.Controls.Add(this.button12);
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(274, 128);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(88, 28);
            this.button13.Text = "CS START";
            this.button13.Click += new System.EventHandler(this.button5_Click);
            this.Controls.Add(this.button13);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(364, 128);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(88, 28);
            this.button6.Text = "NO GROUP";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            this.Controls.Add(this.button6);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(454, 128);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(88, 28);
            this.button4.Text = "HIDE";
            this.button4.Click += new System.EventHandler(this.button4_Click_3);
            this.Controls.Add(this.button4);
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(544, 128);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(92, 28);
            this.button14.Text = "HIDE";
            this.button14.Click += new System.EventHandler(this.button1_Click);
            this.Controls.Add(this.button14);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(324, 4);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(150, 28);
            this.button5.Text = "AUTHENTICATE";
            this.button5.Click += new System.EventHandler(this.button5_Click_1);
            this.panel14.Controls.Add(this.button5);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(4, 40);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(150, 28);
            this.button8.Text = "SYSTEM_FAULT";
            this.button8.Click += new System.EventHandler(this.button8_Click);
            this.panel14.Controls.Add(this.button8);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(164, 40);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(150, 28);
            this.button3.Text = "FAULT CHARGING";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.panel14.Controls.Add(this.button3);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(324, 40);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(150, 28);
            this.button11.Text = "CS START 1 FASE";
            this.button11.Click += new System.EventHandler(this.button11_Click_2);
            this.panel14.Controls.Add(this.button11);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(484, 40);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(150, 28);
            this.button7.Text = "CS END 1 FASE";
            this.button7.Click += new System.EventHandler(this.button7_Click_1);
            this.panel14.Controls.Add(this.button7);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(4, 76);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(150, 28);
            this.button9.Text = "STATE 000004";
            this.button9.Click += new System.EventHandler(this.button9_Click);
            this.panel14.Controls.Add(this.button9);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(164, 76);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(150, 28);
            this.button10.Text = "STATE 000007";
            this.button10.Click += new System.EventHandler(this.button10_Click_2);
            this.panel14.Controls.Add(this.button10);
            // 
            // label72
            // 
            this.label72.Location = new System.Drawing.Point(4, 2);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(632, 18);
            this.label72.Text = "CENTRAL SERVER LINK";
            this.label72.ParentChanged += new System.EventHandler(this.label72_ParentChanged);
            this.panel15.Controls.Add(this.label72);
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.Color.Maroon;
            this.panel15.Location = new System.Drawing.Point(0, 158);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(640, 22);
            this.Controls.Add(this.panel15);
            // 
            // label102
            // 
            this.label102.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold);
            this.label102.ForeColor = System.Drawing.Color.White;
            this.label102.Location = new System.Drawing.Point(20, 200);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(600, 60);
            this.label102.Text = "REBOOT";
            this.label102.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.panel16.Controls.Add(this.label102);
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.DarkRed;
            this.panel16.Location = new System.Drawing.Point(0, 0);
            this.panel16.Name = "panel16";
            this.panel16.Size = new System.Drawing.Size(640, 480);
            this.panel16.Visible = false;
            this.Controls.Add(this.panel16);
            this.panel16.BringToFront();
            // 
            // Form2
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Name = "Form2";
            this.Text = "MINOVAN";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.TextBox textBox16;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.TextBox textBox20;
        private System.Windows.Forms.TextBox textBox21;
        private System.Windows.Forms.TextBox textBox22;
        private System.Windows.Forms.TextBox textBox23;
        private System.Windows.Forms.TextBox textBox24;
        private System.Windows.Forms.TextBox textBox25;
        private System.Windows.Forms.TextBox textBox26;
        private System.Windows.Forms.TextBox textBox27;
        private System.Windows.Forms.TextBox textBox28;
        private System.Windows.Forms.TextBox textBox29;
        private System.Windows.Forms.TextBox textBox30;
        private System.Windows.Forms.TextBox textBox31;
        private System.Windows.Forms.TextBox textBox32;
        private System.Windows.Forms.TextBox textBox33;
        private System.Windows.Forms.TextBox textBox34;
        private System.Windows.Forms.TextBox textBox35;
        private System.Windows.Forms.TextBox textBox36;
        private System.Windows.Forms.TextBox textBox37;
        private System.Windows.Forms.TextBox textBox38;
        private System.Windows.Forms.TextBox textBox39;
        private System.Windows.Forms.TextBox textBox40;
        private System.Windows.Forms.TextBox textBox41;
        private System.Windows.Forms.TextBox textBox42;
        private System.Windows.Forms.TextBox textBox43;
        private System.Windows.Forms.TextBox textBox44;
        private System.Windows.Forms.TextBox textBox45;
        private System.Windows.Forms.TextBox textBox46;
        private System.Windows.Forms.TextBox textBox47;
        private System.Windows.Forms.TextBox textBox48;
        private System.Windows.Forms.TextBox textBox49;
        private System.Windows.Forms.TextBox textBox50;
        private System.Windows.Forms.TextBox textBox51;
        private System.Windows.Forms.TextBox textBox52;
        private System.Windows.Forms.TextBox textBox53;
        private System.Windows.Forms.TextBox textBox54;
        private System.Windows.Forms.TextBox textBox55;
        private System.Windows.Forms.TextBox textBox56;
        private System.Windows.Forms.TextBox textBox57;
        private System.Windows.Forms.TextBox textBox58;
        private System.Windows.Forms.TextBox textBox59;
        private System.Windows.Forms.TextBox textBox60;
        private System.Windows.Forms.TextBox textBox61;
        private System.Windows.Forms.TextBox textBox62;
        private System.Windows.Forms.TextBox textBox63;
        private System.Windows.Forms.TextBox textBox64;
        private System.Windows.Forms.TextBox textBox65;
        private System.Windows.Forms.TextBox textBox66;
        private System.Windows.Forms.TextBox textBox67;
        private System.Windows.Forms.TextBox textBox68;
        private System.Windows.Forms.TextBox textBox69;
        private System.Windows.Forms.TextBox textBox70;
        private System.Windows.Forms.TextBox textBox71;
        private System.Windows.Forms.TextBox textBox72;
        private System.Windows.Forms.TextBox textBox73;
        private System.Windows.Forms.TextBox textBox74;
        private System.Windows.Forms.TextBox textBox75;
        private System.Windows.Forms.TextBox textBox76;
        private System.Windows.Forms.TextBox textBox77;
        private System.Windows.Forms.TextBox textBox78;
        private System.Windows.Forms.TextBox textBox79;
        private System.Windows.Forms.TextBox textBox82;
        private System.Windows.Forms.TextBox textBox87;
        private System.Windows.Forms.TextBox textBox88;
        private System.Windows.Forms.TextBox textBox90;
        private System.Windows.Forms.TextBox textBox91;
        private System.Windows.Forms.TextBox textBox92;
        private System.Windows.Forms.TextBox textBox93;
        private System.Windows.Forms.TextBox textBox94;
        private System.Windows.Forms.TextBox textBox95;
        private System.Windows.Forms.TextBox textBox96;
        private System.Windows.Forms.TextBox textBox97;
        private System.Windows.Forms.TextBox textBox98;
        private System.Windows.Forms.TextBox textBox99;
        private System.Windows.Forms.TextBox textBox100;
        private System.Windows.Forms.TextBox textBox101;
        private System.Windows.Forms.TextBox textBox102;
        private System.Windows.Forms.TextBox textBox103;
        private System.Windows.Forms.TextBox textBox104;
        private System.Windows.Forms.TextBox textBox105;
        private System.Windows.Forms.TextBox textBox106;
        private System.Windows.Forms.TextBox textBox107;
        private System.Windows.Forms.TextBox textBox108;
        private System.Windows.Forms.TextBox textBox109;
        private System.Windows.Forms.TextBox textBox110;
        private System.Windows.Forms.TextBox textBox111;
        private System.Windows.Forms.TextBox textBox112;
        private System.Windows.Forms.TextBox textBox113;
        private System.Windows.Forms.TextBox textBox114;
        private System.Windows.Forms.TextBox textBox115;
        private System.Windows.Forms.TextBox textBox116;
        private System.Windows.Forms.TextBox textBox117;
        private System.Windows.Forms.TextBox textBox118;
        private System.Windows.Forms.TextBox textBox119;
        private System.Windows.Forms.TextBox textBox120;
        private System.Windows.Forms.TextBox textBox121;
        private System.Windows.Forms.TextBox textBox122;
        private System.Windows.Forms.TextBox textBox123;
        private System.Windows.Forms.TextBox textBox124;
        private System.Windows.Forms.TextBox textBox125;
        private System.Windows.Forms.TextBox textBox126;
        private System.Windows.Forms.TextBox textBox127;
        private System.Windows.Forms.TextBox textBox128;
        private System.Windows.Forms.TextBox textBox129;
        private System.Windows.Forms.TextBox textBox130;
        private System.Windows.Forms.TextBox textBox131;
        private System.Windows.Forms.TextBox textBox132;
        private System.Windows.Forms.Label label_textBox1;
        private System.Windows.Forms.Label label_textBox2;
        private System.Windows.Forms.Label label_textBox3;
        private System.Windows.Forms.Label label_textBox4;
        private System.Windows.Forms.Label label_textBox5;
        private System.Windows.Forms.Label label_textBox6;
        private System.Windows.Forms.Label label_textBox7;
        private System.Windows.Forms.Label label_textBox8;
        private System.Windows.Forms.Label label_textBox9;
        private System.Windows.Forms.Label label_textBox10;
        private System.Windows.Forms.Label label_textBox11;
        private System.Windows.Forms.Label label_textBox12;
        private System.Windows.Forms.Label label_textBox13;
        private System.Windows.Forms.Label label_textBox14;
        private System.Windows.Forms.Label label_textBox15;
        private System.Windows.Forms.Label label_textBox16;
        private System.Windows.Forms.Label label_textBox17;
        private System.Windows.Forms.Label label_textBox18;
        private System.Windows.Forms.Label label_textBox19;
        private System.Windows.Forms.Label label_textBox20;
        private System.Windows.Forms.Label label_textBox21;
        private System.Windows.Forms.Label label_textBox22;
        private System.Windows.Forms.Label label_textBox23;
        private System.Windows.Forms.Label label_textBox24;
        private System.Windows.Forms.Label label_textBox25;
        private System.Windows.Forms.Label label_textBox26;
        private System.Windows.Forms.Label label_textBox27;
        private System.Windows.Forms.Label label_textBox28;
        private System.Windows.Forms.Label label_textBox29;
        private System.Windows.Forms.Label label_textBox30;
        private System.Windows.Forms.Label label_textBox31;
        private System.Windows.Forms.Label label_textBox32;
        private System.Windows.Forms.Label label_textBox33;
        private System.Windows.Forms.Label label_textBox34;
        private System.Windows.Forms.Label label_textBox35;
        private System.Windows.Forms.Label label_textBox36;
        private System.Windows.Forms.Label label_textBox37;
        private System.Windows.Forms.Label label_textBox38;
        private System.Windows.Forms.Label label_textBox39;
        private System.Windows.Forms.Label label_textBox40;
        private System.Windows.Forms.Label label_textBox41;
        private System.Windows.Forms.Label label_textBox42;
        private System.Windows.Forms.Label label_textBox43;
        private System.Windows.Forms.Label label_textBox44;
        private System.Windows.Forms.Label label_textBox45;
        private System.Windows.Forms.Label label_textBox46;
        private System.Windows.Forms.Label label_textBox47;
        private System.Windows.Forms.Label label_textBox48;
        private System.Windows.Forms.Label label_textBox49;
        private System.Windows.Forms.Label label_textBox50;
        private System.Windows.Forms.Label label_textBox51;
        private System.Windows.Forms.Label label_textBox52;
        private System.Windows.Forms.Label label_textBox53;
        private System.Windows.Forms.Label label_textBox54;
        private System.Windows.Forms.Label label_textBox55;
        private System.Windows.Forms.Label label_textBox56;
        private System.Windows.Forms.Label label_textBox57;
        private System.Windows.Forms.Label label_textBox58;
        private System.Windows.Forms.Label label_textBox59;
        private System.Windows.Forms.Label label_textBox60;
        private System.Windows.Forms.Label label_textBox61;
        private System.Windows.Forms.Label label_textBox62;
        private System.Windows.Forms.Label label_textBox63;
        private System.Windows.Forms.Label label_textBox64;
        private System.Windows.Forms.Label label_textBox65;
        private System.Windows.Forms.Label label_textBox66;
        private System.Windows.Forms.Label label_textBox67;
        private System.Windows.Forms.Label label_textBox68;
        private System.Windows.Forms.Label label_textBox69;
        private System.Windows.Forms.Label label_textBox70;
        private System.Windows.Forms.Label label_textBox71;
        private System.Windows.Forms.Label label_textBox72;
        private System.Windows.Forms.Label label_textBox73;
        private System.Windows.Forms.Label label_textBox74;
        private System.Windows.Forms.Label label_textBox75;
        private System.Windows.Forms.Label label_textBox76;
        private System.Windows.Forms.Label label_textBox77;
        private System.Windows.Forms.Label label_textBox78;
        private System.Windows.Forms.Label label_textBox79;
        private System.Windows.Forms.Label label_textBox82;
        private System.Windows.Forms.Label label_textBox87;
        private System.Windows.Forms.Label label_textBox88;
        private System.Windows.Forms.Label label_textBox90;
        private System.Windows.Forms.Label label_textBox91;
        private System.Windows.Forms.Label label_textBox92;
        private System.Windows.Forms.Label label_textBox93;
        private System.Windows.Forms.Label label_textBox94;
        private System.Windows.Forms.Label label_textBox95;
        private System.Windows.Forms.Label label_textBox96;
        private System.Windows.Forms.Label label_textBox97;
        private System.Windows.Forms.Label label_textBox98;
        private System.Windows.Forms.Label label_textBox99;
        private System.Windows.Forms.Label label_textBox100;
        private System.Windows.Forms.Label label_textBox101;
        private System.Windows.Forms.Label label_textBox102;
        private System.Windows.Forms.Label label_textBox103;
        private System.Windows.Forms.Label label_textBox104;
        private System.Windows.Forms.Label label_textBox105;
        private System.Windows.Forms.Label label_textBox106;
        private System.Windows.Forms.Label label_textBox107;
        private System.Windows.Forms.Label label_textBox108;
        private System.Windows.Forms.Label label_textBox109;
        private System.Windows.Forms.Label label_textBox110;
        private System.Windows.Forms.Label label_textBox111;
        private System.Windows.Forms.Label label_textBox112;
        private System.Windows.Forms.Label label_textBox113;
        private System.Windows.Forms.Label label_textBox114;
        private System.Windows.Forms.Label label_textBox115;
        private System.Windows.Forms.Label label_textBox116;
        private System.Windows.Forms.Label label_textBox117;
        private System.Windows.Forms.Label label_textBox118;
        private System.Windows.Forms.Label label_textBox119;
        private System.Windows.Forms.Label label_textBox120;
        private System.Windows.Forms.Label label_textBox121;
        private System.Windows.Forms.Label label_textBox122;
        private System.Windows.Forms.Label label_textBox123;
        private System.Windows.Forms.Label label_textBox124;
        private System.Windows.Forms.Label label_textBox125;
        private System.Windows.Forms.Label label_textBox126;
        private System.Windows.Forms.Label label_textBox127;
        private System.Windows.Forms.Label label_textBox128;
        private System.Windows.Forms.Label label_textBox129;
        private System.Windows.Forms.Label label_textBox130;
        private System.Windows.Forms.Label label_textBox131;
        private System.Windows.Forms.Label label_textBox132;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.RadioButton radioButton9;
        private System.Windows.Forms.RadioButton radioButton10;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button10;
    }
}
