// Stand-in for WMI (System.Management): "select * from Win32_Process [where ...]" answered from this machine's processes (/proc), GetOwner from /proc/<pid>/status and /etc/passwd.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ObjectQuery
    {
        public ObjectQuery(string query)
        {
            QueryString = query;
        }

        public string QueryString { get; set; }
    }

    public class ManagementObjectSearcher
    {
        /// <summary>
        /// Only "select * from Win32_Process" is understood, with an optional where made of Prop =,
        /// &lt;&gt; or != value conditions joined by and. Any other query makes Get throw
        /// ManagementException, whereas WMI runs WQL against any class and also allows or and other
        /// operators such as like.
        /// </summary>
        static readonly Regex Select = new Regex(@"^\s*select\s+\*\s+from\s+Win32_Process\s*(?:where\s+(?<where>.*))?$",
                                                 RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex Condition = new Regex(@"^\s*(?<prop>\w+)\s*(?<op>=|<>|!=)\s*(?:""(?<str>(?:[^""\\]|\\.)*)""|'(?<str>(?:[^'\\]|\\.)*)'|(?<num>\d+))\s*$",
                                                    RegexOptions.Singleline);

        readonly ObjectQuery query;

        public ManagementObjectSearcher(ObjectQuery query)
        {
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            Match select = Select.Match(query.QueryString);
            if (!select.Success)
                throw new ManagementException("Invalid query: " + query.QueryString);
            List<Match> conditions = new List<Match>();
            if (select.Groups["where"].Success)
                foreach (string part in Regex.Split(select.Groups["where"].Value, @"\s+and\s+", RegexOptions.IgnoreCase))
                {
                    Match condition = Condition.Match(part);
                    if (!condition.Success)
                        throw new ManagementException("Invalid query: " + query.QueryString);
                    conditions.Add(condition);
                }

            List<ManagementObject> found = new List<ManagementObject>();
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                uint pid;
                if (!uint.TryParse(Path.GetFileName(dir), out pid))
                    continue;
                string name = ImageName(dir);
                if (name == null)
                    continue;   // ended meanwhile
                ManagementObject o = new ManagementObject(pid, name);
                if (conditions.TrueForAll(c => Matches(o, c)))
                    found.Add(o);
            }
            return new ManagementObjectCollection(found);
        }

        /// <summary>
        /// The image name Windows would give: for a program run by Mono the .exe it runs (the first
        /// argument after Mono's options), else the program's own name.
        /// </summary>
        static string ImageName(string procDir)
        {
            try
            {
                string comm = File.ReadAllText(procDir + "/comm").Trim();
                string[] args = File.ReadAllText(procDir + "/cmdline").Split('\0');
                if (args.Length > 1 && Path.GetFileName(args[0]).StartsWith("mono"))
                    for (int i = 1; i < args.Length; i++)
                        if (args[i].Length > 0 && !args[i].StartsWith("-"))
                            return Path.GetFileName(args[i]);
                return comm;
            }
            catch (IOException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
        }

        static bool Matches(ManagementObject o, Match condition)
        {
            object value = o[condition.Groups["prop"].Value];
            bool equal;
            if (condition.Groups["num"].Success)
                equal = Convert.ToUInt64(value) == ulong.Parse(condition.Groups["num"].Value);
            else
                equal = string.Equals(Convert.ToString(value), Regex.Unescape(condition.Groups["str"].Value), StringComparison.OrdinalIgnoreCase);
            return condition.Groups["op"].Value == "=" ? equal : !equal;
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            this.items = items;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        /// <summary>
        /// There is nothing to release here, whereas the library's Dispose frees the WMI objects
        /// behind the collection.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>
    /// This class is empty here, whereas System.Management puts the string indexer and Properties
    /// on this base class, so in this stub only a ManagementObject can be read.
    /// </summary>
    public class ManagementBaseObject
    {
    }

    public class ManagementObject : ManagementBaseObject
    {
        readonly uint processId;
        readonly string name;

        internal ManagementObject(uint processId, string name)
        {
            this.processId = processId;
            this.name = name;
        }

        /// <summary>The Win32_Process properties this stand-in knows: ProcessID (uint) and Name.</summary>
        public object this[string propertyName]
        {
            get
            {
                // Handle gives the same uint as ProcessID, whereas WMI types Win32_Process.Handle
                // as a string. Every other property, such as CommandLine, throws here, though WMI
                // has it.
                if (string.Equals(propertyName, "ProcessID", StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(propertyName, "Handle", StringComparison.OrdinalIgnoreCase))
                    return processId;
                if (string.Equals(propertyName, "Name", StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(propertyName, "Caption", StringComparison.OrdinalIgnoreCase))
                    return name;
                throw new ManagementException("Not found: " + propertyName);
            }
        }

        /// <summary>GetOwner fills args[0] with the user name and args[1] with the domain (this machine); returns 0, or 2 when the process is gone.</summary>
        public object InvokeMethod(string methodName, object[] args)
        {
            if (!string.Equals(methodName, "GetOwner", StringComparison.OrdinalIgnoreCase))
                throw new ManagementException("Method not found: " + methodName);
            string uid = null;
            try
            {
                foreach (string line in File.ReadAllLines("/proc/" + processId + "/status"))
                    if (line.StartsWith("Uid:"))
                        uid = line.Substring(4).Trim().Split('\t', ' ')[0];
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            if (uid == null)
                return 2u;
            args[0] = UserName(uid);
            if (args.Length > 1)
                args[1] = Environment.MachineName;
            return 0u;
        }

        static string UserName(string uid)
        {
            foreach (string line in File.ReadAllLines("/etc/passwd"))
            {
                string[] fields = line.Split(':');
                if (fields.Length > 2 && fields[2] == uid)
                    return fields[0];
            }
            return uid;
        }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message)
        {
        }
    }
}
