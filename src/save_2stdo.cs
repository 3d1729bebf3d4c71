using System;
using System.Data.OleDb;

namespace dravalio.schoolmaster.save_2st
{
    public class save_2stdo
    {

        public bool save_2stt()
        {

            Boolean ifr = false;
            string databaseFileName = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=sm_md.mdb";
            string databaseFileName2 = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=year_table.mdb";
            string amd = "99";
            int baseno = 0;
            string ayear = "0";
            string atweek1 = "0";
            string atweek2 = "0";


            /*  ********************** 에이스 db  열기 *******************************    */

            using OleDbConnection connection = new OleDbConnection(databaseFileName2);
            connection.Open();


            /*  ********************** 기준일을 찾아 학년도와 주차  ******************    */

            using OleDbConnection connection2 = new OleDbConnection(databaseFileName);  //'****밧드 db  열기
            connection2.Open();

            OleDbCommand cmd2 = new OleDbCommand("Select basemd, baseno From basesmmd Where abase = '4' ", connection2);
            OleDbDataReader lrr = cmd2.ExecuteReader();

            if (lrr.HasRows)
            {
                ifr = true;
                lrr.Read();
                amd = lrr[0].ToString();
               
                baseno = int.Parse(lrr[1].ToString());   //'==현재 no
                OleDbCommand cmd = new OleDbCommand("Select mdno, atweek, ay From sm_md Where amd = ? ", connection2);  //'=== 사용자 md 에서 기준요일 찾기
                cmd.Parameters.AddWithValue("@amd", amd);
                OleDbDataReader lrr2 = cmd.ExecuteReader();
                lrr2.Read();

                string nones = lrr2[0].ToString();
                string atw = lrr2[1].ToString();
                string fday = lrr2[2].ToString();


                lrr2.Close();

                if (fday == "월") 
                {
                    int nows = int.Parse(atw) - 1;
                    atweek1 = nows.ToString();
                    atweek2 = atw;
                }
                else if (fday == "일")
                {
                    baseno = baseno + 1;

                   

                    OleDbCommand cmd3 = new OleDbCommand("Select atweek From sm_md Where mdno = ? ", connection2);  //'=== 사용자 md 에서 기준요일 찾기
                    cmd3.Parameters.AddWithValue("@mdno", baseno);
                    OleDbDataReader lrr3 = cmd3.ExecuteReader();
                    if (lrr3.Read())
                    {
                        atw = lrr3[0].ToString();
                    }
                    lrr3.Close();

                    int nows = int.Parse(atw) - 1;
                    atweek1 = nows.ToString();
                    atweek2 = atw;
                }
                else
                {
                    atweek1 = atweek2 = atw;
                }

                OleDbCommand cmdr = new OleDbCommand("Select yno From casear Where amd = ? ", connection);  //'=== 에이스 db 에서 학년도 찾기
                cmdr.Parameters.AddWithValue("@amd", amd);
                lrr2 = cmdr.ExecuteReader();
                lrr2.Read();
                ayear = lrr2[0].ToString();

                if (fday == "일")  //'== 일요일이 3월달에 있으며 주차2월로 넘어가기 때문에 두달을 합쳐오므로 달을 그대로 처리 주차는 월요일 주차와 같다.
                {
                    string[] xs = ayear.Split('.');
                    ayear = xs[1];
                }

                lrr2.Close();


            }

            lrr.Close();
            connection2.Close();

            OleDbCommand upd1 = new OleDbCommand("update time_table set st2 = ?, stw = ? where u1= '1'", connection);
            upd1.Parameters.AddWithValue("@st2", baseno.ToString());
            upd1.Parameters.AddWithValue("@stw", atweek1);
            upd1.ExecuteNonQuery();
            OleDbCommand upd2 = new OleDbCommand("update time_table set st2 = ?, stw = ? where u1= '2'", connection);
            upd2.Parameters.AddWithValue("@st2", ayear);
            upd2.Parameters.AddWithValue("@stw", atweek2);
            upd2.ExecuteNonQuery();



            connection.Close();

            return ifr;
        }


    }

}
