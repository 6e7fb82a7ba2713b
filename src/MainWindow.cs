/*
 * Designer half of MainWindow: builds the menu, toolbar and status bar and wires their clicks to
 * handlers in the other half. The Com Setting item and the first toolbar button both call
 * comSet_Click, and Open ParamFile (Ctrl+P) and the open button both call openParamFile_Click. It
 * also hooks Load and FormClosing and makes the form an MDI container, the arrangement LayoutMdi
 * works on.
 */
namespace ServoConfig
{
    partial class MainWindow
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up all resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this branch is skipped and only
            // base.Dispose does work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.file = new System.Windows.Forms.ToolStripMenuItem();
            this.openParamFile = new System.Windows.Forms.ToolStripMenuItem();
            this.openOthers = new System.Windows.Forms.ToolStripMenuItem();
            this.setting = new System.Windows.Forms.ToolStripMenuItem();
            this.comSet = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.tool = new System.Windows.Forms.ToolStripMenuItem();
            this.errorInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.parameter = new System.Windows.Forms.ToolStripMenuItem();
            this.editParam = new System.Windows.Forms.ToolStripMenuItem();
            this.oneKeySet = new System.Windows.Forms.ToolStripMenuItem();
            this.window = new System.Windows.Forms.ToolStripMenuItem();
            this.overlapView = new System.Windows.Forms.ToolStripMenuItem();
            this.horizontalView = new System.Windows.Forms.ToolStripMenuItem();
            this.verticalView = new System.Windows.Forms.ToolStripMenuItem();
            this.description = new System.Windows.Forms.ToolStripMenuItem();
            this.instruction = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.softwareInstruction = new System.Windows.Forms.ToolStripMenuItem();
            this.contactUs = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.about = new System.Windows.Forms.ToolStripMenuItem();
            this.mainTool = new System.Windows.Forms.ToolStrip();
            this.toolComset = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolOpenfile = new System.Windows.Forms.ToolStripButton();
            this.toolEditparam = new System.Windows.Forms.ToolStripButton();
            this.toolJogMode = new System.Windows.Forms.ToolStripButton();
            this.editSome = new System.Windows.Forms.ToolStripButton();
            this.openParamDialog = new System.Windows.Forms.OpenFileDialog();
            this.mainStatus = new System.Windows.Forms.StatusStrip();
            this.mainStatuslab1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainStatuslab2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainMenu.SuspendLayout();
            this.mainTool.SuspendLayout();
            this.mainStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.file,
            this.setting,
            this.tool,
            this.parameter,
            this.window,
            this.description});
            this.mainMenu.Location = new System.Drawing.Point(0, 0);
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.Size = new System.Drawing.Size(767, 25);
            this.mainMenu.TabIndex = 0;
            this.mainMenu.Text = "Main Menu";
            // 
            // file
            // 
            this.file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openParamFile,
            this.openOthers});
            this.file.Name = "file";
            this.file.Size = new System.Drawing.Size(44, 21);
            this.file.Text = "File";
            // 
            // openParamFile
            // 
            this.openParamFile.Name = "openParamFile";
            this.openParamFile.ShortcutKeys = System.Windows.Forms.Keys.Control|System.Windows.Forms.Keys.P;
            this.openParamFile.Size = new System.Drawing.Size(168, 22);
            this.openParamFile.Text = "Open ParamFile";
            this.openParamFile.Click += new System.EventHandler(this.openParamFile_Click);
            // 
            // openOthers
            // 
            this.openOthers.Enabled = false;
            this.openOthers.Name = "openOthers";
            this.openOthers.Size = new System.Drawing.Size(168, 22);
            this.openOthers.Text = "Open Others";
            // 
            // setting
            // 
            this.setting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.comSet,
            this.toolStripMenuItem4});
            this.setting.Name = "setting";
            this.setting.Size = new System.Drawing.Size(44, 21);
            this.setting.Text = "Setting";
            // 
            // comSet
            // 
            this.comSet.Name = "comSet";
            this.comSet.Size = new System.Drawing.Size(124, 22);
            this.comSet.Text = "Com Setting";
            this.comSet.Click += new System.EventHandler(this.comSet_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(121, 6);
            // 
            // tool
            // 
            this.tool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.errorInfo});
            this.tool.Name = "tool";
            this.tool.Size = new System.Drawing.Size(44, 21);
            this.tool.Text = "Tool";
            // 
            // errorInfo
            // 
            this.errorInfo.Enabled = false;
            this.errorInfo.Name = "errorInfo";
            this.errorInfo.Size = new System.Drawing.Size(124, 22);
            this.errorInfo.Text = "Error Info";
            // 
            // parameter
            // 
            this.parameter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editParam,
            this.oneKeySet});
            this.parameter.Name = "parameter";
            this.parameter.Size = new System.Drawing.Size(44, 21);
            this.parameter.Text = "Parameter";
            // 
            // editParam
            // 
            this.editParam.Name = "editParam";
            this.editParam.Size = new System.Drawing.Size(148, 22);
            this.editParam.Text = "Edit Parameters";
            this.editParam.Click += new System.EventHandler(this.editParam_Click);
            // 
            // oneKeySet
            // 
            this.oneKeySet.Enabled = false;
            this.oneKeySet.Name = "oneKeySet";
            this.oneKeySet.Size = new System.Drawing.Size(148, 22);
            this.oneKeySet.Text = "One Key Setting";
            // 
            // window
            // 
            this.window.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.overlapView,
            this.horizontalView,
            this.verticalView});
            this.window.Name = "window";
            this.window.Size = new System.Drawing.Size(44, 21);
            this.window.Text = "Window";
            // 
            // overlapView
            // 
            this.overlapView.Name = "overlapView";
            this.overlapView.Size = new System.Drawing.Size(124, 22);
            this.overlapView.Text = "Overlap View";
            this.overlapView.Click += new System.EventHandler(this.overlapView_Click);
            // 
            // horizontalView
            // 
            this.horizontalView.Name = "horizontalView";
            this.horizontalView.Size = new System.Drawing.Size(124, 22);
            this.horizontalView.Text = "Horizontal View";
            this.horizontalView.Click += new System.EventHandler(this.horizontalView_Click);
            // 
            // verticalView
            // 
            this.verticalView.Name = "verticalView";
            this.verticalView.Size = new System.Drawing.Size(124, 22);
            this.verticalView.Text = "Vertical View";
            this.verticalView.Click += new System.EventHandler(this.verticalView_Click);
            // 
            // description
            // 
            this.description.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.instruction,
            this.toolStripMenuItem2,
            this.softwareInstruction,
            this.contactUs,
            this.toolStripMenuItem3,
            this.about});
            this.description.Name = "description";
            this.description.Size = new System.Drawing.Size(44, 21);
            this.description.Text = "Description";
            // 
            // instruction
            // 
            this.instruction.Enabled = false;
            this.instruction.Name = "instruction";
            this.instruction.Size = new System.Drawing.Size(148, 22);
            this.instruction.Text = "Closed";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(145, 6);
            // 
            // softwareInstruction
            // 
            this.softwareInstruction.Enabled = false;
            this.softwareInstruction.Name = "softwareInstruction";
            this.softwareInstruction.Size = new System.Drawing.Size(148, 22);
            this.softwareInstruction.Text = "Closed";
            // 
            // contactUs
            // 
            this.contactUs.Enabled = false;
            this.contactUs.Name = "contactUs";
            this.contactUs.Size = new System.Drawing.Size(148, 22);
            this.contactUs.Text = "Closed";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(145, 6);
            // 
            // about
            // 
            this.about.Name = "about";
            this.about.Size = new System.Drawing.Size(148, 22);
            this.about.Text = "About and Contact US...";
            this.about.Click += new System.EventHandler(this.about_Click);
            // 
            // mainTool
            // 
            this.mainTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolComset,
            this.toolStripSeparator1,
            this.toolOpenfile,
            this.toolEditparam,
            this.toolJogMode,
            this.editSome});
            this.mainTool.Location = new System.Drawing.Point(0, 25);
            this.mainTool.Name = "mainTool";
            this.mainTool.Size = new System.Drawing.Size(767, 25);
            this.mainTool.TabIndex = 1;
            this.mainTool.Text = "Main Tool";
            // 
            // toolComset
            // 
            this.toolComset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolComset.Image = global::ServoConfig.Properties.Resources.Network_Drive;
            this.toolComset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolComset.Name = "toolComset";
            this.toolComset.Size = new System.Drawing.Size(23, 22);
            this.toolComset.Text = "Com set";
            this.toolComset.Click += new System.EventHandler(this.comSet_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolOpenfile
            // 
            this.toolOpenfile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolOpenfile.Image = global::ServoConfig.Properties.Resources.Open;
            this.toolOpenfile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolOpenfile.Name = "toolOpenfile";
            this.toolOpenfile.Size = new System.Drawing.Size(23, 22);
            this.toolOpenfile.Text = "Open File";
            this.toolOpenfile.Click += new System.EventHandler(this.openParamFile_Click);
            // 
            // toolEditparam
            // 
            this.toolEditparam.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolEditparam.Image = global::ServoConfig.Properties.Resources.ARROW;
            this.toolEditparam.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolEditparam.Name = "toolEditparam";
            this.toolEditparam.Size = new System.Drawing.Size(23, 22);
            this.toolEditparam.Text = "Edit Parameters";
            this.toolEditparam.Click += new System.EventHandler(this.editParam_Click);
            // 
            // toolJogMode
            // 
            this.toolJogMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolJogMode.Image = global::ServoConfig.Properties.Resources.automgr1;
            this.toolJogMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolJogMode.Name = "toolJogMode";
            this.toolJogMode.Size = new System.Drawing.Size(23, 22);
            this.toolJogMode.Text = "Jog Mode";
            this.toolJogMode.Click += new System.EventHandler(this.toolJogMode_Click);
            // 
            // editSome
            // 
            this.editSome.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.editSome.Image = ((System.Drawing.Image)(resources.GetObject("editSome.Image")));
            this.editSome.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editSome.Name = "editSome";
            this.editSome.Size = new System.Drawing.Size(23, 22);
            this.editSome.Text = "Modify some parameters";
            this.editSome.Click += new System.EventHandler(this.editSome_Click);
            // 
            // openParamDialog
            // 
            this.openParamDialog.FileName = "openfile";
            // 
            // mainStatus
            // 
            this.mainStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainStatuslab1,
            this.mainStatuslab2});
            this.mainStatus.Location = new System.Drawing.Point(0, 540);
            this.mainStatus.Name = "mainStatus";
            this.mainStatus.Size = new System.Drawing.Size(767, 22);
            this.mainStatus.TabIndex = 3;
            this.mainStatus.Text = "Main status bar";
            // 
            // mainStatuslab1
            // 
            this.mainStatuslab1.Name = "mainStatuslab1";
            this.mainStatuslab1.Size = new System.Drawing.Size(32, 17);
            this.mainStatuslab1.Text = "Ready";
            // 
            // mainStatuslab2
            // 
            this.mainStatuslab2.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.mainStatuslab2.Name = "mainStatuslab2";
            this.mainStatuslab2.Size = new System.Drawing.Size(80, 17);
            this.mainStatuslab2.Text = "Drive not connected";
            // 
            // MainWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(767, 562);
            this.Controls.Add(this.mainStatus);
            this.Controls.Add(this.mainTool);
            this.Controls.Add(this.mainMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.mainMenu;
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Talvinia Servo debug software v1.5";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWindow_FormClosing);
            this.Load += new System.EventHandler(this.MainWindow_Load);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.mainTool.ResumeLayout(false);
            this.mainTool.PerformLayout();
            this.mainStatus.ResumeLayout(false);
            this.mainStatus.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Fields for the controls InitializeComponent creates; openOthers, errorInfo, oneKeySet,
        /// instruction, softwareInstruction and contactUs are created disabled and have no click
        /// handlers.
        /// </summary>
        private System.Windows.Forms.MenuStrip mainMenu;
        private System.Windows.Forms.ToolStripMenuItem file;
        private System.Windows.Forms.ToolStripMenuItem openParamFile;
        private System.Windows.Forms.ToolStripMenuItem openOthers;
        private System.Windows.Forms.ToolStripMenuItem setting;
        private System.Windows.Forms.ToolStripMenuItem tool;
        private System.Windows.Forms.ToolStripMenuItem errorInfo;
        private System.Windows.Forms.ToolStripMenuItem parameter;
        private System.Windows.Forms.ToolStripMenuItem editParam;
        private System.Windows.Forms.ToolStripMenuItem oneKeySet;
        private System.Windows.Forms.ToolStripMenuItem window;
        private System.Windows.Forms.ToolStripMenuItem overlapView;
        private System.Windows.Forms.ToolStripMenuItem horizontalView;
        private System.Windows.Forms.ToolStripMenuItem verticalView;
        private System.Windows.Forms.ToolStripMenuItem description;
        private System.Windows.Forms.ToolStripMenuItem instruction;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem softwareInstruction;
        private System.Windows.Forms.ToolStripMenuItem contactUs;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem about;

        private System.Windows.Forms.ToolStrip mainTool;
        private System.Windows.Forms.OpenFileDialog openParamDialog;

        private System.Windows.Forms.StatusStrip mainStatus;
        private System.Windows.Forms.ToolStripStatusLabel mainStatuslab1;
        /// <summary>
        /// onReceive, connectDrive and connectCheck overwrite this label's text to report
        /// connection state.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel mainStatuslab2;

        private System.Windows.Forms.ToolStripMenuItem comSet;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripButton toolComset;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolEditparam;
        private System.Windows.Forms.ToolStripButton toolOpenfile;
        private System.Windows.Forms.ToolStripButton toolJogMode;

        private System.Windows.Forms.ToolStripButton editSome;
    }
}
