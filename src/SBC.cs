/*
 * Parameter holder for the SBC command, which sets a background color byte. UIInfo holds index 10.
 */
using System.ComponentModel; //using这个可以使用Description属性

namespace SunStudio
{
    class SBC
    {
        private byte backColor;
        /// <summary>
        /// The setter stores any byte from 0 to 255, so keeping to the stated 0-63 is left to
        /// callers.
        /// </summary>
        [Description("背景的颜色值，0-63之间")]
        public byte BackColor
        {
            get
            {
                return backColor;
            }

            set
            {
                backColor = value;
            }
        }
        public static UICommandBase UIInfo = new
        UICommandBase(10, "设置背景色", "SBC(BackColor)", "SBC");
     public SBC()
        {

        }
    }
}
