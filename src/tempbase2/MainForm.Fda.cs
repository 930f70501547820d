/*
 * Adds a user button that opens the UserInfo dialog modally, only when Public.EnableFDAModule is
 * true at the time InitFda runs.
 */
using tempbase2.Consts;
using tempbase2.Forms.FDA;

namespace tempbase2
{
    /// <summary>
    /// FDA 模块启用时：登录用户的信息和修改密码
    /// </summary>
    public partial class MainForm
    {
        partial void InitFda()
        {
            if (Public.EnableFDAModule)
            {
                AddNavButton(T._("用户"), (s, e) => new UserInfo(false).ShowDialog());
            }
        }
    }
}
