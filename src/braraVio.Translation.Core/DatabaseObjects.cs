/*
 * Wraps objects from the database server and workspace layers as TranslatedObject entries,
 * recording a name, an identifier, the wrapped object and its ObjectType. Each translatable text
 * is held as a parser request in Prq1, and for Table also in Prq2. A request passed in is used as
 * is; otherwise the text is wrapped in double quotes and handed to a database parser, which
 * creates a permanent request. The constructors differ mainly in where that parser comes from: the
 * db argument, or two Parent steps up from the wrapped object for Tenant and Table. Field has no
 * such fallback.
 */
namespace braraVio.Translation.Core
{
	public class DatabaseObj : TranslatedObject
	{
    public DatabaseObj(string name, string identifier, string title, 
      Interop.DbServer.ParserRequest titlePrq, Interop.DbServer._Database db)
    {
      this.Name = name;
      Identifier = identifier;
      TranslatedObj = db;
      TranslatedObjType = ObjectType.Database;

      // A supplied titlePrq wins and db is then not touched, so db only has to be non-null when
      // titlePrq is null; for example, title Sales becomes the request text "Sales" with the
      // quotes included.
      if (titlePrq != null)
        Prq1 = titlePrq;
      else
        Prq1 = db.Parser.CreateRequest("\"" + title + "\"", Interop.DbServer.OrgDbCreateRequestEnum.orgDbPermanent);
    }
	}

	public class DbProperty : TranslatedObject
	{
	  public DbProperty(string name, string identifier, string propertyValue, Interop.DbServer.ParserRequest propertyPrq, Interop.DbServer.Property prop, Interop.DbServer._Database db)
    {
      Name = name;
      Identifier = identifier;
      TranslatedObj = prop;
      TranslatedObjType = ObjectType.DbProperty;

      // The fallback request is built from propertyValue rather than from name, so the property's
      // value is the text that gets translated.
      if (propertyPrq != null)
        Prq1 = propertyPrq;
      else
        Prq1 = db.Parser.CreateRequest("\"" + propertyValue + "\"", Interop.DbServer.OrgDbCreateRequestEnum.orgDbPermanent);
    }
	}

  public class Tenant : TranslatedObject
  {
    public Tenant(string name, string identifier, string title, Interop.DbServer.ParserRequest titlePrq, Interop.DbServer.Tenant tenant)
    {
      Name = name;
      Identifier = identifier;
      TranslatedObj = tenant;
      TranslatedObjType = ObjectType.Tenant;

      // The parser is reached through tenant.Parent.Parent, so when no request is passed that
      // chain must lead to an object with a Parser.
      if (titlePrq != null)
        Prq1 = titlePrq;
      else
        Prq1 = tenant.Parent.Parent.Parser.CreateRequest("\"" + title + "\"", Interop.DbServer.OrgDbCreateRequestEnum.orgDbPermanent);
    }
  }

	public class Table : TranslatedObject
	{
		public Table(string name, string identifier, string title, Interop.DbServer.ParserRequest titlePrq, string itemName, 
					Interop.DbServer.ParserRequest itemNamePrq, Interop.DbServer.Table tbl)
    {
      Name = name;
      Identifier = identifier;
			TranslatedObj = tbl;
      TranslatedObjType = ObjectType.Table;

			if (titlePrq != null)
				Prq1 = titlePrq;
			else
        Prq1 = tbl.Parent.Parent.Parser.CreateRequest("\"" + title + "\"", Interop.DbServer.OrgDbCreateRequestEnum.orgDbPermanent);

			// The item name gets its own request, decided separately from the title, so one may be
			// supplied while the other is created here.
			if (itemNamePrq != null)
				Prq2 = itemNamePrq;
			else
        Prq2 = tbl.Parent.Parent.Parser.CreateRequest("\"" + itemName + "\"", Interop.DbServer.OrgDbCreateRequestEnum.orgDbPermanent);
    }
	}

  public class Field : TranslatedObject
  {
    public Field(string name, string identifier, Interop.DbServer.ParserRequest saveCheckErrMsgPrq, Interop.DbServer.Field fld)
    {
      this.Name = name;
      this.Identifier = identifier;
      // With no fallback, a null saveCheckErrMsgPrq leaves Prq1 null, and Prq2 is never set.
      this.Prq1 = saveCheckErrMsgPrq;
      this.TranslatedObj = fld;
      this.TranslatedObjType = ObjectType.Field;
    }
  }
  public class Index : TranslatedObject
  {
    public Index(string name, string identifier, string title, Interop.DbServer.ParserRequest titlePrq, Interop.DbServer.Index idx, Interop.DbServer._Database db)
    {
      Name = name;
      Identifier = identifier;
      TranslatedObj = idx;
      TranslatedObjType = ObjectType.Index;

      if (titlePrq != null)
        Prq1 = titlePrq;
      else
        Prq1 = db.Parser.CreateRequest("\"" + title + "\"", Interop.DbServer.OrgDbCreateRequestEnum.orgDbPermanent);
    }
  }

  public class UserMark : TranslatedObject
  {
    public UserMark(string name, string identifier, string title, Interop.DbServer.ParserRequest titlePrq, Interop.DbServer.UserMark usrMark, Interop.DbServer._Database db)
    {
      Name = name;
      Identifier = identifier;
      TranslatedObj = usrMark;
      TranslatedObjType = ObjectType.UserMark;

      if (titlePrq != null)
        Prq1 = titlePrq;
      else
        Prq1 = db.Parser.CreateRequest("\"" + title + "\"", Interop.DbServer.OrgDbCreateRequestEnum.orgDbPermanent);
    }
  }

  public class UserMarkExpression : TranslatedObject
  {
    public UserMarkExpression(string name, string identifier, string title, Interop.DbServer.ParserRequest titlePrq, Interop.DbServer.UserMarkExpression usrMarkExpr, Interop.DbServer._Database db)
    {
      Name = name;
      Identifier = identifier;
      TranslatedObj = usrMarkExpr;
      TranslatedObjType = ObjectType.UserMarkExpression;

      if (titlePrq != null)
        Prq1 = titlePrq;
      else
        Prq1 = db.Parser.CreateRequest("\"" + title + "\"", Interop.DbServer.OrgDbCreateRequestEnum.orgDbPermanent);
    }
  }

  public class SumExpression : TranslatedObject
  {
    public SumExpression(string name, string identifier, string title, Interop.DbServer.ParserRequest titlePrq, Interop.DbServer.SumExpression sumExpr, Interop.DbServer._Database db)
    {
      Name = name;
      Identifier = identifier;
      TranslatedObj = sumExpr;
      TranslatedObjType = ObjectType.SumExpression;

      if (titlePrq != null)
        Prq1 = titlePrq;
      else
        Prq1 = db.Parser.CreateRequest("\"" + title + "\"", Interop.DbServer.OrgDbCreateRequestEnum.orgDbPermanent);
    }
  }

  public class WorkspaceGroup : TranslatedObject
  {
    public WorkspaceGroup(string name, string identifier, string title, Interop.DbServer.ParserRequest titlePrq, Interop.DbServer._Database db, Interop.Data.WorkspaceGroup wsg)
    {
      Name = name;
      Identifier = identifier;
      TranslatedObj = wsg;
      TranslatedObjType = ObjectType.WorkspaceGroup;

      if (titlePrq != null)
        Prq1 = titlePrq;
      else
        Prq1 = db.Parser.CreateRequest("\"" + title + "\"", Interop.DbServer.OrgDbCreateRequestEnum.orgDbPermanent);
    }
  }

  public class Workspace : TranslatedObject
  {
    public Workspace(string name, string identifier, string title, Interop.DbServer.ParserRequest titlePrq, Interop.DbServer._Database db, Interop.Data.Workspace ws)
    {
      Name = name;
      Identifier = identifier;
      TranslatedObj = ws;
      TranslatedObjType = ObjectType.Workspace;

      // Workspaces come from the Data interop layer, yet their title request is still created by
      // the parser of the database passed as db.
      if (titlePrq != null)
        Prq1 = titlePrq;
      else
        Prq1 = db.Parser.CreateRequest("\"" + title + "\"", Interop.DbServer.OrgDbCreateRequestEnum.orgDbPermanent);
    }
  }
}
