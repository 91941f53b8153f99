using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lottery.Tests
{
    /// <summary>
    /// A temporary copy of the program's data files (002_Lottery/src) with a fresh database; the current
    /// directory is its bin/Debug, as for the program, so every "../../X" path of the code lands in the copy.
    /// </summary>
    public class TestData : IDisposable
    {
        public readonly string Root;
        private readonly string _oldDir = Directory.GetCurrentDirectory();

        public TestData()
        {
            string src = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../src"));
            Root = Path.Combine(Path.GetTempPath(), "lottery-test-" + Guid.NewGuid().ToString("N"));
            foreach (string dir in new[] { "img", "skins", "photoes", "music", "help", "excel", "dll" })
                if (Directory.Exists(Path.Combine(src, dir)))
                    CopyDir(Path.Combine(src, dir), Path.Combine(Root, dir));
            foreach (string file in new[] { "Settings.xml", "redList.xml" })
                File.Copy(Path.Combine(src, file), Path.Combine(Root, file));
            Directory.CreateDirectory(Path.Combine(Root, "bin/Debug"));
            Sql(File.ReadAllText(Path.Combine(src, "lottery.sql")));
            Directory.SetCurrentDirectory(Path.Combine(Root, "bin/Debug"));
            if (FormMain._formCover == null || FormMain._formCover.IsDisposed)
                FormMain._formCover = new FormCover();
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(_oldDir);
            Directory.Delete(Root, true);
        }

        /// <summary>Runs SQL on the copy's database; returns the first column of the first row, if any.</summary>
        public object Sql(string sql)
        {
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + Path.Combine(Root, "lottery.db")))
            {
                conn.Open();
                using (SqliteCommand cmd = new SqliteCommand(sql, conn))
                    return cmd.ExecuteScalar();
            }
        }

        /// <summary>Adds participants "1".."n" named 人员1.. and prize types given as (name, pageNumber, totalNumber).</summary>
        public void People(int count, params object[] types)
        {
            for (int i = 1; i <= count; i++)
                Sql(string.Format("insert into users values('{0}','人员{0}',0)", i));
            for (int i = 0; i < types.Length; i += 3)
                Sql(string.Format("insert into lotteryType values({0},'{1}',{2},1,{3},1)", i / 3 + 1, types[i], types[i + 1], types[i + 2]));
        }

        /// <summary>Opens the main window as Program does (its Load event runs FormMain_Load).</summary>
        public FormMain Start()
        {
            FormMain form = new FormMain();
            form.Show();
            return form;
        }

        public static T Get<T>(object obj, string field)
        {
            return (T)obj.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(obj);
        }

        public static object Call(object obj, string method, params object[] args)
        {
            return obj.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obj, args);
        }

        /// <summary>Sets a field of obj, private or public.</summary>
        public static void SetField(object obj, string field, object value)
        {
            obj.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(obj, value);
        }

        /// <summary>The text of a Properties.Resources entry.</summary>
        public static string ResourceText(string name)
        {
            return new ResourceManager("Lottery.Properties.Resources", typeof(FormMain).Assembly).GetString(name);
        }

        /// <summary>A value of the copy's Settings.xml (read from the current directory, as the program does).</summary>
        public static string ReadSetting(string name)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load("../../Settings.xml");
            return doc.SelectSingleNode("//settings/" + name).InnerText;
        }

        /// <summary>Writes a value into the copy's Settings.xml.</summary>
        public static void WriteSetting(string name, string value)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load("../../Settings.xml");
            doc.SelectSingleNode("//settings/" + name).InnerText = value;
            doc.Save("../../Settings.xml");
        }

        /// <summary>
        /// Runs action while a UI timer answers each message box it shows (Mono's MessageBoxForm) with the next of
        /// answers (the last one for any further box); returns the boxes' texts in order.
        /// </summary>
        public static List<string> AnswerMessageBoxes(Action action, params DialogResult[] answers)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>()
                         .Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible && f.DialogResult == DialogResult.None).ToArray())
                {
                    texts.Add(Get<string>(box, "msgbox_text"));
                    box.DialogResult = answers[Math.Min(texts.Count, answers.Length) - 1];
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>
        /// Runs action while a UI timer hands the first visible window of the named type it opens to handle, which
        /// closes it (run after that tick, so that the timers of the boxes it shows still tick). An error of handle
        /// closes the window and is thrown after action. Returns whether such a window was handled.
        /// </summary>
        public static bool HandleWindow(Action action, string typeName, Action<Form> handle)
        {
            Exception error = null;
            bool handled = false;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form window = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == typeName);
                if (window == null) return;
                timer.Stop();
                handled = true;
                window.BeginInvoke((MethodInvoker)delegate
                {
                    try { handle(window); }
                    catch (Exception e) { error = e; window.Close(); }
                });
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            if (error != null)
                throw new Exception(error.Message, error);
            return handled;
        }

        /// <summary>Runs act with a stand-in xdg-open first on PATH; returns the address it was given.</summary>
        public string OpenedWithHostOpener(Action act)
        {
            string bin = Path.Combine(Root, "bin"), log = Path.Combine(Root, "opened.txt");
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > '" + log + ".tmp' && mv '" + log + ".tmp' '" + log + "'\n");
            Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            File.Delete(log);
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                act();
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
            for (int i = 0; i < 100 && !File.Exists(log); i++)
                System.Threading.Thread.Sleep(50);
            return File.ReadAllText(log).TrimEnd('\n');
        }

        private static void CopyDir(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from))
                CopyDir(dir, Path.Combine(to, Path.GetFileName(dir)));
        }
    }
}
