/*
 * Tests that drive the Link Style Sheet dialog through the main window's menu item, seeding and
 * reading the editor's StyleSheetLinks collection. Open runs each test's steps from the dialog's
 * Shown event, because the menu handler's ShowDialog blocks until the dialog closes. Answer works
 * the same way for the Select Style Sheet picker, and it must be called before the click that
 * opens the picker.
 */
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Demo.Tests;

public class LinkStyleSheetTests
{
  /// <summary>
  /// Gives the editor these links, opens Link Style Sheet with the main window's menu item and runs
  /// the steps from its Shown event; Cancel closes it where the steps leave it open.
  /// </summary>
  private static frmLinkStyleSheet Open(string[] links, Action<frmLinkStyleSheet> steps)
  {
    frmMain.Default.HtmlEditor1.StyleSheetLinks.Clear();
    foreach (string link in links)
    {
      frmMain.Default.HtmlEditor1.StyleSheetLinks.Add(link);
    }

    // The Shown handler is attached to this instance, so the test expects the menu handler's
    // frmLinkStyleSheet.Default to hand back the same form.
    frmLinkStyleSheet dialog = frmLinkStyleSheet.Default;
    Exception? failure = null;
    // An exception raised inside Shown would surface in the modal message loop instead of in the
    // test. It is therefore caught here and rethrown once the menu click returns.
    dialog.Shown += (sender, e) =>
    {
      try
      {
        steps(dialog);
      }
      catch (Exception exception)
      {
        failure = exception;
      }

      // Without this, steps that leave the dialog open would keep ShowDialog from returning, and
      // the test would hang.
      if (dialog.Visible)
      {
        dialog.btnCancel.PerformClick();
      }
    };
    frmMain.Default.mnuLinkStyleSheet.PerformClick();
    if (failure != null)
    {
      throw new Exception("The steps failed.", failure);
    }

    return dialog;
  }

  /// <summary>
  /// Runs the steps from the Shown event of the next Select Style Sheet.
  /// </summary>
  private static void Answer(Action<frmSelectFile> steps)
  {
    frmSelectFile picker = frmSelectFile.Default;
    // The steps attach only to the instance that Default returns now. The test relies on the next
    // button click showing that same picker.
    picker.Shown += (sender, e) => steps(picker);
  }

  private static void Choose(frmSelectFile picker, string url)
  {
    picker.txtURL.Text = url;
    picker.btnOK.PerformClick();
  }

  private static string[] Listed(frmLinkStyleSheet dialog) => dialog.lstURL.Items.Cast<string>().ToArray();

  private static string[] EditorLinks() => frmMain.Default.HtmlEditor1.StyleSheetLinks.Select(link => link.href).ToArray();

  [Fact]
  public void MenuItemOpensLinkStyleSheetListingTheEditorsLinksInOrder()
  {
    frmLinkStyleSheet dialog = Open(new[] { "a.css", "b.css" }, d => { });
    Assert.Equal(new[] { "a.css", "b.css" }, Listed(dialog));
    Assert.True(dialog.btnRemove.Enabled && dialog.btnEdit.Enabled);

    dialog = Open(new string[0], d => { });
    Assert.Empty(Listed(dialog));
    Assert.False(dialog.btnRemove.Enabled || dialog.btnEdit.Enabled);
  }

  [Fact]
  public void AddAppendsTheTypedLocationAndOkReplacesTheEditorsLinksWithTheList()
  {
    Open(new[] { "old.css" }, dialog =>
    {
      Answer(picker => Choose(picker, "new.css"));
      dialog.btnAdd.PerformClick();
      dialog.btnOK.PerformClick();
    });
    Assert.Equal(new[] { "old.css", "new.css" }, EditorLinks());
  }

  [Fact]
  public void EditReplacesTheSelectedEntryInPlaceAndCancelInThePickerKeepsIt()
  {
    frmLinkStyleSheet dialog = Open(new[] { "a.css", "b.css", "c.css" }, d =>
    {
      d.lstURL.SelectedIndex = 1;
      Answer(picker => Choose(picker, "x.css"));
      d.btnEdit.PerformClick();
      d.lstURL.SelectedIndex = 2;
      // The picker is cancelled for "c.css" at index 2, so that entry must stay unchanged while
      // index 1 has already become "x.css".
      Answer(picker => picker.btnCancel.PerformClick());
      d.btnEdit.PerformClick();
    });
    Assert.Equal(new[] { "a.css", "x.css", "c.css" }, Listed(dialog));
  }

  [Fact]
  public void RemoveDropsTheSelectedEntryAndDisablesRemoveAndEditAtZero()
  {
    // This records the list after Remove is clicked with nothing selected, to show that nothing
    // was dropped.
    string[] afterNoSelection = null;
    frmLinkStyleSheet dialog = Open(new[] { "a.css" }, d =>
    {
      d.btnRemove.PerformClick();
      afterNoSelection = Listed(d);
      d.lstURL.SelectedIndex = 0;
      d.btnRemove.PerformClick();
    });
    Assert.Equal(new[] { "a.css" }, afterNoSelection);
    Assert.Empty(Listed(dialog));
    Assert.False(dialog.btnRemove.Enabled || dialog.btnEdit.Enabled);
  }

  [Fact]
  public void CancelLeavesTheEditorsLinksAsTheyWere()
  {
    Open(new[] { "a.css" }, dialog =>
    {
      Answer(picker => Choose(picker, "b.css"));
      dialog.btnAdd.PerformClick();
      dialog.btnCancel.PerformClick();
    });
    Assert.Equal(new[] { "a.css" }, EditorLinks());
  }

  [Fact]
  public void ClosingThePickerWithoutOkLeavesTheListDuringAddAndEdit()
  {
    frmLinkStyleSheet dialog = Open(new[] { "a.css" }, d =>
    {
      // returnValue is preset so the test checks that a picker closed without OK is ignored. Add
      // starts from null, and Edit starts from the leftover "earlier.css", which must not replace
      // "a.css".
      clsGlobal.returnValue = null;
      Answer(picker => picker.Close());
      d.btnAdd.PerformClick();
      clsGlobal.returnValue = "earlier.css";
      d.lstURL.SelectedIndex = 0;
      Answer(picker => picker.Close());
      d.btnEdit.PerformClick();
    });
    Assert.Equal(new[] { "a.css" }, Listed(dialog));
  }

  [Fact]
  public void SelectStyleSheetEnablesOkOnlyWithTextAndCancelReturnsEmpty()
  {
    bool withText = false, withoutText = true;
    clsGlobal.returnValue = "earlier.css";
    Answer(picker =>
    {
      picker.txtURL.Text = "a.css";
      withText = picker.btnOK.Enabled;
      picker.txtURL.Text = "";
      withoutText = picker.btnOK.Enabled;
      picker.btnCancel.PerformClick();
    });
    // The picker is shown directly here, and Cancel is expected to overwrite the preset
    // "earlier.css" with an empty string.
    frmSelectFile.Default.ShowDialog();
    Assert.True(withText);
    Assert.False(withoutText);
    Assert.Equal("", clsGlobal.returnValue);
  }
}
