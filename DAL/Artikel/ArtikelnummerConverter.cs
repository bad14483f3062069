/*
 * Converts article numbers between the 20-character zero-padded stored form and the displayed form
 * without leading zeros; a value made only of zeros shows as an empty string.
 */
namespace DAL.Artikel
{
    /// <summary>
    /// ArtikelnummerConverter
    /// </summary>
    public class ArtikelnummerConverter
    {
        private static char[] Zeros = new char[]{'0'};
        private static string _Zeros = "00000000000000000000";

        public static string ToView(string DBValue)
        {
            return DBValue.TrimStart(Zeros);
        }
 
        public static string ToDBValue(string View)
        {
            View = View.TrimStart(Zeros);
            // For example, '0042' becomes eighteen zeros followed by '42'. More than 20 digits
            // left after trimming makes Substring throw.
            return _Zeros.Substring(0,20-View.Length)+View;
        }

        public static string GetNextDBValue(string DBValue)
        {
            // int.Parse accepts the leading zeros, but a value beyond int.MaxValue throws
            // OverflowException.
            int nextnummer = int.Parse(DBValue);
            return ToDBValue((nextnummer+1).ToString());
        }


    }
}
