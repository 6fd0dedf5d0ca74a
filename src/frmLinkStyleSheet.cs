/*
 * Lets the user edit the stylesheet links of the main form's HTML editor. On load, the href of
 * each current link is copied into the list box. Add and Edit open the shared file picker and read
 * the chosen URL back from clsGlobal.returnValue. Changes stay in the list box until OK writes
 * them all back to the editor, while Cancel closes without touching it. The default instance is
 * created on first access and cleared when the form closes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Demo;
public class frmLinkStyleSheet : Form
{
  #region " Default Instance "

  /// <summary>
  /// Lazily created by Default and set back to null on close, so the next access to Default builds
  /// a new form.
  /// </summary>
  private static frmLinkStyleSheet? defaultInstance;

  /// <summary>
  /// Returns the default instance of <see cref="frmLinkStyleSheet"/>.
  /// </summary>
  public static frmLinkStyleSheet Default
  {
    get
    {
      if (defaultInstance == null)
      {
        defaultInstance = new frmLinkStyleSheet();
        // Without this handler, Default would keep returning the closed form.
        defaultInstance.FormClosed += defaultInstance_FormClosed;
      }

      return defaultInstance;
    }
  }

  private static void defaultInstance_FormClosed(object? sender, FormClosedEventArgs e)
  {
    defaultInstance = null;
  }

  #endregion

  #region " Constructor "

  /// <summary>
  /// Initializes a new instance of the <see cref="frmLinkStyleSheet"/> class.
  /// </summary>
  public frmLinkStyleSheet()
  {
    // This call is required by the Windows Form Designer.
    InitializeComponent();

    // Use the Default instance of the form, without this explicit assignment it will be null
    defaultInstance ??= this;
  }

  #endregion

  #region " Form Events "

  private void frmLinkStyleSheet_Load(object? sender, EventArgs e)
  {
    lstURL.Items.Clear();
    // Only the href of each link is kept in the list, and OK rebuilds the editor's links from
    // these strings alone.
    foreach (BaiqiSoft.HtmlEditorControl.StyleSheetLink styleSheetLink in frmMain.Default.HtmlEditor1.StyleSheetLinks)
    {
      lstURL.Items.Add(styleSheetLink.href);
    }

    if (lstURL.Items.Count > 0)
    {
      btnRemove.Enabled = true;
      btnEdit.Enabled = true;
    }
    else
    {
      btnRemove.Enabled = false;
      btnEdit.Enabled = false;
    }
  }

  #endregion

  #region " Control Events "

  private void btnAdd_Click(object? sender, EventArgs e)
  {
    frmSelectFile.Default.txtURL.Text = "";
    // Cleared before showing the picker, so if the picker leaves it empty, nothing is added.
    clsGlobal.returnValue = "";
    // A closed modal form is only hidden, so the picker is disposed here; the next access builds a
    // fresh one.
    using (frmSelectFile picker = frmSelectFile.Default)
    {
      picker.ShowDialog();
    }

    if (clsGlobal.returnValue.Length > 0)
    {
      lstURL.Items.Add(clsGlobal.returnValue);
    }

    // Add only ever enables the buttons; only Remove and Load disable them.
    if (lstURL.Items.Count > 0)
    {
      btnRemove.Enabled = true;
      btnEdit.Enabled = true;
    }
  }

  private void btnRemove_Click(object? sender, EventArgs e)
  {
    if (lstURL.SelectedItem == null)
    {
      return;
    }

    lstURL.Items.Remove(lstURL.SelectedItem);
    if (lstURL.Items.Count == 0)
    {
      btnRemove.Enabled = false;
      btnEdit.Enabled = false;
    }
  }

  private void btnEdit_Click(object? sender, EventArgs e)
  {
    if (lstURL.SelectedItem == null)
    {
      return;
    }

    // Prefills the picker with the selected entry so the user edits it rather than typing it anew.
    frmSelectFile.Default.txtURL.Text = lstURL.SelectedItem.ToString();
    clsGlobal.returnValue = "";
    using (frmSelectFile picker = frmSelectFile.Default)
    {
      picker.ShowDialog();
    }

    if (clsGlobal.returnValue.Length > 0)
    {
      // Replaces the entry in place, keeping its position in the list.
      lstURL.Items[lstURL.SelectedIndex] = clsGlobal.returnValue;
    }
  }

  private void btnCancel_Click(object? sender, EventArgs e)
  {
    Close();
  }

  private void btnOK_Click(object? sender, EventArgs e)
  {
    // Clearing first makes the editor's links match the list exactly, including its order and any
    // removals; an empty list leaves the editor with no links.
    frmMain.Default.HtmlEditor1.StyleSheetLinks.Clear();

    foreach (string s in lstURL.Items)
    {
      frmMain.Default.HtmlEditor1.StyleSheetLinks.Add(s);
    }

    Close();
  }

  #endregion

  #region " Dispose "

  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
  protected override void Dispose(bool disposing)
  {
    // Disposes only the designer's component container; the controls are disposed by the base
    // class.
    if (disposing && (this.components != null))
    {
      this.components.Dispose();
    }

    base.Dispose(disposing);
  }

  #endregion

  #region " Windows Form Designer Generated Code "

  private System.ComponentModel.IContainer? components;

  /// <summary>
  /// Required method for Designer support - do not modify
  /// the contents of this method with the code editor.
  /// </summary>
  private void InitializeComponent()
  {
    GroupBox1 = new GroupBox();
    btnOK = new Button();
    btnCancel = new Button();
    btnEdit = new Button();
    btnRemove = new Button();
    btnAdd = new Button();
    lstURL = new ListBox();
    SuspendLayout();

    // 
    // GroupBox1
    // 
    GroupBox1.Location = new Point(-7, 220);
    GroupBox1.Name = "GroupBox1";
    GroupBox1.Size = new Size(508, 8);
    GroupBox1.TabIndex = 13;
    GroupBox1.TabStop = false;
    // 
    // btnOK
    // 
    btnOK.Location = new Point(289, 239);
    btnOK.Name = "btnOK";
    btnOK.Size = new Size(75, 25);
    btnOK.TabIndex = 12;
    btnOK.Text = "OK";
    btnOK.UseVisualStyleBackColor = true;
    btnOK.Click += btnOK_Click;
    // 
    // btnCancel
    // 
    btnCancel.Location = new Point(370, 239);
    btnCancel.Name = "btnCancel";
    btnCancel.Size = new Size(75, 25);
    btnCancel.TabIndex = 11;
    btnCancel.Text = "Cancel";
    btnCancel.UseVisualStyleBackColor = true;
    btnCancel.Click += btnCancel_Click;
    // 
    // btnEdit
    // 
    btnEdit.Location = new Point(370, 74);
    btnEdit.Name = "btnEdit";
    btnEdit.Size = new Size(75, 25);
    btnEdit.TabIndex = 10;
    btnEdit.Text = "Edit";
    btnEdit.UseVisualStyleBackColor = true;
    btnEdit.Click += btnEdit_Click;
    // 
    // btnRemove
    // 
    btnRemove.Location = new Point(370, 43);
    btnRemove.Name = "btnRemove";
    btnRemove.Size = new Size(75, 25);
    btnRemove.TabIndex = 9;
    btnRemove.Text = "Remove";
    btnRemove.UseVisualStyleBackColor = true;
    btnRemove.Click += btnRemove_Click;
    // 
    // btnAdd
    // 
    btnAdd.Location = new Point(370, 12);
    btnAdd.Name = "btnAdd";
    btnAdd.Size = new Size(75, 25);
    btnAdd.TabIndex = 8;
    btnAdd.Text = "Add";
    btnAdd.UseVisualStyleBackColor = true;
    btnAdd.Click += btnAdd_Click;
    // 
    // lstURL
    // 
    lstURL.FormattingEnabled = true;
    lstURL.Location = new Point(12, 12);
    lstURL.Name = "lstURL";
    lstURL.Size = new Size(344, 199);
    lstURL.TabIndex = 7;
    // 
    // frmLinkStyleSheet
    // 
    AutoScaleDimensions = new SizeF(6.0f, 13.0f);
    AutoScaleMode = AutoScaleMode.Font;
    ClientSize = new Size(459, 275);
    Controls.Add(GroupBox1);
    Controls.Add(btnOK);
    Controls.Add(btnCancel);
    Controls.Add(btnEdit);
    Controls.Add(btnRemove);
    Controls.Add(btnAdd);
    Controls.Add(lstURL);
    FormBorderStyle = FormBorderStyle.FixedDialog;
    MaximizeBox = false;
    MinimizeBox = false;
    Name = "frmLinkStyleSheet";
    ShowInTaskbar = false;
    StartPosition = FormStartPosition.CenterScreen;
    Text = "Link Style Sheet";
    Load += frmLinkStyleSheet_Load;
    ResumeLayout(false);
  }

  internal GroupBox GroupBox1;
  internal Button btnOK;
  internal Button btnCancel;
  internal Button btnEdit;
  internal Button btnRemove;
  internal Button btnAdd;
  internal ListBox lstURL;

  #endregion
}
