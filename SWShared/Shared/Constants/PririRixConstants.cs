namespace ElviTec.Core.Shared.Constants
{
    public class PririRixConstants
    {
        /// <summary>
        /// A fixed value kept for menu security reset.
        /// </summary>
        public const int ResetMenuSecurity = 98714654;
        public const string unknownCode = "UNKNOWN";

        // Name fo SQL database to connect to
        public const string initialCatalog = "PririRix";
 
   }
}
