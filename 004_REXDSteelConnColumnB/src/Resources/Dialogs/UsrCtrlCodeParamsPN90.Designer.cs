namespace REX.DSteelConnColumnB.Resources.Dialogs
{
    partial class UsrCtrlCodeParamsPN90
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UsrCtrlCodeParamsPN90));
            this.ModelCalcGroupBox = new System.Windows.Forms.GroupBox();
            this.PlasticRadioButton = new System.Windows.Forms.RadioButton();
            this.ElasticRadioButton = new System.Windows.Forms.RadioButton();
            this.columnEndGroupBox = new System.Windows.Forms.GroupBox();
            this.frezRadioButton = new System.Windows.Forms.RadioButton();
            this.noFrezRadioButton = new System.Windows.Forms.RadioButton();
            this.ModelCalcGroupBox.SuspendLayout();
            this.columnEndGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ModelCalcGroupBox
            // 
            this.ModelCalcGroupBox.Controls.Add(this.PlasticRadioButton);
            this.ModelCalcGroupBox.Controls.Add(this.ElasticRadioButton);
            resources.ApplyResources(this.ModelCalcGroupBox, "ModelCalcGroupBox");
            this.ModelCalcGroupBox.Name = "ModelCalcGroupBox";
            this.ModelCalcGroupBox.TabStop = false;
            // 
            // PlasticRadioButton
            // 
            resources.ApplyResources(this.PlasticRadioButton, "PlasticRadioButton");
            this.PlasticRadioButton.Name = "PlasticRadioButton";
            this.PlasticRadioButton.TabStop = true;
            this.PlasticRadioButton.UseVisualStyleBackColor = true;
            // 
            // ElasticRadioButton
            // 
            resources.ApplyResources(this.ElasticRadioButton, "ElasticRadioButton");
            this.ElasticRadioButton.Name = "ElasticRadioButton";
            this.ElasticRadioButton.TabStop = true;
            this.ElasticRadioButton.UseVisualStyleBackColor = true;
            // 
            // columnEndGroupBox
            // 
            this.columnEndGroupBox.Controls.Add(this.frezRadioButton);
            this.columnEndGroupBox.Controls.Add(this.noFrezRadioButton);
            resources.ApplyResources(this.columnEndGroupBox, "columnEndGroupBox");
            this.columnEndGroupBox.Name = "columnEndGroupBox";
            this.columnEndGroupBox.TabStop = false;
            // 
            // frezRadioButton
            // 
            resources.ApplyResources(this.frezRadioButton, "frezRadioButton");
            this.frezRadioButton.Name = "frezRadioButton";
            this.frezRadioButton.TabStop = true;
            this.frezRadioButton.UseVisualStyleBackColor = true;
            // 
            // noFrezRadioButton
            // 
            resources.ApplyResources(this.noFrezRadioButton, "noFrezRadioButton");
            this.noFrezRadioButton.Name = "noFrezRadioButton";
            this.noFrezRadioButton.TabStop = true;
            this.noFrezRadioButton.UseVisualStyleBackColor = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.columnEndGroupBox);
            this.Controls.Add(this.ModelCalcGroupBox);
            this.Name = "UsrCtrlCodeParamsPN90";
            this.ModelCalcGroupBox.ResumeLayout(false);
            this.ModelCalcGroupBox.PerformLayout();
            this.columnEndGroupBox.ResumeLayout(false);
            this.columnEndGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox ModelCalcGroupBox;
        private System.Windows.Forms.RadioButton PlasticRadioButton;
        private System.Windows.Forms.RadioButton ElasticRadioButton;
        private System.Windows.Forms.GroupBox columnEndGroupBox;
        private System.Windows.Forms.RadioButton frezRadioButton;
        private System.Windows.Forms.RadioButton noFrezRadioButton;
    }
}
