/*
 * Hosts a flow of Button items that act as a selectable, reorderable list. At most one item at a
 * time carries the selected colours. Selection changes either through the SelectedItem setter or
 * when an item gains focus, and both paths recolour the old and new item and raise
 * ItemSelectionChanged. Adding, inserting, removing and moving items raise ItemListChanged, and a
 * move is done as a remove followed by a re-insert. Mouse reordering runs from Item_MouseDown,
 * which records the pressed item, through Item_MouseMove, which starts the drag, to the panel's
 * DragDrop handler, which re-inserts the item after the nearest item under the drop point.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Smideo;

namespace GaldaDex.Controls
{
    class PlayContentPanel:FlowLayoutPanel
    {
        #region Data Members

        /// <summary>
        /// The item currently drawn in the selected colours, or null. It is written by the
        /// SelectedItem setter, Item_GotFocus and RemoveItem.
        /// </summary>
        protected Button m_selectedItem;
        protected Color m_ItemBackColor;
        protected Color m_ItemOverBackColor;
        protected Color m_SelectedItemBackColor;
        /// <summary>
        /// These handler chains are kept by the explicit event accessors below. They stay null
        /// until a handler is added, so every raise checks for null first.
        /// </summary>
        protected PlayContentPanelEventHandler m_ItemSelectionChangedEvent;
        protected EventHandler m_ItemListChangedEvent;
        /// <summary>
        /// The item pressed with the left mouse button. Item_MouseDown sets it, and it is cleared
        /// after a drop or when the mouse moves with the button released.
        /// </summary>
        protected Button m_DragItem;

        #endregion

        #region Constructor

        public PlayContentPanel()
        {
            m_selectedItem = null;
            m_ItemBackColor = Color.Gainsboro;
            m_ItemOverBackColor = Color.Wheat;
            m_SelectedItemBackColor = Color.DarkOrange;
            m_ItemSelectionChangedEvent = null;
            m_ItemListChangedEvent = null;
            m_DragItem = null;
            // Without this the panel would not receive the DragOver and DragDrop events that
            // reorder items by dragging.
            AllowDrop = true;
            DragOver += new DragEventHandler(PlayContentPanel_DragOver);
            DragDrop += new DragEventHandler(PlayContentPanel_DragDrop);
        }

        #endregion

        #region Event Handlers

        public class PlayContentPanelEventArgs : EventArgs
        {
            private Button m_Item;
            public Button Item { get { return m_Item; } }

            public PlayContentPanelEventArgs(Button Item)
            {
                m_Item = Item;
            }            
        }

        public delegate void PlayContentPanelEventHandler(object sender,
          PlayContentPanelEventArgs e);

        #endregion

        #region Properties

        [Browsable(false)]
        public Button SelectedItem
        {
            get
            {
                return m_selectedItem;
            }
            set
            {
                if (m_selectedItem == value) return;
                if (m_selectedItem != null)
                {
                    m_selectedItem.BackColor = m_ItemBackColor;
                    m_selectedItem.FlatAppearance.MouseOverBackColor = m_ItemOverBackColor;
                }
                // The field is updated before Focus is called, so Item_GotFocus sees the item as
                // already selected and returns early. The event is therefore raised once, at the
                // end of this setter.
                m_selectedItem = value;
                if (m_selectedItem != null)
                {
                    m_selectedItem.BackColor = m_SelectedItemBackColor;
                    m_selectedItem.FlatAppearance.MouseOverBackColor = m_SelectedItemBackColor;
                    m_selectedItem.Focus();
                }
                // invoke event
                if (m_ItemSelectionChangedEvent != null) 
                    m_ItemSelectionChangedEvent(this, new PlayContentPanelEventArgs(m_selectedItem));
            }
        }


        [Category("Appearance")]
        [Description("The item background color")]
        public Color ItemBackColor
        {
            get
            {
                return m_ItemBackColor;
            }
            set
            {
                m_ItemBackColor = value;
                Button btn;
                // Every child is cast to Button, so the panel must hold only buttons. The selected
                // item keeps its selected colour.
                foreach (Control _btn in this.Controls)
                {
                    btn = (Button)_btn;
                    if (btn != m_selectedItem)
                    {
                        btn.BackColor = m_ItemBackColor;
                        btn.FlatAppearance.BorderColor = m_ItemBackColor;
                    }
                }
            }
        }

        [Category("Appearance")]
        [Description("The item mouse over background color")]
        public Color ItemOverBackColor
        {
            get
            {
                return m_ItemOverBackColor;
            }
            set
            {
                m_ItemOverBackColor = value;
                Button btn;
                foreach (Control _btn in this.Controls)
                {
                    btn = (Button)_btn;
                    btn.FlatAppearance.MouseOverBackColor = m_ItemOverBackColor;
                }
            }
        }

        [Category("Appearance")]
        [Description("The selected item background color")]
        public Color SelectedItemBackColor
        {
            get
            {
                return m_SelectedItemBackColor;
            }
            set
            {
                m_SelectedItemBackColor = value;
                if (m_selectedItem != null) m_selectedItem.BackColor = m_SelectedItemBackColor;
            }
        }

        [Category("Behavior")]
        [Description("Occurs when content item selection changed")]
        public event PlayContentPanelEventHandler ItemSelectionChanged
        {
            add
            {
                m_ItemSelectionChangedEvent =
                  (PlayContentPanelEventHandler)System.Delegate.Combine(
                   m_ItemSelectionChangedEvent, value);
            }
            remove
            {
                m_ItemSelectionChangedEvent =
                  (PlayContentPanelEventHandler)System.Delegate.Remove(
                   m_ItemSelectionChangedEvent, value);
            }
        }

        [Category("Behavior")]
        [Description("Occurs when content items list changed")]
        public event EventHandler ItemListChanged
        {
            add
            {
                m_ItemListChangedEvent =
                  (EventHandler)System.Delegate.Combine(
                   m_ItemListChangedEvent, value);
            }
            remove
            {
                m_ItemListChangedEvent =
                  (EventHandler)System.Delegate.Remove(
                   m_ItemListChangedEvent, value);
            }
        }

        [Category("Appearance")]
        [Description("Dragged item")]
        [Browsable(false)]
        public Button DragItem
        {
            get
            {
                return m_DragItem;
            }
            set
            {
                m_DragItem = value;
            }
        }
        #endregion

        #region Interface

        /// <summary>
        /// Counts by walking the children and casting each one, so the result equals Controls.Count
        /// and a child that is not a Button throws.
        /// </summary>
        public virtual int CountItems()
        {
            int nTotal = 0;
            foreach (object obj in Controls)
            {
                Button btn = (Button)obj;
                nTotal++;
            }
            return nTotal;
        }

        /// <summary>
        /// Builds a 100 by 90 flat button with the image above the caption and wires it to the
        /// panel's focus and mouse handlers. It does not add the button to Controls; AddItem and
        /// InsertItem do that.
        /// </summary>
        public virtual Button CreateItem(string strText, Image imgImage)
        {
            Button btn = new Button();
            btn.Text = "\r\n" + C.L.GetEntry("Smideo.GaldaDex.btn");
            btn.Image = imgImage;
            btn.BackColor = m_ItemBackColor;

            btn.FlatStyle = FlatStyle.Flat;
            btn.FlatAppearance.BorderColor = m_ItemBackColor;
            btn.FlatAppearance.MouseOverBackColor = m_ItemOverBackColor;

            btn.ImageAlign = ContentAlignment.MiddleCenter;
            btn.TextAlign = ContentAlignment.MiddleCenter;
            btn.TextImageRelation = TextImageRelation.ImageAboveText;
            btn.Size = new Size(100, 90);

            btn.GotFocus += new EventHandler(Item_GotFocus);
            btn.MouseDown += new MouseEventHandler(Item_MouseDown);
            btn.MouseMove += new MouseEventHandler(Item_MouseMove);
            return btn;
        }

        public virtual Button AddItem(string strText, Image imgImage, bool bSelect)
        {
            Button btn = CreateItem(strText, imgImage);
            Controls.Add(btn);
            // Focusing the item selects it (Item_GotFocus).
            if (bSelect) btn.Focus();
            if (m_ItemListChangedEvent != null)
                m_ItemListChangedEvent(this, new EventArgs());
            return btn;
        }


        public virtual Button InsertItem(string strText, Image imgImage,
          Button InsertAfter, bool bSelect)
        {
            // The target index is read before the new button is added; appending at the end shifts
            // no existing index, so it stays valid. Inserting after the item at index 2 puts the
            // new one at index 3, and a null or absent InsertAfter gives -1 + 1, so the item goes
            // first.
            int childIndex = Controls.IndexOf(InsertAfter) + 1;
            Button btn = CreateItem(strText, imgImage);
            Controls.Add(btn);
            Controls.SetChildIndex(btn, childIndex);
            if (bSelect) btn.Focus();
            if (m_ItemListChangedEvent != null)
                m_ItemListChangedEvent(this, new EventArgs());
            return btn;
        }

        public virtual void RemoveItem(Button btn)
        {
            // The index is read before removal so the item that slides into the freed slot can be
            // selected next.
            int nIndex = Controls.IndexOf(btn);
            if (Controls.Contains(btn)) Controls.Remove(btn);
            if (btn == m_selectedItem)
            {
                // Cleared first so the setter below does not repaint the removed button in the
                // normal colours.
                m_selectedItem = null;
                // When the removed item was last, the new last item is selected instead. With
                // three items and the selected one at index 2 removed, Count becomes 2 and index 1
                // is selected; removing the only item gives -1.
                if (nIndex == Controls.Count) nIndex--;
                // The setter raises selection-changed itself; only an emptied list raises it here.
                if (nIndex >= 0) SelectedItem = (Button)Controls[nIndex];
                // invoke item selection changed event
                else if (m_ItemSelectionChangedEvent != null)
                    m_ItemSelectionChangedEvent(this, new PlayContentPanelEventArgs(SelectedItem));
            }
            // invoke list changed event
            if (m_ItemListChangedEvent != null)
                m_ItemListChangedEvent(this, new EventArgs());
        }

        public virtual void MoveItemRight(Button btn)
        {
            // A move is a remove followed by an insert after the next item, so A, B, C with A
            // moved gives B, A, C. The last item has no next item and stays put. Each step raises
            // ItemListChanged, and the insert focuses the moved button, which reselects it.
            int nIndex = Controls.IndexOf(btn) + 1;
            if (nIndex >= Controls.Count) return;
            Button moveAfter = (Button)Controls[nIndex];
            RemoveItem(btn);
            InsertItem(btn, moveAfter);
        }

        public virtual void MoveItemLeft(Button btn)
        {
            // For A, B, C, moving C uses A as the anchor and gives A, C, B. Moving B has no
            // anchor, so the null InsertAfter puts it first. The first item stays put.
            int nIndex = Controls.IndexOf(btn) - 1;
            if (nIndex < 0) return;
            Button moveAfter = null;
            if (nIndex - 1 >= 0) moveAfter = (Button)Controls[nIndex - 1];
            RemoveItem(btn);
            InsertItem(btn, moveAfter);
        }

        /// <summary>
        /// Re-inserts an existing button, such as one RemoveItem took out, using the same index
        /// rule as the public InsertItem. Focusing the button selects it through Item_GotFocus.
        /// </summary>
        protected virtual void InsertItem(Button btn, Button InsertAfter)
        {
            int childIndex = Controls.IndexOf(InsertAfter) + 1;
            Controls.Add(btn);
            Controls.SetChildIndex(btn, childIndex);
            btn.Focus();
            // invoke event
            if (m_ItemListChangedEvent != null)
                m_ItemListChangedEvent(this, new EventArgs());
        }

        /// <summary>
        /// Hit-tests item bounds in panel client coordinates and returns the first item that
        /// contains the point, or null.
        /// </summary>
        public Button GetItemAt(int x, int y)
        {
            Rectangle rc;
            foreach(Button btn in Controls)
            {
                rc = new Rectangle(btn.Location, btn.Size);
                if(rc.Contains(x, y)) return btn;
            }
            return null;
        }

        /// <summary>
        /// Same hit test as the overload above, taking a Point.
        /// </summary>
        public Button GetItemAt(Point pt)
        {
            Rectangle rc;
            foreach (Button btn in Controls)
            {
                rc = new Rectangle(btn.Location, btn.Size);
                if (rc.Contains(pt)) return btn;
            }
            return null;
        }

        /// <summary>
        /// Walks the items in flow order and returns the last one the point lies after, or null
        /// when the point lies before the first item. For example, with item A at x 0 and item B at
        /// x 100, both 100 wide, 90 high and at top 0, the point (120, 40) passes A and stops at
        /// B's midpoint test. A is returned, so a drop there lands after A.
        /// </summary>
        public Button GetNearestItem(Point pt)
        {
            Button ret = null;
            Rectangle rc;
            for(int i=0; i < Controls.Count; i++)
            {
                Button btn = (Button)Controls[i];
                rc = new Rectangle(btn.Location, btn.Size);
                if (pt.X < rc.Left + rc.Width / 2 && pt.Y < rc.Top + rc.Height ||
                  pt.Y < rc.Top) break;
                ret = btn;
            }
            return ret;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Selection driven by focus, with the same recolouring as the SelectedItem setter but
        /// without calling Focus. When the setter caused the focus, the item already matches the
        /// field and this returns at once.
        /// </summary>
        private void Item_GotFocus(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            if (btn == m_selectedItem) return;
            if (m_selectedItem != null)
            {
                m_selectedItem.BackColor = m_ItemBackColor;
                m_selectedItem.FlatAppearance.MouseOverBackColor = m_ItemOverBackColor;
            }
            btn.BackColor = m_SelectedItemBackColor;
            btn.FlatAppearance.MouseOverBackColor = m_SelectedItemBackColor;
            m_selectedItem = btn;
            // invoke event
            if (m_ItemSelectionChangedEvent != null)
                m_ItemSelectionChangedEvent(this, new PlayContentPanelEventArgs(m_selectedItem));
        }

        private void PlayContentPanel_DragDrop(object sender, DragEventArgs e)
        {
            if (m_DragItem == null) return;
            // The drop point arrives in screen coordinates and is converted to client coordinates
            // for GetNearestItem. A null result makes InsertItem put the item first.
            Button btn = GetNearestItem(PointToClient(new Point(e.X, e.Y)));
            // Dropping just after the dragged item's own position leaves the order untouched.
            if (btn != m_DragItem)
            {
                RemoveItem(m_DragItem);
                InsertItem(m_DragItem, btn);
            }
            m_DragItem = null;
        }

        private void PlayContentPanel_DragOver(object sender, DragEventArgs e)
        {
            // Every drag over the panel is offered as a move. A drop with no recorded DragItem is
            // ignored by the DragDrop handler.
            e.Effect = DragDropEffects.Move;
        }

        protected virtual void Item_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                m_DragItem = (Button)sender;
        }

        /// <summary>
        /// DoDragDrop runs until the drop ends. Moving without the left button clears the recorded
        /// item so a later drop cannot act on it.
        /// </summary>
        protected virtual void Item_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                if (m_DragItem != null)
                    DoDragDrop(m_DragItem, DragDropEffects.Move);
            }
            else m_DragItem = null;
        }
        #endregion
    }
}
