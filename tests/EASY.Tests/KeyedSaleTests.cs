using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EASY.Tests
{
    public class KeyedSaleTests : ProgramTest
    {
        private Form1 Payer()
        {
            Form1 form = Start();
            Settings settings = Ui.Field<Settings>(form, "settingsUSE");
            settings.HEADER = "Obchod U Lípy";
            settings.PLATCEDPH = true;
            return form;
        }

        [Fact]
        public void IssuedReceiptPrintsItsAmountsAndVat()
        {
            Form1 form = Payer();
            Ui.Run(() =>
            {
                Ui.Keys(form, "121");
                Ui.Key(form, Keys.Q);
                Ui.Key(form, Keys.Space);
                Ui.Keys(form, "50");
                Ui.Key(form, Keys.Space);
            }, Ui.OkOn("bez DPH"));
            Ui.Run(() => Ui.Key(form, Keys.F12), Ui.OkOn("vystavit"));

            string pdf = Printed(1)[0];
            HasAmount(pdf, 121);
            HasAmount(pdf, 100);
            HasAmount(pdf, 21);
            HasAmount(pdf, 50);
            HasAmount(pdf, 171);
        }
    }
}
