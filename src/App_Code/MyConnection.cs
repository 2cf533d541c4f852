/*
 * Builds one SqlConnection from the MyConn connection string on the first call and returns that
 * same object afterwards.
 */
using System.Configuration;
using System.Data.SqlClient;

public class MyConnection
{
    SqlConnection con;

    public SqlConnection MyConn()
    {
        if (con == null)
            con = new SqlConnection(ConfigurationManager.ConnectionStrings["MyConn"].ConnectionString);
        return con;
    }
}
