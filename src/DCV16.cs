/*
 * Parameter holder for the DCV16 command, described as showing a 16-high string on a background:
 * start X and Y, text Str and a byte ForeColor, with index 14 in UIInfo.
 */
using System.ComponentModel; //using这个可以使用Description属性

namespace SunStudio
{
    class DCV16
    {
        int x;
        int y;
        /// <summary>
        /// Holds null until assigned.
        /// </summary>
        string str;
        /// <summary>
        /// Only the text color is held here. Per the Instruction text, the background comes from a
        /// prior SBC setting, not from this class.
        /// </summary>
        byte foreColor;
        [Description("字符开始位置的横坐标")]
        public int X
        {
            get
            {
                return x;
            }

            set
            {
                x = value;
            }
        }

        [Description("字符开始位置的纵坐标")]
        public int Y
        {
            get
            {
                return y;
            }

            set
            {
                y = value;
            }
        }

        [Description("字符的颜色")]
        public byte ForeColor
        {
            get
            {
                return foreColor;
            }

            set
            {
                foreColor = value;
            }
        }

        [Description("要显示的字符")]
        public string Str
        {
            get
            {
                return str;
            }

            set
            {
                str = value;
            }
        }
        public static UICommandBase UIInfo = new
        UICommandBase(14, "显示16高，带底色的字符串，底色由SBC设置", "DCV16(X, Y, Str, ForeColor)", "DCV16");
        public DCV16()
        {

        }
    }
}
