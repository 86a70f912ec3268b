/*
 * Names four sort keys; by default they take the values 0 to 3 in declaration order.
 */
using System.Data.SqlClient;
using ElviTec.NorsaLia.UpdatePririRixDB.Standard;
namespace ElviTec.NorsaLia.UpdatePririRixDB.Standard
{
    public enum SortOrderEnum
    { 
        departmentCode,
        locationCode,        
        modelCode,
        unitCode
    }
}
