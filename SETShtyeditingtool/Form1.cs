using System;
using System.Windows.Forms;

namespace SET_Shty_editing_tool_
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        // The map in memory, row by row: Jarray[y][x] is a height in centimetres. Filework fills and saves it.
        public static ushort[][] Jarray;
        // Size of the map in Jarray, set by the last load or new map.
        public static int MapX;
        public static int MapY;

        // The X and Y boxes; false, with a message, when either is not a number
        private bool ReadSize(out int X, out int Y)
        {
            bool read = int.TryParse(t_x.Text, out X) & int.TryParse(t_y.Text, out Y);
            if (!read)
            {
                MessageBox.Show("X and Y must be numbers.");
            }
            return read;
        }

        // Open a sht file of X by Y cells
        private void opensht_Click(object sender, EventArgs e)
        {
            int X, Y;
            if (ReadSize(out X, out Y) && SHTFD.ShowDialog() == DialogResult.OK)
            {
                Filework.LoadFromFile(SHTFD.FileName, X, Y);
            }
        }

        // New map at the base height in metres
        private void newmap_Click(object sender, EventArgs e)
        {
            int X, Y;
            if (ReadSize(out X, out Y))
            {
                Filework.Newfile(t_baseheight.Text, X, Y);
            }
        }

        // Save the map in Jarray
        private void savesht_Click(object sender, EventArgs e)
        {
            if (shtsfd.ShowDialog() == DialogResult.OK)
            {
                Filework.SaveFile(shtsfd.FileName);
            }
        }
    }
}
