namespace GeoTab5
{
    partial class frmDruhStavby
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDruhStavby));
            this.cbKodStav = new System.Windows.Forms.ComboBox();
            this.tbDruhStav = new System.Windows.Forms.TextBox();
            this.tbKod = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cbKodStav
            // 
            this.cbKodStav.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKodStav.FormattingEnabled = true;
            this.cbKodStav.Location = new System.Drawing.Point(46, 47);
            this.cbKodStav.Name = "cbKodStav";
            this.cbKodStav.Size = new System.Drawing.Size(449, 21);
            this.cbKodStav.TabIndex = 0;
            this.cbKodStav.SelectedIndexChanged += new System.EventHandler(this.cbKodStav_SelectedIndexChanged);
            // 
            // tbDruhStav
            // 
            this.tbDruhStav.Location = new System.Drawing.Point(3, 3);
            this.tbDruhStav.Multiline = true;
            this.tbDruhStav.Name = "tbDruhStav";
            this.tbDruhStav.Size = new System.Drawing.Size(492, 38);
            this.tbDruhStav.TabIndex = 1;
            // 
            // tbKod
            // 
            this.tbKod.Location = new System.Drawing.Point(3, 47);
            this.tbKod.Name = "tbKod";
            this.tbKod.Size = new System.Drawing.Size(37, 20);
            this.tbKod.TabIndex = 2;
            // 
            // frmDruhStavby
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 72);
            this.Controls.Add(this.tbKod);
            this.Controls.Add(this.tbDruhStav);
            this.Controls.Add(this.cbKodStav);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDruhStavby";
            this.Text = "Zvoľte druh stavby";
            this.Load += new System.EventHandler(this.frmDruhStavby_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cbKodStav;
        private System.Windows.Forms.TextBox tbDruhStav;
        private System.Windows.Forms.TextBox tbKod;
    }
}
