// Stands in for CustomControl.ctlMeterCell, the maker's meter tile from its own control library
// (not in the tree): a tile showing Caption and CurrentValue with Price decimal places and Units,
// drawn on CellBackColor.
using System.Drawing;
using System.Windows.Forms;

namespace CustomControl
{
    public class ctlMeterCell : UserControl
    {
        private string FCaption = "";
        private double FCurrentValue;
        private int FPrice = 3;
        private string FUnits = "";
        private Color FCellBackColor = Color.Lime;

        public ctlMeterCell()
        {
            Size = new Size(250, 60);
            DoubleBuffered = true;
        }

        public string Caption
        {
            get { return FCaption; }
            set { FCaption = value ?? ""; Invalidate(); }
        }

        public double CurrentValue
        {
            get { return FCurrentValue; }
            set { FCurrentValue = value; Invalidate(); }
        }

        public int Price
        {
            get { return FPrice; }
            set { FPrice = value; Invalidate(); }
        }

        public string Units
        {
            get { return FUnits; }
            set { FUnits = value ?? ""; Invalidate(); }
        }

        public Color CellBackColor
        {
            get { return FCellBackColor; }
            set { FCellBackColor = value; Invalidate(); }
        }

        // Caption on the left, the value and its units on the right, in a font sized to the tile.
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            using (SolidBrush back = new SolidBrush(FCellBackColor))
                e.Graphics.FillRectangle(back, r);
            e.Graphics.DrawRectangle(Pens.Black, r);
            using (Font font = new Font(Font.FontFamily, Height * 0.4f, FontStyle.Bold, GraphicsUnit.Pixel))
            using (StringFormat sf = new StringFormat { LineAlignment = StringAlignment.Center })
            {
                e.Graphics.DrawString(FCaption, font, Brushes.Black, new RectangleF(4, 0, Width - 8, Height), sf);
                sf.Alignment = StringAlignment.Far;
                string text = FCurrentValue.ToString("F" + FPrice) + (FUnits == "" ? "" : " " + FUnits);
                e.Graphics.DrawString(text, font, Brushes.Black, new RectangleF(4, 0, Width - 8, Height), sf);
            }
        }
    }
}
