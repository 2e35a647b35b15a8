namespace CalculationFromCsvFiles
{
    partial class FormCsvFiles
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
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.buttonStatic = new System.Windows.Forms.Button();
            this.buttonDynamic = new System.Windows.Forms.Button();
            this.buttonDynamicFull = new System.Windows.Forms.Button();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Enabled = false;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatus,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 110);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(357, 25);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatus
            // 
            this.toolStripStatus.Name = "toolStripStatus";
            this.toolStripStatus.Size = new System.Drawing.Size(0, 20);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(242, 20);
            this.toolStripStatusLabel1.Text = "Program spuštěn, načtěte soubory...";
            // 
            // buttonStatic
            // 
            this.buttonStatic.Location = new System.Drawing.Point(13, 13);
            this.buttonStatic.Name = "buttonStatic";
            this.buttonStatic.Size = new System.Drawing.Size(332, 23);
            this.buttonStatic.TabIndex = 1;
            this.buttonStatic.Text = "Načíst statické proměnné";
            this.buttonStatic.UseVisualStyleBackColor = true;
            this.buttonStatic.Click += new System.EventHandler(this.buttonStatic_Click);
            // 
            // buttonDynamic
            // 
            this.buttonDynamic.Location = new System.Drawing.Point(12, 42);
            this.buttonDynamic.Name = "buttonDynamic";
            this.buttonDynamic.Size = new System.Drawing.Size(333, 23);
            this.buttonDynamic.TabIndex = 2;
            this.buttonDynamic.Text = "Načíst dynamické proměnné a vypočítat";
            this.buttonDynamic.UseVisualStyleBackColor = true;
            this.buttonDynamic.Click += new System.EventHandler(this.buttonDynamic_Click);
            // 
            // buttonDynamicFull
            // 
            this.buttonDynamicFull.Location = new System.Drawing.Point(13, 72);
            this.buttonDynamicFull.Name = "buttonDynamicFull";
            this.buttonDynamicFull.Size = new System.Drawing.Size(332, 23);
            this.buttonDynamicFull.TabIndex = 3;
            this.buttonDynamicFull.Text = "Načíst dynamické proměnné a vypočítat (FULL)";
            this.buttonDynamicFull.UseVisualStyleBackColor = true;
            this.buttonDynamicFull.Click += new System.EventHandler(this.buttonDynamicFull_Click);
            // 
            // FormCsvFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(357, 135);
            this.Controls.Add(this.buttonDynamicFull);
            this.Controls.Add(this.buttonDynamic);
            this.Controls.Add(this.buttonStatic);
            this.Controls.Add(this.statusStrip1);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(375, 180);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(375, 180);
            this.Name = "FormCsvFiles";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aplikace knihovny pro IEEE Std. 738";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FormCsvFiles_HelpButtonClicked);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatus;
        private System.Windows.Forms.Button buttonStatic;
        private System.Windows.Forms.Button buttonDynamic;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Button buttonDynamicFull;
    }
}
