namespace Grandia2Launcher
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.components = new System.ComponentModel.Container();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageVideo = new System.Windows.Forms.TabPage();
            this.labelResolution = new System.Windows.Forms.Label();
            this.comboBoxResolution = new System.Windows.Forms.ComboBox();
            this.labelAntialiasing = new System.Windows.Forms.Label();
            this.comboBoxAntialiasing = new System.Windows.Forms.ComboBox();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.comboBoxLanguage = new System.Windows.Forms.ComboBox();
            this.checkBoxFullscreen = new System.Windows.Forms.CheckBox();
            this.checkBoxAspectRatio = new System.Windows.Forms.CheckBox();
            this.checkBoxVsync = new System.Windows.Forms.CheckBox();
            this.checkBoxWidescreen = new System.Windows.Forms.CheckBox();
            this.tabPageKeyboard = new System.Windows.Forms.TabPage();
            this.tabPageGamepad = new System.Windows.Forms.TabPage();
            this.buttonDefaults = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.timerGamepad = new System.Windows.Forms.Timer(this.components);
            this.tabControl.SuspendLayout();
            this.tabPageVideo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageVideo);
            this.tabControl.Controls.Add(this.tabPageKeyboard);
            this.tabControl.Controls.Add(this.tabPageGamepad);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(396, 260);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageVideo
            // 
            this.tabPageVideo.Controls.Add(this.labelResolution);
            this.tabPageVideo.Controls.Add(this.comboBoxResolution);
            this.tabPageVideo.Controls.Add(this.labelAntialiasing);
            this.tabPageVideo.Controls.Add(this.comboBoxAntialiasing);
            this.tabPageVideo.Controls.Add(this.labelLanguage);
            this.tabPageVideo.Controls.Add(this.comboBoxLanguage);
            this.tabPageVideo.Controls.Add(this.checkBoxFullscreen);
            this.tabPageVideo.Controls.Add(this.checkBoxAspectRatio);
            this.tabPageVideo.Controls.Add(this.checkBoxVsync);
            this.tabPageVideo.Controls.Add(this.checkBoxWidescreen);
            this.tabPageVideo.Name = "tabPageVideo";
            this.tabPageVideo.TabIndex = 0;
            // 
            // labelResolution
            // 
            this.labelResolution.Location = new System.Drawing.Point(20, 18);
            this.labelResolution.Name = "labelResolution";
            this.labelResolution.Size = new System.Drawing.Size(120, 20);
            // 
            // comboBoxResolution
            // 
            this.comboBoxResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxResolution.Location = new System.Drawing.Point(150, 15);
            this.comboBoxResolution.Name = "comboBoxResolution";
            this.comboBoxResolution.Size = new System.Drawing.Size(180, 21);
            this.comboBoxResolution.TabIndex = 0;
            // 
            // labelAntialiasing
            // 
            this.labelAntialiasing.Location = new System.Drawing.Point(20, 48);
            this.labelAntialiasing.Name = "labelAntialiasing";
            this.labelAntialiasing.Size = new System.Drawing.Size(120, 20);
            // 
            // comboBoxAntialiasing
            // 
            this.comboBoxAntialiasing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAntialiasing.Location = new System.Drawing.Point(150, 45);
            this.comboBoxAntialiasing.Name = "comboBoxAntialiasing";
            this.comboBoxAntialiasing.Size = new System.Drawing.Size(180, 21);
            this.comboBoxAntialiasing.TabIndex = 1;
            // 
            // labelLanguage
            // 
            this.labelLanguage.Location = new System.Drawing.Point(20, 78);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(120, 20);
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.Location = new System.Drawing.Point(150, 75);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new System.Drawing.Size(180, 21);
            this.comboBoxLanguage.TabIndex = 2;
            // 
            // checkBoxFullscreen
            // 
            this.checkBoxFullscreen.Location = new System.Drawing.Point(20, 110);
            this.checkBoxFullscreen.Name = "checkBoxFullscreen";
            this.checkBoxFullscreen.Size = new System.Drawing.Size(300, 22);
            this.checkBoxFullscreen.TabIndex = 3;
            // 
            // checkBoxAspectRatio
            // 
            this.checkBoxAspectRatio.Location = new System.Drawing.Point(20, 135);
            this.checkBoxAspectRatio.Name = "checkBoxAspectRatio";
            this.checkBoxAspectRatio.Size = new System.Drawing.Size(300, 22);
            this.checkBoxAspectRatio.TabIndex = 4;
            // 
            // checkBoxVsync
            // 
            this.checkBoxVsync.Location = new System.Drawing.Point(20, 160);
            this.checkBoxVsync.Name = "checkBoxVsync";
            this.checkBoxVsync.Size = new System.Drawing.Size(300, 22);
            this.checkBoxVsync.TabIndex = 5;
            // 
            // checkBoxWidescreen
            // 
            this.checkBoxWidescreen.Location = new System.Drawing.Point(20, 185);
            this.checkBoxWidescreen.Name = "checkBoxWidescreen";
            this.checkBoxWidescreen.Size = new System.Drawing.Size(300, 22);
            this.checkBoxWidescreen.TabIndex = 6;
            // 
            // tabPageKeyboard
            // 
            this.tabPageKeyboard.Name = "tabPageKeyboard";
            this.tabPageKeyboard.TabIndex = 1;
            // 
            // tabPageGamepad
            // 
            this.tabPageGamepad.Name = "tabPageGamepad";
            this.tabPageGamepad.TabIndex = 2;
            // 
            // buttonDefaults
            // 
            this.buttonDefaults.Location = new System.Drawing.Point(12, 282);
            this.buttonDefaults.Name = "buttonDefaults";
            this.buttonDefaults.Size = new System.Drawing.Size(100, 30);
            this.buttonDefaults.TabIndex = 1;
            this.buttonDefaults.Click += new System.EventHandler(this.buttonDefaults_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(308, 282);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(100, 30);
            this.buttonSave.TabIndex = 2;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // timerGamepad
            // 
            this.timerGamepad.Interval = 50;
            this.timerGamepad.Tick += new System.EventHandler(this.timerGamepad_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 324);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.buttonDefaults);
            this.Controls.Add(this.buttonSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.Form1_VisibleChanged);
            this.tabControl.ResumeLayout(false);
            this.tabPageVideo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageVideo;
        private System.Windows.Forms.Label labelResolution;
        private System.Windows.Forms.ComboBox comboBoxResolution;
        private System.Windows.Forms.Label labelAntialiasing;
        private System.Windows.Forms.ComboBox comboBoxAntialiasing;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.ComboBox comboBoxLanguage;
        private System.Windows.Forms.CheckBox checkBoxFullscreen;
        private System.Windows.Forms.CheckBox checkBoxAspectRatio;
        private System.Windows.Forms.CheckBox checkBoxVsync;
        private System.Windows.Forms.CheckBox checkBoxWidescreen;
        private System.Windows.Forms.TabPage tabPageKeyboard;
        private System.Windows.Forms.TabPage tabPageGamepad;
        private System.Windows.Forms.Button buttonDefaults;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Timer timerGamepad;
    }
}
