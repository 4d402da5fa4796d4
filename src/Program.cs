/*
 * Turns resource files named on the command line into C# source on standard output: for each file
 * in argument order it reads the strings, prints a dictionary initializer, and finally prints one
 * array that constructs a language set for every file read.
 */
namespace ResToCode {
    using System;
    using System.Collections.Generic;
    using System.IO;

    class Program {
        public static int Main(string[] args) {
            var files = new List<ResFileData>();
            foreach (var filename in args) {
                var parts = Path.GetFileNameWithoutExtension(filename).Split('.');
                // The culture tag is the last dot-separated part of the name, split at the hyphen:
                // "Strings.de-AT.resx" gives "de" and "AT", while "Strings.resx" has one part and
                // gives null for both.
                var tag = parts.Length >= 2 ? parts[parts.Length - 1].Split('-') : new string[0];
                var file = new ResFileData(filename, tag.Length > 0 ? tag[0] : null, tag.Length > 1 ? tag[1] : null);
                // Stops at the first unreadable file with exit code 1; dictionaries already
                // printed for earlier files remain on the output.
                if (!file.ReadFile()) {
                    Console.Error.WriteLine("Cannot read " + filename);
                    return 1;
                }
                Console.WriteLine("static readonly Dictionary<string, string> " + file.StringListVariableName + " = new Dictionary<string, string> {");
                foreach (var pair in file.Strings) {
                    Console.WriteLine("    { " + Verbatim(pair.Key) + ", " + Verbatim(pair.Value) + " },");
                }
                Console.WriteLine("};");
                files.Add(file);
            }
            // Printed only after every dictionary, so each constructor refers to a variable
            // already declared above it.
            Console.WriteLine("static readonly LangagueSet[] LanguageSets = {");
            foreach (var file in files) {
                Console.WriteLine("    new " + file.LanguageSetConstructor + ",");
            }
            Console.WriteLine("};");
            return 0;
        }

        static string Verbatim(string s) {
            // Inside a verbatim literal the only escape is a doubled quote: Say "hi" becomes @"Say
            // ""hi""".
            return "@\"" + s.Replace("\"", "\"\"") + "\"";
        }
    }
}
