/*
 * Reads a width, height, integer value and base filename from the console, then writes two raw
 * files with one entry per cell, width times height cells in all: the .sht file repeats the value
 * times 100 as a two-byte word, and the .sat file holds zero bytes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SimpleShtBuilder
{
    class Program
    {
        static void Main(string[] args)
        {
            int w = 0;
            int h = 0;
            short posH = 0;
            string filename = "";

            Console.Write("Width : ");
            w = Convert.ToInt32(Console.ReadLine());

            Console.Write("Height : ");
            h = Convert.ToInt32(Console.ReadLine());

            Console.Write("Global Pos_H : ");
            posH = Convert.ToInt16(Console.ReadLine());

            Console.Write("Filename (without extension) : ");
            filename = Console.ReadLine();

            // posH * 100 is an int, so GetBytes returns four little-endian bytes. Only the low 16
            // bits are kept, so results outside the 16-bit range wrap. For example, 5 gives 500 =
            // 0x01F4.
            byte[] bytePosH = BitConverter.GetBytes(posH * 100);
            List<byte> shtTemp = new List<byte>();

            // Adds index 1 before index 0, so each cell stores the high byte first: 500 gives 0x01
            // then 0xF4, and the file is w*h*2 bytes.
            for (int i = 0; i < w*h; i++)
            {
                shtTemp.Add(bytePosH[1]);
                shtTemp.Add(bytePosH[0]);
            }

            // File.Create replaces any existing file of that name.
            using (BinaryWriter writer = new BinaryWriter(File.Create(filename + ".sht")))
            {
                writer.Write(shtTemp.ToArray());
            }
            List<byte> satTemp = new List<byte>();
            // Writes one zero byte per cell, half the size of the .sht file.
            for (int i = 0; i < w*h; i++)
            {
                satTemp.Add(0);
            }

            using (BinaryWriter writer = new BinaryWriter(File.Create(filename + ".sat")))
            {
                writer.Write(satTemp.ToArray());
            }

            Console.WriteLine("Done");
        }
    }
}
