/*
 * Fills the settings and profile dialogs opened by button2 and checks their effect on the receipt
 * preview and on which main-form controls stay visible. Values count as saved only when the dialog
 * is confirmed, and a fresh Start reads them back. Logins through button5 change the name shown on
 * that button, and only an admin profile or Administrator keeps button2 visible.
 */
using System.Windows.Forms;
using Xunit;

namespace EASY.Tests
{
    /// <summary>Settings and profiles.</summary>
    public class SettingsTests : ProgramTest
    {
        [Fact]
        public void SettingsAreShownOnThePreviewAndSaved()
        {
            Form1 form = Start();
            Ui.Run(() => Ui.Click(Ui.Get<Button>(form, "button2")), f =>
            {
                Ui.Get<TextBox>(f, "textBoxHEADER").Text = "Obchod U Lípy";
                Ui.Get<TextBox>(f, "textBoxIC").Text = "12345678";
                Ui.Get<TextBox>(f, "textBoxTEXT").Text = "Děkujeme";
                Ui.Get<CheckBox>(f, "checkBoxTISK80MM").Checked = false;
                Ui.Ok(f);
            });
            // The preview takes the header as it is and puts a prefix before the IČ.
            Assert.Equal("Obchod U Lípy", Ui.Get<Label>(form, "uctenka_label1").Text);
            Assert.Equal("IČ: 12345678", Ui.Get<Label>(form, "uctenka_label6").Text);

            // A cancelled edit is not saved: the restarted form still has the first header, the
            // text, and TISK80MM off.
            Ui.Run(() => Ui.Click(Ui.Get<Button>(form, "button2")), f => { Ui.Get<TextBox>(f, "textBoxHEADER").Text = "Jiný"; Ui.Cancel(f); });
            Settings saved = Ui.Field<Settings>(Start(), "settingsUSE");
            Assert.Equal("Obchod U Lípy", saved.HEADER);
            Assert.Equal("Děkujeme", saved.TEXT);
            Assert.False(saved.TISK80MM);
        }

        [Fact]
        public void CertificateThatDoesNotMatchIsReported()
        {
            // A path to no file brings a message naming Certifikát, and CERT stays null.
            Form1 form = Start();
            Ui.Run(() => Ui.Click(Ui.Get<Button>(form, "button2")), f =>
            {
                Ui.Get<TextBox>(f, "textBoxHEADER").Text = "Obchod";
                Ui.Get<TextBox>(f, "textBoxCERTFILE").Text = "/nonexistent.p12";
                Ui.Get<CheckBox>(f, "checkBoxPOUZITCERT").Checked = true;
                Ui.Ok(f);
            }, Ui.OkOn("Certifikát"));
            Assert.Null(Ui.Field<Settings>(form, "settingsUSE").CERT);
        }

        [Fact]
        public void ProfileLoginChecksThePasswordAndTakesAwaySettings()
        {
            Form1 form = Start();
            // textBoxSETPASS holds the Administrator password used at the end; two profiles are
            // added, the second with ADMINMOD.
            Ui.Run(() => Ui.Click(Ui.Get<Button>(form, "button2")), f =>
            {
                Ui.Get<TextBox>(f, "textBoxHEADER").Text = "Obchod";
                Ui.Get<TextBox>(f, "textBoxSETPASS").Text = "admin";
                Ui.Get<TextBox>(f, "textBoxProfileNAME").Text = "Jana";
                Ui.Get<TextBox>(f, "textBoxProfilePASS").Text = "1234";
                Ui.Get<TextBox>(f, "textBoxProfileTEL").Text = "777 123 456";
                Ui.Click(Ui.Get<Button>(f, "buttonProfileAdd"));
                Ui.Get<TextBox>(f, "textBoxProfileNAME").Text = "Vedoucí";
                Ui.Get<CheckBox>(f, "checkBoxProfileADMINMOD").Checked = true;
                Ui.Click(Ui.Get<Button>(f, "buttonProfileAdd"));
                Ui.Ok(f);
            });

            Button login = Ui.Get<Button>(form, "button5");
            // A wrong password brings up a message, and after the dialog is cancelled the button
            // still names Administrator.
            Ui.Run(() => Ui.Click(login), f =>
            {
                Ui.Get<ComboBox>(f, "comboBoxProfil").SelectedItem = "Jana";
                Ui.Get<TextBox>(f, "textBoxPass").Text = "0000";
                Ui.Ok(f);
                Ui.Cancel(f);
            }, Ui.OkOn("heslo"));
            Assert.Equal("Administrator", login.Text);

            // The right password logs Jana in: button2 is hidden, and the preview shows her
            // profile and phone number.
            Ui.Run(() => Ui.Click(login), f =>
            {
                Ui.Get<ComboBox>(f, "comboBoxProfil").SelectedItem = "Jana";
                Ui.Get<TextBox>(f, "textBoxPass").Text = "1234";
                Ui.Ok(f);
            });
            Assert.Equal("Jana", login.Text);
            Assert.False(Ui.Get<Button>(form, "button2").Visible);
            Assert.Equal("Profil: Jana", Ui.Get<Label>(form, "uctenka_profil").Text);
            Assert.Equal("777 123 456", Ui.Get<Label>(form, "uctenka_label5").Text);

            // The login survives closing and a fresh Start.
            Ui.Run(() => Ui.Click(Ui.Get<Control>(form, "bunifuImageButton1")), Ui.Ok);
            form = Start();
            login = Ui.Get<Button>(form, "button5");
            Assert.Equal("Jana", login.Text);
            Assert.False(Ui.Get<Button>(form, "button2").Visible);

            // A profile with the admin role keeps the settings.
            Ui.Run(() => Ui.Click(login), f => { Ui.Get<ComboBox>(f, "comboBoxProfil").SelectedItem = "Vedoucí"; Ui.Ok(f); });
            Assert.Equal("Vedoucí", login.Text);
            Assert.True(Ui.Get<Button>(form, "button2").Visible);

            // Logging in as Administrator with the textBoxSETPASS password also keeps button2
            // visible.
            Ui.Run(() => Ui.Click(login), f =>
            {
                Ui.Get<ComboBox>(f, "comboBoxProfil").SelectedItem = "Administrator";
                Ui.Get<TextBox>(f, "textBoxPass").Text = "admin";
                Ui.Ok(f);
            });
            Assert.True(Ui.Get<Button>(form, "button2").Visible);
        }
    }
}
