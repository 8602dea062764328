/*
 * Loads the SMTP settings stored in the tblEmailSettings row with EmailID=1 into the settings text
 * boxes, and every later send reads the server, port, SSL flag, sender and credentials straight
 * from those boxes, so edits take effect for Test and Send even before Save. Send Email walks
 * every row of tblEmailWOchange, builds an HTML body per row from a template and mails the current
 * employee and, when different, the previous one, then exits. The main and settings group boxes
 * occupy the same area, and the handlers switch views by toggling their visibility. Save writes
 * the boxes back through a parameterized update.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;   

namespace EmailWOChange
{
    public partial class Form1 : Form
    {
	/// <summary>
	/// Path from the DirPath application setting, used for the existence check, the provider
	/// probe, every fetch and the settings update.
	/// </summary>
	string DirPath = BeldeVel.Properties.Settings.Default.DirPath;

    public Form1()
    {

        InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            LoadEmailSetting();
        }

        /// <summary>
        /// Runs in a fixed order: file check, provider probe, then fetch, and each early return
        /// restores the cursor first. If no row matches, the boxes stay blank; if several match,
        /// the last one read wins.
        /// </summary>
        private void LoadEmailSetting()
        {
            this.Cursor = Cursors.WaitCursor;
			if(!System.IO.File.Exists(DirPath)) {
				MessageBox.Show("Database file EmailWOchange.mdb not found.");
                this.Cursor = Cursors.Default;
				return;
			}
			
            Boolean IsConnection = DBLayer.DBConnection.SetConnectionString(DirPath);
            if (IsConnection == false)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("Database connection not setup.");
                return;
            }
			
            DBLayer.AutoFetch oAuto = new DBLayer.AutoFetch(DirPath, "*", "tblEmailSettings", "EmailID=1");
            for (int i = 0; i < oAuto.RecordCount; i++)
            {
                oAuto.GetRecord(i);

                Txt_SMTPServerName.Text = oAuto.Field["SMTPServerName"].ToString();
                Txt_SMTPPort.Text = oAuto.Field["SMTPPort"].ToString();
                // A boolean column reads back as "True" or "False", so the lowercase text compare
                // works. The box is only ever set to true here, so it keeps its unchecked default
                // otherwise.
                if (oAuto.Field["IsSSL"].ToString().ToLower() == "true")
                    Chk_SSL.Checked = true;
                Txt_FromName.Text = oAuto.Field["FromName"].ToString();
                Txt_Username.Text = oAuto.Field["UserName"].ToString();
                Txt_Password.Text = oAuto.Field["Password"].ToString();                
            }
            oAuto = null;

            this.Cursor = Cursors.Default;
        }

        private void Btn_Save_Click(object sender, EventArgs e)
        {
            // The six values are bound by position to the six '?' marks, so the array order below
            // must match this column order.
            string Query = "Update tblEmailSettings set SMTPServerName=?,SMTPPort=?,IsSSL=?,FromName=?,UserName=?,[Password]=? ";
            Query += " Where EmailID=1";

            DBLayer.DBConnection.ExecuteQuery(Query, DirPath, new object[] { Txt_SMTPServerName.Text, Txt_SMTPPort.Text, Chk_SSL.Checked, Txt_FromName.Text, Txt_Username.Text, Txt_Password.Text });

            MessageBox.Show("Email Settings Saved.");

            GB_Main.Visible = true;
            GB_EmailSettings.Visible = false;
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            GB_Main.Visible = true;
            GB_EmailSettings.Visible = false;
        }

        private void Btn_OpenEmailSettings_Click(object sender, EventArgs e)
        {
            GB_Main.Visible = false;
            GB_EmailSettings.Visible = true;
        }

        private void Btn_Test_Click(object sender, EventArgs e)
        {            
            // The Username box doubles as the sender address, so the test mail goes to the sender
            // itself. An empty return means success, and on failure SendEmail has already shown
            // its own error box before this one.
            string RS = SendEmail(Txt_Username.Text, "Testing Email Setting By App", "This is testing email of Email Settings in App");

            if (RS == "")
                MessageBox.Show("Email has been sent successfully to " + Txt_Username.Text + ".");
            else
                MessageBox.Show("Failed. Error: " + RS);

        }

        /// <summary>
        /// Each row is handled on its own. The return value of SendEmail is ignored, so a failed
        /// send only shows SendEmail's error box and the loop goes on to the next recipient and
        /// row.
        /// </summary>
        private void Btn_SendEmail_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            DBLayer.AutoFetch oAuto = new DBLayer.AutoFetch(DirPath, "*", "tblEmailWOchange", "");

            for (int i = 0; i < oAuto.RecordCount; i++)
            {
                oAuto.GetRecord(i);

                // A fresh template is taken for each row, because the Replace calls below produce
                // row-specific text.
                string Body = GetEmailString();

                StringBuilder OutputChange = new StringBuilder();

                // The change flags are compared case-insensitively with "CHANGED", and any other
                // value, empty included, reports Unchanged. The "<br>" tags make the line breaks,
                // since the body is sent as HTML.
                if (oAuto.Field["AssignChange"].ToString().ToUpper() == "CHANGED")
                    OutputChange.AppendLine("<br>Assignment - Changed From " + oAuto.Field["FromEmployee"].ToString() + " To " + oAuto.Field["ToEmployee"].ToString());
                else
                    OutputChange.AppendLine("<br>Assignment - Unchanged");

                if (oAuto.Field["DueChange"].ToString().ToUpper() == "CHANGED")
                {
                    // An empty value prints as empty. Otherwise the text is parsed with the
                    // current culture and reprinted as MM/dd/yyyy, which drops any time part.
                    // Unparseable text throws, and nothing in this handler catches it.
                    string DueFrom = oAuto.Field["DueFrom"].ToString();
                    if (DueFrom != "")
                        DueFrom = DateTime.Parse(DueFrom).ToString("MM/dd/yyyy");

                    string DueTo = oAuto.Field["DueTo"].ToString();
                    if (DueTo != "")
                        DueTo = DateTime.Parse(DueTo).ToString("MM/dd/yyyy");

                    OutputChange.AppendLine("<br>DateDue - Changed From " + DueFrom + " To " + DueTo);
                }
                else
                    OutputChange.AppendLine("<br>DateDue - Unchanged");

                if (oAuto.Field["SchedChange"].ToString().ToUpper() == "CHANGED")
                {
                    string SchedFrom = oAuto.Field["SchedFrom"].ToString();
                    if (SchedFrom != "")
                        SchedFrom = DateTime.Parse(SchedFrom).ToString("MM/dd/yyyy");

                    string SchedTo = oAuto.Field["SchedTo"].ToString();
                    if (SchedTo != "")
                        SchedTo = DateTime.Parse(SchedTo).ToString("MM/dd/yyyy");

                    OutputChange.AppendLine("<br>SchedDate - Changed From " + SchedFrom + " To " + SchedTo);
                }
                else
                    OutputChange.AppendLine("<br>SchedDate - Unchanged");

                if (oAuto.Field["PriChange"].ToString().ToUpper() == "CHANGED")
                    OutputChange.AppendLine("<br>Priority - Changed From " + oAuto.Field["PriFrom"].ToString() + " To " + oAuto.Field["PriTo"].ToString());
                else
                    OutputChange.AppendLine("<br>Priority - Unchanged");

                if (OutputChange.ToString() != "")
                {
                    // [[CHANGED]] is filled once per row. [[EMP]] is filled into a separate
                    // tempBody for each recipient, so Body keeps the placeholder for the second
                    // greeting.
                    Body = Body.Replace("[[CHANGED]]", OutputChange.ToString());
                    Body = Body.Replace("[[WONO]]", oAuto.Field["WOnumber"].ToString());

					string Subject = "Alert: WO " + oAuto.Field["WOnumber"].ToString() + " schedule changed";
					
                    if (oAuto.Field["EmailAddress"].ToString() != "")
                    {
                        string tempBody = Body.Replace("[[EMP]]", oAuto.Field["Employee"].ToString());
                        SendEmail(oAuto.Field["EmailAddress"].ToString(), Subject, tempBody);
                    }

                    // The previous assignee gets a copy only when that address is non-empty and
                    // not equal to EmailAddress. The comparison is exact and case-sensitive, so
                    // the same address written in a different case receives two emails.
                    if (oAuto.Field["FromEmployeeEmail"].ToString() != "" && oAuto.Field["EmailAddress"].ToString() != oAuto.Field["FromEmployeeEmail"].ToString())
                    {
                        string tempBody = Body.Replace("[[EMP]]", oAuto.Field["FromEmployee"].ToString());
                        SendEmail(oAuto.Field["FromEmployeeEmail"].ToString(), Subject, tempBody);
                    }
                }
            }

            oAuto = null;

            this.Cursor = Cursors.Default;

            MessageBox.Show("Email sent successfully");

            Application.Exit();
        }

        private string GetEmailString()
        {
			// The greeting and the signature are filled at call time: [[EMP]] later, the sender
			// name from the From Name box now.
			return "Hi [[EMP]]," + "<br>" + "[[CHANGED]]" + "<br>" + "<br>" + "Thanks," + "<br>" + Txt_FromName.Text;
        }

        /// <summary>
        /// Returns an empty string on success, or the error text after also showing it in a message
        /// box.
        /// </summary>
        private string SendEmail(string ToEmailAddress, string Subject, string EmailBody)
        {
            this.Cursor = Cursors.WaitCursor;
            char[] delimiterChars = { ',', ';' };

            string Error = "";
            string Status = "Success";
            try
            {
                MailMessage myMail = new MailMessage();
                myMail.From = new MailAddress(Txt_Username.Text, Txt_FromName.Text);

                string[] ToEmails = ToEmailAddress.Split(delimiterChars);
                for (int i = 0; i < ToEmails.Length; i++)
                {
                    if (ToEmails[i].Trim() != "")
                        myMail.To.Add(new MailAddress(ToEmails[i], ""));
                }
                
                myMail.Subject = Subject;
                myMail.Body = EmailBody;

                myMail.IsBodyHtml = true;

                try
                {
                    // A non-numeric port makes int.Parse throw here, inside the inner try, so it
                    // is reported as a failed send.
                    using (SmtpClient SmtpServer = new SmtpClient(Txt_SMTPServerName.Text, int.Parse(Txt_SMTPPort.Text)))
                    {
                        // Credentials are attached only when both the username and the password are
                        // non-empty.
                        if (Txt_Username.Text != "" && Txt_Password.Text != "")
                        {
                            SmtpServer.Credentials = new NetworkCredential(Txt_Username.Text, Txt_Password.Text);
                        }

                        if (Chk_SSL.Checked)
                        {
                            SmtpServer.EnableSsl = true;
                        }

                        SmtpServer.Send(myMail);
                    }
                }
                catch (Exception e)
                {
                    Status = "Failed";
                    // Concatenating InnerException adds its full text, or nothing if it is null.
                    Error = "Error: " + e.Message + Environment.NewLine +
                    e.InnerException + Environment.NewLine;
                }

                myMail.Dispose();
            }
            catch (Exception e)
            {
                Status = "Failed";
                Error = "Error: " + e.Message + Environment.NewLine +
                e.InnerException + Environment.NewLine;
            }

            this.Cursor = Cursors.Default;

            if (Error != "")
                MessageBox.Show(Error);

            return Error;
        }
    }
}
