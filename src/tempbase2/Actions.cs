/*
 * Declares the log action codes and the FDA permission names. An action's hundreds digit is its
 * log category, so integer division by 100 gives the category: LOGIN = 211 gives 211 / 100 = 2,
 * and FIRMWAREUPGRADE = 401 gives 4.
 */
namespace tempbase2
{
    /// <summary>
    /// 日志动作。数值的首位是日志分类：1 系统，2 用户与 FDA，3 数据，4 设备。
    /// </summary>
    public enum Actions
    {
        SYSTEM_EVENT = 100,
        CHANGE_SYSTEM_OPTINOS = 101,
        BACKUPDATABASE = 102,
        RESTOREDATABASE = 103,
        CHANGE_SECURITY_POLICY = 200,
        CHANGE_PASSWORD = 201,
        ADD_MEANING = 202,
        EDIT_MEANING = 203,
        DELETE_MEANING = 204,
        CHANGE_USER_MEANING = 205,
        SIGN_DATA = 206,
        ADD_USER = 207,
        CHANGE_USER_STATUS = 208,
        RESET_PASSWORD = 209,
        CHANGE_USER_PERMISSION = 210,
        LOGIN = 211,
        DOWNLOAD_DATA = 300,
        IMPORT_DATA = 301,
        DELETE_RECORD = 302,
        CONFIGURE_DEVICE = 400,
        FIRMWAREUPGRADE = 401
    }

    /// <summary>
    /// FDA 权限名，按名字存取。
    /// </summary>
    public enum Permissions
    {
        SIGN_DATA,
        DELETE_DATA
    }
}
