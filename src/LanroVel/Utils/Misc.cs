/*
 * Static helpers that load skin images from the application folder, cut DateTime values to whole
 * seconds, convert an object to DateTime and transform one byte with a key. The methods share no
 * state. The seconds helpers log parse failures through logger, and the conversion helper reports
 * format errors through Message.ShowError.
 */
using LanroVel.Consts;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LanroVel.Utils
{
    class Misc
    {

        /// <summary>
        /// 读取主题皮肤图标,非new换肤时使用
        /// </summary>
        /// <param name="imageName"></param>
        /// <returns></returns>
        public static Image LoadSkinImage(string imageName)
        {
            // Image.FromFile keeps the file open until the returned Image is disposed, so the
            // caller owns it. A missing file throws FileNotFoundException.
            Image curImage = Image.FromFile(Application.StartupPath + @"\Images\Skin\Resources\" + imageName);
            return curImage;
        }
        /// <summary>
        /// 读取主题皮肤图标
        /// </summary>
        /// <param name="imageName"></param>
        /// <returns></returns>
        public static Image LoadSkinNewImage(string imageName)
        {
            Image curImage = Image.FromFile(Application.StartupPath + @"\Images\Skin\Resources\new\" + imageName);
            return curImage;
        }

        /// <summary>
        /// 获取本地时间
        /// </summary>
        /// <returns></returns>
        public static DateTime GetDBDateTime(DateTime datetime)
        {
            try
            {
                //更新时间
                string year = datetime.ToString("yyyy-MM-dd HH:mm:ss");
                // Formatting to seconds and parsing back drops the fractional second, e.g.
                // 10:15:30.750 becomes 10:15:30, and the parsed value has an unspecified Kind. If
                // parsing fails, the error is logged and the input is returned unchanged.
                datetime = DateTime.Parse(year);
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, ex.ToString());
            }
            return datetime;
        }
        /// <summary>
        /// 获取本地当前的时间
        /// </summary>
        /// <returns></returns>
        public static DateTime GetDBCurrDateTime()
        {
            DateTime datetime = DateTime.Now;
            try
            {
                //更新时间
                string year = datetime.ToString("yyyy-MM-dd HH:mm:ss");
                // Applies the same whole-second truncation to DateTime.Now.
                datetime = DateTime.Parse(year);
            }
            catch (Exception ex)
            {
                logger.Error(Actions.SYSTEM_EVENT, ex.ToString());
            }
            return datetime;
        }
        /// <summary>
        /// 装换为本地时间
        /// </summary>
        /// <param name="datetime"></param>
        /// <returns></returns>
        public static DateTime ConverToLocalDateTime(object datetime)
        {
            DateTime GetDbTime = new DateTime();
            try
            {
                // Convert.ToDateTime returns DateTime.MinValue for null. A string that cannot be
                // parsed raises FormatException, which is reported and leaves the result at the
                // default DateTime. Other exceptions, such as InvalidCastException, propagate.
                GetDbTime = Convert.ToDateTime(datetime);
            }
            catch (FormatException ex)
            {
                Message.ShowError(ex.ToString() + datetime);
            }
            return GetDbTime;
        }

        /// <summary>
        /// 加解密操作
        /// </summary>
        /// <param name="b"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public static byte DecryptionEncryption(byte b, byte key)
        {
            byte crckey = 0x0;
            byte crcresult = 0x0;
            byte otherBit0 = 0;//把数据高4位切割到其他临时变量
            byte otherBit1 = 0;//把数据低4位切割到其他临时变量

            // The byte's nibbles are swapped before and after the bit step, so 0x12 enters the
            // loop as 0x21.
            otherBit0 = (byte)(b >> 4); //拿到高4位数，靠后组成新的数
            otherBit1 = (byte)(b << 4);//拿到低4位数，靠前组成新的数
            b = (byte)(otherBit0 | otherBit1);//对结果进行拼接
            crckey = key;
            // The loop tests the masks key, key>>1, key>>2 and so on down to zero. Wherever b has
            // none of a mask's bits, that mask is ORed into the result. With key 0x80 each single
            // bit is tested, giving the bitwise complement: 0x12 → 0x21 → 0xDE → 0xED. A key of 0
            // yields 0.
            for (; crckey > 0; crckey >>= 1)
            {
                //数据中对应位为0时，结果中该位置1
                if ((byte)(b & crckey) == 0)
                {
                    crcresult = (byte)(crcresult | crckey);
                }
            }
            byte tempbit0 = (byte)(crcresult >> 4); //拿到高4位数，靠后组成新的数
            byte tempbit1 = (byte)(crcresult << 4);//拿到低4位数，靠前组成新的数
            crcresult = (byte)(tempbit0 | tempbit1);//对结果进行拼接
            return crcresult;
        }
    }
}
