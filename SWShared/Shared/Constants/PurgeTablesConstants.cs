/*
 * Holds a single constant label naming a purge table, plus an empty constructor.
 */
namespace ElviTec.Core.Shared.Constants
{
    public class PurgeTablesConstants
    {
        public const string adjustmentEntryTables = "ADJUSTMENT ENTRY TABLE";

        public PurgeTablesConstants()
        {
        }
    }
}
