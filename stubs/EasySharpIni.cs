// Stand-in for the EasySharpIni library (no registry here serves it): only the members that
// src/Profile.cs calls, reading and writing plain "[Section]" and "key=value" lines.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace EasySharpIni
{
    public class IniFile
    {
        private readonly string _path;
        private readonly List<IniSection> _sections = new List<IniSection>();

        public IniFile(string path)
        {
            _path = path;
        }

        /// <summary>
        /// Reads the file into sections and fields; a missing file gives an empty ini.
        /// </summary>
        public IniFile Parse()
        {
            _sections.Clear();
            if (!File.Exists(_path))
                return this;

            IniSection section = null;
            foreach (var rawLine in File.ReadAllLines(_path))
            {
                var line = rawLine.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = GetSection(line.Substring(1, line.Length - 2).Trim());
                }
                else if (section != null && line.IndexOf('=') > 0)
                {
                    var split = line.IndexOf('=');
                    section.GetField(line.Substring(0, split).Trim()).Value = line.Substring(split + 1).Trim();
                }
            }
            return this;
        }

        /// <summary>
        /// Returns the named section, adding an empty one when the file has none of that name.
        /// </summary>
        public IniSection GetSection(string name)
        {
            var section = _sections.Find(s => s.Name == name);
            if (section == null)
            {
                section = new IniSection(name);
                _sections.Add(section);
            }
            return section;
        }

        public void Write()
        {
            var builder = new StringBuilder();
            foreach (var section in _sections)
            {
                builder.Append('[').Append(section.Name).AppendLine("]");
                foreach (var field in section.Fields)
                    builder.Append(field.Name).Append('=').AppendLine(field.Value);
                builder.AppendLine();
            }
            File.WriteAllText(_path, builder.ToString());
        }
    }

    public class IniSection
    {
        internal readonly List<IniField> Fields = new List<IniField>();

        internal IniSection(string name)
        {
            Name = name;
        }

        internal string Name { get; }

        /// <summary>
        /// Returns the named field; a field that is missing is added with no value.
        /// </summary>
        public IniField GetField(string name)
        {
            return GetField(name, null);
        }

        /// <summary>
        /// Returns the named field; a field that is missing is added with the given value.
        /// </summary>
        public IniField GetField(string name, string value)
        {
            var field = Fields.Find(f => f.Name == name);
            if (field == null)
            {
                field = new IniField { Name = name, Value = value };
                Fields.Add(field);
            }
            return field;
        }
    }

    public class IniField
    {
        internal string Name { get; set; }
        internal string Value { get; set; }

        public string Get()
        {
            return Value;
        }
    }
}
