// Stand-in for the database server's .NET interop (braraVio.Interop.DbServer); see README "Stand-ins".
// A small engine: tables of records, fields, indexes and properties, kept in memory and stored in
// the named file (DatabaseFile.cs). One lock guards all shared state, and every enumeration walks a
// copy taken under it, so parallel readers are safe.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace braraVio.Interop.DbServer
{
    internal static class Engine
    {
        internal static readonly object Sync = new object();

        internal static COMException Error(string message)
        {
            return new COMException(message, unchecked((int)0x80004005));
        }
    }

    /// <summary>Items kept in creation order; names are compared case-insensitively.</summary>
    public abstract class Items<T> : IEnumerable where T : class
    {
        internal readonly List<T> List = new List<T>();
        private readonly Func<T, string> _nameOf;

        internal Items(Func<T, string> nameOf)
        {
            _nameOf = nameOf;
        }

        public bool IsItem(string name)
        {
            lock (Engine.Sync)
                return Lookup(name) != null;
        }

        public T this[string name]
        {
            get
            {
                lock (Engine.Sync)
                    return Lookup(name) ?? throw Engine.Error("Item not found: " + name);
            }
        }

        public IEnumerator GetEnumerator()
        {
            lock (Engine.Sync)
                return List.ToArray().GetEnumerator();
        }

        internal T Lookup(string name)
        {
            return List.Find(item => string.Equals(_nameOf(item), name, StringComparison.OrdinalIgnoreCase));
        }

        internal T Add(T item)
        {
            lock (Engine.Sync)
                List.Add(item);
            return item;
        }

        internal void Remove(T item)
        {
            lock (Engine.Sync)
                List.Remove(item);
        }
    }

    public interface _Database
    {
        Parser Parser { get; }
        Tables Tables { get; }
        Properties Properties { get; }
        Tenants Tenants { get; }
        string FileName { get; }
        string Title { get; set; }
        ParserRequest TitlePrq { get; set; }
        Database NewSession();
        void Close();
    }

    /// <summary>
    /// A database. <c>new Database(fileName)</c> reads the file when it exists; otherwise it starts
    /// empty, with that file's name without folder and extension as its Title. Close writes the file.
    /// </summary>
    public class Database : _Database
    {
        public Database(string fileName)
        {
            FileName = fileName;
            string name = fileName.Substring(fileName.LastIndexOfAny(new[] { '\\', '/' }) + 1);
            Title = name.Contains('.') ? name.Substring(0, name.LastIndexOf('.')) : name;
            Parser = new Parser(this);
            Tables = new Tables(this);
            Properties = new Properties();
            Tenants = new Tenants(this);
            if (File.Exists(fileName))
                DatabaseFile.Read(this);
        }

        public Parser Parser { get; }
        public Tables Tables { get; }
        public Properties Properties { get; }
        public Tenants Tenants { get; }
        public string FileName { get; }
        public string Title { get; set; }
        public ParserRequest TitlePrq { get; set; }

        /// <summary>The store keeps one cursor per table, so every session is this database.</summary>
        public Database NewSession()
        {
            return this;
        }

        /// <summary>Writes the whole database to its file.</summary>
        public void Close()
        {
            DatabaseFile.Write(this);
        }
    }

    public class Tables : Items<Table>
    {
        internal Tables(Database parent) : base(t => t.Name)
        {
            Parent = parent;
        }

        public Database Parent { get; }

        public Table Create(string name)
        {
            return Add(new Table(this, name));
        }
    }

    public class Table : ITitled
    {
        private readonly List<Dictionary<Field, object>> _rows = new List<Dictionary<Field, object>>();
        private Dictionary<Field, object> _current;
        private Dictionary<Field, object> _buffer = new Dictionary<Field, object>();
        private int _lastId;

        internal Table(Tables parent, string name)
        {
            Parent = parent;
            Name = name;
            Title = "";
            Fields = new Fields(this);
            Indexes = new Indexes();
        }

        public Tables Parent { get; }
        public string Name { get; }
        public string Title { get; set; }
        public ParserRequest TitlePrq { get; set; }
        public Fields Fields { get; }
        public Properties Properties { get; } = new Properties();
        public Indexes Indexes { get; }
        public UserMarks UserMarks { get; } = new UserMarks();
        public UserMarkExpressions UserMarkExpressions { get; } = new UserMarkExpressions();
        public SumExpressions SumExpressions { get; } = new SumExpressions();

        public int RecCount
        {
            get { lock (Engine.Sync) return _rows.Count; }
        }

        /// <summary>A fresh, empty edit buffer.</summary>
        public object get_DefaultRecord(bool unused)
        {
            return new Dictionary<Field, object>();
        }

        /// <summary>The edit buffer of the current record; setting it leaves no stored record current.</summary>
        public object Record
        {
            get { lock (Engine.Sync) return _buffer; }
            set
            {
                lock (Engine.Sync)
                {
                    _buffer = (Dictionary<Field, object>)value;
                    _current = null;
                }
            }
        }

        /// <summary>Stores the edit buffer as a new record with a new, unique "ID" and makes it current.</summary>
        public void Insert()
        {
            lock (Engine.Sync)
            {
                Field id = Fields.Lookup("ID");
                if (id != null)
                    _buffer[id] = (++_lastId).ToString();
                _current = new Dictionary<Field, object>(_buffer);
                _rows.Add(_current);
            }
        }

        /// <summary>Writes the edit buffer into the current record.</summary>
        public void Write()
        {
            lock (Engine.Sync)
            {
                if (_current == null)
                    throw Engine.Error("No current record.");
                _current.Clear();
                foreach (var value in _buffer)
                    _current[value.Key] = value.Value;
            }
        }

        /// <summary>Deletes the current record; afterwards no record is current.</summary>
        public void Delete()
        {
            lock (Engine.Sync)
            {
                if (_current == null)
                    throw Engine.Error("No current record.");
                _rows.Remove(_current);
                _current = null;
                _buffer = new Dictionary<Field, object>();
            }
        }

        /// <summary>Deletes every record for which the request holds.</summary>
        public void DeleteRecords(ParserRequest request, out int count)
        {
            lock (Engine.Sync)
            {
                var doomed = _rows.Where(row => Convert.ToBoolean(request.Evaluate(this, row))).ToList();
                foreach (var row in doomed)
                    _rows.Remove(row);
                if (doomed.Contains(_current))
                {
                    _current = null;
                    _buffer = new Dictionary<Field, object>();
                }
                count = doomed.Count;
            }
        }

        /// <summary>Makes current the first record whose key on the active index equals the key.</summary>
        public bool Find(object key, OrgDbNavEnum navigation)
        {
            lock (Engine.Sync)
            {
                Index index = Indexes.Active ?? throw Engine.Error("No active index.");
                string wanted = Convert.ToString(key);
                foreach (var row in _rows)
                {
                    if (Convert.ToString(index.Request.Evaluate(this, row)) == wanted)
                    {
                        _current = row;
                        _buffer = new Dictionary<Field, object>(row);
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// The values of the given fields (Field objects or names) in up to count records (-1: all),
        /// in record order, as a 0-based object[field, record].
        /// </summary>
        public Array GetValues(ref Array fields, int count, OrgDbGetValuesEnum options, object unused)
        {
            lock (Engine.Sync)
            {
                Field[] columns = fields.Cast<object>().Select(f => f as Field ?? Fields[(string)f]).ToArray();
                var rows = count < 0 ? _rows : _rows.Take(count).ToList();
                var result = new object[columns.Length, rows.Count];
                for (int r = 0; r < rows.Count; r++)
                    for (int c = 0; c < columns.Length; c++)
                        result[c, r] = columns[c].ValueIn(rows[r]);
                return result;
            }
        }

        internal IEnumerable<Dictionary<Field, object>> Rows
        {
            get { return _rows; }
        }

        /// <summary>Adds a record read from the file; new IDs continue after the highest stored one.</summary>
        internal void Load(Dictionary<Field, object> row)
        {
            _rows.Add(row);
            Field id = Fields.Lookup("ID");
            if (id != null && int.TryParse(Convert.ToString(id.ValueIn(row)), out int value))
                _lastId = Math.Max(_lastId, value);
        }

        internal object this[Field field]
        {
            get { lock (Engine.Sync) return field.ValueIn(_buffer); }
            set { lock (Engine.Sync) _buffer[field] = value; }
        }
    }

    public class Fields : Items<Field>
    {
        internal Fields(Table parent) : base(f => f.Name)
        {
            Parent = parent;
        }

        public Table Parent { get; }

        public Field Append(string name, OrgDbFieldTypesEnum type, int size)
        {
            return Add(new Field(this, name, type));
        }
    }

    public class Field
    {
        private readonly OrgDbFieldTypesEnum _type;

        internal Field(Fields parent, string name, OrgDbFieldTypesEnum type)
        {
            Parent = parent;
            Name = name;
            _type = type;
        }

        public Fields Parent { get; }
        public string Name { get; }
        public ParserRequest SaveCheckErrorMessagePrq { get; set; }

        internal OrgDbFieldTypesEnum Type
        {
            get { return _type; }
        }

        /// <summary>The value in the current record; an empty text reads as "".</summary>
        public object Value
        {
            get { return Parent.Parent[this]; }
            set { Parent.Parent[this] = value; }
        }

        public void Drop()
        {
            Parent.Remove(this);
        }

        internal object ValueIn(Dictionary<Field, object> row)
        {
            row.TryGetValue(this, out object value);
            return value ?? (_type == OrgDbFieldTypesEnum.orgDbFieldTypesText ? "" : null);
        }
    }

    public class Indexes : Items<Index>
    {
        internal Indexes() : base(i => i.Name)
        {
        }

        internal Index Active { get; private set; }

        /// <summary>Adds an index keyed by the request (a ParserRequest); further options are not used.</summary>
        public Index Append(string name, object request, params object[] options)
        {
            return Add(new Index(name, (ParserRequest)request));
        }

        public void SetActiveIndex(string name)
        {
            Active = this[name];
        }
    }

    public class Index : ITitled
    {
        internal Index(string name, ParserRequest request)
        {
            Name = name;
            Request = request;
            Title = "";
        }

        internal ParserRequest Request { get; }
        public string Name { get; }
        public string Title { get; set; }
        public ParserRequest TitlePrq { get; set; }
    }

    public class Properties : Items<Property>
    {
        internal Properties() : base(p => p.Name)
        {
        }

        public Property Create(string name, object value)
        {
            return Add(new Property(name, value));
        }
    }

    public class Property
    {
        internal Property(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }
        public object Value { get; set; }
    }

    public class Tenants : Items<Tenant>
    {
        internal Tenants(Database parent) : base(t => t.Name)
        {
            Parent = parent;
        }

        public Database Parent { get; }

        public Tenant Create(string name)
        {
            return Add(new Tenant(this, name));
        }
    }

    public class Tenant : ITitled
    {
        internal Tenant(Tenants parent, string name)
        {
            Parent = parent;
            Name = name;
            Title = "";
        }

        public Tenants Parent { get; }
        public string Name { get; }
        public string Title { get; set; }
        public ParserRequest TitlePrq { get; set; }
    }

    /// <summary>A numbered title of a table (user mark, user mark expression, sum expression).</summary>
    public abstract class TitledItem : ITitled
    {
        public int ItemIndex { get; internal set; }
        public string Title { get; set; } = "";
        public ParserRequest TitlePrq { get; set; }
    }

    /// <summary>Numbered items; Create gives the next ItemIndex, starting at 1.</summary>
    public abstract class TitledItems<T> : Items<T> where T : TitledItem, new()
    {
        internal TitledItems() : base(item => null)
        {
        }

        public T Create(string title)
        {
            lock (Engine.Sync)
                return Add(new T { ItemIndex = List.Count + 1, Title = title });
        }
    }

    public class UserMark : TitledItem { }
    public class UserMarks : TitledItems<UserMark> { }
    public class UserMarkExpression : TitledItem { }
    public class UserMarkExpressions : TitledItems<UserMarkExpression> { }
    public class SumExpression : TitledItem { }
    public class SumExpressions : TitledItems<SumExpression> { }

    public enum OrgDbFieldTypesEnum
    {
        orgDbFieldTypesText = 10,
        orgDbText = orgDbFieldTypesText
    }

    public enum OrgDbNavEnum
    {
        orgDbNavSoftSeek = 1
    }

    public enum OrgDbGetValuesEnum
    {
        orgDbGetValuesOrderByATranslation = 0
    }
}
