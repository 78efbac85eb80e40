/*
 * Checks IniFile against a temporary file in the manner of the Windows profile calls: lookups fall
 * back to empty, an empty write keeps the key, and other sections stay untouched.
 */
using System;
using System.IO;
using Xunit;

namespace MyUpdate.Tests
{
    public class IniFileTests
    {
        [Fact]
        public void ReadWriteClear_AsThePrivateProfileCalls()
        {
            // A unique name in the temp folder; finally deletes it whatever fails.
            string path = Path.Combine(Path.GetTempPath(), "inifile-test-" + Guid.NewGuid().ToString("N") + ".INI");
            try
            {
                IniFile ini = new IniFile(path);
                Assert.Equal("", ini.IniReadValue("Config", "args"));      // no file yet

                // A comment line, a second section with the same key, and a value with padding and
                // a control character.
                File.WriteAllText(path, "; comment\r\n[Other]\r\nargs=other\r\n[Config]\r\n Args = a\u0003b \r\n");
                Assert.Equal("a\u0003b", ini.IniReadValue("config", "ARGS")); // names ignore case, value trimmed
                Assert.Equal("", ini.IniReadValue("Config", "missing"));

                ini.IniWriteValue("Config", "args", "");                      // cleared in place
                ini.IniWriteValue("New", "key", "v");                         // new section appended
                Assert.Equal("", ini.IniReadValue("Config", "args"));
                Assert.Equal("other", ini.IniReadValue("Other", "args"));
                Assert.Equal("v", ini.IniReadValue("New", "key"));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
