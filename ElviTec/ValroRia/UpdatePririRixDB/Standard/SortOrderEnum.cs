/*
 * Four sort keys numbered 0 to 3, starting with departmentCode.
 */
namespace ElviTec.ValroRia.UpdatePririRixDB.Standard {
    public enum SortOrderEnum {
        departmentCode = 0,
        locationCode,
        modelCode,
        unitCode
    }
}
