namespace EASY
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.bunifuImageButton2 = new Bunifu.Framework.UI.BunifuImageButton();
            this.bunifuImageButton1 = new Bunifu.Framework.UI.BunifuImageButton();
            this.panelMenu = new System.Windows.Forms.Panel();
            this.button8 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.materialTabControl1 = new MaterialSkin.Controls.MaterialTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.textBoxDisplay3 = new EASY.TextBoxDisplay();
            this.DPHinfo = new System.Windows.Forms.Label();
            this.DphLabel = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button27 = new System.Windows.Forms.Button();
            this.D7 = new System.Windows.Forms.Button();
            this.D8 = new System.Windows.Forms.Button();
            this.D9 = new System.Windows.Forms.Button();
            this.D4 = new System.Windows.Forms.Button();
            this.D5 = new System.Windows.Forms.Button();
            this.D6 = new System.Windows.Forms.Button();
            this.D1 = new System.Windows.Forms.Button();
            this.D2 = new System.Windows.Forms.Button();
            this.D3 = new System.Windows.Forms.Button();
            this.D0 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.BUT21 = new System.Windows.Forms.Button();
            this.BUT15 = new System.Windows.Forms.Button();
            this.BUT10 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.label_kategorie = new System.Windows.Forms.Label();
            this.button10 = new System.Windows.Forms.Button();
            this.panel15 = new System.Windows.Forms.Panel();
            this.button20 = new System.Windows.Forms.Button();
            this.button21 = new System.Windows.Forms.Button();
            this.button22 = new System.Windows.Forms.Button();
            this.button19 = new System.Windows.Forms.Button();
            this.button23 = new System.Windows.Forms.Button();
            this.button24 = new System.Windows.Forms.Button();
            this.button26 = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.panel22 = new System.Windows.Forms.Panel();
            this.button15 = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.button16 = new System.Windows.Forms.Button();
            this.labelPocet = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.button9 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.button25 = new System.Windows.Forms.Button();
            this.panelUctenka = new System.Windows.Forms.Panel();
            this.flowUctenka = new System.Windows.Forms.FlowLayoutPanel();
            this.uctenka_label1 = new System.Windows.Forms.Label();
            this.uctenka_label2 = new System.Windows.Forms.Label();
            this.uctenka_label3 = new System.Windows.Forms.Label();
            this.uctenka_label4 = new System.Windows.Forms.Label();
            this.uctenka_label5 = new System.Windows.Forms.Label();
            this.uctenka_label6 = new System.Windows.Forms.Label();
            this.uctenka_label7 = new System.Windows.Forms.Label();
            this.uctenka_label8 = new System.Windows.Forms.Label();
            this.uctenka_label9 = new System.Windows.Forms.Label();
            this.uctenka_label10 = new System.Windows.Forms.Label();
            this.uctenka_label11 = new System.Windows.Forms.Label();
            this.uctenka_profil = new System.Windows.Forms.Label();
            this.uctenka_labelrezim = new System.Windows.Forms.Label();
            this.uctenka_labelcode = new System.Windows.Forms.Label();
            this.uctenka_labelzobraz = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.labelMezisoucetbez = new System.Windows.Forms.Label();
            this.uctenka_mezisoucetbez = new System.Windows.Forms.Label();
            this.labelTaxdph = new System.Windows.Forms.Label();
            this.uctenka_taxdph = new System.Windows.Forms.Label();
            this.labelMezisoucets = new System.Windows.Forms.Label();
            this.uctenka_mezisoucets = new System.Windows.Forms.Label();
            this.labelCelkem = new System.Windows.Forms.Label();
            this.uctenka_celkem = new System.Windows.Forms.Label();
            this.uctenka_labeltext = new System.Windows.Forms.Label();
            this.button18 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.panel3.SuspendLayout();
            this.panelMenu.SuspendLayout();
            this.materialTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel15.SuspendLayout();
            this.panel22.SuspendLayout();
            this.panelUctenka.SuspendLayout();
            this.flowUctenka.SuspendLayout();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            //
            // panel3
            //
            this.panel3.BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            this.panel3.Controls.Add(this.labelTitle);
            this.panel3.Controls.Add(this.bunifuImageButton2);
            this.panel3.Controls.Add(this.bunifuImageButton1);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1010, 36);
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            //
            // labelTitle
            //
            this.labelTitle.ForeColor = System.Drawing.Color.Gold;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(10, 8);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(300, 20);
            this.labelTitle.Text = "EASY - pokladní aplikace";
            //
            // bunifuImageButton2
            //
            this.bunifuImageButton2.BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            this.bunifuImageButton2.Image = global::EASY.Properties.Resources.img_minimize;
            this.bunifuImageButton2.Location = new System.Drawing.Point(940, 4);
            this.bunifuImageButton2.Name = "bunifuImageButton2";
            this.bunifuImageButton2.Size = new System.Drawing.Size(28, 28);
            this.bunifuImageButton2.Click += new System.EventHandler(this.bunifuImageButton2_Click);
            this.bunifuImageButton2.MouseEnter += new System.EventHandler(this.bunifuImageButton2_MouseEnter);
            this.bunifuImageButton2.MouseLeave += new System.EventHandler(this.bunifuImageButton2_MouseLeave);
            //
            // bunifuImageButton1
            //
            this.bunifuImageButton1.BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            this.bunifuImageButton1.Image = global::EASY.Properties.Resources.img_close;
            this.bunifuImageButton1.Location = new System.Drawing.Point(975, 4);
            this.bunifuImageButton1.Name = "bunifuImageButton1";
            this.bunifuImageButton1.Size = new System.Drawing.Size(28, 28);
            this.bunifuImageButton1.Click += new System.EventHandler(this.bunifuImageButton1_Click);
            this.bunifuImageButton1.MouseEnter += new System.EventHandler(this.bunifuImageButton1_MouseEnter);
            this.bunifuImageButton1.MouseLeave += new System.EventHandler(this.bunifuImageButton1_MouseLeave);
            //
            // panelMenu
            //
            this.panelMenu.BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            this.panelMenu.Controls.Add(this.button8);
            this.panelMenu.Controls.Add(this.button4);
            this.panelMenu.Controls.Add(this.button12);
            this.panelMenu.Controls.Add(this.button2);
            this.panelMenu.Controls.Add(this.button3);
            this.panelMenu.Controls.Add(this.button1);
            this.panelMenu.Controls.Add(this.button5);
            this.panelMenu.Location = new System.Drawing.Point(0, 36);
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(150, 624);
            //
            // button8
            //
            this.button8.BackColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.button8.ForeColor = System.Drawing.Color.Gold;
            this.button8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.button8.Location = new System.Drawing.Point(5, 10);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(140, 50);
            this.button8.Text = "F1 Kategorie";
            this.button8.Click += new System.EventHandler(this.button8_Click);
            //
            // button4
            //
            this.button4.BackColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.button4.ForeColor = System.Drawing.Color.Gold;
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.button4.Location = new System.Drawing.Point(5, 68);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(140, 50);
            this.button4.Text = "F2 Účtenky";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            //
            // button12
            //
            this.button12.BackColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.button12.ForeColor = System.Drawing.Color.Gold;
            this.button12.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button12.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.button12.Location = new System.Drawing.Point(5, 126);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(140, 50);
            this.button12.Text = "F3 Tržby";
            this.button12.Click += new System.EventHandler(this.button12_Click_1);
            //
            // button2
            //
            this.button2.BackColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.button2.ForeColor = System.Drawing.Color.Gold;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.button2.Location = new System.Drawing.Point(5, 244);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(140, 50);
            this.button2.Text = "Nastavení";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            //
            // button3
            //
            this.button3.BackColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.button3.ForeColor = System.Drawing.Color.Gold;
            this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.button3.Location = new System.Drawing.Point(5, 302);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(140, 50);
            this.button3.Text = "Usnadnění";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            //
            // button1
            //
            this.button1.BackColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.button1.ForeColor = System.Drawing.Color.Gold;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.button1.Location = new System.Drawing.Point(5, 360);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(140, 50);
            this.button1.Text = "O programu";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            //
            // button5
            //
            this.button5.BackColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.button5.ForeColor = System.Drawing.Color.Gold;
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.button5.Location = new System.Drawing.Point(5, 418);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(140, 50);
            this.button5.Text = "Administrator";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            //
            // materialTabControl1
            //
            this.materialTabControl1.Controls.Add(this.tabPage1);
            this.materialTabControl1.Controls.Add(this.tabPage2);
            this.materialTabControl1.Controls.Add(this.tabPage3);
            this.materialTabControl1.Controls.Add(this.tabPage4);
            this.materialTabControl1.Location = new System.Drawing.Point(155, 40);
            this.materialTabControl1.Name = "materialTabControl1";
            this.materialTabControl1.Size = new System.Drawing.Size(480, 615);
            //
            // tabPage1
            //
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.tabPage1.Controls.Add(this.textBoxDisplay3);
            this.tabPage1.Controls.Add(this.DPHinfo);
            this.tabPage1.Controls.Add(this.DphLabel);
            this.tabPage1.Controls.Add(this.textBox2);
            this.tabPage1.Controls.Add(this.button27);
            this.tabPage1.Controls.Add(this.D7);
            this.tabPage1.Controls.Add(this.D8);
            this.tabPage1.Controls.Add(this.D9);
            this.tabPage1.Controls.Add(this.D4);
            this.tabPage1.Controls.Add(this.D5);
            this.tabPage1.Controls.Add(this.D6);
            this.tabPage1.Controls.Add(this.D1);
            this.tabPage1.Controls.Add(this.D2);
            this.tabPage1.Controls.Add(this.D3);
            this.tabPage1.Controls.Add(this.D0);
            this.tabPage1.Controls.Add(this.button14);
            this.tabPage1.Controls.Add(this.BUT21);
            this.tabPage1.Controls.Add(this.BUT15);
            this.tabPage1.Controls.Add(this.BUT10);
            this.tabPage1.Controls.Add(this.button7);
            this.tabPage1.Location = new System.Drawing.Point(4, 5);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(472, 606);
            this.tabPage1.Text = "tabPage1";
            //
            // tabPage2
            //
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.tabPage2.Controls.Add(this.label_kategorie);
            this.tabPage2.Controls.Add(this.button10);
            this.tabPage2.Controls.Add(this.panel15);
            this.tabPage2.Controls.Add(this.button20);
            this.tabPage2.Location = new System.Drawing.Point(4, 5);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(472, 606);
            this.tabPage2.Text = "tabPage2";
            //
            // tabPage3
            //
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.tabPage3.Controls.Add(this.button21);
            this.tabPage3.Controls.Add(this.button22);
            this.tabPage3.Controls.Add(this.button19);
            this.tabPage3.Controls.Add(this.button23);
            this.tabPage3.Controls.Add(this.button24);
            this.tabPage3.Controls.Add(this.button26);
            this.tabPage3.Controls.Add(this.label20);
            this.tabPage3.Controls.Add(this.panel22);
            this.tabPage3.Controls.Add(this.button15);
            this.tabPage3.Controls.Add(this.label11);
            this.tabPage3.Controls.Add(this.button16);
            this.tabPage3.Controls.Add(this.labelPocet);
            this.tabPage3.Controls.Add(this.label10);
            this.tabPage3.Controls.Add(this.button9);
            this.tabPage3.Location = new System.Drawing.Point(4, 5);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(472, 606);
            this.tabPage3.Text = "tabPage3";
            //
            // tabPage4
            //
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.tabPage4.Controls.Add(this.button11);
            this.tabPage4.Controls.Add(this.button13);
            this.tabPage4.Controls.Add(this.button25);
            this.tabPage4.Location = new System.Drawing.Point(4, 5);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(472, 606);
            this.tabPage4.Text = "tabPage4";
            //
            // textBoxDisplay3
            //
            this.textBoxDisplay3.Font = new System.Drawing.Font("Microsoft Sans Serif", 26F, System.Drawing.FontStyle.Bold);
            this.textBoxDisplay3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBoxDisplay3.TabStop = false;
            this.textBoxDisplay3.Location = new System.Drawing.Point(10, 10);
            this.textBoxDisplay3.Name = "textBoxDisplay3";
            this.textBoxDisplay3.Size = new System.Drawing.Size(450, 50);
            this.textBoxDisplay3.Text = "0";
            //
            // DPHinfo
            //
            this.DPHinfo.ForeColor = System.Drawing.Color.Gold;
            this.DPHinfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.DPHinfo.Location = new System.Drawing.Point(10, 68);
            this.DPHinfo.Name = "DPHinfo";
            this.DPHinfo.Size = new System.Drawing.Size(220, 20);
            this.DPHinfo.Text = "";
            //
            // DphLabel
            //
            this.DphLabel.ForeColor = System.Drawing.Color.Gold;
            this.DphLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.DphLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.DphLabel.Location = new System.Drawing.Point(240, 68);
            this.DphLabel.Name = "DphLabel";
            this.DphLabel.Size = new System.Drawing.Size(220, 20);
            this.DphLabel.Text = "";
            //
            // textBox2
            //
            this.textBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.textBox2.ReadOnly = true;
            this.textBox2.TabStop = false;
            this.textBox2.Location = new System.Drawing.Point(10, 95);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(330, 26);
            this.textBox2.Text = "Účtováno";
            //
            // button27
            //
            this.button27.BackColor = System.Drawing.Color.Firebrick;
            this.button27.ForeColor = System.Drawing.Color.White;
            this.button27.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.button27.Location = new System.Drawing.Point(350, 93);
            this.button27.Name = "button27";
            this.button27.Size = new System.Drawing.Size(110, 30);
            this.button27.Text = "F4 Text";
            this.button27.Click += new System.EventHandler(this.button27_Click);
            //
            // D7
            //
            this.D7.BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            this.D7.ForeColor = System.Drawing.Color.White;
            this.D7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.D7.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.D7.Location = new System.Drawing.Point(10, 135);
            this.D7.Name = "D7";
            this.D7.Size = new System.Drawing.Size(106, 76);
            this.D7.Text = "7";
            this.D7.Click += new System.EventHandler(this.Digits_Click);
            //
            // D8
            //
            this.D8.BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            this.D8.ForeColor = System.Drawing.Color.White;
            this.D8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.D8.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.D8.Location = new System.Drawing.Point(122, 135);
            this.D8.Name = "D8";
            this.D8.Size = new System.Drawing.Size(106, 76);
            this.D8.Text = "8";
            this.D8.Click += new System.EventHandler(this.Digits_Click);
            //
            // D9
            //
            this.D9.BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            this.D9.ForeColor = System.Drawing.Color.White;
            this.D9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.D9.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.D9.Location = new System.Drawing.Point(234, 135);
            this.D9.Name = "D9";
            this.D9.Size = new System.Drawing.Size(106, 76);
            this.D9.Text = "9";
            this.D9.Click += new System.EventHandler(this.Digits_Click);
            //
            // D4
            //
            this.D4.BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            this.D4.ForeColor = System.Drawing.Color.White;
            this.D4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.D4.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.D4.Location = new System.Drawing.Point(10, 217);
            this.D4.Name = "D4";
            this.D4.Size = new System.Drawing.Size(106, 76);
            this.D4.Text = "4";
            this.D4.Click += new System.EventHandler(this.Digits_Click);
            //
            // D5
            //
            this.D5.BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            this.D5.ForeColor = System.Drawing.Color.White;
            this.D5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.D5.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.D5.Location = new System.Drawing.Point(122, 217);
            this.D5.Name = "D5";
            this.D5.Size = new System.Drawing.Size(106, 76);
            this.D5.Text = "5";
            this.D5.Click += new System.EventHandler(this.Digits_Click);
            //
            // D6
            //
            this.D6.BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            this.D6.ForeColor = System.Drawing.Color.White;
            this.D6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.D6.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.D6.Location = new System.Drawing.Point(234, 217);
            this.D6.Name = "D6";
            this.D6.Size = new System.Drawing.Size(106, 76);
            this.D6.Text = "6";
            this.D6.Click += new System.EventHandler(this.Digits_Click);
            //
            // D1
            //
            this.D1.BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            this.D1.ForeColor = System.Drawing.Color.White;
            this.D1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.D1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.D1.Location = new System.Drawing.Point(10, 299);
            this.D1.Name = "D1";
            this.D1.Size = new System.Drawing.Size(106, 76);
            this.D1.Text = "1";
            this.D1.Click += new System.EventHandler(this.Digits_Click);
            //
            // D2
            //
            this.D2.BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            this.D2.ForeColor = System.Drawing.Color.White;
            this.D2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.D2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.D2.Location = new System.Drawing.Point(122, 299);
            this.D2.Name = "D2";
            this.D2.Size = new System.Drawing.Size(106, 76);
            this.D2.Text = "2";
            this.D2.Click += new System.EventHandler(this.Digits_Click);
            //
            // D3
            //
            this.D3.BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            this.D3.ForeColor = System.Drawing.Color.White;
            this.D3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.D3.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.D3.Location = new System.Drawing.Point(234, 299);
            this.D3.Name = "D3";
            this.D3.Size = new System.Drawing.Size(106, 76);
            this.D3.Text = "3";
            this.D3.Click += new System.EventHandler(this.Digits_Click);
            //
            // D0
            //
            this.D0.BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            this.D0.ForeColor = System.Drawing.Color.White;
            this.D0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.D0.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.D0.Location = new System.Drawing.Point(10, 381);
            this.D0.Name = "D0";
            this.D0.Size = new System.Drawing.Size(218, 76);
            this.D0.Text = "0";
            this.D0.Click += new System.EventHandler(this.Digits_Click);
            //
            // button14
            //
            this.button14.BackColor = System.Drawing.Color.Firebrick;
            this.button14.ForeColor = System.Drawing.Color.White;
            this.button14.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button14.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.button14.Location = new System.Drawing.Point(234, 381);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(106, 76);
            this.button14.Text = "C";
            this.button14.Click += new System.EventHandler(this.button14_Click);
            //
            // BUT21
            //
            this.BUT21.BackColor = System.Drawing.Color.Firebrick;
            this.BUT21.ForeColor = System.Drawing.Color.White;
            this.BUT21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BUT21.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.BUT21.Location = new System.Drawing.Point(350, 135);
            this.BUT21.Name = "BUT21";
            this.BUT21.Size = new System.Drawing.Size(110, 76);
            this.BUT21.Text = "21%";
            this.BUT21.Click += new System.EventHandler(this.button15_Click);
            //
            // BUT15
            //
            this.BUT15.BackColor = System.Drawing.Color.Firebrick;
            this.BUT15.ForeColor = System.Drawing.Color.White;
            this.BUT15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BUT15.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.BUT15.Location = new System.Drawing.Point(350, 217);
            this.BUT15.Name = "BUT15";
            this.BUT15.Size = new System.Drawing.Size(110, 76);
            this.BUT15.Text = "15%";
            this.BUT15.Click += new System.EventHandler(this.button15_Click);
            //
            // BUT10
            //
            this.BUT10.BackColor = System.Drawing.Color.Firebrick;
            this.BUT10.ForeColor = System.Drawing.Color.White;
            this.BUT10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BUT10.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold);
            this.BUT10.Location = new System.Drawing.Point(350, 299);
            this.BUT10.Name = "BUT10";
            this.BUT10.Size = new System.Drawing.Size(110, 76);
            this.BUT10.Text = "10%";
            this.BUT10.Click += new System.EventHandler(this.button15_Click);
            //
            // button7
            //
            this.button7.BackColor = System.Drawing.Color.ForestGreen;
            this.button7.ForeColor = System.Drawing.Color.White;
            this.button7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button7.Font = new System.Drawing.Font("Microsoft Sans Serif", 26F, System.Drawing.FontStyle.Bold);
            this.button7.Location = new System.Drawing.Point(350, 381);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(110, 76);
            this.button7.Text = "+";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            //
            // label_kategorie
            //
            this.label_kategorie.ForeColor = System.Drawing.Color.Gold;
            this.label_kategorie.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_kategorie.Location = new System.Drawing.Point(10, 10);
            this.label_kategorie.Name = "label_kategorie";
            this.label_kategorie.Size = new System.Drawing.Size(300, 24);
            this.label_kategorie.Text = "";
            //
            // button10
            //
            this.button10.BackColor = System.Drawing.Color.Firebrick;
            this.button10.ForeColor = System.Drawing.Color.White;
            this.button10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.button10.Location = new System.Drawing.Point(320, 6);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(140, 32);
            this.button10.Text = "Správa kategorií";
            this.button10.Click += new System.EventHandler(this.button10_Click);
            //
            // panel15
            //
            this.panel15.AutoScroll = true;
            this.panel15.Location = new System.Drawing.Point(10, 45);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(455, 510);
            //
            // button20
            //
            this.button20.BackColor = System.Drawing.Color.Firebrick;
            this.button20.ForeColor = System.Drawing.Color.White;
            this.button20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.button20.Location = new System.Drawing.Point(320, 562);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(140, 34);
            this.button20.Text = "F3 Tržby";
            this.button20.Click += new System.EventHandler(this.button20_Click);
            //
            // button21
            //
            this.button21.BackColor = System.Drawing.Color.Firebrick;
            this.button21.ForeColor = System.Drawing.Color.White;
            this.button21.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.button21.Location = new System.Drawing.Point(10, 6);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(220, 34);
            this.button21.Text = "Vystavené účtenky";
            this.button21.Click += new System.EventHandler(this.button21_Click);
            //
            // button22
            //
            this.button22.BackColor = System.Drawing.Color.Firebrick;
            this.button22.ForeColor = System.Drawing.Color.White;
            this.button22.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.button22.Location = new System.Drawing.Point(240, 6);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(220, 34);
            this.button22.Text = "Evidované účtenky";
            this.button22.Click += new System.EventHandler(this.button22_Click);
            //
            // button19
            //
            this.button19.BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            this.button19.ForeColor = System.Drawing.Color.Gold;
            this.button19.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.button19.Enabled = false;
            this.button19.Location = new System.Drawing.Point(10, 46);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(110, 30);
            this.button19.Text = "Vše";
            this.button19.Click += new System.EventHandler(this.button19_Click);
            //
            // button23
            //
            this.button23.BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            this.button23.ForeColor = System.Drawing.Color.Gold;
            this.button23.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.button23.Enabled = false;
            this.button23.Location = new System.Drawing.Point(125, 46);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(110, 30);
            this.button23.Text = "Storno";
            this.button23.Click += new System.EventHandler(this.button23_Click);
            //
            // button24
            //
            this.button24.BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            this.button24.ForeColor = System.Drawing.Color.Gold;
            this.button24.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.button24.Enabled = false;
            this.button24.Location = new System.Drawing.Point(240, 46);
            this.button24.Name = "button24";
            this.button24.Size = new System.Drawing.Size(110, 30);
            this.button24.Text = "Neevidované";
            this.button24.Click += new System.EventHandler(this.button24_Click);
            //
            // button26
            //
            this.button26.BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            this.button26.ForeColor = System.Drawing.Color.Gold;
            this.button26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.button26.Location = new System.Drawing.Point(420, 46);
            this.button26.Name = "button26";
            this.button26.Size = new System.Drawing.Size(40, 30);
            this.button26.Text = "X";
            this.button26.Click += new System.EventHandler(this.button26_Click);
            //
            // label20
            //
            this.label20.ForeColor = System.Drawing.Color.Gold;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.label20.Location = new System.Drawing.Point(10, 84);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(450, 22);
            this.label20.Text = "";
            //
            // panel22
            //
            this.panel22.Location = new System.Drawing.Point(10, 110);
            this.panel22.Name = "panel22";
            this.panel22.Size = new System.Drawing.Size(450, 420);
            //
            // button15
            //
            this.button15.BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            this.button15.ForeColor = System.Drawing.Color.Gold;
            this.button15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button15.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.button15.Location = new System.Drawing.Point(10, 540);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(60, 34);
            this.button15.Text = "<";
            this.button15.Click += new System.EventHandler(this.button15_Click_1);
            //
            // label11
            //
            this.label11.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label11.Location = new System.Drawing.Point(75, 548);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(40, 20);
            this.label11.Text = "1";
            //
            // button16
            //
            this.button16.BackColor = System.Drawing.Color.FromArgb(24, 24, 24);
            this.button16.ForeColor = System.Drawing.Color.Gold;
            this.button16.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button16.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.button16.Location = new System.Drawing.Point(120, 540);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(60, 34);
            this.button16.Text = ">";
            this.button16.Click += new System.EventHandler(this.button16_Click);
            //
            // labelPocet
            //
            this.labelPocet.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.labelPocet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelPocet.Location = new System.Drawing.Point(190, 548);
            this.labelPocet.Name = "labelPocet";
            this.labelPocet.Size = new System.Drawing.Size(60, 20);
            this.labelPocet.Text = "Počet:";
            //
            // label10
            //
            this.label10.ForeColor = System.Drawing.Color.FromArgb(249, 249, 249);
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label10.Location = new System.Drawing.Point(250, 548);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 20);
            this.label10.Text = "0";
            //
            // button9
            //
            this.button9.BackColor = System.Drawing.Color.Firebrick;
            this.button9.ForeColor = System.Drawing.Color.White;
            this.button9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.button9.Enabled = false;
            this.button9.Location = new System.Drawing.Point(320, 540);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(140, 34);
            this.button9.Text = "Tisk";
            this.button9.Click += new System.EventHandler(this.button9_Click);
            //
            // button11
            //
            this.button11.BackColor = System.Drawing.Color.Firebrick;
            this.button11.ForeColor = System.Drawing.Color.White;
            this.button11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button11.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.button11.Location = new System.Drawing.Point(10, 10);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(450, 50);
            this.button11.Text = "Tisk tržby za tento měsíc";
            this.button11.Click += new System.EventHandler(this.button11_Click);
            //
            // button13
            //
            this.button13.BackColor = System.Drawing.Color.Firebrick;
            this.button13.ForeColor = System.Drawing.Color.White;
            this.button13.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.button13.Location = new System.Drawing.Point(10, 70);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(450, 50);
            this.button13.Text = "Tisk tržby za minulý měsíc";
            this.button13.Click += new System.EventHandler(this.button13_Click);
            //
            // button25
            //
            this.button25.BackColor = System.Drawing.Color.Firebrick;
            this.button25.ForeColor = System.Drawing.Color.White;
            this.button25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button25.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.button25.Location = new System.Drawing.Point(10, 130);
            this.button25.Name = "button25";
            this.button25.Size = new System.Drawing.Size(450, 50);
            this.button25.Text = "Seznam měsíců";
            this.button25.Click += new System.EventHandler(this.button25_Click);
            //
            // panelUctenka
            //
            this.panelUctenka.BackColor = System.Drawing.Color.White;
            this.panelUctenka.Controls.Add(this.flowUctenka);
            this.panelUctenka.Controls.Add(this.panel9);
            this.panelUctenka.Controls.Add(this.labelMezisoucetbez);
            this.panelUctenka.Controls.Add(this.uctenka_mezisoucetbez);
            this.panelUctenka.Controls.Add(this.labelTaxdph);
            this.panelUctenka.Controls.Add(this.uctenka_taxdph);
            this.panelUctenka.Controls.Add(this.labelMezisoucets);
            this.panelUctenka.Controls.Add(this.uctenka_mezisoucets);
            this.panelUctenka.Controls.Add(this.labelCelkem);
            this.panelUctenka.Controls.Add(this.uctenka_celkem);
            this.panelUctenka.Controls.Add(this.uctenka_labeltext);
            this.panelUctenka.Controls.Add(this.button18);
            this.panelUctenka.Controls.Add(this.button6);
            this.panelUctenka.Location = new System.Drawing.Point(640, 40);
            this.panelUctenka.Name = "panelUctenka";
            this.panelUctenka.Size = new System.Drawing.Size(365, 615);
            //
            // flowUctenka
            //
            this.flowUctenka.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowUctenka.WrapContents = false;
            this.flowUctenka.Controls.Add(this.uctenka_label1);
            this.flowUctenka.Controls.Add(this.uctenka_label2);
            this.flowUctenka.Controls.Add(this.uctenka_label3);
            this.flowUctenka.Controls.Add(this.uctenka_label4);
            this.flowUctenka.Controls.Add(this.uctenka_label5);
            this.flowUctenka.Controls.Add(this.uctenka_label6);
            this.flowUctenka.Controls.Add(this.uctenka_label7);
            this.flowUctenka.Controls.Add(this.uctenka_label8);
            this.flowUctenka.Controls.Add(this.uctenka_label9);
            this.flowUctenka.Controls.Add(this.uctenka_label10);
            this.flowUctenka.Controls.Add(this.uctenka_label11);
            this.flowUctenka.Controls.Add(this.uctenka_profil);
            this.flowUctenka.Controls.Add(this.uctenka_labelrezim);
            this.flowUctenka.Controls.Add(this.uctenka_labelcode);
            this.flowUctenka.Controls.Add(this.uctenka_labelzobraz);
            this.flowUctenka.Location = new System.Drawing.Point(5, 5);
            this.flowUctenka.Name = "flowUctenka";
            this.flowUctenka.Size = new System.Drawing.Size(355, 200);
            //
            // uctenka_label1
            //
            this.uctenka_label1.ForeColor = System.Drawing.Color.Black;
            this.uctenka_label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.uctenka_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uctenka_label1.Margin = new System.Windows.Forms.Padding(0);
            this.uctenka_label1.Location = new System.Drawing.Point(0, 0);
            this.uctenka_label1.Name = "uctenka_label1";
            this.uctenka_label1.Size = new System.Drawing.Size(350, 22);
            this.uctenka_label1.Text = "";
            //
            // uctenka_label2
            //
            this.uctenka_label2.ForeColor = System.Drawing.Color.Black;
            this.uctenka_label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.uctenka_label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uctenka_label2.Margin = new System.Windows.Forms.Padding(0);
            this.uctenka_label2.Location = new System.Drawing.Point(0, 0);
            this.uctenka_label2.Name = "uctenka_label2";
            this.uctenka_label2.Size = new System.Drawing.Size(350, 13);
            this.uctenka_label2.Text = "";
            //
            // uctenka_label3
            //
            this.uctenka_label3.ForeColor = System.Drawing.Color.Black;
            this.uctenka_label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.uctenka_label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uctenka_label3.Margin = new System.Windows.Forms.Padding(0);
            this.uctenka_label3.Location = new System.Drawing.Point(0, 0);
            this.uctenka_label3.Name = "uctenka_label3";
            this.uctenka_label3.Size = new System.Drawing.Size(350, 13);
            this.uctenka_label3.Text = "";
            //
            // uctenka_label4
            //
            this.uctenka_label4.ForeColor = System.Drawing.Color.Black;
            this.uctenka_label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.uctenka_label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uctenka_label4.Margin = new System.Windows.Forms.Padding(0);
            this.uctenka_label4.Location = new System.Drawing.Point(0, 0);
            this.uctenka_label4.Name = "uctenka_label4";
            this.uctenka_label4.Size = new System.Drawing.Size(350, 13);
            this.uctenka_label4.Text = "";
            //
            // uctenka_label5
            //
            this.uctenka_label5.ForeColor = System.Drawing.Color.Black;
            this.uctenka_label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.uctenka_label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uctenka_label5.Margin = new System.Windows.Forms.Padding(0);
            this.uctenka_label5.Location = new System.Drawing.Point(0, 0);
            this.uctenka_label5.Name = "uctenka_label5";
            this.uctenka_label5.Size = new System.Drawing.Size(350, 13);
            this.uctenka_label5.Text = "";
            //
            // uctenka_label6
            //
            this.uctenka_label6.ForeColor = System.Drawing.Color.Black;
            this.uctenka_label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.uctenka_label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uctenka_label6.Margin = new System.Windows.Forms.Padding(0);
            this.uctenka_label6.Location = new System.Drawing.Point(0, 0);
            this.uctenka_label6.Name = "uctenka_label6";
            this.uctenka_label6.Size = new System.Drawing.Size(350, 13);
            this.uctenka_label6.Text = "";
            //
            // uctenka_label7
            //
            this.uctenka_label7.ForeColor = System.Drawing.Color.Black;
            this.uctenka_label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.uctenka_label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uctenka_label7.Margin = new System.Windows.Forms.Padding(0);
            this.uctenka_label7.Location = new System.Drawing.Point(0, 0);
            this.uctenka_label7.Name = "uctenka_label7";
            this.uctenka_label7.Size = new System.Drawing.Size(350, 13);
            this.uctenka_label7.Text = "";
            //
            // uctenka_label8
            //
            this.uctenka_label8.ForeColor = System.Drawing.Color.Black;
            this.uctenka_label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.uctenka_label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uctenka_label8.Margin = new System.Windows.Forms.Padding(0);
            this.uctenka_label8.Location = new System.Drawing.Point(0, 0);
            this.uctenka_label8.Name = "uctenka_label8";
            this.uctenka_label8.Size = new System.Drawing.Size(350, 13);
            this.uctenka_label8.Text = "";
            //
            // uctenka_label9
            //
            this.uctenka_label9.ForeColor = System.Drawing.Color.Black;
            this.uctenka_label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.uctenka_label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uctenka_label9.Margin = new System.Windows.Forms.Padding(0);
            this.uctenka_label9.Location = new System.Drawing.Point(0, 0);
            this.uctenka_label9.Name = "uctenka_label9";
            this.uctenka_label9.Size = new System.Drawing.Size(350, 13);
            this.uctenka_label9.Text = "";
            //
            // uctenka_label10
            //
            this.uctenka_label10.ForeColor = System.Drawing.Color.Black;
            this.uctenka_label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.uctenka_label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uctenka_label10.Margin = new System.Windows.Forms.Padding(0);
            this.uctenka_label10.Location = new System.Drawing.Point(0, 0);
            this.uctenka_label10.Name = "uctenka_label10";
            this.uctenka_label10.Size = new System.Drawing.Size(350, 13);
            this.uctenka_label10.Text = "";
            //
            // uctenka_label11
            //
            this.uctenka_label11.ForeColor = System.Drawing.Color.Black;
            this.uctenka_label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.uctenka_label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uctenka_label11.Margin = new System.Windows.Forms.Padding(0);
            this.uctenka_label11.Location = new System.Drawing.Point(0, 0);
            this.uctenka_label11.Name = "uctenka_label11";
            this.uctenka_label11.Size = new System.Drawing.Size(350, 13);
            this.uctenka_label11.Text = "";
            //
            // uctenka_profil
            //
            this.uctenka_profil.ForeColor = System.Drawing.Color.Black;
            this.uctenka_profil.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.uctenka_profil.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uctenka_profil.Margin = new System.Windows.Forms.Padding(0);
            this.uctenka_profil.Location = new System.Drawing.Point(0, 0);
            this.uctenka_profil.Name = "uctenka_profil";
            this.uctenka_profil.Size = new System.Drawing.Size(350, 13);
            this.uctenka_profil.Text = "";
            //
            // uctenka_labelrezim
            //
            this.uctenka_labelrezim.ForeColor = System.Drawing.Color.Black;
            this.uctenka_labelrezim.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.uctenka_labelrezim.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uctenka_labelrezim.Margin = new System.Windows.Forms.Padding(0);
            this.uctenka_labelrezim.Location = new System.Drawing.Point(0, 0);
            this.uctenka_labelrezim.Name = "uctenka_labelrezim";
            this.uctenka_labelrezim.Size = new System.Drawing.Size(350, 13);
            this.uctenka_labelrezim.Text = "";
            //
            // uctenka_labelcode
            //
            this.uctenka_labelcode.ForeColor = System.Drawing.Color.Black;
            this.uctenka_labelcode.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.uctenka_labelcode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uctenka_labelcode.Margin = new System.Windows.Forms.Padding(0);
            this.uctenka_labelcode.Location = new System.Drawing.Point(0, 0);
            this.uctenka_labelcode.Name = "uctenka_labelcode";
            this.uctenka_labelcode.Size = new System.Drawing.Size(350, 13);
            this.uctenka_labelcode.Text = "";
            //
            // uctenka_labelzobraz
            //
            this.uctenka_labelzobraz.ForeColor = System.Drawing.Color.Black;
            this.uctenka_labelzobraz.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F);
            this.uctenka_labelzobraz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uctenka_labelzobraz.Margin = new System.Windows.Forms.Padding(0);
            this.uctenka_labelzobraz.Location = new System.Drawing.Point(0, 0);
            this.uctenka_labelzobraz.Name = "uctenka_labelzobraz";
            this.uctenka_labelzobraz.Size = new System.Drawing.Size(350, 13);
            this.uctenka_labelzobraz.Text = "";
            //
            // panel9
            //
            this.panel9.AutoScroll = true;
            this.panel9.BackColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.panel9.Location = new System.Drawing.Point(5, 210);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(355, 230);
            //
            // labelMezisoucetbez
            //
            this.labelMezisoucetbez.ForeColor = System.Drawing.Color.Black;
            this.labelMezisoucetbez.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.labelMezisoucetbez.Location = new System.Drawing.Point(5, 445);
            this.labelMezisoucetbez.Name = "labelMezisoucetbez";
            this.labelMezisoucetbez.Size = new System.Drawing.Size(180, 18);
            this.labelMezisoucetbez.Text = "Mezisoučet bez DPH:";
            //
            // uctenka_mezisoucetbez
            //
            this.uctenka_mezisoucetbez.ForeColor = System.Drawing.Color.Black;
            this.uctenka_mezisoucetbez.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.uctenka_mezisoucetbez.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.uctenka_mezisoucetbez.Location = new System.Drawing.Point(185, 445);
            this.uctenka_mezisoucetbez.Name = "uctenka_mezisoucetbez";
            this.uctenka_mezisoucetbez.Size = new System.Drawing.Size(175, 18);
            this.uctenka_mezisoucetbez.Text = "0,00 Kč";
            //
            // labelTaxdph
            //
            this.labelTaxdph.ForeColor = System.Drawing.Color.Black;
            this.labelTaxdph.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.labelTaxdph.Location = new System.Drawing.Point(5, 463);
            this.labelTaxdph.Name = "labelTaxdph";
            this.labelTaxdph.Size = new System.Drawing.Size(180, 18);
            this.labelTaxdph.Text = "DPH/TAX";
            //
            // uctenka_taxdph
            //
            this.uctenka_taxdph.ForeColor = System.Drawing.Color.Black;
            this.uctenka_taxdph.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.uctenka_taxdph.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.uctenka_taxdph.Location = new System.Drawing.Point(185, 463);
            this.uctenka_taxdph.Name = "uctenka_taxdph";
            this.uctenka_taxdph.Size = new System.Drawing.Size(175, 18);
            this.uctenka_taxdph.Text = "0,00 Kč";
            //
            // labelMezisoucets
            //
            this.labelMezisoucets.ForeColor = System.Drawing.Color.Black;
            this.labelMezisoucets.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.labelMezisoucets.Location = new System.Drawing.Point(5, 481);
            this.labelMezisoucets.Name = "labelMezisoucets";
            this.labelMezisoucets.Size = new System.Drawing.Size(180, 18);
            this.labelMezisoucets.Text = "Mezisoučet";
            //
            // uctenka_mezisoucets
            //
            this.uctenka_mezisoucets.ForeColor = System.Drawing.Color.Black;
            this.uctenka_mezisoucets.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.uctenka_mezisoucets.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.uctenka_mezisoucets.Location = new System.Drawing.Point(185, 481);
            this.uctenka_mezisoucets.Name = "uctenka_mezisoucets";
            this.uctenka_mezisoucets.Size = new System.Drawing.Size(175, 18);
            this.uctenka_mezisoucets.Text = "0,00 Kč";
            //
            // labelCelkem
            //
            this.labelCelkem.ForeColor = System.Drawing.Color.Black;
            this.labelCelkem.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.labelCelkem.Location = new System.Drawing.Point(5, 499);
            this.labelCelkem.Name = "labelCelkem";
            this.labelCelkem.Size = new System.Drawing.Size(180, 18);
            this.labelCelkem.Text = "CELKEM";
            //
            // uctenka_celkem
            //
            this.uctenka_celkem.ForeColor = System.Drawing.Color.Black;
            this.uctenka_celkem.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.uctenka_celkem.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.uctenka_celkem.Location = new System.Drawing.Point(185, 499);
            this.uctenka_celkem.Name = "uctenka_celkem";
            this.uctenka_celkem.Size = new System.Drawing.Size(175, 18);
            this.uctenka_celkem.Text = "0,00 Kč";
            //
            // uctenka_labeltext
            //
            this.uctenka_labeltext.ForeColor = System.Drawing.Color.Black;
            this.uctenka_labeltext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.uctenka_labeltext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.uctenka_labeltext.Location = new System.Drawing.Point(5, 520);
            this.uctenka_labeltext.Name = "uctenka_labeltext";
            this.uctenka_labeltext.Size = new System.Drawing.Size(355, 30);
            this.uctenka_labeltext.Text = "";
            //
            // button18
            //
            this.button18.BackColor = System.Drawing.Color.ForestGreen;
            this.button18.ForeColor = System.Drawing.Color.White;
            this.button18.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button18.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.button18.Enabled = false;
            this.button18.Location = new System.Drawing.Point(5, 555);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(230, 50);
            this.button18.Text = "F12 Vystavit";
            this.button18.Click += new System.EventHandler(this.button18_Click);
            //
            // button6
            //
            this.button6.BackColor = System.Drawing.Color.Firebrick;
            this.button6.ForeColor = System.Drawing.Color.White;
            this.button6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.button6.Enabled = false;
            this.button6.Location = new System.Drawing.Point(240, 555);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(120, 50);
            this.button6.Text = "Storno";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            //
            // Form1
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.ClientSize = new System.Drawing.Size(1010, 660);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panelMenu);
            this.Controls.Add(this.materialTabControl1);
            this.Controls.Add(this.panelUctenka);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EASY";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.panel9.ResumeLayout(false);
            this.flowUctenka.ResumeLayout(false);
            this.panelUctenka.ResumeLayout(false);
            this.panel22.ResumeLayout(false);
            this.panel15.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.materialTabControl1.ResumeLayout(false);
            this.panelMenu.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label labelTitle;
        private Bunifu.Framework.UI.BunifuImageButton bunifuImageButton2;
        private Bunifu.Framework.UI.BunifuImageButton bunifuImageButton1;
        private System.Windows.Forms.Panel panelMenu;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button5;
        private MaterialSkin.Controls.MaterialTabControl materialTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private EASY.TextBoxDisplay textBoxDisplay3;
        private System.Windows.Forms.Label DPHinfo;
        private System.Windows.Forms.Label DphLabel;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button button27;
        private System.Windows.Forms.Button D7;
        private System.Windows.Forms.Button D8;
        private System.Windows.Forms.Button D9;
        private System.Windows.Forms.Button D4;
        private System.Windows.Forms.Button D5;
        private System.Windows.Forms.Button D6;
        private System.Windows.Forms.Button D1;
        private System.Windows.Forms.Button D2;
        private System.Windows.Forms.Button D3;
        private System.Windows.Forms.Button D0;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Button BUT21;
        private System.Windows.Forms.Button BUT15;
        private System.Windows.Forms.Button BUT10;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Label label_kategorie;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.Button button22;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.Button button23;
        private System.Windows.Forms.Button button24;
        private System.Windows.Forms.Button button26;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Label labelPocet;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button25;
        private System.Windows.Forms.Panel panelUctenka;
        private System.Windows.Forms.FlowLayoutPanel flowUctenka;
        private System.Windows.Forms.Label uctenka_label1;
        private System.Windows.Forms.Label uctenka_label2;
        private System.Windows.Forms.Label uctenka_label3;
        private System.Windows.Forms.Label uctenka_label4;
        private System.Windows.Forms.Label uctenka_label5;
        private System.Windows.Forms.Label uctenka_label6;
        private System.Windows.Forms.Label uctenka_label7;
        private System.Windows.Forms.Label uctenka_label8;
        private System.Windows.Forms.Label uctenka_label9;
        private System.Windows.Forms.Label uctenka_label10;
        private System.Windows.Forms.Label uctenka_label11;
        private System.Windows.Forms.Label uctenka_profil;
        private System.Windows.Forms.Label uctenka_labelrezim;
        private System.Windows.Forms.Label uctenka_labelcode;
        private System.Windows.Forms.Label uctenka_labelzobraz;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label labelMezisoucetbez;
        private System.Windows.Forms.Label uctenka_mezisoucetbez;
        private System.Windows.Forms.Label labelTaxdph;
        private System.Windows.Forms.Label uctenka_taxdph;
        private System.Windows.Forms.Label labelMezisoucets;
        private System.Windows.Forms.Label uctenka_mezisoucets;
        private System.Windows.Forms.Label labelCelkem;
        private System.Windows.Forms.Label uctenka_celkem;
        private System.Windows.Forms.Label uctenka_labeltext;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.Button button6;
    }
}
