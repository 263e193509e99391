// Stands in for the ActiveX instrument controls of AxisAnalogLibrary (AxiAnalogOutputX, AxiKnobX)
// and AxisDigitalLibrary (AxiLedRectangleX, AxiSwitchToggleX, AxiIntegerOutputX), AxHost wrappers
// that can't run under Mono. These are plain WinForms controls with only the members the plug-in
// uses. OcxState is kept and has no effect (the resources may hand in null); BeginInit/EndInit do
// nothing.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AxisAnalogLibrary
{
    /// <summary>A numeric entry: Value kept within ValueMin..ValueMax, shown with Precision
    /// decimals and UnitsText. OnChange is raised whenever Value changes, typed or set in code.</summary>
    public class AxiAnalogOutputX : TextBox, ISupportInitialize
    {
        private double FValue;
        private int FPrecision = 3;
        private string FUnitsText = "";

        public event EventHandler OnChange;
        public AxHost.State OcxState { get; set; }
        public double ValueMin { get; set; }
        public double ValueMax { get; set; } = 100;

        public AxiAnalogOutputX()
        {
            TextAlign = HorizontalAlignment.Right;
            ShowValue();
        }

        public void BeginInit() { }
        public void EndInit() { }

        public double Value
        {
            get { return FValue; }
            set
            {
                double v = Math.Max(ValueMin, Math.Min(ValueMax, value));
                bool changed = v != FValue;
                FValue = v;
                ShowValue();
                if (changed && OnChange != null) OnChange(this, EventArgs.Empty);
            }
        }

        public int Precision
        {
            get { return FPrecision; }
            set { FPrecision = value; ShowValue(); }
        }

        public string UnitsText
        {
            get { return FUnitsText; }
            set { FUnitsText = value ?? ""; ShowValue(); }
        }

        private void ShowValue()
        {
            Text = FValue.ToString("F" + FPrecision) + (FUnitsText == "" ? "" : " " + FUnitsText);
        }

        // Enter or leaving the box takes the typed number (units may be left in); Escape undoes.
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter) { Commit(); e.SuppressKeyPress = true; }
            else if (e.KeyCode == Keys.Escape) ShowValue();
        }

        protected override void OnLeave(EventArgs e)
        {
            Commit();
            base.OnLeave(e);
        }

        private void Commit()
        {
            string s = FUnitsText == "" ? Text : Text.Replace(FUnitsText, "");
            double v;
            if (double.TryParse(s.Trim(), out v)) Value = Math.Round(v, FPrecision);
            else ShowValue();
        }
    }

    public class IiKnobXEvents_OnKeyDownEvent
    {
    }

    public delegate void IiKnobXEvents_OnKeyDownEventHandler(object sender, IiKnobXEvents_OnKeyDownEvent e);

    /// <summary>A knob turned with the mouse (drag round the dial) or the arrow keys between
    /// PositionMin and PositionMax, in steps of PositionPercent per cent of the span. Position set
    /// in code raises no event.</summary>
    public class AxiKnobX : Control, ISupportInitialize
    {
        private double FPosition, FPositionMin, FPositionMax = 100;
        private int FPositionPercent = 1;
        private string FPositionDisplayUnits = "";
        private bool FDragging, FMoved;

        public event EventHandler OnPositionChange;
        public event EventHandler OnPositionChangeFinished;
        public event EventHandler OnDblClick;
        // The name hides Control.OnKeyDown, so keys are taken through the KeyDown event.
        public new event IiKnobXEvents_OnKeyDownEventHandler OnKeyDown;
        public AxHost.State OcxState { get; set; }

        public AxiKnobX()
        {
            SetStyle(ControlStyles.Selectable, true);
            DoubleBuffered = true;
            KeyDown += KnobKeyDown;
        }

        public void BeginInit() { }
        public void EndInit() { }

        public double Position
        {
            get { return FPosition; }
            set { FPosition = Clamp(value); Invalidate(); }
        }

        public double PositionMin
        {
            get { return FPositionMin; }
            set { FPositionMin = value; Invalidate(); }
        }

        public double PositionMax
        {
            get { return FPositionMax; }
            set { FPositionMax = value; Invalidate(); }
        }

        public int PositionPercent
        {
            get { return FPositionPercent; }
            set { FPositionPercent = value; }
        }

        public string PositionDisplayUnits
        {
            get { return FPositionDisplayUnits; }
            set { FPositionDisplayUnits = value ?? ""; Invalidate(); }
        }

        private double Step { get { return (FPositionMax - FPositionMin) * FPositionPercent / 100.0; } }

        private double Clamp(double v)
        {
            return Math.Max(FPositionMin, Math.Min(FPositionMax, v));
        }

        // A move made by the user: raises OnPositionChange when the position really changes.
        private void MoveBy(double v)
        {
            v = Clamp(Math.Round(v, 10));
            if (v == FPosition) return;
            FPosition = v;
            FMoved = true;
            Invalidate();
            if (OnPositionChange != null) OnPositionChange(this, EventArgs.Empty);
        }

        private Rectangle Dial()
        {
            int d = Math.Max(10, Math.Min(Width, Height - 24) - 8);
            return new Rectangle((Width - d) / 2, 4, d, d);
        }

        // The dial sweeps 270 degrees: PositionMin at lower left (225), PositionMax at lower right (-45).
        private void MoveToPoint(Point p)
        {
            Rectangle r = Dial();
            double a = Math.Atan2(r.Y + r.Height / 2.0 - p.Y, p.X - r.X - r.Width / 2.0) * 180 / Math.PI;
            if (a < -90) a += 360;
            double f = Math.Max(0, Math.Min(1, (225 - a) / 270));
            double v = FPositionMin + f * (FPositionMax - FPositionMin);
            if (Step > 0) v = Math.Round(v / Step) * Step;
            MoveBy(v);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            Focus();
            FDragging = true;
            FMoved = false;
            MoveToPoint(e.Location);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (FDragging) MoveToPoint(e.Location);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (!FDragging) return;
            FDragging = false;
            if (FMoved && OnPositionChangeFinished != null) OnPositionChangeFinished(this, EventArgs.Empty);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (OnDblClick != null) OnDblClick(this, EventArgs.Empty);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            Keys k = keyData & Keys.KeyCode;
            return k == Keys.Up || k == Keys.Down || k == Keys.Left || k == Keys.Right || base.IsInputKey(keyData);
        }

        private void KnobKeyDown(object sender, KeyEventArgs e)
        {
            if (OnKeyDown != null) OnKeyDown(this, new IiKnobXEvents_OnKeyDownEvent());
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Right) MoveBy(FPosition + Step);
            else if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Left) MoveBy(FPosition - Step);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle r = Dial();
            g.FillEllipse(Enabled ? Brushes.DimGray : Brushes.Silver, r);
            g.DrawEllipse(Focused ? Pens.Blue : Pens.Black, r);
            double span = FPositionMax - FPositionMin;
            double f = span > 0 ? Math.Max(0, Math.Min(1, (FPosition - FPositionMin) / span)) : 0;
            double a = (225 - f * 270) * Math.PI / 180;
            float cx = r.X + r.Width / 2f, cy = r.Y + r.Height / 2f, len = r.Width * 0.45f;
            using (Pen p = new Pen(Color.White, 3))
                g.DrawLine(p, cx, cy, cx + len * (float)Math.Cos(a), cy - len * (float)Math.Sin(a));
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center })
                g.DrawString(FPosition.ToString("0.###") + " " + FPositionDisplayUnits, Font, Brushes.Black,
                    new RectangleF(0, r.Bottom + 2, Width, 20), sf);
        }
    }
}

namespace AxisDigitalLibrary
{
    /// <summary>An integer entry.</summary>
    public class AxiIntegerOutputX : TextBox, ISupportInitialize
    {
        private int FValue = 1;

        public AxHost.State OcxState { get; set; }

        public AxiIntegerOutputX()
        {
            TextAlign = HorizontalAlignment.Right;
            Text = FValue.ToString();
        }

        public void BeginInit() { }
        public void EndInit() { }

        public int Value
        {
            get { return FValue; }
            set { FValue = value; Text = value.ToString(); }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter) { Commit(); e.SuppressKeyPress = true; }
        }

        protected override void OnLeave(EventArgs e)
        {
            Commit();
            base.OnLeave(e);
        }

        private void Commit()
        {
            int v;
            Value = int.TryParse(Text.Trim(), out v) ? v : FValue;
        }
    }

    /// <summary>A two-state switch: a click flips Active; OnChange is raised whenever Active
    /// changes, by click or in code.</summary>
    public class AxiSwitchToggleX : Control, ISupportInitialize
    {
        private bool FActive;

        public event EventHandler OnChange;
        public AxHost.State OcxState { get; set; }

        public AxiSwitchToggleX()
        {
            SetStyle(ControlStyles.StandardDoubleClick, false);
            DoubleBuffered = true;
        }

        public void BeginInit() { }
        public void EndInit() { }

        public bool Active
        {
            get { return FActive; }
            set
            {
                if (value == FActive) return;
                FActive = value;
                Invalidate();
                if (OnChange != null) OnChange(this, EventArgs.Empty);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Active = !Active;
        }

        // The lever sits in the upper half, lit, when Active, in the lower half otherwise.
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
            e.Graphics.FillRectangle(Brushes.DimGray, r);
            e.Graphics.DrawRectangle(Pens.Black, r);
            Rectangle lever = new Rectangle(3, FActive ? 3 : Height / 2, Width - 6, Height / 2 - 3);
            e.Graphics.FillRectangle(FActive ? Brushes.Lime : Brushes.Gainsboro, lever);
            e.Graphics.DrawRectangle(Pens.Black, lever);
        }
    }

    /// <summary>A lamp drawn lit (red) or unlit by Active.</summary>
    public class AxiLedRectangleX : Control, ISupportInitialize
    {
        private bool FActive;

        public AxHost.State OcxState { get; set; }

        public AxiLedRectangleX()
        {
            DoubleBuffered = true;
        }

        public void BeginInit() { }
        public void EndInit() { }

        public bool Active
        {
            get { return FActive; }
            set { FActive = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = new Rectangle(2, 2, Width - 5, Height - 5);
            e.Graphics.FillRectangle(FActive ? Brushes.Red : Brushes.Maroon, r);
            e.Graphics.DrawRectangle(Pens.Black, r);
        }
    }
}
