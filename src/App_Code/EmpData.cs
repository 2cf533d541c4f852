/*
 * Finds the Employee rows whose username and password both match and returns them as a DataTable;
 * an empty table means nothing matched.
 */
using System.Data;
using System.Data.SqlClient;

public class EmpData
{
    MyConnection mCon = new MyConnection();
    public string username { get; set; }

    public string password { get; set; }

    /// <summary>
    /// The credentials come from the argument, not from this instance's own properties.
    /// </summary>
    public DataTable emplogindata(EmpData emp)
    {
        SqlDataAdapter da = new SqlDataAdapter("select * from Employee where username=@username and password=@password", mCon.MyConn());
        da.SelectCommand.Parameters.AddWithValue("@username", emp.username);
        da.SelectCommand.Parameters.AddWithValue("@password", emp.password);
        DataTable dt = new DataTable();
        da.Fill(dt);
        return dt;
    }
}
