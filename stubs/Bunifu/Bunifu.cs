// Stand-in for the Bunifu UI control library, which no package registry serves.
// License.Authenticate stands in for the vendor's licence server: it always refuses.
// BunifuImageButton is an image button; BunifuElipse rounds the corners of its target control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Bunifu.Framework
{
    public static class License
    {
        /// <summary>The licence server cannot be reached from here: no key passes.</summary>
        public static bool Authenticate(string email, string key)
        {
            return false;
        }
    }
}

namespace Bunifu.Framework.UI
{
    public class BunifuImageButton : PictureBox
    {
        public BunifuImageButton()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
            Cursor = Cursors.Hand;
        }
    }

    public class BunifuElipse : Component
    {
        private Control target;
        private int radius = 5;

        public BunifuElipse(IContainer container)
        {
            container.Add(this);
        }

        public int ElipseRadius
        {
            get { return radius; }
            set { radius = value; Apply(); }
        }

        public Control TargetControl
        {
            get { return target; }
            set
            {
                if (target != null) target.SizeChanged -= Target_SizeChanged;
                target = value;
                if (target != null) target.SizeChanged += Target_SizeChanged;
                Apply();
            }
        }

        private void Target_SizeChanged(object sender, EventArgs e)
        {
            Apply();
        }

        private void Apply()
        {
            if (target == null || target.Width <= 0 || target.Height <= 0) return;
            int d = Math.Max(1, radius * 2);
            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, d, d, 180, 90);
            path.AddArc(target.Width - d, 0, d, d, 270, 90);
            path.AddArc(target.Width - d, target.Height - d, d, d, 0, 90);
            path.AddArc(0, target.Height - d, d, d, 90, 90);
            path.CloseFigure();
            target.Region = new Region(path);
        }
    }
}
