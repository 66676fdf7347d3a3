/*
 * Dialog that shows the print flag of the shared Funkce object and writes the checkbox state back
 * only when OK is pressed; Cancel or closing the window leaves funkce unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EASY
{
    /// <summary>
    /// Accessibility options; writes funkce only on OK.
    /// </summary>
    public class Usnadneni : Form
    {
        private readonly Funkce funkce;
        private CheckBox checkBoxTisk;
        private Button buttonOK;
        private Button buttonCancel;

        public Usnadneni(Funkce funkce)
        {
            this.funkce = funkce;
            InitializeComponent();
            checkBoxTisk.Checked = funkce.IsTisk;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            funkce.IsTisk = checkBoxTisk.Checked;
            // Setting DialogResult before Close lets the ShowDialog caller see OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.checkBoxTisk = new CheckBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            //
            // checkBoxTisk
            //
            this.checkBoxTisk.AutoSize = true;
            this.checkBoxTisk.ForeColor = Color.FromArgb(249, 249, 249);
            this.checkBoxTisk.Location = new Point(20, 25);
            this.checkBoxTisk.Name = "checkBoxTisk";
            this.checkBoxTisk.Text = "Před každým tiskem vybrat tiskárnu";
            //
            // buttonOK
            //
            this.buttonOK.BackColor = Color.Firebrick;
            this.buttonOK.FlatStyle = FlatStyle.Flat;
            this.buttonOK.ForeColor = Color.White;
            this.buttonOK.Location = new Point(40, 75);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(110, 35);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += this.buttonOK_Click;
            //
            // buttonCancel
            //
            this.buttonCancel.BackColor = Color.FromArgb(64, 64, 64);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.FlatStyle = FlatStyle.Flat;
            this.buttonCancel.ForeColor = Color.White;
            this.buttonCancel.Location = new Point(170, 75);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(110, 35);
            this.buttonCancel.Text = "Zrušit";
            //
            // Usnadneni
            //
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.BackColor = Color.FromArgb(34, 34, 34);
            this.ClientSize = new Size(320, 125);
            this.Controls.Add(this.checkBoxTisk);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new Font("Microsoft Sans Serif", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Usnadneni";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Usnadnění";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
