/*
 * Holds one record's four text fields, each starting empty rather than null.
 */
namespace MapPrez
{
    public class DataFromCSV
    {
        public string CompleteAddress = string.Empty;
        public string Category = string.Empty;
        public string TitleText = string.Empty;
        public string UserLink1 = string.Empty;
    }
}
