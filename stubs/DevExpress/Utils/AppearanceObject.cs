// Stand-in for DevExpress.Utils.AppearanceObject / AppearanceOptions: the background colour of an
// editor, used only when Options.UseBackColor is set.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        private readonly AppearanceOptions m_options;
        private Color m_backColor = Color.Empty;

        public AppearanceObject()
        {
            m_options = new AppearanceOptions(this);
        }

        internal event EventHandler Changed;

        public Color BackColor
        {
            get { return m_backColor; }
            set { m_backColor = value; OnChanged(); }
        }

        public AppearanceOptions Options
        {
            get { return m_options; }
        }

        internal void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }

    public class AppearanceOptions
    {
        private readonly AppearanceObject m_owner;
        private bool m_useBackColor;

        internal AppearanceOptions(AppearanceObject owner)
        {
            m_owner = owner;
        }

        public bool UseBackColor
        {
            get { return m_useBackColor; }
            set { m_useBackColor = value; m_owner.OnChanged(); }
        }
    }
}
