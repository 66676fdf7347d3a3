/*
 * A modal dialog showing one text with OK and Cancel; callers use it both for notices and, through
 * ShowDialog's result, for confirmations.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EASY
{
    /// <summary>
    /// Dialog with a text, OK and Cancel. Returns DialogResult.OK or DialogResult.Cancel.
    /// </summary>
    public class Message : Form
    {
        private Label label1;
        private Button buttonOK;
        private Button buttonCancel;

        public Message(string text)
        {
            InitializeComponent();
            label1.Text = text;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.Font = new Font("Microsoft Sans Serif", 10F);
            this.label1.ForeColor = Color.FromArgb(249, 249, 249);
            this.label1.Location = new Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(376, 100);
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            //
            // buttonOK
            //
            this.buttonOK.BackColor = Color.Firebrick;
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.FlatStyle = FlatStyle.Flat;
            this.buttonOK.ForeColor = Color.White;
            this.buttonOK.Location = new Point(80, 120);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(110, 35);
            this.buttonOK.Text = "OK";
            //
            // buttonCancel
            //
            this.buttonCancel.BackColor = Color.FromArgb(64, 64, 64);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.FlatStyle = FlatStyle.Flat;
            this.buttonCancel.ForeColor = Color.White;
            this.buttonCancel.Location = new Point(210, 120);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(110, 35);
            this.buttonCancel.Text = "Zrušit";
            //
            // Message
            //
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.BackColor = Color.FromArgb(34, 34, 34);
            this.ClientSize = new Size(400, 170);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Message";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "EASY";
            this.ResumeLayout(false);
        }
    }
}
