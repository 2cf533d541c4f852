import os, re, signal, sqlite3, subprocess, tempfile, time, unittest, urllib.request

ROOT = os.path.abspath(os.path.dirname(__file__) + '/..')
DB = tempfile.mkdtemp() + '/Grievance.db'
browser = urllib.request.build_opener(urllib.request.HTTPCookieProcessor())


def setUpModule():
    global site
    site = subprocess.Popen([ROOT + '/start.sh', DB], start_new_session=True)
    for _ in range(99):
        try:
            return open_page('Status.aspx')
        except OSError:
            time.sleep(1)


def tearDownModule():
    os.killpg(site.pid, signal.SIGTERM)
    site.wait()


def open_page(path, document='', **fields):
    url = 'http://127.0.0.1:8080/' + path
    if fields:
        fields.update(re.findall(r'name="(__\w+)" id="\w+" value="([^"]*)"', open_page(path)))
        fields['FileUpload1"; filename="' + document] = document and 'a bill'
        body = ''.join('--X\r\nContent-Disposition: form-data; name="%s"\r\n\r\n%s\r\n' % item for item in fields.items()) + '--X--'
        url = urllib.request.Request(url, body.encode(), {'Content-Type': 'multipart/form-data; boundary=X'})
    return browser.open(url, timeout=99).read().decode()


def query(sql):
    return sqlite3.connect(DB, isolation_level=None).execute(sql).fetchall()


class SiteTest(unittest.TestCase):
    def test_plain_pages(self):
        for path in ['ContactUs', 'Status', 'Grievance1/About', 'Grievance1/Homepage']:
            self.assertIn('</h1>', open_page(path + '.aspx'))

    def test_lodge_grievance(self):
        citizen = dict(TextBox1='Asha', TextBox7='Rao', TextBox3='411001', RadioButtonList1='Female', TextBox6='No water', Button1='')
        open_page('Default.aspx', DropDownList1='0', **citizen)
        self.assertEqual(query('select count(*) from Citizen'), [(0,)])
        grievance_id = re.search(r'GrievanceID is (\w{10})\.', open_page('Default.aspx', 'bill.txt', DropDownList1='2', **citizen))[1]
        self.addCleanup(os.remove, ROOT + '/src/Document_img/%s_bill.txt' % grievance_id)  # an error where it was not saved
        self.assertEqual(query("select FKDeptID, GrievanceDetail, CitizenFname, CitizenLname, Pincode, Gender, Document from "
                               "Grievance, Citizen where GrievanceID = '%s'" % grievance_id),
                         [(2, 'No water', 'Asha', 'Rao', 411001, 'Female', '~/Document_img/%s_bill.txt' % grievance_id)])
        self.assertIn('GrievanceID is', open_page('Default.aspx', DropDownList1='2', **citizen))

    def test_lodge_reminder(self):
        query("insert into Grievance (GrievanceID) values ('A1B2C3D4E5')")
        for grievance_id, answer in [('A1B2C3D4E5', 'is Registered'), ('UNKNOWN', 'is Not Registered')]:
            self.assertIn(answer, open_page('LodgeReminder.aspx', TextBox1=grievance_id, TextBox2='Still open', Button1=''))
        self.assertEqual(query("select GrievanceReminder from Grievance where GrievanceID = 'A1B2C3D4E5'"), [('Still open',)])

    def test_log_in(self):
        query("insert into Employee values ('Old Clerk', 'clerk', 'clerk123', 'Retired')")
        for kind, user, password, answer in [
                ('Admin', 'admin', 'admin123', 'Admin Home</h1>\nadmin'),
                ('Employee', 'hod', 'hod123', 'Department Home</h1>\nRavi Kumar'),
                ('Employee', 'officer', 'officer123', 'Officer Home</h1>\nSita Devi'),
                ('Employee', 'clerk', 'clerk123', 'Your Account is Blocked'), ('Employee', 'hod', '', 'Please Enter Correct')]:
            fields = dict(txtUserName=user, txtPassword=password, RadioButtonList1=kind, btnLogIn='')
            self.assertIn(answer, open_page('EmployeePanel/Login.aspx', **fields), user)
