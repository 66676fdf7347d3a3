/*
 * Lets the user pick Administrator or one of settings.PROFILES and checks the typed password; on
 * success the chosen name goes into settings.PROFILUSE and the dialog closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EASY
{
    /// <summary>
    /// Login to the administrator or to a profile; on success sets settings.PROFILUSE.
    /// </summary>
    public class LoginProfilu : Form
    {
        private readonly Settings settings;
        private Label labelProfil;
        private Label labelPass;
        private ComboBox comboBoxProfil;
        private TextBox textBoxPass;
        private Button buttonOK;
        private Button buttonCancel;

        public LoginProfilu(Settings settings)
        {
            this.settings = settings;
            InitializeComponent();
            comboBoxProfil.Items.Add("Administrator");
            foreach (Profiles p in settings.PROFILES) comboBoxProfil.Items.Add(p.NAME);
            // Preselects the last used profile; if it is unset or no longer listed, IndexOf gives
            // -1 and the Administrator entry at index 0 is chosen.
            int i = comboBoxProfil.Items.IndexOf(settings.PROFILUSE ?? "");
            comboBoxProfil.SelectedIndex = i < 0 ? 0 : i;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string name = (string)comboBoxProfil.SelectedItem;
            // The administrator passes with any password while SETPASS is empty; a profile whose
            // PASS is null is compared as an empty password.
            bool ok = name == "Administrator"
                ? string.IsNullOrEmpty(settings.SETPASS) || textBoxPass.Text == settings.SETPASS
                : (settings.PROFILES.Find(p => p.NAME == name).PASS ?? "") == textBoxPass.Text;
            if (!ok)
            {
                new Message("Špatné heslo!").ShowDialog(this);
                return;
            }
            settings.PROFILUSE = name;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.labelProfil = new Label();
            this.labelPass = new Label();
            this.comboBoxProfil = new ComboBox();
            this.textBoxPass = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            //
            // labelProfil
            //
            this.labelProfil.AutoSize = true;
            this.labelProfil.ForeColor = Color.FromArgb(249, 249, 249);
            this.labelProfil.Location = new Point(12, 12);
            this.labelProfil.Name = "labelProfil";
            this.labelProfil.Text = "Profil";
            //
            // comboBoxProfil
            //
            this.comboBoxProfil.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxProfil.Location = new Point(12, 32);
            this.comboBoxProfil.Name = "comboBoxProfil";
            this.comboBoxProfil.Size = new Size(296, 24);
            //
            // labelPass
            //
            this.labelPass.AutoSize = true;
            this.labelPass.ForeColor = Color.FromArgb(249, 249, 249);
            this.labelPass.Location = new Point(12, 66);
            this.labelPass.Name = "labelPass";
            this.labelPass.Text = "Heslo";
            //
            // textBoxPass
            //
            this.textBoxPass.Location = new Point(12, 86);
            this.textBoxPass.Name = "textBoxPass";
            this.textBoxPass.PasswordChar = '*';
            this.textBoxPass.Size = new Size(296, 22);
            //
            // buttonOK
            //
            this.buttonOK.BackColor = Color.Firebrick;
            this.buttonOK.FlatStyle = FlatStyle.Flat;
            this.buttonOK.ForeColor = Color.White;
            this.buttonOK.Location = new Point(40, 125);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(110, 35);
            this.buttonOK.Text = "Přihlásit";
            this.buttonOK.Click += this.buttonOK_Click;
            //
            // buttonCancel
            //
            this.buttonCancel.BackColor = Color.FromArgb(64, 64, 64);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.FlatStyle = FlatStyle.Flat;
            this.buttonCancel.ForeColor = Color.White;
            this.buttonCancel.Location = new Point(170, 125);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(110, 35);
            this.buttonCancel.Text = "Zrušit";
            //
            // LoginProfilu
            //
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.BackColor = Color.FromArgb(34, 34, 34);
            this.ClientSize = new Size(320, 175);
            this.Controls.Add(this.labelProfil);
            this.Controls.Add(this.comboBoxProfil);
            this.Controls.Add(this.labelPass);
            this.Controls.Add(this.textBoxPass);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Font = new Font("Microsoft Sans Serif", 10F);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginProfilu";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Přihlášení profilu";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
