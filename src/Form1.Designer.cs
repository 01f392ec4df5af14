namespace GuardaQuelCAZZOkeVUOI
{
    partial class Form1
    {
        /// <summary>
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pulire le risorse in uso.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione Windows Form

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button3 = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.listBox5 = new System.Windows.Forms.ListBox();
            this.label12 = new System.Windows.Forms.Label();
            this.listBox6 = new System.Windows.Forms.ListBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.radioButton11 = new System.Windows.Forms.RadioButton();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button7 = new System.Windows.Forms.Button();
            this.listBox4 = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.listBox3 = new System.Windows.Forms.ListBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.webBrowser2 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 13);
            this.label1.Name = "label1";
            this.label1.Text = "Titolo";
            // 
            // textBox1
            // 
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.Location = new System.Drawing.Point(60, 10);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(300, 20);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(370, 13);
            this.label2.Name = "label2";
            this.label2.Text = "Tag";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(400, 10);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(150, 20);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(560, 13);
            this.label6.Name = "label6";
            this.label6.Text = "Regista";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(610, 10);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(120, 20);
            // 
            // button1
            // 
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.Location = new System.Drawing.Point(740, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.Text = "Cerca";
            // 
            // button2
            // 
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button2.Location = new System.Drawing.Point(820, 8);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.Text = "Stop";
            // 
            // pictureBox1
            // 
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.Location = new System.Drawing.Point(905, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            this.checkBox2.Location = new System.Drawing.Point(60, 40);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Text = "Escludi il dominio";
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            this.checkBox3.Location = new System.Drawing.Point(180, 40);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Text = "Ordina i link";
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox4_CheckedChanged);
            this.checkBox4.Location = new System.Drawing.Point(280, 40);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Text = "Ricerca speciale";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.linkLabel1.Location = new System.Drawing.Point(400, 42);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Text = "..";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(740, 42);
            this.label21.Name = "label21";
            this.label21.Text = "Risultati:";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(800, 42);
            this.label22.Name = "label22";
            this.label22.Text = "0";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Visible = false;
            this.label20.Location = new System.Drawing.Point(10, 68);
            this.label20.Name = "label20";
            this.label20.Text = "Filtro";
            // 
            // textBox3
            // 
            this.textBox3.Visible = false;
            this.textBox3.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
            this.textBox3.Location = new System.Drawing.Point(60, 65);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(200, 20);
            // 
            // listBox1
            // 
            this.listBox1.HorizontalScrollbar = true;
            this.listBox1.DoubleClick += new System.EventHandler(this.aprilink);
            this.listBox1.Location = new System.Drawing.Point(10, 92);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(640, 212);
            // 
            // listBox2
            // 
            this.listBox2.HorizontalScrollbar = true;
            this.listBox2.DoubleClick += new System.EventHandler(this.aprilink);
            this.listBox2.Location = new System.Drawing.Point(660, 92);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(330, 212);
            // 
            // progressBar1
            // 
            this.progressBar1.Step = 1;
            this.progressBar1.Location = new System.Drawing.Point(10, 308);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(980, 12);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 330);
            this.label10.Name = "label10";
            this.label10.Text = "Genere";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] {"azione", "animazione", "avventura", "commedia", "drammatico", "fantascienza", "fantasy", "horror", "thriller", "western"});
            this.comboBox1.Location = new System.Drawing.Point(10, 345);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(150, 21);
            // 
            // button3
            // 
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.button3.Location = new System.Drawing.Point(10, 372);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(150, 23);
            this.button3.Text = "Cerca per genere";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 400);
            this.label11.Name = "label11";
            this.label11.Text = "Uscite al cinema";
            // 
            // listBox5
            // 
            this.listBox5.SelectedIndexChanged += new System.EventHandler(this.listBox5_SelectedIndexChanged);
            this.listBox5.Location = new System.Drawing.Point(10, 415);
            this.listBox5.Name = "listBox5";
            this.listBox5.Size = new System.Drawing.Size(150, 108);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 528);
            this.label12.Name = "label12";
            this.label12.Text = "Uscite in DVD";
            // 
            // listBox6
            // 
            this.listBox6.SelectedIndexChanged += new System.EventHandler(this.listBox6_SelectedIndexChanged);
            this.listBox6.Location = new System.Drawing.Point(10, 543);
            this.listBox6.Name = "listBox6";
            this.listBox6.Size = new System.Drawing.Size(150, 134);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Checked = true;
            this.radioButton3.Location = new System.Drawing.Point(170, 330);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Text = "Incassi dell'anno";
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Location = new System.Drawing.Point(170, 351);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Text = "Critica";
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Location = new System.Drawing.Point(170, 372);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Text = "Pubblico";
            // 
            // radioButton6
            // 
            this.radioButton6.AutoSize = true;
            this.radioButton6.Location = new System.Drawing.Point(170, 393);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Text = "Classifica 2";
            // 
            // radioButton7
            // 
            this.radioButton7.AutoSize = true;
            this.radioButton7.Location = new System.Drawing.Point(170, 414);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Text = "Classifica 3";
            // 
            // radioButton8
            // 
            this.radioButton8.AutoSize = true;
            this.radioButton8.Location = new System.Drawing.Point(170, 435);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Text = "Fino al 1989";
            // 
            // radioButton9
            // 
            this.radioButton9.AutoSize = true;
            this.radioButton9.Location = new System.Drawing.Point(170, 456);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Text = "Anni '90";
            // 
            // radioButton10
            // 
            this.radioButton10.AutoSize = true;
            this.radioButton10.Location = new System.Drawing.Point(170, 477);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.Text = "Dal 2000";
            // 
            // radioButton11
            // 
            this.radioButton11.AutoSize = true;
            this.radioButton11.Location = new System.Drawing.Point(170, 498);
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.Text = "Per genere";
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.Location = new System.Drawing.Point(170, 522);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(150, 21);
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Items.AddRange(new object[] {"Animazione", "Arte", "Avventura", "Commedia", "Fantasy", "Fantascienza", "Gialli", "Horror", "Noir", "Sport", "Violenti"});
            this.comboBox2.Location = new System.Drawing.Point(170, 549);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(150, 21);
            // 
            // button4
            // 
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.button4.Location = new System.Drawing.Point(170, 576);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(150, 23);
            this.button4.Text = "Classifica";
            // 
            // button5
            // 
            this.button5.Click += new System.EventHandler(this.button5_Click);
            this.button5.Location = new System.Drawing.Point(170, 604);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(150, 23);
            this.button5.Text = "Film in TV";
            // 
            // button6
            // 
            this.button6.Click += new System.EventHandler(this.button6_Click);
            this.button6.Location = new System.Drawing.Point(170, 632);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(150, 23);
            this.button6.Text = "Ultime uscite streaming";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(330, 330);
            this.label13.Name = "label13";
            this.label13.Text = "Attore";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(330, 345);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(150, 20);
            // 
            // button7
            // 
            this.button7.Click += new System.EventHandler(this.button7_Click);
            this.button7.Location = new System.Drawing.Point(485, 343);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(145, 23);
            this.button7.Text = "Filmografia";
            // 
            // listBox4
            // 
            this.listBox4.SelectedIndexChanged += new System.EventHandler(this.listBox4_SelectedIndexChanged);
            this.listBox4.Location = new System.Drawing.Point(330, 372);
            this.listBox4.Name = "listBox4";
            this.listBox4.Size = new System.Drawing.Size(300, 290);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(330, 664);
            this.label3.Name = "label3";
            this.label3.Text = "0 film";
            // 
            // pictureBox2
            // 
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.Location = new System.Drawing.Point(640, 330);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(170, 230);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(640, 568);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Text = "Trailer a ciclo";
            // 
            // button8
            // 
            this.button8.Click += new System.EventHandler(this.button8_Click);
            this.button8.Location = new System.Drawing.Point(640, 590);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(170, 23);
            this.button8.Text = "Trailer";
            // 
            // button9
            // 
            this.button9.Click += new System.EventHandler(this.button9_Click);
            this.button9.Location = new System.Drawing.Point(640, 618);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(170, 23);
            this.button9.Text = "Enciclopedia";
            // 
            // button10
            // 
            this.button10.Click += new System.EventHandler(this.button10_Click);
            this.button10.Location = new System.Drawing.Point(820, 330);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(170, 23);
            this.button10.Text = "Telefilm e cartoni";
            // 
            // button11
            // 
            this.button11.Click += new System.EventHandler(this.button11_Click);
            this.button11.Location = new System.Drawing.Point(820, 358);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(170, 23);
            this.button11.Text = "Eventi sportivi";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(820, 390);
            this.label8.Name = "label8";
            this.label8.Text = "Streaming italiano";
            // 
            // listBox3
            // 
            this.listBox3.HorizontalScrollbar = true;
            this.listBox3.Location = new System.Drawing.Point(820, 405);
            this.listBox3.Name = "listBox3";
            this.listBox3.Size = new System.Drawing.Size(170, 199);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(820, 608);
            this.label9.Name = "label9";
            this.label9.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(820, 626);
            this.label7.Name = "label7";
            this.label7.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(820, 644);
            this.label5.Name = "label5";
            this.label5.Text = "";
            // 
            // progressBar2
            // 
            this.progressBar2.Step = 1;
            this.progressBar2.Location = new System.Drawing.Point(10, 684);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(980, 12);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Visible = false;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(20, 20);
            // 
            // webBrowser2
            // 
            this.webBrowser2.Visible = false;
            this.webBrowser2.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            this.webBrowser2.Location = new System.Drawing.Point(0, 0);
            this.webBrowser2.Name = "webBrowser2";
            this.webBrowser2.Size = new System.Drawing.Size(20, 20);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 705);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.checkBox4);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.listBox5);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.listBox6);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.radioButton4);
            this.Controls.Add(this.radioButton5);
            this.Controls.Add(this.radioButton6);
            this.Controls.Add(this.radioButton7);
            this.Controls.Add(this.radioButton8);
            this.Controls.Add(this.radioButton9);
            this.Controls.Add(this.radioButton10);
            this.Controls.Add(this.radioButton11);
            this.Controls.Add(this.comboBox4);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.listBox4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.button11);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.listBox3);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.progressBar2);
            this.Controls.Add(this.webBrowser1);
            this.Controls.Add(this.webBrowser2);
            this.Name = "Form1";
            this.Text = "Cerca film, telefilm e cartoni";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox textBox1;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox textBox4;
        public System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox textBox5;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.Button button2;
        public System.Windows.Forms.PictureBox pictureBox1;
        public System.Windows.Forms.CheckBox checkBox2;
        public System.Windows.Forms.CheckBox checkBox3;
        public System.Windows.Forms.CheckBox checkBox4;
        public System.Windows.Forms.LinkLabel linkLabel1;
        public System.Windows.Forms.Label label21;
        public System.Windows.Forms.Label label22;
        public System.Windows.Forms.Label label20;
        public System.Windows.Forms.TextBox textBox3;
        public System.Windows.Forms.ListBox listBox1;
        public System.Windows.Forms.ListBox listBox2;
        public System.Windows.Forms.ProgressBar progressBar1;
        public System.Windows.Forms.Label label10;
        public System.Windows.Forms.ComboBox comboBox1;
        public System.Windows.Forms.Button button3;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.ListBox listBox5;
        public System.Windows.Forms.Label label12;
        public System.Windows.Forms.ListBox listBox6;
        public System.Windows.Forms.RadioButton radioButton3;
        public System.Windows.Forms.RadioButton radioButton4;
        public System.Windows.Forms.RadioButton radioButton5;
        public System.Windows.Forms.RadioButton radioButton6;
        public System.Windows.Forms.RadioButton radioButton7;
        public System.Windows.Forms.RadioButton radioButton8;
        public System.Windows.Forms.RadioButton radioButton9;
        public System.Windows.Forms.RadioButton radioButton10;
        public System.Windows.Forms.RadioButton radioButton11;
        public System.Windows.Forms.ComboBox comboBox4;
        public System.Windows.Forms.ComboBox comboBox2;
        public System.Windows.Forms.Button button4;
        public System.Windows.Forms.Button button5;
        public System.Windows.Forms.Button button6;
        public System.Windows.Forms.Label label13;
        public System.Windows.Forms.TextBox textBox2;
        public System.Windows.Forms.Button button7;
        public System.Windows.Forms.ListBox listBox4;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.PictureBox pictureBox2;
        public System.Windows.Forms.CheckBox checkBox1;
        public System.Windows.Forms.Button button8;
        public System.Windows.Forms.Button button9;
        public System.Windows.Forms.Button button10;
        public System.Windows.Forms.Button button11;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.ListBox listBox3;
        public System.Windows.Forms.Label label9;
        public System.Windows.Forms.Label label7;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.ProgressBar progressBar2;
        public System.Windows.Forms.WebBrowser webBrowser1;
        public System.Windows.Forms.WebBrowser webBrowser2;
    }
}
