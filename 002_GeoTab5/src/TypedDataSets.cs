/*
 * Builds typed DataSets and TableAdapters at run time over two databases: GP data in SQL Server
 * Compact, and the order book in SQLite. Each GtTable reads its columns, types and primary key
 * from the database through FillSchema, using the SELECT its TableAdapter fills it with. Creating
 * any DataSet therefore queries the database, so Program.prepareData must already have set
 * DataDirectory, which the connection strings refer to. GtTableAdapter creates a fresh adapter and
 * connection on every call. Its command builder writes the insert, update and delete commands from
 * the same SELECT, and after each insert it copies the database identity back into the row. The
 * DataSets group the tables and add the relations between them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Data.SQLite;
using System.Data.SqlServerCe;

namespace GeoTab5
{
    /// <summary>
    /// Spoločný základ typových tabuliek: stĺpce, ich typy a kľúče berie z databázy podľa príkazu,
    /// ktorým tabuľku plní jej TableAdapter.
    /// </summary>
    public class GtTable : DataTable
    {
        /// <summary>
        /// The query the schema was read from. The TableAdapters below are built with the same
        /// text, so filled columns line up with the schema.
        /// </summary>
        internal readonly string select;

        /// <summary>
        /// With sqlite the schema comes from ZakazkyConnectionString1, otherwise from GPdataConStr.
        /// SchemaType.Source keeps the database's own column names and types, and it also sets the
        /// primary key that Rows.Find in the Find methods needs.
        /// </summary>
        internal GtTable(string name, string select, bool sqlite = false) : base(name)
        {
            this.select = select;
            if (sqlite)
                using (var a = new SQLiteDataAdapter(select, new SQLiteConnection(Properties.Settings.Default.ZakazkyConnectionString1)))
                    a.FillSchema(this, SchemaType.Source);
            else
                using (var a = new SqlCeDataAdapter(select, new SqlCeConnection(Properties.Settings.Default.GPdataConStr)))
                    a.FillSchema(this, SchemaType.Source);
        }
    }

    /// <summary>Spoločný základ TableAdapterov nad databázou GP: Fill a Update cez SqlCeCommandBuilder.</summary>
    public class GtTableAdapter : Component
    {
        readonly string select;
        public bool ClearBeforeFill { get; set; }

        internal GtTableAdapter(string select) { this.select = select; ClearBeforeFill = true; }

        /// <summary>
        /// The command builder derives its commands from the SELECT, so updates and deletes need
        /// the query to return the table's key column.
        /// </summary>
        SqlCeDataAdapter Adapter()
        {
            var a = new SqlCeDataAdapter(select, new SqlCeConnection(Properties.Settings.Default.GPdataConStr));
            new SqlCeCommandBuilder(a);
            // Vložený riadok preberie identitu, ktorú mu dala databáza, aby ho ďalšia zmena našla.
            a.RowUpdated += (s, e) =>
            {
                // Only inserts that succeeded are handled. Updates, deletes and rows that failed
                // keep their values.
                if (e.StatementType != StatementType.Insert || e.Status != UpdateStatus.Continue) return;
                // The first AutoIncrement column is taken as the identity. A table without one
                // keeps whatever key values it had locally.
                DataColumn id = e.Row.Table.Columns.Cast<DataColumn>().FirstOrDefault(c => c.AutoIncrement);
                if (id == null) return;
                // The identity column may be marked read-only in the schema, so the flag is
                // cleared only for this assignment and then restored.
                bool ro = id.ReadOnly;
                id.ReadOnly = false;
                // @@IDENTITY is queried on the insert's own connection, so it returns the value
                // just generated. Convert.ChangeType turns it into the column type, so a local 3
                // becomes, for example, the database's 42.
                e.Row[id] = Convert.ChangeType(new SqlCeCommand("SELECT @@IDENTITY", (SqlCeConnection)e.Command.Connection).ExecuteScalar(), id.DataType);
                id.ReadOnly = ro;
            };
            return a;
        }

        /// <summary>
        /// ClearBeforeFill defaults to true, which drops every row in the table, unsaved changes
        /// included, before reloading. If it is false, rows whose primary key matches are refreshed
        /// in place, and the result counts the rows that were loaded.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            if (ClearBeforeFill) dataTable.Clear();
            using (var a = Adapter()) return a.Fill(dataTable);
        }

        public int Update(DataTable dataTable) { using (var a = Adapter()) return a.Update(dataTable); }
        /// <summary>
        /// An empty array returns 0 without calling the adapter.
        /// </summary>
        public int Update(DataRow[] dataRows) { using (var a = Adapter()) return dataRows.Length == 0 ? 0 : a.Update(dataRows); }
        /// <summary>
        /// A single row is sent as a one-element array, so the same empty-array rule applies.
        /// </summary>
        public int Update(DataRow dataRow) { return Update(new[] { dataRow }); }
    }

    /// <summary>Vstupné údaje parciel: doterajší a nový stav, diely, poznámky nad parcelami, druhy pozemkov a pôvody.</summary>
    public class dsVstupy : DataSet
    {
        public PARCELA_DSDataTable PARCELA_DS { get; private set; }
        public PARCELA_NSDataTable PARCELA_NS { get; private set; }
        public DIELDataTable DIEL { get; private set; }
        public VVextrasDataTable VVextras { get; private set; }
        public GtTable ds_drp { get; private set; }
        public GtTable povod { get; private set; }

        /// <summary>
        /// Each table constructor reads its schema from GP data. The ds_drp query aliases popall as
        /// popis, and ds_drpTableAdapter uses the identical text so that Fill puts data into the
        /// popis column.
        /// </summary>
        public dsVstupy()
        {
            DataSetName = "dsVstupy";
            Tables.AddRange(new DataTable[] { PARCELA_DS = new PARCELA_DSDataTable(), PARCELA_NS = new PARCELA_NSDataTable(), DIEL = new DIELDataTable(),
                VVextras = new VVextrasDataTable(), ds_drp = new GtTable("ds_drp", "SELECT drp, skratka, popall AS popis FROM drp"), povod = new GtTable("povod", "SELECT * FROM povod") });
            // The last argument is false, so no constraint is created. A drp code missing from
            // ds_drp is accepted, and the relation only links the rows for lookup.
            Relations.Add(new DataRelation("PARCELA_DS_ds_drp", PARCELA_DS.Columns["drp"], ds_drp.Columns["drp"], false));
            // This relation creates constraints. PARCELA_DS.cpan must be unique, and a VVextras
            // row whose cpanEx has no parcel is rejected while constraints are enforced, so
            // PARCELA_DS needs to be filled first.
            Relations.Add(new DataRelation("PARCELA_DS_VVextras", PARCELA_DS.Columns["cpan"], VVextras.Columns["cpanEx"]));
            // Zmena alebo zrušenie parcely prenáša jej kľúč cpan do dielov, ktoré z nej vznikli alebo ju tvoria.
            Relations.Add(new DataRelation("PARCELA_DS_DIEL", PARCELA_DS.Columns["cpan"], DIEL.Columns["ds_cpan"]));
            // As with PARCELA_DS_DIEL, a DIEL row with a null ns_cpan or ds_cpan passes, because
            // foreign-key constraints skip null values.
            Relations.Add(new DataRelation("PARCELA_NS_DIEL", PARCELA_NS.Columns["cpan"], DIEL.Columns["ns_cpan"]));
        }

        public class PARCELA_DSDataTable : GtTable
        {
            public PARCELA_DSDataTable() : base("PARCELA_DS", "SELECT * FROM PARCELA_DS") { }
            public PARCELA_DSRow NewPARCELA_DSRow() { return (PARCELA_DSRow)NewRow(); }
            /// <summary>
            /// Returns null when no row has this cpan. The lookup depends on the primary key loaded
            /// from the schema.
            /// </summary>
            public PARCELA_DSRow FindBycpan(string cpan) { return (PARCELA_DSRow)Rows.Find(cpan); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PARCELA_DSRow(builder); }
            protected override Type GetRowType() { return typeof(PARCELA_DSRow); }
        }

        public class PARCELA_DSRow : DataRow { internal PARCELA_DSRow(DataRowBuilder rb) : base(rb) { } }

        public class PARCELA_NSDataTable : GtTable
        {
            public PARCELA_NSDataTable() : base("PARCELA_NS", "SELECT * FROM PARCELA_NS") { }
            public PARCELA_NSRow NewPARCELA_NSRow() { return (PARCELA_NSRow)NewRow(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PARCELA_NSRow(builder); }
            protected override Type GetRowType() { return typeof(PARCELA_NSRow); }
        }

        public class PARCELA_NSRow : DataRow { internal PARCELA_NSRow(DataRowBuilder rb) : base(rb) { } }

        /// <summary>
        /// No typed row class is given, so the rows of this DIEL are plain DataRow objects.
        /// </summary>
        public class DIELDataTable : GtTable { public DIELDataTable() : base("DIEL", "SELECT * FROM DIEL") { } }

        public class VVextrasDataTable : GtTable
        {
            public VVextrasDataTable() : base("VVextras", "SELECT * FROM VVextras") { }
            public VVextrasRow NewVVextrasRow() { return (VVextrasRow)NewRow(); }
            /// <summary>
            /// Returns null when cpanEx is absent. The primary key read from the schema makes the
            /// lookup possible.
            /// </summary>
            public VVextrasRow FindBycpanEx(string cpanEx) { return (VVextrasRow)Rows.Find(cpanEx); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new VVextrasRow(builder); }
            protected override Type GetRowType() { return typeof(VVextrasRow); }
        }

        public class VVextrasRow : DataRow { internal VVextrasRow(DataRowBuilder rb) : base(rb) { } }
    }

    /// <summary>Diely a stavby parciel s číselníkom druhov stavieb.</summary>
    public class dsVstupyDielStavba : DataSet
    {
        public DIELDataTable DIEL { get; private set; }
        public STAVBADataTable STAVBA { get; private set; }
        public GtTable drs { get; private set; }

        public dsVstupyDielStavba()
        {
            DataSetName = "dsVstupyDielStavba";
            Tables.AddRange(new DataTable[] { DIEL = new DIELDataTable(), STAVBA = new STAVBADataTable(), drs = new GtTable("drs", "SELECT * FROM drs") });
            // No constraints are created, so a STAVBA row may refer to a drs code that is not in
            // drs.
            Relations.Add(new DataRelation("STAVBA_drs", STAVBA.Columns["drs"], drs.Columns["drs"], false));
        }

        public class DIELDataTable : GtTable
        {
            public DIELDataTable() : base("DIEL", "SELECT * FROM DIEL") { }
            public DIELRow NewDIELRow() { return (DIELRow)NewRow(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DIELRow(builder); }
            protected override Type GetRowType() { return typeof(DIELRow); }
        }

        public class DIELRow : DataRow { internal DIELRow(DataRowBuilder rb) : base(rb) { } }

        public class STAVBADataTable : GtTable
        {
            public STAVBADataTable() : base("STAVBA", "SELECT * FROM STAVBA") { }
            public STAVBARow NewSTAVBARow() { return (STAVBARow)NewRow(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new STAVBARow(builder); }
            protected override Type GetRowType() { return typeof(STAVBARow); }
        }

        public class STAVBARow : DataRow { internal STAVBARow(DataRowBuilder rb) : base(rb) { } }
    }

    /// <summary>Údaje popisového poľa GP (DataSetName dsRptPopGp).</summary>
    public class PopulationReportDataSet : DataSet
    {
        public GtTable GP_POPIS { get; private set; }
        public GtTable AUT_OVER { get; private set; }
        public GtTable VYHOTOVITEL { get; private set; }
        public GtTable VYHOTOVIL { get; private set; }
        public GtTable TS_POPIS { get; private set; }

        public PopulationReportDataSet()
        {
            // The DataSetName differs from the class name and matches the namespace that holds
            // this DataSet's TableAdapters.
            DataSetName = "dsRptPopGp";
            Tables.AddRange(new DataTable[] { GP_POPIS = new GtTable("GP_POPIS", "SELECT * FROM GP_POPIS"), AUT_OVER = new GtTable("AUT_OVER", "SELECT * FROM AUT_OVER"),
                VYHOTOVITEL = new GtTable("VYHOTOVITEL", "SELECT * FROM VYHOTOVITEL"), VYHOTOVIL = new GtTable("VYHOTOVIL", "SELECT * FROM VYHOTOVIL"), TS_POPIS = new GtTable("TS_POPIS", "SELECT * FROM TS_POPIS") });
        }
    }

    /// <summary>Kniha zákaziek: dodávatelia a zákazníci (databáza SQLite).</summary>
    public class dsZakazky : DataSet
    {
        public DodavatelDataTable Dodavatel { get; private set; }
        public ZakazniciDataTable Zakaznici { get; private set; }

        public dsZakazky()
        {
            DataSetName = "dsZakazky";
            Tables.AddRange(new DataTable[] { Dodavatel = new DodavatelDataTable(), Zakaznici = new ZakazniciDataTable() });
        }

        /// <summary>
        /// The true flag reads the schema from the SQLite order book. GtTableAdapter opens only the
        /// GP connection, so these tables cannot be filled through it.
        /// </summary>
        public class DodavatelDataTable : GtTable { public DodavatelDataTable() : base("Dodavatel", "SELECT * FROM Dodavatel", true) { } }
        public class ZakazniciDataTable : GtTable { public ZakazniciDataTable() : base("Zakaznici", "SELECT * FROM Zakaznici", true) { } }
    }
}

namespace GeoTab5.dsVstupyTableAdapters
{
    /// <summary>
    /// Each adapter's SELECT repeats the query of the table it fills. If either text changes alone,
    /// the columns no longer match the schema read at construction.
    /// </summary>
    public class PARCELA_DSTableAdapter : GtTableAdapter { public PARCELA_DSTableAdapter() : base("SELECT * FROM PARCELA_DS") { } }
    public class PARCELA_NSTableAdapter : GtTableAdapter { public PARCELA_NSTableAdapter() : base("SELECT * FROM PARCELA_NS") { } }
    public class DIELTableAdapter : GtTableAdapter { public DIELTableAdapter() : base("SELECT * FROM DIEL") { } }
    public class VVextrasTableAdapter : GtTableAdapter { public VVextrasTableAdapter() : base("SELECT * FROM VVextras") { } }
    public class ds_drpTableAdapter : GtTableAdapter { public ds_drpTableAdapter() : base("SELECT drp, skratka, popall AS popis FROM drp") { } }
}

namespace GeoTab5.dsVstupyDielStavbaTableAdapters
{
    public class DIELTableAdapter : GtTableAdapter { public DIELTableAdapter() : base("SELECT * FROM DIEL") { } }
    public class STAVBATableAdapter : GtTableAdapter { public STAVBATableAdapter() : base("SELECT * FROM STAVBA") { } }
    public class drsTableAdapter : GtTableAdapter { public drsTableAdapter() : base("SELECT * FROM drs") { } }
}

namespace GeoTab5.dsRptPopGpTableAdapters
{
    public class GP_POPISTableAdapter : GtTableAdapter { public GP_POPISTableAdapter() : base("SELECT * FROM GP_POPIS") { } }
    public class AUT_OVERTableAdapter : GtTableAdapter { public AUT_OVERTableAdapter() : base("SELECT * FROM AUT_OVER") { } }
    public class VYHOTOVITELTableAdapter : GtTableAdapter { public VYHOTOVITELTableAdapter() : base("SELECT * FROM VYHOTOVITEL") { } }
    public class VYHOTOVILTableAdapter : GtTableAdapter { public VYHOTOVILTableAdapter() : base("SELECT * FROM VYHOTOVIL") { } }
    public class TS_POPISTableAdapter : GtTableAdapter { public TS_POPISTableAdapter() : base("SELECT * FROM TS_POPIS") { } }
}
