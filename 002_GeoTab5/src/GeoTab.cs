/*
 * Main MDI window of the program: it hosts the menu, opens child forms for data entry, reports and
 * maintenance, and loads and saves the job file. Startup runs through a constructor that stores a
 * file path or an update marker from the command line, then Load (menus off, clsDefendGt check),
 * then Shown (opens the passed file, starts the timer, runs postUpdate after an update). Job state
 * lives in public static fields: cisKu above zero enables the menus and allows saving, and wasEdit
 * makes new, open and close offer to save first. Most print actions and both save paths go on only
 * when clsDefendGt.chInProg returns 1. The form also filters mouse-wheel messages so the wheel
 * scrolls the control under the pointer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Threading;

using Funkcie;
using BRADARIX;
using UpdateMe;

using GeoTab5.Properties;

namespace GeoTab5
{
	public partial class GeoTab : Form, IMessageFilter
	{
		/// <summary>
		/// These references let a menu click reuse a form that is still visible instead of opening
		/// a duplicate; a form that has been closed is no longer Visible, so the next click creates
		/// a new instance.
		/// </summary>
		frmNastav fmNastav;
		frmProtokol fmProt;
		frmVvPsKn fmVvPsKn;
		frmVvKnTot fmVvKnTot;
		frmVvKn fmVvKn;
		frmVvPsKnVb fmVvPsKnVb;
		frmTlacPPgp fmTlacPPgp;
		frmPopis fmPopis;
		frmTechSprava fmTechSpr;
		frmKontrola fmKontr;
		frmSplash fmSplash;
		frmTxtEdit fmTextEd;
		ZpmzDescriptionReportForm fmTlacPPZpmz;

		/// <summary>
		/// Zero means no job is loaded: menus stay disabled, Geoplot import refuses to run and both
		/// save paths stop with a message.
		/// </summary>
		public static int cisKu = 0; // identifikačné číslo katastrálneho uzemia
        public static int intTag = 0;

		/// <summary>
		/// These counters steer the handlers below: psParc above zero selects the original-parcel
		/// area reports, and nDielov above zero makes saving call setZmeny and can select
		/// frmVvKnTot.
		/// </summary>
		public static int nDielov = 0;	//početnosť dielov
		public static int psParc = 0;	//početnosť dielov pôvodných parciel
		public static int nEkParc = 0;	//početnosť dielov parciel registra EKN
		public static int nPkParc = 0;	//početnosť dielov parciel registra PKK
		public static int knDiely = 0;	//príznak dieložbrazca KN
		public static int knBezPs = 0;	//príznak dielbrazca KN bez previazania p.s.
		public static bool vecneBrem = false;	//príznak vecnej správnosti povinne
		public static string VgpMerTran="";	//merané tranželónky
		public static string tsPrilohy="";	//technická správa - prílohy
		public static string kuZpmz="";		//kat. úz. pre zapísane právne mezre

		/// <summary>
		/// File name without extension of the last opened file; it is the default name in the save
		/// dialog, the quick-save file name and the base of the technical report name.
		/// </summary>
		public static string saveFileName="";

		/// <summary>
		/// Load resets both to zero when setWhichLc returns a non-empty message.
		/// </summary>
		public static uint lha=0;
		public static byte whichLc=0;

		/// <summary>
		/// OtvorSub sets this to true only when IsknConnect returns "-1", and to false otherwise.
		/// </summary>
		public static bool iskn = false;	// je naslucháš na ISKN databázu
		/// <summary>
		/// Set by the Geoplot import and cleared after a load, a save or a new job; while true,
		/// NovySub, OtvorSub and FormClosing ask whether to save first.
		/// </summary>
		public static bool wasEdit=false;	// bol zápis do DB

		/// <summary>
		/// Filled by the string[] constructor: a first argument starting with "~^" goes to comArgs,
		/// anything else is taken as a file path.
		/// </summary>
		private string fnameArg="";
		private string comArgs="";				//argumenty z príkazového riadka

		/// <summary>
		/// One helper instance does the data work for every handler, so any state it keeps lasts
		/// across menu actions.
		/// </summary>
		private GtHlavFnc HlFn = new GtHlavFnc();
		private Konstanty konst = new Konstanty();

		/// <summary>
		/// updateApp exports the user settings to this temp file before installing an update, and
		/// postUpdate imports them back from the same path after the restart.
		/// </summary>
		private string setBakFile = Path.GetTempPath()+"UsrSetBak.cnf";

        #region mess filter - abs scroll

        /// <summary>
        /// Native calls used only by PreFilterMessage to find the window under the mouse and
        /// forward the wheel message to it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr WindowFromPoint(System.Drawing.Point pt);

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);
        #endregion

        public GeoTab()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// Registering the form as a message filter lets PreFilterMessage see messages from
			// this thread's message loop before they reach their target controls.
			Application.AddMessageFilter(this);
		}
		
		public GeoTab(string[] args)
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			Application.AddMessageFilter(this);
			// Reads args[0] with no length check, so callers must pass at least one argument. The
			// "~^" marker is trimmed; postUpdate later compares its upper-case form with "~^G".
			if(args[0].StartsWith("~^")){
				comArgs = args[0].Trim();
			}else{
				fnameArg = args[0];
			}
		}

		
		void GeoTab_Load(object sender, EventArgs e)
		{
			// Only the job-related menus are disabled here; File, Agendy, Services and Help stay
			// usable so a job can be created or opened.
			mnEnabDisab(false);	//všetky položky menu sú nepoužiteľné
			string cnfirslwd = GeoTab5.Properties.Settings.Default.CisGpDb;
			string cnfirsipa = GeoTab5.Properties.Settings.Default.CisGpDbNet;
			string cnfiislwd = GeoTab5.Properties.Settings.Default.CisKnDb;
			string cnfiiisipa = GeoTab5.Properties.Settings.Default.CisKnDbNet;
			//**************************************************
			if (comArgs==""){
				clsDefendGt dfGt = new clsDefendGt();
				string vch = dfGt.setWhichLc();
				if (vch != "")
				{
					MessageBox.Show(vch, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					whichLc=0; lha=0;
				}
			}
			//**************************************************
			dlgOtvorSub.InitialDirectory = GeoTab5.Properties.Settings.Default.PracAdr;
			dlgUlozSubor.InitialDirectory = GeoTab5.Properties.Settings.Default.PracAdr;
		}
		
		
		void GeoTab_Shown(object sender, EventArgs e)
		{
			// A file passed on the command line is opened once; clearing fnameArg afterwards makes
			// later OtvorSub calls show the dialog instead of reopening it, because OtvorSub first
			// tests File.Exists(fnameArg).
			if(!string.IsNullOrEmpty(fnameArg)){//start z org. App
				this.OtvorSub();
				fnameArg = "";
			}
			// The timer interval is 300000 ms, so timer1_Tick repeats its check every five
			// minutes.
			timer1.Enabled = true;
			
			//informovanie o neuložení súboru na disk:
			tsLblOznam.Text = "Súbor.GT5 ešte nebol zapísaný na disk";
			
			// After an update restart the window is painted first, then postUpdate restores
			// settings and ends the program.
			if(comArgs != ""){//bol update
				this.Refresh();
				postUpdate();
			}

		}
		
		void mnSubNovy_Click(object sender, EventArgs e)
		{
			// Closing every MDI child before starting a new job keeps forms from showing data of
			// the previous one.
			this.closeForms();
			this.NovySub();
		}

		void mnSubOpen_Click(object sender, EventArgs e)
		{
			this.closeForms();
			this.OtvorSub();
			this.closeForms();//znovu vypnutie pretože OtvorSub otvorí frm s popisom
		}

		void mnSubSave_Click(object sender, EventArgs e)
		{
			this.UlozSubor();
		}

		void tsMnImportGeoplot_Click(object sender, EventArgs e)
		{
			// Without a job the user gets an error and the new-job flow instead; protSt stays
			// empty in that branch, so no protocol window appears.
			string protSt = "";
			if(cisKu == 0){
				MessageBox.Show("Najprv založte zákazku", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				mnSubNovy_Click(this, EventArgs.Empty);
			}else{
				protSt = HlFn.impGeoplot2GP();
				wasEdit = true;
			}
			if(protSt != ""){
				frmProtokol fmProtImp = new frmProtokol("Načítanie údajov z grafiky - chyby".ToUpper(), protSt);
				fmProtImp.ShowDialog();
			}
		}

		void koniecToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Close raises FormClosing, which offers to save and may run the update check;
			// Application.Exit then ends the message loop.
			this.Close();
			Application.Exit();
		}

		void mnVvVstupKn_Click(object sender, EventArgs e)
		{
			// Passing true closes any open form with this name, so each click opens a fresh
			// instance with current data.
			this.testOpenForm("frmVstupKnN", true);
			frmVstupKnN fmKN = new frmVstupKnN();	//vstupne údaje KN
			fmKN.MdiParent = this;
			fmKN.StartPosition = FormStartPosition.Manual;
			fmKN.Show();
		}

		void mnVvVstupUo_Click(object sender, EventArgs e)
		{
			this.testOpenForm("frmVstupUoN", true);
			frmVstupUoN fmUO = new frmVstupUoN();	//vstupne údaje Úradné overenie
			fmUO.MdiParent = this;
			fmUO.StartPosition = FormStartPosition.Manual;
			fmUO.Show();
		}

		void mnNast_Click(object sender, EventArgs e)
		{
			if (fmNastav == null || !fmNastav.Visible)
			{
				// The settings form receives the progress bar and the ISKN status label so it can
				// report progress and connection state on this window's status strip.
				fmNastav = new frmNastav(toolStripProgressBar1, tsLblIskn);
				fmNastav.MdiParent = this;
				fmNastav.Show();
			}
		}

		void zostavenieToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// setTypGP runs before LoadVVtable; an empty string from LoadVVtable means success,
			// anything else is shown as an error and no form opens.
			HlFn.setTypGP();
			string zchyba = HlFn.LoadVVtable();
			if(zchyba == string.Empty){

				// volanie prostredia pre VV:
				if (vecneBrem && psParc > 0)
				{
					this.testOpenForm("frmVvPsKnVb", true);
					fmVvPsKnVb = new frmVvPsKnVb();	//výkaz výmer - pôvodné parcely KN - prepojovanie
					fmVvPsKnVb.MdiParent = this;
					fmVvPsKnVb.StartPosition = FormStartPosition.Manual;
					fmVvPsKnVb.Show();
				}else{
					if (psParc > 0)
					{
						if (knDiely == 0)
						{
							this.testOpenForm("frmVvPsKn", true);
							fmVvPsKn = new frmVvPsKn();	//výkaz výmer - pôvodné parcely KN
							fmVvPsKn.MdiParent = this;
							fmVvPsKn.StartPosition = FormStartPosition.Manual;
							fmVvPsKn.Show();
						}else{
							this.testOpenForm("frmVvPsKnDl", true);
							frmVvPsKnDl fmVvPsKnDl = new frmVvPsKnDl();	//výkaz výmer - pôvodné parcely diel. br.
							fmVvPsKnDl.MdiParent = this;
							fmVvPsKnDl.StartPosition = FormStartPosition.Manual;
							fmVvPsKnDl.Show();
						}
					}else if(nDielov > 0 && !vecneBrem){
                        this.testOpenForm("frmVvKnTot", true);
						fmVvKnTot = new frmVvKnTot(); //výkaz výmer - nepreviazané tranželónky
						fmVvKnTot.MdiParent = this;
						fmVvKnTot.StartPosition = FormStartPosition.Manual;
						fmVvKnTot.Show();
					}else{
						this.testOpenForm("frmVvKn", true);
						fmVvKn = new frmVvKn();	//výkaz výmer - nepreviazané tranželónky
						fmVvKn.MdiParent = this;
						fmVvKn.StartPosition = FormStartPosition.Manual;
						fmVvKn.Show();
					}
				}	//koniec - volanie prostredia pre VV

            }else{//nebola súradnica
				MessageBox.Show(zchyba, konst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		void tsMnuVVtlacControl_Click(object sender, EventArgs e)
		{
			// Print outputs require chInProg to return exactly 1, while Kontrola and the ISKN
			// module also accept 2.
			int poLi = 1;
			clsDefendGt fn5 = new clsDefendGt();
			int inPg = fn5.chInProg();
			if (inPg == poLi)
			{
				//			*******************************************************************
				//			nová verzia Tlačového výstupu
				this.testOpenForm("frmTlacControl", true);
				frmTlacControl fmTlVsVaVv = new frmTlacControl();
				fmTlVsVaVv.MdiParent = this;
				fmTlVsVaVv.Show();
				fmTlVsVaVv.Refresh();
				// setForm is called only after the form is shown and painted.
				fmTlVsVaVv.setForm();
			}else{
				MessageBox.Show("Program alebo modul programu nie je licencovaný.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		void popPoleGPToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Like the other single-instance forms, a visible report window is kept and the click
			// does nothing.
			if (fmTlacPPgp == null || !fmTlacPPgp.Visible)
			{
				byte orePoc=20;
				int poLi = 1;
				clsDefendGt fn5 = new clsDefendGt();
				int inPg = fn5.chInProg();

				if (inPg == poLi)
				{
					fmTlacPPgp = new frmTlacPPgp(orePoc);
					fmTlacPPgp.MdiParent = this;
					fmTlacPPgp.StartPosition = FormStartPosition.Manual;
					fmTlacPPgp.Show();
				}else{
					MessageBox.Show("Program alebo modul programu nie je licencovaný.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}
		void popPoleZPMZToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (fmTlacPPZpmz == null || !fmTlacPPZpmz.Visible)
			{
				byte orePoc=30;
				int poLi = 1;
				clsDefendGt fn5 = new clsDefendGt();
				int inPg = fn5.chInProg();

				if (inPg == poLi)
				{
					fmTlacPPZpmz = new ZpmzDescriptionReportForm(orePoc);
					fmTlacPPZpmz.MdiParent = this;
					fmTlacPPZpmz.StartPosition = FormStartPosition.Manual;
					fmTlacPPZpmz.Show();
				}else{
					MessageBox.Show("Program alebo modul programu nie je licencovaný.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		void tsMnuObalGp_Click(object sender, EventArgs e)
		{
			int poLi = 1;
			clsDefendGt fn5 = new clsDefendGt();
			int inPg = fn5.chInProg();
			if (inPg == poLi)
			{
				this.testOpenForm("frmTlacObaly", true);
				frmTlacObaly fmOb = new frmTlacObaly(1);
				fmOb.MdiParent = this;
				fmOb.StartPosition = FormStartPosition.Manual;
				fmOb.Show();
			}else{
				MessageBox.Show("Program alebo modul programu nie je licencovaný.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		void tsMnuOverGp_Click(object sender, EventArgs e)
		{
			int poLi = 1;
			clsDefendGt fn5 = new clsDefendGt();
			int inPg = fn5.chInProg();
			if (inPg == poLi)
			{
				this.testOpenForm("frmTlacOver", true);
				frmTlacOver fmOv = new frmTlacOver(2);
				fmOv.MdiParent = this;
				fmOv.StartPosition = FormStartPosition.Manual;
				fmOv.Show();
			}else{
				MessageBox.Show("Program alebo modul programu nie je licencovaný.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		void mnuTechSpravaVystup_Click(object sender, EventArgs e)
		{
			bool vyst = true;
			// An empty attachment text means the Vgi file was not processed; answering No cancels,
			// any other answer goes on.
			if(string.IsNullOrEmpty(tsPrilohy))
			{
				DialogResult dr = MessageBox.Show("Nie je spracovaný súbor Vgi. Pokračovať?", konst.MesTit, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				vyst = (dr == DialogResult.No) ? false : true;
			}
			
			if(vyst)
			{
				int poLi = 1;
				clsDefendGt fn5 = new clsDefendGt();
				int inPg = fn5.chInProg();
				if (inPg == poLi)
				{
					// The area table must be rebuilt before MakeTechSpr builds the RTF text, which
					// is then handed to the editor.
					HlFn.AktTabTsVym("PARCELA_NS");		//vyrobí údaje pre výmeru pre TS
					rtbTS_template1.MakeTechSpr();
					string txtTS = rtbTS_template1.rtfText;
					fmTextEd = new frmTxtEdit(txtTS);

					fmTextEd.intDir = GeoTab5.Properties.Settings.Default.PracAdr;
					// The editor gets the job name plus "_TS", so "zak12" becomes "zak12_TS"; the
					// form is not an MDI child.
					fmTextEd.fileName = saveFileName+"_TS";
					fmTextEd.Show();
				}else{
					MessageBox.Show("Program alebo modul programu nie je licencovaný.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		void mnPopis_Click(object sender, EventArgs e)
		{
			if (fmPopis == null || !fmPopis.Visible)
			{
				fmPopis = new frmPopis();
				fmPopis.MdiParent = this;
				fmPopis.StartPosition = FormStartPosition.Manual;
				fmPopis.Show();
			}
		}

		void mnTechSpr_Click(object sender, EventArgs e)
		{
			if (fmTechSpr == null || !fmTechSpr.Visible)
			{
				fmTechSpr = new frmTechSprava();
				fmTechSpr.MdiParent = this;
				fmTechSpr.StartPosition = FormStartPosition.Manual;
				fmTechSpr.Show();
			}
		}

		void mnKontrola_Click(object sender, EventArgs e)
		{
			if (fmKontr == null || !fmKontr.Visible)
			{
				// Two chInProg results, 1 and 2, open the check form.
				int[] poLi = { 1, 2 };
				clsDefendGt fn5 = new clsDefendGt();
				int inPg = fn5.chInProg();
				if (inPg == poLi[0] || inPg == poLi[1])
				{
					fmKontr = new frmKontrola();
					fmKontr.MdiParent = this;
					fmKontr.StartPosition = FormStartPosition.Manual;
					fmKontr.Show();
				}else{
					MessageBox.Show("Program alebo modul programu nie je licencovaný.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		
		void iSKNModulToolStripMenuItem_Click(object sender, EventArgs e)
		{
			int[] poLi = { 1, 2 };
			clsDefendGt fn5 = new clsDefendGt();
			int inPg = fn5.chInProg();
			if (inPg == poLi[0] || inPg == poLi[1])
			{
				clsEnterPoint isknBase = new clsEnterPoint();
				// The current time text goes through chkPsw and the result is parsed as an
				// integer, so chkPsw must return a decimal number string or Int32.Parse throws.
				string gdtIsk = System.DateTime.Now.ToString();
				int gDayIsk = Int32.Parse(HlFn.chkPsw(gdtIsk));
				isknBase.startViewerBase(gDayIsk , gdtIsk, false);
			}else{
				MessageBox.Show("Program alebo modul programu nie je licencovaný.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		void gPDoCentrálnychToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//kontrola CisGpDbNet
			if(!Directory.Exists(GeoTab5.Properties.Settings.Default.CisGpDbNet))
			{
				// If the configured folder does not exist, the Gt5ciselniky folder under the
				// roaming AppData path is created if needed and saved as the new setting.
				string ProfileApp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Gt5ciselniky";
				if(!Directory.Exists(ProfileApp))
				{
					Directory.CreateDirectory(ProfileApp);
				}
				GeoTab5.Properties.Settings.Default.CisGpDbNet = ProfileApp;
				GeoTab5.Properties.Settings.Default.Save();
			}
			if (GeoTab5.Properties.Settings.Default.CisGpDbNet != string.Empty)
			{
				DialogResult dr = MessageBox.Show("Naozaj chcete aktualizovať centrálne číselníky Geom. plánu z vašich údajov?", konst.MesTit, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if(dr == DialogResult.Yes)
				{
					// CreateDataSet and LoadCodebooks share the same numbering: 1 for the GP
					// codebooks, 2 for the ISKN codebooks.
					HlFn.CreateDataSet(1);
				}
			}else{
				MessageBox.Show("Cesta na centrálne číselníky nie je nastavená.", konst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		void iSKNDoCentrálnychToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//kontrola CisKnDbNet
			if(!Directory.Exists(GeoTab5.Properties.Settings.Default.CisKnDbNet))
			{
				string ProfileApp = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Gt5ciselniky";
				if(!Directory.Exists(ProfileApp))
				{
					Directory.CreateDirectory(ProfileApp);
				}
				GeoTab5.Properties.Settings.Default.CisKnDbNet = ProfileApp;
				GeoTab5.Properties.Settings.Default.Save();
			}
			if (GeoTab5.Properties.Settings.Default.CisKnDbNet != string.Empty)
			{
				DialogResult dr = MessageBox.Show("Naozaj chcete aktualizovať centrálne číselníky ISKN modulu z vašich údajov?", konst.MesTit, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if(dr == DialogResult.Yes)
				{
					HlFn.CreateDataSet(2);
				}
			}else{
				MessageBox.Show("Cesta na centrálne číselníky nie je nastavená.", konst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		void gPZCentrálnychToolStripMenuItem_Click(object sender, EventArgs e)
		{
			HlFn.LoadCodebooks(1);
		}
		void iSKNZCentrálnychToolStripMenuItem_Click(object sender, EventArgs e)
		{
			HlFn.LoadCodebooks(2);
		}

		void tsMNuCisEdit_Click(object sender, EventArgs e)
		{// editácia číselníkov
			bool trofo=false;
			// With close set to false the call only reports whether the form is open; if it is,
			// the click does nothing, otherwise a modal editor opens.
			trofo = this.testOpenForm("frmEditCis", false);
			if(!trofo){
				frmEditCis fmEditCis = new frmEditCis();
				fmEditCis.StartPosition = FormStartPosition.Manual;
				fmEditCis.ShowDialog();
			}
		}

		void tsMnuShrink_Click(object sender, EventArgs e)
		{
			// MaintenanceDb codes follow the menu captions: 1 removes empty data, 2 compacts, 3
			// repairs.
			this.MaintenanceDb(1, true);
		}
		void tsMnuCompact_Click(object sender, EventArgs e)
		{
			this.MaintenanceDb(2, true);
		}
		void tsMnuRepair_Click(object sender, EventArgs e)
		{
			this.MaintenanceDb(3, true);
		}
		void tsMnuFromBak_Click(object sender, EventArgs e)
		{
			// bakGpData(2) restores from the backup that OtvorSub makes with bakGpData(1); a
			// non-empty return means failure.
			if(HlFn.bakGpData(2) != ""){
				MessageBox.Show("Súbor sa nepodarilo obnoviť.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		void tsMnuGeoplotDef_Click(object sender, EventArgs e)
		{//modifikátor definícií pre Geoplot	frmGeoplotModif
			bool trofo=false;
			trofo = this.testOpenForm("frmGeoplotModif", false);
			if(!trofo){
				frmGeoplotModif fmGpModif = new frmGeoplotModif();
				fmGpModif.StartPosition = FormStartPosition.Manual;
				fmGpModif.ShowDialog();
			}
		}
		
		void tsMnuImpKnihaGt4_Click(object sender, EventArgs e)
		{
			bool trofo=false;
			trofo = this.testOpenForm("frmImportZakKniha", false);
			if(!trofo){
				frmImportZakKniha fmKZ = new frmImportZakKniha();
				fmKZ.MdiParent = this;
				fmKZ.StartPosition = FormStartPosition.Manual;
				fmKZ.Show();
			}
		}

		void tsMnuKnihaZak_Click(object sender, EventArgs e)
		{
			this.testOpenForm("frmKnihaZak", true);
			frmKnihaZak fmKZ = new frmKnihaZak();
			// The order book is an owned top-level window rather than an MDI child, so closeForms
			// does not close it.
			fmKZ.Owner = this;
			fmKZ.StartPosition = FormStartPosition.Manual;
			fmKZ.Show();
		}
		
		void tsMnuObalGpA3_Click(object sender, EventArgs e)
		{
			this.testOpenForm("frmObalkaGp", true);
			frmObalkaGp fmOG = new frmObalkaGp();
			fmOG.MdiParent = this;
			fmOG.StartPosition = FormStartPosition.Manual;
			fmOG.Show();
		}
		
		void tsMnuZaznamOver_Click(object sender, EventArgs e)
		{
			this.testOpenForm("frmZaznamOver", true);
			frmZaznamOver fmZO = new frmZaznamOver();
			fmZO.MdiParent = this;
			fmZO.StartPosition = FormStartPosition.Manual;
			fmZO.Show();
		}

		void tsManual_Click(object sender, EventArgs e)
		{
			try
			{
				// The PDF opens in whatever program the system associates with it; a missing file
				// or viewer surfaces as an exception shown in the message box.
				System.Diagnostics.Process.Start(Program.dokument("Manual\\Prirucka.pdf"));
			}catch(Exception ex){
				MessageBox.Show("Neviem otvoriť PDF súbor s príručkou. "+ ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		void tsImportG7_Click(object sender, EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start(Program.dokument("Manual\\G7-Tutorial.pdf"));
			}catch(Exception ex){
				MessageBox.Show("Neviem otvoriť PDF súbor so sprievodcom. "+ ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		void oProgrameToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			if (fmSplash == null || !fmSplash.Visible)
			{
				fmSplash = new frmSplash();
				fmSplash.MdiParent = this;
				fmSplash.Show();
			}
		}
		
		/// <summary>
		/// Only these six menus are switched; File, Agendy, Services and Help are left as they are.
		/// </summary>
		void mnEnabDisab(bool endis)
		{
			mnNast.Enabled = endis;
			mnVv.Enabled = endis;
			mnPopis.Enabled = endis;
			mnTechSpr.Enabled = endis;
			mnTlac.Enabled = endis;
			mnKontrola.Enabled = endis;
		}
		
		void NovySub()
		{
			// založenie novej zákazky - uloženie rozrobenej
			if(cisKu > 0 && wasEdit){
				if(MessageBox.Show("Uložiť súbor "+ saveFileName +"?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
				{
					UlozSubor();
				}
			}
			mnEnabDisab(false);
			// Old job data is deleted from the GP data tables, and a non-empty result is shown as
			// an error.
			string deltemp = HlFn.DelOldDataCe(GeoTab5.Properties.Settings.Default.GPdataConStr, clsCnst2.gpDataTables);
			if(!string.IsNullOrEmpty(deltemp))
			{
				MessageBox.Show(deltemp, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			//shrink, compact and repair db:
			MaintenanceDb(1, false);
			// After Close the old instance is no longer Visible, so a new settings form always
			// opens here, modally, and the code below waits until it closes.
			if(fmNastav != null)
			{
				fmNastav.Close();
			}
			if (fmNastav == null || !fmNastav.Visible)
			{
				fmNastav = new frmNastav(toolStripProgressBar1, tsLblIskn);
				fmNastav.ShowDialog();
			}
			// Menus come back only if the settings dialog left a cadastral area set.
			if(cisKu > 0){
				mnEnabDisab(true);
			}
			wasEdit=false;
		}

		void OtvorSub()
		{   //otvorenie zákazky
			//uloženie rozrobenej
			if(wasEdit){
				if(MessageBox.Show("Uložiť súbor "+ saveFileName +"?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.Yes)
				{
					UlozSubor();
				}
			}
			// The current directory is saved and restored because the file dialog may change it.
			string sp = Directory.GetCurrentDirectory();
			bool otvSubOk;

			// An existing command-line file skips the dialog and is treated as GT5 through
			// FilterIndex 1.
			if (File.Exists(fnameArg))
			{
				dlgOtvorSub.FileName = fnameArg;
				dlgOtvorSub.FilterIndex = 1;
				otvSubOk = true;
			}else{
				dlgOtvorSub.InitialDirectory = GeoTab5.Properties.Settings.Default.PracAdr;
				if (dlgOtvorSub.ShowDialog() == DialogResult.OK)
				{
					otvSubOk = true;
				}else{
					otvSubOk = false;
				}
			}
			Directory.SetCurrentDirectory(sp);
			if (otvSubOk)
			{
				if (File.Exists(dlgOtvorSub.FileName))
				{
					saveFileName = Path.GetFileNameWithoutExtension(dlgOtvorSub.FileName);
					mnEnabDisab(false);
					string delTemp = "";
					// The filter index picks the format: 1 clears three working tables and reads
					// with the GT5 schema, 2 clears six tables and reads with the cadastral
					// schema, 3 only shows a message but still runs the common steps below, and
					// any other index returns with the menu state unchanged.
					switch (dlgOtvorSub.FilterIndex)
					{
						case 1:		//GT5
							string[] delTables = { "TS_VYMBOD", "TS_VYMPAR", "VVextras" };

							delTemp = HlFn.DelOldDataCe(GeoTab5.Properties.Settings.Default.GPdataConStr, delTables);
							ReadXmlGP(dlgOtvorSub.FileName, GeoTab5.Properties.Settings.Default.XsdTemplGT5, dlgOtvorSub.FilterIndex);
							break;
						case 2:		//XML Kataster.....	FGP -- načítanie dát zo súboru XML z modulu katastra
							string[] delTablesKat = { "TS_VYMBOD", "TS_VYMPAR", "TS_POPIS", "suradnice", "gpNadob", "VVextras" };
							delTemp = HlFn.DelOldDataCe(GeoTab5.Properties.Settings.Default.GPdataConStr, delTablesKat);
							ReadXmlGP(dlgOtvorSub.FileName, GeoTab5.Properties.Settings.Default.XsdTemplGP, dlgOtvorSub.FilterIndex);
							break;
						case 3:		//FGP z GP4
                            MessageBox.Show("Momentálne nefunkčné.", konst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Information);
				            break;
						default:	// iný filter - súbor sa nenačíta
							mnEnabDisab(cisKu > 0);
							return;
					}
					if (!string.IsNullOrEmpty(delTemp))
					{
						MessageBox.Show(delTemp, konst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					this.Text = konst.MesTit + ", súbor: " + dlgOtvorSub.FileName;

					// The cadastral area is taken from the loaded data; zero leaves the menus
					// disabled.
					cisKu = HlFn.getCku();
					if (cisKu > 0)
					{
						mnEnabDisab(true);
					}
					HlFn.loadZostav();		// v menu sa ukážu cele/diele GP
					string ischST = HlFn.IsknConnect(toolStripProgressBar1, tsLblIskn);
					if (ischST == "-1")
					{
						iskn = true;
					}else{
						iskn = false;
					}
					wasEdit = false;
					// ak je tam zápis na zmenu adresára, tak sa vykoná
					if (GeoTab5.Properties.Settings.Default.ChngWorkDir)
					{
						// When ChngWorkDir is set, the folder of the opened file becomes the new
						// working directory for later dialogs and quick saves.
						GeoTab5.Properties.Settings.Default.PracAdr = Path.GetDirectoryName(dlgOtvorSub.FileName);
						GeoTab5.Properties.Settings.Default.Save();
					}
				}
				// The backup runs after every confirmed choice, even when the chosen file did not
				// exist; a non-empty result is reported.
				if(HlFn.bakGpData(1) != "")
				{
					MessageBox.Show("Zálohu dát sa nepodarilo vykonať.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}
		
		void UlozSubor()
		{
			// Saving needs a cadastral area; without one the settings form is shown or brought to
			// the front instead.
			if (cisKu > 0)
			{
				string scp = Directory.GetCurrentDirectory();
				dlgUlozSubor.InitialDirectory = GeoTab5.Properties.Settings.Default.PracAdr;
                dlgUlozSubor.FileName = saveFileName;
                
                // The dialog always starts on the GT5 filter, whatever format was opened.
                dlgUlozSubor.FilterIndex = 1;
				if (dlgUlozSubor.ShowDialog() == DialogResult.OK)
				{
					int poLi = 1;
					clsDefendGt fn5 = new clsDefendGt();
					int inPg = fn5.chInProg();
					if (inPg == poLi)
					{
						// setTypGP, and setZmeny when parts exist, update the data before it is
						// written, in the same order as quick save.
						HlFn.setTypGP();	// nastavia sa atribúty pre typ GP
						if(nDielov>0){		//pokiaľ je grafický podklad.
							HlFn.setZmeny();    //vykoná prehodnotenie zmien
						}
						string databa = dlgUlozSubor.FileName;
						int filti = dlgUlozSubor.FilterIndex;
						// The current directory is restored before the schema paths are built next
						// to the executable.
						Directory.SetCurrentDirectory(scp);
						string gt5x = Application.StartupPath + "\\" + GeoTab5.Properties.Settings.Default.XsdGt5Out;
						string FGPx = Application.StartupPath + "\\" + GeoTab5.Properties.Settings.Default.XsdGpOut;
						// zápis ....
						string zaps = "";
						// Filter 1 writes with the GT5 output schema and filter 2 with the
						// standard XML schema; the result of SaveXml is shown in the status strip.
						switch (filti)
						{
							case 1: // GT5 ----
								zaps = HlFn.SaveXml(databa, gt5x, dlgUlozSubor.FilterIndex);
								break;
							case 2: // Standardný XML súbor ----
								zaps = HlFn.SaveXml(databa, FGPx, dlgUlozSubor.FilterIndex);
								break;
							default:
								zaps = "";
								break;
						}
						tsLblOznam.Text = String.Format(".GT5 zapísaný na disk : {0}", zaps);
						wasEdit = false;
					}else{
						MessageBox.Show("Program alebo modul programu nie je licencovaný.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}

			}else{
				MessageBox.Show("Nie je zadané katastrálne územie.", konst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Information);
				if (fmNastav == null || !fmNastav.Visible)
				{
					fmNastav = new frmNastav(toolStripProgressBar1, tsLblIskn);
					fmNastav.MdiParent = this;
					fmNastav.Show();
				}else{
					fmNastav.Activate();
				}
			}
		}
		
		void btnSaveGt5_MouseDown(object sender, MouseEventArgs e)
		{
			btnSaveGt5.PerformClick();
		}
		
		void btnSaveGt5_Click(object sender, EventArgs e)
		{   //rýchle uloženie .gt5 v existujúcom adresári.
			// Quick save writes without a dialog to PracAdr plus the job name and ".gt5": PracAdr
			// "C:\Prace" and name "zak12" give "C:\Prace\zak12.gt5", always with the GT5 schema
			// and filter 1.
			if(cisKu > 0){
				if(!string.IsNullOrWhiteSpace(saveFileName)){
					int poLi = 1;
					clsDefendGt fn5 = new clsDefendGt();
					int inPg = fn5.chInProg();
					if (inPg == poLi)
					{
						HlFn.setTypGP();	// nastavia sa atribúty pre typ GP
						if(nDielov>0){		//pokiaľ je grafický podklad.
							HlFn.setZmeny();    //vykoná prehodnotenie zmien
						}
						string ulPa = GeoTab5.Properties.Settings.Default.PracAdr +"\\"+saveFileName+".gt5";
						string gt5x = Application.StartupPath + "\\" + GeoTab5.Properties.Settings.Default.XsdGt5Out;
						// zápis .gt5....
						string zaps = HlFn.SaveXml(ulPa, gt5x, 1);
						wasEdit=false;
						tsLblOznam.Text = String.Format("{0}.GT5 zapísaný na disk : {1}", saveFileName, zaps);
					}else{
						MessageBox.Show("Program alebo modul programu nie je licencovaný.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}else{
					MessageBox.Show("Prázdny názov súboru.", konst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}else{
				MessageBox.Show("Nie je zadané katastrálne územie.", konst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		void ReadXmlGP(string sub, string XsdTempl, int what)
		{
			string dataChyba = string.Empty;
			string validchyba = string.Empty;
			Cursor.Current = Cursors.WaitCursor;
			// *******************************************************************
			// ============  Validácia XSD
			validchyba = HlFn.ValidateXmlXsd(dlgOtvorSub.FileName, XsdTempl);
			Cursor.Current = Cursors.Default;
			bool validProc = true;
			if (validchyba.Equals(string.Empty)){
				validProc = true;
			}else{
				fmProt = new frmProtokol("Kontrola XML štruktúry", validchyba);
				fmProt.ShowDialog();
				if (MessageBox.Show("Načítať napriek chybám v štruktúre?",
				                    konst.MesTit, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes){
					validProc = true;
				}else{
					validProc = false;
				}
			}
			// *******************************************************************
			// ============   Načítanie dát
			if (validProc)
			{
				Cursor.Current = Cursors.WaitCursor;
				// ReadDataXml also returns an empty string on success; errors are listed in a
				// protocol and followed by an error message.
				dataChyba = HlFn.ReadDataXml(dlgOtvorSub.FileName, XsdTempl, what);
				Cursor.Current = Cursors.Default;
				if (dataChyba.Equals(string.Empty)){
					MessageBox.Show("Súbor načítaný.", konst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}else{
					fmProt = new frmProtokol("Načítanie súboru", dataChyba);
					fmProt.ShowDialog();
					MessageBox.Show("Súbor sa nepodarilo načítať bez chyby.", konst.MesTit, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		void MaintenanceDb(byte what, bool msg)
		{
			Cursor.Current = Cursors.WaitCursor;
			string connForData = GeoTab5.Properties.Settings.Default.GPdataConStr;
			// The same operation runs on the GP data database and then on the codebook database;
			// NovySub passes msg false so no message appears there.
			HlFn.ShrinkCompactRepair(connForData, what);
			string connForCodebook = GeoTab5.Properties.Settings.Default.CodebookConnectionString;
			HlFn.ShrinkCompactRepair(connForCodebook, what);
			Cursor.Current = Cursors.Default;
			if(msg){
				MessageBox.Show("Hotovo.", "Údržba databáz", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on the worker thread, so it must not touch controls; the completed handler
			// resets the status strip on the UI thread.
			HlFn.LoadCodebooks(1);
		}

		void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			toolStripProgressBar1.Value = 100;
			toolStripProgressBar1.Visible = false;
			tsStatusLabel1.Visible = false;
			tsStatusLabel1.Text = "";

		}
		void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e)
		{
			HlFn.CreateDataSet(1);
		}
		void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			toolStripProgressBar1.Value = 100;
			toolStripProgressBar1.Visible = false;
			tsStatusLabel1.Visible = false;
			tsStatusLabel1.Text = "";

		}
		
		void GeoTab_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (wasEdit)
			{
				DialogResult dr = MessageBox.Show("Uložiť súbor " + saveFileName + "?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dr == DialogResult.Yes)
				{
					UlozSubor();
				}
			}
            // The update check runs only when enabled in settings and not on an update restart;
            // fnameArg is empty by then if a file was opened on start.
            if (GeoTab5.Properties.Settings.Default.CheckUpdate && comArgs == "")
            {
                updateApp(fnameArg);
            }

        }
		
		void timer1_Tick(object sender, EventArgs e)
		{
			clsDefendGt fn5 = new clsDefendGt();
			int inPg = -1;
			inPg = fn5.chInProg();
			// Any result from 1 to 9 passes; anything else only shows a message and the program
			// keeps running.
			if (inPg <= 0 || inPg > 9)
			{
				MessageBox.Show("Program alebo modul programu nie je licencovaný.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		void closeForms()
		{
			// Only MDI children are closed; owned or free windows such as the order book and the
			// text editor stay open.
			foreach (Form fOp in this.MdiChildren)
			{
				fOp.Close();
			}
		}

		bool testOpenForm(string name, bool close)
		{
			bool testOpen=false;
			// Matching is by the Name property across all open forms of the application, not only
			// MDI children; the loop stops at the first match, so after a Close the enumeration
			// does not continue.
			foreach (Form fOp in Application.OpenForms)
			{
				if (fOp.Name == name)
				{
					testOpen=true;
					if(close)
					{
						fOp.Close();
					}
					break;
				}
			}
			return testOpen;
		}

		public bool PreFilterMessage(ref Message m)
		{//http://www.syncfusion.com/resources/techportal/details/windowsforms/blog/when-mouse-scrolling-fails-to-work
			// 0x20a is WM_MOUSEWHEEL. The pointer position is packed in LParam, x in the low word
			// and y in the high word, cast to short so negative screen coordinates survive: LParam
			// 0x0064FFF6 gives x -10 and y 100.
			if (m.Msg == 0x20a)
			{//mouse scroll method
				Point pos = new Point((short)(m.LParam.ToInt64() & 0xffff), (short)((m.LParam.ToInt64() >> 16) & 0xffff));   // signed screen coordinates
				IntPtr hWnd = WindowFromPoint(pos);
				if (hWnd != IntPtr.Zero && hWnd != m.HWnd && System.Windows.Forms.Control.FromHandle(hWnd) != null)
				{
					SendMessage(hWnd, m.Msg, m.WParam, m.LParam);
					return true;
				}
			}
			return false;
		}

		private void updateApp(string argPost)
		{
			Version verjson = getVers();
			string packs = Application.StartupPath +"\\";
			string prodName = Application.ProductName;
			string servloc = "http://updates.example/Download/";
			string verfile = "gt5ver.ugt";

			string updateProgr = packs + "update.exe";
			string updapath = packs + prodName + ".exe";
			string argsPass = argPost;

			// A result above zero means an update is available, and the same value goes on to
			// installUpdateRestart.
			int chkUpd = updateChck.checkForUpd(servloc,verjson,packs,prodName,verfile);

			if (chkUpd > 0){
				if (MessageBox.Show("K dispozícii je aktualizácia programu. Chcete aktualizovať teraz?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
				    == DialogResult.Yes){
					// Settings are exported before the installer starts so postUpdate can import
					// them after the restart.
					SettingsIO.Export(setBakFile);			//Aktualizácia programu:
					updateChck.installUpdateRestart(updateChck.info[3], updateChck.info[4], packs, prodName, updapath, argsPass, updateProgr, chkUpd);
				}
			}
		}
		//Konfigurácia po aktualizácii:
		private void postUpdate()
		{//načítanie uložených nastavení po update
			// Runs only on the restart after an update: it imports the saved settings, offers the
			// Geoplot definition editor when the marker is "~^G", then pauses twice for two
			// seconds and ends the program through the Exit menu handler.
			this.Cursor = Cursors.WaitCursor;
			frmMessages froMess = new frmMessages();
			froMess.Show();
			froMess.Text = "Konfigurácia programu po aktualizácii.";
			froMess.setMsg("Obnova užívateľských nastavení.");
			froMess.Refresh();

			Settings ss = Settings.Default;
			SettingsIO.Import(setBakFile);	// teraz ich naimportuje naspäť

			if(comArgs.ToUpper() == "~^G"){	//maintenance aj konfigurácie definícii otazka
				if (MessageBox.Show("Aktualizovali sa definície pre Geoplot. Vykonať úpravu definícií v Geoplote?", this.Text, 
				                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
					tsMnuGeoplotDef_Click(this, EventArgs.Empty);
				}
			}
			// končím
			froMess.setMsg("Program bol aktualizovaný a konfigurovaný, ukončuje sa.");
			Thread.Sleep(2000);
			froMess.Close();
			this.Cursor = Cursors.Default;
			Thread.Sleep(2000);
			koniecToolStripMenuItem_Click(this, EventArgs.Empty);
		}
		
		private Version getVers()
		{
			// The version of the entry assembly is what updateApp passes to the update check.
			Assembly asm = Assembly.GetEntryAssembly();
			AssemblyName asmName = asm.GetName();
			Version ver = asmName.Version;
			return ver;
		}
    }
}
