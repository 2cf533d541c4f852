/*
 * Login page for admins and employees. The radio selection picks which data class checks the
 * credentials. Admins are matched against the first returned row and sent to the admin home.
 * Employees are routed by their Role column to a panel, with the display name kept in session.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class EmployeePanel_Login : System.Web.UI.Page
{
    Admin a = new Admin();
    EmpData w = new EmpData();
    protected void Page_Load(object sender, EventArgs e)
    {
        txtUserName.Focus();
    }
    protected void btnLogIn_Click(object sender, EventArgs e)
    {
        // The branch depends on the exact item text "Admin" or "Employee"; any other text does
        // nothing.
        if (RadioButtonList1.SelectedItem.Text == "Admin")
        {
            a.username = txtUserName.Text;
            a.password = txtPassword.Text;
            DataTable dt = a.Admindata(a);
            if (dt.Rows.Count > 0)
            {
                string uname = dt.Rows[0]["username"].ToString();
                string pass = dt.Rows[0]["password"].ToString();
                // The plain == comparison is case-sensitive on both username and password.
                if (uname == txtUserName.Text && pass == txtPassword.Text)
                {
                    Session["Adminname"] = uname;
                    Response.Redirect("~/admin/AdminHome.aspx");
                }
            }
        }
        else if (RadioButtonList1.SelectedItem.Text == "Employee")
        {
             w.username = txtUserName.Text;
            w.password = txtPassword.Text;
           
            DataTable dt = w.emplogindata(w);
            if (dt.Rows.Count > 0)
            {

                string role = dt.Rows[0]["Role"].ToString();
                // Role strings must match exactly. Any other role, including a blocked account,
                // falls through to the error message.
                if (role == "Head of Department")
                {
                    Session["hodname"] = dt.Rows[0]["EmpName"].ToString();
                    // These relative paths resolve under EmployeePanel, unlike the app-rooted
                    // admin redirect.
                    Response.Redirect("HODPanel/HOD_Home.aspx");
                }
                else if (role == "Booth Officer")
                {
                    Session["officername"] = dt.Rows[0]["EmpName"].ToString();
                    Response.Redirect("BoothOfficerPanel/BoothOfficer_Home.aspx");

                }
                else
                {
                    lblError.Text = "Your Account is Blocked...Contact Admin";
                }
            }
            else
            {
                lblError.Text = "Please Enter Correct Username and Password..";
            }
        }
    }     
}
