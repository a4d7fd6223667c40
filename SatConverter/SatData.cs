/*
 * Groups one .sat file's path, file and world names, width, height and layer so they can be passed
 * together.
 */
namespace SatConverter
{
    public class SatData
    {
        public string filepath { get; set; }
        public string satname { get; set; }
        public string worldname { get; set; }
        public int satwidth { get; set; }
        public int satheight { get; set; }
        public string satlayer { get; set; }

    }
}
