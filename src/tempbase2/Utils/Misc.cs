/*
 * Static helpers that load skin images from fixed folders under the application's startup
 * directory, cut DateTime values down to whole seconds, turn database values into DateTime, and
 * transform a password byte with a key byte. The time helpers log errors and return their input
 * unchanged, while conversion errors are shown to the user.
 */
using System;
using tempbase2.Models;
using tempbase2.Consts;
using tempbase2.Utils;
using System.Drawing;
using System.Windows.Forms;

namespace tempbase2.Utils
{
    class Misc
    {

        /// <summary>
        /// 加载皮肤图片
        /// </summary>
        public static Image LoadSkinImage(string imageName)
        {
            // The name is appended as given, so it must include the extension; Image.FromFile
            // throws if the file is missing.
            Image img = Image.FromFile(Application.StartupPath + @"\Images\Skin\Resources\" + imageName);
            return img;
        }

        public static Image LoadSkinNewImage(string imageName)
        {
            Image img = Image.FromFile(Application.StartupPath + @"\Images\Skin\Resources\new\" + imageName);
            return img;
        }

        public static DateTime GetDBDateTime(DateTime datetime)
        {
            try
            {
                // Formatting and parsing back drops fractional seconds, so 08:15:30.750 becomes
                // 08:15:30; if parsing fails, the original value is returned.
                String str = datetime.ToString("yyyy-MM-dd HH:mm:ss");
                datetime = DateTime.Parse(str);
            }catch(Exception e)
            {
                logger.Error(Actions.SYSTEM_EVENT, e.ToString());
            }
            return datetime;
        }

        /// <summary>
        /// 返回当前系统时间
        /// </summary>
        /// <returns></returns>
        public static DateTime GetDBCurrDateTime()
        {
            DateTime dt = DateTime.Now;
            try
            {
                String str = dt.ToString("yyyy-MM-dd HH:mm:ss");
                dt = DateTime.Parse(str);
            }
            catch(Exception e) 
            {
                logger.Error(Actions.SYSTEM_EVENT, e.ToString());
            }
            return dt;
        }

        /// <summary>
        /// 将数据库中的数据转换为时间
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static DateTime ConverToLocalDateTime(Object datetime)
        {
            DateTime dt = new DateTime();
            try
            {
                // A null argument gives DateTime.MinValue; after a FormatException the default
                // DateTime is returned, and other exceptions propagate.
                dt = Convert.ToDateTime(datetime);
            }
            catch (FormatException e)
            {
                Message.ShowError(e.ToString() + datetime);
            }
            return dt;
        }

        /// <summary>
        /// 密码加解密方法
        /// </summary>
        /// <param name="b"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static byte DecryptionEncryption(byte b, byte key)
        {
            byte tempb = 0;
            byte reB = 0;
            byte templeft = 0;
            byte tempright = 0;
            // Swap the high and low nibbles, so 0x12 becomes 0x21.
            templeft = (byte)(b>>4);
            tempright =(byte)(b << 4);
            b = (byte)(templeft | tempright);
            tempb = key;
            // tempb takes the values key, key>>1, and so on down to 1, and each is OR-ed in when
            // it shares no set bit with b; b=0x00 with key=0x03 gives reB=0x03, swapped to 0x30.
            for (; tempb > 0;tempb >>= 1) {
                if((b&tempb) == 0)
                {
                    reB |= tempb;
                }
            }
            templeft = (byte)(reB >> 4);
            tempright = (byte)(reB << 4);
            reB = (byte)(templeft | tempright);
            return reB;
        }

    }
}
