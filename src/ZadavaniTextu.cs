using System;
using System.Drawing;
using System.Windows.Forms;

namespace EASY
{
    /// <summary>
    /// Dialog for the text of a receipt item. VALUE stays "" unless OK is pressed.
    /// </summary>
    public class ZadavaniTextu : Form
    {
        private Label label1;
        private TextBox textBoxText;
        private Button buttonOK;

        public string VALUE { get; private set; } = "";

        public ZadavaniTextu()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            VALUE = textBoxText.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.textBoxText = new TextBox();
            this.buttonOK = new Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.Font = new Font("Microsoft Sans Serif", 10F);
            this.label1.ForeColor = Color.FromArgb(249, 249, 249);
            this.label1.Location = new Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(376, 20);
            this.label1.Text = "Zadejte text položky:";
            //
            // textBoxText
            //
            this.textBoxText.Font = new Font("Microsoft Sans Serif", 12F);
            this.textBoxText.Location = new Point(12, 40);
            this.textBoxText.MaxLength = 40;
            this.textBoxText.Name = "textBoxText";
            this.textBoxText.Size = new Size(376, 26);
            this.textBoxText.TabIndex = 0;
            //
            // buttonOK
            //
            this.buttonOK.BackColor = Color.Firebrick;
            this.buttonOK.FlatStyle = FlatStyle.Flat;
            this.buttonOK.ForeColor = Color.White;
            this.buttonOK.Location = new Point(145, 80);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(110, 35);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += this.buttonOK_Click;
            //
            // ZadavaniTextu
            //
            this.AcceptButton = this.buttonOK;
            this.BackColor = Color.FromArgb(34, 34, 34);
            this.ClientSize = new Size(400, 130);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxText);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZadavaniTextu";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Text položky";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
