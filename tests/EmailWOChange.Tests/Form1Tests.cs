/*
 * Drives the whole program through App.Run against a fresh database and a local SMTP server that
 * captures mail, so each test checks what the window shows, which message boxes appear and which
 * mails arrive. The constructor points the settings row at that server before the program starts,
 * and Dispose stops the server and deletes the file. Steps run on the UI thread inside the
 * program's message loop, and a failed assertion there reaches the test through App.Run's rethrow.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using netDumbster.smtp;
using Xunit;

namespace EmailWOChange.Tests
{
    public class Form1Tests : IDisposable
    {
        readonly string DirPath = App.NewDatabase();
        /// <summary>
        /// Port 2526 is fixed and matches the port the constructor writes into the settings row;
        /// because parallel runs are disabled, one test's server is stopped before the next one
        /// starts.
        /// </summary>
        readonly SimpleSmtpServer Server = SimpleSmtpServer.Start(2526);

        public Form1Tests()
        {
            DBLayer.DBConnection.ExecuteQuery("Update tblEmailSettings set SMTPServerName=?,SMTPPort=?,IsSSL=?,FromName=?,UserName=?,[Password]=? Where EmailID=1",
                DirPath, new object[] { "127.0.0.1", "2526", false, "Dispatch", "dispatch@example.com", "secret" });
        }

        public void Dispose()
        {
            Server.Stop();
            File.Delete(DirPath);
        }

        [Fact]
        public void Start_ShowsMainViewWithTheSettingsRowLoaded()
        {
            // SSL is set only here, so the test can see a true value read back into Chk_SSL.
            DBLayer.DBConnection.ExecuteQuery("Update tblEmailSettings set IsSSL=? Where EmailID=1", DirPath, new object[] { true });

            var Messages = App.Run(DirPath, Form =>
            {
                Assert.Equal("CYDELIX Email WO Change", Form.Text);
                Assert.True(App.Find<GroupBox>(Form, "GB_Main").Visible);
                Assert.False(App.Find<GroupBox>(Form, "GB_EmailSettings").Visible);
                Assert.Equal("Send Email", App.Find<Button>(Form, "Btn_SendEmail").Text);
                Assert.Equal("Open Email Settings", App.Find<Button>(Form, "Btn_OpenEmailSettings").Text);
                Assert.Equal(new[] { "127.0.0.1", "2526", "Dispatch", "dispatch@example.com", "secret" },
                    new[] { "Txt_SMTPServerName", "Txt_SMTPPort", "Txt_FromName", "Txt_Username", "Txt_Password" }.Select(n => App.Find<TextBox>(Form, n).Text));
                Assert.True(App.Find<CheckBox>(Form, "Chk_SSL").Checked);
            });

            // An empty list means loading showed no box at all.
            Assert.Empty(Messages);
        }

        [Fact]
        public void Start_ReportsAMissingOrUnopenableDatabase()
        {
            // Empty steps leave the box text as the only thing to check, and a missing path gives
            // the not-found box.
            Assert.Equal(new[] { "Database file EmailWOchange.mdb not found." }, App.Run(DirPath + ".none", Form => { }));

            // The path now exists but holds text, so the open fails at the schema read rather than
            // at the missing-file check, which gives the second message.
            File.WriteAllText(DirPath, "not a database");
            Assert.Equal(new[] { "Database connection not setup." }, App.Run(DirPath, Form => { }));
        }

        [Fact]
        public void OpenEmailSettingsAndCancel_SwitchViews()
        {
            App.Run(DirPath, Form =>
            {
                App.Press(Form, "Btn_OpenEmailSettings");
                Assert.True(App.Find<GroupBox>(Form, "GB_EmailSettings").Visible);
                Assert.False(App.Find<GroupBox>(Form, "GB_Main").Visible);

                App.Press(Form, "Btn_Cancel");
                Assert.True(App.Find<GroupBox>(Form, "GB_Main").Visible);
                Assert.False(App.Find<GroupBox>(Form, "GB_EmailSettings").Visible);
            });
        }

        [Fact]
        public void SaveSettings_WritesTheRowThatARestartLoads()
        {
            var Messages = App.Run(DirPath, Form =>
            {
                App.Press(Form, "Btn_OpenEmailSettings");
                App.Find<TextBox>(Form, "Txt_SMTPServerName").Text = "mail.example.com";
                App.Find<TextBox>(Form, "Txt_SMTPPort").Text = "587";
                App.Find<CheckBox>(Form, "Chk_SSL").Checked = true;
                App.Find<TextBox>(Form, "Txt_FromName").Text = "Planner";
                App.Find<TextBox>(Form, "Txt_Username").Text = "planner@example.com";
                App.Find<TextBox>(Form, "Txt_Password").Text = "pw2";
                App.Press(Form, "Btn_Save");
                Assert.True(App.Find<GroupBox>(Form, "GB_Main").Visible);
            });
            Assert.Equal(new[] { "Email Settings Saved." }, Messages);

            // A second run starts the program anew on the same file, so these values can only have
            // come from the saved row.
            App.Run(DirPath, Form =>
            {
                Assert.Equal(new[] { "mail.example.com", "587", "Planner", "planner@example.com", "pw2" },
                    new[] { "Txt_SMTPServerName", "Txt_SMTPPort", "Txt_FromName", "Txt_Username", "Txt_Password" }.Select(n => App.Find<TextBox>(Form, n).Text));
                Assert.True(App.Find<CheckBox>(Form, "Chk_SSL").Checked);
            });
        }

        [Fact]
        public void TestEmailSettings_MailsTheUsernameAddress()
        {
            var Messages = App.Run(DirPath, Form =>
            {
                App.Press(Form, "Btn_OpenEmailSettings");
                App.Press(Form, "Btn_Test");
            });

            // The test mail goes to the address in Txt_Username, which came from the row the
            // constructor wrote.
            Assert.Equal(new[] { "Email has been sent successfully to dispatch@example.com." }, Messages);
            SmtpMessage Mail = Server.ReceivedEmail.Single();
            Assert.Equal("Testing Email Setting By App", Mail.Subject);
            Assert.Equal("dispatch@example.com", Mail.ToAddresses.Single().Address);
        }

        [Fact]
        public void TestEmailSettings_ReportsAFailedSend()
        {
            var Messages = App.Run(DirPath, Form =>
            {
                App.Press(Form, "Btn_OpenEmailSettings");
                // Three failing tries follow: a port that is not a number, SSL against the plain
                // capture server, and a username that is not a mail address.
                App.Find<TextBox>(Form, "Txt_SMTPPort").Text = "twenty-five";
                App.Press(Form, "Btn_Test");
                App.Find<TextBox>(Form, "Txt_SMTPPort").Text = "2526";
                App.Find<CheckBox>(Form, "Chk_SSL").Checked = true;
                App.Press(Form, "Btn_Test");
                App.Find<TextBox>(Form, "Txt_Username").Text = "dispatch";
                App.Press(Form, "Btn_Test");
            });

            // The three tries give six boxes; only those at 0, 1, 3 and 5 are checked, and only by
            // prefix.
            Assert.Equal(6, Messages.Count);
            Assert.StartsWith("Error: ", Messages[0]);
            Assert.StartsWith("Failed. Error: Error: ", Messages[1]);
            Assert.StartsWith("Failed. Error: Error: ", Messages[3]);
            Assert.StartsWith("Failed. Error: Error: ", Messages[5]);
            Assert.Equal(0, Server.ReceivedEmailCount);
        }

        [Fact]
        public void SendEmail_MailsEachRowsEmployeesThenExits()
        {
            string Insert = "Insert into tblEmailWOchange (WOnumber, Employee, EmailAddress, FromEmployee, FromEmployeeEmail, ToEmployee, AssignChange, DueChange, DueFrom, DueTo, SchedChange, SchedFrom, SchedTo, PriChange, PriFrom, PriTo) values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
            // The first row changes assignment, due date and priority; DueTo is null and PriChange
            // is in upper case, which the body below still reports as changed.
            DBLayer.DBConnection.ExecuteQuery(Insert, DirPath, new object[] { "100", "Ann", "ann@example.com", "Bob", "bob@example.com", "Ann", "Changed", "changed", new DateTime(2026, 3, 25, 14, 30, 0), DBNull.Value, "", DBNull.Value, DBNull.Value, "CHANGED", "Low", "High" });
            DBLayer.DBConnection.ExecuteQuery(Insert, DirPath, new object[] { "200", "Cy", "cy@example.com", "Cy", "cy@example.com", "Cy", "", "", DBNull.Value, DBNull.Value, "Changed", new DateTime(2026, 1, 2), new DateTime(2026, 12, 31), "", "", "" });
            // The third row has empty addresses for both its employee and its sender, so no mail
            // to either is expected.
            DBLayer.DBConnection.ExecuteQuery(Insert, DirPath, new object[] { "300", "Di", "", "Ed", "", "Di", "Changed", "", DBNull.Value, DBNull.Value, "", DBNull.Value, DBNull.Value, "", "", "" });

            var Messages = App.Run(DirPath, Form => App.Press(Form, "Btn_SendEmail"));

            Assert.Equal(new[] { "Email sent successfully" }, Messages);
            // ToDictionary throws on a repeated address, so this also proves that the second row's
            // employee, who is also its sender, gets one mail.
            var Mails = Server.ReceivedEmail.ToDictionary(m => m.ToAddresses.Single().Address, m => m);
            Assert.Equal(new[] { "ann@example.com", "bob@example.com", "cy@example.com" }, Mails.Keys.OrderBy(k => k));
            Assert.Equal("Alert: WO 100 schedule changed", Mails["bob@example.com"].Subject);
            Assert.Equal("Alert: WO 200 schedule changed", Mails["cy@example.com"].Subject);

            // The body is split on line feeds with carriage returns trimmed, so the check works
            // whichever line ending the mail uses; the null DueTo leaves nothing after To, and the
            // time part of DueFrom is dropped.
            Assert.Equal(new[] { "Hi Ann,<br><br>Assignment - Changed From Bob To Ann", "<br>DateDue - Changed From 03/25/2026 To ",
                "<br>SchedDate - Unchanged", "<br>Priority - Changed From Low To High", "<br><br>Thanks,<br>Dispatch" },
                Mails["ann@example.com"].MessageParts[0].BodyData.TrimEnd().Split('\n').Select(l => l.TrimEnd('\r')));
            // The sender of the first row gets a mail of its own, greeted by the sender's name.
            Assert.StartsWith("Hi Bob,", Mails["bob@example.com"].MessageParts[0].BodyData);

            string Cy = Mails["cy@example.com"].MessageParts[0].BodyData;
            Assert.Contains("<br>Assignment - Unchanged", Cy);
            Assert.Contains("<br>SchedDate - Changed From 01/02/2026 To 12/31/2026", Cy);
        }
    }
}
