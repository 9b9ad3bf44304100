/*
 * Plain data holder pairing a version string with a path and description.
 */
namespace QuariNex.Data
{
    public class Versions
    {
        public string version { get; set; }
        public string versionPath { get; set; }
        public string describe { get; set; }
    }
}
