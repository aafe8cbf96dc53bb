/*
 * Holds one shared DataParameter, created once and reached through Instance.
 */
namespace GridStorage
{
    public class DataParameter
    {
        public static DataParameter Instance { get; } = new DataParameter();
    }
}
