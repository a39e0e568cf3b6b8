/*
 * Builds the command editor window. The constructor scans the running assembly for types with a
 * public static UIInfo field, sorts them by UIInfo.Index and fills the list, so a list position is
 * also an index into commandTypes. Picking an entry shows a new default instance of that type in
 * the property grid, and the Add button turns the grid's object into one command line through
 * GetCommandLine and appends it to the text box.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace SunStudio
{
    public partial class FormMain : Form
    {
        //所有指令类（带静态 UIInfo 的类），按 UIInfo.Index 排序，与列表框一一对应
        private List<Type> commandTypes = new List<Type>();

        public FormMain()
        {
            InitializeComponent();
            foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
            {
                if (GetUIInfo(type) != null)
                {
                    commandTypes.Add(type);
                }
            }
            // List.Sort is not stable, so two types with the same Index may come out in either
            // order. Each comparison reads both UIInfo fields again through reflection.
            commandTypes.Sort((a, b) => GetUIInfo(a).Index.CompareTo(GetUIInfo(b).Index));
            foreach (Type type in commandTypes)
            {
                listBoxCommands.Items.Add(GetUIInfo(type).Command + "  " + GetUIInfo(type).Instruction);
            }
        }

        private static UICommandBase GetUIInfo(Type type)
        {
            FieldInfo field = type.GetField("UIInfo", BindingFlags.Public | BindingFlags.Static);
            // The as cast gives null when the field holds something other than a UICommandBase, so
            // such types are skipped just like types without the field.
            return field == null ? null : field.GetValue(null) as UICommandBase;
        }

        //指令文本：Command(按 Usage 中参数的顺序列出属性值);
        private static string GetCommandLine(object command)
        {
            UICommandBase info = GetUIInfo(command.GetType());
            int start = info.Usage.IndexOf('(') + 1;
            // The parameter names are taken from between the first '(' and the last ')', split on
            // an ASCII or full-width comma. For example, "CIR(X, Y, R, ForeColor)" gives start 4
            // and the names X, Y, R and ForeColor, with spaces trimmed at lookup.
            string[] names = info.Usage.Substring(start, info.Usage.LastIndexOf(')') - start).Split(',', '，');
            List<string> values = new List<string>();
            foreach (string name in names)
            {
                // Every name in Usage must match a public property of the command type, or
                // GetValue is called on a null property.
                PropertyInfo property = command.GetType().GetProperty(name.Trim());
                object value = property.GetValue(command, null);
                if (property.PropertyType == typeof(string))
                {
                    // A string value of Hello is written as 'Hello'.
                    values.Add("'" + value + "'");
                }
                else
                {
                    //数字按十进制，枚举按它的数值
                    values.Add(Convert.ToInt64(value).ToString());
                }
            }
            // For example, CIR with 50, 60, 20 and 2 gives "CIR(50,60,20,2);".
            return info.Command + "(" + string.Join(",", values) + ");";
        }

        private void listBoxCommands_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is -1 when the selection is cleared.
            if (listBoxCommands.SelectedIndex < 0)
            {
                return;
            }
            Type type = commandTypes[listBoxCommands.SelectedIndex];
            labelInstruction.Text = GetUIInfo(type).Instruction;
            labelUsage.Text = GetUIInfo(type).Usage;
            // Each selection creates a fresh default instance, so values typed for an earlier pick
            // are dropped.
            propertyGridCommand.SelectedObject = Activator.CreateInstance(type);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // The grid has no object until something has been picked, so a click before that adds
            // nothing.
            if (propertyGridCommand.SelectedObject != null)
            {
                textBoxCommands.AppendText(GetCommandLine(propertyGridCommand.SelectedObject) + Environment.NewLine);
            }
        }
    }
}
