/*
 * Shows a fixed-size dialog with the program name, the running product version and the caller's
 * text. Its one OK button closes it with an OK result, and Enter or Escape triggers that same
 * button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EASY
{
    /// <summary>
    /// Program name, version and a given text.
    /// </summary>
    public class About : Form
    {
        private Label labelName;
        private Label labelVersion;
        private Label labelText;
        private Button buttonOK;

        public About(string text)
        {
            // Must run first, because the label fields stay null until it creates them.
            InitializeComponent();
            labelVersion.Text = "Verze " + Application.ProductVersion;
            labelText.Text = text;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.labelName = new Label();
            this.labelVersion = new Label();
            this.labelText = new Label();
            this.buttonOK = new Button();
            this.SuspendLayout();
            //
            // labelName
            //
            this.labelName.Font = new Font("Microsoft Sans Serif", 24F, FontStyle.Bold);
            this.labelName.ForeColor = Color.Gold;
            this.labelName.Location = new Point(12, 12);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(336, 45);
            this.labelName.Text = "EASY";
            this.labelName.TextAlign = ContentAlignment.MiddleCenter;
            //
            // labelVersion
            //
            this.labelVersion.ForeColor = Color.FromArgb(249, 249, 249);
            this.labelVersion.Location = new Point(12, 60);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new Size(336, 20);
            this.labelVersion.TextAlign = ContentAlignment.MiddleCenter;
            //
            // labelText
            //
            this.labelText.ForeColor = Color.FromArgb(249, 249, 249);
            this.labelText.Location = new Point(12, 88);
            this.labelText.Name = "labelText";
            this.labelText.Size = new Size(336, 60);
            this.labelText.TextAlign = ContentAlignment.MiddleCenter;
            //
            // buttonOK
            //
            this.buttonOK.BackColor = Color.Firebrick;
            this.buttonOK.FlatStyle = FlatStyle.Flat;
            this.buttonOK.ForeColor = Color.White;
            this.buttonOK.Location = new Point(125, 155);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(110, 35);
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += this.buttonOK_Click;
            //
            // About
            //
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonOK;
            this.BackColor = Color.FromArgb(34, 34, 34);
            this.ClientSize = new Size(360, 205);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.buttonOK);
            this.Font = new Font("Microsoft Sans Serif", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "O programu";
            this.ResumeLayout(false);
        }
    }
}
