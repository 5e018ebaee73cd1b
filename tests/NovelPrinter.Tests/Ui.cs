using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NovelPrinter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NovelPrinter.Tests
{
    /// <summary>Reflection and modal-dialog helpers for driving the real form.</summary>
    static class Ui
    {
        public static readonly string Dir = Path.GetDirectoryName(Application.ExecutablePath);
        public static readonly string SettingPath = Path.Combine(Dir, "setting.xml");

        static FieldInfo Field(Type t, string name)
        {
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return f;
            }
            throw new MissingFieldException(name);
        }

        public static T Get<T>(object o, string name) => (T)Field(o.GetType(), name).GetValue(o);
        public static void Set(object o, string name, object value) => Field(o.GetType(), name).SetValue(o, value);
        public static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(o, args);

        /// <summary>Runs <paramref name="run"/>; each modal form that opens meanwhile is offered to
        /// <paramref name="answer"/> until it returns true. Returns the forms answered, in order.</summary>
        public static List<Form> WithDialogs(Action run, Func<Form, bool> answer)
        {
            var answered = new List<Form>();
            var before = Application.OpenForms.Cast<Form>().ToList();
            var timer = new Timer { Interval = 200 };
            int nTicks = 0;
            timer.Tick += (s, e) =>
            {
                bool bGiveUp = ++nTicks > 50;   // a form left unanswered for 10 s is closed: the test fails, not hangs
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || before.Contains(f) || answered.Contains(f)) continue;
                    if (answer(f)) answered.Add(f);
                    else if (bGiveUp) f.Close();
                }
            };
            timer.Start();
            try { run(); }
            finally { timer.Stop(); timer.Dispose(); }
            return answered;
        }

        /// <summary>The CommonDialog (font, file, printer dialog) that Mono shows in form <paramref name="f"/>, or null.</summary>
        public static T Owner<T>(Form f) where T : CommonDialog =>
            f.GetType().Name == "DialogForm" ? Get<CommonDialog>(f, "owner") as T : null;

        public static bool IsMessageBox(Form f) => f.GetType().Name == "MessageBoxForm";

        public static void Click(Form f, string text) =>
            f.Controls.OfType<Button>().First(b => b.Text == text).PerformClick();
    }

    /// <summary>The program's main window on a given setting.xml, shown; restores setting.xml afterwards.</summary>
    sealed class Window : IDisposable
    {
        static readonly string s_strShipped = File.ReadAllText(Ui.SettingPath);
        public readonly NovelPrinterForm Form;
        public readonly NovelPrinterController Controller;

        /// <summary>The shipped setting.xml with a second preset 大活字 (20 letters, 10 lines, IPAGothic 16).</summary>
        public static readonly string TwoPresets = s_strShipped.Replace("</m_objSettingPresets>",
            "<SettingPreset><m_strPresetName>大活字</m_strPresetName><m_nMaxLettersPerLine>20</m_nMaxLettersPerLine>"
            + "<m_nMaxLinesPerPage>10</m_nMaxLinesPerPage><m_strFont>IPAGothic,16,0,0</m_strFont>"
            + "<m_str2ndFont>IPAMincho,16,1,0</m_str2ndFont><m_strRubyFont>IPAGothic,8,0,0</m_strRubyFont>"
            + "</SettingPreset></m_objSettingPresets>");

        public Window(string strSettingXml = null)
        {
            File.WriteAllText(Ui.SettingPath, strSettingXml ?? s_strShipped);
            Form = new NovelPrinterForm();
            Form.Show();
            Application.DoEvents();
            Controller = Ui.Get<NovelPrinterController>(Form, "m_objNovelPrinterController");
        }

        public Setting Setting => Controller.m_objSetting;
        public SettingPreset Preset => Setting.m_objSettingPresets[Setting.m_nSelectedPresetIndex];
        public T Control<T>(string name) => Ui.Get<T>(Form, name);
        public void Click(string name) => Control<Button>(name).PerformClick();

        public void Dispose()
        {
            if (!Form.IsDisposed) Form.Close();
            File.WriteAllText(Ui.SettingPath, s_strShipped);
        }
    }
}
