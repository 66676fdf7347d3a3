/*
 * Runs the program with one comma-separated argument and checks the slip it prints and what it
 * records, with EetSettings applied to a fresh Start beforehand. A sale argument reads as text,
 * total and rate; VERZE followed by a number checks the program's version instead. The exit code
 * is 0 even when the input is unreadable or the sale is refused.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace EASY.Tests
{
    /// <summary>Module mode: the program itself run with one argument.</summary>
    public class ModuleTests : EetTest
    {
        [Fact]
        public void SaleIsRegisteredAndPrintedAsAModuleSlip()
        {
            EetSettings(Start());
            Assert.Equal(0, RunProgram("Stůl 5,121.00,21"));
            string pdf = Printed(1)[0];
            // The dot matches any character where Stůl has ů.
            Assert.Matches("St.l 5", pdf);
            Assert.Matches(@"CELKEM\s+" + string.Format("{0:0.00}", 121), pdf);
            // 121 at rate 21 prints a base of 100 and VAT of 21.
            HasAmount(pdf, 100);
            HasAmount(pdf, 21);
            Receipt receipt = Ui.Field<Pokladna>(Start(), "pokladna").EvidovaneUctenky_Uctenka();
            Assert.Equal(121, receipt.Celkem);
            // pdftotext drops the "ff" ligature of the printed font.
            Assert.Contains("FIK:" + receipt.SOAP().FIK.Replace("ff", ""), Regex.Replace(pdf, @"\s", ""));
        }

        [Fact]
        public void UnreadableInputPrintsTheErrorSlipAndRecordsNothing()
        {
            EetSettings(Start());
            // abc is no total, so the slip shows the expected text,celkem,sazba layout and nothing
            // is recorded.
            Assert.Equal(0, RunProgram("Stůl 5,abc,21"));
            Assert.Contains("text,celkem,sazba", Printed(1)[0]);
            Assert.Equal(0, Ui.Field<Pokladna>(Start(), "pokladna").EvidovaneUctenky_Count());
        }

        [Fact]
        public void RefusedSalePrintsTheServersError()
        {
            // With CZ12 passed to EetSettings, the sale is refused and the slip carries the
            // server's reply.
            EetSettings(Start(), "CZ12");
            Assert.Equal(0, RunProgram("Stůl 5,121.00,21"));
            // The intro, the server's error and the footer follow each other, none printed over another.
            Assert.Matches("(?s)najdete.*<eet:Odpoved>.*Neplatny format DIC.*EET modul EASY", Printed(1)[0]);
        }

        [Fact]
        public void NewerRequiredVersionPrintsTheOutdatedSlip()
        {
            // 9.9 is above the program's 1.0.0, so the outdated slip is printed; 1.0 is not above
            // it.
            Assert.Equal(0, RunProgram("VERZE,9.9"));
            Assert.Contains("ZASTARALOU", Printed(1)[0]);
        }

        [Fact]
        public void CurrentVersionPrintsItsVersion()
        {
            Assert.Equal(0, RunProgram("VERZE,1.0"));
            Assert.Contains("1.0.0", Printed(1)[0]);
        }
    }
}
