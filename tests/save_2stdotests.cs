/*
 * Tests save_2stt by seeding the two databases in a new temporary folder, running the job and
 * checking one string: the returned flag, then each time_table row's st2 and stw in u1 order. The
 * cases vary basesmmd's first value and the first-day text of sm_md's row 12.
 */
using System;
using System.Data.OleDb;
using System.IO;
using Xunit;

namespace dravalio.schoolmaster.save_2st.tests
{
    public class save_2stdotests
    {
        static string exec(string file, string sql, params object[] values)
        {
            var connection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file);
            connection.Open();
            var command = new OleDbCommand(sql, connection);
            foreach (object value in values)
            {
                command.Parameters.AddWithValue("@value", value);
            }
            var lrr = command.ExecuteReader();
            string rows = "";
            while (lrr.Read())
            {
                // Each row adds a space and two values, so True followed by two rows reads True 13
                // 3 3 4.
                rows += " " + lrr[0] + " " + lrr[1];
            }
            connection.Close();
            return rows;
        }

        // both databases from the shipped schema in a fresh current folder, then the job's flag and time_table's rows
        static string run(string abase, string fday)
        {
            // Relative database names now resolve in an empty folder, so no test sees another
            // test's files, and the schema scripts must be read from the build output folder.
            Directory.SetCurrentDirectory(Directory.CreateTempSubdirectory().FullName);
            exec("sm_md.mdb", File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "sm_md.sql")));
            exec("sm_md.mdb", "insert into basesmmd values (?, ?, ?)", abase, "0315", 12);
            exec("sm_md.mdb", "insert into sm_md values (?, ?, ?, ?), (?, ?, ?, ?)", 12, "0315", "3", fday, 13, "0316", "4", "월");
            exec("year_table.mdb", File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "year_table.sql")));
            exec("year_table.mdb", "insert into casear values (?, ?)", "0315", "2026.3");
            return new save_2stdo().save_2stt() + exec("year_table.mdb", "select st2, stw from time_table order by u1");
        }

        [Fact]
        public void sunday_takes_the_next_base_number_its_week_and_the_month_of_the_year()
        {
            Assert.Equal("True 13 3 3 4", run("4", "일"));
        }

        [Theory]
        [InlineData("월", "True 12 2 2026.3 3")]
        [InlineData("화", "True 12 3 2026.3 3")]
        public void other_first_days_keep_the_base_number_and_the_year(string fday, string rows)
        {
            Assert.Equal(rows, run("4", fday));
        }

        [Fact]
        public void without_a_base_record_it_returns_false_and_writes_zeros()
        {
            // With basesmmd's first value 3 instead of 4, the job returns False and both
            // time_table rows hold zeros.
            Assert.Equal("False 0 0 0 0", run("3", "월"));
        }
    }
}
