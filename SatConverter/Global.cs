/*
 * Static settings shared by the whole process: two IDs, an attribute ID and a flag for converting
 * several files.
 */
namespace SatConverter
{
    public class Global
    {
        public static int selectedID { get; set; }
        public static int bitmapID { get; set; }
        public static bool convert_multiple{ get; set; }
        public static int attributeID { get; set; }
    }
}
