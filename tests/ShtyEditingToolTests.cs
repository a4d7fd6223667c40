/*
 * Tests for the height-map editor form: creating a flat map, opening a .sht of the typed size and
 * refusing bad input. Form1.Jarray, MapX and MapY are static, so they outlive each form; every
 * test makes and shows its own form and disposes it afterwards. Heights are stored in centimetres,
 * as two big-endian bytes per cell, in rows of X cells, Y rows in all.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SET_Shty_editing_tool_;
using Xunit;

namespace MapTools.Tests
{
    public class ShtyEditingToolTests : IDisposable
    {
        // 3 by 2 cells of 1250 (12.5 m), big-endian.
        static readonly byte[] Sht1250 = Enumerable.Repeat(new byte[] { 0x04, 0xE2 }, 6).SelectMany(b => b).ToArray();

        readonly string dir = Ui.TempDir();
        readonly Form1 form = new Form1();

        public ShtyEditingToolTests()
        {
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// The base height defaults to empty because opening a file only needs X and Y.
        /// </summary>
        void Type(string x, string y, string height = "")
        {
            Ui.Find<TextBox>(form, "t_x").Text = x;
            Ui.Find<TextBox>(form, "t_y").Text = y;
            Ui.Find<TextBox>(form, "t_baseheight").Text = height;
        }

        string Sht(params byte[] bytes)
        {
            // A random file name lets one test write several .sht files in the same directory
            // without overwriting any of them.
            string path = Path.Combine(dir, Path.GetRandomFileName() + ".sht");
            File.WriteAllBytes(path, bytes);
            return path;
        }

        [Fact]
        public void NewThenSave_WritesTheBaseHeightInCentimetresBigEndian()
        {
            Type("3", "2", "12.5");
            Assert.Equal(new[] { "Process Compleete" }, Ui.Press(form, "newmap", 1));
            string sht = Path.Combine(dir, "new.sht");
            Assert.Equal(new[] { "Process Complete" }, Ui.Press(form, "savesht", 1, sht));
            // 3 by 2 cells at 12.5 m give six values of 1250, which is 12 bytes.
            Assert.Equal(Sht1250, File.ReadAllBytes(sht));
        }

        [Fact]
        public void Open_FillsJarrayAndTheMapSize()
        {
            Type("3", "2");
            Assert.Equal(new[] { "Process Complete" }, Ui.Press(form, "opensht", 1, Sht(Sht1250)));
            Assert.Equal(3, Form1.MapX);
            Assert.Equal(2, Form1.MapY);
            Assert.All(Form1.Jarray.SelectMany(row => row), v => Assert.Equal(1250, v));
            // Jarray holds one row per Y, so it is indexed by y first, then x.
            Assert.Equal(2, Form1.Jarray.Length);
        }

        [Fact]
        public void WrongSizeFileOrBadInput_IsRefusedAndKeepsTheMap()
        {
            // A sentinel map and MapX show whether any later refusal touched the shared static
            // state.
            Form1.Jarray = new[] { new ushort[] { 7 } };
            Form1.MapX = 1;
            Type("2", "2");
            // 2 by 2 needs 8 bytes and 5 are given.
            Assert.Equal(new[] { "The file does not hold 2 by 2 heights." }, Ui.Press(form, "opensht", 1, Sht(0, 1, 0, 2, 0)));
            Type("1", "1");
            // Four bytes exceed the 2 needed for 1 by 1, so a longer file is refused as well as a
            // shorter one.
            Assert.Single(Ui.Press(form, "opensht", 1, Sht(0, 1, 0, 2)));
            Type("-3", "2", "1");
            Assert.Single(Ui.Press(form, "newmap", 1));
            Type("3", "2", "700");
            // 700 m is 70000 cm, which exceeds the 65535 that fits in a ushort, or 655.35 m.
            Assert.Equal(new[] { "The base height can be at most 655.35 m." }, Ui.Press(form, "newmap", 1));
            Type("", "2", "1");
            Assert.Equal(new[] { "X and Y must be numbers." }, Ui.Press(form, "newmap", 1));
            // After every refusal above, the sentinel values must remain.
            Assert.Equal(1, Form1.MapX);
            Assert.Equal(new ushort[] { 7 }, Form1.Jarray[0]);
        }
    }
}
