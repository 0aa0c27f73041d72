namespace GeoTab5
{
  partial class frmZakaznici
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmZakaznici));
      this.label9 = new System.Windows.Forms.Label();
      this.tbCis = new System.Windows.Forms.TextBox();
      this.label8 = new System.Windows.Forms.Label();
      this.tbMail = new System.Windows.Forms.TextBox();
      this.label7 = new System.Windows.Forms.Label();
      this.tbTel = new System.Windows.Forms.TextBox();
      this.btnRejectChanges = new System.Windows.Forms.Button();
      this.btnAcceptChanges = new System.Windows.Forms.Button();
      this.btnDel = new System.Windows.Forms.Button();
      this.btnAdd = new System.Windows.Forms.Button();
      this.label6 = new System.Windows.Forms.Label();
      this.tbIco = new System.Windows.Forms.TextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.tbPsc = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.tbMesto = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.tbUl = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.tbNaz2 = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.tbNaz = new System.Windows.Forms.TextBox();
      this.lbxVyber = new System.Windows.Forms.ListBox();
      this.tbDic = new System.Windows.Forms.TextBox();
      this.label10 = new System.Windows.Forms.Label();
      this.tbUcet = new System.Windows.Forms.TextBox();
      this.label11 = new System.Windows.Forms.Label();
      this.tbPozn = new System.Windows.Forms.TextBox();
      this.label12 = new System.Windows.Forms.Label();
      this.tbFindName = new System.Windows.Forms.TextBox();
      this.label13 = new System.Windows.Forms.Label();
      this.label14 = new System.Windows.Forms.Label();
      this.tbFindIco = new System.Windows.Forms.TextBox();
      this.chbMaintenance = new System.Windows.Forms.CheckBox();
      this.btnBezZak = new System.Windows.Forms.Button();
      this.chbZrusBezZak = new System.Windows.Forms.CheckBox();
      this.btnZluc = new System.Windows.Forms.Button();
      this.label15 = new System.Windows.Forms.Label();
      this.tbIcoTotoz = new System.Windows.Forms.TextBox();
      this.tbNameTotoz = new System.Windows.Forms.TextBox();
      this.label16 = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.Location = new System.Drawing.Point(497, 131);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(31, 13);
      this.label9.TabIndex = 76;
      this.label9.Text = "Číslo";
      // 
      // tbCis
      // 
      this.tbCis.Location = new System.Drawing.Point(530, 128);
      this.tbCis.Name = "tbCis";
      this.tbCis.Size = new System.Drawing.Size(52, 20);
      this.tbCis.TabIndex = 58;
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.Location = new System.Drawing.Point(273, 207);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(34, 13);
      this.label8.TabIndex = 75;
      this.label8.Text = "e-mail";
      // 
      // tbMail
      // 
      this.tbMail.Location = new System.Drawing.Point(368, 204);
      this.tbMail.Name = "tbMail";
      this.tbMail.Size = new System.Drawing.Size(127, 20);
      this.tbMail.TabIndex = 62;
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(272, 181);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(43, 13);
      this.label7.TabIndex = 74;
      this.label7.Text = "Telefón";
      // 
      // tbTel
      // 
      this.tbTel.Location = new System.Drawing.Point(368, 178);
      this.tbTel.Name = "tbTel";
      this.tbTel.Size = new System.Drawing.Size(127, 20);
      this.tbTel.TabIndex = 61;
      // 
      // btnRejectChanges
      // 
      this.btnRejectChanges.Image = global::GeoTab5.Properties.Resources.Redo16;
      this.btnRejectChanges.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnRejectChanges.Location = new System.Drawing.Point(274, 307);
      this.btnRejectChanges.Name = "btnRejectChanges";
      this.btnRejectChanges.Size = new System.Drawing.Size(81, 23);
      this.btnRejectChanges.TabIndex = 67;
      this.btnRejectChanges.Text = "Vráť zmeny";
      this.btnRejectChanges.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnRejectChanges.UseVisualStyleBackColor = true;
      this.btnRejectChanges.Click += new System.EventHandler(this.btnRejectChanges_Click);
      // 
      // btnAcceptChanges
      // 
      this.btnAcceptChanges.Image = global::GeoTab5.Properties.Resources.OK16;
      this.btnAcceptChanges.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnAcceptChanges.Location = new System.Drawing.Point(354, 307);
      this.btnAcceptChanges.Name = "btnAcceptChanges";
      this.btnAcceptChanges.Size = new System.Drawing.Size(87, 23);
      this.btnAcceptChanges.TabIndex = 66;
      this.btnAcceptChanges.Text = "Zapíš zmeny";
      this.btnAcceptChanges.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnAcceptChanges.UseVisualStyleBackColor = true;
      this.btnAcceptChanges.Click += new System.EventHandler(this.btnAcceptChanges_Click);
      // 
      // btnDel
      // 
      this.btnDel.Image = global::GeoTab5.Properties.Resources.Delete16;
      this.btnDel.Location = new System.Drawing.Point(238, 307);
      this.btnDel.Name = "btnDel";
      this.btnDel.Size = new System.Drawing.Size(34, 23);
      this.btnDel.TabIndex = 68;
      this.btnDel.UseVisualStyleBackColor = true;
      this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
      // 
      // btnAdd
      // 
      this.btnAdd.Image = global::GeoTab5.Properties.Resources.Add16;
      this.btnAdd.Location = new System.Drawing.Point(205, 307);
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Size = new System.Drawing.Size(34, 23);
      this.btnAdd.TabIndex = 69;
      this.btnAdd.UseVisualStyleBackColor = true;
      this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(273, 53);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(43, 13);
      this.label6.TabIndex = 73;
      this.label6.Text = "IČO (Id)";
      // 
      // tbIco
      // 
      this.tbIco.Location = new System.Drawing.Point(368, 50);
      this.tbIco.Name = "tbIco";
      this.tbIco.Size = new System.Drawing.Size(119, 20);
      this.tbIco.TabIndex = 54;
      this.tbIco.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbIco_MouseDown);
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(498, 155);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(28, 13);
      this.label5.TabIndex = 72;
      this.label5.Text = "PSČ";
      // 
      // tbPsc
      // 
      this.tbPsc.Location = new System.Drawing.Point(530, 153);
      this.tbPsc.Name = "tbPsc";
      this.tbPsc.Size = new System.Drawing.Size(52, 20);
      this.tbPsc.TabIndex = 60;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(273, 155);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(36, 13);
      this.label4.TabIndex = 71;
      this.label4.Text = "Mesto";
      // 
      // tbMesto
      // 
      this.tbMesto.Location = new System.Drawing.Point(368, 152);
      this.tbMesto.Name = "tbMesto";
      this.tbMesto.Size = new System.Drawing.Size(127, 20);
      this.tbMesto.TabIndex = 59;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(272, 131);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(31, 13);
      this.label3.TabIndex = 70;
      this.label3.Text = "Ulica";
      // 
      // tbUl
      // 
      this.tbUl.Location = new System.Drawing.Point(368, 127);
      this.tbUl.Name = "tbUl";
      this.tbUl.Size = new System.Drawing.Size(127, 20);
      this.tbUl.TabIndex = 57;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(273, 102);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(34, 13);
      this.label2.TabIndex = 69;
      this.label2.Text = "Meno";
      // 
      // tbNaz2
      // 
      this.tbNaz2.Location = new System.Drawing.Point(368, 102);
      this.tbNaz2.Name = "tbNaz2";
      this.tbNaz2.Size = new System.Drawing.Size(214, 20);
      this.tbNaz2.TabIndex = 56;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(273, 79);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(95, 13);
      this.label1.TabIndex = 68;
      this.label1.Text = "Názov (Priezvisko)";
      // 
      // tbNaz
      // 
      this.tbNaz.Location = new System.Drawing.Point(368, 76);
      this.tbNaz.Name = "tbNaz";
      this.tbNaz.Size = new System.Drawing.Size(214, 20);
      this.tbNaz.TabIndex = 55;
      this.tbNaz.TextChanged += new System.EventHandler(this.tbNaz_TextChanged);
      // 
      // lbxVyber
      // 
      this.lbxVyber.FormattingEnabled = true;
      this.lbxVyber.Location = new System.Drawing.Point(12, 50);
      this.lbxVyber.Name = "lbxVyber";
      this.lbxVyber.Size = new System.Drawing.Size(247, 225);
      this.lbxVyber.TabIndex = 67;
      // 
      // tbDic
      // 
      this.tbDic.Location = new System.Drawing.Point(368, 230);
      this.tbDic.Name = "tbDic";
      this.tbDic.Size = new System.Drawing.Size(127, 20);
      this.tbDic.TabIndex = 63;
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(273, 233);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(25, 13);
      this.label10.TabIndex = 75;
      this.label10.Text = "DIČ";
      // 
      // tbUcet
      // 
      this.tbUcet.Location = new System.Drawing.Point(368, 257);
      this.tbUcet.Name = "tbUcet";
      this.tbUcet.Size = new System.Drawing.Size(127, 20);
      this.tbUcet.TabIndex = 64;
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.Location = new System.Drawing.Point(273, 260);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(41, 13);
      this.label11.TabIndex = 75;
      this.label11.Text = "Č. účtu";
      // 
      // tbPozn
      // 
      this.tbPozn.Location = new System.Drawing.Point(74, 281);
      this.tbPozn.Name = "tbPozn";
      this.tbPozn.Size = new System.Drawing.Size(476, 20);
      this.tbPozn.TabIndex = 65;
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Location = new System.Drawing.Point(12, 284);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(57, 13);
      this.label12.TabIndex = 75;
      this.label12.Text = "Poznámka";
      // 
      // tbFindName
      // 
      this.tbFindName.Location = new System.Drawing.Point(57, 24);
      this.tbFindName.Name = "tbFindName";
      this.tbFindName.Size = new System.Drawing.Size(202, 20);
      this.tbFindName.TabIndex = 1;
      this.tbFindName.TextChanged += new System.EventHandler(this.tbFindName_TextChanged);
      this.tbFindName.Leave += new System.EventHandler(this.tbFindName_Leave);
      // 
      // label13
      // 
      this.label13.AutoSize = true;
      this.label13.Location = new System.Drawing.Point(12, 27);
      this.label13.Name = "label13";
      this.label13.Size = new System.Drawing.Size(39, 13);
      this.label13.TabIndex = 69;
      this.label13.Text = "Hľadaj";
      // 
      // label14
      // 
      this.label14.AutoSize = true;
      this.label14.Location = new System.Drawing.Point(311, 27);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(51, 13);
      this.label14.TabIndex = 69;
      this.label14.Text = "Hľadaj Id";
      // 
      // tbFindIco
      // 
      this.tbFindIco.Location = new System.Drawing.Point(368, 24);
      this.tbFindIco.Name = "tbFindIco";
      this.tbFindIco.Size = new System.Drawing.Size(119, 20);
      this.tbFindIco.TabIndex = 80;
      this.tbFindIco.Leave += new System.EventHandler(this.tbFindIco_Leave);
      // 
      // chbMaintenance
      // 
      this.chbMaintenance.AutoSize = true;
      this.chbMaintenance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.chbMaintenance.Location = new System.Drawing.Point(13, 312);
      this.chbMaintenance.Name = "chbMaintenance";
      this.chbMaintenance.Size = new System.Drawing.Size(121, 17);
      this.chbMaintenance.TabIndex = 81;
      this.chbMaintenance.Text = "Údržba databázy";
      this.chbMaintenance.UseVisualStyleBackColor = true;
      this.chbMaintenance.CheckedChanged += new System.EventHandler(this.chbMaintenance_CheckedChanged);
      // 
      // btnBezZak
      // 
      this.btnBezZak.Image = global::GeoTab5.Properties.Resources.Lupa16;
      this.btnBezZak.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnBezZak.Location = new System.Drawing.Point(15, 407);
      this.btnBezZak.Name = "btnBezZak";
      this.btnBezZak.Size = new System.Drawing.Size(151, 23);
      this.btnBezZak.TabIndex = 66;
      this.btnBezZak.Text = "Zákazníci bez zákaziek";
      this.btnBezZak.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnBezZak.UseVisualStyleBackColor = true;
      this.btnBezZak.Click += new System.EventHandler(this.btnBezZak_Click);
      // 
      // chbZrusBezZak
      // 
      this.chbZrusBezZak.AutoSize = true;
      this.chbZrusBezZak.Location = new System.Drawing.Point(173, 410);
      this.chbZrusBezZak.Name = "chbZrusBezZak";
      this.chbZrusBezZak.Size = new System.Drawing.Size(97, 17);
      this.chbZrusBezZak.TabIndex = 82;
      this.chbZrusBezZak.Text = "Zrušiť záznamy";
      this.chbZrusBezZak.UseVisualStyleBackColor = true;
      // 
      // btnZluc
      // 
      this.btnZluc.AutoSize = true;
      this.btnZluc.Image = global::GeoTab5.Properties.Resources.gear;
      this.btnZluc.Location = new System.Drawing.Point(130, 363);
      this.btnZluc.Name = "btnZluc";
      this.btnZluc.Size = new System.Drawing.Size(71, 23);
      this.btnZluc.TabIndex = 66;
      this.btnZluc.Text = "Vykonaj";
      this.btnZluc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnZluc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnZluc.UseVisualStyleBackColor = true;
      this.btnZluc.Click += new System.EventHandler(this.btnZluc_Click);
      // 
      // label15
      // 
      this.label15.AutoSize = true;
      this.label15.Location = new System.Drawing.Point(10, 349);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(241, 13);
      this.label15.TabIndex = 75;
      this.label15.Text = "Vybratých zákazníkov stotožniť s osobou IČO (Id)";
      // 
      // tbIcoTotoz
      // 
      this.tbIcoTotoz.AllowDrop = true;
      this.tbIcoTotoz.Location = new System.Drawing.Point(205, 365);
      this.tbIcoTotoz.Name = "tbIcoTotoz";
      this.tbIcoTotoz.Size = new System.Drawing.Size(82, 20);
      this.tbIcoTotoz.TabIndex = 83;
      this.tbIcoTotoz.DragDrop += new System.Windows.Forms.DragEventHandler(this.tbIcoTotoz_DragDrop);
      this.tbIcoTotoz.DragEnter += new System.Windows.Forms.DragEventHandler(this.tbIcoTotoz_DragEnter);
      // 
      // tbNameTotoz
      // 
      this.tbNameTotoz.AllowDrop = true;
      this.tbNameTotoz.Location = new System.Drawing.Point(293, 365);
      this.tbNameTotoz.Name = "tbNameTotoz";
      this.tbNameTotoz.ReadOnly = true;
      this.tbNameTotoz.Size = new System.Drawing.Size(214, 20);
      this.tbNameTotoz.TabIndex = 83;
      // 
      // label16
      // 
      this.label16.AutoSize = true;
      this.label16.Location = new System.Drawing.Point(301, 349);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(34, 13);
      this.label16.TabIndex = 69;
      this.label16.Text = "Meno";
      // 
      // frmZakaznici
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(610, 442);
      this.Controls.Add(this.tbNameTotoz);
      this.Controls.Add(this.tbIcoTotoz);
      this.Controls.Add(this.chbZrusBezZak);
      this.Controls.Add(this.chbMaintenance);
      this.Controls.Add(this.label9);
      this.Controls.Add(this.tbCis);
      this.Controls.Add(this.label15);
      this.Controls.Add(this.label12);
      this.Controls.Add(this.label11);
      this.Controls.Add(this.tbPozn);
      this.Controls.Add(this.tbUcet);
      this.Controls.Add(this.label10);
      this.Controls.Add(this.tbDic);
      this.Controls.Add(this.label8);
      this.Controls.Add(this.tbMail);
      this.Controls.Add(this.label7);
      this.Controls.Add(this.tbTel);
      this.Controls.Add(this.btnRejectChanges);
      this.Controls.Add(this.btnZluc);
      this.Controls.Add(this.btnBezZak);
      this.Controls.Add(this.btnAcceptChanges);
      this.Controls.Add(this.btnDel);
      this.Controls.Add(this.btnAdd);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.tbFindIco);
      this.Controls.Add(this.tbFindName);
      this.Controls.Add(this.tbIco);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.tbPsc);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.tbMesto);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label14);
      this.Controls.Add(this.tbUl);
      this.Controls.Add(this.label13);
      this.Controls.Add(this.label16);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.tbNaz2);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.tbNaz);
      this.Controls.Add(this.lbxVyber);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmZakaznici";
      this.Text = "Zákazníci";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDodavatel_FormClosing);
      this.Load += new System.EventHandler(this.frmZakaznici_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.TextBox tbCis;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.TextBox tbMail;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.TextBox tbTel;
    private System.Windows.Forms.Button btnRejectChanges;
    private System.Windows.Forms.Button btnAcceptChanges;
    private System.Windows.Forms.Button btnDel;
    private System.Windows.Forms.Button btnAdd;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.TextBox tbIco;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.TextBox tbPsc;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TextBox tbMesto;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox tbUl;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox tbNaz2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox tbNaz;
    private System.Windows.Forms.ListBox lbxVyber;
    private System.Windows.Forms.TextBox tbDic;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.TextBox tbUcet;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.TextBox tbPozn;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.TextBox tbFindName;
    private System.Windows.Forms.Label label13;
    private System.Windows.Forms.Label label14;
    private System.Windows.Forms.TextBox tbFindIco;
    private System.Windows.Forms.CheckBox chbMaintenance;
    private System.Windows.Forms.Button btnBezZak;
    private System.Windows.Forms.CheckBox chbZrusBezZak;
    private System.Windows.Forms.Button btnZluc;
    private System.Windows.Forms.Label label15;
    private System.Windows.Forms.TextBox tbIcoTotoz;
    private System.Windows.Forms.TextBox tbNameTotoz;
    private System.Windows.Forms.Label label16;
  }
}
