// Stand-in for DevExpress.XtraWizard.WizardPageChangingEventArgs / WizardPageChangingEventHandler,
// Direction and WizardStyle: the data of a wizard page change, which a handler may cancel or redirect.
using System;

namespace DevExpress.XtraWizard
{
    /// <summary>
    /// The way a page change moves through the page order.
    /// </summary>
    public enum Direction
    {
        Forward,
        Backward
    }

    /// <summary>
    /// The look of the wizard. The stand-in keeps the value and draws one look for all.
    /// </summary>
    public enum WizardStyle
    {
        Wizard97,
        WizardAero
    }

    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);

    /// <summary>
    /// Raised before the wizard changes its page. Setting Cancel keeps the current page; setting Page
    /// sends the wizard to that page instead.
    /// </summary>
    public class WizardPageChangingEventArgs : EventArgs
    {
        private readonly BaseWizardPage m_prevPage;
        private readonly Direction m_direction;

        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction)
        {
            m_prevPage = prevPage;
            m_direction = direction;
            Page = page;
        }

        public BaseWizardPage PrevPage
        {
            get { return m_prevPage; }
        }

        public BaseWizardPage Page { get; set; }

        public Direction Direction
        {
            get { return m_direction; }
        }

        public bool Cancel { get; set; }
    }
}
