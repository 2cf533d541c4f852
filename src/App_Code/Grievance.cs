/*
 * Writes grievances through one lazily created connection: one method inserts a new row, and the
 * other sets a row's reminder text by ID.
 */
using System;
using System.Data.SqlClient;

public class Grievance
{
    MyConnection mCon = new MyConnection();
    public string GrievanceID { get; set; }

    public int FKDeptID { get; set; }

    public string GrievanceDetail { get; set; }

    public string GrievanceReminder { get; set; }

    /// <summary>
    /// Returns true whenever the insert does not throw; GrievanceReminder is not written here.
    /// </summary>
    public Boolean insGrievance(Grievance g)
    {
        string cmdstr = "insert into Grievance(GrievanceID,FKDeptID,GrievanceDetail) values(@GrievanceID,@FKDeptID,@GrievanceDetail)";
        SqlCommand cmd = new SqlCommand(cmdstr, mCon.MyConn());
        cmd.Parameters.AddWithValue("@GrievanceID", g.GrievanceID);
        cmd.Parameters.AddWithValue("@FKDeptID", g.FKDeptID);
        cmd.Parameters.AddWithValue("@GrievanceDetail", g.GrievanceDetail);
        // A SqlCommand does not open its connection, so it is opened here and closed in finally
        // even when execution throws.
        mCon.MyConn().Open();
        try { cmd.ExecuteNonQuery(); }
        finally { mCon.MyConn().Close(); }
        return true;
    }

    public Boolean InstGrievanceReminder(Grievance g)
    {
        string cmdstr = "update Grievance set GrievanceReminder=@GrievanceReminder where GrievanceID=@GrievanceID";
        SqlCommand cmd = new SqlCommand(cmdstr, mCon.MyConn());
        cmd.Parameters.AddWithValue("@GrievanceReminder", g.GrievanceReminder);
        cmd.Parameters.AddWithValue("@GrievanceID", g.GrievanceID);
        mCon.MyConn().Open();
        // True only when at least one row had the given GrievanceID; if no row is updated, the
        // result is false.
        try { return cmd.ExecuteNonQuery() > 0; }
        finally { mCon.MyConn().Close(); }
    }
}
