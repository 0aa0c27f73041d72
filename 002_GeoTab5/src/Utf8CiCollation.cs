using System;
using System.Data.SQLite;

namespace GeoTab5
{
    /// <summary>Triedenie textov bez ohľadu na veľkosť písmen (COLLATE UTF8CI) pre knihu zákaziek.</summary>
    [SQLiteFunction(Name = "UTF8CI", FuncType = FunctionType.Collation)]
    public class Utf8CiCollation : SQLiteFunction
    {
        public override int Compare(string param1, string param2)
        {
            return string.Compare(param1, param2, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
