/*
 * Reads, creates and writes a grid of 16-bit heights held in Form1's shared static fields Jarray,
 * MapX and MapY. Jarray[Row][Column] holds Y rows of X values, stored in the file row by row with
 * each value's high byte first. LoadFromFile and Newfile fill Jarray and set MapX and MapY, and
 * SaveFile reads them back, so one of the first two must run before it. Each method reports
 * success or an exception message in a message box instead of throwing.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
namespace SET_Shty_editing_tool_
{
    class Filework
    {
        public static void LoadFromFile(string Filename, int X, int Y)
        {
            try
            {
                // FileMode.Open throws if the file is missing; the catch below shows that message
                // and leaves the shared map unchanged.
                using (BinaryReader ShtReader = new BinaryReader(File.Open(Filename, FileMode.Open)))
                {
                    // The file must hold X*Y values, so the outer loop makes one pass. The grid is
                    // read aside and replaces Jarray only when it is whole.
                    if (ShtReader.BaseStream.Length != 2L * X * Y)
                        throw new InvalidDataException("The file does not hold " + X + " by " + Y + " heights.");
                    ushort[][] Map = new ushort[Y][];
                    while (ShtReader.BaseStream.Position < ShtReader.BaseStream.Length)
                    {
                    //START
                        for (int Row = 0; Row < Y; Row++) //from the (0,0) block in the map we start reading... 
                        {
                            Map[Row] = new ushort[X];
                            for (int Column = 0; Column < X; Column++)
                            {
                                ushort Reading = ShtReader.ReadUInt16();
                                Byte[] ReadBytes = BitConverter.GetBytes(Reading);
                                // ReadUInt16 gives the value with its low byte first, and
                                // reversing the bytes swaps them, so bytes 0x01 0x02 in the file
                                // give 0x0102, that is 258.
                                Array.Reverse(ReadBytes);
                                Reading = BitConverter.ToUInt16(ReadBytes, 0);
                                Map[Row][Column] = Reading;
                                
                            }
                        }
                    //END
                    }
                    Form1.Jarray = Map;
                }
                //Prepare global variables
                Form1.MapX = X;
                Form1.MapY = Y;
                MessageBox.Show("Process Complete");
            }
            catch (Exception Exc)
            {
                MessageBox.Show(Exc.Message);
            }
        }
        public static void Newfile(string BaseHeight, int X, int Y)
        {
            try
            {
                // The typed height is in metres and is kept in hundredths, so "12.5" becomes 1250;
                // text that is not a number throws and is reported by the catch.
                decimal RealBaseHeight=Convert.ToDecimal(BaseHeight)*100;
                // Above 65535 no grid is built, and the old map and its size stay.
                if (RealBaseHeight <= ushort.MaxValue)
                {
                    // Convert rounds any part below a hundredth to the nearest whole value, and a
                    // negative height throws OverflowException here.
                    ushort BaseHeightushort = Convert.ToUInt16(RealBaseHeight);
                    // Built aside, so a size that fails leaves the old map whole.
                    ushort[][] Map = new ushort[Y][];
                    for (int Row = 0; Row < Y; Row++)
                    {
                        Map[Row] = new ushort[X];
                        for (int Column = 0; Column < X; Column++)
                        {
                            Map[Row][Column] = BaseHeightushort;

                        }
                    }
                    Form1.Jarray = Map;
                }
                else
                {
                    MessageBox.Show("The base height can be at most 655.35 m.");
                    return;
                }
                Form1.MapX = X;
                Form1.MapY = Y;
                MessageBox.Show("Process Compleete");
            }
            catch (Exception Exc)
            {
                MessageBox.Show(Exc.Message);
            }

        }
        public static void SaveFile(string Filename)
        {
            try
            {
                int Y = Form1.MapY;
                int X = Form1.MapX;
                // File.Create replaces any existing file of that name.
                using (BinaryWriter ShtWriter = new BinaryWriter(File.Create(Filename)))
                {
                    for (int Row = 0; Row < Y; Row++)
                    {
                        for (int Column = 0; Column < X; Column++)
                        {
                            ushort Writing = Form1.Jarray[Row][Column];
                            Byte[] WriteBytes = BitConverter.GetBytes(Writing);
                            // Swapping before a little-endian Write puts the high byte first, the
                            // same order LoadFromFile expects.
                            Array.Reverse(WriteBytes);
                            Writing = BitConverter.ToUInt16(WriteBytes, 0);
                            ShtWriter.Write(Writing);
                        }
                    }
                }
                MessageBox.Show("Process Complete");
            }
            catch(Exception Exc)
            {
                // Unlike the other two methods, this also shows the stack trace along with the
                // message.
                MessageBox.Show(Exc.Message+"\n"+Exc.StackTrace);
            }
        }
    }
}
