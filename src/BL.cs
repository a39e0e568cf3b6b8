/*
 * Parameter holder for the BL command: one byte, Light, described as backlight brightness, plus
 * static command metadata in UIInfo.
 */
using System.ComponentModel; //using这个可以使用Description属性

namespace SunStudio
{
    class BL
    {
        private byte light;

        /// <summary>
        /// The byte type alone bounds the value to 0-255.
        /// </summary>
        [Description("背光亮度值，0-255之间")]
        public byte Light
        {
            get
            {
                return light;
            }

            set
            {
                light = value;
            }
        }

        public static UICommandBase UIInfo = new
        UICommandBase(3, "设置背光亮度", "BL(Light)", "BL");
        public BL()
        {

        }
    }
}
