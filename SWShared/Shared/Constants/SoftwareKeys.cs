/*
 * Holds a single key value as a string constant, plus an empty constructor.
 */
namespace ElviTec.Core.Shared.Constants
{
    public class SoftwareKeys
    {
        public const string keyMax10 = "1";

        public SoftwareKeys()
        {
        }
    }
}
