/*
 * Creates two databases in the current folder from the schema scripts, seeds basesmmd, sm_md and
 * casear, runs save_2stt once and prints its result, then prints time_table's rows in u1 order.
 */
#:project ../src/save_2st.csproj
using System.Data.OleDb;
using dravalio.schoolmaster.save_2st;

// File.Delete does nothing when the file is missing, so even the first run gets new databases for
// the schema scripts.
File.Delete("sm_md.mdb");
File.Delete("year_table.mdb");
exec("sm_md.mdb", File.ReadAllText("../src/sm_md.sql"));
exec("sm_md.mdb", "insert into basesmmd values (?, ?, ?)", "4", "0315", 12);
exec("sm_md.mdb", "insert into sm_md values (?, ?, ?, ?), (?, ?, ?, ?)", 12, "0315", "3", "일", 13, "0316", "4", "월");
exec("year_table.mdb", File.ReadAllText("../src/year_table.sql"));
exec("year_table.mdb", "insert into casear values (?, ?)", "0315", "2026.3");

Console.WriteLine("save_2stt() returned " + new save_2stdo().save_2stt());
exec("year_table.mdb", "select u1, st2, stw from time_table order by u1");

static void exec(string file, string sql, params object[] values)
{
    var connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file);
    connection.Open();
    var command = new OleDbCommand(sql, connection);
    foreach (object value in values)
    {
        // Values bind to the ? marks in the order they are added, and the name is not used.
        command.Parameters.AddWithValue("@value", value);
    }
    var lrr = command.ExecuteReader();
    while (lrr.Read())
    {
        Console.WriteLine("u1 " + lrr[0] + ": st2 " + lrr[1] + ", stw " + lrr[2]);
    }
    connection.Close();
}
