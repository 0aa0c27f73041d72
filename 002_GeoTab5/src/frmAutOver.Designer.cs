namespace GeoTab5
{
    partial class frmAutOver
    {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAutOver));
            this.lbxVyber = new System.Windows.Forms.ListBox();
            this.tbMno = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbPri = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbTitPred = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbTitZa = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbCisOpr = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbIco = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnAcceptChanges = new System.Windows.Forms.Button();
            this.btnRejectChanges = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbxVyber
            // 
            this.lbxVyber.FormattingEnabled = true;
            this.lbxVyber.Location = new System.Drawing.Point(12, 12);
            this.lbxVyber.Name = "lbxVyber";
            this.lbxVyber.Size = new System.Drawing.Size(131, 173);
            this.lbxVyber.TabIndex = 0;
            // 
            // tbMno
            // 
            this.tbMno.Location = new System.Drawing.Point(213, 13);
            this.tbMno.Name = "tbMno";
            this.tbMno.Size = new System.Drawing.Size(149, 20);
            this.tbMno.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(150, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Meno";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(150, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Priezvisko";
            // 
            // tbPri
            // 
            this.tbPri.Location = new System.Drawing.Point(213, 39);
            this.tbPri.Name = "tbPri";
            this.tbPri.Size = new System.Drawing.Size(149, 20);
            this.tbPri.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(149, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Titul pred menom";
            // 
            // tbTitPred
            // 
            this.tbTitPred.Location = new System.Drawing.Point(243, 65);
            this.tbTitPred.Name = "tbTitPred";
            this.tbTitPred.Size = new System.Drawing.Size(119, 20);
            this.tbTitPred.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(150, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Titul za menom";
            // 
            // tbTitZa
            // 
            this.tbTitZa.Location = new System.Drawing.Point(243, 89);
            this.tbTitZa.Name = "tbTitZa";
            this.tbTitZa.Size = new System.Drawing.Size(119, 20);
            this.tbTitZa.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(149, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Číslo oprávnenia";
            // 
            // tbCisOpr
            // 
            this.tbCisOpr.Location = new System.Drawing.Point(243, 115);
            this.tbCisOpr.Name = "tbCisOpr";
            this.tbCisOpr.Size = new System.Drawing.Size(119, 20);
            this.tbCisOpr.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(150, 144);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(25, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "IČO";
            // 
            // tbIco
            // 
            this.tbIco.Location = new System.Drawing.Point(243, 141);
            this.tbIco.Name = "tbIco";
            this.tbIco.Size = new System.Drawing.Size(119, 20);
            this.tbIco.TabIndex = 11;
            // 
            // btnAdd
            // 
            this.btnAdd.Image = global::GeoTab5.Properties.Resources.Add16;
            this.btnAdd.Location = new System.Drawing.Point(147, 177);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(34, 23);
            this.btnAdd.TabIndex = 13;
            this.toolTip1.SetToolTip(this.btnAdd, "Pridaj záznam");
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            this.btnDel.Image = global::GeoTab5.Properties.Resources.Delete16;
            this.btnDel.Location = new System.Drawing.Point(180, 177);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(34, 23);
            this.btnDel.TabIndex = 14;
            this.toolTip1.SetToolTip(this.btnDel, "Vymaž záznam");
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAcceptChanges
            // 
            this.btnAcceptChanges.Image = global::GeoTab5.Properties.Resources.OK16;
            this.btnAcceptChanges.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAcceptChanges.Location = new System.Drawing.Point(296, 177);
            this.btnAcceptChanges.Name = "btnAcceptChanges";
            this.btnAcceptChanges.Size = new System.Drawing.Size(87, 23);
            this.btnAcceptChanges.TabIndex = 15;
            this.btnAcceptChanges.Text = "Zapíš zmeny";
            this.btnAcceptChanges.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btnAcceptChanges, "Trvalý zápis vykonaných \r\nzmien do databázy.");
            this.btnAcceptChanges.UseVisualStyleBackColor = true;
            this.btnAcceptChanges.Click += new System.EventHandler(this.btnAcceptChanges_Click);
            // 
            // btnRejectChanges
            // 
            this.btnRejectChanges.Image = global::GeoTab5.Properties.Resources.Redo16;
            this.btnRejectChanges.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRejectChanges.Location = new System.Drawing.Point(216, 177);
            this.btnRejectChanges.Name = "btnRejectChanges";
            this.btnRejectChanges.Size = new System.Drawing.Size(81, 23);
            this.btnRejectChanges.TabIndex = 30;
            this.btnRejectChanges.Text = "Vráť zmeny";
            this.btnRejectChanges.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRejectChanges.UseVisualStyleBackColor = true;
            this.btnRejectChanges.Click += new System.EventHandler(this.btnRejectChanges_Click);
            // 
            // frmAutOver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 201);
            this.Controls.Add(this.btnRejectChanges);
            this.Controls.Add(this.btnAcceptChanges);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbIco);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbCisOpr);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbTitZa);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbTitPred);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbPri);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbMno);
            this.Controls.Add(this.lbxVyber);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAutOver";
            this.Text = "Autorizační overovatelia";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAutOver_FormClosing);
            this.Load += new System.EventHandler(this.frmAutOver_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListBox lbxVyber;
        private System.Windows.Forms.TextBox tbMno;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbPri;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbTitPred;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbTitZa;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbCisOpr;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbIco;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnAcceptChanges;
        private System.Windows.Forms.Button btnRejectChanges;
    }
}
