using System;
using System.Windows.Forms;

namespace SatConverter
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles and text rendering must be set before the first form is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Bitmap folder, error.log and config.cfg first; nothing runs without a readable config.
            if (!do_Function.Configuration())
            {
                return;
            }

            OpenFileDialog satfd = new OpenFileDialog();
            satfd.Filter = "Sat File|*.sat";
            satfd.Multiselect = true;
            if (satfd.ShowDialog() == DialogResult.OK)
            {
                for (int dropid = 0; dropid < satfd.FileNames.Length; dropid++)
                {
                    // do_Function splits paths on backslashes, so Unix paths are written that way too.
                    string[] input = do_Function.sat_Input(satfd.FileNames[dropid].Replace('/', '\\'), dropid);
                    if (input[7] == "true")
                    {
                        SatData sat = new SatData();
                        sat.filepath = input[0];
                        sat.satname = input[1];
                        sat.worldname = input[2];
                        sat.satwidth = Convert.ToInt32(input[3]);
                        sat.satheight = Convert.ToInt32(input[4]);
                        sat.satlayer = input[5];
                        // Writes the converted file beside the chosen one.
                        do_Function.Convert_SAT(sat.filepath, sat.worldname, sat.satwidth, sat.satheight, sat.satlayer);
                    }
                    else
                    {
                        MessageBox.Show("Not converted, the name needs world_W_H_L.sat: " + input[1]);
                    }
                }
                MessageBox.Show("Conversion done.");
            }
        }
    }
}
