/*
 * Dialog for system settings: date and time formats with a live preview, UI language, the FDA 21
 * CFR Part 11 module switch, cloud upload connection, and the general e-mail settings passed in by
 * the caller. On Load it fills texts first, then the FDA summary, then the e-mail fields from the
 * field em, and last the stored general and cloud settings. Save only writes the group whose tab
 * is selected; the general and cloud saves offer an immediate restart. Recipient deletion and FDA
 * enabling write to storage at once, outside the Save button.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Newtonsoft.Json;
using tempbase2.Conf;
using tempbase2.Consts;
using tempbase2.Utils;
using Message = tempbase2.Utils.Message;

namespace tempbase2.Forms.Misc
{
    /// <summary>
    /// 系统设置窗口（邮箱、语言等通用设置）
    /// </summary>
    public partial class SysSettings : Form
    {
        /// <summary>
        /// The caller's Email object is kept as em and is changed in place by the save, test and
        /// delete handlers. With null, the default new Email() built by the field initializer stays
        /// in use.
        /// </summary>
        public SysSettings(Email email)
        {
            InitializeComponent();
            // Replaces the icon the designer loaded from resources with the shared Segment icon.
            Icon = Segment.Icon;
            if (email != null)
                em = email;
        }

        /// <summary>
        /// Instance handle used for SaveConfig, DeleteUserInfo and Zip; the general and cloud
        /// settings go through static Db methods instead.
        /// </summary>
        Db db = Db.GetDb();

        /// <summary>
        /// Shared by the e-mail load, save, test-send and recipient-delete paths, so fields set by
        /// one handler are still present when another serializes it.
        /// </summary>
        Email em = new Email();
        bool fdaModule = false;
        /// <summary>
        /// Raised after the FDA module is enabled and a restart has been requested.
        /// </summary>
        public event Action CloseApp;

        /// <summary>
        /// 保存配置点击按钮
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Dispatch compares TabPage.Name, not the caption, so the translated tab texts set in
            // loadLang do not affect it.
            if ( tabcSettings.SelectedTab.Name == "tabpEmail")
            {
                saveEmailConf();
            }
            if (tabcSettings.SelectedTab.Name == "tabpGeneral")
            {
                saveGeneralConf();
            }
            //是否开启云
            if (Public.EnableUploadCloud == true)
            {
                // Cloud settings are saved only while the cloud feature is switched on and its tab
                // is the one selected; the IP check rejects input before anything is stored.
                if (tabcSettings.SelectedTab.Name == "uploadSet")
                {
                    if (!Public.IsIPAddress(txtID.Text.Trim()))
                    {
                        MessageBox.Show("请输入正确的IP地址：(0-255).(0-255).(0-255).(0-255)");
                        return;
                    }
                    saveUploadConf();
                }
            }
        }

        /// <summary>
        /// 基础设置的保存
        /// </summary>
        private void saveGeneralConf()
        {
            // The language combo shows display names; GetLanguageCode maps the selected name back
            // to the code that is stored.
            var conf = new General
            {
                UILanguage = Default.GetLanguageCode(cbxLanguages.Text),
                DateFormat = cbxDateFormat.Text,
                TimeFormat = cbxTimeFormat.Text
            };
            //保存基本设置数据
            var success = Db.SaveGeneralConf(conf);
            // The success and failure branches both log under the same action and differ only in
            // the message; the restart prompt below is shown in either case.
            if (success)
            {
                logger.Info(Actions.CHANGE_SYSTEM_OPTINOS, Translator._("修改了系统设置"));
            }
            else
            {
                logger.Info(Actions.CHANGE_SYSTEM_OPTINOS, Translator._("修改系统设置失败"));
            }

            DialogResult dr = Message.ShowWarningQuestion(Translator._("必须重启以使新的设置生效，是否立即重启"));
            if (dr == DialogResult.Yes)
            {
                // Set before Restart so the app closes without asking the user to confirm exiting.
                Default.ExitAppNoConfirm = true;
                Application.Restart();
            }
            // These lines still run after the restart prompt, so if the user answers No the chosen
            // date and time formats take effect in the running session through Default.
            Default.DateType = cbxDateFormat.Text;
            Default.TimeType = cbxTimeFormat.Text;
            Default.ResetDateTimeFormat();
        }

        /// <summary>
        /// 云设置的保存
        /// </summary>
        private void saveUploadConf()
        {
            // Every text value is trimmed before storing; AutoUpload follows the radio pair, where
            // manual is simply the unchecked auto option.
            var conf = new UploadConf
            {
                IPAdd = txtID.Text.Trim(),
                Port = txtPort.Text.Trim(),
                UserName = txtUser.Text.Trim(),
                Password = txtCloudPassword.Text.Trim(),
                AutoUpload = rbAutoUpload.Checked,        //是否自动上传
                DefaultUser = cbDefault.Checked,
            };

            // The result only selects which message is logged and shown; the login attempt and
            // restart prompt below happen in either case.
            var success = Db.SaveUploadConf(conf);
            if (success)
            {
                logger.Info(Actions.CHANGE_SECURITY_POLICY, Translator._("云平台参数配置成功"));
                Message.ShowInfo(Translator._("云平台参数配置成功"));
            }
            else
            {
                logger.Info(Actions.CHANGE_SECURITY_POLICY, Translator._("云平台参数配置失败"));
                Message.ShowError(Translator._("云平台参数配置失败"));
            }

            System.Threading.Tasks.Task t = new System.Threading.Tasks.Task(
                () =>
                {
                    HttpHelper.LoginCloud(String.Format("http://{0}/apiLoginAction.do", txtID.Text.Trim()), txtUser.Text.Trim(), txtCloudPassword.Text.Trim());
                }
                );
            // Started before the restart prompt, so the login attempt runs while that prompt is on
            // screen.
            t.Start();

            DialogResult dr = Message.ShowWarningQuestion(Translator._("必须重启以使新的设置生效，是否立即重启"));
            if (dr == DialogResult.Yes)
            {
                Default.ExitAppNoConfirm = true;
                Application.Restart();
            }

        }
        /// <summary>
        /// 邮箱设置的保存
        /// </summary>
        private void saveEmailConf()
        {
            try
            {
                // Non-short-circuit | evaluates all four checks; any blank field stops the save
                // and focus goes to the SMTP box regardless of which one was empty.
                if (txtSmtp.Text.Trim() == "" | txtSendAddress.Text.Trim() == "" | txtEmailPassword.Text.Trim() == "" | txt_Port.Text.Trim() == "")
                {
                    Message.ShowError(Translator._("邮箱参数不完整"));
                    txtSmtp.Focus();
                    return;
                }

                if (txtEmailPassword.Text.Trim() == string.Empty)
                {
                    Message.ShowInfo(Translator._("邮箱密码不可为空"));
                    txtEmailPassword.Focus();
                    return;
                }

                if (txtSendAddress.Text.Trim() != string.Empty)
                {
                    if (!Regex.IsMatch(txtSendAddress.Text.Trim(),
                        "^([\\w-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([\\w-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$"))
                    {
                        Message.ShowInfo(Translator._("邮箱地址错误"));
                        txtSendAddress.Focus();
                        return;
                    }
                }
                //数量校验
                int i = 0;
                // Counts checked recipients; only these are the active addresses, and between one
                // and three must be checked to save.
                for (int j = 0; j < clst_ReceiveAdd.Items.Count; j++)
                {
                    if (clst_ReceiveAdd.GetItemChecked(j)) i++;
                }
                if (i > 3)
                {
                    Message.ShowInfo(Translator._("最多可选中 3 个收件人"));
                    return;
                }
                if (i == 0)
                {
                    Message.ShowInfo(Translator._("收件人不可为空"));
                    return;
                }

                em.Smtp = txtSmtp.Text.Trim();
                em.SendAddress = txtSendAddress.Text.Trim();
                em.SendPassword = txtEmailPassword.Text.Trim();
                em.Topic = txt_Topic.Text.Trim();
                // A non-numeric port throws here and lands in the catch below, which shows a
                // generic failure message and leaves the dialog open.
                em.Port = Convert.ToInt32(txt_Port.Text.Trim());
                // Clears the flag the test-send handler may have set on this same shared object,
                // so the stored copy is never marked as a test.
                em.isTestEmail = false;
                if (chk_SSL.Checked)
                    em.Ssl = 1;
                else
                    em.Ssl = 0;

                // Attachment is encoded as Excel = 1 plus PDF = 2: none is 0, Excel only 1, PDF
                // only 2, both 3. loadEmailConf decodes the same values.
                if (chk_Excel.Checked == false && chk_Pdf.Checked == false)
                    em.Attachment = 0;
                else if (chk_Excel.Checked == true && chk_Pdf.Checked == false)
                    em.Attachment = 1;
                else if (chk_Excel.Checked == false && chk_Pdf.Checked == true)
                    em.Attachment = 2;
                else
                    em.Attachment = 3;
                // The list is rebuilt from every item in the box, unchecked ones included, with
                // Selected recording the check state so loadEmailConf can restore it.
                em.ReceiverAddressList.Clear();
                for (int j = 0; j < clst_ReceiveAdd.Items.Count; j++)
                {
                    EmailReceivedAddress e = new EmailReceivedAddress();
                    e.Addreess = clst_ReceiveAdd.Items[j].ToString();
                    e.Selected = clst_ReceiveAdd.GetItemChecked(j);
                    em.ReceiverAddressList.Add(e);
                }
                // The whole Email object is stored as JSON under the GeneralEmail key; the
                // in-memory copy Public.generalEmail is replaced only when the write succeeds.
                bool result = db.SaveConfig("GeneralEmail", JsonConvert.SerializeObject(em));
                if (result == true)
                {
                    logger.Info(Actions.CHANGE_SECURITY_POLICY, Translator._("邮箱保存成功"));
                    Message.ShowInfo(Translator._("邮箱保存成功"));
                    Public.generalEmail = em;
                }
                else
                {
                    logger.Info(Actions.CHANGE_SECURITY_POLICY, Translator._("邮箱保存失败"));
                    Message.ShowError(Translator._("邮箱保存失败"));
                }
                // Reached after both success and failure of the write, so the dialog closes either
                // way once validation has passed.
                Close();
            }
            catch (Exception)
            {
                Message.ShowInfo(Translator._("失败"));
            }
        }
        /// <summary>
        /// 发送测试邮件
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Marks the shared em as a test message; saveEmailConf resets this flag before
            // persisting.
            em.isTestEmail = true;
            if (txtSmtp.Text.Trim() == string.Empty)
            {
                Message.ShowInfo(Translator._("密码不可为空"));
                txtSmtp.Focus();
                return;
            }
            if (txtSendAddress.Text.Trim() == string.Empty)
            {
                Message.ShowInfo(Translator._("发送地址不能为空"));
                txtSendAddress.Focus();
                return;
            }
            if (txtEmailPassword.Text.Trim() == string.Empty)
            {
                Message.ShowInfo(Translator._("邮箱密码"));
                txtEmailPassword.Focus();
                return;
            }
            if (clst_ReceiveAdd.CheckedItems.Count == 0)
            {
                Message.ShowInfo(Translator._("请添加收件人邮箱"));
                return;
            }
            // Unlike the save path, the texts are copied untrimmed and nothing here is written to
            // storage; the settings are only used for this one send.
            em.Smtp = txtSmtp.Text;
            em.SendAddress = txtSendAddress.Text;
            em.SendPassword = txtEmailPassword.Text;
            em.Topic = txt_Topic.Text;
            em.Port = Convert.ToInt32(txt_Port.Text);
            // Convert.ToInt32 on the bool yields 1 or 0, the same Ssl values the save path assigns
            // explicitly.
            em.Ssl = Convert.ToInt32(chk_SSL.Checked);
            em.ReceiverAddressList.Clear();
            for (int j = 0; j < clst_ReceiveAdd.Items.Count; j++)
            {
                EmailReceivedAddress emailAdd = new EmailReceivedAddress();
                emailAdd.Addreess = clst_ReceiveAdd.Items[j].ToString();
                emailAdd.Selected = clst_ReceiveAdd.GetItemChecked(j);
                em.ReceiverAddressList.Add(emailAdd);
            }
            if (chk_Excel.Checked == false && chk_Pdf.Checked == false)
                em.Attachment = 0;
            else if (chk_Excel.Checked == true && chk_Pdf.Checked == false)
                em.Attachment = 1;
            else if (chk_Excel.Checked == false && chk_Pdf.Checked == true)
                em.Attachment = 2;
            else
                em.Attachment = 3;
            em.bodyMessage = string.Empty;
            // Clears the body and sets GeneralOrSecurity before SendEmail, which builds and sends
            // the message from em.
            em.GeneralOrSecurity = true;
            em.SendEmail();
        }

        /// <summary>
        /// 增加收件人邮箱
        /// </summary>
        private void pic_ADD_Click(object sender, EventArgs e)
        {
            while (true)
            {
                // The input box is pre-filled with "Null"; a result of exactly "Null" ends the
                // loop without adding, and every other rejected input shows a message and prompts
                // again.
                string str = InputBox.Input(Translator._("提示"), Translator._("请输入邮箱地址"), "Null").Trim();
                if (str == string.Empty)
                {
                    Message.ShowInfo(Translator._("邮箱地址错误"));
                    continue;
                }
                if (str == "Null")
                {
                    return;
                }
                if (!(Regex.IsMatch(str, "^([\\w-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([\\w-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$")))
                {
                    Message.ShowInfo(Translator._("邮箱地址错误"));
                    continue;
                }
                bool exists = false;
                // Duplicates are found by exact, case-sensitive string comparison against the
                // existing items.
                for (int j = 0; j <= clst_ReceiveAdd.Items.Count - 1; j++)
                {
                    if (clst_ReceiveAdd.Items[j].ToString() == str)
                    {
                        exists = true;
                        break;
                    }
                }
                if (exists)
                {
                    Message.ShowInfo(Translator._("名称已存在，请重新输入"));
                    continue;
                }
                // The new address is added unchecked and only in the list box; it reaches storage
                // on the next e-mail save or recipient delete.
                clst_ReceiveAdd.Items.Add(str);
                return;
            }
        }
        /// <summary>
        /// 删除收件人邮箱
        /// </summary>
        private void pic_Delete_Click(object sender, EventArgs e)
        {
            if (clst_ReceiveAdd.CheckedItems.Count == 0)
            {
                Message.ShowInfo(Translator._("请选择您要删除的邮箱"));
                return;
            }
            else if (Message.ShowConfirm(Translator._("您确定要删除吗")) == DialogResult.OK)
            {
                // Removes from the end of CheckedItems, because each Remove shrinks that
                // collection and a forward index would skip entries.
                for (int i = clst_ReceiveAdd.CheckedItems.Count - 1; i >= 0; i--)
                {
                    clst_ReceiveAdd.Items.Remove(clst_ReceiveAdd.CheckedItems[i]);
                }
                // Unlike adding, deletion is persisted at once: the recipient list is rebuilt from
                // what remains and the full em object, including any other fields already set on
                // it, is saved.
                em.ReceiverAddressList.Clear();
                for (int j = 0; j < clst_ReceiveAdd.Items.Count; j++)
                {
                    EmailReceivedAddress emailAdd = new EmailReceivedAddress();
                    emailAdd.Addreess = clst_ReceiveAdd.Items[j].ToString();
                    emailAdd.Selected = clst_ReceiveAdd.GetItemChecked(j);
                    em.ReceiverAddressList.Add(emailAdd);
                }
                bool result = db.SaveConfig("GeneralEmail", JsonConvert.SerializeObject(em));
                if (result == true)
                {
                    Public.generalEmail = em;
                }
            }
        }

        private void SysSettings_Load(object sender, EventArgs e)
        {
            // loadLang runs first because it detaches the cloud tab when the feature is off and
            // sets fonts before the values are filled in.
            loadLang();
            loadFDASummary();
            // Passes the field em; the parameter of loadEmailConf shadows the field with the same
            // object.
            loadEmailConf(em);
            this.init();
        }

        private void loadFDASummary()
        {
            rtxtFDA.Text = Translator._("FDA_DESCRIPTION");
        }

        private void init()
        {
            //读取基本配置数据
            var conf = Db.ReadGeneralConf();

            // Clearing first means only the formats from Default are offered; a stored value not
            // in that list falls back to the current Default type.
            cbxDateFormat.Items.Clear();
            cbxDateFormat.Items.AddRange(Default.AvailableDateFormats);
            cbxTimeFormat.Items.Clear();
            cbxTimeFormat.Items.AddRange(Default.AvailableTimeFormats);
            if (cbxDateFormat.Items.Contains(conf.DateFormat))
            {
                cbxDateFormat.Text = conf.DateFormat;
            }
            else
            {
                cbxDateFormat.Text = Default.DateType;
            }
            if (cbxTimeFormat.Items.Contains(conf.TimeFormat))
            {
                cbxTimeFormat.Text = conf.TimeFormat;
            }
            else
            {
                cbxTimeFormat.Text = Default.TimeType;
            }

            // The first preview uses Default's formats; from the first timer tick on, the preview
            // follows the combo selections.
            DateTime now = DateTime.Now;
            lblDate.Text = now.ToString(Default.DateType);
            lblTime.Text = now.ToString(Default.TimeType);

            // Once the module is enabled, the checkbox is shown checked and disabled so it cannot
            // be switched off here, and the configure button is enabled with it.
            chkDeployFDAModule.Checked = Public.EnableFDAModule;
            chkDeployFDAModule.Enabled = !Public.EnableFDAModule;
            btnConfigFDA.Enabled = chkDeployFDAModule.Checked;

            // Items are appended without clearing, so this relies on Load running once per form.
            // Item order follows AvailableLanguages, which the owner-draw handler also uses to
            // pick flag images by index.
            foreach (var res in Default.AvailableLanguages)
            {
                cbxLanguages.Items.Add(res.Value);
                if (res.Key == Translator.CurrLang)
                {
                    cbxLanguages.Text = res.Value;
                }
            }
            //读取连接云的属性
            txtID.Text = Public.uploadConf.IPAdd;
            txtPort.Text = Public.uploadConf.Port;
            txtUser.Text = Public.uploadConf.UserName;
            txtCloudPassword.Text = Public.uploadConf.Password;
            if (Public.uploadConf.AutoUpload)
            {
                rbAutoUpload.Checked = true;
            }
            else
            {
                rbManualUpload.Checked = true;
            }

            if (Public.uploadConf.DefaultUser)
            {
                cbDefault.Checked = true;
            }
            else
            {
                cbDefault.Checked = true;

            }
        }

        /// <summary>
        /// 判断语言是否改变
        /// </summary>
        private bool isLanguageChanged()
        {
            // Maps the selected display name back to its code and returns true only when that code
            // differs from the current language; an unmatched name returns false.
            foreach (var lang in Default.AvailableLanguages)
            {
                if (cbxLanguages.Text == lang.Value)
                {
                    if (lang.Key != Translator.CurrLang)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 载入邮箱
        /// </summary>
        private void loadEmailConf(Email em)
        {

            // A null config only sets the default port 25 and leaves the other fields as the
            // designer left them.
            if (em == null)
            {
                txt_Port.Text = "25";
                return;
            }

            txtSmtp.Text = em.Smtp;    //通讯地址
            txtSendAddress.Text = em.SendAddress;
            txtEmailPassword.Text = em.SendPassword;
            txt_Topic.Text = em.Topic;
            // A stored port of 0 is treated as unset and shown as 25.
            if (em.Port == 0)
            {
                txt_Port.Text = "25";
            }
            else
            {
                txt_Port.Text = em.Port.ToString();
            }
            chk_SSL.Checked = (em.Ssl == 0 ? false : true);
            // Decodes the attachment code written by the save path; any value other than 0, 1 or 2
            // checks both boxes, for example 3.
            if (em.Attachment == 0)
            {
                chk_Excel.Checked = false;
                chk_Pdf.Checked = false;
            }
            else if (em.Attachment == 1)
            {
                chk_Excel.Checked = true;
                chk_Pdf.Checked = false;
            }
            else if (em.Attachment == 2)
            {
                chk_Excel.Checked = false;
                chk_Pdf.Checked = true;
            }
            else
            {
                chk_Excel.Checked = true;
                chk_Pdf.Checked = true;
            }


            clst_ReceiveAdd.Items.Clear();
            foreach (var add in em.ReceiverAddressList)
            {
                // Each stored recipient is restored with its saved check state.
                clst_ReceiveAdd.Items.Add(add.Addreess, add.Selected);
            }

        }

        /// <summary>
        /// 载入文本
        /// </summary>
        private void loadLang()
        {
            this.Text = Translator._("系统设置");
            TextBox6.Text = Translator._("请填写发件人邮箱的 SMTP 服务器地址（例：新浪（smtp.sina.com)），并确保您的邮箱已经开启了 SMTP 服务");
            lb_sendEmail.Text = Translator._("发件人邮箱");
            lb_passowrd.Text = Translator._("邮箱密码");
            grpReceive.Text = Translator._("收件人邮箱");
            lb_topic.Text = Translator._("邮件主题");
            lb_Port.Text = Translator._("端口");
            lb_attachment.Text = Translator._("附件");
            btnSave.Text = Translator._("保存");
            btnTest.Text = Translator._("测试邮件");
            btnCancel.Text = Translator._("取消");

            lblDateFormat.Text = Translator._("日期格式：");
            lblTimeFormat.Text = Translator._("时间格式：");
            lblLanguage.Text = Translator._("系统语言：");

            tabcSettings.TabPages[0].Text = Translator._("基本设置");
            tabcSettings.TabPages[1].Text = Translator._("邮箱设置");
            lblDateExample.Text = Translator._("示例");
            lblTimeExample.Text = Translator._("示例");
            lb_password.Text = Translator._("密码");

            #region FDA
            tabpFDA.Text = Translator._("FDA 21 CFR Part 11 模块");
            chkDeployFDAModule.Text = Translator._("启用 FDA 21 CFR Part 11 模块");
            btnConfigFDA.Text = Translator._("配置 FDA 21 CFR Part 11 模块");
            #endregion

            #region 云平台设置
            uploadSet.Text = Translator._("云平台配置");
            lb_IP.Text = Translator._("IP地址");
            lb_Prot.Text = Translator._("端口");
            lb_name.Text = Translator._("用户名");
            lb_passowrd.Text = Translator._("密码");
            // The tab is attached or detached by setting Parent; while detached it is not shown
            // and its Save branch cannot be selected.
            if (Public.EnableUploadCloud == true)
            {
                tabcSettings.TabPages["uploadSet"].Parent = tabcSettings;
            }
            else
            {
                tabcSettings.TabPages["uploadSet"].Parent = null;
            }
            #endregion

            #region 修改字体

            // Every listed control gets Default.EnFont, replacing the Arial and Microsoft Sans
            // Serif fonts set by the designer.
            this.Font = Default.EnFont;
            tabcSettings.Font = Default.EnFont;
            //日期格式
            lblDateFormat.Font = Default.EnFont;
            cbxDateFormat.Font = Default.EnFont;
            lblDateExample.Font = Default.EnFont;
            lblDate.Font = Default.EnFont;
            //时间格式
            lblTimeFormat.Font = Default.EnFont;
            lblTimeExample.Font = Default.EnFont;
            lblTime.Font = Default.EnFont;

            btnZipDb.Font = Default.EnFont;
            btnSave.Font = Default.EnFont;
            btnCancel.Font = Default.EnFont;


            lb_SMTP.Font = Default.EnFont;
            txtSmtp.Font = Default.EnFont;
            TextBox6.Font = Default.EnFont;
            lb_sendEmail.Font = Default.EnFont;
            txtSendAddress.Font = Default.EnFont;
            lb_passowrd.Font = Default.EnFont;
            txtEmailPassword.Font = Default.EnFont;
            lb_topic.Font = Default.EnFont;
            txt_Topic.Font = Default.EnFont;
            lb_Port.Font = Default.EnFont;
            txt_Port.Font = Default.EnFont;
            label2.Font = Default.EnFont;
            lb_attachment.Font = Default.EnFont;
            chk_Excel.Font = Default.EnFont;
            chk_Pdf.Font = Default.EnFont;
            clst_ReceiveAdd.Font = Default.EnFont;
            btnTest.Font = Default.EnFont;
            btnSave.Font = Default.EnFont;
            btnCancel.Font = Default.EnFont;
            lb_IP.Font = Default.EnFont;
            lb_Prot.Font = Default.EnFont;
            lb_name.Font = Default.EnFont;
            lb_passowrd.Font = Default.EnFont;
            #endregion

            // Detaches the e-mail page, so the dialog does not show it after loading even though
            // its fields were filled.
            tabcSettings.TabPages["tabpEmail"].Parent = null;
        }

        private void SysSettings_VisibleChanged(object sender, EventArgs e)
        {
            // Ties the preview clock to visibility; the designer sets a 1000 ms interval, so the
            // previews refresh once a second only while the dialog is shown.
            tmrClock.Enabled = Visible;
        }

        private void tmrClock_Tick(object sender, EventArgs e)
        {
            DateTime now = DateTime.Now;
            // Formats with the current combo text, so a new selection shows in the preview within
            // a second, before anything is saved.
            lblDate.Text = now.ToString(cbxDateFormat.Text);
            lblTime.Text = now.ToString(cbxTimeFormat.Text);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lblDateExample_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the previews 10 px right of the translated Example label as its width changes:
            // a label at Left 312 and 43 wide puts both previews at 365.
            lblDate.Left = lblDateExample.Left + lblDateExample.Width + 10;
            lblTime.Left = lblDate.Left;
        }

        /// <summary>
        /// 压缩数据库（已隐藏）
        /// </summary>
        private void btnZipDb_Click(object sender, EventArgs e)
        {
            // Shows a wait cursor while Zip runs on the UI thread; the button is hidden by the
            // designer.
            Cursor = Cursors.WaitCursor;
            var db = Db.GetDb();
            db.Zip();
            Cursor = Cursors.Default;
            Message.ShowInfo("ok");
        }

        private void btnConfigFDA_Click(object sender, EventArgs e)
        {
            // Only an administrator may open the FDA configuration; everyone else gets a warning
            // and nothing opens.
            if (!Public.LoginUser.IsAdmin())
            {
                string noAuth = string.Format(Translator._("您没有配置 FDA 的权限，请与本软件的管理员联系"));
                Message.ShowWarning(noAuth);
                return;
            }
            var configFDA = new FDA.Config();
            configFDA.ShowDialog();
        }

        private void chkDeployFDAModule_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// By the time Click is raised, the CheckBox has already toggled itself, so it is forced
        /// back to unchecked and only set checked when the user confirms.
        /// </summary>
        private void chkDeployFDAModule_Click(object sender, EventArgs e)
        {
            chkDeployFDAModule.Checked = false;
            DialogResult result = Message.ShowWarningQuestion(
                Translator._("FDA 模块启用后无法撤销，您要现在就启用模块吗？")
                );
            if (result == DialogResult.Yes)
            {
                chkDeployFDAModule.Enabled = false;
                chkDeployFDAModule.Checked = true;
                btnConfigFDA.Enabled = true;
                // Enabling is one-way: stored user info is deleted, FDAEnable is written as true
                // through Segment, and the app restarts without asking to confirm the exit.
                db.DeleteUserInfo();
                Segment.Write("System", "FDAEnable", "true");
                Message.ShowWarningQuestion(Translator._("FDA模块已启用，必须重启软件使其生效"));
                Default.ExitAppNoConfirm = true;
                Application.Restart();
                // After requesting the restart the dialog closes and CloseApp is raised so the
                // caller can shut down as well.
                Close();
                CloseApp();
            }
        }

        private void tabpFDA_Enter(object sender, EventArgs e)
        {
            // Save and Cancel are disabled while the FDA page has focus, since enabling the module
            // takes effect immediately rather than through Save; leaving the page enables them
            // again.
            btnSave.Enabled = false;
            btnCancel.Enabled = false;
        }

        private void tabpFDA_Leave(object sender, EventArgs e)
        {
            btnSave.Enabled = true;
            btnCancel.Enabled = true;
        }

        private void cbxLanguages_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Flag image is 22 px wide and 2 px shorter than the combo: a combo 23 px high gives a
            // 21 px image. The text starts 2 px right of the image.
            int borderWidth = 2;
            int imgHeight = cbxLanguages.Bounds.Height - borderWidth;
            var rectImage = new Rectangle(e.Bounds.X + borderWidth, e.Bounds.Y - borderWidth, 22, imgHeight);
            // The image is chosen by item index, so the image list order (zh first, en second)
            // must match the order of Default.AvailableLanguages.
            e.Graphics.DrawImage(imageLanuages.Images[e.Index], rectImage);
            var rectText = new Rectangle(rectImage.Right + borderWidth, rectImage.Y + borderWidth, e.Bounds.Width - rectImage.Width, e.Bounds.Height);
            string itemText = cbxLanguages.Items[e.Index].ToString();
            var sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(itemText, new Font("Times New Roman", 9), Brushes.Black, rectText, sf);
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
