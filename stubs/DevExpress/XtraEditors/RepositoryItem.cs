// Stand-in for DevExpress.XtraEditors.Repository.RepositoryItem, RepositoryItemPictureEdit and
// RepositoryItemTrackBar: the Properties object of an editor (appearance, border, track bar range).
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        private readonly AppearanceObject m_appearance = new AppearanceObject();
        private BorderStyles m_borderStyle = BorderStyles.Default;

        internal RepositoryItem()
        {
            m_appearance.Changed += delegate { OnChanged(); };
        }

        /// <summary>
        /// Raised when the appearance or the border changes, so the editor can show it.
        /// </summary>
        internal event EventHandler Changed;

        public AppearanceObject Appearance
        {
            get { return m_appearance; }
        }

        public BorderStyles BorderStyle
        {
            get { return m_borderStyle; }
            set { m_borderStyle = value; OnChanged(); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        internal RepositoryItemPictureEdit()
        {
        }
    }

    /// <summary>
    /// The range of a TrackBarControl; it reads and writes the range of its track bar and keeps
    /// the value inside the new range.
    /// </summary>
    public class RepositoryItemTrackBar : RepositoryItem
    {
        private readonly TrackBarControl m_owner;

        internal RepositoryItemTrackBar(TrackBarControl owner)
        {
            m_owner = owner;
        }

        public int Minimum
        {
            get { return m_owner.Minimum; }
            set { m_owner.Minimum = value; m_owner.Value = m_owner.Value; }
        }

        public int Maximum
        {
            get { return m_owner.Maximum; }
            set { m_owner.Maximum = value; m_owner.Value = m_owner.Value; }
        }
    }
}
