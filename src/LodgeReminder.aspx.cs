/*
 * Lets a citizen attach a reminder note to an existing grievance by its ID. The boolean from
 * InstGrievanceReminder decides which alert is written back to the browser.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class LodgeReminder : System.Web.UI.Page
{
    Grievance g = new Grievance();
    protected void Page_Load(object sender, EventArgs e)
    {
        TextBox1.Focus();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // The ID is taken as typed, with no trimming or format check before the insert.
        g.GrievanceID = TextBox1.Text;
        g.GrievanceReminder = TextBox2.Text ;
        if (g.InstGrievanceReminder(g))
        {
            Response.Write("<script>alert('Reminder for Grievance is Registered...')</script>");
        }
        else
        {
            Response.Write("<script>alert('Reminder for Grievance is Not Registered...')</script>");
        }
    }
}
