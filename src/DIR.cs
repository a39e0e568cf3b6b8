/*
 * Parameter holder for the DIR command, described as switching between landscape and portrait: one
 * enumHorV value, with index 2 in UIInfo.
 */
using System.ComponentModel; //using这个可以使用Description属性

namespace SunStudio
{
    class DIR
    {
        /// <summary>
        /// The enum is byte-backed, so Hmode is 0 and Vmode is 1, and an unset field reads as
        /// Hmode.
        /// </summary>
        public enum enumHorV:byte
        {
            Hmode,Vmode
        };
        private enumHorV horv;

        [Description("横屏（Hmode）或者竖屏（Vmode）显示")]
        public enumHorV HorV
        {
            get
            {
                return horv;
            }

            set
            {
                horv = value;
            }
        }

        public static UICommandBase UIInfo = new
        UICommandBase(2, "横竖屏切换", "DIR(HorV)", "DIR");
        public DIR()
        {

        }
    }
}
