/*
 * Finds the Admin rows whose username and password both equal the values passed in, and returns
 * every matching row as a DataTable.
 */
using System.Data;
using System.Data.SqlClient;

public class Admin
{
    MyConnection mCon = new MyConnection();
    public string username { get; set; }

    public string password { get; set; }

    public DataTable Admindata(Admin ad)
    {
        SqlDataAdapter da = new SqlDataAdapter("select * from Admin where username=@username and password=@password", mCon.MyConn());
        da.SelectCommand.Parameters.AddWithValue("@username", ad.username);
        da.SelectCommand.Parameters.AddWithValue("@password", ad.password);
        DataTable dt = new DataTable();
        // Fill opens the connection itself when it is closed, and closes it again afterwards.
        da.Fill(dt);
        return dt;
    }
}
