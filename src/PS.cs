/*
 * Parameter holder for the PS command, described as drawing a point: coordinates X and Y plus a
 * byte ForeColor, with index 4 and the usage text in the static UIInfo.
 */
using System.ComponentModel; //using这个可以使用Description属性

namespace SunStudio
{
    class PS
    {
        /// <summary>
        /// Plain ints, not limited to any screen size here.
        /// </summary>
        int x;
        int y;
        /// <summary>
        /// A byte, so 0-255.
        /// </summary>
        byte foreColor;

        [Description("点的横坐标")]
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

        [Description("点的纵坐标")]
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

        [Description("点的颜色值")]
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
        public static UICommandBase UIInfo = new
        UICommandBase(4, "画点指令", "PS(X，Y，ForeColor)", "PS");
        public PS()
        {

        }
    }
}
