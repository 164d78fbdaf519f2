// Stand-in for the database server's .NET interop (braraVio.Interop.DbServer); see README "Stand-ins".
// The database file: the stand-in's own plain XML (an example is in README "Starting the program").
// Requests are stored as their expression text, record values as text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace braraVio.Interop.DbServer
{
    /// <summary>What has a title and a title request: tenants, tables, indexes and numbered titles.</summary>
    internal interface ITitled
    {
        string Title { get; set; }
        ParserRequest TitlePrq { get; set; }
    }

    internal static class DatabaseFile
    {
        /// <summary>Reads the database's file into the empty database; a file in another format throws a COMException.</summary>
        internal static void Read(Database database)
        {
            try
            {
                XElement root = XDocument.Load(database.FileName).Root;
                if (root.Name != "database")
                    throw new FormatException("The root element is not <database>.");
                Parser parser = database.Parser;
                database.Title = (string)root.Attribute("title") ?? database.Title;
                database.TitlePrq = Request(parser, root, "titleRequest");
                ReadProperties(root, database.Properties);
                foreach (XElement element in root.Elements("tenant"))
                    ReadTitle(parser, element, database.Tenants.Create(Required(element, "name")));
                foreach (XElement element in root.Elements("function"))
                    parser.CustomFunctions.Create(element.Value);
                foreach (XElement element in root.Elements("table"))
                {
                    Table table = database.Tables.Create(Required(element, "name"));
                    ReadTitle(parser, element, table);
                    ReadProperties(element, table.Properties);
                    foreach (XElement field in element.Elements("field"))
                        table.Fields.Append(Required(field, "name"), (OrgDbFieldTypesEnum)Enum.Parse(typeof(OrgDbFieldTypesEnum), Required(field, "type")), 0)
                            .SaveCheckErrorMessagePrq = Request(parser, field, "saveCheckMessage");
                    foreach (XElement index in element.Elements("index"))
                        ReadTitle(parser, index, table.Indexes.Append(Required(index, "name"), Request(parser, index, "key")));
                    foreach (XElement item in element.Elements("userMark"))
                        ReadTitle(parser, item, table.UserMarks.Create(""));
                    foreach (XElement item in element.Elements("userMarkExpression"))
                        ReadTitle(parser, item, table.UserMarkExpressions.Create(""));
                    foreach (XElement item in element.Elements("sumExpression"))
                        ReadTitle(parser, item, table.SumExpressions.Create(""));
                    foreach (XElement record in element.Elements("record"))
                        table.Load(record.Elements("value").ToDictionary(value => table.Fields[Required(value, "field")], value => (object)value.Value));
                }
                foreach (XElement element in root.Elements("persistVar"))
                    parser.PersistVars.Create(Required(element, "name"), null, database.Tables[Required(element, "table")], Request(parser, element, "request"));
            }
            catch (Exception ex) when (!(ex is System.Runtime.InteropServices.COMException))
            {
                throw Engine.Error("Not a database file of this server: " + database.FileName + " (" + ex.Message + ")");
            }
        }

        /// <summary>Writes the whole database to its file.</summary>
        internal static void Write(Database database)
        {
            lock (Engine.Sync)
            {
                var root = new XElement("database", new XAttribute("title", database.Title), Optional("titleRequest", database.TitlePrq?.Expression),
                    WriteProperties(database.Properties),
                    database.Tenants.List.Select(tenant => WriteTitle(new XElement("tenant", new XAttribute("name", tenant.Name)), tenant)),
                    database.Parser.CustomFunctions.List.Select(function => new XElement("function", function.Source)),
                    database.Parser.PersistVars.List.Select(variable => new XElement("persistVar", new XAttribute("name", variable.Name),
                        new XAttribute("table", variable.Table.Name), Optional("request", variable.Request?.Expression))),
                    database.Tables.List.Select(table => WriteTitle(new XElement("table", new XAttribute("name", table.Name)), table,
                        WriteProperties(table.Properties),
                        table.Fields.List.Select(field => new XElement("field", new XAttribute("name", field.Name), new XAttribute("type", (int)field.Type),
                            Optional("saveCheckMessage", field.SaveCheckErrorMessagePrq?.Expression))),
                        table.Indexes.List.Select(index => WriteTitle(new XElement("index", new XAttribute("name", index.Name),
                            Optional("key", index.Request?.Expression)), index)),
                        table.UserMarks.List.Select(item => WriteTitle(new XElement("userMark"), item)),
                        table.UserMarkExpressions.List.Select(item => WriteTitle(new XElement("userMarkExpression"), item)),
                        table.SumExpressions.List.Select(item => WriteTitle(new XElement("sumExpression"), item)),
                        // A dropped field's values stay in the records in memory; the file keeps the table's fields only.
                        table.Rows.Select(row => new XElement("record", row.Where(value => value.Value != null && table.Fields.List.Contains(value.Key))
                            .Select(value => new XElement("value", new XAttribute("field", value.Key.Name), Convert.ToString(value.Value))))))));
                // Entitized line breaks keep a text's "\r\n" when the file is read again.
                using (XmlWriter writer = XmlWriter.Create(database.FileName, new XmlWriterSettings { Indent = true, NewLineHandling = NewLineHandling.Entitize }))
                    root.Save(writer);
            }
        }

        private static void ReadProperties(XElement element, Properties properties)
        {
            foreach (XElement property in element.Elements("property"))
                properties.Create(Required(property, "name"), (string)property.Attribute("value"));
        }

        private static IEnumerable<XElement> WriteProperties(Properties properties)
        {
            return properties.List.Select(property => new XElement("property", new XAttribute("name", property.Name),
                Optional("value", property.Value == null ? null : Convert.ToString(property.Value))));
        }

        private static void ReadTitle(Parser parser, XElement element, ITitled item)
        {
            item.Title = (string)element.Attribute("title") ?? "";
            item.TitlePrq = Request(parser, element, "titleRequest");
        }

        private static XElement WriteTitle(XElement element, ITitled item, params object[] content)
        {
            element.Add(new XAttribute("title", item.Title ?? ""), Optional("titleRequest", item.TitlePrq?.Expression), content);
            return element;
        }

        private static ParserRequest Request(Parser parser, XElement element, string name)
        {
            string expression = (string)element.Attribute(name);
            return expression == null ? null : parser.CreateRequest(expression);
        }

        private static string Required(XElement element, string name)
        {
            return (string)element.Attribute(name) ?? throw new FormatException("<" + element.Name + "> has no " + name + ".");
        }

        private static XAttribute Optional(string name, string value)
        {
            return value == null ? null : new XAttribute(name, value);
        }
    }
}
