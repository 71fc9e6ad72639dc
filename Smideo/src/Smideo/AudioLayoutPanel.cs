/*
 * Turns the reorderable item panel into an audio timeline whose total length is capped by the
 * owning ManageAudioPanel's TotalDuration. Each item keeps a ContentAudioFile in its Tag, and its
 * width is PixelsPerSecond times the seconds it plays. Every add, insert, remove and move is
 * followed by RecalculateLayout. That method trims clips to fit the cap, drops clips that start at
 * or beyond it, stores the summed length and raises LayoutChanged. Drags are accepted while space
 * remains or when the drag began on one of this panel's own items.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using GaldaDex.Controls;
using Smideo.Content;
using Smideo.Helpers;
using System.IO;
using System.Linq;
using Smideo.Helper;

namespace Smideo
{
    [ToolboxItem(false)]
    class AudioLayoutPanel : PlayContentPanel
    {
        #region Data Members

        /// <summary>
        /// True while a drag that started from an item of this panel is under way, which lets a
        /// reorder proceed even when the timeline is full. It is cleared when the mouse moves with
        /// the left button released.
        /// </summary>
        bool m_bInternalDragNDrop;
        ManageAudioPanel m_Parent;
        [Browsable(true)]
        [ReadOnly(false)]
        [Category("General")]
        [Description("Gets or set total duration of audio sequence.")]
        private int m_nTotalDuration;
        protected EventHandler m_LayoutChangedEvent;

        #endregion

        #region Constructor

        public AudioLayoutPanel(ManageAudioPanel Parent)
        {
            BorderStyle = BorderStyle.None;
            BackColor = SystemColors.GradientInactiveCaption;
            ItemBackColor = SystemColors.Window;
            ItemSelectionChanged += new PlayContentPanelEventHandler(AudioLayoutPanel_ItemSelectionChanged);
            // This handler is added after the base constructor's own DragOver handler, so it runs
            // second and its Effect overrides the base's unconditional Move.
            DragOver += new DragEventHandler(AudioLayoutPanel_DragOver);
            m_Parent = Parent;
            m_bInternalDragNDrop = false;
        }

        

        #endregion

        #region Properties

        [Browsable(true)]
        [ReadOnly(true)]
        [Category("General")]
        [Description("Gets the parent panel. Read-only.")]
        public ManageAudioPanel ParentPanel { get { return m_Parent; } }

        public int TotalDuration 
        { 
            get 
            { 
                return m_nTotalDuration; 
            } 
            set
            {
                // Assigning here does not resize items, and the next RecalculateLayout overwrites
                // the value.
                m_nTotalDuration = value;
            }
        }

        [Category("Behavior")]
        [Description("Occurs when audio content layout changed")]
        public event EventHandler LayoutChanged
        {
            add
            {
                m_LayoutChangedEvent =
                  (EventHandler)System.Delegate.Combine(
                  m_LayoutChangedEvent, value);
            }
            remove
            {
                m_LayoutChangedEvent =
                  (EventHandler)System.Delegate.Remove(
                   m_LayoutChangedEvent, value);
            }
        }

        #endregion

        #region Event Handlers

        private void AudioLayoutPanel_DragOver(object sender, DragEventArgs e)
        {
            if (m_nTotalDuration < ParentPanel.TotalDuration || m_bInternalDragNDrop)
                e.Effect = DragDropEffects.Move;
            else
                e.Effect = DragDropEffects.None;

        }

        private void AudioLayoutPanel_ItemSelectionChanged(object sender,
          PlayContentPanelEventArgs e)
        {
            if(e.Item!=null)
            {
                // Scrolls the parent so the left edge of the selected clip is in view.
                ParentPanel.AutoScrollPosition = new Point(e.Item.Location.X, 0);
            }
        }

        #endregion

        #region Interface

        public override Button CreateItem(string strText, Image imgImage)
        {
            // strText is the audio file path. The item's Tag keeps this object and
            // RecalculateLayout reads it back, so every item must come from this method.
            ContentAudioFile caf = new ContentAudioFile(strText);
            Button btn = base.CreateItem(strText, imgImage);
            // Height minus 2, plus the 1-pixel top and bottom margins, fills the panel's height.
            btn.Height = Height-2;
            // A clip that would overrun the cap is shortened to the remaining space. With a 300
            // second cap, 250 seconds used and a 120 second clip, Duration becomes 50 and the
            // width is 50 times PixelsPerSecond.
            if (m_nTotalDuration + caf.TotalDuration>ParentPanel.TotalDuration)
                caf.Duration = ParentPanel.TotalDuration - m_nTotalDuration;
            btn.Width = ParentPanel.TimeLine.PixelsPerSecond * caf.Duration; 
            btn.Margin = new Padding(0, 1, 0, 1);
            btn.Padding = new Padding(0);
            btn.FlatAppearance.BorderColor = SystemColors.WindowText;
            btn.TextAlign = ContentAlignment.MiddleLeft;
            btn.Text = Path.GetFileName(strText);
            btn.Tag = caf;
            // The tooltip shows the played length as minutes:seconds, so 125 seconds gives 02:05.
            ParentPanel.TooltipCtrl.SetToolTip(btn, string.Format("{0}\r\n" + C.L.GetEntry("Duration") + ": {1}:{2}",
              btn.Text, (caf.Duration / 60).ToString("00"), (caf.Duration % 60).ToString("00")));
            return btn;
        }

        protected override void Item_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                m_bInternalDragNDrop = true;
                base.Item_MouseDown(sender, e);
            }
        }

        protected override void Item_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                if (DragItem != null)
                {
                    if (m_nTotalDuration < ParentPanel.TotalDuration || m_bInternalDragNDrop)
                        DoDragDrop(DragItem, DragDropEffects.Move);
                    else
                        DoDragDrop(DragItem, DragDropEffects.None);
                }
            }
            else
            {
                m_bInternalDragNDrop = false;
                DragItem = null;
            }
        }

        public override Button AddItem(string strText, Image imgImage, bool bSelect)
        {
            // When the timeline is exactly full, nothing is created and null is returned, so
            // callers must handle a null button.
            if (m_nTotalDuration == ParentPanel.TotalDuration) return null;
            Button btn = base.AddItem(strText, imgImage, bSelect);
            RecalculateLayout();
            // The first item replaces the empty-panel hint drawn by OnPaint, so the panel is
            // repainted; RemoveItem does the same when the last item goes.
            if (Controls.Count == 1) Invalidate();
            return btn;
        }

        public override Button InsertItem(string strText, Image imgImage,
          Button InsertAfter, bool bSelect)
        {
            if (m_nTotalDuration == ParentPanel.TotalDuration) return null;
            Button btn = base.InsertItem(strText, imgImage, InsertAfter, bSelect);
            RecalculateLayout();
            return btn;
        }

        protected override void  InsertItem(Button btn, Button InsertAfter)
        {
            base.InsertItem(btn, InsertAfter);
            RecalculateLayout();
        }

        public override void RemoveItem(Button btn)
        {
            base.RemoveItem(btn);
            RecalculateLayout();
            if (Controls.Count == 0) Invalidate();
        }

        public override void MoveItemLeft(Button btn)
        {
            base.MoveItemLeft(btn);
            RecalculateLayout();
        }

        public override void MoveItemRight(Button btn)
        {
            base.MoveItemRight(btn);
            RecalculateLayout();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Controls.Count == 0)
            {
                StringFormat format = new StringFormat();
                format.LineAlignment = StringAlignment.Center;
                Font font = new Font(Font, FontStyle.Italic);
                // SmideoSettings.Live picks which lookup supplies the hint text. The text is drawn
                // 5 pixels from the left, centred on the panel's mid-height.
                if (SmideoSettings.Live)
                    e.Graphics.DrawString(C.L.GetEntry("DragAudioHere"), font, SystemBrushes.ControlText,
                      5, Height / 2, format);
                else
                    e.Graphics.DrawString(Globals.Language.GetEntry("DragAudioHere"), font, SystemBrushes.ControlText,
                   5, Height / 2, format);
                font.Dispose();
                format.Dispose();
            }
        }

        public void RecalculateLayout()
        {
            int x = 0;
            // ToArray takes a snapshot of the items because clips past the cap are removed from
            // Controls inside the loop.
            foreach (Button btn in Controls.Cast<Button>().ToArray())
            {
                ContentAudioFile caf = (ContentAudioFile)btn.Tag;
                if (ParentPanel.TotalDuration > x)
                {
                    // Each pass restarts from the full clip length, so clips shortened earlier
                    // regain their length when space frees up.
                    caf.Duration = caf.TotalDuration;
                    if (ParentPanel.TotalDuration < x + caf.Duration)
                        caf.Duration = ParentPanel.TotalDuration - x;
                    ParentPanel.TooltipCtrl.SetToolTip(btn, string.Format("{0}\r\n" + C.L.GetEntry("Duration") + ": {1}:{2}",
                        btn.Text, (caf.Duration / 60).ToString("00"), (caf.Duration % 60).ToString("00")));
                    btn.Width = ParentPanel.TimeLine.PixelsPerSecond * caf.Duration;
                    x += caf.Duration;
                }
                else
                {
                    // Take a 300 second cap and clips of 200, 150 and 60 seconds. The first keeps
                    // 200 and the second is cut to 100. The third starts at 300, so it is removed
                    // and disposed.
                    Controls.Remove(btn);
                    btn.Dispose();
                }
            }
            m_nTotalDuration = x;
            // invoke event
            if (m_LayoutChangedEvent != null) m_LayoutChangedEvent(this, new EventArgs());
        }

        #endregion
    }

}
