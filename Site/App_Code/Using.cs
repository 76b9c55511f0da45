/*
 * Opens a SQL Server connection from the "Baglanti" connection string and runs raw SQL text on it.
 * The SQL comes back either as a filled DataTable or as the first cell as a string, and the
 * connection is closed afterwards.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

public class Using
{
    public SqlConnection baglan()
    {
        SqlConnection con = new SqlConnection(ConfigurationManager.ConnectionStrings["Baglanti"].ConnectionString);
        con.Open();
        return con;
    }

    public DataTable GetDataTable(string sql)
    {
        SqlConnection con = baglan();
        DataTable dt = new DataTable();
        new SqlDataAdapter(sql, con).Fill(dt);
        con.Close();
        return dt;
    }

    public string GetDataCell(string sql)
    {
        SqlConnection con = baglan();
        // A null or DBNull first cell becomes an empty string through Convert.ToString.
        string deger = Convert.ToString(new SqlCommand(sql, con).ExecuteScalar());
        con.Close();
        return deger;
    }
}
