/*
 * Sets up the working folder and the attribute table, parses .sat file names, and converts .sat
 * grids between two bytes per cell and one byte per cell. Configuration creates the Bitmap folder,
 * error.log and config.cfg when they are missing and fills the shared ConfigData properties, so it
 * has to run before anything reads them. sat_Input splits a path into the fields that Convert_SAT
 * takes, and Convert_SAT writes its result next to the source file. On any exception all three
 * hand it to Errorlog on a new thread and return a failure value straight away.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace SatConverter
{
    public class do_Function
    {
        /// <summary>
        /// Returns true once name and colour slot 16 are filled, either from an existing config.cfg
        /// or from the defaults it writes. It returns false after a message box when the entries
        /// are missing, or after logging when anything throws. Every path is relative to the
        /// current working directory.
        /// </summary>
        public static bool Configuration()
        {
            try
            {
                if (!Directory.Exists("Bitmap"))
                {
                    Directory.CreateDirectory("Bitmap");
                }

                // error.log is created empty here so it exists before anything is logged; Errorlog
                // only appends to it.
                if (!File.Exists("error.log"))
                {
                    File.Create("error.log").Close();
                }

                // exists is decided before the file is created, so a config.cfg made empty just
                // now goes to the default-writing branch and is never parsed.
                bool exists = true;

                if (!File.Exists("config.cfg"))
                {
                    exists = false;
                    File.Create("config.cfg").Close();
                }

                if (exists)
                {
                    // Read as UTF-8, the same encoding the default branch writes with.
                    string[] lines = File.ReadAllLines("config.cfg", Encoding.UTF8);
                    string[] tempNames = new string[16];
                    string[] tempColors = new string[16];
                    // linenum counts the lines the scan has passed; once the header is found, it
                    // points at the line just after it.
                    int linenum = 0;

                    bool foundATTR = false;
                    // Looks for a line that is exactly "[ATTRIBUTES]", with no surrounding spaces.
                    // If no line matches, tempNames stays all null and the slot 16 check below
                    // returns false.
                    foreach (string str in lines)
                    {
                        if(str != "[ATTRIBUTES]")
                        {
                            linenum++;
                        }
                        else
                        {
                            foundATTR = true;
                            linenum++;
                        }

                        if(foundATTR)
                        {
                            int r = 0;

                            // Reads the sixteen lines straight after the header, one entry per
                            // line. The attrN labels left of '=' are never checked, so line order
                            // alone decides which slot a value fills. If fewer than sixteen lines
                            // follow the header, IndexOutOfRange lands in the catch.
                            for (int i = 0; i < 16; i++)
                            {
                                string[] _Line = lines[linenum].Split(' ');
                                bool foundSplit = false;
                                // Keeps the first non-empty token after a standalone "=": "attr1 =
                                // Walkable" splits into attr1, =, Walkable and yields Walkable.
                                // Without spaces around '=' no token equals "=", so nothing is
                                // taken from that line. Double spaces produce empty tokens, and
                                // those are skipped.
                                foreach (string _string in _Line)
                                {
                                    if (_string == "=")
                                    {
                                        foundSplit = true;
                                    }

                                    if (foundSplit == true && _string != "" && _string != "=")
                                    {
                                        tempNames[r] = _string;
                                        // r moves on only when a value is found. If one line has
                                        // no value, every later value lands one slot earlier and
                                        // the last slot stays null.
                                        r += 1;
                                        break;
                                    }
                                }

                                linenum++;
                            }

                            // Ends the outer scan after the first matching header, so any later
                            // "[ATTRIBUTES]" line is ignored.
                            break;
                        }
                    }

                    // The colour pass scans again from the top with the same counting, so the two
                    // sections may come in either order.
                    linenum = 0;

                    bool foundCLR = false;
                    foreach (string str in lines)
                    {
                        if (str != "[COLORS]")
                        {
                            linenum++;
                        }
                        else
                        {
                            foundCLR = true;
                            linenum++;
                        }

                        if (foundCLR)
                        {
                            int r = 0;

                            for (int i = 0; i < 16; i++)
                            {
                                // Uses the same token rule as the names, and r shifts the same way
                                // when a line has no value.
                                string[] _Line = lines[linenum].Split(' ');
                                bool foundSplit = false;
                                int tokenIndex = 0;

                                foreach (string _string in _Line)
                                {
                                    if (_string == "=")
                                    {
                                        foundSplit = true;
                                    }

                                    if (foundSplit == true && _string != "" && _string != "=")
                                    {
                                        // Joins the matching token with the four tokens after it.
                                        // "Color [A=255, R=0, G=0, B=0]" splits into Color,
                                        // [A=255,, R=0,, G=0,, B=0] and is rebuilt as the same
                                        // string. If fewer than four tokens follow, this throws
                                        // IndexOutOfRange; any extra tokens are dropped.
                                        tempColors[r] = (_Line[tokenIndex]) + " " + (_Line[tokenIndex + 1]) + " " + (_Line[tokenIndex + 2]) + " " + (_Line[tokenIndex + 3]) + " " + (_Line[tokenIndex + 4]);
                                        r += 1;
                                        break;
                                    }

                                    // tokenIndex follows the foreach position so that the tokens
                                    // after the match can be reached by index.
                                    tokenIndex += 1;
                                }

                                linenum++;
                            }

                            break;
                        }
                    }

                    // Slot n of each temporary array goes to attr(n+1). A slot left null
                    // overwrites any earlier value with null.
                    ConfigData.attr1_name = tempNames[0];
                    ConfigData.attr1_color = tempColors[0];

                    ConfigData.attr2_name = tempNames[1];
                    ConfigData.attr2_color = tempColors[1];

                    ConfigData.attr3_name = tempNames[2];
                    ConfigData.attr3_color = tempColors[2];

                    ConfigData.attr4_name = tempNames[3];
                    ConfigData.attr4_color = tempColors[3];

                    ConfigData.attr5_name = tempNames[4];
                    ConfigData.attr5_color = tempColors[4];

                    ConfigData.attr6_name = tempNames[5];
                    ConfigData.attr6_color = tempColors[5];

                    ConfigData.attr7_name = tempNames[6];
                    ConfigData.attr7_color = tempColors[6];

                    ConfigData.attr8_name = tempNames[7];
                    ConfigData.attr8_color = tempColors[7];

                    ConfigData.attr9_name = tempNames[8];
                    ConfigData.attr9_color = tempColors[8];

                    ConfigData.attr10_name = tempNames[9];
                    ConfigData.attr10_color = tempColors[9];

                    ConfigData.attr11_name = tempNames[10];
                    ConfigData.attr11_color = tempColors[10];

                    ConfigData.attr12_name = tempNames[11];
                    ConfigData.attr12_color = tempColors[11];

                    ConfigData.attr13_name = tempNames[12];
                    ConfigData.attr13_color = tempColors[12];

                    ConfigData.attr14_name = tempNames[13];
                    ConfigData.attr14_color = tempColors[13];

                    ConfigData.attr15_name = tempNames[14];
                    ConfigData.attr15_color = tempColors[14];

                    ConfigData.attr16_name = tempNames[15];
                    ConfigData.attr16_color = tempColors[15];

                    // Slot 16 can be filled only if all sixteen lines produced a value, because r
                    // advances only on a match. Testing slot 16 alone therefore covers the whole
                    // section.
                    if ((ConfigData.attr16_name != null) && (ConfigData.attr16_color != null))
                    {
                        return true;
                    }
                    else
                    {
                        MessageBox.Show("Unable to read configfile.");
                        return false;
                    }
                }
                else
                {
                    // Layout: header, 16 name lines, blank, header, 16 colour lines, then footer
                    // lines. The parser only reads the sixteen lines after each header, so the
                    // footer is never taken as an entry. ConfigData gets the values right of the
                    // '=', as a parsed read gives them.
                    string[] content = new string[41];

                    content[0] = "[ATTRIBUTES]";
                    content[1] = "attr1 = " + (ConfigData.attr1_name = "Walkable");
                    content[2] = "attr2 = " + (ConfigData.attr2_name = "Peace");
                    content[3] = "attr3 = " + (ConfigData.attr3_name = "ProducePublic");
                    content[4] = "attr4 = " + (ConfigData.attr4_name = "ProducePrivate");
                    content[5] = "attr5 = " + (ConfigData.attr5_name = "StairsUP");
                    content[6] = "attr6 = " + (ConfigData.attr6_name = "StairsDOWN");
                    content[7] = "attr7 = " + (ConfigData.attr7_name = "WAR");
                    content[8] = "attr8 = " + (ConfigData.attr8_name = "FreePK");
                    content[9] = "attr9 = " + (ConfigData.attr9_name = "flag8");
                    content[10] = "attr10 = " + (ConfigData.attr10_name = "flag9");
                    content[11] = "attr11 = " + (ConfigData.attr11_name = "flag10");
                    content[12] = "attr12 = " + (ConfigData.attr12_name = "flag11");
                    content[13] = "attr13 = " + (ConfigData.attr13_name = "flag12");
                    content[14] = "attr14 = " + (ConfigData.attr14_name = "flag13");
                    content[15] = "attr15 = " + (ConfigData.attr15_name = "flag14");
                    content[16] = "attr16 = " + (ConfigData.attr16_name = "Unwalkable");
                    content[17] = "";
                    content[18] = "[COLORS]";
                    content[19] = "attr1 = " + (ConfigData.attr1_color = "Color [A=255, R=255, G=255, B=255]");
                    content[20] = "attr2 = " + (ConfigData.attr2_color = "Color [A=255, R=124, G=252, B=0]");
                    content[21] = "attr3 = " + (ConfigData.attr3_color = "Color [A=255, R=102, G=205, B=170]");
                    content[22] = "attr4 = " + (ConfigData.attr4_color = "Color [A=255, R=100, G=149, B=237]");
                    content[23] = "attr5 = " + (ConfigData.attr5_color = "Color [A=255, R=0, G=191, B=255]");
                    content[24] = "attr6 = " + (ConfigData.attr6_color = "Color [A=255, R=128, G=0, B=128]");
                    content[25] = "attr7 = " + (ConfigData.attr7_color = "Color [A=255, R=255, G=127, B=80]");
                    content[26] = "attr8 = " + (ConfigData.attr8_color = "Color [A=255, R=255, G=0, B=0]");
                    content[27] = "attr9 = " + (ConfigData.attr9_color = "Color [A=255, R=255, G=255, B=255]");
                    content[28] = "attr10 = " + (ConfigData.attr10_color = "Color [A=255, R=255, G=255, B=255]");
                    content[29] = "attr11 = " + (ConfigData.attr11_color = "Color [A=255, R=255, G=255, B=255]");
                    content[30] = "attr12 = " + (ConfigData.attr12_color = "Color [A=255, R=255, G=255, B=255]");
                    content[31] = "attr13 = " + (ConfigData.attr13_color = "Color [A=255, R=255, G=255, B=255]");
                    content[32] = "attr14 = " + (ConfigData.attr14_color = "Color [A=255, R=255, G=255, B=255]");
                    content[33] = "attr15 = " + (ConfigData.attr15_color = "Color [A=255, R=255, G=255, B=255]");
                    content[34] = "attr16 = " + (ConfigData.attr16_color = "Color [A=255, R=0, G=0, B=0]");
                    content[35] = "";
                    content[36] = "";
                    content[37] = "*************************************************************************";
                    content[38] = "* Last Chaos .sat Multitool by Dan Moore, 2015 /// Generated Configfile *";
                    content[39] = "*************************************************************************";
                    content[40] = "Only change the values right of the '='; Colors to be filled in as ARGB. ";

                    // Overwrites the empty file created above. If the write throws, the ConfigData
                    // defaults are already set, but the catch still returns false.
                    File.WriteAllLines("config.cfg", content, Encoding.UTF8);
                    // Both properties were just given non-null literals, so this branch returns
                    // true whenever the write succeeds.
                    if ((ConfigData.attr16_name != null) && (ConfigData.attr16_color != null))
                    {
                        return true;
                    }
                    else
                    {
                        MessageBox.Show("Unable to read configfile.");
                        return false;
                    }
                }
            }
            catch (Exception err_configuration)
            {
                // Logging runs on a new thread that is not awaited, so false is returned at once
                // and Errorlog's message box appears from that thread.
                new Thread(() => 
                {
                    Errorlog(err_configuration);
                }).Start();
                return false;
            }
        }

        /// <summary>
        /// Returns eight strings: [0] the full path, [1] the file name, [2] the leading name,
        /// [3]-[5] the last three fields before the extension, [6] dropid as text, and [7] "true"
        /// or "false" for whether [3]-[5] all parse as Int32.
        /// </summary>
        public static string[] sat_Input(string satfile, int dropid)
        {
            string []input = new string[8];
            try
            {
                input[0] = satfile;
                // Only '\' is treated as a separator. A path written with '/' stays whole and is
                // used as the file name.
                string[] temp = satfile.Split('\\');
                input[1] = temp[temp.Length - 1];

                // Example: "my_map_512_256_0.sat" splits into my, map, 512, 256, 0, sat (length
                // 6). [2] becomes "my_map" and [3]-[5] become 512, 256 and 0. The extension is
                // always the last field and is dropped.
                string[] splitString = temp[temp.Length - 1].Split('_', '.');
                input[2] = splitString[0];

                // Joins every field except the last four back together with '_', so names may
                // contain underscores. A dot inside the name comes back as '_'.
                for (int i = 1; i < splitString.Length - 4; i++)
                {
                    input[2] += "_" + (splitString[i]);
                }

                // With fewer than four fields these indexes go negative and throw. The catch then
                // returns the array as filled so far, with [7] still null. The three fields follow
                // the width, height and layer order that Convert_SAT writes into its output names.
                input[3] = splitString[splitString.Length - 4];
                input[4] = splitString[splitString.Length - 3];
                input[5] = splitString[splitString.Length - 2];
                input[6] = Convert.ToString(dropid);
                input[7] = "default";

                try
                {
                    // These parses only validate the text; the values are discarded, so callers
                    // must convert [3]-[5] themselves. Text such as "x" throws here and sets [7]
                    // to "false".
                    Convert.ToInt32(input[3]);
                    Convert.ToInt32(input[4]);
                    Convert.ToInt32(input[5]);
                    input[7] = "true";
                }
                catch
                {
                    input[7] = "false";
                }

                return input;
            }
            catch(Exception err_satdetails)
            {
                new Thread(() =>
                {
                    Errorlog(err_satdetails);
                }).Start();
                return input;
            }
        }

        /// <summary>
        /// The file size alone picks the direction. width*height*2 bytes are read as 16-bit cells
        /// and written one byte per cell, with _OLD_ in the name. width*height bytes are read as
        /// bytes and written as 16-bit cells, with _NEW_ in the name. Any other size shows a
        /// message and returns false. Output goes to worldname_OLD/NEW_width_height_layer.sat in
        /// the source folder and overwrites any existing file.
        /// </summary>
        public static bool Convert_SAT(string satpath, string worldname, int width, int height, string layer)
        {
            try
            {
                using (BinaryReader SatIn = new BinaryReader(File.Open(satpath, FileMode.Open)))
                {
                    // Rebuilds the source folder by joining every path part except the last with
                    // '\'. For example, C:\maps\a.sat gives C:\maps.
                    string[] temp = satpath.Split('\\');
                    string satout = temp[0];
                    for (int i = 1; i < temp.Length - 1; i++)
                    {
                        satout += "\\" + (temp[i]);
                    }

                    // Example: 512 by 256 is 131072 cells, so a 262144-byte file takes this branch
                    // and a 131072-byte file takes the next. If width or height is 0, both sizes
                    // are 0 and an empty file takes this branch.
                    if (SatIn.BaseStream.Length == width * height * 2)
                    {
                        satout += "\\" + (worldname) + "_OLD_" + width + "_" + height + "_" + layer + ".sat";

                        using (BinaryWriter SatOut = new BinaryWriter(File.Open(satout, FileMode.Create)))
                        {
                            // The loop reads two bytes per step until the end. The size check
                            // above guarantees an even length, so no half cell is left over.
                            SatIn.BaseStream.Position = 0;

                            while (SatIn.BaseStream.Position < SatIn.BaseStream.Length)
                            {
                                // ReadUInt16 is little-endian, so the bytes 01 80 give 32769.
                                ushort attr = SatIn.ReadUInt16();
                                byte color = 255; //white default

                                // Each single flag maps the same with or without the 32768 bit, so
                                // 1 and 32769 both become 0. A value not listed, such as 5 or
                                // 32771, becomes 255.
                                if (attr == 0 || attr == 32768)
                                {
                                    color = 255; //white
                                }
                                else if (attr == 1 || attr == 32769)
                                {
                                    color = 0; //lightgreen
                                }
                                else if (attr == 2 || attr == 32770)
                                {
                                    color = 10; //seagreen
                                }
                                else if (attr == 4 || attr == 32772)
                                {
                                    color = 20; //cornflowerblue
                                }
                                else if (attr == 8 || attr == 32776)
                                {
                                    color = 30; //deepskyblue
                                }
                                else if (attr == 16 || attr == 32784)
                                {
                                    color = 40; //purple
                                }
                                else if (attr == 32 || attr == 32800)
                                {
                                    color = 50; //coral
                                }
                                else if (attr == 64 || attr == 32832)
                                {
                                    color = 60; //red
                                }
                                else if (attr == 128 || attr == 32896)
                                {
                                    color = 70; //white
                                }
                                //NEW ADDITIONS
                                else if (attr == 3 || attr == 3)
                                {
                                    color = 10; //seagreen
                                }
                                else if (attr == 65 || attr == 65)
                                {
                                    color = 60; //red
                                }
                                else if (attr == 32833 || attr == 32833)
                                {
                                    color = 255; //white
                                }
                                else if (attr == 81 || attr == 81)
                                {
                                    color = 40; //purple
                                }
                                else
                                {
                                    color = 255; //white
                                }

                                // color is a byte, so this Write overload writes exactly one byte
                                // per cell.
                                SatOut.Write(color);
                            }

                            SatOut.Close();
                            SatIn.Close();

                            return true;
                        }
                    }
                    else if (SatIn.BaseStream.Length == width * height)
                    {
                        satout += "\\" + (worldname) + "_NEW_" + width + "_" + height + "_" + layer + ".sat";

                        using (BinaryWriter SatOut = new BinaryWriter(File.Open(satout, FileMode.Create)))
                        {
                            SatIn.BaseStream.Position = 0;

                            while (SatIn.BaseStream.Position < SatIn.BaseStream.Length)
                            {
                                byte color = SatIn.ReadByte();
                                ushort attr = 32768; //impassable default

                                // Only the single-flag codes come back, and unlisted bytes such as
                                // 5 become 32768. A round trip can therefore change values: 32769
                                // becomes 0 and then 1, and 0 becomes 255 and then 32768.
                                if (color == 255)
                                {
                                    attr = 32768; //impassable
                                }
                                else if (color == 0)
                                {
                                    attr = 1; //walkable
                                }
                                else if (color == 10)
                                {
                                    attr = 2; //peacetown
                                }
                                else if (color == 20)
                                {
                                    attr = 4; //visualonly
                                }
                                else if (color == 30)
                                {
                                    attr = 8; //producemineral
                                }
                                else if (color == 40)
                                {
                                    attr = 16; // something mining
                                }
                                else if (color == 50)
                                {
                                    attr = 32; //stairs
                                }
                                else if (color == 60)
                                {
                                    attr = 64; //war
                                }
                                else if (color == 70)
                                {
                                    attr = 128; //freepk
                                }

                                // attr is a ushort, so two little-endian bytes are written, giving
                                // the width*height*2 size back.
                                SatOut.Write(attr);
                            }
                            SatOut.Close();
                            SatIn.Close();

                            return true;
                        }
                    }
                    else
                    {
                        // Reached for any size other than the two expected, which includes a width
                        // or height that does not match the file's real dimensions.
                        MessageBox.Show("Error: Unsupported .sat Version or invalid file name!");
                        return false;
                    }
                }
            }
            catch (Exception err_convert)
            {
                new Thread(() =>
                {
                    Errorlog(err_convert);
                }).Start();
                return false;
            }
        }

        /// <summary>
        /// Appends an entry to error.log in the working folder: the local time, the exception's
        /// full text from ToString, and a blank separator line. Then it shows a message box.
        /// Callers start it on its own thread, so the box does not block them.
        /// </summary>
        public static void Errorlog(Exception e)
        {
            DateTime time = System.DateTime.Now;
            using (StreamWriter log = new StreamWriter("error.log", true))
            {
                log.WriteLine(time + " - " + e);
                log.WriteLine("");
            }
            MessageBox.Show("An error has occured, check the error.log for further details. \r\nAttempting to continue...");
        }
    }
}
