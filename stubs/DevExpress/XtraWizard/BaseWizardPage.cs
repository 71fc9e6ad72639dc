// Stand-in for DevExpress.XtraWizard.BaseWizardPage, WizardPage, WelcomeWizardPage and
// CompletionWizardPage: a page of a WizardControl; its Text is the title shown above it.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    public class BaseWizardPage : Control
    {
        private bool m_allowNext = true;
        private bool m_allowBack = true;
        private bool m_allowCancel = true;

        /// <summary>
        /// Whether the Next (or, on the last page, the Finish) button is enabled on this page.
        /// </summary>
        public bool AllowNext
        {
            get { return m_allowNext; }
            set { m_allowNext = value; OnPageStateChanged(); }
        }

        public bool AllowBack
        {
            get { return m_allowBack; }
            set { m_allowBack = value; OnPageStateChanged(); }
        }

        public bool AllowCancel
        {
            get { return m_allowCancel; }
            set { m_allowCancel = value; OnPageStateChanged(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            OnPageStateChanged();
        }

        private void OnPageStateChanged()
        {
            WizardControl owner = Parent as WizardControl;
            if (owner != null)
            {
                owner.OnPageStateChanged(this);
            }
        }
    }

    public class WizardPage : BaseWizardPage
    {
    }

    public class WelcomeWizardPage : BaseWizardPage
    {
    }

    public class CompletionWizardPage : BaseWizardPage
    {
    }
}
