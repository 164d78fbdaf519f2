/*
 * Turns a parsed formula into a text template and a replacement formula. Transform asks the parser
 * request which custom functions, persistent variables and fields it uses. FormatExpression swaps
 * each one's first occurrence for a "%s" placeholder and records it in the shared PositionList.
 * The recorded names then become the arguments of a new Translation(...) call, and the
 * placeholders become %1, %2 and so on. Transform must reset PositionList before any
 * FormatExpression call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using braraVio.Interop.DbServer;

namespace braraVio.Translation.Core
{
    public class Transformation
    {

        private List<ObjectPosition> _positionList;
        private Database _database;

        public Transformation(Database database)
        {
            _database = database;
        }

        /// <summary>
        /// Attempts a dummy evaluation first and discards any exception, so the collection is read
        /// even when that evaluation fails.
        /// </summary>
        public static IEnumerable<CustomFunction> SafeUsedCustomFunctions(ParserRequest prq)
        {
            try
            {
                prq._EvaluateDummy();
            }
            catch { }
            return prq.UsedCustomFunctions.OfType<CustomFunction>().AsEnumerable();
        }

        public static IEnumerable<PersistVar> SafeUsedPersistVars(ParserRequest prq)
        {
            try
            {
                prq._EvaluateDummy();
            }
            catch { }
            return prq.UsedPersistVars.OfType<PersistVar>().AsEnumerable();
        }

        public static IEnumerable<Interop.DbServer.Field> SafeUsedFields(ParserRequest prq)
        {
            try
            {
                prq._EvaluateDummy();
            }
            catch { }
            return prq.UsedFields.OfType<Interop.DbServer.Field>().AsEnumerable();
        }

        public string Transform(ParserRequest prq, string identifier, out ParserRequest transformedPrq, bool cloneRequested)
        {
            string result = null;

            // With no database or no request, the request is handed back unchanged and the result
            // is null.
            if (_database == null || prq == null)
            {
                transformedPrq = prq;
                return result;
            }

            try
            {
                string expression = prq.Expression;
                PositionList = new List<ObjectPosition>();
                // Without an anchor, this pattern matches any name containing "Translatio", with
                // or without trailing letters n.
                var regex = new Regex("Translation*");

                foreach (var item in SafeUsedCustomFunctions(prq))
                {
                    if (regex.IsMatch(item.Name))
                    {
                        if (cloneRequested)
                        {
                            // Re-keying takes the quoted key of a Translation(" call that starts
                            // the expression and replaces that key text throughout the expression.
                            // The returned string is then empty. If there is no such match, the
                            // loop goes on and the function is templated like any other.
                            var keyRegex = new Regex("^Translation\\(\"([^\"]*)\"", RegexOptions.IgnoreCase);
                            string oldString = null;
                            var match = keyRegex.Match(expression);
                            if (match.Success)
                            {
                                oldString = match.Groups[1].Value;
                                string prqText = prq.Expression.Replace(oldString, identifier);
                                transformedPrq = _database.Parser._CreateRequest(prqText);
                                return "";
                            }
                        }
                        else
                        {
                            // Without cloning, an expression that already calls a translation
                            // function is left alone, and the result is null.
                            transformedPrq = prq;
                            return result;
                        }
                    }
                    expression = FormatExpression(expression, item.Name);
                }
                foreach (var item in SafeUsedPersistVars(prq))
                {
                    expression = FormatExpression(expression, item.Name);
                }
                foreach (var item in SafeUsedFields(prq))
                {
                    // Fields are searched by their grandparent's name, "->" and the field name.
                    expression = FormatExpression(expression, item.Parent.Parent.Name + "->" + item.Name);
                }
                if (PositionList.Count > 0)
                    PositionList = PositionList.OrderBy(p => p.Position).ToList();

                string fields = "";
                // Names A and B give `A & ";;" & B`, so the values are joined with a ";;"
                // separator.
                foreach (var item in PositionList)
                {
                    if (fields != "")
                        fields += " & ";

                    if (fields == "")
                        fields += item.Name;
                    else
                        fields += "\";;\" & " + item.Name;
                }
                int posFields = 1;
                // Each "%s" gets the next number in place of its "s", so "Total %s of %s" becomes
                // "Total %1 of %2".
                while (expression.IndexOf("%s") > -1)
                {
                    int posItem = (expression.IndexOf("%s") + 1);
                    expression = expression.Remove(posItem, 1);
                    expression = expression.Insert(posItem, posFields.ToString());
                    posFields += 1;
                }

                // This strips the concatenation from the template, so `"Total: " & %1` becomes
                // `Total:  %1`, then `Total: %1` after the double space is collapsed.
                expression = expression.Replace("& ", "");
                expression = expression.Replace("\"", "");
                expression = expression.Replace("  ", " ");

                // With no recorded objects, an empty string literal is passed as the only value
                // argument.
                string txt = "Translation(" + '"' + identifier + '"' + ", " + (fields == "" ? "\"\"" : fields) + ")";
                transformedPrq = _database.Parser.CreateRequest(txt, (OrgDbCreateRequestEnum)1);

                result = expression;
            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }

        /// <summary>
        /// Replaces only the first occurrence of objName with "%s", preferring a space-prefixed
        /// match. The replaced text and its index go into PositionList. If the name is absent, the
        /// expression comes back unchanged and nothing is recorded.
        /// </summary>
        private string FormatExpression(string expression, string objName)
        {
            try
            {
                string name = objName;
                int position = expression.IndexOf(" " + objName);
                bool spacePrefixed = position > -1;
                if (position == -1)
                    position = expression.IndexOf(objName);
                if (position > -1)
                {
                    // A space-prefixed match is moved one character right, onto the name itself.
                    if (spacePrefixed)
                        position += 1;
                    int nameEnd = (position + objName.Length);
                    if (expression.Length > nameEnd)
                    {
                        // A following "(" extends the replaced text through the first ")" after
                        // it, so "Sum(a)" is swapped whole for "%s".
                        if (expression[nameEnd].Equals('('))
                        {
                            int closingBracket = expression.IndexOf(")", nameEnd);
                            name = expression.Substring(position, (closingBracket - position) + 1);
                        }
                    }
                    expression = expression.Remove(position, name.Length);
                    expression = expression.Insert(position, "%s");
                    PositionList.Add(new ObjectPosition(name, position));
                }
                return expression;
            }
            catch (Exception)
            {
                throw;
            }
        }

        private List<ObjectPosition> PositionList
        {
            get { return _positionList; }
            set { _positionList = value; }
        }
    }

    /// <summary>
    /// Pairs a replaced piece of formula text with the index where its "%s" placeholder was
    /// inserted.
    /// </summary>
    internal class ObjectPosition
    {
        private string _name;
        private int _position;

        public ObjectPosition(string name, int position)
        {
            Name = name;
            Position = position;
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public int Position
        {
            get { return _position; }
            set { _position = value; }
        }

    }

}
