/*
 * Shows a fixed-size modal prompt with one label and one text box, centered on its parent. The
 * Lable and UserInput setters push their values straight into the controls. Typed text flows back
 * into UserInput only through the OK handler, and the TextChanged handler keeps OK enabled only
 * while the box is non-empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Smideo.Forms
{
    /// <summary>
    /// One-line text prompt. The caller sets Lable, and optionally UserInput, before ShowDialog,
    /// then reads UserInput after an OK result.
    /// </summary>
    public class FormUserInput : Form
    {
        private string m_strLable;
        /// <summary>
        /// Holds the last assigned or OK-accepted text; typing alone leaves it unchanged until OK
        /// is clicked.
        /// </summary>
        private string m_strUserInput;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbText;
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// Assigning this replaces the localized default label text, so set it after construction.
        /// </summary>
        public string Lable
        {
            get { return m_strLable; }
            set
            {
                m_strLable = value;
                lbText.Text = m_strLable;
            }
        }

        public string UserInput
        {
            get { return m_strUserInput; }
            set
            {
                m_strUserInput = value;
                txtText.Text = m_strUserInput;
            }
        }

        public FormUserInput()
        {
            InitializeComponent();
            // Must follow InitializeComponent because it overwrites the designer's placeholder
            // texts; if one lookup throws, it and the remaining texts keep their designer values
            // and the exception is only logged.
            LocalizeFromDesigner();
            // The box starts empty, so OK starts disabled until something is typed or assigned.
            txtText_TextChanged(txtText, EventArgs.Empty);
        }

        private void LocalizeFromDesigner()
        {
            try
            {
                lbText.Text = C.L.GetEntry("FormUserInput.Designer.this.lbText");
                btnOK.Text = C.L.GetEntry("FormUserInput.Designer.this.btnOK");
                btnCancel.Text = C.L.GetEntry("FormUserInput.Designer.this.btnCancel");
                this.Text = C.L.GetEntry("FormUserInput.Designer.this");
            }
            catch (Exception ex)
            {
                C.log(ex);
            }
        }

        /// <summary>
        /// Also runs when UserInput is set in code, because assigning txtText.Text raises
        /// TextChanged.
        /// </summary>
        private void txtText_TextChanged(object sender, EventArgs e)
        {
            // Only the exact empty string disables OK, so a single space still enables it.
            btnOK.Enabled = (txtText.Text != "");
        }

        /// <summary>
        /// UserInput is taken from the box only here, so after Cancel it keeps its last assigned
        /// value. Hide keeps the form undisposed so the caller can still read it.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            m_strUserInput = txtText.Text;
            DialogResult = DialogResult.OK;
            Hide();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates a container, so components stays null and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Cancel carries DialogResult.Cancel and is the CancelButton, so Cancel or Esc closes the
        /// dialog without a handler; Enter presses OK through AcceptButton.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUserInput));
            this.lbText = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbText
            // 
            this.lbText.AutoSize = true;
            this.lbText.Location = new System.Drawing.Point(23, 19);
            this.lbText.Name = "lbText";
            this.lbText.Size = new System.Drawing.Size(35, 13);
            this.lbText.TabIndex = 0;
            this.lbText.Text = "label1";
            // 
            // txtText
            // 
            this.txtText.Location = new System.Drawing.Point(26, 35);
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(339, 20);
            this.txtText.TabIndex = 1;
            this.txtText.TextChanged += new System.EventHandler(this.txtText_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnOK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.btnOK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(26, 74);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(166, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Orange;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Wheat;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(198, 74);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(167, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormUserInput
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(374, 108);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.lbText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUserInput";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormUserInput";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
