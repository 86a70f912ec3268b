/*
 * Defines the upper-case text labels used to tag attached PDF documents by kind, such as employee,
 * witness or physician statements.
 */
namespace ElviTec.Core.Shared.Constants
{
    public class PDF_FileTypes
    {
        public const string EmployeeStatement = "EMPLOYEE STATEMENT";
        public const string WitnessStatement = "WITNESS STATEMENT";
        public const string PhysicianStatement = "PHYSICIAN STATEMENT";
        public const string OtherDocument = "OTHER DOCUMENT";
        public const string ClassTest = "CLASS TEST";
    }
}
