namespace GeoTab5
{
	partial class GeoTab
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeoTab));
			this.mnuStripHlav = new System.Windows.Forms.MenuStrip();
			this.mnSub = new System.Windows.Forms.ToolStripMenuItem();
			this.mnSubNovy = new System.Windows.Forms.ToolStripMenuItem();
			this.mnSubOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.mnSubSave = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.tsMnImportGeoplot = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.koniecToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnNast = new System.Windows.Forms.ToolStripMenuItem();
			this.mnVv = new System.Windows.Forms.ToolStripMenuItem();
			this.mnVvVstupKn = new System.Windows.Forms.ToolStripMenuItem();
			this.mnVvVstupUo = new System.Windows.Forms.ToolStripMenuItem();
			this.zostavenieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnPopis = new System.Windows.Forms.ToolStripMenuItem();
			this.mnTechSpr = new System.Windows.Forms.ToolStripMenuItem();
			this.mnTlac = new System.Windows.Forms.ToolStripMenuItem();
			this.mnTlacVv = new System.Windows.Forms.ToolStripMenuItem();
			this.popPoleGPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.popPoleZPMZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTechSpravaVystup = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMnuObalGp = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMnuOverGp = new System.Windows.Forms.ToolStripMenuItem();
			this.agendyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMnuKnihaZak = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMnuObalGpA3 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMnuZaznamOver = new System.Windows.Forms.ToolStripMenuItem();
			this.mnKontrola = new System.Windows.Forms.ToolStripMenuItem();
			this.mnSluzby = new System.Windows.Forms.ToolStripMenuItem();
			this.iSKNModulToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnDataset2SqLite = new System.Windows.Forms.ToolStripMenuItem();
			this.gPZCentrálnychToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.iSKNZCentrálnychToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.gPDoCentrálnychToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.iSKNDoCentrálnychToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMnuUdrzbaDatab = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMnuShrink = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMnuCompact = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMnuRepair = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMnuFromBak = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMNuCisEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMnuGeoplotDef = new System.Windows.Forms.ToolStripMenuItem();
			this.tsMnuImpKnihaGt4 = new System.Windows.Forms.ToolStripMenuItem();
			this.pomocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.oProgrameToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.tsManual = new System.Windows.Forms.ToolStripMenuItem();
			this.tsImportG7 = new System.Windows.Forms.ToolStripMenuItem();
			this.dlgOtvorSub = new System.Windows.Forms.OpenFileDialog();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.tsStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
			this.tsLblIskn = new System.Windows.Forms.ToolStripStatusLabel();
			this.tsLblOznam = new System.Windows.Forms.ToolStripStatusLabel();
			this.dlgUlozSubor = new System.Windows.Forms.SaveFileDialog();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.btnSaveGt5 = new System.Windows.Forms.Button();
			this.rtbTS_template1 = new rtbTS_template(this.components);
			this.mnuStripHlav.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mnuStripHlav
			// 
			this.mnuStripHlav.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.mnSub,
									this.mnNast,
									this.mnVv,
									this.mnPopis,
									this.mnTechSpr,
									this.mnTlac,
									this.agendyToolStripMenuItem,
									this.mnKontrola,
									this.mnSluzby,
									this.pomocToolStripMenuItem});
			this.mnuStripHlav.Location = new System.Drawing.Point(0, 0);
			this.mnuStripHlav.Name = "mnuStripHlav";
			this.mnuStripHlav.Size = new System.Drawing.Size(1064, 24);
			this.mnuStripHlav.TabIndex = 1;
			this.mnuStripHlav.Text = "menuStrip1";
			// 
			// mnSub
			// 
			this.mnSub.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.mnSubNovy,
									this.mnSubOpen,
									this.mnSubSave,
									this.toolStripSeparator2,
									this.tsMnImportGeoplot,
									this.toolStripSeparator3,
									this.koniecToolStripMenuItem});
			this.mnSub.Name = "mnSub";
			this.mnSub.Size = new System.Drawing.Size(50, 20);
			this.mnSub.Text = "Súbor";
			// 
			// mnSubNovy
			// 
			this.mnSubNovy.Name = "mnSubNovy";
			this.mnSubNovy.Size = new System.Drawing.Size(157, 22);
			this.mnSubNovy.Text = "Nový";
			this.mnSubNovy.Click += new System.EventHandler(this.mnSubNovy_Click);
			// 
			// mnSubOpen
			// 
			this.mnSubOpen.Name = "mnSubOpen";
			this.mnSubOpen.Size = new System.Drawing.Size(157, 22);
			this.mnSubOpen.Text = "Otvoriť";
			this.mnSubOpen.Click += new System.EventHandler(this.mnSubOpen_Click);
			// 
			// mnSubSave
			// 
			this.mnSubSave.Name = "mnSubSave";
			this.mnSubSave.Size = new System.Drawing.Size(157, 22);
			this.mnSubSave.Text = "Uložiť";
			this.mnSubSave.Click += new System.EventHandler(this.mnSubSave_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(154, 6);
			// 
			// tsMnImportGeoplot
			// 
			this.tsMnImportGeoplot.Name = "tsMnImportGeoplot";
			this.tsMnImportGeoplot.Size = new System.Drawing.Size(157, 22);
			this.tsMnImportGeoplot.Text = "Import z grafiky";
			this.tsMnImportGeoplot.Click += new System.EventHandler(this.tsMnImportGeoplot_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(154, 6);
			// 
			// koniecToolStripMenuItem
			// 
			this.koniecToolStripMenuItem.Name = "koniecToolStripMenuItem";
			this.koniecToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
			this.koniecToolStripMenuItem.Text = "Koniec";
			this.koniecToolStripMenuItem.Click += new System.EventHandler(this.koniecToolStripMenuItem_Click);
			// 
			// mnNast
			// 
			this.mnNast.Name = "mnNast";
			this.mnNast.Size = new System.Drawing.Size(77, 20);
			this.mnNast.Text = "Nastavenia";
			this.mnNast.Click += new System.EventHandler(this.mnNast_Click);
			// 
			// mnVv
			// 
			this.mnVv.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.mnVvVstupKn,
									this.mnVvVstupUo,
									this.zostavenieToolStripMenuItem,
									this.toolStripSeparator1});
			this.mnVv.Name = "mnVv";
			this.mnVv.ShowShortcutKeys = false;
			this.mnVv.Size = new System.Drawing.Size(85, 20);
			this.mnVv.Text = "Výkaz výmer";
			// 
			// mnVvVstupKn
			// 
			this.mnVvVstupKn.Name = "mnVvVstupKn";
			this.mnVvVstupKn.Size = new System.Drawing.Size(181, 22);
			this.mnVvVstupKn.Text = "Vstupné údaje C-KN";
			this.mnVvVstupKn.Click += new System.EventHandler(this.mnVvVstupKn_Click);
			// 
			// mnVvVstupUo
			// 
			this.mnVvVstupUo.Name = "mnVvVstupUo";
			this.mnVvVstupUo.Size = new System.Drawing.Size(181, 22);
			this.mnVvVstupUo.Text = "Vstupné údaje UO";
			this.mnVvVstupUo.Click += new System.EventHandler(this.mnVvVstupUo_Click);
			// 
			// zostavenieToolStripMenuItem
			// 
			this.zostavenieToolStripMenuItem.Name = "zostavenieToolStripMenuItem";
			this.zostavenieToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
			this.zostavenieToolStripMenuItem.Text = "Zostavenie";
			this.zostavenieToolStripMenuItem.Click += new System.EventHandler(this.zostavenieToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(178, 6);
			// 
			// mnPopis
			// 
			this.mnPopis.Name = "mnPopis";
			this.mnPopis.Size = new System.Drawing.Size(96, 20);
			this.mnPopis.Text = "Popisové polia";
			this.mnPopis.Click += new System.EventHandler(this.mnPopis_Click);
			// 
			// mnTechSpr
			// 
			this.mnTechSpr.Name = "mnTechSpr";
			this.mnTechSpr.Size = new System.Drawing.Size(110, 20);
			this.mnTechSpr.Text = "Technická správa";
			this.mnTechSpr.Click += new System.EventHandler(this.mnTechSpr_Click);
			// 
			// mnTlac
			// 
			this.mnTlac.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.mnTlacVv,
									this.popPoleGPToolStripMenuItem,
									this.popPoleZPMZToolStripMenuItem,
									this.mnuTechSpravaVystup,
									this.tsMnuObalGp,
									this.tsMnuOverGp});
			this.mnTlac.Name = "mnTlac";
			this.mnTlac.Size = new System.Drawing.Size(104, 20);
			this.mnTlac.Text = "Tlačové výstupy";
			// 
			// mnTlacVv
			// 
			this.mnTlacVv.Name = "mnTlacVv";
			this.mnTlacVv.Size = new System.Drawing.Size(234, 22);
			this.mnTlacVv.Text = "Výkaz výmer";
			this.mnTlacVv.Click += new System.EventHandler(this.tsMnuVVtlacControl_Click);
			// 
			// popPoleGPToolStripMenuItem
			// 
			this.popPoleGPToolStripMenuItem.Name = "popPoleGPToolStripMenuItem";
			this.popPoleGPToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
			this.popPoleGPToolStripMenuItem.Text = "Popisové pole GP";
			this.popPoleGPToolStripMenuItem.Click += new System.EventHandler(this.popPoleGPToolStripMenuItem_Click);
			// 
			// popPoleZPMZToolStripMenuItem
			// 
			this.popPoleZPMZToolStripMenuItem.Name = "popPoleZPMZToolStripMenuItem";
			this.popPoleZPMZToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
			this.popPoleZPMZToolStripMenuItem.Text = "Popisové pole ZPMZ";
			this.popPoleZPMZToolStripMenuItem.Click += new System.EventHandler(this.popPoleZPMZToolStripMenuItem_Click);
			// 
			// mnuTechSpravaVystup
			// 
			this.mnuTechSpravaVystup.Name = "mnuTechSpravaVystup";
			this.mnuTechSpravaVystup.Size = new System.Drawing.Size(234, 22);
			this.mnuTechSpravaVystup.Text = "Technická správa";
			this.mnuTechSpravaVystup.Click += new System.EventHandler(this.mnuTechSpravaVystup_Click);
			// 
			// tsMnuObalGp
			// 
			this.tsMnuObalGp.Name = "tsMnuObalGp";
			this.tsMnuObalGp.Size = new System.Drawing.Size(234, 22);
			this.tsMnuObalGp.Text = "Obal geometrického plánu";
			this.tsMnuObalGp.Click += new System.EventHandler(this.tsMnuObalGp_Click);
			// 
			// tsMnuOverGp
			// 
			this.tsMnuOverGp.Name = "tsMnuOverGp";
			this.tsMnuOverGp.Size = new System.Drawing.Size(234, 22);
			this.tsMnuOverGp.Text = "Záznam o overovacom konaní";
			this.tsMnuOverGp.Click += new System.EventHandler(this.tsMnuOverGp_Click);
			// 
			// agendyToolStripMenuItem
			// 
			this.agendyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.tsMnuKnihaZak,
									this.tsMnuObalGpA3,
									this.tsMnuZaznamOver});
			this.agendyToolStripMenuItem.Name = "agendyToolStripMenuItem";
			this.agendyToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
			this.agendyToolStripMenuItem.Text = "Agendy";
			// 
			// tsMnuKnihaZak
			// 
			this.tsMnuKnihaZak.Name = "tsMnuKnihaZak";
			this.tsMnuKnihaZak.Size = new System.Drawing.Size(234, 22);
			this.tsMnuKnihaZak.Text = "Kniha zákaziek";
			this.tsMnuKnihaZak.Click += new System.EventHandler(this.tsMnuKnihaZak_Click);
			// 
			// tsMnuObalGpA3
			// 
			this.tsMnuObalGpA3.Name = "tsMnuObalGpA3";
			this.tsMnuObalGpA3.Size = new System.Drawing.Size(234, 22);
			this.tsMnuObalGpA3.Text = "Obal GP - formát A3";
			this.tsMnuObalGpA3.Click += new System.EventHandler(this.tsMnuObalGpA3_Click);
			// 
			// tsMnuZaznamOver
			// 
			this.tsMnuZaznamOver.Name = "tsMnuZaznamOver";
			this.tsMnuZaznamOver.Size = new System.Drawing.Size(234, 22);
			this.tsMnuZaznamOver.Text = "Záznam o overovacom konaní";
			this.tsMnuZaznamOver.Click += new System.EventHandler(this.tsMnuZaznamOver_Click);
			// 
			// mnKontrola
			// 
			this.mnKontrola.Name = "mnKontrola";
			this.mnKontrola.Size = new System.Drawing.Size(64, 20);
			this.mnKontrola.Text = "Kontrola";
			this.mnKontrola.Click += new System.EventHandler(this.mnKontrola_Click);
			// 
			// mnSluzby
			// 
			this.mnSluzby.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.iSKNModulToolStripMenuItem,
									this.mnDataset2SqLite,
									this.tsMnuUdrzbaDatab,
									this.tsMNuCisEdit,
									this.tsMnuGeoplotDef,
									this.tsMnuImpKnihaGt4});
			this.mnSluzby.Name = "mnSluzby";
			this.mnSluzby.Size = new System.Drawing.Size(53, 20);
			this.mnSluzby.Text = "Služby";
			// 
			// iSKNModulToolStripMenuItem
			// 
			this.iSKNModulToolStripMenuItem.Name = "iSKNModulToolStripMenuItem";
			this.iSKNModulToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
			this.iSKNModulToolStripMenuItem.Text = "ISKN modul";
			this.iSKNModulToolStripMenuItem.Click += new System.EventHandler(this.iSKNModulToolStripMenuItem_Click);
			// 
			// mnDataset2SqLite
			// 
			this.mnDataset2SqLite.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.gPZCentrálnychToolStripMenuItem,
									this.iSKNZCentrálnychToolStripMenuItem,
									this.toolStripSeparator4,
									this.gPDoCentrálnychToolStripMenuItem,
									this.iSKNDoCentrálnychToolStripMenuItem});
			this.mnDataset2SqLite.Name = "mnDataset2SqLite";
			this.mnDataset2SqLite.Size = new System.Drawing.Size(239, 22);
			this.mnDataset2SqLite.Text = "Aktualizácia číselníkov";
			// 
			// gPZCentrálnychToolStripMenuItem
			// 
			this.gPZCentrálnychToolStripMenuItem.Image = GeoTab5.Properties.Resources.DownArrowShort_Orange_16x16;
			this.gPZCentrálnychToolStripMenuItem.Name = "gPZCentrálnychToolStripMenuItem";
			this.gPZCentrálnychToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
			this.gPZCentrálnychToolStripMenuItem.Text = "GP z centrálnych";
			this.gPZCentrálnychToolStripMenuItem.Click += new System.EventHandler(this.gPZCentrálnychToolStripMenuItem_Click);
			// 
			// iSKNZCentrálnychToolStripMenuItem
			// 
			this.iSKNZCentrálnychToolStripMenuItem.Image = GeoTab5.Properties.Resources.DownArrowShort_Orange_16x16;
			this.iSKNZCentrálnychToolStripMenuItem.Name = "iSKNZCentrálnychToolStripMenuItem";
			this.iSKNZCentrálnychToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
			this.iSKNZCentrálnychToolStripMenuItem.Text = "ISKN z centrálnych";
			this.iSKNZCentrálnychToolStripMenuItem.Click += new System.EventHandler(this.iSKNZCentrálnychToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(178, 6);
			// 
			// gPDoCentrálnychToolStripMenuItem
			// 
			this.gPDoCentrálnychToolStripMenuItem.Image = GeoTab5.Properties.Resources.Warning_16x16;
			this.gPDoCentrálnychToolStripMenuItem.Name = "gPDoCentrálnychToolStripMenuItem";
			this.gPDoCentrálnychToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
			this.gPDoCentrálnychToolStripMenuItem.Text = "GP do centrálnych";
			this.gPDoCentrálnychToolStripMenuItem.Click += new System.EventHandler(this.gPDoCentrálnychToolStripMenuItem_Click);
			// 
			// iSKNDoCentrálnychToolStripMenuItem
			// 
			this.iSKNDoCentrálnychToolStripMenuItem.Image = GeoTab5.Properties.Resources.Warning_16x16;
			this.iSKNDoCentrálnychToolStripMenuItem.Name = "iSKNDoCentrálnychToolStripMenuItem";
			this.iSKNDoCentrálnychToolStripMenuItem.Size = new System.Drawing.Size(181, 22);
			this.iSKNDoCentrálnychToolStripMenuItem.Text = "ISKN do centrálnych";
			this.iSKNDoCentrálnychToolStripMenuItem.Click += new System.EventHandler(this.iSKNDoCentrálnychToolStripMenuItem_Click);
			// 
			// tsMnuUdrzbaDatab
			// 
			this.tsMnuUdrzbaDatab.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.tsMnuShrink,
									this.tsMnuCompact,
									this.tsMnuRepair,
									this.tsMnuFromBak});
			this.tsMnuUdrzbaDatab.Name = "tsMnuUdrzbaDatab";
			this.tsMnuUdrzbaDatab.Size = new System.Drawing.Size(239, 22);
			this.tsMnuUdrzbaDatab.Text = "Údržba databázy";
			// 
			// tsMnuShrink
			// 
			this.tsMnuShrink.Name = "tsMnuShrink";
			this.tsMnuShrink.Size = new System.Drawing.Size(202, 22);
			this.tsMnuShrink.Text = "Odstrániť prázdne údaje";
			this.tsMnuShrink.Click += new System.EventHandler(this.tsMnuShrink_Click);
			// 
			// tsMnuCompact
			// 
			this.tsMnuCompact.Name = "tsMnuCompact";
			this.tsMnuCompact.Size = new System.Drawing.Size(202, 22);
			this.tsMnuCompact.Text = "Skompaktniť databázu";
			this.tsMnuCompact.Click += new System.EventHandler(this.tsMnuCompact_Click);
			// 
			// tsMnuRepair
			// 
			this.tsMnuRepair.Name = "tsMnuRepair";
			this.tsMnuRepair.Size = new System.Drawing.Size(202, 22);
			this.tsMnuRepair.Text = "Opraviť poškodené časti";
			this.tsMnuRepair.Click += new System.EventHandler(this.tsMnuRepair_Click);
			// 
			// tsMnuFromBak
			// 
			this.tsMnuFromBak.Name = "tsMnuFromBak";
			this.tsMnuFromBak.Size = new System.Drawing.Size(202, 22);
			this.tsMnuFromBak.Text = "Obnova zo zálohy";
			this.tsMnuFromBak.Click += new System.EventHandler(this.tsMnuFromBak_Click);
			// 
			// tsMNuCisEdit
			// 
			this.tsMNuCisEdit.Name = "tsMNuCisEdit";
			this.tsMNuCisEdit.Size = new System.Drawing.Size(239, 22);
			this.tsMNuCisEdit.Text = "Editácia číselníkov";
			this.tsMNuCisEdit.Click += new System.EventHandler(this.tsMNuCisEdit_Click);
			// 
			// tsMnuGeoplotDef
			// 
			this.tsMnuGeoplotDef.Name = "tsMnuGeoplotDef";
			this.tsMnuGeoplotDef.Size = new System.Drawing.Size(239, 22);
			this.tsMnuGeoplotDef.Text = "Geoplot - definície";
			this.tsMnuGeoplotDef.Click += new System.EventHandler(this.tsMnuGeoplotDef_Click);
			// 
			// tsMnuImpKnihaGt4
			// 
			this.tsMnuImpKnihaGt4.Name = "tsMnuImpKnihaGt4";
			this.tsMnuImpKnihaGt4.Size = new System.Drawing.Size(239, 22);
			this.tsMnuImpKnihaGt4.Text = "Import Knihy zákaziek z verzie 4";
			this.tsMnuImpKnihaGt4.Click += new System.EventHandler(this.tsMnuImpKnihaGt4_Click);
			// 
			// pomocToolStripMenuItem
			// 
			this.pomocToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.oProgrameToolStripMenuItem1,
									this.tsManual,
									this.tsImportG7});
			this.pomocToolStripMenuItem.Name = "pomocToolStripMenuItem";
			this.pomocToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
			this.pomocToolStripMenuItem.Text = "Pomoc";
			// 
			// oProgrameToolStripMenuItem1
			// 
			this.oProgrameToolStripMenuItem1.Name = "oProgrameToolStripMenuItem1";
			this.oProgrameToolStripMenuItem1.Size = new System.Drawing.Size(249, 22);
			this.oProgrameToolStripMenuItem1.Text = "O programe";
			this.oProgrameToolStripMenuItem1.Click += new System.EventHandler(this.oProgrameToolStripMenuItem1_Click);
			// 
			// tsManual
			// 
			this.tsManual.Name = "tsManual";
			this.tsManual.Size = new System.Drawing.Size(249, 22);
			this.tsManual.Text = "Príručka";
			this.tsManual.Click += new System.EventHandler(this.tsManual_Click);
			// 
			// tsImportG7
			// 
			this.tsImportG7.Name = "tsImportG7";
			this.tsImportG7.Size = new System.Drawing.Size(249, 22);
			this.tsImportG7.Text = "Sprievodca importom z Geoplotu";
			this.tsImportG7.Click += new System.EventHandler(this.tsImportG7_Click);
			// 
			// dlgOtvorSub
			// 
			this.dlgOtvorSub.Filter = "GeoTab XML (GT5)|*.gt5|Kataster XML|*.xml|GT4 FGP|*.fgp|Všetky|*.*";
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.WorkerReportsProgress = true;
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.tsStatusLabel1,
									this.toolStripProgressBar1,
									this.tsLblIskn,
									this.tsLblOznam});
			this.statusStrip1.Location = new System.Drawing.Point(0, 679);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(1064, 22);
			this.statusStrip1.TabIndex = 6;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// tsStatusLabel1
			// 
			this.tsStatusLabel1.BackColor = System.Drawing.SystemColors.Info;
			this.tsStatusLabel1.Name = "tsStatusLabel1";
			this.tsStatusLabel1.Size = new System.Drawing.Size(48, 17);
			this.tsStatusLabel1.Text = "GeoTab";
			// 
			// toolStripProgressBar1
			// 
			this.toolStripProgressBar1.Name = "toolStripProgressBar1";
			this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 16);
			this.toolStripProgressBar1.Visible = false;
			// 
			// tsLblIskn
			// 
			this.tsLblIskn.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.tsLblIskn.Image = GeoTab5.Properties.Resources.Error_16x16;
			this.tsLblIskn.Name = "tsLblIskn";
			this.tsLblIskn.Size = new System.Drawing.Size(98, 17);
			this.tsLblIskn.Text = "ISKN databáza";
			// 
			// tsLblOznam
			// 
			this.tsLblOznam.ActiveLinkColor = System.Drawing.SystemColors.InfoText;
			this.tsLblOznam.BackColor = System.Drawing.SystemColors.Control;
			this.tsLblOznam.Image = GeoTab5.Properties.Resources.save16;
			this.tsLblOznam.Name = "tsLblOznam";
			this.tsLblOznam.Size = new System.Drawing.Size(91, 17);
			this.tsLblOznam.Text = "Zápis na disk";
			// 
			// dlgUlozSubor
			// 
			this.dlgUlozSubor.DefaultExt = "xml";
			this.dlgUlozSubor.Filter = "GeoTab XML (GT5)|*.gt5|Kataster XML|*.xml";
			this.dlgUlozSubor.RestoreDirectory = true;
			// 
			// timer1
			// 
			this.timer1.Interval = 300000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// btnSaveGt5
			// 
			this.btnSaveGt5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
			this.btnSaveGt5.Image = GeoTab5.Properties.Resources.save16;
			this.btnSaveGt5.Location = new System.Drawing.Point(979, 0);
			this.btnSaveGt5.Name = "btnSaveGt5";
			this.btnSaveGt5.Size = new System.Drawing.Size(82, 23);
			this.btnSaveGt5.TabIndex = 8;
			this.btnSaveGt5.Text = "Uložiť .gt5";
			this.btnSaveGt5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSaveGt5.UseVisualStyleBackColor = true;
			this.btnSaveGt5.Click += new System.EventHandler(this.btnSaveGt5_Click);
			this.btnSaveGt5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSaveGt5_MouseDown);
			// 
			// GeoTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
			this.BackgroundImage = GeoTab5.Properties.Resources.geod0003;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(1064, 701);
			this.Controls.Add(this.btnSaveGt5);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.mnuStripHlav);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Location = new System.Drawing.Point(5, 5);
			this.MainMenuStrip = this.mnuStripHlav;
			this.Name = "GeoTab";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "GeoTab";
			this.TransparencyKey = System.Drawing.Color.White;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GeoTab_FormClosing);
			this.Load += new System.EventHandler(this.GeoTab_Load);
			this.Shown += new System.EventHandler(this.GeoTab_Shown);
			this.mnuStripHlav.ResumeLayout(false);
			this.mnuStripHlav.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private rtbTS_template rtbTS_template1;
		private System.Windows.Forms.ToolStripMenuItem tsMnuKnihaZak;
		private System.Windows.Forms.ToolStripMenuItem tsMnuObalGpA3;
		private System.Windows.Forms.ToolStripMenuItem tsMnuZaznamOver;
		private System.Windows.Forms.ToolStripMenuItem tsMnuObalGp;
		private System.Windows.Forms.ToolStripMenuItem tsMnuOverGp;
		private System.Windows.Forms.ToolStripMenuItem tsMnuUdrzbaDatab;
		private System.Windows.Forms.ToolStripMenuItem tsMnuShrink;
		private System.Windows.Forms.ToolStripMenuItem tsMnuCompact;
		private System.Windows.Forms.ToolStripMenuItem tsMnuRepair;
		private System.Windows.Forms.ToolStripMenuItem tsMNuCisEdit;
		private System.Windows.Forms.ToolStripMenuItem tsMnuFromBak;
		private System.Windows.Forms.ToolStripMenuItem tsMnuGeoplotDef;
		private System.Windows.Forms.ToolStripMenuItem tsMnuImpKnihaGt4;
		private System.Windows.Forms.ToolStripMenuItem iSKNDoCentrálnychToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem iSKNZCentrálnychToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mnVvVstupKn;
		private System.Windows.Forms.ToolStripMenuItem mnVvVstupUo;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem popPoleGPToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem popPoleZPMZToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem tsMnImportGeoplot;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem koniecToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gPDoCentrálnychToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem gPZCentrálnychToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem tsManual;
		private System.Windows.Forms.ToolStripMenuItem tsImportG7;
		private System.Windows.Forms.ToolStripMenuItem oProgrameToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem pomocToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem iSKNModulToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripStatusLabel tsLblIskn;
		private System.Windows.Forms.ToolStripStatusLabel tsLblOznam;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.ToolStripMenuItem mnuTechSpravaVystup;
		private System.Windows.Forms.ToolStripMenuItem mnKontrola;
		private System.Windows.Forms.ToolStripMenuItem mnTechSpr;
		private System.Windows.Forms.ToolStripMenuItem mnPopis;
		private System.Windows.Forms.ToolStripMenuItem mnDataset2SqLite;
		private System.Windows.Forms.ToolStripMenuItem mnSluzby;
		private System.Windows.Forms.ToolStripMenuItem mnTlacVv;
		private System.Windows.Forms.ToolStripMenuItem mnTlac;
		private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
		private System.Windows.Forms.ToolStripStatusLabel tsStatusLabel1;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.ComponentModel.BackgroundWorker backgroundWorker1;
		private System.Windows.Forms.ToolStripMenuItem zostavenieToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mnVv;
		private System.Windows.Forms.ToolStripMenuItem mnNast;
		private System.Windows.Forms.OpenFileDialog dlgOtvorSub;
		private System.Windows.Forms.ToolStripMenuItem mnSubSave;
		private System.Windows.Forms.ToolStripMenuItem mnSubOpen;
		private System.Windows.Forms.ToolStripMenuItem mnSubNovy;
		private System.Windows.Forms.ToolStripMenuItem mnSub;
		private System.Windows.Forms.SaveFileDialog dlgUlozSubor;
		private System.Windows.Forms.MenuStrip mnuStripHlav;
		private System.Windows.Forms.ToolStripMenuItem agendyToolStripMenuItem;
		private System.Windows.Forms.Button btnSaveGt5;
	}
}
