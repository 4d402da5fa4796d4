/*
 * Tests the generator by running Main on real .resx files in a temporary directory, capturing
 * Console output, and checking the exit code and fragments of the generated code.
 */
namespace ResToCode {
    using System;
    using System.IO;
    using System.Resources;
    using Xunit;

    public class ProgramTests {
        [Fact]
        public void WritesCodeForEachFile() {
            // A fresh random directory keeps these files apart from those of other runs.
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            var names = new[] { "Strings.resx", "Strings.de.resx", "Strings.de-AT.resx" };
            var files = new string[names.Length];
            for (var i = 0; i < names.Length; i++) {
                files[i] = Path.Combine(dir, names[i]);
                using (var writer = new ResXResourceWriter(files[i])) {
                    // Each file holds a quote-containing value ending in its index, so the check
                    // for 0 proves the escaping of the first file.
                    writer.AddResource("Quote", "Say \"hi\" " + i);
                }
            }
            var output = new StringWriter();
            // Output is redirected before Main runs so everything it prints can be searched
            // afterwards.
            Console.SetOut(output);
            Assert.Equal(0, Program.Main(files));
            // Expected names and tags follow the file names: the untagged file yields an empty
            // language and CommonStrings, and "de-AT" yields "de" and "AT".
            foreach (var part in new[] { "string> CommonStrings = new", "string> Strings_de = new", "string> Strings_de_AT = new",
                "    { @\"Quote\", @\"Say \"\"hi\"\" 0\" },", "    new LangagueSet(\"\", null, CommonStrings),",
                "    new LangagueSet(\"de\", null, Strings_de),", "    new LangagueSet(\"de\", \"AT\", Strings_de_AT)," }) {
                Assert.Contains(part, output.ToString());
            }
        }

        [Fact]
        public void FailsOnFileThatIsNotResx() {
            var file = Path.GetTempFileName();
            // Plain text is not valid resx, so reading fails and Main should return 1.
            File.WriteAllText(file, "not a resx");
            Assert.Equal(1, Program.Main(new[] { file }));
        }
    }
}
