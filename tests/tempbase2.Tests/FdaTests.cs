/*
 * Tests the FDA module: refused and accepted logins, a forced password change once the change time
 * is old, signing that needs SIGN_DATA and a password prompt, and which meanings are offered to a
 * user. The constructor prepares a fresh "fda" database and turns Public.EnableFDAModule on.
 * Dispose turns the module off and clears Public.LoginUser, so no test starts already logged in.
 * Dialogs are driven through TestForms.Answer: its onForm callback fills in and clicks each form
 * as it appears, and its returned list counts the message boxes it answered.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using tempbase2.Consts;
using tempbase2.Forms.FDA;
using tempbase2.Forms.FDA.ElectronicSignature;
using tempbase2.Models;
using Xunit;

namespace tempbase2.Tests
{
    /// <summary>
    /// FDA 模块：登录、须改密码、签名权限、用户的签注
    /// </summary>
    public class FdaTests : IDisposable
    {
        private readonly Db db;

        public FdaTests()
        {
            db = TestLogger.FreshDb("fda");
            Public.EnableFDAModule = true;
        }

        public void Dispose()
        {
            Public.EnableFDAModule = false;
            Public.LoginUser = default(User);
        }

        /// <summary>
        /// 用户 name，密码 pwd，已改过密码
        /// </summary>
        private User AddUser(string name, string pwd)
        {
            db.AddUser(new User { Username = name, Fullname = name.ToUpper(), Type = "user" }, pwd);
            // Changing to the same password right after adding marks the user as having changed
            // it, so Login does not send them to the password tab. ExpiredPasswordMustBeChanged
            // then backdates that time.
            db.ChangeUserPassword(name, pwd);
            // GetUser returns a nullable value, and .Value throws if the user was not stored.
            return db.GetUser(name).Value;
        }

        private static void Type(Form form, string name, string text)
        {
            TestForms.Find<Control>(form, name).Text = text;
        }

        [Fact]
        public void LoginRefusesWrongPasswordAndAllowsRight()
        {
            AddUser("li", "secret1");
            bool refused = false;
            bool ok = false;
            int messages = TestForms.Answer(() => ok = Login.Run(), onForm: f =>
            {
                if (f is Login)
                {
                    Type(f, "txtUsername", "li");
                    Type(f, "txtPassword", "wrong1");
                    TestForms.Find<Button>(f, "btnOK").PerformClick();
                    // A refused login leaves the Login form visible and Public.LoginUser without a
                    // username. Both are checked before the right password is typed.
                    refused = f.Visible && Public.LoginUser.Username == null;
                    Type(f, "txtPassword", "secret1");
                    TestForms.Find<Button>(f, "btnOK").PerformClick();
                }
            }).Count;

            Assert.True(refused);
            // Exactly one message box is expected: the one refusing the wrong password. The
            // successful second attempt shows none.
            Assert.Equal(1, messages);
            Assert.True(ok);
            Assert.Equal("li", Public.LoginUser.Username);
        }

        [Fact]
        public void ExpiredPasswordMustBeChanged()
        {
            AddUser("li", "secret1");
            // The users table is reached directly, with the same password Db uses, because the
            // test needs to change change_pwd_time itself.
            using (var conn = new SqliteConnection("Data Source=" + Public.DBFilePath + ";Password=" + Db.Password))
            {
                conn.Open();
                // Every user's change_pwd_time is set far in the past, so the next login finds the
                // password expired.
                new SqliteCommand("UPDATE users SET change_pwd_time = '2020-01-01 00:00:00'", conn).ExecuteNonQuery();
            }
            bool forced = false;
            bool closeRefused = false;
            TestForms.Answer(() => Login.Run(), onForm: f =>
            {
                if (f is Login)
                {
                    Type(f, "txtUsername", "li");
                    Type(f, "txtPassword", "secret1");
                    TestForms.Find<Button>(f, "btnOK").PerformClick();
                }
                else if (f is UserInfo)
                {
                    // Opening UserInfo on tab index 1 is what this test takes as being sent to
                    // change the password.
                    forced = TestForms.Find<TabControl>(f, "tabcUser").SelectedIndex == 1;
                    f.Close();
                    // Close must be refused while the expired password is still unchanged, so the
                    // form is expected to stay visible.
                    closeRefused = f.Visible;
                    Type(f, "txtOldPwd", "secret1");
                    Type(f, "txtNewPwd", "secret2");
                    Type(f, "txtConfirmPwd", "secret2");
                    TestForms.Find<Button>(f, "btnSavePwd").PerformClick();
                }
            });

            Assert.True(forced);
            Assert.True(closeRefused);
            Assert.True(db.CheckUserPassword("li", "secret2"));
            // Saving the new password also updates the logged-in user, whose password no longer
            // counts as expired.
            Assert.False(Public.LoginUser.PwdExpired());
        }

        private int StoreStoppedDownload()
        {
            var p = new USBParameters { ModelValue = (int)ModelNo.C21, DeviceStateValue = 9 };
            p.DataName = "V0001";
            p.SerialNum = "V0001";
            return db.SaveData(p);
        }

        [Fact]
        public void OnlyUserWithSignPermissionSigns()
        {
            int id = StoreStoppedDownload();
            db.AddMeaning("审核");
            User wang = AddUser("wang", "secret1");
            User li = AddUser("li", "secret1");
            // Only li gets SIGN_DATA and the single meaning; wang has neither.
            db.AddUserPermission(li.ID, Permissions.SIGN_DATA.ToString());
            db.AddUserMeaning(li.ID, db.LoadAllMeanings()[0].ID);

            var view = new Forms.DataView.Base(db.GetParametersByIds(new List<int> { id }), id);
            Form host = TestForms.Host(view);

            Public.LoginUser = wang;
            bool authAsked = false;
            // Without permission, wang gets exactly one message box and no Auth prompt. |= keeps
            // authAsked true once any Auth form has appeared.
            int messages = TestForms.Answer(() => TestForms.Call(view, "btnSignData_Click", null, EventArgs.Empty), onForm: f => authAsked |= f is Auth).Count;
            Assert.Equal(1, messages);
            Assert.False(authAsked);

            Public.LoginUser = li;
            // With permission, li must first confirm the password in Auth and then confirm in
            // SignData.
            TestForms.Answer(() => TestForms.Call(view, "btnSignData_Click", null, EventArgs.Empty), onForm: f =>
            {
                if (f is Auth)
                {
                    Type(f, "txtPassword", "secret1");
                    TestForms.Find<Button>(f, "btnOK").PerformClick();
                }
                else if (f is SignData)
                {
                    TestForms.Find<Button>(f, "btnOK").PerformClick();
                }
            });
            host.Close();

            // Assert.Single fails unless exactly one signature was stored. That signature must
            // come from li, with the meaning li was given.
            SignInfo sign = Assert.Single(db.GetAllSignInfos(id));
            Assert.Equal("li", sign.Username);
            Assert.Equal("审核", sign.Meaning);
        }

        [Fact]
        public void MeaningTickedForUserIsOfferedInSignData()
        {
            User li = AddUser("li", "secret1");
            db.AddMeaning("审核");
            db.AddMeaning("批准");
            var meaning = new Forms.FDA.Meaning();
            Form host = TestForms.Host(meaning);

            var list = TestForms.Find<ListView>(meaning, "lvMeanings");
            // The handler is called with null arguments before the tick, as a click on the list
            // would call it.
            TestForms.Call(meaning, "lvMeanings_MouseDown", null, null);
            list.Items[1].Checked = true;
            // Adding or renaming a meaning reloads the list, which keeps the user's ticks.
            TestForms.Call(meaning, "loadAllMeanings");
            Assert.True(list.Items[1].Checked);
            host.Close();

            var sign = new SignData(li, StoreStoppedDownload(), new USBParameters { DataName = "V0001" });
            var offered = TestForms.Find<ComboBox>(sign, "cbxMeanings").Items.Cast<Models.Meaning>().Select(m => m.Name);
            // Only the ticked second meaning is offered in SignData; the unticked first one is
            // left out.
            Assert.Equal(new[] { "批准" }, offered);
        }
    }
}
