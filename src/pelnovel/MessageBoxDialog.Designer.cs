namespace pelnovel
{
    partial class MessageBoxDialog
    {
        private System.Windows.Forms.Button OK_bt;
        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.CheckBox dontshowCheckBox;
        private System.Windows.Forms.Label warningType;
        private System.Windows.Forms.Label EmailLabel;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.OK_bt = new System.Windows.Forms.Button();
            this.messageLabel = new System.Windows.Forms.Label();
            this.dontshowCheckBox = new System.Windows.Forms.CheckBox();
            this.warningType = new System.Windows.Forms.Label();
            this.EmailLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // OK_bt
            // 
            this.OK_bt.Location = new System.Drawing.Point(12, 113);
            this.OK_bt.Name = "OK_bt";
            this.OK_bt.Size = new System.Drawing.Size(90, 26);
            this.OK_bt.TabIndex = 0;
            this.OK_bt.UseVisualStyleBackColor = true;
            this.OK_bt.Click += new System.EventHandler(this.bt_OK_Click);
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Location = new System.Drawing.Point(12, 25);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(0, 13);
            this.messageLabel.TabIndex = 4;
            // 
            // dontshowCheckBox
            // 
            this.dontshowCheckBox.AutoSize = true;
            this.dontshowCheckBox.Location = new System.Drawing.Point(12, 90);
            this.dontshowCheckBox.Name = "dontshowCheckBox";
            this.dontshowCheckBox.Size = new System.Drawing.Size(15, 14);
            this.dontshowCheckBox.TabIndex = 5;
            this.dontshowCheckBox.UseVisualStyleBackColor = true;
            // 
            // warningType
            // 
            this.warningType.AutoSize = true;
            this.warningType.Location = new System.Drawing.Point(108, 120);
            this.warningType.Name = "warningType";
            this.warningType.Size = new System.Drawing.Size(82, 13);
            this.warningType.TabIndex = 6;
            this.warningType.Text = "Error occurred";
            this.warningType.Visible = false;
            // 
            // EmailLabel
            // 
            this.EmailLabel.AutoSize = true;
            this.EmailLabel.Location = new System.Drawing.Point(12, 48);
            this.EmailLabel.Name = "emailLabel";
            this.EmailLabel.Size = new System.Drawing.Size(0, 13);
            this.EmailLabel.TabIndex = 7;
            // 
            // MessageBoxDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 145);
            this.Controls.Add(this.EmailLabel);
            this.Controls.Add(this.warningType);
            this.Controls.Add(this.dontshowCheckBox);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.OK_bt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MessageBoxDialog";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
