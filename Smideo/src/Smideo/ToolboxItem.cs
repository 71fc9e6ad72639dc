/*
 * A collapsible tree row for a toolbox: each item paints a header strip of CollapsedItemHeight
 * pixels (expand box, image, caption) and hosts its sub items as child controls stacked below that
 * strip. Expanding or collapsing toggles child visibility, then RecalculateLayout resets the
 * height and restacks the children, and ItemSizeChanged tells the parent, which relayouts and
 * passes the event upward. Selection, press, image double click and drag events bubble the same
 * way: each parent re-raises a child's event with itself as sender but the original
 * ToolboxEventArgs, so Item still names the item acted on. The painting code and the mouse
 * handlers compute the header geometry the same way, so the drawn expand box and image match their
 * hit areas.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Smideo
{
	/// <summary>
	/// Hidden from the forms designer's toolbox; items are built in code with their owning Toolbox
	/// and nesting depth.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class ToolboxItem : Control, ICloneable
	{
		private Image m_Image;
		private Color m_OverBackColor;
		private Color m_OverForeColor;
		private Color m_SelectedBackColor;
		private Color m_SelectedForeColor;
		/// <summary>
		/// Height of the header strip, which is also the whole height while collapsed; every header
		/// rectangle is derived from it.
		/// </summary>
		private int m_nCollapsedItemHeight;
		/// <summary>
		/// True while children are visible and stacked below the header.
		/// </summary>
		private bool m_bExpanded;
		private bool m_bMouseOver;
		/// <summary>
		/// Nesting depth; each level shifts the expand box, and with it the image and caption,
		/// right by one box width (8 pixels).
		/// </summary>
		private int m_nSubLevel;
		private int m_nImageMargin;
		/// <summary>
		/// Read in OnGotFocus to skip ItemSelected for the item the toolbox already has selected.
		/// </summary>
		private Toolbox m_parentToolbox;
		/// <summary>
		/// One caption font for all items.
		/// </summary>
		private static readonly Font s_Font = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Regular);
		
		[Category("Appearance")]
		[Description("The toolbox item image")]
		public Image Image
		{
			get
			{
				return m_Image;
			}
			set
			{
				m_Image = value;
			}
		}

		[Category("Appearance")]
		[Description("The background color for the item when mouse is over")]
		public Color OverBackColor
		{
			get
			{
				return m_OverBackColor;
			}
			set
			{
				m_OverBackColor = value;
			}
		}

		[Category("Appearance")]
		[Description("The foreground color for the item when mouse is over")]
		public Color OverForeColor
		{
			get
			{
				return m_OverForeColor;
			}
			set
			{
				m_OverForeColor = value;
			}
		}

		[Category("Appearance")]
		[Description("The background color for the selected item")]
		public Color SelectedBackColor
		{
			get
			{
				return m_SelectedBackColor;
			}
			set
			{
				m_SelectedBackColor = value;
			}
		}

		[Category("Appearance")]
		[Description("The foreground color for the selected item")]
		public Color SelectedForeColor
		{
			get
			{
				return m_SelectedForeColor;
			}
			set
			{
				m_SelectedForeColor = value;
			}
		}

		[Category("Appearance")]
		[Description("The height of collapsed item")]
		public int CollapsedItemHeight
		{
			get
			{
				return m_nCollapsedItemHeight;
			}
			// Setting this neither resizes nor repaints; Height follows it only at the next
			// RecalculateLayout.
			set
			{
				m_nCollapsedItemHeight = value;
			}
		}

		[Category("Behavior")]
		[Description("Gets is item expanded. Read-only.")]
		[ReadOnly(true)]
		[Browsable(false)]
		public bool IsExpanded
		{
			get
			{
				return m_bExpanded;
			}
		}

		[Category("Behavior")]
		[Description("Occurs when item image double click")]
		[Browsable(false)]
		public event ToolboxEventHandler ItemImageDoubleClick;

		[Category("Behavior")]
		[Description("Occurs when item size changed")]
		[Browsable(false)]
		public event EventHandler ItemSizeChanged;

		[Category("Behavior")]
		[Description("Occurs when item selected")]
		[Browsable(false)]
		public event ToolboxEventHandler ItemSelected;
		
		[Category("Behavior")]
		[Description("Occurs when toolbox item double clicked or Enter key pressed on selected item")]
		[Browsable(false)]
		public event ToolboxEventHandler ItemPressed;

		[Category("Behavior")]
		[Description("Occurs when toolbox item draged")]
		public event ToolboxEventHandler ItemDraged;

		public ToolboxItem(Toolbox tbParent, int nSubLevel) : base()
		{
			m_parentToolbox = tbParent;
			m_Image = null;
			m_bMouseOver = false;
			m_OverBackColor = Color.Wheat;
			m_OverForeColor = Color.Black;
			m_SelectedBackColor = Color.Orange;
			m_SelectedForeColor = Color.Black;
			this.ForeColor = Color.Black;
			this.BackColor = Color.WhiteSmoke;
			this.Font = s_Font;
			m_bExpanded = false;
			m_nSubLevel = nSubLevel;
			m_nImageMargin = 3;
			m_nCollapsedItemHeight = 36;
			ItemImageDoubleClick = null;
			ItemSizeChanged = null;
			ItemSelected = null;
		}

		/// <summary>
		/// Hooks the child's events so they bubble through this item, then places it: when
		/// collapsed the child is only hidden, and when expanded it is appended below the last
		/// child and this item grows.
		/// </summary>
		public void AddSubItem(ToolboxItem tbiSubItem)
		{
			this.Controls.Add(tbiSubItem);
			tbiSubItem.ItemSizeChanged += new EventHandler(this.SubItemSizeChanged);
			tbiSubItem.ItemSelected += new ToolboxEventHandler(tbiSubItem_ItemSelected);
			tbiSubItem.ItemImageDoubleClick += new ToolboxEventHandler(tbiSubItem_ItemImageDoubleClick);
			tbiSubItem.ItemPressed += new ToolboxEventHandler(tbiSubItem_ItemPressed);
			tbiSubItem.ItemDraged += new ToolboxEventHandler(tbiSubItem_ItemDraged);
			tbiSubItem.Visible = m_bExpanded;
			tbiSubItem.Width = this.ClientRectangle.Width;
			// The child starts at 36 pixels, the constructor's default collapsed height.
			tbiSubItem.Height = 36;
			if (m_bExpanded)
			{
				tbiSubItem.Location = new Point(0, this.Height);
				this.Height += tbiSubItem.Height;
				if (ItemSizeChanged != null)
				{
					ItemSizeChanged(this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Shows only direct children; grandchildren keep their own expanded state. ItemSizeChanged
		/// lets ancestors restack around the new height.
		/// </summary>
		public void Expand()
		{
			foreach(ToolboxItem c in this.Controls)
			{
				c.Visible = true;
			}
			m_bExpanded = true;
			this.RecalculateLayout();
			if (ItemSizeChanged != null)
			{
				ItemSizeChanged(this, new EventArgs());
			}
		}

		/// <summary>
		/// Children recurse first, so each child's height is final before this item stacks them. No
		/// ItemSizeChanged is raised here or by the children, so ancestors need their own relayout.
		/// </summary>
		public void ExpandAll()
		{
			foreach(ToolboxItem c in this.Controls)
			{
				c.Visible = true;
				c.ExpandAll();
			}
			m_bExpanded = true;
			this.RecalculateLayout();
		}

		public void Collapse()
		{
			// Children keep their own expanded state, so a later Expand shows them as they were.
			foreach (Control c in this.Controls)
			{
				c.Visible = false;
			}
			m_bExpanded = false;
			this.RecalculateLayout();
			if (ItemSizeChanged != null)
			{
				ItemSizeChanged(this, new EventArgs());
			}
		}

		public void CollapseAll()
		{
			foreach(ToolboxItem c in this.Controls)
			{
				c.Visible = false;
				c.CollapseAll();
			}
			m_bExpanded = false;
			this.RecalculateLayout();
		}

		/// <summary>
		/// Stacks visible children in Controls order under the header. Example: header 36, children
		/// 36 and 108 tall give child positions y=36 and y=72 and a height of 180.
		/// </summary>
		public void RecalculateLayout()
		{
			this.Height = m_nCollapsedItemHeight;
			if (m_bExpanded)
			{
				foreach(ToolboxItem c in this.Controls)
				{
					c.Location = new Point(0, this.Height);
					this.Height += c.Height;
				}
			}
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e) 
		{
			Rectangle rectAll;
			Rectangle rectExpand;
			Rectangle rectImage;
			Rectangle rectText;
			int i;
			Brush bBack;
			Brush bText;

			// With height 36, margin 3 and sub level 2, the box is 8x8 at x=19, y=14; the image is
			// 40x30 at x=30 (30*4/3 wide); the caption starts at x=75.
			rectAll = new Rectangle(0, 0, Width, m_nCollapsedItemHeight);
			rectExpand = new Rectangle(
				m_nImageMargin, (rectAll.Height - 8) / 2, 8, 8);
			rectImage = new Rectangle(
				m_nImageMargin, 
				m_nImageMargin, 
				(int)(((rectAll.Height - 2 * m_nImageMargin) * 4.0f) / 3.0f), 
				rectAll.Height - 2 * m_nImageMargin);
			for (i = 0; i < m_nSubLevel; i++)
			{
				rectExpand.Offset(rectExpand.Width, 0);
			}
			rectImage.Offset(rectExpand.X + rectExpand.Width, 0);
			rectText = new Rectangle(
				rectImage.X + rectImage.Width + 5, 
				0, 
				rectAll.Width - rectImage.X - rectImage.Width, 
				rectAll.Height);
			// Focus wins over hover, so a selected item keeps its colors under the mouse.
			if (this.Focused)
			{
				bBack = new SolidBrush(m_SelectedBackColor);
				bText = new SolidBrush(m_SelectedForeColor);
			}
			else if (m_bMouseOver)
			{
				bBack = new SolidBrush(m_OverBackColor);
				bText = new SolidBrush(m_OverForeColor);
			}
			else
			{
				bBack = new SolidBrush(this.BackColor);
				bText = new SolidBrush(this.ForeColor);
			}
			// Only the header strip is filled; children are separate controls and paint
			// themselves.
			e.Graphics.FillRectangle(bBack, 0, 0, rectAll.Width, rectAll.Height);
			// The box appears only when there are children; a minus always, with the vertical
			// stroke turning it into a plus while collapsed.
			if (this.Controls.Count > 0)
			{
				e.Graphics.FillRectangle(Brushes.White, rectExpand);
				e.Graphics.DrawRectangle(Pens.Black, rectExpand);
				e.Graphics.DrawLine(Pens.Black, rectExpand.X + 2, rectExpand.Y + rectExpand.Height / 2, rectExpand.X + rectExpand.Width - 2, rectExpand.Y + rectExpand.Height / 2);
				if (!m_bExpanded)
				{
					e.Graphics.DrawLine(Pens.Black, rectExpand.X + rectExpand.Width / 2, rectExpand.Y + 2, rectExpand.X + rectExpand.Width / 2, rectExpand.Y + rectExpand.Height - 2);
				}
			}
			if (Image != null)
			{
				e.Graphics.DrawImage(Image, rectImage);
			}
			if (Text != "")
			{
				StringFormat stringFormat = new StringFormat();
				stringFormat.LineAlignment = StringAlignment.Center;
				stringFormat.Trimming = StringTrimming.Character;
				stringFormat.FormatFlags = StringFormatFlags.LineLimit;
				SizeF sizeText = new SizeF((float)rectText.Width, (float)rectText.Height - 2f);
				int nCharsFit;
				int nLines;
				// With LineLimit, nCharsFit counts only characters on whole lines that fit.
				// Example: 20 characters of which 12 fit gives the first 9 plus "..."; Math.Max
				// keeps the cut from going negative when fewer than 3 fit.
				e.Graphics.MeasureString(
					Text,
					Font,
					sizeText,
					stringFormat,
					out nCharsFit,
					out nLines);
                string text = Text;
                if (text.Length > nCharsFit)
                    text = Text.Substring(0, Math.Max(0, nCharsFit - 3)) + "...";
                e.Graphics.DrawString(
					text,
					Font,
					bText,
					rectText,
					stringFormat);
				stringFormat.Dispose();
			}
			// Brushes are created on each paint, so they are released here.
			bBack.Dispose();
			bText.Dispose();
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter (e);
			m_bMouseOver = true;
			Invalidate();
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);
			m_bMouseOver = false;
			Invalidate();
		}

		/// <summary>
		/// A left click on the expand box toggles the item; any left click then takes focus, which
		/// raises ItemSelected through OnGotFocus.
		/// </summary>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick (e);
			if (e.Button == MouseButtons.Left)
			{
				Rectangle rectAll;
				Rectangle rectExpand;
				int i;

				rectAll = new Rectangle(0, 0, Width, m_nCollapsedItemHeight);
				rectExpand = new Rectangle(
					m_nImageMargin, (rectAll.Height - 8) / 2, 8, 8);
				for (i = 0; i < m_nSubLevel; i++)
				{
					rectExpand.Offset(rectExpand.Width, 0);
				}
				if (rectExpand.Contains(e.X, e.Y))
				{
					if (m_bExpanded)
					{
						this.Collapse();
					}
					else
					{
						this.Expand();
					}
				}
				this.Focus();
			}
		}

		/// <summary>
		/// A double click on the image raises ItemImageDoubleClick, then ItemPressed; anywhere else
		/// only ItemPressed.
		/// </summary>
		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick (e);
			if (e.Button == MouseButtons.Left)
			{
				Rectangle rectAll;
				Rectangle rectExpand;
				Rectangle rectImage;
				int i;

				rectAll = new Rectangle(0, 0, Width, m_nCollapsedItemHeight);
				rectExpand = new Rectangle(
					m_nImageMargin, (rectAll.Height - 8) / 2, 8, 8);
				rectImage = new Rectangle(
					m_nImageMargin, 
					m_nImageMargin, 
					(int)(((rectAll.Height - 2 * m_nImageMargin) * 4.0f) / 3.0f), 
					rectAll.Height - 2 * m_nImageMargin);
				for (i = 0; i < m_nSubLevel; i++)
				{
					rectExpand.Offset(rectExpand.Width, 0);
				}
				rectImage.Offset(rectExpand.X + rectExpand.Width, 0);
				if (rectImage.Contains(e.X, e.Y))
				{
					if (ItemImageDoubleClick != null)
					{
						ItemImageDoubleClick(this, new ToolboxEventArgs(this));
					}
				}
				if (ItemPressed != null)
				{
					ItemPressed(this, new ToolboxEventArgs(this));
				}
			}
		}

		/// <summary>
		/// Clicks == 1 leaves out the second press of a double click. A press on the expand box
		/// returns before base.OnMouseDown, so it raises neither ItemDraged nor MouseDown.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && e.Clicks == 1)
			{
				Rectangle rectAll;
				Rectangle rectExpand;
				int i;

				rectAll = new Rectangle(0, 0, Width, m_nCollapsedItemHeight);
				rectExpand = new Rectangle(
					m_nImageMargin, (rectAll.Height - 8) / 2, 8, 8);
				for (i = 0; i < m_nSubLevel; i++)
				{
					rectExpand.Offset(rectExpand.Width, 0);
				}
				if (rectExpand.Contains(e.X, e.Y))
				{
					return;
				}
				if (ItemDraged != null)
				{
					ItemDraged(this, new ToolboxEventArgs(this));
				}
			}
			base.OnMouseDown (e);
		}

		/// <summary>
		/// Any move with the left button held starts a drag that carries this item as its data.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
			{
				this.DoDragDrop(this, DragDropEffects.Move);
			}
			base.OnMouseMove (e);
		}

		/// <summary>
		/// Repaints to show the selected colors. m_parentToolbox is dereferenced whenever a handler
		/// is attached, so such items need a non-null parent toolbox.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus (e);
			this.Invalidate();
			if (this.ItemSelected != null && this.m_parentToolbox.SelectedItem != this)
			{
				this.ItemSelected(this, new ToolboxEventArgs(this));
			}
		}
	
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus (e);
			this.Invalidate();
		}

		/// <summary>
		/// Keeps children at full width; each child's own OnSizeChanged then carries the width down
		/// the tree.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			foreach(Control c in this.Controls)
			{
				c.Width = this.ClientRectangle.Width;
			}
			base.OnSizeChanged (e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// 13 is the Enter key's code, so Enter presses the focused item like a double click.
			if (e.KeyValue == 13)
			{
				if (ItemPressed != null)
				{
					ItemPressed(this, new ToolboxEventArgs(this));
				}
			}
			base.OnKeyDown(e);
		}

		/// <summary>
		/// Restacks for the child's new height and passes the change on with this item as sender,
		/// so it travels up to the root.
		/// </summary>
		protected void SubItemSizeChanged(object sender, EventArgs e)
		{
			this.RecalculateLayout();
			if (ItemSizeChanged != null)
			{
				ItemSizeChanged(this, e);
			}
		}

		private void tbiSubItem_ItemSelected(object sender, ToolboxEventArgs e)
		{
			if (ItemSelected != null)
			{
				ItemSelected(this, e);
			}
		}

		internal void tbiSubItem_ItemImageDoubleClick(object sender, ToolboxEventArgs e)
		{
			if (ItemImageDoubleClick != null)
			{
				ItemImageDoubleClick(this, e);
			}
		}

		private void tbiSubItem_ItemPressed(object sender, ToolboxEventArgs e)
		{
			if (ItemPressed != null)
			{
				ItemPressed(this, e);
			}
		}

		private void tbiSubItem_ItemDraged(object sender, ToolboxEventArgs e)
		{
			if (ItemDraged != null)
			{
				ItemDraged(this, e);
			}
		}
		public object Clone()
		{
			// A new item with this item's settings, image, text and Tag; it gets its own window,
			// sub items and handlers, and no parent until it is added.
			ToolboxItem tbi = new ToolboxItem(m_parentToolbox, m_nSubLevel);
			tbi.Image = m_Image;
			tbi.Text = Text;
			tbi.Tag = Tag;
			tbi.OverBackColor = m_OverBackColor;
			tbi.OverForeColor = m_OverForeColor;
			tbi.SelectedBackColor = m_SelectedBackColor;
			tbi.SelectedForeColor = m_SelectedForeColor;
			tbi.CollapsedItemHeight = m_nCollapsedItemHeight;
			// Size is copied last, after the constructor's defaults; the clone starts collapsed
			// whatever this item's state.
			tbi.Size = Size;
			return tbi;
		}
	}

	/// <summary>
	/// Carries the item acted on; it stays unchanged as the event bubbles through parents.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class ToolboxEventArgs : EventArgs
	{
		private ToolboxItem m_tbi;
		public ToolboxItem Item
		{
			get
			{
				return m_tbi;
			}
		}
		public ToolboxEventArgs(ToolboxItem tbi) : base()
		{
			m_tbi = tbi;
		}
	}
}
