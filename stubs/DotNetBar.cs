// Stand-in for DevComponents.DotNetBar, the commercial WinForms control suite that the designer files use
// for the toolbar, the tab control, the panels and the mode buttons. It can't be had from any registry:
// these are only the types and members the plug-in uses, built on plain WinForms. Colour schemes and
// styles are kept as plain properties; what the form relies on (items, clicks, tabs, selection, the
// button colour that marks the active mode) really works.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Adding through Add, AddRange or Insert goes through InsertItem, so every item raises Added.
    /// The owner then wires it up: Bar adds the item's View to its controls and lays out again on
    /// each Changed. SuperTabControl reselects on each Changed, and it uses pendingIndex to apply a
    /// SelectedTabIndex that was set before that tab existed. Setting Text or Visible on a BaseItem
    /// pushes the value into View and raises Changed; setting Enabled only pushes it. ButtonX turns
    /// ColorTable into a BackColor, and most other style properties are only stored.
    /// </summary>
    public enum eButtonColor { BlueOrb, BlueWithBackground, MagentaWithBackground, Office2007WithBackground, Orange, OrangeWithBackground }
    public enum eDotNetBarStyle { Office2007, StyleManagerControlled }
    public enum eCornerType { Square, Rounded }
    public enum eButtonStyle { ImageAndText }
    public enum eColorSchemePart { ItemText, PanelBackground, PanelBackground2, PanelBorder, PanelText }
    public enum eStyleBorderType { Solid }
    public enum eBorderType { SingleLine, RaisedInner }
    public enum eTabStripAlignment { Top, Bottom }
    public enum eSuperTabStyle { Default }
    public enum eStyleTextAlignment { Near, Center }
    public enum eStyle { Office2013 }
    public enum eItemAlignment { Near, Far }

    /// <summary>Items of a bar, a tab strip or a control box; tells its owner when one is added.</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        internal event Action<BaseItem> Added;

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items) Add(item);
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            Added?.Invoke(item);
        }
    }

    /// <summary>An entry of a bar or tab strip. View is the control that shows it, if any.</summary>
    public class BaseItem : Component
    {
        private string text = "";
        private bool visible = true, enabled = true;
        internal Control View;
        internal event EventHandler Changed;

        public string Name { get; set; }

        public string Text
        {
            get => text;
            set { text = value ?? ""; if (View != null) View.Text = text; OnChanged(); }
        }

        public bool Visible
        {
            get => visible;
            set { visible = value; if (View != null) View.Visible = value; OnChanged(); }
        }

        public bool Enabled
        {
            get => enabled;
            set { enabled = value; if (View != null) View.Enabled = value; }
        }

        protected void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class ButtonItem : BaseItem
    {
        private readonly CheckBox button = new CheckBox { Appearance = Appearance.Button, AutoCheck = false, AutoSize = true, TextImageRelation = TextImageRelation.ImageBeforeText };

        public ButtonItem()
        {
            View = button;
            button.Click += (s, e) => Click?.Invoke(this, e);
        }

        public event EventHandler Click;
        public eButtonStyle ButtonStyle { get; set; }
        public int ImagePaddingVertical { get; set; }
        /// <summary>
        /// Only stored here: no tooltip is shown, unlike DotNetBar, where a ButtonItem shows its
        /// Tooltip when the pointer rests on it.
        /// </summary>
        public string Tooltip { get; set; }
        public Image Image { get => button.Image; set => button.Image = value; }
        public bool Checked { get => button.Checked; set => button.Checked = value; }
    }

    public class LabelItem : BaseItem
    {
        public LabelItem() => View = new Label { AutoSize = true };
    }

    public class ComboBoxItem : BaseItem
    {
        private readonly ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 80 };

        public ComboBoxItem()
        {
            View = combo;
            combo.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, e);
        }

        public event EventHandler SelectedIndexChanged;
        public ComboBox.ObjectCollection Items => combo.Items;
        public int DropDownHeight { get => combo.DropDownHeight; set => combo.DropDownHeight = value; }
        public int SelectedIndex { get => combo.SelectedIndex; set => combo.SelectedIndex = value; }
    }

    public class ColorScheme
    {
        public Color ItemSeparator { get; set; }
    }

    /// <summary>A toolbar: shows the controls of its Items from left to right, skipping hidden ones.</summary>
    public class Bar : Control, ISupportInitialize
    {
        public Bar()
        {
            Items.Added += item =>
            {
                Controls.Add(item.View);
                item.Changed += (s, e) => PerformLayout();
                PerformLayout();
            };
        }

        public SubItemsCollection Items { get; } = new SubItemsCollection();
        public ColorScheme ColorScheme { get; } = new ColorScheme();
        public bool AntiAlias { get; set; }
        public Color SingleLineColor { get; set; }
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public void BeginInit() { }
        public void EndInit() => PerformLayout();

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int x = 2;
            foreach (BaseItem item in Items)
            {
                item.View.Visible = item.Visible;
                if (!item.Visible) continue;
                item.View.Location = new Point(x, (Height - item.View.Height) / 2);
                x += item.View.Width + 2;
            }
        }
    }

    public class SuperTabStripSelectedTabChangedEventArgs : EventArgs { }

    public class SuperTabItem : BaseItem
    {
        public Control AttachedControl { get; set; }
        public bool GlobalItem { get; set; }
        public eItemAlignment TextAlignment { get; set; }
    }

    public class SuperTabControlPanel : Panel
    {
        public SuperTabItem TabItem { get; set; }
    }

    public class SuperTabControlBox : BaseItem
    {
        public BaseItem MenuBox { get; } = new BaseItem();
        public BaseItem CloseBox { get; } = new BaseItem();
        public SubItemsCollection SubItems { get; } = new SubItemsCollection();
    }

    /// <summary>
    /// Tab control: draws a strip of the visible tabs (top or bottom) and shows the selected tab's panel.
    /// A hidden tab is never selected: hiding the selected one selects the first visible tab, and when
    /// none is selected the first tab made visible is.
    /// </summary>
    public class SuperTabControl : Control, ISupportInitialize
    {
        private const int StripHeight = 26;
        private SuperTabItem selected;
        private int pendingIndex = -1;
        private eTabStripAlignment tabAlignment;

        public SuperTabControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            Tabs.Added += item =>
            {
                item.Changed += (s, e) => UpdateSelection();
                if (Tabs.IndexOf(item) == pendingIndex) SelectTab((SuperTabItem)item);
                UpdateSelection();
            };
        }

        public event EventHandler<SuperTabStripSelectedTabChangedEventArgs> SelectedTabChanged;
        public SubItemsCollection Tabs { get; } = new SubItemsCollection();
        public SuperTabControlBox ControlBox { get; } = new SuperTabControlBox();
        public bool ReorderTabsEnabled { get; set; }
        public Font TabFont { get; set; }
        public Font SelectedTabFont { get; set; }
        public eSuperTabStyle TabStyle { get; set; }

        public eTabStripAlignment TabAlignment
        {
            get => tabAlignment;
            set { tabAlignment = value; PerformLayout(); Invalidate(); }
        }

        /// <summary>The area the panels fill: all but the tab strip.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = ClientRectangle;
                int top = tabAlignment == eTabStripAlignment.Bottom ? 0 : StripHeight;
                return new Rectangle(0, top, r.Width, Math.Max(0, r.Height - StripHeight));
            }
        }

        public int SelectedTabIndex
        {
            get => Tabs.IndexOf(selected);
            set
            {
                pendingIndex = value;
                if (value >= 0 && value < Tabs.Count) SelectTab((SuperTabItem)Tabs[value]);
            }
        }

        public void BeginInit() { }
        public void EndInit() => ShowSelectedPanel();

        private void SelectTab(SuperTabItem tab)
        {
            if (tab == selected || (tab != null && !tab.Visible)) return;
            selected = tab;
            ShowSelectedPanel();
            SelectedTabChanged?.Invoke(this, new SuperTabStripSelectedTabChangedEventArgs());
        }

        private void UpdateSelection()
        {
            if (selected == null || !selected.Visible)
                SelectTab(Tabs.Cast<SuperTabItem>().FirstOrDefault(t => t.Visible));
            Invalidate();
        }

        private void ShowSelectedPanel()
        {
            foreach (Control c in Controls)
            {
                SuperTabControlPanel panel = c as SuperTabControlPanel;
                c.Visible = selected != null && (selected.AttachedControl == c || (panel != null && panel.TabItem == selected));
            }
            Invalidate();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            ShowSelectedPanel();
        }

        /// <summary>Each visible tab with the rectangle it takes in the strip.</summary>
        private (SuperTabItem tab, Rectangle rect)[] TabRects()
        {
            int y = tabAlignment == eTabStripAlignment.Bottom ? Height - StripHeight : 0, x = 2;
            return Tabs.Cast<SuperTabItem>().Where(t => t.Visible).Select(t =>
            {
                int w = TextRenderer.MeasureText(t.Text, SelectedTabFont ?? Font).Width + 20;
                Rectangle r = new Rectangle(x, y + 2, w, StripHeight - 4);
                x += w + 2;
                return (t, r);
            }).ToArray();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var (tab, rect) in TabRects())
            {
                bool sel = tab == selected;
                using (Brush back = new SolidBrush(sel ? SystemColors.Window : SystemColors.ControlLight))
                    e.Graphics.FillRectangle(back, rect);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, rect);
                TextRenderer.DrawText(e.Graphics, tab.Text, (sel ? SelectedTabFont : TabFont) ?? Font, rect, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            foreach (var (tab, rect) in TabRects())
                if (rect.Contains(e.Location)) SelectTab(tab);
        }
    }

    /// <summary>A colour given directly or as a part of the colour scheme.</summary>
    public class ColorEx
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>Style of an expandable panel or its title.</summary>
    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public ColorEx BackColor1 { get; } = new ColorEx();
        public ColorEx BackColor2 { get; } = new ColorEx();
        public ColorEx ForeColor { get; } = new ColorEx();
        public eBorderType Border { get; set; }
        public int GradientAngle { get; set; }
    }

    /// <summary>Style of a group panel or a grid column's editor.</summary>
    public class ElementStyle
    {
        public string Class { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
    }

    /// <summary>A panel with a title bar showing TitleText above its content.</summary>
    public class ExpandablePanel : Panel
    {
        private const int TitleHeight = 26;
        private string titleText = "";

        public ExpandablePanel()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            Padding = new Padding(0, TitleHeight, 0, 0);
        }

        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        /// <summary>
        /// Only stored here: no expand button is drawn and the panel never collapses, unlike
        /// DotNetBar's ExpandablePanel, whose title bar shows an expand button that collapses the
        /// panel.
        /// </summary>
        public bool ExpandButtonVisible { get; set; }
        public ItemStyle Style { get; } = new ItemStyle();
        public ItemStyle TitleStyle { get; } = new ItemStyle();

        public string TitleText
        {
            get => titleText;
            set { titleText = value ?? ""; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle title = new Rectangle(0, 0, Width, TitleHeight);
            Color end = TitleStyle.BackColor2.Color.IsEmpty ? SystemColors.ControlDark : TitleStyle.BackColor2.Color;
            using (Brush back = new LinearGradientBrush(title, SystemColors.Control, end, TitleStyle.GradientAngle))
                e.Graphics.FillRectangle(back, title);
            TextRenderer.DrawText(e.Graphics, titleText, Font, title, SystemColors.ControlText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    public class ButtonX : Button
    {
        private eButtonColor colorTable;

        public ButtonX()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            FlatStyle = FlatStyle.Flat;
        }

        public RoundRectangleShapeDescriptor Shape { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public Color TextColor { get => ForeColor; set => ForeColor = value; }

        /// <summary>The colour scheme, shown as the back colour: the orange ones mark the active state.</summary>
        public eButtonColor ColorTable
        {
            get => colorTable;
            set
            {
                colorTable = value;
                // DotNetBar paints a ButtonX from its colour table and does not set BackColor.
                // This stub instead writes a fixed BackColor for each scheme, so code that reads
                // BackColor sees a value the real control would not give.
                switch (value)
                {
                    case eButtonColor.Orange:
                    case eButtonColor.OrangeWithBackground: BackColor = Color.Orange; break;
                    case eButtonColor.MagentaWithBackground: BackColor = Color.Violet; break;
                    case eButtonColor.Office2007WithBackground: BackColor = SystemColors.Control; break;
                    default: BackColor = Color.LightSteelBlue; break;
                }
            }
        }
    }

    public class RoundRectangleShapeDescriptor
    {
        /// <summary>
        /// cornerSize is ignored here. In DotNetBar the descriptor keeps the corner size, and
        /// ButtonX draws rounded corners from it; this ButtonX stays a flat square button.
        /// </summary>
        public RoundRectangleShapeDescriptor(int cornerSize = 2) { }
    }

    public class StyleManager : Component
    {
        public StyleManager(IContainer container) => container?.Add(this);

        /// <summary>
        /// Setting ManagerStyle or MetroColorParameters restyles nothing here, unlike DotNetBar,
        /// where the StyleManager applies the style to the controls of its form.
        /// </summary>
        public eStyle ManagerStyle { get; set; }
        public Metro.ColorTables.MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }
}

namespace DevComponents.DotNetBar.Metro.ColorTables
{
    public class MetroColorGeneratorParameters
    {
        /// <summary>
        /// Both colours are dropped in this stub. In DotNetBar these parameters carry the canvas
        /// and base colours that a StyleManager builds its Metro colours from.
        /// </summary>
        public MetroColorGeneratorParameters(System.Drawing.Color canvasColor, System.Drawing.Color baseColor) { }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    using System.Windows.Forms;

    /// <summary>A captioned container whose content area starts below the caption.</summary>
    public class GroupPanel : GroupBox
    {
        private bool placed;

        public GroupPanel() => SetStyle(ControlStyles.SupportsTransparentBackColor, true);

        /// <summary>The designer places the controls in the content area: once, move them below the caption.</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (placed) return;
            placed = true;
            foreach (Control c in Controls) c.Top += Font.Height + 2;
        }

        public System.Drawing.Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
    }

    /// <summary>A grid column of doubles, shown with DisplayFormat.</summary>
    public class DataGridViewDoubleInputColumn : DataGridViewTextBoxColumn
    {
        private string displayFormat = "";

        public DataGridViewDoubleInputColumn() => ValueType = typeof(double);

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public double Increment { get; set; }

        public string DisplayFormat
        {
            get => displayFormat;
            set { displayFormat = value ?? ""; DefaultCellStyle.Format = displayFormat; }
        }
    }
}

namespace DevComponents.Editors
{
    /// <summary>An entry of a ComboBoxItem; shows its Text.</summary>
    public class ComboItem
    {
        public string Text { get; set; }
        public override string ToString() => Text ?? "";
    }
}
