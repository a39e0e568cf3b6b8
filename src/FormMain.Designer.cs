namespace SunStudio
{
    partial class FormMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.listBoxCommands = new System.Windows.Forms.ListBox();
            this.labelInstruction = new System.Windows.Forms.Label();
            this.labelUsage = new System.Windows.Forms.Label();
            this.propertyGridCommand = new System.Windows.Forms.PropertyGrid();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.textBoxCommands = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // listBoxCommands
            // 
            this.listBoxCommands.FormattingEnabled = true;
            this.listBoxCommands.ItemHeight = 12;
            this.listBoxCommands.Location = new System.Drawing.Point(12, 12);
            this.listBoxCommands.Name = "listBoxCommands";
            this.listBoxCommands.Size = new System.Drawing.Size(220, 436);
            this.listBoxCommands.TabIndex = 0;
            this.listBoxCommands.SelectedIndexChanged += new System.EventHandler(this.listBoxCommands_SelectedIndexChanged);
            // 
            // labelInstruction
            // 
            this.labelInstruction.Location = new System.Drawing.Point(244, 12);
            this.labelInstruction.Name = "labelInstruction";
            this.labelInstruction.Size = new System.Drawing.Size(300, 20);
            this.labelInstruction.TabIndex = 1;
            this.labelInstruction.Text = "说明";
            // 
            // labelUsage
            // 
            this.labelUsage.Location = new System.Drawing.Point(244, 36);
            this.labelUsage.Name = "labelUsage";
            this.labelUsage.Size = new System.Drawing.Size(300, 20);
            this.labelUsage.TabIndex = 2;
            this.labelUsage.Text = "用法";
            // 
            // propertyGridCommand
            // 
            this.propertyGridCommand.Location = new System.Drawing.Point(244, 62);
            this.propertyGridCommand.Name = "propertyGridCommand";
            this.propertyGridCommand.Size = new System.Drawing.Size(300, 350);
            this.propertyGridCommand.TabIndex = 3;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(244, 420);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(300, 28);
            this.buttonAdd.TabIndex = 4;
            this.buttonAdd.Text = "添加指令";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // textBoxCommands
            // 
            this.textBoxCommands.Location = new System.Drawing.Point(556, 12);
            this.textBoxCommands.Multiline = true;
            this.textBoxCommands.Name = "textBoxCommands";
            this.textBoxCommands.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxCommands.Size = new System.Drawing.Size(316, 436);
            this.textBoxCommands.TabIndex = 5;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 461);
            this.Controls.Add(this.textBoxCommands);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.propertyGridCommand);
            this.Controls.Add(this.labelUsage);
            this.Controls.Add(this.labelInstruction);
            this.Controls.Add(this.listBoxCommands);
            this.Name = "FormMain";
            this.Text = "串口屏指令编辑";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox listBoxCommands;
        private System.Windows.Forms.Label labelInstruction;
        private System.Windows.Forms.Label labelUsage;
        private System.Windows.Forms.PropertyGrid propertyGridCommand;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.TextBox textBoxCommands;
    }
}
