// Stand-in for the database server's .NET interop (braraVio.Interop.DbServer); see README "Stand-ins".
// The expression parser: requests keep their text; what a request uses (custom functions,
// persistent variables, TABLE->Field) is found by scanning that text outside string literals.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace braraVio.Interop.DbServer
{
    public class Parser
    {
        internal Parser(Database parent)
        {
            Parent = parent;
            CustomFunctions = new CustomFunctions();
            PersistVars = new PersistVars();
        }

        internal Database Parent { get; }
        public CustomFunctions CustomFunctions { get; }
        public PersistVars PersistVars { get; }

        public ParserRequest CreateRequest(string expression, OrgDbCreateRequestEnum options = OrgDbCreateRequestEnum.orgDbCreateRequestDefault)
        {
            return new ParserRequest(this, expression);
        }

        public ParserRequest _CreateRequest(string expression)
        {
            return new ParserRequest(this, expression);
        }

        /// <summary>
        /// Returns -1 when the string literals and parentheses of the expression are balanced;
        /// otherwise the 0-based position of the fault, with column its 1-based column.
        /// </summary>
        public int CheckExpression(string expression, out int column)
        {
            int depth = 0, literalStart = -1, fault = -1;
            for (int i = 0; i < expression.Length && fault < 0; i++)
            {
                char c = expression[i];
                if (c == '"')
                    literalStart = literalStart < 0 ? i : -1;
                else if (literalStart < 0 && c == '(')
                    depth++;
                else if (literalStart < 0 && c == ')' && --depth < 0)
                    fault = i;
            }
            if (fault < 0 && literalStart >= 0)
                fault = literalStart;
            else if (fault < 0 && depth > 0)
                fault = expression.Length;
            column = fault + 1;
            return fault;
        }
    }

    public class ParserRequest
    {
        private static readonly Regex Tokens = new Regex(
            @"""(?:[^""]|"""")*""?|[0-9][\w.]*|(?<table>[A-Za-z_]\w*)\s*->\s*(?<field>[A-Za-z_]\w*)|(?<name>[A-Za-z_]\w*)(?<call>\s*\()?");
        private static readonly Regex Simple = new Regex(
            @"^\s*(?<table>[A-Za-z_]\w*)\s*->\s*(?<field>[A-Za-z_]\w*)\s*(?:=\s*""(?<text>(?:[^""]|"""")*)""\s*)?$");
        private readonly Parser _parser;

        internal ParserRequest(Parser parser, string expression)
        {
            _parser = parser;
            Expression = expression;
        }

        public string Expression { get; }

        public IEnumerable UsedCustomFunctions
        {
            get { return Used((name, table, column, call) => call ? _parser.CustomFunctions.Lookup(name) : null); }
        }

        public IEnumerable UsedPersistVars
        {
            get { return Used((name, table, column, call) => call ? null : _parser.PersistVars.Lookup(name)); }
        }

        public IEnumerable UsedFields
        {
            get { return Used((name, table, column, call) => table == null ? null : _parser.Parent.Tables.Lookup(table)?.Fields.Lookup(column)); }
        }

        /// <summary>Checks the expression as the parser does; throws when it is not parsable.</summary>
        public void _EvaluateDummy()
        {
            if (_parser.CheckExpression(Expression, out int column) != -1)
                throw Engine.Error("Expression not parsable at column " + column + ": " + Expression);
        }

        /// <summary>
        /// Evaluates the request on one record. The stand-in knows three forms: true (holds for every
        /// record), TABLE->Field (the field's value) and TABLE->Field = "text".
        /// </summary>
        internal object Evaluate(Table table, Dictionary<Field, object> row)
        {
            if (Expression.Trim().Equals("true", StringComparison.OrdinalIgnoreCase))
                return true;
            Match match = Simple.Match(Expression);
            if (!match.Success)
                throw Engine.Error("The stand-in cannot evaluate: " + Expression);
            Field field = table.Parent[match.Groups["table"].Value].Fields[match.Groups["field"].Value];
            object value = field.ValueIn(row);
            if (!match.Groups["text"].Success)
                return value;
            return Convert.ToString(value) == match.Groups["text"].Value.Replace("\"\"", "\"");
        }

        /// <summary>The distinct objects that the selector finds, in the order the text names them.</summary>
        private IEnumerable Used(Func<string, string, string, bool, object> select)
        {
            var used = new List<object>();
            lock (Engine.Sync)
            {
                foreach (Match token in Tokens.Matches(Expression))
                {
                    Group table = token.Groups["table"], name = token.Groups["name"];
                    if (!table.Success && !name.Success)
                        continue;
                    object item = table.Success
                        ? select(null, table.Value, token.Groups["field"].Value, false)
                        : select(name.Value, null, null, token.Groups["call"].Success);
                    if (item != null && !used.Contains(item))
                        used.Add(item);
                }
            }
            return used.ToArray();
        }
    }

    /// <summary>
    /// Custom functions of the parser. Create takes the source of one function; its first non-empty
    /// line declares it as the keyword Function, the name and the parameter list, e.g.
    /// <code>
    /// Function Translation(Identifier, Values)
    ///     ...body lines...
    /// End Function
    /// </code>
    /// The name is the identifier after Function (keyword in any case).
    /// </summary>
    public class CustomFunctions : Items<CustomFunction>
    {
        private static readonly Regex Declaration = new Regex(@"^\s*Function\s+(?<name>[A-Za-z_]\w*)", RegexOptions.IgnoreCase);

        internal CustomFunctions() : base(f => f.Name)
        {
        }

        public CustomFunction Create(string source)
        {
            string firstLine = "";
            foreach (string line in source.Split('\n'))
            {
                if (line.Trim() != "")
                {
                    firstLine = line;
                    break;
                }
            }
            Match match = Declaration.Match(firstLine);
            if (!match.Success)
                throw Engine.Error("The source declares no custom function: " + firstLine.Trim());
            return Add(new CustomFunction(match.Groups["name"].Value, source));
        }
    }

    public class CustomFunction
    {
        internal CustomFunction(string name, string source)
        {
            Name = name;
            Source = source;
        }

        public string Name { get; }
        internal string Source { get; }
    }

    public class PersistVars : Items<PersistVar>
    {
        internal PersistVars() : base(v => v.Name)
        {
        }

        /// <summary>Registers a persistent variable (the request's value on the table's current record); the stand-in keeps its name, table and request.</summary>
        public PersistVar Create(string name, object initialValue, Table table, ParserRequest request)
        {
            return Add(new PersistVar(this, name, table, request));
        }
    }

    public class PersistVar
    {
        private readonly PersistVars _parent;

        internal PersistVar(PersistVars parent, string name, Table table, ParserRequest request)
        {
            _parent = parent;
            Name = name;
            Table = table;
            Request = request;
        }

        public string Name { get; }
        internal Table Table { get; }
        internal ParserRequest Request { get; }

        public void Drop()
        {
            _parent.Remove(this);
        }
    }

    public enum OrgDbCreateRequestEnum
    {
        orgDbCreateRequestDefault = 0,
        orgDbPermanent = 1,
        orgDbCreateRequestOnce = 2,
        OrgDbCreateRequestCompileExpression = 4,
        OrgDbCreateRequestEnumParameterDeclaration = 8,
        OrgDbMustNotBeProtected = 16
    }
}
