/*
 * Reads the whole Department table into a DataTable; Fill opens and closes the connection itself.
 */
using System.Data;
using System.Data.SqlClient;

public class Department
{
    MyConnection mCon = new MyConnection();

    public DataTable GetDept()
    {
        SqlDataAdapter da = new SqlDataAdapter("select * from Department", mCon.MyConn());
        DataTable dt = new DataTable();
        da.Fill(dt);
        return dt;
    }
}
