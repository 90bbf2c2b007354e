/*
 * Shared constants: access codes 0 to 2, a module toolbar height and the day-month-year date
 * pattern.
 */
namespace Communication.Commons.Defines
{
    public class Constants
    {
        public const int NONE_ACCESS = 0;
        public const int WRITE_ABLE = 1;
        public const int READ_ABLE = 2;
        public const int MODULE_TOOLBAR_HEIGHT = 70;
        public const string DateFormat = "dd-MM-yyyy";
    }
}
