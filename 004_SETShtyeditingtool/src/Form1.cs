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

        // Open a sht file of X by Y cells
        private void opensht_Click(object sender, EventArgs e)
        {
            if (SHTFD.ShowDialog() == DialogResult.OK)
            {
                Filework.LoadFromFile(SHTFD.FileName, Convert.ToInt32(t_x.Text), Convert.ToInt32(t_y.Text));
            }
        }

        // New map at the base height in metres
        private void newmap_Click(object sender, EventArgs e)
        {
            Filework.Newfile(t_baseheight.Text, Convert.ToInt32(t_x.Text), Convert.ToInt32(t_y.Text));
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
