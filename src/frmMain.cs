using System.Drawing;
using System.Windows.Forms;

namespace Demo;
public class frmMain : Form
{
  #region " Default Instance "

  private static frmMain? defaultInstance;

  /// <summary>
  /// Returns the default instance of <see cref="frmMain"/>.
  /// </summary>
  public static frmMain Default
  {
    get
    {
      if (defaultInstance == null)
      {
        defaultInstance = new frmMain();
        // Dropping the cached instance once it closes makes the next access build a fresh form
        // instead of reusing a disposed one.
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
  /// Initializes a new instance of the <see cref="frmMain"/> class.
  /// </summary>
  public frmMain()
  {
    // This call is required by the Windows Form Designer.
    InitializeComponent();

    // Use the Default instance of the form, without this explicit assignment it will be null
    defaultInstance ??= this;
  }

  #endregion

  #region " Control Events "

  private void mnuLinkStyleSheet_Click(object? sender, EventArgs e)
  {
    // A closed modal form is only hidden, so the dialog is disposed here; the next access builds a
    // fresh one.
    using (frmLinkStyleSheet dialog = frmLinkStyleSheet.Default)
    {
      dialog.ShowDialog();
    }
  }

  #endregion

  #region " Dispose "

  /// <summary>
  /// Clean up any resources being used.
  /// </summary>
  /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
  protected override void Dispose(bool disposing)
  {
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
    MenuStrip1 = new MenuStrip();
    mnuLinkStyleSheet = new ToolStripMenuItem();
    HtmlEditor1 = new BaiqiSoft.HtmlEditorControl.HtmlEditor();
    MenuStrip1.SuspendLayout();
    SuspendLayout();

    // 
    // MenuStrip1
    // 
    MenuStrip1.Items.Add(mnuLinkStyleSheet);
    MenuStrip1.Location = new Point(0, 0);
    MenuStrip1.Name = "MenuStrip1";
    MenuStrip1.Size = new Size(624, 24);
    MenuStrip1.TabIndex = 0;
    // 
    // mnuLinkStyleSheet
    // 
    mnuLinkStyleSheet.Name = "mnuLinkStyleSheet";
    mnuLinkStyleSheet.Size = new Size(112, 20);
    mnuLinkStyleSheet.Text = "Link Style Sheet...";
    mnuLinkStyleSheet.Click += mnuLinkStyleSheet_Click;
    // 
    // HtmlEditor1
    // 
    HtmlEditor1.Dock = DockStyle.Fill;
    HtmlEditor1.Location = new Point(0, 24);
    HtmlEditor1.Name = "HtmlEditor1";
    HtmlEditor1.Size = new Size(624, 417);
    HtmlEditor1.TabIndex = 1;
    // 
    // frmMain
    // 
    AutoScaleDimensions = new SizeF(6.0f, 13.0f);
    AutoScaleMode = AutoScaleMode.Font;
    ClientSize = new Size(624, 441);
    Controls.Add(HtmlEditor1);
    Controls.Add(MenuStrip1);
    MainMenuStrip = MenuStrip1;
    Name = "frmMain";
    StartPosition = FormStartPosition.CenterScreen;
    Text = "Demo";
    MenuStrip1.ResumeLayout(false);
    MenuStrip1.PerformLayout();
    ResumeLayout(false);
    PerformLayout();
  }

  internal MenuStrip MenuStrip1;
  internal ToolStripMenuItem mnuLinkStyleSheet;
  internal BaiqiSoft.HtmlEditorControl.HtmlEditor HtmlEditor1;

  #endregion
}
