/*
 * Checks the built TabControlKeyboard.exe from outside: one test reads its compiled WPF resources
 * for the Window1 markup, and the other reads the raw metadata and IL of
 * MyTabControl.OnGotKeyboardFocus to confirm that its body makes no calls.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using System.Resources;
using Xunit;

namespace TabControlKeyboard.Tests
{
    public class JobTests
    {
        /// <summary>
        /// Resolved from the test output directory, so the Debug net48 build of src must exist
        /// before these tests run.
        /// </summary>
        private static readonly string Exe = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory,
            "../../../../src/bin/Debug/net48/TabControlKeyboard.exe"));

        [Fact]
        public void StartupUriFindsWindow1Markup()
        {
            Assembly assembly = Assembly.LoadFile(Exe);
            using (var reader = new ResourceReader(assembly.GetManifestResourceStream("TabControlKeyboard.g.resources")))
            {
                // The resource key is compared exactly, in lowercase.
                Assert.Contains("window1.baml", reader.Cast<DictionaryEntry>().Select(entry => (string)entry.Key));
            }
        }

        [Fact]
        public void OnGotKeyboardFocusCallsNothing()
        {
            using (var pe = new PEReader(File.OpenRead(Exe)))
            {
                MetadataReader metadata = pe.GetMetadataReader();
                // Single throws if no method, or more than one overload, has this name.
                MethodDefinition method = metadata.TypeDefinitions.Select(metadata.GetTypeDefinition)
                    .Where(type => metadata.GetString(type.Name) == "MyTabControl")
                    .SelectMany(type => type.GetMethods()).Select(metadata.GetMethodDefinition)
                    .Single(m => metadata.GetString(m.Name) == "OnGotKeyboardFocus");
                byte[] il = pe.GetMethodBody(method.RelativeVirtualAddress).GetILBytes();
                // Every byte is compared, operands included, against the IL opcodes call (0x28)
                // and callvirt (0x6F).
                Assert.DoesNotContain(il, code => code == 0x28 || code == 0x6F);
            }
        }
    }
}
