/*
 * Drives the .sat/bitmap form of SatShtConverter through its buttons. Opening a .sat takes width
 * and height from the file name and enables Process. Process decodes the bytes into a bitmap on a
 * background run. Write sat encodes the shown image back to one byte per pixel. Opening a bitmap
 * takes its size from the image and disables Process, since no .sat is loaded. Pixels are compared
 * through ToArgb, because Color equality also compares how the colour was named.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SatShtConverter;
using Xunit;

namespace MapTools.Tests
{
    public class SatShtConverterTests
    {
        /// <summary>
        /// Used as a 4 by 2 map, the eight bytes give one byte per pixel in row-major order. Index
        /// 4 lands at x 0, y 1, because 1 * 4 + 0 = 4.
        /// </summary>
        static readonly byte[] SatBytes = { 255, 0, 10, 70, 99, 0, 0, 0 };

        /// <summary>
        /// The form is shown before the opensat press and returned still open, and the caller
        /// disposes it.
        /// </summary>
        static Form1 Open(string sat)
        {
            var form = new Form1();
            form.Show();
            Ui.Press(form, "opensat", 0, sat);
            return form;
        }

        [Fact]
        public void OpenSat_TakesTheSizeFromTheName()
        {
            string dir = Ui.TempDir();
            string sat = Path.Combine(dir, "map_512_256.sat");
            File.WriteAllBytes(sat, SatBytes);
            // A second file without size parts checks how the name fallback works.
            File.WriteAllBytes(Path.Combine(dir, "map.sat"), SatBytes);
            using (Form1 form = Open(sat))
            {
                Assert.Equal("512", Ui.Find<TextBox>(form, "t_width").Text);
                Assert.Equal("256", Ui.Find<TextBox>(form, "t_height").Text);
                // Satfile keeps the full path as chosen, not just the file name.
                Assert.Equal(sat, form.Satfile);
                Assert.True(Ui.Find<Button>(form, "process").Enabled);

                // A name without sizes gives 0 by 0.
                Ui.Press(form, "opensat", 0, Path.Combine(dir, "map.sat"));
                Assert.Equal("0", Ui.Find<TextBox>(form, "t_width").Text);
                Assert.Equal("0", Ui.Find<TextBox>(form, "t_height").Text);
            }
        }

        [Fact]
        public void SizeBoxes_AreRedForEmptyZeroOrNegative()
        {
            using (var form = new Form1())
            {
                foreach (string name in new[] { "t_width", "t_height" })
                {
                    TextBox box = Ui.Find<TextBox>(form, name);
                    foreach (string text in new[] { "0", "-4", "" })
                    {
                        // Setting a valid value first makes each bad value a real change; WinForms
                        // raises TextChanged only when the text differs, so repeating the same
                        // text would not re-run the check.
                        box.Text = "7";
                        box.Text = text;
                        Assert.Equal(Color.Red, box.BackColor);
                    }
                    // A positive number turns the box back to white, so the colour tracks the
                    // latest text rather than sticking at red.
                    box.Text = "12";
                    Assert.Equal(Color.White, box.BackColor);
                }
            }
        }

        [Fact]
        public void Process_DecodesTheSat_AndWriteSatGivesTheSameBytes()
        {
            string dir = Ui.TempDir();
            string sat = Path.Combine(dir, "map_4_2.sat");
            File.WriteAllBytes(sat, SatBytes);
            using (Form1 form = Open(sat))
            {
                var picture = Ui.Find<PictureBox>(form, "PicBox");
                Ui.Find<Button>(form, "process").PerformClick();
                // The image is set only when the background run finishes, so the test polls
                // instead of reading it right after the click.
                Ui.Until(() => picture.Image != null);

                var image = (Bitmap)picture.Image;
                // The first row decodes bytes 0 to 3, and byte 70 gives pure green. The bitmap
                // test relies on this when green is written back as 70.
                Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), image.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.FromArgb(255, 255, 255).ToArgb(), image.GetPixel(1, 0).ToArgb());
                Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), image.GetPixel(2, 0).ToArgb());
                Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), image.GetPixel(3, 0).ToArgb());
                Assert.Equal(Color.FromArgb(99, 0, 0).ToArgb(), image.GetPixel(0, 1).ToArgb());
                // The progress bar must have advanced, so progress is reported from the worker
                // run.
                Assert.True(Ui.Find<ProgressBar>(form, "pbar").Value > 0);

                string back = Path.Combine(dir, "back.sat");
                Assert.Equal(new[] { "Done writing .sat file" }, Ui.Press(form, "writesat", 1, back));
                // Writing straight after decoding must return the exact input, including the
                // trailing zero bytes.
                Assert.Equal(SatBytes, File.ReadAllBytes(back));
            }
        }

        [Fact]
        public void Process_RefusesASizeThatIsNotANumber_AndReportsAShortFile()
        {
            string sat = Path.Combine(Ui.TempDir(), "map_4_2.sat");
            // A 4 by 2 map needs 8 bytes and only 3 are present, so reading fails after the size
            // check has passed.
            File.WriteAllBytes(sat, new byte[] { 255, 0, 10 });
            using (Form1 form = Open(sat))
            {
                // The non-numeric width is refused before the file is touched, which is why the
                // short file gives a different message only once the width is fixed.
                Ui.Find<TextBox>(form, "t_width").Text = "four";
                Assert.Equal(new[] { "Width and height must be numbers." }, Ui.Press(form, "process", 1));

                Ui.Find<TextBox>(form, "t_width").Text = "4";
                Assert.StartsWith("Reading the sat file failed: ", Ui.Press(form, "process", 1)[0]);
            }
        }

        [Fact]
        public void WhileAWorkerRuns_TheOtherButtonsWait()
        {
            string sat = Path.Combine(Ui.TempDir(), "map_4_2.sat");
            File.WriteAllBytes(sat, SatBytes);
            using (Form1 form = Open(sat))
            {
                var picture = Ui.Find<PictureBox>(form, "PicBox");
                var process = Ui.Find<Button>(form, "process");
                // Nothing to save before the first image.
                Assert.False(Ui.Find<Button>(form, "writebitmap").Enabled);
                process.PerformClick();
                Ui.Until(() => picture.Image != null);

                // Clearing the image lets the final wait tell the second run's result apart from
                // the first.
                picture.Image = null;
                // While a run is in progress, none of these clicks may show any message, including
                // a second Process click.
                Assert.Empty(Ui.Answer(() =>
                {
                    process.PerformClick();
                    foreach (string button in new[] { "process", "writebitmap", "writesat", "openbitmap" })
                    {
                        Ui.Find<Button>(form, button).PerformClick();
                    }
                }, 0));
                // The clicks made during the run must not stop it from setting its image.
                Ui.Until(() => picture.Image != null);
            }
        }

        [Fact]
        public void OpenBitmap_ThenWriteSatAndWriteBitmap()
        {
            string dir = Ui.TempDir();
            string bmp = Path.Combine(dir, "in.bmp");
            using (var image = new Bitmap(2, 1))
            {
                // This colour matches no decoded byte value. By the comment below it is stored as
                // its red channel, 120, while pure green becomes 70.
                image.SetPixel(0, 0, Color.FromArgb(120, 50, 50));
                image.SetPixel(1, 0, Color.FromArgb(0, 255, 0));
                image.Save(bmp);
            }
            using (var form = new Form1())
            {
                form.Show();
                Ui.Press(form, "openbitmap", 0, bmp);
                Assert.Equal("2", Ui.Find<TextBox>(form, "t_width").Text);
                Assert.Equal("1", Ui.Find<TextBox>(form, "t_height").Text);
                // Process stays disabled after a bitmap is opened, since there are no .sat bytes
                // to decode.
                Assert.False(Ui.Find<Button>(form, "process").Enabled);
                // The form's image field and the picture box hold the same instance, so writes use
                // exactly what is shown.
                Assert.Same(form.image, Ui.Find<PictureBox>(form, "PicBox").Image);

                // Any other colour keeps its red channel.
                string sat = Path.Combine(dir, "out.sat");
                Ui.Press(form, "writesat", 1, sat);
                Assert.Equal(new byte[] { 120, 70 }, File.ReadAllBytes(sat));

                string saved = Path.Combine(dir, "out.bmp");
                Assert.Equal(new[] { "Saved bitmap" }, Ui.Press(form, "writebitmap", 1, saved));
                using (var again = new Bitmap(saved))
                {
                    // Reloading the saved bitmap checks that the saved file keeps the opened pixel
                    // values unchanged.
                    Assert.Equal(Color.FromArgb(120, 50, 50).ToArgb(), again.GetPixel(0, 0).ToArgb());
                }
            }
        }
    }
}
