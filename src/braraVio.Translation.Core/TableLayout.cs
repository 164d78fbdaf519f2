/*
 * Defines tree node types for table layouts, form controls, subforms, list columns and VBA user
 * forms. TableLayout is a TreeObjectWithChildren node, while the rest are TranslatedObject entries
 * that record the wrapped interop object and its ObjectType. The container variants keep their own
 * ArrayList Children and an icon path, and their constructors create the list. Parser requests go
 * in Prq1 and Prq2, with PrqName1 and PrqName2 naming those slots; the VBA types store plain Tag
 * and Caption strings instead.
 */
using System.Collections;

namespace braraVio.Translation.Core
{
	/// <summary>
	/// The constructor chains implicitly to the base parameterless constructor, so Children is
	/// already an empty ArrayList before Name is set.
	/// </summary>
	public class TableLayout : TreeObjectWithChildren<CollectionItems>
	{
	  string iconPath;
    /// <summary>
    /// Neither constructor sets this, so ItemColor is null until a caller assigns it.
    /// </summary>
    string itemColor;
		
    public TableLayout(string name, string iconPath)
		{
		  Name = name;
      IconPath = iconPath;
		}

      public string IconPath { get => iconPath; set => iconPath = value; }

      public string ItemColor { get => itemColor; set => itemColor = value; }
    }

  public class FormControl : TranslatedObject
  {
    ArrayList children;
    string iconPath;
    string itemColor;

    public ArrayList Children
    {
      get => children;
      set => children = value;
    }
    public string IconPath
    {
      get => iconPath;
      set => iconPath = value;
    }
    public string ItemColor
    {
      get => itemColor;
      set => itemColor = value;
    }

    /// <summary>
    /// Only the tooltip request is stored; Prq1, Children and IconPath stay unset.
    /// </summary>
    public FormControl(string name, string identifier, Interop.DbServer.ParserRequest toolTipPrq, Interop.Data.FormControl fc)
    {
      Name = name;
      Identifier = identifier;
      TranslatedObj = fc;
      TranslatedObjType = ObjectType.FormControl;
      Prq2 = toolTipPrq;
    }

    /// <summary>
    /// Both requests are stored exactly as passed, with no fallback, so either one may be null.
    /// </summary>
    public FormControl(string name, string identifier, Interop.DbServer.ParserRequest parserRequest, Interop.DbServer.ParserRequest toolTipPrq, Interop.Data.FormControl fc)
    {
      Name = name;
      Identifier = identifier;
      TranslatedObj = fc;
      TranslatedObjType = ObjectType.FormControl;
      Prq1 = parserRequest;
      Prq2 = toolTipPrq;
    }

    public FormControl(string name, string identifier, string text, Interop.DbServer.ParserRequest parserRequest,
              Interop.DbServer.ParserRequest toolTipPrq, Interop.DbServer._Database db, Interop.Data.FormControl fc)
    {
      Name = name;
      Identifier = identifier;
      TranslatedObj = fc;
      TranslatedObjType = ObjectType.FormControl;
      // Only the text request falls back to a quoted permanent request from db's parser; the
      // tooltip request is kept as passed, even if null.
      if (parserRequest != null)
        Prq1 = parserRequest;
      else
        Prq1 = db.Parser.CreateRequest("\"" + text + "\"", Interop.DbServer.OrgDbCreateRequestEnum.orgDbPermanent);
      Prq2 = toolTipPrq;
    }

    /// <summary>
    /// This container form allocates Children and names the first request slot Title but assigns no
    /// Prq1.
    /// </summary>
    public FormControl(string name, string identifier, Interop.DbServer.ParserRequest toolTipPrq, Interop.Data.FormControl fc, string iconPath)
    {
      Name = name;
      Children = new ArrayList();
      IconPath = iconPath;
      Identifier = identifier;
      TranslatedObj = fc;
      TranslatedObjType = ObjectType.FormControl;
      PrqName1 = "Title";
      Prq2 = toolTipPrq;
    }
  }

  public class SubForm : TranslatedObject
  {
    ArrayList children;
    string iconPath;
    string itemColor;

    public ArrayList Children
    {
      get => children;
      set => children = value;
    }

    public string IconPath
    {
      get => iconPath;
      set => iconPath = value;
    }

    public string ItemColor
    {
      get => itemColor;
      set => itemColor = value;
    }

    public SubForm(string name, string identifier, string title, Interop.DbServer.ParserRequest titlePrq, Interop.DbServer._Database db, 
                   Interop.Data.SubForm sf, System.Collections.Generic.List<TranslatedObject> translatedObjects, string iconPath)
    {
		  Name = name;
      Children = new ArrayList();
      // TreeObjects receives the caller's list of translated objects as passed.
      TreeObjects = translatedObjects;
      IconPath = iconPath;
      Identifier = identifier;
      TranslatedObj = sf;
      TranslatedObjType = ObjectType.SubForm;
      if (titlePrq != null)
        Prq1 = titlePrq;
      else
        Prq1 = db.Parser.CreateRequest("\"" + title + "\"", Interop.DbServer.OrgDbCreateRequestEnum.orgDbPermanent);
      // These lines only name the two slots; this constructor does not assign Prq2.
      PrqName1 = "Text";
      PrqName2 = "ToolTip";
    }
  }

  /// <summary>
  /// To handle the ListColumn section
  /// </summary>
  public class ListColumn : TranslatedObject
  {
    public ListColumn(string name, string identifier, string title, Interop.DbServer.ParserRequest titlePrq, Interop.DbServer._Database db, Interop.Data.ListColumn lc)
    {
      Name = name;
      Identifier = identifier;
      TranslatedObj = lc;
      TranslatedObjType = ObjectType.ListColumn;

      if (titlePrq != null)
        Prq1 = titlePrq;
      else
        Prq1 = db.Parser.CreateRequest("\"" + title + "\"", Interop.DbServer.OrgDbCreateRequestEnum.orgDbPermanent);
    }
  }

  public class VbaForm : TranslatedObject
  {
    ArrayList children;

    public ArrayList Children
    {
      get => children;
      set => children = value;
    }

    public VbaForm(string name, string identifier, string tag, string caption, Microsoft.Vbe.Interop.VBComponent module)
    {
      Name = name;
      Children = new ArrayList();
      Identifier = identifier;
      TranslatedObj = module;
      // The type is recorded as ObjectType.VbaModule, and the VBComponent is the wrapped object.
      TranslatedObjType = ObjectType.VbaModule;
      Caption = caption;
      Tag = tag;
    }
  }

  public class VbaControl : TranslatedObject
  {
    public VbaControl(string name, string identifier, string tag, string caption, Microsoft.Vbe.Interop.Forms.Control control)
    {
      Name = name;
      Identifier = identifier;
      TranslatedObj = control;
      TranslatedObjType = ObjectType.VbaControl;
      // Only Caption and Tag carry text here; no parser request is set.
      Caption = caption;
      Tag = tag;
    }
  }
}
