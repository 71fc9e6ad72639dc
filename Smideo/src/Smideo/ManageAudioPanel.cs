/*
 * Builds a fixed-height, horizontally scrolling editor made of three stacked strips: a video strip
 * of thumbnail picture boxes, a time ruler, and an audio strip. Each child keeps a back reference
 * to this panel, for the shared tooltip and the total duration. RecalculateLayout turns each
 * thumbnail's duration into a width and position, and sums the durations into TotalDuration.
 * Setting TotalDuration resizes all three strips to duration times the ruler's pixels per second.
 * The ruler draws a tick every second, labelled ticks every ten seconds, and a red marker at
 * MarkerTime.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Smideo
{
	internal class ManageAudioPanel : Panel
	{
		#region Fields
		private ToolTip m_ToolTip;
		private int m_nTotalDuration;
		private VideoLayoutPanel m_VideoLayoutPanel;
		[
		Browsable(true),
		ReadOnly(true),
		Description("Gets time line panel. Read-only."),
		Category("General")
		]
		private TimeLinePanel m_TimeLinePanel;
		private AudioLayoutPanel m_AudioLayoutPanel;
		#endregion

		#region Properties
		///<summary>
		///<para>Gets tooltip control assosiated with control. Read-only.</para>
		///</summary>
		[
		Category("General"),
		ReadOnly(true),
		Browsable(true),
		Description("Gets tooltip control assosiated with control. Read-only.")
		]
		public ToolTip TooltipCtrl
		{
			get {return m_ToolTip;}
		}
	
		///<summary>
		///<para>Gets or set total duration of sequences.</para>
		///</summary>
		[
		Category("General"),
		ReadOnly(false),
		Browsable(true),
		Description("Gets or set total duration of sequences.")
		]
		public int TotalDuration
		{
			get {return m_nTotalDuration;}
			set 
			{
				// The strips get the full duration width, but never less than the visible width
				// minus 4, e.g. 30 s × 10 px = 300, widened to 496 in a 500-wide panel.
				m_nTotalDuration = value;
				int nWidth = m_TimeLinePanel.PixelsPerSecond*m_nTotalDuration;
				if (nWidth < this.Width - 4)
				{
					nWidth = this.Width - 4;
				}
				m_VideoLayoutPanel.Width = nWidth;
				m_TimeLinePanel.Width = nWidth;
				m_AudioLayoutPanel.Width = nWidth;
			}
		}
	
		///<summary>
		///<para>Gets video sequence panel. Read-only.</para>
		///</summary>
		[
		Category("General"),
		Browsable(true),
		ReadOnly(true),
		Description("Gets video sequence panel. Read-only.")
		]
		public VideoLayoutPanel VideoLayout
		{
			get {return m_VideoLayoutPanel;}
		}

		///<summary>
		///<para>Gets time line panel. Read-only.</para>
		///</summary>
		public TimeLinePanel TimeLine
		{
			get {return m_TimeLinePanel;}
		}
	
		///<summary>
		///<para>Gets audio sequence panel. Read-only.</para>
		///</summary>
		[
		Category("General"),
		Browsable(true),
		ReadOnly(true),
		Description("Gets audio sequence panel. Read-only.")
		]
		public AudioLayoutPanel AudioLayout
		{
			get {return m_AudioLayoutPanel;}
		}
	
		#endregion

		#region Events
		///<summary>
		///<para>Occurs when content layout changed</para>
		///</summary>
		[
		Category("Behavior"),
		Description("Occurs when content layout changed")
		]
		public event EventHandler LayoutChanged;
		#endregion

		#region Constructor
		/// <summary>
		/// The strips are stacked at y = 1, 67 and 88, with heights 65, 20 and 25, inside a panel
		/// of fixed height 135. Only horizontal scrolling is needed.
		/// </summary>
		public ManageAudioPanel()
		{
			m_nTotalDuration = 0;

			AutoScroll = true;

			m_ToolTip = new ToolTip();

			m_VideoLayoutPanel = new VideoLayoutPanel(this);
			m_TimeLinePanel = new TimeLinePanel(this);
			m_AudioLayoutPanel = new AudioLayoutPanel(this);

			int nY = 0;

			m_VideoLayoutPanel.Location = new Point(1, nY+1);
			m_VideoLayoutPanel.Height = 65;
			m_VideoLayoutPanel.Width = this.Width-2;
			this.Controls.Add(m_VideoLayoutPanel);

			nY+= 66;

			m_TimeLinePanel.Location = new Point(1, nY+1);
			m_TimeLinePanel.Height = 20;
			m_TimeLinePanel.Width = this.Width-2;
			this.Controls.Add(m_TimeLinePanel);

			nY+=21;

			m_AudioLayoutPanel.Location = new Point(1, nY+1);
			m_AudioLayoutPanel.Height = 25;
			m_AudioLayoutPanel.Width = this.Width-2;
			this.Controls.Add(m_AudioLayoutPanel);

			nY+=26;

			this.Height = 135;
			VerticalScroll.Visible = false;
		}
		#endregion

		#region Methods
		// Recalculate controls layout
		public void RecalculateLayout()
		{
			// Lays out the thumbnails left to right with a 2 px gap, then updates the total
			// duration and the audio strip, and raises LayoutChanged. E.g. items of 5 s and 3 s at
			// 10 px/s get widths 48 and 28 at x = 1 and 51, for a total of 8 s.
			int nDuration = 0;
			int nCurrentX = 0;
			int nItemDuration;
			// Every child of the video strip must be a PictureBox whose Tag holds an int number of
			// seconds, as AddItem sets; any other child makes this cast throw.
			foreach (PictureBox pb in m_VideoLayoutPanel.Controls)
			{
				nItemDuration = (int)pb.Tag;
				nDuration+= nItemDuration;
				pb.Width = nItemDuration*TimeLine.PixelsPerSecond-2;
				pb.Location = new Point(nCurrentX + 1, pb.Location.Y);
				nCurrentX += pb.Width + 2;
			}
			TotalDuration = nDuration;

			m_AudioLayoutPanel.RecalculateLayout();

			if (LayoutChanged != null)
			{
				LayoutChanged(this, new EventArgs());
			}
		}
		#endregion

		#region Base overridings
		// handler of scroll of panel for resync of timeline panel and sequences cantainer
		protected override void OnScroll(ScrollEventArgs se)
		{
			// Both strips paint from the clip rectangle in content coordinates, so after a scroll
			// they are repainted in full.
			m_VideoLayoutPanel.Invalidate(); // repaint to keep coordinates
			m_TimeLinePanel.Invalidate(); // repaint to keep coordinates
			base.OnScroll (se);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			// The height is forced back to 135 on every resize.
			this.Height= 135;

			// Each strip is widened to fill the visible area, or reset to that width when the
			// video strip has no items.
			if ( (m_VideoLayoutPanel.Width < this.Width-4) ||
				(m_VideoLayoutPanel.Controls.Count == 0) )
			{
				m_VideoLayoutPanel.Width = this.Width-4;
			}
			if ( (m_TimeLinePanel.Width < this.Width-4) ||
				(m_VideoLayoutPanel.Controls.Count == 0) )
			{
				m_TimeLinePanel.Width = this.Width-4;
			}
			if ( (m_AudioLayoutPanel.Width < this.Width-4) ||
				(m_VideoLayoutPanel.Controls.Count == 0) )
			{
				m_AudioLayoutPanel.Width = this.Width-4;
			}

			base.OnSizeChanged (e);
		}
		#endregion

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.ManageAudioPanel_Layout);
			this.ResumeLayout(false);
		}

		private void ManageAudioPanel_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
		}
	}

	[
	System.ComponentModel.ToolboxItem(false)
	]
	internal class VideoLayoutPanel : Panel
	{
		#region Fields
		private ManageAudioPanel m_Parent;
		#endregion

		#region Properties
		public ManageAudioPanel ParentPanel
		{
			get {return m_Parent;}
		}
		#endregion

		#region Constructor
		public VideoLayoutPanel(ManageAudioPanel Parent)
		{
			BorderStyle = BorderStyle.None;
			this.BackColor = SystemColors.GradientInactiveCaption;
			m_Parent = Parent;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Adds a thumbnail with no position yet; RecalculateLayout must run afterwards to set its
		/// width and x.
		/// </summary>
		public void AddItem(string strText, Image itemImage, int nDuration)
		{
			PictureBox pb = new PictureBox();
			pb.Image = itemImage;
			pb.SizeMode = PictureBoxSizeMode.Normal;
			pb.BorderStyle = BorderStyle.FixedSingle;
			pb.BackColor = SystemColors.Window;
			pb.Size = new Size(48, 48);
			// Centres the 48 px box vertically, using the strip's current height (65 gives y = 8).
			pb.Location = new Point(0, (this.Height - 48) / 2);
			pb.Tag = nDuration;
			// The tooltip shows the text and then the duration as mm:ss, e.g. 125 s gives 02:05,
			// under a label taken from C.L.GetEntry("Duration").
			ParentPanel.TooltipCtrl.SetToolTip(pb,
				string.Format("{0}\r\n"+C.L.GetEntry("Duration")+": {1}:{2}", 
				strText, (nDuration / 60).ToString("00"), (nDuration % 60).ToString("00")));

			this.Controls.Add(pb);
		}
		#endregion

		#region Base overridings
		// paint perforation marks along the edges
		protected override void OnPaint(PaintEventArgs e)
		{
			// Marks start at a multiple of 6, so a partly repainted strip keeps the same pattern.
			for (int i=e.ClipRectangle.Left/6*6; i< e.ClipRectangle.Right; i+=6)
			{
				// Each mark is a 4×4 square, 2 px in from the top or bottom edge, repeated every 6
				// px.
				e.Graphics.FillRectangle(SystemBrushes.Window,
					new Rectangle(i + 2, 2, 4, 4));
				e.Graphics.FillRectangle(SystemBrushes.Window,
					new Rectangle(i + 2, Height - 6, 4, 4));
			}
		}
		#endregion
	}

	[
	System.ComponentModel.ToolboxItem(false)
	]
	internal class TimeLinePanel : Panel
	{
		#region Fields
		private ManageAudioPanel m_Parent;
		private int m_nPixelsPerSecond;
		private int m_nMarkerTime;
		#endregion

		#region Properties
		public ManageAudioPanel ParentPanel
		{
			get {return m_Parent;}
		}
		public int PixelsPerSecond
		{
			get {return m_nPixelsPerSecond;}
		}

		/// <summary>
		/// Values beyond TotalDuration are ignored. Zero removes the marker, so the whole ruler is
		/// repainted.
		/// </summary>
		public int MarkerTime
		{
			get 
			{
				return m_nMarkerTime;
			}
			set 
			{
				if (value > ParentPanel.TotalDuration)
				{
					return;
				}
				int nOldMarkerTime = m_nMarkerTime;
				m_nMarkerTime = value;

				if (m_nMarkerTime == 0)
				{
					Invalidate();
					return;
				}

				// Repaints only the ten-second band holding the marker, e.g. time 23 at 10 px/s
				// gives 200..301. The extra pixel covers the next tick.
				int nLeft = (m_nMarkerTime/10)*10*m_nPixelsPerSecond;
				int nRight = ((m_nMarkerTime/10)+1)*10*m_nPixelsPerSecond+1;

				int nUpdateLeft = m_nMarkerTime*m_nPixelsPerSecond;                               
			    
				// AutoScrollPosition.X is zero or negative, so this is the marker's on-screen x.
				// Once that comes within 10 px of the right edge, the view scrolls so the marker
				// moves to the left edge.
				if (ParentPanel.Width - 10 < nUpdateLeft + ParentPanel.AutoScrollPosition.X)
				{
					ParentPanel.AutoScrollPosition = new Point(nUpdateLeft, 0);
				}

				// The band is widened by two seconds to the left (200 becomes 180), so it also
				// covers the triangle's 5 px left half and the label centred on the band's tick.
				if (nLeft - nUpdateLeft < m_nPixelsPerSecond * 2)
					nLeft -= m_nPixelsPerSecond * 2;

				Rectangle rc = new Rectangle(nLeft, 0, nRight - nLeft, Height);
				// The triangle at the old time is cleared too, when it lies in another band.
				Invalidate(new Rectangle(nOldMarkerTime * m_nPixelsPerSecond - 5, 0, 11, Height));
				Invalidate(rc);   
			} 
		}
		#endregion

		#region Constructor
		public TimeLinePanel(ManageAudioPanel Parent)
		{
			BorderStyle = BorderStyle.None;
			m_Parent = Parent;
			m_nPixelsPerSecond = 10;
		}
		#endregion

		#region Base overridings
		// paint time marks and labels
		protected override void OnPaint(PaintEventArgs e)
		{
			// An empty clip rectangle has nothing to paint.
			if(e.ClipRectangle.Width == 0)
				return;

			// One pen for the whole paint; every drawing object is released after use.
			Pen pen = new Pen(ForeColor);

		e.Graphics.DrawLine(
			pen, 
			e.ClipRectangle.Left, 
			0, 
			e.ClipRectangle.Right, 
			0);
		e.Graphics.DrawLine(
			pen, 
			e.ClipRectangle.Left, 
			this.Height - 1, 
			e.ClipRectangle.Right, 
			this.Height - 1);

			// Starts at the last whole second at or before the clip's left edge (clip left 37
			// starts at 30), so partial repaints keep the ticks aligned.
			for (int i = e.ClipRectangle.Left / m_nPixelsPerSecond * m_nPixelsPerSecond; i < e.ClipRectangle.Right; i+= m_nPixelsPerSecond)            
			{
				int nCurrentSecond = i / m_nPixelsPerSecond;

				// Ordinary seconds get 3 px ticks at the top and bottom. Every tenth second gets 5
				// px ticks and an mm:ss label centred on it, except at zero.
				if (nCurrentSecond % 10 != 0)
				{
					e.Graphics.DrawLine(pen, i, 0, i, 2);                         
					e.Graphics.DrawLine(pen, 
						i, 
						this.Height - 3, 
						i, 
						this.Height - 1);                         
				}
				else
				{
					e.Graphics.DrawLine(pen, i, 0, i, 4);                         
					e.Graphics.DrawLine(pen, 
						i, 
						this.Height - 5, 
						i, 
						this.Height - 1);                         
					if(nCurrentSecond > 0)
					{
						StringFormat sf = new StringFormat();
						sf.Alignment = StringAlignment.Center;
						string strText = 
							string.Format("{0}:{1}", 
							(nCurrentSecond/60).ToString("00"), 
							(nCurrentSecond % 60).ToString("00"));

						e.Graphics.DrawString(
							strText, 
							this.Font, 
							System.Drawing.SystemBrushes.ControlText, 
							(float)i, 
							5f, 
							sf); // draw label text
						sf.Dispose();
					} 
				} 
			}
			// The marker is a red triangle 10 px wide. Its apex is at y = 3 and its base is 7 px
			// above the bottom, centred on the marker's x.
			if (m_nMarkerTime > 0)
			{
				int nX = m_nMarkerTime * m_nPixelsPerSecond;
				System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
				path.AddLine(nX - 5, this.Height - 7, nX, 3);
				path.AddLine(nX, 3, nX + 5, this.Height - 7);
				path.CloseFigure();
				e.Graphics.FillPath(Brushes.Red, path);
				path.Dispose();
			}
			pen.Dispose();
		}
		#endregion
	}
}
