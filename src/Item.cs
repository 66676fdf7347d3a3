/*
 * Shows one line of the open receipt as a rounded user control: the name and VAT caption on the
 * left and the price and VAT amount on the right. A left click anywhere on the line asks for
 * confirmation, passes the line's ID to the remove callback and then disposes the control. The
 * same file also declares two delegate types inside Form1.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EASY
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Form1 keeps one of these in its pagination field; Manazer_F2 sets it back to null.
        /// </summary>
        private delegate void Pagination(int page, string orientation);
        private delegate void RecycleReceipt();
    }
    public class Item : UserControl
    {
        private string ID;                    //ID položky
        public Remove remove;
        private Panel panel1;
        private Label label1;
        private Label label0;
        private Panel panel2;
        private Label label2;
        private Label label3;
        private Bunifu.Framework.UI.BunifuElipse bunifuElipse1;
        private string hlaska = "";           //Hláška při odebrání položky
        private IContainer components = null;
        public delegate bool Remove(string id);
        /// <summary>
        /// platce decides how a zero rate is shown; hlaska is the text of the confirmation dialog.
        /// </summary>
        public Item(OnReceipt uctenka, bool platce, string hlaska = "Položka bude odebrána!")
        {
            InitializeComponent();
            this.hlaska = hlaska;


            // An empty item text is shown as "Bez názvu", so the line is never blank.
            label0.Text = uctenka.Text == "" ? "Bez názvu" : uctenka.Text; //Vypsání textového pole účtenky
            // A rate not listed here leaves both VAT labels showing "#".
            switch (uctenka.Sazba) //Specifikace DPH podle sazby
            {
                case DPH.DPH21:
                case DPH.DPH15:
                case DPH.DPH10:
                    label1.Text = "Z TOHO DPH " + uctenka.GetSazbaString;
                    label3.Text = $@"{uctenka.GetDph:0.00} Kč";
                    break;
                case DPH.NUL:
                    // At zero rate a VAT payer sees "0%" and "0 Kč", while a non-payer sees dashes
                    // instead of any amount.
                    if (platce)
                    {
                        label1.Text = "Z TOHO DPH 0%";
                        label3.Text = "0 Kč";
                    }
                    else
                    {
                        label1.Text = "DHP ---";
                        label3.Text = "---";
                    }
                    break;
            }
            // The price is formatted with two decimals in the current culture, for example 45.5
            // shows as "45.50 Kč".
            label2.Text = $@"{uctenka.Cena:0.00} Kč"; //Cena položky
            // The ID is the only link back to the receipt data and is what remove receives.
            ID = uctenka.ID;
        }
        /// <summary>
        /// Texts go in order: name, VAT caption, price, VAT amount.
        /// </summary>
        public Item(string nazev, string popisDPH, string cena, string castkaDPH, string ID, string hlaska = "Položka bude odebrána!")
        {
            InitializeComponent();
            this.hlaska = hlaska;
            this.label0.Text = nazev;
            this.label1.Text = popisDPH;
            this.label2.Text = cena;
            this.label3.Text = castkaDPH;
            this.ID = ID;
        }

        private void panel1_MouseClick(object sender, MouseEventArgs e)
        {
            // Without a remove callback, clicks do nothing and the line stays.
            if (e.Button == MouseButtons.Left && remove != null)
            {
                //Okno s upozorněním na budoucí odebrání položky
                using Message hlaska = new Message(this.hlaska);
                // Only Cancel keeps the line; any other dialog result removes it.
                if (hlaska.ShowDialog(this) == DialogResult.Cancel) return;

                //Odebrání položky z uživatelského rozhraní
                remove(ID);
                // The control disposes itself after the callback, which also detaches it from its
                // parent. Nothing in this handler may touch the control after this line.
                base.Dispose();
            }
        }
        /// <summary>
        /// Every label and both panels share these handlers, so hover and click work over the text
        /// too.
        /// </summary>
        private void panel1_MouseEnter(object sender, EventArgs e) => panel1.BackColor = panel2.BackColor = Color.Silver; //Obarvení položky stříbrnou
        /// <summary>
        /// This colour must match the one set in InitializeComponent, or the line looks different
        /// after hover.
        /// </summary>
        private void panel1_MouseLeave(object sender, EventArgs e) => panel1.BackColor = panel2.BackColor = Color.FromArgb(34, 34, 34); //Ustoupení zbarvení položky

        /// <summary>
        /// The components container owns bunifuElipse1, so it is disposed together with the
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1 is docked left at 212 pixels and panel2 fills the rest; the one-pixel bottom
        /// padding leaves a gap between stacked lines, and every label forwards click and hover to
        /// the shared handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.label0 = new Label();
            this.panel2 = new Panel();
            this.label3 = new Label();
            this.label2 = new Label();
            this.bunifuElipse1 = new Bunifu.Framework.UI.BunifuElipse(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            //
            // panel1
            //
            this.panel1.BackColor = Color.FromArgb(34, 34, 34);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label0);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(212, 39);
            this.panel1.TabIndex = 62;
            this.panel1.MouseClick += this.panel1_MouseClick;
            this.panel1.MouseEnter += this.panel1_MouseEnter;
            this.panel1.MouseLeave += this.panel1_MouseLeave;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 7F);
            this.label1.ForeColor = Color.FromArgb(249, 249, 249);
            this.label1.ImeMode = ImeMode.NoControl;
            this.label1.Location = new Point(5, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(13, 13);
            this.label1.TabIndex = 63;
            this.label1.Text = "#";
            this.label1.MouseClick += this.panel1_MouseClick;
            this.label1.MouseEnter += this.panel1_MouseEnter;
            this.label1.MouseLeave += this.panel1_MouseLeave;
            //
            // label0
            //
            this.label0.AutoSize = true;
            this.label0.Font = new Font("Microsoft Sans Serif", 7F);
            this.label0.ForeColor = Color.FromArgb(237, 198, 0);
            this.label0.ImeMode = ImeMode.NoControl;
            this.label0.Location = new Point(5, 2);
            this.label0.Name = "label0";
            this.label0.Size = new Size(13, 13);
            this.label0.TabIndex = 62;
            this.label0.Text = "#";
            this.label0.MouseClick += this.panel1_MouseClick;
            this.label0.MouseEnter += this.panel1_MouseEnter;
            this.label0.MouseLeave += this.panel1_MouseLeave;
            //
            // panel2
            //
            this.panel2.BackColor = Color.FromArgb(34, 34, 34);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(212, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(108, 39);
            this.panel2.TabIndex = 63;
            this.panel2.MouseClick += this.panel1_MouseClick;
            this.panel2.MouseEnter += this.panel1_MouseEnter;
            this.panel2.MouseLeave += this.panel1_MouseLeave;
            //
            // label3
            //
            this.label3.Font = new Font("Microsoft Sans Serif", 7F);
            this.label3.ForeColor = Color.White;
            this.label3.ImeMode = ImeMode.NoControl;
            this.label3.Location = new Point(0, 18);
            this.label3.Name = "label3";
            this.label3.Size = new Size(102, 13);
            this.label3.TabIndex = 65;
            this.label3.Text = "#";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            this.label3.MouseClick += this.panel1_MouseClick;
            this.label3.MouseEnter += this.panel1_MouseEnter;
            this.label3.MouseLeave += this.panel1_MouseLeave;
            //
            // label2
            //
            this.label2.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Bold);
            this.label2.ForeColor = Color.Red;
            this.label2.ImeMode = ImeMode.NoControl;
            this.label2.Location = new Point(0, 2);
            this.label2.Name = "label2";
            this.label2.Size = new Size(102, 13);
            this.label2.TabIndex = 64;
            this.label2.Text = "#";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            this.label2.MouseClick += this.panel1_MouseClick;
            this.label2.MouseEnter += this.panel1_MouseEnter;
            this.label2.MouseLeave += this.panel1_MouseLeave;
            //
            // bunifuElipse1
            //
            this.bunifuElipse1.ElipseRadius = 5;
            this.bunifuElipse1.TargetControl = this;
            //
            // Item
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(34, 34, 34);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new Size(320, 40);
            this.Name = "Item";
            this.Padding = new Padding(0, 0, 0, 1);
            this.Size = new Size(320, 40);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
