using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SE2DNestingInstaller;
using Xunit;

// The forms share one log and static settings, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SE2DNestingInstaller.Tests
{
    /// <summary>
    /// Opens the installer's forms as the program does, with ProgramFiles and Mono's machine
    /// registry pointed at folders of this test run.
    /// </summary>
    static class Installer
    {
        public static readonly string ProgramFiles = NewFolder();

        static Installer()
        {
            Environment.SetEnvironmentVariable("ProgramFiles", ProgramFiles);
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", NewFolder());
        }

        public static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "SE2DNestingTests", Guid.NewGuid().ToString("N"))).FullName;
        }

        public static SE2DNesting ShowMainForm()
        {
            SE2DNesting form = new SE2DNesting();
            form.Show();
            return form;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static object Member(object obj, string name)
        {
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            FieldInfo field = obj.GetType().GetField(name, flags);
            if (field != null)
            {
                return field.GetValue(obj);
            }
            return obj.GetType().GetMethod(name, flags, null, Type.EmptyTypes, null).Invoke(obj, null);
        }

        public static string ReadLog()
        {
            string path = Path.Combine(Path.GetTempPath(), "SE2DNestingInstaller.log");
            using (StreamReader reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
