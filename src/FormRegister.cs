/*
 * Shows the machine code from the given register and passes the trimmed entered code to
 * KGRegistry. A true result closes the dialog with OK, while false or any exception keeps it open
 * and shows an error box.
 */
using System;
using System.Windows.Forms;

namespace SunStudio
{
    //注册窗口：显示本机的机器码，输入注册码后注册本机
    public partial class FormRegister : Form
    {
        private register reg;

        public FormRegister(register reg)
        {
            InitializeComponent();
            this.reg = reg;
            textBoxMachineNumber.Text = reg.GetMachineSerialNumber();
        }

        private void buttonRegister_Click(object sender, EventArgs e)
        {
            bool accepted;
            try
            {
                accepted = reg.KGRegistry(textBoxCode.Text.Trim());
            }
            catch
            {
                //不是密文的注册码在解密时就抛出异常
                accepted = false;
            }
            if (accepted)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("注册码无效，请重新输入。", "注册失败");
            }
        }
    }
}
