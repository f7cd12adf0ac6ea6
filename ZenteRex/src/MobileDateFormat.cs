/*
 * Shared date patterns. In custom formats "/" prints as the current culture's date separator, so
 * Json gives a two-digit day and month and a four-digit year split by that separator.
 */
namespace ZenteRex
{
    public static class MobileDateFormat
    {
        public static string Short = "dd-MM-yyyy";
        public static string Json = "dd/MM/yyyy";
    }
}
