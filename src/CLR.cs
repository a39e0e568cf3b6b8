/*
 * Parameter holder for the clear-screen CLR command: one byte background color, and UIInfo with
 * index 0.
 */
using System.ComponentModel; //using这个可以使用Description属性

namespace SunStudio
{
    class CLR
    {
        private byte backcolor;

        //Description 特性用于注释类
        [Description("清屏所使用的背景色")]
        public byte BackColr
        {
            get
            {
                return backcolor;
            }

            set
            {
                backcolor = value;
            }
        }

        public static UICommandBase UIInfo = new UICommandBase(0, "清屏", "CLR(BackColr)", "CLR");
        public CLR()
        {

        }
    }
}
