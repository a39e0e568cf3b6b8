/*
 * Drives FormMain only through its named controls, as a user would, and checks the command text it
 * builds, the usage label and the order of the list.
 */
using System;
using System.Windows.Forms;
using SunStudio;
using Xunit;

public class FormMainTests
{
    //像用户一样：在列表里选中指令，在属性表里填值，按按钮，读文本框
    private static string Compose(FormMain form, string command, Action<object> fill)
    {
        ListBox list = (ListBox)form.Controls.Find("listBoxCommands", true)[0];
        // The trailing space keeps a name like BOX from matching an entry such as BOXF, because
        // the list items read as the command, two spaces, then the instruction.
        list.SelectedIndex = list.FindString(command + " ");
        fill(((PropertyGrid)form.Controls.Find("propertyGridCommand", true)[0]).SelectedObject);
        ((Button)form.Controls.Find("buttonAdd", true)[0]).PerformClick();
        // This returns the whole text box, so each call sees every line added so far.
        return form.Controls.Find("textBoxCommands", true)[0].Text;
    }

    [Fact]
    public void ComposesPickedCommandsOneUnderAnother()
    {
        using (FormMain form = new FormMain())
        {
            // Showing the form lets the button be selected, which PerformClick needs before it
            // raises Click.
            form.Show();
            Compose(form, "BOX", c => { BOX box = (BOX)c; box.X1 = 10; box.Y1 = 20; box.X2 = 100; box.Y2 = 80; box.ForeColor = 3; });
            string text = Compose(form, "CIR", c => { CIR cir = (CIR)c; cir.X = 50; cir.Y = 60; cir.R = 20; cir.ForeColor = 2; });
            Assert.Equal("CIR(X, Y, R, ForeColor)", form.Controls.Find("labelUsage", true)[0].Text);
            // The text box holds both commands in pick order, each ending with a newline.
            Assert.Equal("BOX(10,20,100,80,3);" + Environment.NewLine + "CIR(50,60,20,2);" + Environment.NewLine, text);
        }
    }

    [Fact]
    public void WritesTextQuotedAndEnumsAsNumbers()
    {
        using (FormMain form = new FormMain())
        {
            form.Show();
            Compose(form, "DC16", c => { DC16 dc = (DC16)c; dc.X = 0; dc.Y = 16; dc.Str = "Hello"; dc.ForeColor = 1; });
            Compose(form, "DIR", c => ((DIR)c).HorV = DIR.enumHorV.Vmode);
            // The two properties left unset appear as 0 in the expected line. Transparency, like
            // Vmode above, is written as its numeric value 1.
            string text = Compose(form, "FSIMG", c => { FSIMG img = (FSIMG)c; img.Num = 2; img.Width = 240; img.Height = 320; img.Mode = FSIMG.enumMode.Transparency; });
            // The empty last element comes from the newline after the final command.
            Assert.Equal(new[] { "DC16(0,16,'Hello',1);", "DIR(1);", "FSIMG(2,0,0,240,320,1);", "" }, text.Split(new[] { Environment.NewLine }, StringSplitOptions.None));
        }
    }

    [Fact]
    public void ListsEveryCommandClassInIndexOrder()
    {
        using (FormMain form = new FormMain())
        {
            ListBox list = (ListBox)form.Controls.Find("listBoxCommands", true)[0];
            string[] commands = new string[list.Items.Count];
            for (int i = 0; i < commands.Length; i++)
            {
                // Splitting on a space keeps only the command name in front of the instruction.
                commands[i] = list.Items[i].ToString().Split(' ')[0];
            }
            Assert.Equal("CLR FSIMG DIR BL PS PL BOX BOXF CIR CIRF SBC DC16 DC24 DC32 DCV16 DCV24 DCV32".Split(' '), commands);
        }
    }
}
