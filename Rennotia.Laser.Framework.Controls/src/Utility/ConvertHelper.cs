/*
 * Maps true to 1 and false to 0 as a ushort.
 */
namespace Rennotia.Laser.Framework.Controls.Utility
{
    public static class ConvertHelper
    {
        public static ushort BoolToUshort(bool value)
        {
            return value ? (ushort)1 : (ushort)0;
        }
    }
}
