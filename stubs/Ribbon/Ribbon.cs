// Stand-in for "Ribbon for WinForms" (System.Windows.Forms.Ribbon, RibbonTab, RibbonPanel, RibbonButton, ...):
// a plain control showing a strip of tabs and, under it, the panels of the active tab with their items.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms
{
    public class Ribbon : Control
    {
        readonly FlowLayoutPanel strip = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 26, WrapContents = false };
        readonly FlowLayoutPanel body = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };
        /// <summary>
        /// In this stub the orb is a plain button labelled Menu, and it is visible only while
        /// OrbDropDown holds at least one item.
        /// </summary>
        readonly Button orb = new Button { Text = "Menu", Width = 60, Height = 22, Visible = false };
        RibbonTab activeTab;

        public Ribbon()
        {
            Dock = DockStyle.Top;
            Height = 136;
            Tabs = new RibbonTabCollection(this);
            OrbDropDown = new RibbonOrbDropDown();
            Controls.Add(body);
            Controls.Add(strip);
            strip.Controls.Add(orb);
            orb.Click += (s, e) => OrbDropDown.Show(orb);
            OrbDropDown.MenuItems.Changed += () => orb.Visible = OrbDropDown.MenuItems.Count > 0;
        }

        public RibbonTabCollection Tabs { get; }
        public RibbonOrbDropDown OrbDropDown { get; }
        public event EventHandler ActiveTabChanged;

        public RibbonTab ActiveTab
        {
            get { return activeTab; }
            set
            {
                activeTab = value;
                foreach (RibbonTab t in Tabs) t.Header.BackColor = t == value ? SystemColors.Window : SystemColors.Control;
                ShowActiveTab();
                ActiveTabChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void TabAdded(RibbonTab tab)
        {
            strip.Controls.Add(tab.Header);
            tab.Header.Click += (s, e) => ActiveTab = tab;
            if (activeTab == null) ActiveTab = tab;
        }

        internal void ShowActiveTab()
        {
            body.Controls.Clear();
            if (activeTab != null) foreach (RibbonPanel p in activeTab.Panels) body.Controls.Add(p);
        }
    }

    public class RibbonTabCollection : Collection<RibbonTab>
    {
        readonly Ribbon owner;
        internal RibbonTabCollection(Ribbon owner) { this.owner = owner; }
        protected override void InsertItem(int index, RibbonTab item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            owner.TabAdded(item);
        }
    }

    public class RibbonTab : Component
    {
        internal readonly Button Header = new Button { AutoSize = true, Height = 22, FlatStyle = FlatStyle.Flat };
        internal Ribbon Owner;

        public RibbonTab() { Panels = new RibbonPanelCollection(this); }
        public RibbonTab(string text) : this() { Text = text; }

        public RibbonPanelCollection Panels { get; }
        public string Text { get { return Header.Text; } set { Header.Text = value; } }
        public bool Visible { get { return visible; } set { visible = value; Header.Visible = value; } }
        bool visible = true;
    }

    public class RibbonPanelCollection : Collection<RibbonPanel>
    {
        readonly RibbonTab owner;
        internal RibbonPanelCollection(RibbonTab owner) { this.owner = owner; }
        protected override void InsertItem(int index, RibbonPanel item)
        {
            base.InsertItem(index, item);
            if (owner.Owner != null && owner.Owner.ActiveTab == owner) owner.Owner.ShowActiveTab();
        }
    }

    public class RibbonPanel : GroupBox
    {
        readonly FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };

        public RibbonPanel()
        {
            Size = new Size(80, 100);
            Items = new RibbonItemCollection();
            flow.Layout += (s, e) => Width = Math.Max(TextRenderer.MeasureText(Text, Font).Width + 16, flow.GetPreferredSize(Size.Empty).Width + 8);
            Items.Added += item => flow.Controls.Add(item);
            Controls.Add(flow);
            flow.Click += (s, e) => OnClick(e);
        }
        public RibbonPanel(string text) : this() { Text = text; }

        public RibbonItemCollection Items { get; }
        /// <summary>
        /// Nothing in this stub reads this flag, so no extra button ever appears on the panel; in
        /// the library it shows the panel's small "more" button.
        /// </summary>
        public bool ButtonMoreVisible { get; set; }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); flow.PerformLayout(); }
    }

    public class RibbonItemCollection : Collection<RibbonItem>
    {
        internal event Action<RibbonItem> Added;
        internal event Action Changed;
        protected override void InsertItem(int index, RibbonItem item)
        {
            base.InsertItem(index, item);
            Added?.Invoke(item);
            Changed?.Invoke();
        }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    // Base of everything a panel holds.
    public class RibbonItem : Control
    {
        static readonly ToolTip tips = new ToolTip();
        string toolTip;
        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; foreach (Control c in Controls) tips.SetToolTip(c, value); }
        }
        public void PerformClick() { if (Enabled) OnClick(EventArgs.Empty); }
    }

    public class RibbonButton : RibbonItem
    {
        readonly Button button = new Button { Dock = DockStyle.Fill, TextImageRelation = TextImageRelation.ImageAboveText };
        Image image, smallImage;

        public RibbonButton()
        {
            Size = new Size(72, 64);
            Controls.Add(button);
            button.Click += (s, e) => OnClick(e);
        }
        public RibbonButton(string text) : this() { Text = text; }

        public override string Text { get { return button.Text; } set { button.Text = value; } }
        public Image Image { get { return image; } set { image = value; button.Image = value ?? smallImage; } }
        /// <summary>
        /// Here SmallImage is shown only while Image is null, whereas the library chooses between
        /// the two images by the size the button is drawn at.
        /// </summary>
        public Image SmallImage { get { return smallImage; } set { smallImage = value; button.Image = image ?? value; } }
    }

    public class RibbonOrbMenuItem : RibbonButton
    {
        public RibbonOrbMenuItem() { }
        public RibbonOrbMenuItem(string text) : base(text) { }
    }

    public class RibbonSeparator : RibbonItem
    {
        public RibbonSeparator() { Size = new Size(2, 64); BackColor = SystemColors.ControlDark; }
    }

    public class RibbonTextBox : RibbonItem
    {
        readonly Label label = new Label { AutoSize = true, Dock = DockStyle.Left, TextAlign = ContentAlignment.MiddleLeft };
        readonly TextBox box = new TextBox { Dock = DockStyle.Right, Width = 100 };

        public RibbonTextBox()
        {
            Size = new Size(180, 24);
            Controls.Add(box);
            Controls.Add(label);
            box.TextChanged += (s, e) => TextBoxTextChanged?.Invoke(this, e);
        }

        public event EventHandler TextBoxTextChanged;
        public override string Text { get { return label.Text; } set { label.Text = value; Width = label.PreferredWidth + box.Width + 6; } }
        public string TextBoxText { get { return box.Text; } set { box.Text = value; } }
        public int TextBoxWidth { get { return box.Width; } set { box.Width = value; Width = label.PreferredWidth + value + 6; } }
    }

    // The menu under the orb button: its items are listed in a drop-down and clicking one raises its Click.
    public class RibbonOrbDropDown : Component
    {
        public RibbonItemCollection MenuItems { get; } = new RibbonItemCollection();

        /// <summary>
        /// The library draws its own orb menu, but this stub builds a new ContextMenuStrip on every
        /// click. Each RibbonSeparator becomes a menu separator, and a button's Image is taken
        /// before its SmallImage.
        /// </summary>
        internal void Show(Control at)
        {
            var menu = new ContextMenuStrip();
            foreach (RibbonItem item in MenuItems)
            {
                var button = item as RibbonButton;
                var entry = new ToolStripMenuItem(item.Text, button?.Image ?? button?.SmallImage, (s, e) => item.PerformClick());
                entry.Enabled = item.Enabled;
                if (item is RibbonSeparator) menu.Items.Add(new ToolStripSeparator()); else menu.Items.Add(entry);
            }
            menu.Show(at, new Point(0, at.Height));
        }
    }
}
