/*
 * Editing states; Browse shares browseMode's value, so both compare equal.
 */
namespace ElviTec.Core.DataProvider
{
    public enum EditModesEnum
    {
        browseMode,
        editMode,
        addMode,
        deleteMode,
        viewMode,
        Browse = browseMode
    }
}
