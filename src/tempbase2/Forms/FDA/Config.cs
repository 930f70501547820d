/*
 * Opens a fixed-size dialog with five tab pages and puts a separate child form inside each page.
 * The constructor builds the controls, then sets the icon and translated captions; any exception
 * there is swallowed, so the dialog still opens with the designer's defaults. The child forms are
 * created only when the window is first shown, and each one fills its page.
 */
using System;
using System.Windows.Forms;

namespace tempbase2.Forms.FDA
{
    public partial class Config : Form
    {
        public Config()
        {
            InitializeComponent();
            init();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void init()
        {
            try
            {
                // 设定图标
                this.Icon = Consts.Segment.Icon;

                // 载入语言
                loadLang();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 载入语言
        /// </summary>
        private void loadLang()
        {
            this.Text = T._("FDA 21 CFR Part 11 模块");

            tabpUser.Text = T._("用户管理");
            tabpPermission.Text = T._("权限管理");
            tabpMeanings.Text = T._("签注管理");
            tabpSecurityPolicy.Text = T._("安全策略");
            tabpSecurityEmail.Text = T._("安全邮箱");
        }

        /// <summary>
        /// Shown fires after the dialog is on screen, so the five child forms are built then rather
        /// than in the constructor. The call order differs from the tab order, but that only
        /// changes which form is created first.
        /// </summary>
        private void Config_Shown(object sender, EventArgs e)
        {
            // 安全策略
            addForm(new SecurityPolicy(), tabpSecurityPolicy);
            // 用户管理
            addForm(new User.Manage(), tabpUser);
            // 用户权限
            addForm(new Permission.Manage(), tabpPermission);
            // 签注管理
            addForm(new Meaning(), tabpMeanings);
            // 安全邮箱
            addForm(new SecurityEmail(), tabpSecurityEmail);
        }

        /// <summary>
        /// 把窗口融合到标签容器中
        /// </summary>
        /// <param name="form"></param>
        /// <param name="page"></param>
        private void addForm(Form form, TabPage page)
        {
            // Every page is declared at the same 743x436 size, so the user page's dimensions fit
            // each page; a page given a different size would not be filled exactly.
            form.SetBounds(0, 0, tabpUser.Width, tabpUser.Height);
            page.Controls.Add(form);
            form.Show();
        }
    }
}
