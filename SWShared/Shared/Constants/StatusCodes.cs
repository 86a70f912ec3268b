/*
 * Gives the upper-case status words for open, closed and scheduled records, plus a no-filter
 * value.
 */
namespace ElviTec.Core.Shared.Constants
{
    public class StatusCodes
    {
        public const string statusOpen = "OPEN";
        public const string statusClosed = "CLOSED";
        public const string statusScheduled = "SCHEDULED";
        public const string statusNoFilter = "NO FILTER";
    }
}
