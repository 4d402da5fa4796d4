/*
 * Holds the string entries of one .resx file with its language and optional culture, and derives
 * names and a constructor-call text for generated code from those two values; ReadFile fills
 * Strings.
 */
namespace ResToCode {
    using System;
    using System.Collections.Generic;
    using System.Resources;

    class ResFileData {
        public readonly string Filename;
        public readonly string Language;
        public readonly string Culture;
        public readonly Dictionary<string, string> Strings = new Dictionary<string, string>();

        public ResFileData(string filename, string language, string culture) {
            Filename = filename;
            Language = language;
            Culture = culture;
        }

        /// <summary>
        /// For example, Language "en" and Culture "US" give "en_US"; a null Culture gives Language
        /// alone.
        /// </summary>
        public string LanguageCulture {
            get {
                if (Culture != null) {
                    return Language + "_" + Culture;
                }
                return Language;
            }
        }

        public string StringListVariableName {
            get {
                // This is null only when both Language and Culture are null.
                if (LanguageCulture == null) {
                    return "CommonStrings";
                }
                return "Strings_" + LanguageCulture;
            }
        }

        public string LanguageSetConstructor {
            get {
                // For example, "en" with no culture yields LangagueSet("en", null, Strings_en).
                var s = "LangagueSet(\"" + Language + "\", ";
                if (Culture != null) {
                    s += "\"" + Culture + "\", ";
                } else {
                    s += "null, ";
                }
                s += StringListVariableName + ")";
                return s;
            }
        }

        /// <summary>
        /// Any exception, such as a duplicate key in Add, returns false, and entries added before
        /// it stay in Strings.
        /// </summary>
        public bool ReadFile() {
            try {
                using var reader = new ResXResourceReader(Filename);
                var iter = reader.GetEnumerator();
                while (iter.MoveNext()) {
                    Strings.Add(iter.Key.ToString(), iter.Value.ToString());
                }
                return true;
            } catch (Exception) {
                return false;
            }
        }
    }
}
