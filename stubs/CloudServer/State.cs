// Stand-in for the cloud server (stubs/CloudServer): its data, held in memory.
// Loaded at start from seed.json (one JSON array per collection, rows named like the client's
// ClassLibrary types) and changed by what the client sends. Nothing is written back to disk.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudServer
{
    public class State
    {
        private readonly JObject root;

        /// <summary>Folder of the seed file; the "path" of downloadable rows is relative to it.</summary>
        public string BaseDir { get; private set; }

        public State(string seedPath)
        {
            BaseDir = Path.GetDirectoryName(Path.GetFullPath(seedPath));
            root = (JObject)Parse(File.ReadAllText(seedPath));
        }

        /// <summary>Reads JSON and keeps date-like strings as strings.</summary>
        public static JToken Parse(string json)
        {
            return JsonConvert.DeserializeObject<JToken>(json, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
        }

        /// <summary>The named collection (created empty if the seed has none).</summary>
        public JArray Rows(string name)
        {
            if (!(root[name] is JArray rows))
            {
                rows = new JArray();
                root[name] = rows;
            }
            return rows;
        }

        /// <summary>The "settings" object of the seed.</summary>
        public JObject Settings
        {
            get { return (root["settings"] as JObject) ?? new JObject(); }
        }

        public IEnumerable<JObject> Where(string name, Func<JObject, bool> filter)
        {
            return Rows(name).OfType<JObject>().Where(filter).ToList();
        }

        /// <summary>Rows whose field equals the value (case-insensitive field names).</summary>
        public IEnumerable<JObject> Where(string name, string field, string value)
        {
            return Where(name, r => S(r, field) == value);
        }

        public JObject Find(string name, string field, string value)
        {
            return Where(name, field, value).FirstOrDefault();
        }

        public JObject Add(string name, object row)
        {
            JObject obj = row as JObject ?? JObject.FromObject(row);
            Rows(name).Add(obj);
            return obj;
        }

        /// <summary>Copies the given fields onto the row whose key field matches; null if none does.</summary>
        public JObject Update(string name, string keyField, object row)
        {
            JObject changes = row as JObject ?? JObject.FromObject(row);
            JObject target = Find(name, keyField, S(changes, keyField));
            if (target != null)
            {
                Merge(target, changes);
            }
            return target;
        }

        public bool Remove(string name, string keyField, string value)
        {
            JObject target = Find(name, keyField, value);
            if (target != null)
            {
                target.Remove();
            }
            return target != null;
        }

        public static void Merge(JObject target, JObject changes)
        {
            foreach (JProperty p in changes.Properties())
            {
                JProperty old = target.Properties().FirstOrDefault(t => string.Equals(t.Name, p.Name, StringComparison.OrdinalIgnoreCase));
                if (old != null)
                {
                    old.Value = p.Value.DeepClone();
                }
                else
                {
                    target[p.Name] = p.Value.DeepClone();
                }
            }
        }

        public static JToken Get(JToken row, string field)
        {
            JObject obj = row as JObject;
            return obj == null ? null : obj.GetValue(field, StringComparison.OrdinalIgnoreCase);
        }

        public static string S(JToken row, string field)
        {
            JToken v = Get(row, field);
            return v == null || v.Type == JTokenType.Null ? null : v.ToString();
        }

        public static double D(JToken row, string field)
        {
            JToken v = Get(row, field);
            double d;
            return v != null && double.TryParse(v.ToString(), out d) ? d : 0;
        }

        /// <summary>Sets a field, keeping the spelling it already has in the row.</summary>
        public static void Set(JObject row, string field, object value)
        {
            JProperty old = row.Properties().FirstOrDefault(t => string.Equals(t.Name, field, StringComparison.OrdinalIgnoreCase));
            JToken v = value == null ? JValue.CreateNull() : JToken.FromObject(value);
            if (old != null)
            {
                old.Value = v;
            }
            else
            {
                row[field] = v;
            }
        }

        /// <summary>Rows shaped as the client's type T, so the JSON carries exactly its members.</summary>
        public static List<T> As<T>(IEnumerable<JObject> rows)
        {
            return rows.Select(r => r.ToObject<T>()).ToList();
        }

        public static string NewId()
        {
            return Guid.NewGuid().ToString("N");
        }

        public static string Now14()
        {
            return DateTime.Now.ToString("yyyyMMddHHmmss");
        }
    }
}
