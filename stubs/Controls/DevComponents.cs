// Stand-in for DevComponents DotNetBar, which no registry serves: CircularProgress, which shows its
// progress text while started, and RichTextBoxEx, a rich text box with DotNetBar's extra members.
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eCornerType { Square }

    public enum eDotNetBarStyle { OfficeXP }

    public class ElementStyle
    {
        public eCornerType CornerType { get; set; }
        public string Class { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class CircularProgress : Control
    {
        private bool running;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public string ProgressText { get; set; }
        public bool ProgressTextVisible { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public void Start()
        {
            running = true;
            Invalidate();
            Update();
        }

        public void Stop()
        {
            running = false;
            Invalidate();
        }

        /// <summary>
        /// Draws a still ring and the text while started, where DotNetBar's CircularProgress
        /// animates its indicator.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!running)
                return;
            var side = System.Math.Min(Width, Height) - 4;
            using (var pen = new Pen(Color.SteelBlue, 3))
                e.Graphics.DrawEllipse(pen, (Width - side) / 2, (Height - side) / 2, side, side);
            if (ProgressTextVisible)
                TextRenderer.DrawText(e.Graphics, ProgressText, Font, ClientRectangle, ForeColor,
                                      TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    public class RichTextBoxEx : RichTextBox
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();

        public Color BackColorRichTextBox
        {
            get { return BackColor; }
            set { BackColor = value; }
        }
    }
}
