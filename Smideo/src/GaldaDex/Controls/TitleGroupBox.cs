/*
 * Draws a GroupBox with a custom frame: a rounded outline over the content area and, along the
 * bottom, a caption band filled with a vertical gradient with Text centred in it. OnPaint first
 * lets the base control paint, which raises Paint. On the first paint the Paint handler sets the
 * default caption colours and loads a localized entry, so that setup happens lazily rather than in
 * the constructor.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Smideo;
using Smideo.Helpers;

namespace GaldaDex.Controls
{
    class TitleGroupBox : GroupBox
    {
        /// <summary>
        /// OnPaint reads these caption colours. Values assigned before the first paint are replaced
        /// by the system defaults in TitleGroupBox_Paint.
        /// </summary>
        private Color m_clrCaptionBackColor;
        private Color m_clrCaptionForeColor;
        private string btnText;
        /// <summary>
        /// Becomes true after the first Paint so the defaults are applied only once.
        /// </summary>
        private bool initialized;

        [Category("Appearance")]
        [Description("The background color for item caption")]
        public Color CaptionBackColor
        {
            get { return m_clrCaptionBackColor; }
            set { m_clrCaptionBackColor = value; }
        }

        [Category("Appearance")]
        [Description("The foreground color for item caption")]
        public Color CaptionForeColor
        {
            get { return m_clrCaptionForeColor; }
            set { m_clrCaptionForeColor = value; }
        }

        public TitleGroupBox()
        {
            InitializeComponent();
        }

        private void Localize()
        {
            // A lookup failure is caught so the first paint still completes.
            try
            {
                btnText = C.L.GetEntry("Smideo.GaldaDex.btn");
            }
            catch(Exception exc) { C.log(exc); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Raises Paint, whose handler sets the caption colours and text before they are drawn.
            base.OnPaint(e);
            // One pixel is taken off the width and height so lines drawn on the right and bottom
            // edges fall inside the control.
            Rectangle rc = new Rectangle(new Point(0,0), Size);
            rc.Width -= 1;
            rc.Height -= 1;
            int nRadius = 7;
            Size szText = Size.Round(e.Graphics.MeasureString(Text, Font));
            // The caption band is the text height plus 10 pixels, anchored to the bottom. With
            // text 13 pixels high in a 200 by 100 box, rc is 199 by 99 and the band runs from y 76
            // to y 99.
            szText.Height += 10;
            Rectangle rcInner = new Rectangle(rc.X, rc.Y + rc.Height - szText.Height,
              rc.Width, szText.Height);

            // The first figure is the top edge with rounded corners of radius 7, then the sides
            // down to the band's top line, closed along that line.
            GraphicsPath path = new GraphicsPath();
            path.StartFigure();
            path.AddLine(rc.X + nRadius, rc.Y, rc.X + rc.Width - nRadius * 2, rc.Y);
            path.AddArc(rc.X + rc.Width - nRadius * 2, rc.Y, nRadius * 2, nRadius * 2, 270, 90);
            path.AddLine(rc.X + rc.Width, rc.Y + nRadius, rc.X + rc.Width, 
              rc.Y + rc.Height - szText.Height);
            path.AddLine(rc.X + rc.Width, rc.Y + rc.Height - szText.Height,
              rc.X, rc.Y + rc.Height - szText.Height);
            path.AddLine(rc.X, rc.Y + rc.Height - szText.Height, rc.X, rc.Y+nRadius);
            path.AddArc(rc.X, rc.Y, nRadius * 2, nRadius * 2, 180, 90);
            path.CloseFigure();
            e.Graphics.DrawPath(SystemPens.InactiveBorder, path);

            path.Reset();
            // The second figure is the band itself, with rounded bottom corners; it is filled and
            // then outlined.
            path.StartFigure();
            path.AddLine(rc.X, rc.Y + rc.Height - szText.Height, rc.X + rc.Width,
              rc.Y + rc.Height - szText.Height);
            path.AddLine(rc.X + rc.Width, rc.Y + rc.Height - szText.Height,
              rc.X + rc.Width, rc.Y + rc.Height - nRadius * 2);
            path.AddArc(rc.X + rc.Width - nRadius * 2, rc.Y + rc.Height - nRadius * 2, nRadius * 2, nRadius * 2, 0, 90);
            path.AddLine(rc.X + rc.Width - nRadius * 2, rc.Y + rc.Height, rc.X + nRadius, rc.Y + rc.Height);
            path.AddArc(rc.X, rc.Y + rc.Height - nRadius * 2, nRadius * 2, nRadius * 2, 90, 90);
            path.AddLine(rc.X, rc.Y + rc.Height - nRadius * 2, rc.X, rc.Y + rc.Height - szText.Height);
            path.CloseFigure();

            // An angle of 90 runs the gradient from the top to the bottom of the band, from
            // BackColor into the caption colour.
            LinearGradientBrush lgb = new LinearGradientBrush(rcInner,
              BackColor, m_clrCaptionBackColor, 90);
            e.Graphics.FillPath(lgb, path);
            e.Graphics.DrawPath(SystemPens.InactiveBorder, path);

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            SolidBrush brush = new SolidBrush(m_clrCaptionForeColor);
            e.Graphics.DrawString(Text, Font, brush, rcInner, format);
            // The brushes, format and path are created on each paint and disposed here.
            // SystemPens.InactiveBorder is a shared system pen and is not disposed.
            brush.Dispose();
            format.Dispose();
            lgb.Dispose();
            path.Dispose();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TitleGroupBox
            // 
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TitleGroupBox_Paint);
            this.ResumeLayout(false);

        }

        private void TitleGroupBox_Paint(object sender, PaintEventArgs e)
        {
            // This runs once, from the first OnPaint, before the caption is drawn.
            if (!initialized)
            {
                CaptionBackColor = SystemColors.ControlDark;
                CaptionForeColor = SystemColors.ControlText;
                Localize();
                initialized = true;
            }
        }
    }
}
