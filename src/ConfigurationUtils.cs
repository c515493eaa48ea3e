using System;
using System.Globalization;
using Microsoft.Win32;

namespace Rentadex.BelriTia.Revit {
    public static unsafe partial class ConfigurationUtils {
        /// <summary>
        /// The global options file beside the assembly: [Section] lines, then Key=Value lines.
        /// </summary>
        public static string GlobalOptionsPath {
            get { return System.IO.Path.ChangeExtension(typeof(ConfigurationUtils).Assembly.Location, ".ini"); }
        }

        /// <summary>
        /// The sections of the global options file; an empty set when the file is missing.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>> ReadGlobalOptions() {
            var sections = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>>(StringComparer.OrdinalIgnoreCase);
            if (!System.IO.File.Exists(GlobalOptionsPath)) {
                return sections;
            }
            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> section = null;
            foreach (string rawLine in System.IO.File.ReadAllLines(GlobalOptionsPath)) {
                string line = rawLine.Trim();
                if (line.StartsWith("[") && line.EndsWith("]")) {
                    string name = line.Substring(1, line.Length - 2).Trim();
                    if (!sections.TryGetValue(name, out section)) {
                        sections[name] = section = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>>();
                    }
                } else if (section != null && line.Length > 0 && !line.StartsWith(";") && line.Contains("=")) {
                    int split = line.IndexOf('=');
                    section.Add(new System.Collections.Generic.KeyValuePair<string, string>(line.Substring(0, split).Trim(), line.Substring(split + 1).Trim()));
                }
            }
            return sections;
        }

        /// <summary>
        /// The keys of a section in file order; without the section, the comma-separated default.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<string> GetGlobalOptionKeys(string section, string defaultKeys) {
            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> entries;
            if (ReadGlobalOptions().TryGetValue(section, out entries)) {
                return entries.ConvertAll(entry => entry.Key);
            }
            return defaultKeys.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// The value of a key; the default when the file, the section or the key is missing.
        /// </summary>
        public static string GetGlobalOption(string section, string key, string defaultValue) {
            System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, string>> entries;
            if (ReadGlobalOptions().TryGetValue(section, out entries)) {
                foreach (var entry in entries) {
                    if (String.Equals(entry.Key, key, StringComparison.OrdinalIgnoreCase)) {
                        return entry.Value;
                    }
                }
            }
            return defaultValue;
        }

        /// <summary>
        /// 1 or true (any case) is true; anything else, or a missing key, is false.
        /// </summary>
        public static bool GetBooleanGlobalOption(string section, string key) {
            string value_ = GetGlobalOption(section, key, "0");
            return value_ == "1" || String.Equals(value_, "true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The creation option the CAD core holds for the meta object; the default when it holds none.
        /// </summary>
        public static string GetStringCreationOption(mDocumentC* metaObject, string key, string defaultValue) {
            return Module1.GetCreationOption(metaObject, key) ?? defaultValue;
        }

        public static string GetStringCreationOption(m2dDocumentC* metaObject, string key, string defaultValue) {
            return Module1.GetCreationOption(metaObject, key) ?? defaultValue;
        }

        public static string GetStringCreationOption(m3dDocumentC* metaObject, string key, string defaultValue) {
            return Module1.GetCreationOption(metaObject, key) ?? defaultValue;
        }

        public static string GetStringCreationOption(m3dParamModelC* metaObject, string key, string defaultValue) {
            return Module1.GetCreationOption(metaObject, key) ?? defaultValue;
        }

        public static string GetStringCreationOption(m3dParamModelInstanceC* metaObject, string key, string defaultValue) {
            return Module1.GetCreationOption(metaObject, key) ?? defaultValue;
        }

        public static string GetStringCreationOption(Assembly3d* metaObject, string key, string defaultValue) {
            return Module1.GetCreationOption(metaObject, key) ?? defaultValue;
        }

        public static string GetStringCreationOption(m3dPartC* metaObject, string key, string defaultValue) {
            return Module1.GetCreationOption(metaObject, key) ?? defaultValue;
        }

        /// <summary>
        /// Get creation option requests a valid document meta representation object
        /// in order to get the underlying assoc tree. This function may not
        /// be called in wrapper level. It is used for C-API Client internals
        /// and may be reachable only from inside Revit during Initialize.
        /// Use GetXXXXCreationOption with actual sub type during the callback.
        /// </summary>
        public static int GetDocumentIntOption(mDocumentC* metaObject, string key) {
            // A missing key yields 0.
            return GetDocumentIntOption(metaObject, key, 0);
        }

        /// <summary>
        /// The default is passed as invariant text, so a missing key parses back to defaultValue.
        /// Any read or parse failure is rethrown wrapped, with the key and raw text in the message.
        /// </summary>
        public static int GetDocumentIntOption(mDocumentC* metaObject, string key, int defaultValue) {
            return ParseIntOption(key, () => GetStringCreationOption(metaObject, key, defaultValue.ToString(CultureInfo.InvariantCulture)));
        }
    }
} // namespace
