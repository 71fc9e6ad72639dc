// Stand-in for DevExpress.XtraEditors.TrackBarControl: a track bar whose range is set through
// Properties and which raises EditValueChanged when its value changes.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TrackBarControl : TrackBar
    {
        private readonly RepositoryItemTrackBar m_properties;

        public event EventHandler EditValueChanged;

        public TrackBarControl()
        {
            m_properties = new RepositoryItemTrackBar(this);
            // Mono raises ValueChanged without calling OnValueChanged, so the event is listened to.
            ValueChanged += OnTrackBarValueChanged;
        }

        public RepositoryItemTrackBar Properties
        {
            get { return m_properties; }
        }

        /// <summary>
        /// The value; one outside the range is moved to the nearest end of it.
        /// </summary>
        public new int Value
        {
            get { return base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        public object EditValue
        {
            get { return Value; }
            set { Value = Convert.ToInt32(value); }
        }

        private void OnTrackBarValueChanged(object sender, EventArgs e)
        {
            if (EditValueChanged != null)
            {
                EditValueChanged(this, e);
            }
        }
    }
}
