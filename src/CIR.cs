/*
 * Parameter holder for the CIR command, described as drawing a circle: center X and Y, radius R
 * and an outline color, exposed as plain get/set properties, with UIInfo holding index 8 and the
 * usage text.
 */
using System.ComponentModel; //using这个可以使用Description属性

namespace SunStudio
{
    class CIR
    {
        int x;
        int y;
        /// <summary>
        /// No check keeps the radius positive.
        /// </summary>
        int r;
        byte foreColor;

        [Description("圆心的横坐标")]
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

        [Description("圆心的纵坐标")]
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

        [Description("圆框的颜色值")]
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

        /// <summary>
        /// R is declared after ForeColor, while the usage text in UIInfo puts R before ForeColor.
        /// </summary>
        [Description("圆的半径")]
        public int R
        {
            get
            {
                return r;
            }

            set
            {
                r = value;
            }
        }
        public static UICommandBase UIInfo = new
        UICommandBase(8, "画圆指令", "CIR(X, Y, R, ForeColor)", "CIR");
        public CIR()
        {

        }
    }
}
