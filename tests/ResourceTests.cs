/*
 * Three checks that tie the sources under src to the compiled resources. Source joins every .cs
 * file into one text, and regexes pull from it the string-table keys, the Format calls on them and
 * the manifest resource names. Table opens the StringTable resources of one culture without parent
 * fallback, so each satellite is checked on its own. Floors on the match counts keep a regex that
 * matches nothing from passing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using Xunit;

namespace KonfiguratorOberflaeche.Tests
{
    // Reads the keys and resource names straight from the sources in ../src, so a new
    // GetString or image name in the code needs its resource before this passes.
    public class ResourceTests
    {
        static readonly Assembly asm = typeof(MyControls.MyButton).Assembly;
        /// <summary>
        /// "" stands for the neutral table, which Table reads with the invariant culture.
        /// </summary>
        static readonly string[] langs = { "", "en", "fr", "it", "es", "nl", "cs", "ko" };

        static string Source()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "src", "KonfiguratorOberflaeche")))
                dir = dir.Parent;
            return string.Join("\n", Directory.GetFiles(Path.Combine(dir.FullName, "src"), "*.cs", SearchOption.AllDirectories)
                .Select(f => File.ReadAllText(f)));
        }

        static ResourceSet Table(string lang)
        {
            // tryParents false means a key missing from "fr" is not filled in from the neutral
            // table.
            return new ResourceManager("KonfiguratorOberflaeche.StringTable", asm)
                .GetResourceSet(lang == "" ? CultureInfo.InvariantCulture : new CultureInfo(lang), true, false);
        }

        [Fact]
        public void EveryStringTableKeyIsInTheNeutralTableAndEachSatellite()
        {
            // Matches GetString with a literal key and a second argument ending in "culture", so
            // GetString("LabelNum", StaticMethods.culture) gives LabelNum; each key is kept once.
            var keys = Regex.Matches(Source(), @"GetString\s*\(\s*""([^""]+)""\s*,\s*[\w.]*culture\s*\)")
                .Cast<Match>().Select(m => m.Groups[1].Value).Distinct().ToList();
            // The floor keeps a broken regex that finds no keys from passing vacuously.
            Assert.True(keys.Count > 200);
            foreach (var lang in langs)
            {
                var set = Table(lang);
                // A null or empty value counts as missing, reported as "fr:Key", or ":Key" for the
                // neutral table.
                Assert.Empty(keys.Where(k => string.IsNullOrEmpty(set.GetString(k))).Select(k => lang + ":" + k));
            }
        }

        [Fact]
        public void EachFormatStringTakesTheArgumentsItsCallerPasses()
        {
            // Group 1 is the key and group 2 the rest of the statement up to the first semicolon,
            // such as ", a, b)" for Format(GetString("K", StaticMethods.culture), a, b);.
            var calls = Regex.Matches(Source(), @"Format\s*\(\s*StaticMethods\.rm\.GetString\s*\(\s*""([^""]+)""\s*,\s*StaticMethods\.culture\s*\)([^;]*);");
            Assert.True(calls.Count > 100);
            var bad = new List<string>();
            foreach (var lang in langs)
            {
                var set = Table(lang);
                foreach (Match c in calls)
                {
                    // Counts the commas at the Format call's own level: one per argument.
                    int depth = 0, args = 0;
                    bool quoted = false;
                    // TakeWhile stops on the character after the ")" that drops depth to -1; for
                    // ", a, f(b, c))" the commas inside f are at depth 1, so args ends at 2.
                    foreach (char ch in c.Groups[2].Value.TakeWhile(ch => depth >= 0))
                    {
                        if (ch == '"') quoted = !quoted;
                        else if (!quoted && ch == '(') depth++;
                        else if (!quoted && ch == ')') depth--;
                        else if (!quoted && ch == ',' && depth == 0) args++;
                    }
                    // Formatting with args copies of "x" throws when the text uses an index of
                    // args or more, such as "{2}" with two arguments, or when the key has no text.
                    try { string.Format(set.GetString(c.Groups[1].Value), Enumerable.Repeat((object)"x", args).ToArray()); }
                    catch (Exception) { bad.Add(lang + ":" + c.Groups[1].Value + "/" + args); }
                }
            }
            // Entries read "lang:key/args".
            Assert.Empty(bad);
            // ModOverview cuts this text at character 5 when printing in Dutch.
            Assert.True(Table("nl").GetString("GesPVLestg1").Length >= 5);
        }

        [Fact]
        public void EachManifestNameTheSourceLoadsIsInTheAssembly()
        {
            // Takes the literal first argument of each GetManifestResourceStream call.
            var names = Regex.Matches(Source(), @"GetManifestResourceStream\s*\(\s*""([^""]+)""")
                .Cast<Match>().Select(m => m.Groups[1].Value).Distinct().ToList();
            Assert.True(names.Count > 90);
            // Except lists the names the source loads that the assembly lacks.
            Assert.Empty(names.Except(asm.GetManifestResourceNames()));
            // Every name not ending in .xml must decode as an image, since new Bitmap throws on a
            // stream it cannot read.
            foreach (var n in names.Where(n => !n.EndsWith(".xml")))
                using (var s = asm.GetManifestResourceStream(n))
                    new Bitmap(s).Dispose();
        }
    }
}
