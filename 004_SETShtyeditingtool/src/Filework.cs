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
                using (BinaryReader TestMap = new BinaryReader(File.Open(Filename, FileMode.Open)))
                {
                    Form1.Jarray = new ushort[Y][];
                    // The outer loop refills the whole grid while bytes remain, so a file larger
                    // than X*Y values leaves only the last full pass; a short file throws at end
                    // of stream and the catch drops it silently.
                    while (TestMap.BaseStream.Position < TestMap.BaseStream.Length)
                    {
                    //START
                        for (int Value2 = 0; Value2 < Y; Value2++) //from the (0,0) block in the map we start reading... 
                        {
                            Form1.Jarray[Value2] = new ushort[X];
                            for (int Value1 = 0; Value1 < X; Value1++)
                            {
                                ushort Reading = TestMap.ReadUInt16();
                                Byte[] ReadBytes = BitConverter.GetBytes(Reading);
                                // BinaryReader reads little-endian, so swapping the two bytes
                                // turns the file's big-endian value into the host value; e.g.
                                // bytes 01 F4 give 500.
                                Array.Reverse(ReadBytes);
                                Reading = BitConverter.ToUInt16(ReadBytes, 0);
                                Form1.Jarray[Value2][Value1] = Reading;
                                
                            }
                        }
                    //END
                    }
                }
                //Prepare global variables
                Form1.MapX = X;
                Form1.MapY = Y;
                MessageBox.Show("Process Complete");
            }
            catch
            { }
        }
        public static void Newfile(string BaseHeight, int X, int Y)
        {
            try
            {
                // Metres to centimetres: "12.5" gives 1250; Convert.ToUInt16 rounds fractional
                // centimetres and throws on negative values.
                decimal RealBaseHeight=Convert.ToDecimal(BaseHeight)*100;
                // Above 65535 no grid is built, yet MapX and MapY are still set below, so they can
                // disagree with Jarray.
                if (RealBaseHeight <= 65535)
                {
                    ushort BaseHeightushort = Convert.ToUInt16(RealBaseHeight);
                    Form1.Jarray = new ushort[Y][];
                    for (int Value2 = 0; Value2 < Y; Value2++)
                    {
                        Form1.Jarray[Value2] = new ushort[X];
                        for (int Value1 = 0; Value1 < X; Value1++)
                        {
                            Form1.Jarray[Value2][Value1] = BaseHeightushort;

                        }
                    }
                }
                Form1.MapX = X;
                Form1.MapY = Y;
                MessageBox.Show("Process Compleete");
            }
            catch
            { }

        }
        public static void SaveFile(string Filename)
        {
            try
            {
                // Dimensions come from the last load or new map; Jarray must hold at least MapY
                // rows of MapX values.
                int Y = Form1.MapY;
                int X = Form1.MapX;
                using (BinaryWriter SaveFile = new BinaryWriter(File.Create(Filename)))
                {
                    for (int Value2 = 0; Value2 < Y; Value2++)
                    {
                        for (int Value1 = 0; Value1 < X; Value1++)
                        {
                            ushort Writing = Form1.Jarray[Value2][Value1];
                            Byte[] WriteBytes = BitConverter.GetBytes(Writing);
                            // Swapped before writing because BinaryWriter emits little-endian;
                            // this keeps files big-endian and symmetric with loading.
                            Array.Reverse(WriteBytes);
                            Writing = BitConverter.ToUInt16(WriteBytes, 0);
                            SaveFile.Write(Writing);
                        }
                    }
                }
                MessageBox.Show("Process Complete");
            }
            catch(Exception Exc)
            {
                MessageBox.Show(Exc.Message+"\n"+Exc.StackTrace);
            }
        }
    }
}
