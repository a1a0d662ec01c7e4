// Stand-in for the host's data access: project settings, the project database (a folder holding
// one tab-separated file a table, named after it, with a header row of column names) and the
// host's path and INI helpers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AldaVio.HelperClasses;

namespace AldaVio.GlobalDataAccess
{
    /// <summary>
    /// The query classes read a tab-separated file afresh on each Load, filter its rows in memory,
    /// and Save rewrites the whole file; EntitySpaces instead builds SQL for its data provider and
    /// saves only the rows that changed.
    /// </summary>
    public enum SettingsPaths
    {
        Projects
    }

    /// <summary>
    /// Project settings live in ProjectSettings.ini in the project folder, a section a SettingsPaths value.
    /// </summary>
    public static class SettingsUtilities
    {
        static IniFile Settings(Workspace ws)
        {
            return new IniFile(Path.Combine(ws.CurrentProjectLocation.ProjectPath, "ProjectSettings.ini"));
        }

        public static string GetProjectSetting(SettingsPaths path, string key, string defaultValue, Workspace ws)
        {
            string value = Settings(ws).IniReadValue(path.ToString(), key);
            return value == "" ? defaultValue : value;
        }

        public static void SetProjectSetting(SettingsPaths path, string key, string value, Workspace ws)
        {
            Settings(ws).IniWriteValue(path.ToString(), key, value);
        }
    }
}

namespace AldaVio.ProjectFile.DAL
{
    public class esSettings
    {
        /// <summary>
        /// Nothing in this stub reads this flag, so setting it changes nothing here; in
        /// EntitySpaces it stops related objects from loading lazily.
        /// </summary>
        public bool IsLazyLoadDisabled { get; set; }
    }

    /// <summary>
    /// A row filter; conditions join with &amp;&amp;.
    /// </summary>
    public class esCondition
    {
        internal Func<Dictionary<string, string>, bool> Test;

        public static esCondition operator &(esCondition a, esCondition b) => new esCondition { Test = r => a.Test(r) && b.Test(r) };
        public static bool operator true(esCondition c) => false;
        public static bool operator false(esCondition c) => false;
    }

#pragma warning disable 660, 661
    public class esColumn
    {
        readonly string name;

        public esColumn(string name)
        {
            this.name = name;
        }

        public static esCondition operator ==(esColumn c, string value) => new esCondition { Test = r => r[c.name] == value };
        public static esCondition operator !=(esColumn c, string value) => new esCondition { Test = r => r[c.name] != value };
    }
#pragma warning restore 660, 661

    public class esQuery
    {
        internal esCollection Owner;
        esCondition where;

        public void Where(esCondition condition)
        {
            where = condition;
        }

        /// <summary>
        /// Fills the collection with the matching rows; true when a row matched.
        /// </summary>
        public bool Load() => Owner.Load(where);
    }

    public abstract class esCollection
    {
        readonly string file;
        string[] header;
        List<Dictionary<string, string>> rows;
        internal readonly List<esEntity> items = new List<esEntity>();

        public esSettings es { get; } = new esSettings();

        protected esCollection(string connection, string table)
        {
            file = Path.Combine(connection, table + ".tsv");
        }

        internal abstract esEntity NewEntity();

        internal bool Load(esCondition where)
        {
            string[] lines = File.ReadAllLines(file);
            header = lines[0].Split('\t');
            rows = lines.Skip(1).Where(l => l != "").Select(l => l.Split('\t'))
                .Select(v => Enumerable.Range(0, header.Length).ToDictionary(i => header[i], i => i < v.Length ? v[i] : "")).ToList();
            items.Clear();
            foreach (Dictionary<string, string> row in rows.Where(r => where == null || where.Test(r)))
            {
                esEntity e = NewEntity();
                e.Row = row;
                e.Owner = this;
                items.Add(e);
            }
            return items.Count > 0;
        }

        /// <summary>
        /// Writes the whole table back, with the changes made to the loaded rows.
        /// </summary>
        public void Save()
        {
            File.WriteAllLines(file, new[] { header }.Concat(rows.Select(r => header.Select(h => r[h]).ToArray())).Select(l => string.Join("\t", l)));
        }
    }

    public class esCollection<TEntity, TQuery> : esCollection where TEntity : esEntity, new() where TQuery : esQuery, new()
    {
        public TQuery Query { get; }

        public esCollection(string connection, string table) : base(connection, table)
        {
            Query = new TQuery { Owner = this };
        }

        public TEntity this[int index] => (TEntity)items[index];

        internal override esEntity NewEntity() => new TEntity();
    }

    public class esEntity
    {
        internal Dictionary<string, string> Row;
        internal esCollection Owner;

        public esCollection GetCollection() => Owner;

        protected string this[string column]
        {
            get { return Row[column]; }
            set { Row[column] = value; }
        }
    }

    public class Systems : esEntity
    {
        public string Flags => this["Flags"];
    }

    public class SystemsQuery : esQuery
    {
        public esColumn Sysname = new esColumn("Sysname"), Location = new esColumn("Location");
    }

    public class SystemsCollection : esCollection<Systems, SystemsQuery>
    {
        public SystemsCollection(string connection) : base(connection, "Systems")
        {
        }
    }

    public class SignalTypes : esEntity
    {
        public string CableNoPrefix => this["CableNoPrefix"];
    }

    public class SignalTypesQuery : esQuery
    {
        public esColumn SignalType = new esColumn("SignalType");
    }

    public class SignalTypesCollection : esCollection<SignalTypes, SignalTypesQuery>
    {
        public SignalTypesCollection(string connection) : base(connection, "SignalTypes")
        {
        }
    }

    public class Drawings : esEntity
    {
        public string User1
        {
            get { return this["User1"]; }
            set { this["User1"] = value; }
        }
    }

    public class DrawingsQuery : esQuery
    {
        public esColumn DrawingName = new esColumn("DrawingName");
    }

    public class DrawingsCollection : esCollection<Drawings, DrawingsQuery>
    {
        public DrawingsCollection(string connection) : base(connection, "Drawings")
        {
        }
    }

    /// <summary>
    /// The cable being added, as the host hands it to QueryNextCableNumber.
    /// </summary>
    public class Cables
    {
        public string SRCSys { get; set; }
        public string SRCLoc { get; set; }
        public string SRCPin { get; set; }
        public string DestSys { get; set; }
        public string DestLoc { get; set; }
        public string DestPin { get; set; }
        public string SignalType { get; set; }
        public string CableNo { get; set; }
        public string CableMask { get; set; }
    }
}

namespace AldaVio.HelperClasses
{
    public static class Paths
    {
        /// <summary>
        /// The per-user folder of the host.
        /// </summary>
        public static string GetAppDataDir()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AldaVio");
        }

        /// <summary>
        /// A support folder such as %BLOCKS%, under the per-user folder.
        /// </summary>
        public static string GetSupportPath(string name)
        {
            return Path.Combine(GetAppDataDir(), name.Trim('%'));
        }
    }

    /// <summary>
    /// An INI file: [section] lines, then key=value lines; section and key names ignore case.
    /// </summary>
    public class IniFile
    {
        readonly string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        Dictionary<string, Dictionary<string, string>> Read()
        {
            var sections = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            Dictionary<string, string> section = null;
            foreach (string line in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
            {
                string t = line.Trim();
                if (t.StartsWith("[") && t.EndsWith("]"))
                    section = Section(sections, t.Trim('[', ']'));
                else if (section != null && t.Contains("="))
                    section[t.Substring(0, t.IndexOf('=')).Trim()] = t.Substring(t.IndexOf('=') + 1).Trim();
            }
            return sections;
        }

        /// <summary>
        /// The keys of that section, added empty when the file has none.
        /// </summary>
        static Dictionary<string, string> Section(Dictionary<string, Dictionary<string, string>> sections, string name)
        {
            if (!sections.TryGetValue(name, out var keys))
                sections[name] = keys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            return keys;
        }

        void Write(Dictionary<string, Dictionary<string, string>> sections)
        {
            File.WriteAllLines(path, sections.SelectMany(s => new[] { "[" + s.Key + "]" }.Concat(s.Value.Select(k => k.Key + "=" + k.Value))));
        }

        /// <summary>
        /// The value, or "" when the section or key is absent.
        /// </summary>
        public string IniReadValue(string section, string key)
        {
            return Read().TryGetValue(section, out var keys) && keys.TryGetValue(key, out string value) ? value : "";
        }

        public void IniWriteValue(string section, string key, string value)
        {
            var sections = Read();
            Section(sections, section)[key] = value;
            Write(sections);
        }

        /// <summary>
        /// Sets every key in the file back to its default, the empty value.
        /// </summary>
        public void IniWriteAllDefaults()
        {
            var sections = Read();
            foreach (var keys in sections.Values)
                foreach (string key in keys.Keys.ToList())
                    keys[key] = "";
            Write(sections);
        }
    }
}
