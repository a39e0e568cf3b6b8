/*
 * Parameter holder for the PL command, described as drawing a line from (X1, Y1) to (X2, Y2) in a
 * byte ForeColor. The field layout matches BOX, but here the two points are the line's endpoints
 * rather than box corners. UIInfo holds index 5.
 */
using System.ComponentModel; //using这个可以使用Description属性

namespace SunStudio
{
    class PL
    {
        /// <summary>
        /// These are ints with no bounds check. Equal start and end points are allowed, as is any
        /// negative value.
        /// </summary>
        int x1;
        int y1;
        int x2;
        int y2;
        byte foreColor;

        [Description("线的开始点的横坐标")]
        public int X1
        {
            get
            {
                return x1;
            }

            set
            {
                x1 = value;
            }
        }

        [Description("线的开始点的纵坐标")]
        public int Y1
        {
            get
            {
                return y1;
            }

            set
            {
                y1 = value;
            }
        }

        [Description("线的结束点的横坐标")]
        public int X2
        {
            get
            {
                return x2;
            }

            set
            {
                x2 = value;
            }
        }

        [Description("线的结束点的纵坐标")]
        public int Y2
        {
            get
            {
                return y2;
            }

            set
            {
                y2 = value;
            }
        }

        [Description("线的颜色值")]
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
        /// Shared by all instances.
        /// </summary>
        public static UICommandBase UIInfo = new
        UICommandBase(5, "画线指令", "PL(X1，Y1，X2, Y2, ForeColor)", "PL");
        public PL()
        {

        }
    }
}
