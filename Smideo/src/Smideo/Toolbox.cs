/*
 * Implements a collapsible, scrollable toolbox. The panel stacks groups vertically, and each group
 * paints a header with a plus/minus toggle and, when expanded, stacks its items under that header.
 * Item events pass upward in two hops, item to group to toolbox, and each hop re-raises them with
 * itself as sender and the same event args. A change in an item's size makes its group recompute
 * its own height, and the group's GroupSizeChanged then makes the toolbox restack every group and
 * scroll to the selected item. Both levels lay out children by adding up heights from the top, so
 * a child's Height must be final before the next child is placed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Smideo
{
    /// <summary>
    /// Toolbox container object
    /// </summary>
    public class Toolbox : Panel
    {
        /// <summary>
        /// Gets selected toolbox item. Read-only. 
        /// </summary>
        [Category("Behavior"), Browsable(false), DescriptionAttribute("Gets selected toolbox item. Read-only."), ReadOnly(true)]
        public ToolboxItem SelectedItem
        {
            get { return m_tbiSelected; }
            set
            {
                // A null value clears the selection without focusing anything; any other value is
                // stored first and then given keyboard focus.
                m_tbiSelected = value;

                if (m_tbiSelected != null)
                {
                    m_tbiSelected.Focus();
                }
            }
        }

        [Category("Behavior"), DescriptionAttribute("Occurs when toolbox item selected")]
        public event ToolboxEventHandler ItemSelected;

        [Category("Behavior"), DescriptionAttribute("Occurs when toolbox item image double clicked")]
        public event ToolboxEventHandler ItemImageDoubleClick;

        [Category("Behavior"), DescriptionAttribute("Occurs when toolbox item double clicked or Enter key pressed on selected item")]
        public event ToolboxEventHandler ItemPressed;

        [Category("Behavior"), DescriptionAttribute("Occurs when toolbox item draged")]
        public event ToolboxEventHandler ItemDraged;

        /// <summary>
        /// Initializes a new instance of the Toolbox class
        /// </summary>
        public Toolbox()
        {
            ItemSelected = null;
            ItemImageDoubleClick = null;
        }

        /// <summary>
        /// Add new group to collection of toolbox groups
        /// </summary>
        /// <param name="tbgGroup">Toolbox group object</param>
        public void AddGroup(ToolboxGroup tbgGroup)
        {
            // The group is added before its position is computed, so the new group is already the
            // last entry in Controls and Controls[Count - 2] is the group before it. Example:
            // group A at Y 0 with height 18; adding B gives Count 2 and iY = 0 + 18 = 18. The new
            // group starts at header height and at full client width.
            this.Controls.Add(tbgGroup);
            tbgGroup.Width = ClientSize.Width;
            tbgGroup.Height = tbgGroup.HeaderHeight;
            tbgGroup.GroupSizeChanged += new EventHandler(this.GroupSizeChanged);
            tbgGroup.ItemSelected += new ToolboxEventHandler(this.tbgGroup_ItemSelected);
            tbgGroup.ItemImageDoubleClick += new ToolboxEventHandler(this.tbgGroup_ItemImageDoubleClick);
            tbgGroup.ItemPressed += new ToolboxEventHandler(this.tbgGroup_ItemPressed);
            tbgGroup.ItemDraged += new ToolboxEventHandler(this.tbgGroup_ItemDraged);
            int iY = 0;

            if (Controls.Count > 1)
            {
                iY = Controls[Controls.Count - 2].Location.Y + Controls[Controls.Count - 2].Height;
            }

            tbgGroup.Location = new Point(0, iY);
        }

        /// <summary>
        /// Every child is cast to ToolboxGroup by the foreach, so this relies on groups being the
        /// only controls added to the panel.
        /// </summary>
        public List<ToolboxGroup> GetAllGroups()
        {
            List<ToolboxGroup> aTbgGroups = new List<ToolboxGroup>();

            foreach (ToolboxGroup tbgGroup in this.Controls)
            {
                aTbgGroups.Add(tbgGroup);
            }

            return aTbgGroups;
        }

        /// <summary>
        /// Expand all items in all groups
        /// </summary>
        public void ExpandAll()
        {
            // Each group's ExpandAll raises GroupSizeChanged, which already restacks the panel
            // once per group; the final RecalculateLayout places everything from the finished
            // heights.
            SuspendLayout();

            foreach (ToolboxGroup tbgGroup in Controls)
            {
                tbgGroup.ExpandAll();
            }

            ResumeLayout();

            RecalculateLayout();
        }

        /// <summary>
        /// Collapse all items in all groups
        /// </summary>
        public void CollapseAll()
        {
            SuspendLayout();

            foreach (ToolboxGroup tbgGroup in Controls)
            {
                tbgGroup.CollapseAll();
            }
            
            ResumeLayout();

            RecalculateLayout();
        }

        /// <summary>
        /// Recalculate toolbox layout
        /// </summary>
        public void RecalculateLayout()
        {
            // Scrolling is reset to the top first, so the Y offsets below count from the top of
            // the content and not from the current scroll position. Example: group heights 18, 90
            // and 18 give locations 0, 18 and 108.
            AutoScrollPosition = new Point(0, 0);
            int iY = 0;

            foreach (ToolboxGroup tbgitem in Controls)
            {
                // The group recomputes its own height first, because that height sets where the
                // next group starts.
                tbgitem.RecalculateLayout();
                tbgitem.Location = new Point(0, iY);
                iY += tbgitem.Height;
            }
            
            Invalidate();
        }

        /// <summary>
        /// Group's size changed event handler
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event args</param>
        protected void GroupSizeChanged(object sender, EventArgs e)
        {
            RecalculateLayout();

            // After restacking, the panel scrolls so that the current selection is visible again.
            ScrollControlIntoView(SelectedItem);
        }

        /// <summary>
        /// Group's item selected event handler
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event args</param>
        private void tbgGroup_ItemSelected(Object sender, ToolboxEventArgs e)
        {
            // The field is written directly, not through SelectedItem, so Focus is not called
            // here. Subscribers then receive the toolbox as sender and the item in e.Item.
            m_tbiSelected = e.Item;

            if (ItemSelected != null)
            {
                ItemSelected(this, e);
            }
        }

        /// <summary>
        /// Group's item pressed event handler
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event args</param>
        private void tbgGroup_ItemPressed(Object sender, ToolboxEventArgs e)
        {
            // Re-raised only when a handler is attached, with the toolbox as sender and the args
            // unchanged.
            if (ItemPressed != null)
            {
                ItemPressed(this, e);
            }
        }

        /// <summary>
        /// Group's item image double click event handler
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event args</param>
        private void tbgGroup_ItemImageDoubleClick(Object sender, ToolboxEventArgs e)
        {
            // Same forwarding pattern as the other handlers: toolbox as sender, original args.
            if (ItemImageDoubleClick != null)
            {
                ItemImageDoubleClick(this, e);
            }
        }

        /// <summary>
        /// Group's item draged event handler
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event args</param>
        private void tbgGroup_ItemDraged(Object sender, ToolboxEventArgs e)
        {
            // Same forwarding pattern: toolbox as sender, original args.
            if (ItemDraged != null)
            {
                ItemDraged(this, e);
            }
        }

        /// <summary>
        /// Keeps every group as wide as the client area, for example when a vertical scrollbar
        /// appears and narrows it. Each group then passes the width on to its items in its own
        /// OnSizeChanged.
        /// </summary>
        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);

            foreach (Control ctrl in Controls)
            {
                ctrl.Width = ClientSize.Width;
            }
        }

        /// <summary>
        /// Last selected item, set either through SelectedItem or by a group's ItemSelected; it can
        /// be null.
        /// </summary>
        private ToolboxItem m_tbiSelected;
    }

    /// <summary>
    /// A group's Height is always its header height plus, only while expanded, the sum of its
    /// items' heights. Items are stacked directly below the header in Controls order.
    /// </summary>
    [ToolboxItem(false)]
    public class ToolboxGroup : Control
    {
        [Category("Appearance"), DescriptionAttribute("The group header background color")]
        public Color HeaderBackColor
        {
            get { return m_HeaderBackColor; }
            // The setter does not invalidate, so a new color appears only on the next repaint;
            // HeaderForeColor behaves the same way.
            set { m_HeaderBackColor = value; }
        }

        [Category("Appearance"), DescriptionAttribute("The group header foreground color")]
        public Color HeaderForeColor
        {
            get { return m_HeaderForeColor; }
            set { m_HeaderForeColor = value; }
        }

        [Category("Appearance"), DescriptionAttribute("The group header height")]
        public int HeaderHeight
        {
            get { return m_HeaderHeight; }
            // The layout is rebuilt, so an expanded group keeps its items below the new header.
            set { m_HeaderHeight = value; RecalculateLayout(); }
        }

        [Browsable(false), Category("Behavior"), DescriptionAttribute("Occurs when group size changed")]
        public event EventHandler GroupSizeChanged;

        [Browsable(false), Category("Behavior"), DescriptionAttribute("Occurs when group item selected")]
        public event ToolboxEventHandler ItemSelected;

        [Browsable(false), Category("Behavior"), DescriptionAttribute("Occurs when group item image double click")]
        public event ToolboxEventHandler ItemImageDoubleClick;

        [Browsable(false), Category("Behavior"), DescriptionAttribute("Occurs when toolbox item double clicked or Enter key pressed on selected item")]
        public event ToolboxEventHandler ItemPressed;

        [Category("Behavior"), DescriptionAttribute("Occurs when toolbox item draged")]
        public event ToolboxEventHandler ItemDraged;

        /// <summary>
        /// Changed only by Expand, Collapse, ExpandAll and CollapseAll; ShowAndExpandAllItems
        /// leaves it as it is.
        /// </summary>
        [Browsable(false), Category("Behavior"), ReadOnly(true)]
        [Description("Gets is group expanded. Read-only.")]
        public bool IsExpanded { get { return m_bExpanded; } }

        /// <summary>
        /// Initializes a new instance of the ToolboxGroup class.
        /// </summary>
        public ToolboxGroup()
        {
            HeaderBackColor = SystemColors.ControlDark;
            HeaderForeColor = SystemColors.WindowText;
            m_bExpanded = false;
            GroupSizeChanged = null;
            ItemSelected = null;
            ItemImageDoubleClick = null;
            // The field is assigned directly so that no relayout runs during construction. The
            // group starts collapsed, so its height is just the 18 pixel header.
            m_HeaderHeight = 18;
            Height = m_HeaderHeight;            
        }

        /// <summary>
        /// Every item's Tag must be a MediaFileInfo whose ContentFile is a ContentVideoFile, or the
        /// casts throw. Comparison uses Equals and stops at the first match; an empty group returns
        /// false.
        /// </summary>
        public bool Contains(Smideo.Content.ContentVideoFile cnVideo)
        {
            bool bContains = false;
            foreach (ToolboxItem tbiCurItem in Controls)
            {
                Smideo.Content.ContentVideoFile cnTBIFile = (Smideo.Content.ContentVideoFile)((MediaFileInfo)tbiCurItem.Tag).ContentFile;
                if (cnTBIFile.Equals(cnVideo))
                {
                    bContains = true;
                    break;
                }
            }

            return bContains;
        }

        /// <summary>
        /// Removes all items but does not recompute Height or raise GroupSizeChanged, so the group
        /// keeps its old size until the next RecalculateLayout.
        /// </summary>
        public void Reset()
        {
            Controls.Clear();
        }

        public void Remove(MediaFileInfo mf)
        {
            // Only the first matching item is removed. The loop stops right after the removal,
            // because changing Controls while enumerating it would throw on the next step. Its
            // event handlers are not detached here. The group then closes the gap and reports its
            // new size.
            foreach (ToolboxItem tbiCurItem in Controls)
            {
                MediaFileInfo mdCurItem = (MediaFileInfo)tbiCurItem.Tag;
                if (mdCurItem.Equals(mf)) // Remove
                {
                    Controls.Remove(tbiCurItem);
                    RecalculateLayout();
                    if (GroupSizeChanged != null)
                    {
                        GroupSizeChanged(this, new EventArgs());
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Every item gets full group width and a fixed 36 pixel height, and it is visible only if
        /// the group is expanded. When expanded, it is appended at the current bottom: header 18
        /// with two items puts a third at Y 90 and grows Height to 126. When collapsed, no position
        /// is set and no event fires; Expand's relayout places it later.
        /// </summary>
        public void AddItem(ToolboxItem tbiItem)
        {
            Controls.Add(tbiItem);
            tbiItem.ItemSizeChanged += new EventHandler(GroupItemSizeChanged);
            tbiItem.ItemSelected += new ToolboxEventHandler(tbiItem_ItemSelected);
            tbiItem.ItemImageDoubleClick += new ToolboxEventHandler(tbiItem_ItemImageDoubleClick);
            tbiItem.ItemPressed += new ToolboxEventHandler(tbiItem_ItemPressed);
            tbiItem.ItemDraged += new ToolboxEventHandler(tbiItem_ItemDraged);
            tbiItem.Visible = m_bExpanded;
            tbiItem.Width = ClientRectangle.Width;
            tbiItem.Height = 36;            

            if (m_bExpanded)
            {
                tbiItem.Location = new Point(0, Height);
                Height += tbiItem.Height;

                if (GroupSizeChanged != null)
                {
                    GroupSizeChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Expand group
        /// </summary>
        public void Expand()
        {
            // The flag must be set before RecalculateLayout, because that method stacks items only
            // when m_bExpanded is true; in the other order the group would stay at header height.
            foreach (ToolboxItem tbiItem in Controls)
            {
                tbiItem.Visible = true;
            }

            m_bExpanded = true;

            RecalculateLayout();

            if (GroupSizeChanged != null)
            {
                GroupSizeChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Collapse group
        /// </summary>
        public void Collapse()
        {
            // Clearing the flag makes RecalculateLayout shrink the group back to its header
            // height. Hidden items keep their old locations.
            foreach (ToolboxItem tbiItem in Controls)
            {
                tbiItem.Visible = false;
            }

            m_bExpanded = false;

            RecalculateLayout();

            if (GroupSizeChanged != null)
            {
                GroupSizeChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Show and expand all items in group without changing group state
        /// </summary>
        public void ShowAndExpandAllItems()
        {
            // No flag change, relayout or event follows, so the group's Height and the item
            // positions stay as they were until something calls RecalculateLayout.
            foreach (ToolboxItem tbiItem in Controls)
            {
                tbiItem.Visible = true;
                tbiItem.ExpandAll();
            }
        }

        /// <summary>
        /// Expand all items in group
        /// </summary>
        public void ExpandAll()
        {
            foreach (ToolboxItem tbiItem in Controls)
            {
                tbiItem.Visible = true;
                tbiItem.ExpandAll();
            }

            m_bExpanded = true;

            RecalculateLayout();

            if (GroupSizeChanged != null)
            {
                GroupSizeChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Collapse all items in group
        /// </summary>
        public void CollapseAll()
        {
            // Each item first collapses its own content and is then hidden, so it starts collapsed
            // when shown again.
            foreach (ToolboxItem tbiItem in Controls)
            {
                tbiItem.CollapseAll();
                tbiItem.Visible = false;
            }

            m_bExpanded = false;

            RecalculateLayout();

            if (GroupSizeChanged != null)
            {
                GroupSizeChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Recalculate group layout
        /// </summary>
        public void RecalculateLayout()
        {
            // Height is reset to the header and then grown item by item. Example: header 18 and
            // items of 36 and 50 give locations 18 and 54 and a Height of 104. Each item
            // recalculates first so that its own Height is current before it is added.
            Height = m_HeaderHeight;

            if (m_bExpanded)
            {
                foreach (ToolboxItem tbiItem in Controls)
                {
                    tbiItem.RecalculateLayout();
                    tbiItem.Location = new Point(0, Height);
                    Height += tbiItem.Height;
                }
            }

            Invalidate();          
        }

        /// <summary>
        /// Custom paint group header
        /// </summary>
        /// <param name="e">Paint event args</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The whole control is filled with BackColor, and the header is filled with a vertical
            // gradient from BackColor at the top to HeaderBackColor at the bottom. The 8x8 toggle
            // box sits at x 3, vertically centred: with an 18 pixel header, Y = (18 - 8) / 2 = 5.
            // Text starts 5 pixels after the box, at x 16, and is centred vertically.
            Brush bBrush = new SolidBrush(BackColor);
            e.Graphics.FillRectangle(bBrush, 0, 0, Size.Width, Size.Height);
            bBrush.Dispose();
            Rectangle rctHeader = new Rectangle(0, 0, Size.Width, m_HeaderHeight);
            Brush bbrHeader = new System.Drawing.Drawing2D.LinearGradientBrush(rctHeader, this.BackColor, m_HeaderBackColor, 90.0F);
            e.Graphics.FillRectangle(bbrHeader, rctHeader);
            bbrHeader.Dispose();
            Pen penHeaderFore = new Pen(m_HeaderForeColor);
            Rectangle rctToggle = new Rectangle(3, (rctHeader.Height - 8) / 2, 8, 8);
            Rectangle rctTextRectangle = new Rectangle(rctToggle.X + rctToggle.Width + 5, 0, rctHeader.Width - rctToggle.X - rctToggle.Width - 5, rctHeader.Height);
            StringFormat sfmTextRectangle = new StringFormat();
            sfmTextRectangle.LineAlignment = StringAlignment.Center;
            Brush bbrHeaderFore = new SolidBrush(m_HeaderForeColor);
            e.Graphics.DrawString(Text, this.Font, bbrHeaderFore, rctTextRectangle, sfmTextRectangle);
            bbrHeaderFore.Dispose();
            penHeaderFore.Dispose();
            sfmTextRectangle.Dispose();
            e.Graphics.FillRectangle(System.Drawing.Brushes.White, rctToggle);
            e.Graphics.DrawRectangle(System.Drawing.Pens.Black, rctToggle);
            // The horizontal stroke draws a minus sign.
            e.Graphics.DrawLine(System.Drawing.Pens.Black, rctToggle.X + 2, rctToggle.Y + rctToggle.Height / 2, rctToggle.X + rctToggle.Width - 2, rctToggle.Y + rctToggle.Height / 2);

            // The vertical stroke is added only while collapsed, which turns the minus into a
            // plus.
            if (!m_bExpanded)
            {
                e.Graphics.DrawLine(System.Drawing.Pens.Black, rctToggle.X + rctToggle.Width / 2, rctToggle.Y + 2, rctToggle.X + rctToggle.Width / 2, rctToggle.Y + rctToggle.Height - 2);
            }
        }

        /// <summary>
        /// Only a left click inside the toggle box switches the state; clicks elsewhere on the
        /// header do nothing here. The box is computed the same way as in OnPaint, so the two must
        /// change together.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (e.Button == MouseButtons.Left)
            {
                Rectangle rctHeader = new Rectangle(0, 0, Size.Width, m_HeaderHeight);
                Rectangle rctToggle = new Rectangle(3, (rctHeader.Height - 8) / 2, 8, 8);

                if (rctToggle.Contains(e.X, e.Y))
                {
                    if (m_bExpanded)
                    {
                        Collapse();
                    }
                    else
                    {
                        Expand();
                    }
                }
            }
        }

        /// <summary>
        /// Item widths are updated before base raises SizeChanged. This also runs on every Height
        /// change made during layout, so widths are reapplied often.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            foreach (Control ctrl in Controls)
            {
                ctrl.Width = ClientRectangle.Width;
            }

            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Group item size changed event handler
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event args</param>
        protected void GroupItemSizeChanged(object sender, EventArgs e)
        {
            // The group's height is recomputed from all items, and then the original args are
            // passed up so that the toolbox restacks all groups.
            RecalculateLayout();

            if (GroupSizeChanged != null)
            {
                GroupSizeChanged(this, e);
            }
        }

        /// <summary>
        /// Item pressed event handler
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event args</param>
        private void tbiItem_ItemPressed(object sender, ToolboxEventArgs e)
        {
            // Re-raised with the group as sender and the original args, so the toolbox sees the
            // group as sender but still gets the item through e.Item.
            if (ItemPressed != null)
            {
                ItemPressed(this, e);
            }
        }

        /// <summary>
        /// Item image double click event handler
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event args</param>
        private void tbiItem_ItemImageDoubleClick(object sender, ToolboxEventArgs e)
        {
            // Same forwarding pattern: group as sender, original args.
            if (ItemImageDoubleClick != null)
            {
                ItemImageDoubleClick(this, e);
            }
        }

        /// <summary>
        /// Item selected event handler
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event args</param>
        private void tbiItem_ItemSelected(object sender, ToolboxEventArgs e)
        {
            // Same forwarding pattern; the toolbox records e.Item as its selection when this
            // reaches it.
            if (ItemSelected != null)
            {
                ItemSelected(this, e);
            }
        }

        /// <summary>
        /// Item draged event handler
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event args</param>
        private void tbiItem_ItemDraged(object sender, ToolboxEventArgs e)
        {
            // Same forwarding pattern: group as sender, original args.
            if (ItemDraged != null)
            {
                ItemDraged(this, e);
            }
        }

        /// <summary>
        /// Expansion state, read by RecalculateLayout, OnPaint, OnMouseClick and AddItem.
        /// </summary>
        private bool m_bExpanded;
        private Color m_HeaderBackColor;
        private Color m_HeaderForeColor;
        /// <summary>
        /// Header height in pixels: 18 by default, and it changes through the HeaderHeight setter.
        /// </summary>
        private int m_HeaderHeight;
    }
}
