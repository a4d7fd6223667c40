/*
 * Tests for the converter programs: the .sat converter's start, configuration, name splitting,
 * size check and error log, all run inside a temporary working directory. Each test writes small
 * byte files whose sizes follow from the width and height in their names. It then checks which
 * files are written or refused and what messages the user sees. The constructor and Dispose must
 * bracket every test, because do_Function resolves config.cfg, error.log and the Bitmap folder
 * against the process-wide working directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using SatConverter;
using Xunit;

namespace MapTools.Tests
{
    /// <summary>
    /// xUnit builds a fresh instance per test and runs the tests of one class one after another, so
    /// changing the shared working directory here does not race with the other tests in this class.
    /// </summary>
    public class SatConverterTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the directory in
        /// use before the switch to the temp directory.
        /// </summary>
        readonly string before = Directory.GetCurrentDirectory();
        readonly string dir = Ui.TempDir();

        public SatConverterTests()
        {
            // do_Function's paths are relative to the working directory.
            Directory.SetCurrentDirectory(dir);
        }

        public void Dispose()
        {
            // Restoring the working directory keeps later test classes from resolving relative
            // paths inside a deleted temp directory.
            Directory.SetCurrentDirectory(before);
        }

        // The path as the start hands it on: written with backslashes.
        string Sat(string name, params byte[] bytes)
        {
            // The file itself is written through Path.Combine; only the returned string is
            // rewritten, turning every slash in it, including those inside dir, into a backslash.
            File.WriteAllBytes(Path.Combine(dir, name), bytes);
            return (dir + "/" + name).Replace('/', '\\');
        }

        [Fact]
        public void Start_ConvertsEachChosenFileBothWaysAndRefusesANameWithoutNumbers()
        {
            // The size decides the direction. World is 3 by 2, and its 12 bytes are 2 per cell, so
            // it becomes a 6-byte world_OLD file. Earth is 5 by 1, and its 5 bytes are 1 per cell,
            // so it becomes a 10-byte earth_NEW file.
            Sat("world_3_2_0.sat", 0, 0, 1, 0, 2, 0, 64, 0, 1, 128, 3, 0);
            Sat("earth_5_1_0.sat", 255, 0, 10, 70, 99);
            // The letter in the width slot makes sat_Input report false, so this file is refused
            // without being read.
            Sat("world_a_2_0.sat", 0, 0);
            // Each path is quoted and the paths are joined with single spaces into one string.
            string chosen = string.Join(" ", new[] { "world_3_2_0", "earth_5_1_0", "world_a_2_0" }.Select(n => "\"" + dir + "/" + n + ".sat\""));
            // The entry point takes no parameters, so it is invoked with a null argument array;
            // one refusal and one final notice are expected.
            var boxes = Ui.Answer(() => Assembly.Load("SatConverter").EntryPoint.Invoke(null, null), 2, chosen);

            Assert.Equal(new[] { "Not converted, the name needs world_W_H_L.sat: world_a_2_0.sat", "Conversion done." }, boxes);
            Assert.Equal(new byte[] { 255, 0, 10, 60, 0, 10 }, File.ReadAllBytes(Path.Combine(dir, "world_OLD_3_2_0.sat")));
            Assert.Equal(new byte[] { 0, 128, 1, 0, 2, 0, 128, 0, 0, 128 }, File.ReadAllBytes(Path.Combine(dir, "earth_NEW_5_1_0.sat")));
            // The run writes the default config.cfg into the working directory before converting.
            Assert.True(File.Exists("config.cfg"));
        }

        [Fact]
        public void Configuration_WritesTheDefaultThenParsesIt()
        {
            // On a fresh directory the first call creates the Bitmap folder, error.log and a
            // 41-line config.cfg, and still reports success.
            Assert.True(do_Function.Configuration());
            Assert.True(Directory.Exists("Bitmap"));
            Assert.True(File.Exists("error.log"));
            string[] lines = File.ReadAllLines("config.cfg");
            Assert.Equal(41, lines.Length);
            Assert.Equal("[ATTRIBUTES]", lines[0]);
            Assert.Equal("[COLORS]", lines[18]);

            // The first run holds the values as a later run parses them.
            Assert.Equal("Walkable", ConfigData.attr1_name);
            Assert.Equal("Color [A=255, R=0, G=0, B=0]", ConfigData.attr16_color);

            // This second call parses the file the first call wrote, so the values must survive a
            // write-then-read round trip.
            Assert.True(do_Function.Configuration());
            Assert.Equal("Walkable", ConfigData.attr1_name);
            Assert.Equal("Unwalkable", ConfigData.attr16_name);
            Assert.Equal("Color [A=255, R=255, G=255, B=255]", ConfigData.attr1_color);
            Assert.Equal("Color [A=255, R=0, G=0, B=0]", ConfigData.attr16_color);
        }

        [Fact]
        public void Configuration_CutShortIsRefused()
        {
            do_Function.Configuration();
            // Keeping 17 lines cuts the file just before the [COLORS] header at index 18.
            File.WriteAllLines("config.cfg", File.ReadAllLines("config.cfg").Take(17));
            bool read = true;
            var boxes = Ui.Answer(() => read = do_Function.Configuration(), 1);
            Assert.False(read);
            Assert.Equal(new[] { "Unable to read configfile." }, boxes);
        }

        [Fact]
        public void SatInput_SplitsTheName()
        {
            // The eight fields are the full path, the file name, everything before the numbers
            // (underscores kept), width, height, layer, the passed integer as text, and "true"
            // when the numbers parse.
            Assert.Equal(new[] { @"dir\world_name_4_2_0.sat", "world_name_4_2_0.sat", "world_name", "4", "2", "0", "3", "true" },
                do_Function.sat_Input(@"dir\world_name_4_2_0.sat", 3));
            Assert.Equal("false", do_Function.sat_Input(@"dir\world_a_2_0.sat", 0)[7]);
        }

        [Fact]
        public void ConvertSat_OtherSizeIsRefusedAndWritesNothing()
        {
            // Three bytes fit neither 2 by 2 by 1 = 4 nor 2 by 2 by 2 = 8, so neither direction
            // applies.
            string sat = Sat("world_2_2_0.sat", 1, 2, 3);
            bool done = true;
            var boxes = Ui.Answer(() => done = do_Function.Convert_SAT(sat, "world", 2, 2, "0"), 1);
            Assert.False(done);
            Assert.Equal(new[] { "Error: Unsupported .sat Version or invalid file name!" }, boxes);
            // Only the input file remains, so a refused size writes no output.
            Assert.Single(Directory.GetFiles(dir));
        }

        [Fact]
        public void Errorlog_AppendsATimestampedEntry()
        {
            // A seeded line shows that the entry is appended and the existing content is kept.
            File.WriteAllText("error.log", "earlier" + Environment.NewLine);
            var boxes = Ui.Answer(() => do_Function.Errorlog(new InvalidDataException("broken sat")), 1);
            string[] lines = File.ReadAllLines("error.log");
            Assert.Equal("earlier", lines[0]);
            // Splitting on the first " - " only keeps any " - " inside the exception text in the
            // message part.
            string[] entry = lines[1].Split(new[] { " - " }, 2, StringSplitOptions.None);
            // The timestamp is parsed under the current culture and must fall within a minute of
            // now.
            Assert.True(DateTime.Now - DateTime.Parse(entry[0]) < TimeSpan.FromMinutes(1));
            Assert.StartsWith("System.IO.InvalidDataException: broken sat", entry[1]);
            Assert.StartsWith("An error has occured", boxes[0]);
        }
    }
}
