// Stand-in for the framework's System.Management (WMI), which Mono does not implement.
// Only the members the program calls. The WQL it sends ("select * | props from Class [where Prop = 'v']")
// is evaluated against this machine's own data (see Machine.cs); nothing is canned.
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message) { }
    }

    public class ManagementBaseObject
    {
        internal readonly IDictionary<string, object> Properties;

        internal ManagementBaseObject(IDictionary<string, object> properties)
        {
            Properties = new Dictionary<string, object>(properties, StringComparer.OrdinalIgnoreCase);
        }

        public object this[string propertyName]
        {
            get
            {
                object value;
                if (!Properties.TryGetValue(propertyName, out value))
                    throw new ManagementException("Not found");
                return value;
            }
        }
    }

    public class ManagementObject : ManagementBaseObject, IDisposable
    {
        readonly ManagementPath path;

        internal ManagementObject(IDictionary<string, object> properties) : base(properties) { }

        /// <summary>
        /// The scope and options arguments are ignored. Every namespace is answered from the same
        /// Machine rows.
        /// </summary>
        public ManagementObject(ManagementScope scope, ManagementPath path, ObjectGetOptions options)
            : base(new Dictionary<string, object>())
        {
            this.path = path;
        }

        /// <summary>
        /// Only a bare Class.Key='value' path with a single key parses. A path with a server or
        /// namespace prefix, which WMI accepts, throws Invalid object path here.
        /// </summary>
        static readonly Regex KeyPath = new Regex(@"^\s*(?<cls>\w+)\.(?<key>\w+)\s*=\s*['""](?<val>[^'""]*)['""]\s*$");

        /// <summary>Reads the instance the path names ("Class.Key='value'").</summary>
        public void Get()
        {
            Match m = KeyPath.Match(path.Path);
            if (!m.Success)
                throw new ManagementException("Invalid object path");
            foreach (IDictionary<string, object> row in Machine.Rows(m.Groups["cls"].Value))
            {
                object v;
                row.TryGetValue(m.Groups["key"].Value, out v);
                if (string.Equals(Convert.ToString(v), m.Groups["val"].Value, StringComparison.OrdinalIgnoreCase))
                {
                    Properties.Clear();
                    foreach (KeyValuePair<string, object> p in row)
                        Properties[p.Key] = p.Value;
                    return;
                }
            }
            throw new ManagementException("Not found");
        }

        /// <summary>Runs a method of the instance's class; returns its ReturnValue.</summary>
        public object InvokeMethod(string methodName, object[] args)
        {
            return Machine.Invoke(KeyPath.Match(path.Path).Groups["cls"].Value, methodName, args);
        }

        public void Dispose() { }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public int Count { get { return objects.Count; } }

        public IEnumerator GetEnumerator() { return objects.GetEnumerator(); }

        public void Dispose() { }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string query) { QueryString = query; }

        public string QueryString { get; private set; }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        /// <summary>
        /// Only one equality test in the where clause is understood, and it compares the values as
        /// case-insensitive text. WQL's AND, OR, LIKE and other operators fail the match and throw
        /// Invalid query here.
        /// </summary>
        static readonly Regex Wql = new Regex(
            @"^\s*select\s+(?<props>.+?)\s+from\s+(?<cls>\w+)(\s+where\s+(?<prop>\w+)\s*=\s*['""](?<val>[^'""]*)['""])?\s*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        readonly ObjectQuery query;

        public ManagementObjectSearcher(string queryString) : this(new ObjectQuery(queryString)) { }

        public ManagementObjectSearcher(ObjectQuery query) { this.query = query; }

        public ManagementObjectCollection Get()
        {
            Match m = Wql.Match(query.QueryString);
            if (!m.Success)
                throw new ManagementException("Invalid query");
            string[] wanted = m.Groups["props"].Value.Trim() == "*" ? null
                : Regex.Split(m.Groups["props"].Value.Trim(), @"\s*,\s*");
            var result = new List<ManagementObject>();
            foreach (IDictionary<string, object> row in Machine.Rows(m.Groups["cls"].Value))
            {
                if (m.Groups["prop"].Success)
                {
                    object v;
                    row.TryGetValue(m.Groups["prop"].Value, out v);
                    if (!string.Equals(Convert.ToString(v), m.Groups["val"].Value, StringComparison.OrdinalIgnoreCase))
                        continue;
                }
                var props = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                foreach (KeyValuePair<string, object> p in row)
                    if (wanted == null || Array.FindIndex(wanted, w => string.Equals(w, p.Key, StringComparison.OrdinalIgnoreCase)) >= 0)
                        props[p.Key] = p.Value;
                result.Add(new ManagementObject(props));
            }
            return new ManagementObjectCollection(result);
        }

        public void Dispose() { }
    }
}
