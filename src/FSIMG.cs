/*
 * Parameter holder for the FSIMG command, described as showing an image. It holds a byte slot
 * number Num for an image stored in Flash, the screen position X and Y, the size Width and Height,
 * and a display Mode. UIInfo holds index 1, and its usage text lists the arguments in the same
 * order as the properties are declared.
 */
using System.ComponentModel; //using这个可以使用Description属性

namespace SunStudio
{
    class FSIMG
    {
        private byte num;
        private int x;
        private int y;
        /// <summary>
        /// Width and height are not checked against the stored image or the screen.
        /// </summary>
        private int width;
        private int height;

        /// <summary>
        /// Int-backed, unlike the byte enum in DIR. Normal is 0, so a fresh instance is set to
        /// normal rather than transparent display.
        /// </summary>
        public enum enumMode
        {
            Normal,Transparency
        };
        private enumMode mode;

        [Description("图片存储在Flash的序号")]
        public byte Num
        {
            get
            {
                return num;
            }

            set
            {
                num = value;
            }
        }

        [Description("图片在屏幕上开始显示的横坐标")]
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

        [Description("图片在屏幕上开始显示的纵坐标")]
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

        [Description("图片的宽度")]
        public int Width
        {
            get
            {
                return width;
            }

            set
            {
                width = value;
            }
        }

        [Description("图片的高度")]
        public int Height
        {
            get
            {
                return height;
            }

            set
            {
                height = value;
            }
        }

        [Description("图片显示方式，Normal为正常显示，Transparency为透明显示")]
        public enumMode Mode
        {
            get
            {
                return mode;
            }

            set
            {
                mode = value;
            }
        }

        public static UICommandBase UIInfo = new
        UICommandBase(1, "图片显示", "FSIMG(Num,X，Y，Width,Height,Mode)", "FSIMG");
        public FSIMG()
        {

        }
    }
}
