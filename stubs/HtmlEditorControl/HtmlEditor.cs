// Stand-in for the HTML editor control, which cannot be had here: a plain Windows Forms control
// that renders and edits no HTML and only keeps the style sheet links that the program reads
// and writes. The real control's assembly takes the place of this project.
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace BaiqiSoft.HtmlEditorControl;

public class HtmlEditor : Control
{
  public StyleSheetLinkCollection StyleSheetLinks { get; } = new StyleSheetLinkCollection();
}

public class StyleSheetLinkCollection : Collection<StyleSheetLink>
{
  /// <summary>
  /// Appends a link to the style sheet at <paramref name="href"/>.
  /// </summary>
  public void Add(string href)
  {
    Add(new StyleSheetLink(href));
  }
}

public class StyleSheetLink
{
  public StyleSheetLink(string href)
  {
    this.href = href;
  }

  public string href { get; }
}
