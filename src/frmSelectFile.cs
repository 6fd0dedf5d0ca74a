/*
 * Shows a small fixed dialog where the user types or browses to a CSS file path and then confirms
 * or cancels. OK copies the text box into clsGlobal.returnValue and Cancel writes an empty string
 * there, and both then close the form. OK is enabled only while the text box is non-empty, which
 * is checked on every text change and each time the form is activated. Default lazily creates a
 * shared instance and, for one it creates itself, clears it when that form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Demo
{
	public class frmSelectFile : System.Windows.Forms.Form
	{

		// Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		private static frmSelectFile defaultInstance;
		public frmSelectFile() : base()
		{
			InitializeComponent();
			// The first form ever constructed becomes the shared instance, but only one built by
			// Default gets the FormClosed handler that clears it.
			if (defaultInstance is null)
				defaultInstance = this;
		}

		public static frmSelectFile Default
		{
			get
			{
				if (defaultInstance is null)
				{
					defaultInstance = new frmSelectFile();
					defaultInstance.FormClosed += defaultInstance_FormClosed;
				}

				return defaultInstance;
			}
		}

		private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Clearing makes the next Default access build a new form instead of returning the
			// closed one.
			defaultInstance = null;
		}

		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		internal System.Windows.Forms.Button btnOK;
		internal System.Windows.Forms.Button btnCancel;
		internal System.Windows.Forms.Button btnBrowse;
		internal System.Windows.Forms.TextBox txtURL;
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			btnOK = new System.Windows.Forms.Button();
			btnOK.Click += new EventHandler(btnOK_Click);
			btnCancel = new System.Windows.Forms.Button();
			btnCancel.Click += new EventHandler(btnCancel_Click);
			btnBrowse = new System.Windows.Forms.Button();
			btnBrowse.Click += new EventHandler(btnBrowse_Click);
			txtURL = new System.Windows.Forms.TextBox();
			txtURL.TextChanged += new EventHandler(txtURL_TextChanged);
			SuspendLayout();
			// 
			// btnOK
			// 
			btnOK.Location = new System.Drawing.Point(253, 45);
			btnOK.Name = "btnOK";
			btnOK.Size = new System.Drawing.Size(67, 25);
			btnOK.TabIndex = 11;
			btnOK.Text = "OK";
			btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			btnCancel.Location = new System.Drawing.Point(326, 45);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(67, 25);
			btnCancel.TabIndex = 10;
			btnCancel.Text = "Cancel";
			btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnBrowse
			// 
			btnBrowse.Location = new System.Drawing.Point(326, 10);
			btnBrowse.Name = "btnBrowse";
			btnBrowse.Size = new System.Drawing.Size(67, 24);
			btnBrowse.TabIndex = 9;
			btnBrowse.Text = "Browse...";
			btnBrowse.UseVisualStyleBackColor = true;
			// 
			// txtURL
			// 
			txtURL.Location = new System.Drawing.Point(12, 13);
			txtURL.Name = "txtURL";
			txtURL.Size = new System.Drawing.Size(307, 20);
			txtURL.TabIndex = 8;
			// 
			// frmSelectFile
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(403, 80);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			Controls.Add(btnBrowse);
			Controls.Add(txtURL);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmSelectFile";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = "Select Style Sheet";
			Activated += new EventHandler(frmSelectFile_Activated);
			ResumeLayout(false);
			PerformLayout();
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			using OpenFileDialog file = new OpenFileDialog();
			file.FileName = "";
			file.Filter = "CSS Files(*.css)|*.css";
			file.FilterIndex = 8;
			file.Title = "Select File";
			if (file.ShowDialog() == DialogResult.OK)
			{
				txtURL.Text = file.FileName;
				txtURL.Focus();
			}
		}

		private void frmSelectFile_Activated(object sender, EventArgs e)
		{
			txtURL.Focus();
			// Repeats the TextChanged check so OK matches text already present when the form is
			// activated again.
			if (txtURL.Text.Length > 0)
			{
				btnOK.Enabled = true;
			}
			else
			{
				btnOK.Enabled = false;
			}
		}


		private void btnCancel_Click(object sender, EventArgs e)
		{
			clsGlobal.returnValue = "";
			this.Close();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			clsGlobal.returnValue = txtURL.Text;
			this.Close();
		}

		private void txtURL_TextChanged(object sender, EventArgs e)
		{
			if (txtURL.Text.Length > 0)
			{
				btnOK.Enabled = true;
			}
			else
			{
				btnOK.Enabled = false;
			}
		}
	}
}
