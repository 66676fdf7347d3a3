/*
 * A modal calculator that builds a number in vstup and folds it into vysledek with the pending
 * operator whenever an operator, "=" or OK is pressed. It works strictly left to right, so 2 + 3 *
 * 4 gives 20, not 14. Every key goes through Stisk, which either edits vstup or calls Vypocet.
 * buttonOK_Click runs a last Vypocet and accepts only a positive finite result, which the caller
 * reads from Value once DialogResult is OK.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace EASY
{
    /// <summary>
    /// Pocket calculator for keying in a price; evaluates left to right. Value holds the result after OK.
    /// </summary>
    public class Kalkulacka : Form
    {
        private TextBox textBoxDisplay;
        private double vysledek;      // result so far
        private char operace;         // pending operator, '\0' = none
        private string vstup;         // number being typed, null = none
        /// <summary>
        /// Typed numbers use the current culture's separator so that double.Parse in Vypocet reads
        /// them back correctly; the "." key is labelled with it too.
        /// </summary>
        private readonly string oddelovac = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

        public double Value { get; private set; }

        public Kalkulacka()
        {
            InitializeComponent();
        }

        private void Stisk(string k)
        {
            if (char.IsDigit(k[0]))
            {
                // A lone "0" is dropped, so typing 0 then 7 shows "7", not "07".
                if (vstup == null || vstup == "0") vstup = "";
                // The 15-character cap counts the separator as well.
                if (vstup.Length < 15) vstup += k;
                textBoxDisplay.Text = vstup;
            }
            else if (k == ".")
            {
                // Starting with the separator gives "0" plus the separator; a second separator is
                // ignored.
                if (vstup == null) vstup = "0";
                if (!vstup.Contains(oddelovac)) vstup += oddelovac;
                textBoxDisplay.Text = vstup;
            }
            else if (k == "C")
            {
                vysledek = 0; operace = '\0'; vstup = null;
                textBoxDisplay.Text = "0";
            }
            else
            {
                Vypocet();
                // Pressing a second operator straight after the first just replaces it, because
                // Vypocet skips the arithmetic while vstup is null.
                if (k != "=") operace = k[0];
            }
        }

        /// <summary>
        /// Applies the pending operation to the typed number, like "=".
        /// </summary>
        private void Vypocet()
        {
            if (vstup != null)
            {
                // With vysledek 5, operace '*' and vstup "4" the result is 20; with no pending
                // operator the typed number replaces vysledek, which also starts a new calculation
                // after "=".
                double x = double.Parse(vstup);
                switch (operace)
                {
                    case '+': vysledek += x; break;
                    case '-': vysledek -= x; break;
                    case '*': vysledek *= x; break;
                    case '/': vysledek /= x; break;
                    default: vysledek = x; break;
                }
                vstup = null;
            }
            operace = '\0';
            textBoxDisplay.Text = vysledek.ToString();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Vypocet();
            // !(vysledek > 0) is also true for NaN, so zero, negatives, NaN and infinity from a
            // division by zero are all refused here.
            if (!(vysledek > 0) || double.IsInfinity(vysledek))
            {
                new Message("Zadejte kladnou částku!").ShowDialog(this);
                return;
            }
            Value = vysledek;
            DialogResult = DialogResult.OK;
            Close();
        }

        private Button Pridat(string name, string text, int x, int y, int w, Color barva)
        {
            Button b = new Button();
            b.BackColor = barva;
            b.FlatStyle = FlatStyle.Flat;
            b.Font = new Font("Microsoft Sans Serif", 14F);
            b.ForeColor = Color.White;
            b.Location = new Point(x, y);
            b.Name = name;
            b.Size = new Size(w, 45);
            b.TabStop = false;
            b.Text = text;
            this.Controls.Add(b);
            return b;
        }

        private void InitializeComponent()
        {
            this.textBoxDisplay = new TextBox();
            this.SuspendLayout();
            //
            // textBoxDisplay
            //
            this.textBoxDisplay.Font = new Font("Microsoft Sans Serif", 18F);
            this.textBoxDisplay.Location = new Point(12, 12);
            this.textBoxDisplay.Name = "textBoxDisplay";
            this.textBoxDisplay.ReadOnly = true;
            this.textBoxDisplay.Size = new Size(232, 35);
            this.textBoxDisplay.TabStop = false;
            this.textBoxDisplay.Text = "0";
            this.textBoxDisplay.TextAlign = HorizontalAlignment.Right;
            this.Controls.Add(this.textBoxDisplay);
            //
            // digit and operator buttons, 4 x 4
            //
            string[] klavesy = { "7", "8", "9", "/", "4", "5", "6", "*", "1", "2", "3", "-", "0", ".", "=", "+" };
            for (int i = 0; i < klavesy.Length; i++)
            {
                string k = klavesy[i];
                string name = "button" + k switch { "+" => "Plus", "-" => "Minus", "*" => "Krat", "/" => "Deleno", "=" => "Rovno", "." => "Point", _ => k };
                string text = k switch { "." => oddelovac, "*" => "×", "/" => "÷", _ => k };
                Color barva = char.IsDigit(k[0]) || k == "." ? Color.FromArgb(64, 64, 64) : Color.FromArgb(90, 90, 90);
                Pridat(name, text, 12 + i % 4 * 59, 58 + i / 4 * 49, 55, barva).Click += (s, e) => Stisk(k);
            }
            Pridat("buttonC", "C", 12, 254, 114, Color.FromArgb(90, 90, 90)).Click += (s, e) => Stisk("C");
            Button buttonOK = Pridat("buttonOK", "OK", 130, 254, 114, Color.Firebrick);
            buttonOK.Click += this.buttonOK_Click;
            //
            // Kalkulacka
            //
            this.AcceptButton = buttonOK;
            this.BackColor = Color.FromArgb(34, 34, 34);
            this.ClientSize = new Size(256, 311);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Kalkulacka";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Kalkulačka";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
