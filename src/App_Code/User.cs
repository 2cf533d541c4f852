/*
 * Saves one citizen record into the Citizen table. Callers fill the properties, then pass the
 * object to RegisterUser, which binds each property to a named SQL parameter and runs a single
 * insert. Connection handling goes through the per-instance MyConnection helper.
 */
using System;
using System.Web;
using System.Data.SqlClient;
 
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;

public class CitizenData
{
    /// <summary>
    /// Each CitizenData object builds its own MyConnection, so page instances do not share one.
    /// </summary>
    MyConnection mCon = new MyConnection();
    public int CitizenId { get; set; }

    public string CitizenFname { get; set; }

    public string CitizenLname { get; set; }

    public string Address { get; set; }

    public string City { get; set; }

    public int Pincode { get; set; }

    public string ContactNo { get; set; }

    public string Email { get; set; }

    public string Document { get; set; }

    public string Gender { get; set; }

    public Boolean RegisterUser(CitizenData user)
    {
        // Column order and parameter names must stay aligned with the AddWithValue calls below;
        // only the named parameters link the two.
        string cmdstr = "insert into Citizen(CitizenFname,CitizenLname,Address,city,Pincode,ContactNo,Email,Document,Gender) values(@CitizenFname,@CitizenLname,@Address,@City,@Pincode,@ContactNo,@Email,@Document,@Gender)";
        SqlCommand cmd = new SqlCommand(cmdstr, mCon.MyConn());
        // A null string becomes DBNull.Value, so an empty field is stored as SQL NULL rather than
        // failing to bind.
        cmd.Parameters.AddWithValue("@CitizenFname", (object)user.CitizenFname ?? DBNull.Value);
        cmd.Parameters.AddWithValue("@CitizenLname", (object)user.CitizenLname ?? DBNull.Value);
        cmd.Parameters.AddWithValue("@Address", (object)user.Address ?? DBNull.Value);
        cmd.Parameters.AddWithValue("@City", (object)user.City ?? DBNull.Value);
        // Pincode is an int and is always sent; an unset value goes in as 0.
        cmd.Parameters.AddWithValue("@Pincode", user.Pincode);
        cmd.Parameters.AddWithValue("@ContactNo", (object)user.ContactNo ?? DBNull.Value);
        cmd.Parameters.AddWithValue("@Email", (object)user.Email ?? DBNull.Value);
        cmd.Parameters.AddWithValue("@Document", (object)user.Document ?? DBNull.Value);
        cmd.Parameters.AddWithValue("@Gender", (object)user.Gender ?? DBNull.Value);
        // MyConn is called to open before executing and again inside finally to close, even if the
        // insert throws.
        mCon.MyConn().Open();
        try { cmd.ExecuteNonQuery(); }
        finally { mCon.MyConn().Close(); }
        // The result is true whenever ExecuteNonQuery returns; a database error propagates as an
        // exception instead.
        return true;
    }
}
