/*
 * Drives the program's Windows Forms windows from xUnit tests on one background STA thread that
 * runs queued actions while a 50 ms timer watches for modal dialogs. Run queues an action together
 * with answer steps. On each tick the newest unhandled modal form gets the next step, or is
 * cancelled after two seconds if no step is left. Run then rethrows any failure and checks that
 * every step was used and that no dialog was unexpected. ProgramTest subclasses give each test its
 * own config folder, build and drive the main form through Run, and poll the PDF folder for new
 * files whose text pdftotext extracts.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EASY.Tests
{
    /// <summary>
    /// Runs the program's forms on one UI thread, answers its modal dialogs, reads its controls and
    /// the PDFs that the stand-in printer (cups-pdf) writes.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Filled by Run on the test thread and consumed only by the UI thread.
        /// </summary>
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        /// <summary>
        /// Touched only on the UI thread, by Run's queued lambda and by Tick, so it needs no lock.
        /// </summary>
        private static readonly Queue<Action<Form>> steps = new Queue<Action<Form>>();
        /// <summary>
        /// Forms that already got a step or were cancelled, so a dialog still visible while it
        /// closes is not answered twice.
        /// </summary>
        private static readonly HashSet<Form> handled = new HashSet<Form>();
        /// <summary>Texts of every dialog that was opened, in order.</summary>
        public static readonly List<string> Seen = new List<string>();
        /// <summary>Dialogs that no step expected: closed with Cancel.</summary>
        public static readonly List<string> Unexpected = new List<string>();
        /// <summary>
        /// MinValue means no unexpected dialog is being timed.
        /// </summary>
        private static DateTime unexpectedSince;
        /// <summary>
        /// First exception thrown by a step; Run reports it only when the action itself did not
        /// throw.
        /// </summary>
        private static Exception stepError;

        static Ui()
        {
            // The timer is created on this thread, so it ticks here whenever a message loop runs,
            // including the loop of a ShowDialog called inside an action; that is how dialogs get
            // answered while the action blocks.
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => Tick();
                timer.Start();
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            // Windows Forms needs an STA thread; as a background thread it does not keep the test
            // process alive.
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>Runs the action on the UI thread; dialogs it opens are answered by the steps.</summary>
        public static void Run(Action action, params Action<Form>[] answers)
        {
            // Written on the UI thread and read only after done.Wait returns, which orders the
            // write before the read.
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                steps.Clear();
                Unexpected.Clear();
                stepError = null;
                foreach (Action<Form> a in answers) steps.Enqueue(a);
                // DoEvents processes messages still pending once the action returns, such as
                // posted step callbacks.
                try { action(); Application.DoEvents(); }
                catch (Exception e) { error = e; }
                finally { error = error ?? stepError; done.Set(); }
            });
            // A dialog left open with no tick able to answer it fails the test here instead of
            // blocking forever.
            if (!done.Wait(TimeSpan.FromSeconds(120)))
                throw new TimeoutException("UI thread hangs");
            if (error != null)
                ExceptionDispatchInfo.Capture(error is TargetInvocationException && error.InnerException != null ? error.InnerException : error).Throw();
            // Steps left over mean that dialogs the test expected never appeared.
            Assert.True(steps.Count == 0, "dialogs not opened: " + steps.Count);
            Assert.True(Unexpected.Count == 0, "unexpected dialogs: " + string.Join(" | ", Unexpected));
        }

        private static void Tick()
        {
            // LastOrDefault takes the most recently opened form, so a message box opened from
            // another dialog is answered before its owner.
            Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !handled.Contains(f));
            if (form == null) { unexpectedSince = DateTime.MinValue; return; }
            if (steps.Count == 0)
            {
                // Give a dialog that no step expects a moment, then close it.
                if (unexpectedSince == DateTime.MinValue) { unexpectedSince = DateTime.Now; return; }
                if ((DateTime.Now - unexpectedSince).TotalSeconds < 2) return;
                handled.Add(form);
                Unexpected.Add(form.GetType().Name + ": " + TextOf(form));
                // Setting DialogResult closes a modal form, so the ShowDialog waiting for it
                // returns Cancel.
                form.DialogResult = DialogResult.Cancel;
                return;
            }
            handled.Add(form);
            Seen.Add(TextOf(form));
            // Out of the timer's tick, so that a dialog the step opens gets its own tick.
            Action<Form> step = steps.Dequeue();
            form.BeginInvoke(new Action(() =>
            {
                try { step(form); }
                catch (Exception e)
                {
                    // Cancelling the dialog lets the blocked ShowDialog return, so the error
                    // reaches Run instead of running into the 120 s timeout.
                    stepError = stepError ?? e;
                    form.DialogResult = DialogResult.Cancel;
                }
            }));
        }

        /// <summary>The text a dialog shows (the project's Message, or a MessageBox).</summary>
        public static string TextOf(Form form)
        {
            // The program's own Message dialog shows its text in label1.
            Control label = form.Controls.Find("label1", true).FirstOrDefault();
            if (form is Message && label != null) return label.Text;
            // Other forms are read from a private msgbox_text field when their type has one, and
            // otherwise from the window title.
            FieldInfo f = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return f != null ? (string)f.GetValue(form) : form.Text;
        }

        /// <summary>
        /// Clicking the named button runs the program's own handler; forms without that button are
        /// closed by setting the result directly.
        /// </summary>
        public static readonly Action<Form> Ok = f => Press(f, "buttonOK", DialogResult.OK);
        public static readonly Action<Form> Cancel = f => Press(f, "buttonCancel", DialogResult.Cancel);

        /// <summary>A step that checks the dialog's type and text, then answers OK.</summary>
        public static Action<Form> OkOn(string textPart) => f => { Assert.Contains(textPart, TextOf(f)); Ok(f); };
        /// <summary>
        /// The step fails, and the dialog is cancelled by Tick, when the text does not contain the
        /// part.
        /// </summary>
        public static Action<Form> CancelOn(string textPart) => f => { Assert.Contains(textPart, TextOf(f)); Cancel(f); };

        private static void Press(Form form, string name, DialogResult result)
        {
            Control button = form.Controls.Find(name, true).FirstOrDefault();
            if (button != null) Click(button);
            else form.DialogResult = result;
        }

        /// <summary>Raises the control's Click (or a left MouseClick for panels and labels).</summary>
        public static void Click(Control control)
        {
            // Calls the protected OnClick, which raises the Click event for the handlers the
            // program subscribed.
            Invoke(control, "OnClick", EventArgs.Empty);
        }

        public static void MouseClick(Control control)
        {
            // A single left click at client position (1, 1).
            Invoke(control, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }

        public static void Key(Form form, Keys key)
        {
            // Sends KeyDown to the form itself, so it reaches the form's own key handling.
            Invoke(form, "OnKeyDown", new KeyEventArgs(key));
        }

        public static void Keys(Form form, string digits)
        {
            // Maps each digit by offset, for example '7' to D0 + 7 = D7; any other character gives
            // an unrelated Keys value.
            foreach (char c in digits) Key(form, System.Windows.Forms.Keys.D0 + (c - '0'));
        }

        public static T Get<T>(Control form, string name) where T : Control
        {
            // Searches nested controls; First throws when no control has the name, and the cast
            // throws when the type is wrong.
            return (T)form.Controls.Find(name, true).First();
        }

        public static T Field<T>(object o, string name)
        {
            // Walks the base types because GetField does not return private fields declared on a
            // base class.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            throw new MissingFieldException(name);
        }

        public static object Call(object o, string method, params object[] args)
        {
            // Matches only name and parameter count, so with overloads of equal count the first
            // one found is called.
            MethodInfo m = o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(x => x.Name == method && x.GetParameters().Length == args.Length);
            return m.Invoke(o, args);
        }

        private static void Invoke(object o, string method, object arg)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                // Matches the exact runtime type of the argument; walking upward finds the
                // protected handler declared on Control.
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { arg.GetType() }, null);
                if (m != null) { m.Invoke(o, new[] { arg }); return; }
            }
            throw new MissingMethodException(method);
        }
    }

    /// <summary>
    /// Gives each test its own data folder (XDG_CONFIG_HOME) and collects the printed PDFs.
    /// </summary>
    public abstract class ProgramTest : IDisposable
    {
        protected readonly string Home;
        /// <summary>
        /// Set one second before construction, which leaves a margin when it is compared with file
        /// write times.
        /// </summary>
        private readonly DateTime start = DateTime.Now.AddSeconds(-1);
        /// <summary>
        /// PDFs already present, plus those each Printed call has returned, so later calls count
        /// only newer files.
        /// </summary>
        private readonly HashSet<string> before;

        protected ProgramTest()
        {
            Home = Path.Combine(Path.GetTempPath(), "easy-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Home);
            // The variable is set for the whole process, so the program built afterwards in this
            // test uses the fresh folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Home);
            Directory.CreateDirectory(PdfFolder);
            before = new HashSet<string>(Directory.GetFiles(PdfFolder));
        }

        public static string PdfFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");

        protected Form1 Start(string[] args = null)
        {
            Form1 form = null;
            // Building the form inside Run ties it to the UI thread; a dialog the constructor
            // opens counts as unexpected, because no step is given.
            Ui.Run(() => { form = new Form1(args); form.Show(); });
            return form;
        }

        /// <summary>A shop that pays VAT, settings complete for keyed sales.</summary>
        protected Form1 Payer()
        {
            Form1 form = Start();
            // Changes the live Settings object that the form keeps in settingsUSE.
            Settings settings = Ui.Field<Settings>(form, "settingsUSE");
            settings.HEADER = "Obchod U Lípy";
            settings.PLATCEDPH = true;
            return form;
        }

        /// <summary>Keys a price, an optional rate key, and adds the item with Space.</summary>
        protected static void Sell(Form1 form, string digits, Keys rate = Keys.None, params Action<Form>[] answers)
        {
            Ui.Run(() =>
            {
                Ui.Keys(form, digits);
                // The rate key comes after the digits and before Space adds the item.
                if (rate != Keys.None) Ui.Key(form, rate);
                Ui.Key(form, Keys.Space);
            }, answers);
        }

        /// <summary>Issues the receipt with button18 (no question).</summary>
        protected static void Issue(Form1 form, params Action<Form>[] answers)
        {
            Ui.Run(() => Ui.Click(Ui.Get<Button>(form, "button18")), answers);
        }

        /// <summary>Waits for the given number of new PDFs and returns their text, oldest first.</summary>
        protected List<string> Printed(int count)
        {
            Stopwatch watch = Stopwatch.StartNew();
            List<string> files = new List<string>();
            // Polls every 200 ms for up to 30 s and orders the files by write time.
            while (watch.Elapsed.TotalSeconds < 30)
            {
                files = Directory.GetFiles(PdfFolder).Where(f => !before.Contains(f) && File.GetLastWriteTime(f) >= start)
                    .OrderBy(File.GetLastWriteTime).ToList();
                if (files.Count >= count) break;
                Thread.Sleep(200);
            }
            // The extra pause gives the newest file time to be completely written before it is
            // read.
            Thread.Sleep(500);
            // More files than expected fail too.
            Assert.Equal(count, files.Count);
            foreach (string f in files) before.Add(f);
            return files.Select(PdfText).ToList();
        }

        /// <summary>No new PDF within a few seconds.</summary>
        protected void NothingPrinted()
        {
            Thread.Sleep(3000);
            // Any file that is new since construction or since the last Printed call fails the
            // check.
            Assert.DoesNotContain(Directory.GetFiles(PdfFolder), f => !before.Contains(f) && File.GetLastWriteTime(f) >= start);
        }

        private static string PdfText(string file)
        {
            // -layout keeps the column layout, and "-" sends the text to standard output; reading
            // it all before WaitForExit keeps a full pipe from blocking the process.
            Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + file + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        /// <summary>The PDF shows the amount, formatted in this machine's culture, as a number of its own.</summary>
        protected static void HasAmount(string pdf, double value)
        {
            // Formats with the current culture, so 12.5 becomes "12.50" or "12,50"; the
            // lookarounds accept "Celkem 12,50" but reject "112,50" and "12,505".
            Assert.Matches(@"(?<![\d.,])" + System.Text.RegularExpressions.Regex.Escape(string.Format("{0:0.00}", value)) + @"(?![\d])", pdf);
        }

        public virtual void Dispose()
        {
            Ui.Run(() =>
            {
                // ToList copies the collection first, because disposing a form removes it from
                // OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            });
        }
    }
}
