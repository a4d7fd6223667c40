using System.Windows.Forms;
using System.Drawing;
using System;
using System.IO;

namespace SatShtConverter
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        // Never mind this two lines.
        public String Satfile;
        /// <summary>
        /// Holds the current image, whether decoded from a sat file or loaded from disk; both
        /// workers and the save button use it.
        /// </summary>
        public Bitmap image;

        // Open A sat File
        private void opensat_Click(object sender, EventArgs e)
        {
            // checking the openfile dialog result
            if (SATFD.ShowDialog() == DialogResult.OK)
            {
                // Getting just the file name for parsing
                string filename = Path.GetFileNameWithoutExtension(SATFD.FileName);
                // The name is split on underscores: the second piece is the width and the third
                // the height, e.g. "map_512_256" gives 512 by 256.
                string[] pieces = filename.Split('_');
                int width = 0, height = 0;
                // A name with fewer than three pieces throws here and leaves the size at 0. A
                // non-numeric piece also gives 0, through TryParse.
                try
                {
                    int.TryParse(pieces[1], out width);
                    int.TryParse(pieces[2], out height);
                }
                catch
                {
                    // Incorrect file name.
                }
                // Insert resolution
                t_width.Text = width.ToString();
                t_height.Text = height.ToString();
                status.Text = SATFD.FileName;
                Satfile = SATFD.FileName;

                // Processing is enabled only once a sat path has been chosen.
                process.Enabled = true;
            }
        }

        // Width
        private void t_width_TextChanged(object sender, EventArgs e)
        {
            // Red only marks empty, zero or negative input. It does not stop Process from running.
            if (t_width.Text == "" || t_width.Text == "0" || t_width.Text.Contains("-"))
            {
                t_width.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                t_width.BackColor = System.Drawing.Color.White;
            }
        }
        // Height
        private void t_height_TextChanged(object sender, EventArgs e)
        {
            if (t_height.Text == "" || t_height.Text == "0" || t_height.Text.Contains("-"))
            {
                t_height.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                t_height.BackColor = System.Drawing.Color.White;
            }
        }

        // The main process of reading the sat file happens inside this function. It's a background worker to keep the application from freezing. it reports progress.
        private void bworker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // calculating total number of pixels.
            int total = W * H;
            // Start progress percentage counter at 0.
            int tcounter = 0;
            // Readvalues.
            if (W > 0 && H > 0)
            {
                // resizing the image to the width and height in the text boxes
                image = new Bitmap(W, H);
                // Open the sat file for reading
                BinaryReader Brdr = new BinaryReader(File.Open(Satfile, FileMode.Open));
                // Read the whole file at once.
                var filebytes = Brdr.ReadBytes((int) Brdr.BaseStream.Length);
                // All bytes are in memory. close read stream, even if the drawing below fails.
                Brdr.Close();
                // Two loops to draw each pixel. hence the total pixel counter.
                for (int h = 0; h <= H - 1; h++)
                {
                    // Bytes are read row by row, so tcounter equals h * W + w. The file needs at
                    // least W * H bytes.
                    for (int w = 0; w <= W - 1; w++)
                    {
                        // The individual byte to compare.
                        int mybyte = filebytes[tcounter];
                        // default white
                        Color pixelc = System.Drawing.Color.White;
                        // comparing 
                        if (mybyte == 255)
                            pixelc = System.Drawing.Color.FromArgb(0, 0, 0);
                        else if (mybyte == 0)
                            pixelc = System.Drawing.Color.FromArgb(255, 255, 255);
                        else if (mybyte == 10)
                            pixelc = System.Drawing.Color.FromArgb(255, 0, 0);
                        else if (mybyte == 70)
                            pixelc = System.Drawing.Color.FromArgb(0, 255, 0);
                        else
                            pixelc = System.Drawing.Color.FromArgb(mybyte, 0, 0);

                        // The worker draws into its own bitmap, and the picture box gets it only
                        // on completion.
                        image.SetPixel(w, h, pixelc);
                        // More progress bar code..
                        bworker.ReportProgress(Convert.ToInt32(Math.Round(((100F / total) * tcounter), 0)));
                        // increment the counter
                        tcounter++;
                    }
                }
            }
        }

        // We get the resolutions from the text boxes
        // we change this events colors in the textchange event.
        // read on.
        private void process_Click(object sender, EventArgs e)
        {
            // Nothing starts while a worker still uses the image.
            if (Busy)
                return;
            // Text that is not a number is refused before the worker starts, and W and H stay.
            int width, height;
            if (!int.TryParse(t_width.Text, out width) || !int.TryParse(t_height.Text, out height))
            {
                MessageBox.Show("Width and height must be numbers.");
                return;
            }
            W = width;
            H = height;
            // We start the bworker.
            bworker.RunWorkerAsync();
        }

        // Just report process.
        private void bworker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // ReportProgress runs on the UI thread, so the bar can be updated directly.
            this.pbar.Value = e.ProgressPercentage;
        }

        // and finally show the result. you can save it as a .bmp file.
        private void bworker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Shown only after the worker stops, so the UI never paints a bitmap being written.
            // A read that failed shows what was drawn, and why it stopped.
            if (e.Error != null)
                MessageBox.Show("Reading the sat file failed: " + e.Error.Message);
            PicBox.Image = image;
            writebitmap.Enabled = image != null;
        }
        /// <summary>
        /// Shared by the UI and the workers. They are set before each RunWorkerAsync and read
        /// inside DoWork.
        /// </summary>
        int W;
        int H;
        // True while either worker still uses the image; the buttons wait for it.
        bool Busy
        {
            get { return bworker.IsBusy || bworker2.IsBusy; }
        }

        private void openbitmap_Click(object sender, EventArgs e)
        {
            if (Busy)
                return;
            if (bmpfd.ShowDialog() == DialogResult.OK)
            {
                // open a bitmap, as a copy so the file is not kept open
                using (Bitmap opened = new Bitmap(bmpfd.FileName))
                    image = new Bitmap(opened);
                // disable the bworker button
                process.Enabled = false;
                t_width.Text = image.Width.ToString();
                t_height.Text = image.Height.ToString();
                // Keeps the size in step with the loaded bitmap, so Write SAT covers every pixel.
                W = image.Width;
                H = image.Height;
                PicBox.Image = image;
                writebitmap.Enabled = true;
            }
        }

        private void writesat_Click(object sender, EventArgs e)
        {
            if (Busy)
                return;
            // basic file destination dialog
            if (Satsfd.ShowDialog() == DialogResult.OK)
            {
                // set where to write and start the second background worker.
                Satfile = Satsfd.FileName;
                // Satfile now points at the output, so a later Process reads the file just
                // written. The picture box lets go of the image while the worker reads it.
                PicBox.Image = null;
                bworker2.RunWorkerAsync();
            }
        }

        private void bworker2_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Progress percentage.
            int total = W * H;
            // Progress is 100 / (W * H) * tcounter. For a 200-pixel image the last pixel gives
            // 99.5, which rounds to 100.
            int tcounter = 0;
            // Create a file for writing
            BinaryWriter Bwrtr = new BinaryWriter(File.Create(Satfile));
            // Same row-major order as the reader, so a written file reads back with the same
            // layout.
            for (int h = 0; h <= H - 1; h++)
            {
                for (int w = 0; w <= W - 1; w++)
                {
                    // get pixel color
                    Color pixelc = image.GetPixel(w, h);
                    // This mapping is the inverse of the one in bworker_DoWork. Any other colour
                    // keeps only its red channel, e.g. (120, 50, 50) becomes 120, so green and
                    // blue are lost.
                    Byte tbyt = 0;
                    // comparing the color to write special colors to the .sat file.
                    if (pixelc == System.Drawing.Color.FromArgb(0, 0, 0))
                        tbyt = 255;
                    else if (pixelc == System.Drawing.Color.FromArgb(255, 0, 0))
                        tbyt = 10;
                    else if (pixelc == System.Drawing.Color.FromArgb(255, 255, 255))
                        tbyt = 0;
                    else if (pixelc == System.Drawing.Color.FromArgb(0, 255, 0)) // special byte.
                        tbyt = 70;
                    else // writing pure color.
                        tbyt = pixelc.R;
                    // write 1 byte per pixel. This works for my sat files. can't guarentee it works everywhere.
                    Bwrtr.Write(tbyt);
                    // Reported once per pixel, which matches the reader's progress scale.
                    bworker2.ReportProgress(Convert.ToInt32(Math.Round(((100F / total) * tcounter), 0)));
                    tcounter++;
                }
            }
            // flush bytes at end.
            Bwrtr.Close();
        }

        private void bworker2_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            pbar.Value = e.ProgressPercentage;
        }

        private void bworker2_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            PicBox.Image = image;
            //notify writing completion, or why it failed.
            if (e.Error != null)
                MessageBox.Show("Writing the sat file failed: " + e.Error.Message);
            else
                MessageBox.Show("Done writing .sat file");
        }

        private void writebitmap_Click(object sender, EventArgs e)
        {
            // this could be dangerous with 50k*50k maps.
            if (Busy)
                return;
            if (bmpsfd.ShowDialog() == DialogResult.OK)
            {
                // Saves the image, whether it came from a sat file or a loaded bitmap.
                image.Save(bmpsfd.FileName);
                MessageBox.Show("Saved bitmap");
            }
        }
    }
}
