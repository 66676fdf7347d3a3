/*
 * Shows text in a read-only white box with an arrow cursor, and calls the Win32 HideCaret function
 * on its own window handle each time it gains focus, so no text caret blinks.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace EASY
{
    public class TextBoxDisplay : TextBox
    {
        [DllImport("user32.dll", EntryPoint = "HideCaret")]
        private static extern bool HideCaret(IntPtr hWnd);

        public TextBoxDisplay()
        {
            this.ReadOnly = true;
            this.BackColor = Color.White;
            this.GotFocus += TextBoxGotFocus;
            this.Cursor = Cursors.Arrow;

        }
        private void TextBoxGotFocus(object sender,EventArgs args)
        {
            HideCaret(this.Handle);
        }


    }
}
