using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace EASY.Tests
{
    /// <summary>
    /// The stand-in EET server on a port of this machine, a test certificate (made with openssl
    /// the way Mono can load it) and settings made through the settings dialog as a user does.
    /// </summary>
    public abstract class EetTest : ProgramTest
    {
        protected const string Dic = "CZ1212121218";
        private static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
        private static string p12;
        private Process server;
        protected readonly string Url = "http://127.0.0.1:" + new Random().Next(18000, 19000) + "/eet/";

        protected EetTest()
        {
            Environment.SetEnvironmentVariable("EASY_EET_URL", Url);
            StartServer();
        }

        protected static string P12
        {
            get
            {
                if (p12 != null) return p12;
                string dir = Path.Combine(Path.GetTempPath(), "easy-cert-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                Shell(dir, "openssl", "req -x509 -newkey rsa:2048 -nodes -keyout k.pem -out c.pem -days 30 -subj /CN=" + Dic);
                Shell(dir, "openssl", "pkcs12 -export -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -in c.pem -inkey k.pem -out t.p12 -passout pass:heslo");
                return p12 = Path.Combine(dir, "t.p12");
            }
        }

        protected void StartServer()
        {
            string exe = Path.Combine(Root, "stubs/EETServer/bin/Debug/net48/EETServer.exe");
            server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + Url) { UseShellExecute = false, RedirectStandardOutput = true });
            server.StandardOutput.ReadLine();
        }

        protected void StopServer()
        {
            if (server == null || server.HasExited) return;
            server.Kill();
            server.WaitForExit();
        }

        /// <summary>Fills the settings dialog (button2) with the shop, the IDs and the certificate in use.</summary>
        protected void EetSettings(Form1 form, string dic = Dic, bool zjednoduseny = false)
        {
            Ui.Run(() => Ui.Click(Ui.Get<Button>(form, "button2")), f =>
            {
                Ui.Get<TextBox>(f, "textBoxHEADER").Text = "Obchod U Lípy";
                Ui.Get<TextBox>(f, "textBoxDIC").Text = dic;
                Ui.Get<TextBox>(f, "textBoxID_POKLADNY").Text = "K1";
                Ui.Get<TextBox>(f, "textBoxID_PROVOZOVNY").Text = "11";
                Ui.Get<CheckBox>(f, "checkBoxPLATCEDPH").Checked = true;
                Ui.Get<CheckBox>(f, "checkBoxZJEDNODUSENY_REZIM").Checked = zjednoduseny;
                Ui.Get<TextBox>(f, "textBoxCERTFILE").Text = P12;
                Ui.Get<TextBox>(f, "textBoxCERTPASS").Text = "heslo";
                Ui.Get<TextBox>(f, "textBoxCERTTO").Text = Dic;
                Ui.Get<CheckBox>(f, "checkBoxPOUZITCERT").Checked = true;
                Ui.Ok(f);
            });
        }

        /// <summary>
        /// Runs the program itself (module mode) with this test's data folder and answers each of
        /// its dialogs with Return; returns its exit code.
        /// </summary>
        protected int RunProgram(string argument)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + Path.Combine(Root, "src/bin/Debug/net48/EASY.exe") + "\" \"" + argument + "\"") { UseShellExecute = false };
            info.EnvironmentVariables["XDG_CONFIG_HOME"] = Home;
            info.EnvironmentVariables["EASY_EET_URL"] = Url;
            string[] before = Windows();
            using (Process program = Process.Start(info))
            {
                Stopwatch watch = Stopwatch.StartNew();
                while (!program.WaitForExit(1000) && watch.Elapsed.TotalSeconds < 90)
                {
                    foreach (string w in Windows().Except(before))
                        Shell(null, "xdotool", "key --window " + w + " Return");
                }
                if (!program.HasExited) program.Kill();
                program.WaitForExit();
                return program.ExitCode;
            }
        }

        /// <summary>The windows shown on the display.</summary>
        private static string[] Windows() =>
            Shell(null, "xdotool", "search --onlyvisible --maxdepth 1 --name \"\"").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

        protected static string Shell(string dir, string file, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            if (dir != null) info.WorkingDirectory = dir;
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.StandardError.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        public override void Dispose()
        {
            StopServer();
            base.Dispose();
        }
    }
}
