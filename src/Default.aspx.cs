/*
 * Grievance form page. Department choices are bound once, with a placeholder on top. On submit it
 * builds a short grievance ID, fills a Grievance and a CitizenData from the form controls, and
 * stores any uploaded file. It then saves the grievance before registering the citizen and shows
 * the ID in a browser alert.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;

public partial class _Default : System.Web.UI.Page
{
    CitizenData u = new CitizenData();
    Grievance p=new Grievance();
    Department d = new Department();
    protected void Page_Load(object sender, EventArgs e)
    {
        // Binding only on first load keeps the user's selection across postbacks.
        if (!IsPostBack)
        {
            DropDownList1.DataSource = d.GetDept();
            DropDownList1.DataBind();
            ListItem lst = new ListItem();
            lst.Text = "Select Any Department";
            // Value "0" marks the placeholder; Button1_Click ignores submissions that still select
            // it.
            lst.Value = "0";
            lst.Selected = true;
            DropDownList1.Items.Insert(0, lst);
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (Convert.ToInt32(DropDownList1.SelectedValue) != 0)
        {

            // A GUID without dashes has 32 hex characters; removing 22 from index 10 keeps the
            // first 10. For example, 3f2504e0-4f89-11d3-9a0c-0305e82c3301 becomes 3F2504E04F.
            string grievanceId = Guid.NewGuid().ToString().Replace("-", "").ToUpper().Remove(10, 22);
            p.GrievanceID = grievanceId;
            p.FKDeptID = Convert.ToInt32(DropDownList1.SelectedValue);
            u.CitizenFname = TextBox1.Text;
            u.CitizenLname = TextBox7.Text;
            u.Address = TextBox2.Text;
            u.City = TextBox8.Text;
            // Convert.ToInt32 throws FormatException on empty or non-numeric input, which stops
            // the handler before anything is saved.
            u.Pincode =Convert.ToInt32(TextBox3.Text);
            u.ContactNo = TextBox4.Text;
            u.Email = TextBox5.Text;
            u.Gender = RadioButtonList1.SelectedItem.Text;
            p.GrievanceDetail = TextBox6.Text;
            string filename = null;
            if (FileUpload1.HasFile)
            {
                // Prefixing the grievance ID keeps uploads with the same file name from
                // overwriting each other in Document_img.
                filename = "~/Document_img/" + grievanceId + "_" + System.IO.Path.GetFileName(FileUpload1.PostedFile.FileName);
                FileUpload1.PostedFile.SaveAs(Server.MapPath(filename));
            }
            // With no upload, filename stays null and is stored as NULL by RegisterUser.
            u.Document = filename;
            p.insGrievance(p);
            if (u.RegisterUser(u))
            {

                Response.Write("<script>alert('Your GrievanceID is " + grievanceId + ". Please Note Down it For Future Reference..')</script>");
               
            }
            else
            {
                Response.Write("<script>alert('User Not Registered...')</script>");
            }
        }
    }
}
