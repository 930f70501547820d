/*
 * Holds one account's stored fields and answers access and password-age questions about it.
 * Permission checks query the database unless the FDA module is off or the user is an admin. The
 * password checks measure whole or fractional days since ChangePwdTime against
 * Default.SecurityPolicy.PasswordExpires.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Cryptography;
using tempbase2.Consts;

namespace tempbase2.Models
{
    public struct User
    {
        public int ID { get; set; }
        public string Username { get; set; }
        public string Fullname { get; set; }
        public string RawPassword { get; set; }
        public string Password { get; set; }
        public string Salt { get; set; }
        public string Position { get; set; }
        public string Type { get; set; } //admin, user
        public string Status { get; set; } // active, deactive
        public bool ChangedPwd { get; set; } // changed pwd atleast once?
        public DateTime CreatedAt { get; set; }
        public DateTime ChangePwdTime { get; set; }

        /// <summary>
        /// With the FDA module off every permission is granted, and admins get every permission
        /// without a database query. Otherwise perm must be a key of the map returned for this
        /// user's ID.
        /// </summary>
        public bool HasPermission(string perm)
        {
            if (!Public.EnableFDAModule) return true;
            if (IsAdmin()) return true;
            
            var db = Db.GetDb();
            var permissions = db.GetUserPermissions(this.ID);
            return permissions.ContainsKey(perm);
        }

        public bool IsAdmin()
        {
            return Type == "admin";
        }

        /// <summary>
        /// Admins can log in whatever their Status; other users need Status to be exactly "active".
        /// </summary>
        public bool CanLogin()
        {
            return IsAdmin() || Status == "active";
        }

        public bool CanSignData()
        {
          return   HasPermission(Permissions.SIGN_DATA.ToString());
        }

        public bool PwdExpired()
        {
            return (DateTime.Now - ChangePwdTime).TotalDays > Default.SecurityPolicy.PasswordExpires;
        }

        /// <summary>
        /// Warns three days ahead and stays true once expired. With a 90-day policy, 88.5 days
        /// since the change gives 91.5 &gt; 90, so the result is true.
        /// </summary>
        public bool PwdWillExpire()
        {
            var days = DateTime.Now - ChangePwdTime;
            var willexpire = days.TotalDays + 3 > Default.SecurityPolicy.PasswordExpires;

            return willexpire;
        }

        /// <summary>
        /// Elapsed days are truncated, so 88.9 days under a 90-day policy leaves 2. The result goes
        /// negative after expiry.
        /// </summary>
        public int PwdWillExpireDays()
        {
            var days = DateTime.Now - ChangePwdTime;
            int willexpire = Default.SecurityPolicy.PasswordExpires - (int)days.TotalDays;

            return willexpire;
        }

        public string ConcatName()
        {
            return string.Format("{0}({1})", Username, Fullname);
        }

        public List<UserLog> RecentLogs(int parameterID)
        {
            var logs = Db.GetDb().GetUserLogs(this.Username , parameterID);
            return logs;
        }
    }
}
