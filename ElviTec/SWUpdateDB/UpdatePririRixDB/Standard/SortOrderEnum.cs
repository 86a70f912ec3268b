/*
 * Lists four sort keys: department, location, model or unit code.
 */
namespace ElviTec.SWUpdateDB.UpdatePririRixDB.Standard
{
    public enum SortOrderEnum
    {
        departmentCode,
        locationCode,
        modelCode,
        unitCode
    }
}
