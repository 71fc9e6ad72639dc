// Stand-in for the page collection of DevExpress.XtraWizard.WizardControl.Pages: the page order
// that Next and Back follow.
using System.Collections.Generic;

namespace DevExpress.XtraWizard
{
    public class WizardPageCollection
    {
        private readonly WizardControl m_owner;
        private readonly List<BaseWizardPage> m_pages = new List<BaseWizardPage>();

        internal WizardPageCollection(WizardControl owner)
        {
            m_owner = owner;
        }

        public int Count
        {
            get { return m_pages.Count; }
        }

        public BaseWizardPage this[int index]
        {
            get { return m_pages[index]; }
        }

        /// <summary>
        /// Appends the pages in order and puts them into the wizard.
        /// </summary>
        public void AddRange(BaseWizardPage[] pages)
        {
            foreach (BaseWizardPage page in pages)
            {
                m_pages.Add(page);
                if (page.Parent != m_owner)
                {
                    m_owner.Controls.Add(page);
                }
            }
            m_owner.OnPagesAdded();
        }

        internal int IndexOf(BaseWizardPage page)
        {
            return m_pages.IndexOf(page);
        }
    }
}
