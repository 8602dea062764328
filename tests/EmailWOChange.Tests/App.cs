/*
 * Starts the program as a user does: Program.Main on its own STA thread, with the DirPath setting
 * pointed at a database file made from the shipped schema. A WinForms timer on that thread presses
 * the buttons once the window is up, and reads and closes every message box it shows.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace EmailWOChange.Tests
{
    static class App
    {
        public static string NewDatabase()
        {
            string DirPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".mdb");
            using (SqliteConnection Conn = new SqliteConnection("Data Source=" + DirPath))
            {
                Conn.Open();
                new SqliteCommand(File.ReadAllText("EmailWOchange.sql"), Conn).ExecuteNonQuery();
            }
            return DirPath;
        }

        public static void Press(Form Form, string Name)
        {
            ((Button)Form.Controls.Find(Name, true)[0]).PerformClick();
        }

        public static T Find<T>(Form Form, string Name) where T : Control
        {
            return (T)Form.Controls.Find(Name, true)[0];
        }

        /// <summary>
        /// Runs the program until Steps are done and the window is closed, or until the program
        /// exits by itself; returns the texts of the message boxes in the order shown.
        /// </summary>
        public static List<string> Run(string DirPath, Action<Form> Steps)
        {
            Type Settings = typeof(Form1).Assembly.GetType("BeldeVel.Properties.Settings");
            ((ApplicationSettingsBase)Settings.GetProperty("Default").GetValue(null))["DirPath"] = DirPath;

            List<string> Messages = new List<string>();
            Exception Error = null;
            Thread UI = new Thread(() =>
            {
                // Mono fires no tick of a timer while its own handler runs, so the boxes that the
                // steps open are read by a second timer.
                System.Windows.Forms.Timer Boxes = new System.Windows.Forms.Timer { Interval = 50 };
                Boxes.Tick += (s, e) =>
                {
                    foreach (Form Box in Application.OpenForms.Cast<Form>().ToList())
                    {
                        FieldInfo Text = Box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        if (Text == null)
                            continue;
                        Messages.Add((string)Text.GetValue(Box));
                        Box.Close();
                    }
                };
                System.Windows.Forms.Timer Timer = new System.Windows.Forms.Timer { Interval = 100 };
                Timer.Tick += (s, e) =>
                {
                    Form Main = Application.OpenForms.Count == 1 ? Application.OpenForms[0] : null;
                    if (!(Main is Form1) || !Main.Visible)
                        return;
                    // A box shown while loading runs a loop of its own, which may still fire this
                    // tick after the box is gone; the steps wait for the program's own loop.
                    if (new StackTrace().GetFrames().Count(f => f.GetMethod().Name == "RunLoop") > 1)
                        return;
                    Timer.Stop();
                    try { Steps(Main); }
                    catch (Exception Ex) { Error = Ex; }
                    if (!Main.IsDisposed)
                        Main.Close();
                };
                Boxes.Start();
                Timer.Start();
                typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
                Timer.Dispose();
                Boxes.Dispose();
            });
            UI.SetApartmentState(ApartmentState.STA);
            UI.Start();
            if (!UI.Join(60000))
                throw new TimeoutException("The program did not close; messages: " + string.Join(" | ", Messages));
            if (Error != null)
                throw new Exception("A step failed", Error);
            return Messages;
        }
    }
}
