/*
 * Holds sixteen attribute names and sixteen colour strings as static properties, so one copy is
 * shared by the whole process. do_Function.Configuration fills all of them, either from config.cfg
 * or from the built-in defaults it writes to a new file. Name slot n pairs with colour slot n.
 * Every property is null until Configuration runs.
 */
namespace SatConverter
{
    public class ConfigData
    {
        /// <summary>
        /// A name is one word. The parser keeps only the first space-separated token after '=', so
        /// "Stairs Up" would be stored as "Stairs".
        /// </summary>
        public static string attr1_name { get; set; }
        public static string attr2_name { get; set; }
        public static string attr3_name { get; set; }
        public static string attr4_name { get; set; }
        public static string attr5_name { get; set; }
        public static string attr6_name { get; set; }
        public static string attr7_name { get; set; }
        public static string attr8_name { get; set; }
        public static string attr9_name { get; set; }
        public static string attr10_name { get; set; }
        public static string attr11_name { get; set; }
        public static string attr12_name { get; set; }
        public static string attr13_name { get; set; }
        public static string attr14_name { get; set; }
        public static string attr15_name { get; set; }
        public static string attr16_name { get; set; }

        /// <summary>
        /// A colour holds the five space-separated tokens after '=', such as "Color [A=255, R=0,
        /// G=0, B=0]". It is stored as text and is not parsed into a colour value here.
        /// </summary>
        public static string attr1_color { get; set; }
        public static string attr2_color { get; set; }
        public static string attr3_color { get; set; }
        public static string attr4_color { get; set; }
        public static string attr5_color { get; set; }
        public static string attr6_color { get; set; }
        public static string attr7_color { get; set; }
        public static string attr8_color { get; set; }
        public static string attr9_color { get; set; }
        public static string attr10_color { get; set; }
        public static string attr11_color { get; set; }
        public static string attr12_color { get; set; }
        public static string attr13_color { get; set; }
        public static string attr14_color { get; set; }
        public static string attr15_color { get; set; }
        public static string attr16_color { get; set; }
    }
}
