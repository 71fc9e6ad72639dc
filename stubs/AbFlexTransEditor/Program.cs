// Stand-in for AbFlexTransEditor.exe, the translation editor that FormOptions starts as
// AbFlexTransEditor.exe default. It opens one language file (<Language><Entry key="...">text</Entry>...),
// shows its entries in a grid (key | text, key read-only) and writes the texts back on Save.
// "default" (or no argument) means Languages/en-US.xml beside the exe; another argument is a
// file name or a culture such as de-DE.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace AbFlexTransEditor
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string strArg = args.Length > 0 ? args[0] : "default";
            string strFile = strArg;
            if (strArg == "default")
            {
                strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages", "en-US.xml");
            }
            else if (!File.Exists(strArg))
            {
                strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages", strArg + ".xml");
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (!File.Exists(strFile))
            {
                MessageBox.Show("Language file not found: " + strFile, "Translation editor", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Application.Run(new FormEditor(strFile));
        }
    }

    class FormEditor : Form
    {
        private readonly string m_strFile;
        private readonly XmlDocument m_xmlDoc = new XmlDocument();
        private readonly DataGridView m_grid = new DataGridView();

        public FormEditor(string strFile)
        {
            m_strFile = strFile;
            m_xmlDoc.PreserveWhitespace = true;
            m_xmlDoc.Load(strFile);

            Text = "Translation editor - " + strFile;
            ClientSize = new Size(700, 500);

            m_grid.Dock = DockStyle.Fill;
            m_grid.AllowUserToAddRows = false;
            m_grid.AllowUserToDeleteRows = false;
            m_grid.Columns.Add("key", "Key");
            m_grid.Columns.Add("text", "Text");
            m_grid.Columns[0].ReadOnly = true;
            m_grid.Columns[0].Width = 250;
            m_grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            foreach (XmlElement entry in m_xmlDoc.DocumentElement.GetElementsByTagName("Entry"))
            {
                int nRow = m_grid.Rows.Add(entry.GetAttribute("key"), entry.InnerText);
                m_grid.Rows[nRow].Tag = entry;
            }

            Button btnSave = new Button();
            btnSave.Text = "Save";
            btnSave.Dock = DockStyle.Bottom;
            btnSave.Click += new EventHandler(btnSave_Click);

            Controls.Add(m_grid);
            Controls.Add(btnSave);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            m_grid.EndEdit();
            foreach (DataGridViewRow row in m_grid.Rows)
            {
                ((XmlElement)row.Tag).InnerText = Convert.ToString(row.Cells[1].Value);
            }
            m_xmlDoc.Save(m_strFile);
        }
    }
}
