using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using DalveTix.Bean;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("DalveTix.Tests.DeclarationOrderer", "DalveTix.Tests")]

namespace DalveTix.Tests
{
    /// <summary>
    /// Runs the program once, through its own entry point, on a thread of its own, with the pen
    /// service stand-in serving a pen file that this fixture writes.
    /// </summary>
    public class ProgramFixture
    {
        public static readonly string ProgramFolder = AppDomain.CurrentDomain.BaseDirectory;
        public readonly string PenFile = Path.Combine(Path.GetTempPath(), "dalvetix-test-pen-" + Guid.NewGuid().ToString("N") + ".txt");
        public readonly string SettingsFile = Path.Combine(ProgramFolder, "setting.xml");
        public readonly string LogFile = Path.Combine(ProgramFolder, "DalveTix.log");
        public readonly Thread ProgramThread;

        public ProgramFixture()
        {
            File.WriteAllText(PenFile, "connected=1\nbattery=64\ncharging=1\nmodule=49\nserial=SN-TEST-7\nhardware=HW-3.1\nfirmware=FW-CD52-9.4\nkeyfunc=2\n");
            Environment.SetEnvironmentVariable("PEN_FILE", PenFile);
            File.Delete(SettingsFile);
            ProgramThread = new Thread(() => typeof(CustomApplicationContext).Assembly.EntryPoint.Invoke(null, null)) { IsBackground = true };
            ProgramThread.SetApartmentState(ApartmentState.STA);
            ProgramThread.Start();
            WaitUntil(() => Window != null);
        }

        public Form_MainKey Window
        {
            get { return Application.OpenForms.OfType<Form_MainKey>().FirstOrDefault(); }
        }

        public CustomApplicationContext Context
        {
            get { return CustomApplicationContext.GetInstance(); }
        }

        public static void WaitUntil(Func<bool> condition, [CallerLineNumber] int line = 0)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting at line " + line);
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// The hidden USB detection window lives as long as the program: running through it is
        /// running on the program's thread, after what the pen's callbacks have already handed it.
        /// </summary>
        public Form_UsbPenDetect Detector
        {
            get { return Private<Form_UsbPenDetect>(Context, "form_UsbPenDetect"); }
        }

        public T OnUi<T>(Func<T> action)
        {
            return (T)Detector.Invoke(action);
        }

        public void OnUi(Action action)
        {
            Detector.Invoke(action);
        }

        public T Control<T>(Form form, string name) where T : Control
        {
            return OnUi(() => (T)form.Controls.Find(name, true).Single());
        }

        public string Text(Form form, string name)
        {
            return OnUi(() => Control<Control>(form, name).Text);
        }

        /// <summary>
        /// Clicks a control as the mouse does, through its Click event; a dialog it opens may still
        /// be open when this returns.
        /// </summary>
        public void Click(Form form, string name)
        {
            Control control = Control<Control>(form, name);
            MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
            Detector.BeginInvoke((Action)(() => onClick.Invoke(control, new object[] { EventArgs.Empty })));
        }

        /// <summary>
        /// A left click on the tray icon.
        /// </summary>
        public void ClickTrayIcon()
        {
            MethodInfo handler = typeof(CustomApplicationContext).GetMethod("NotifyIcon_MouseClick", BindingFlags.Instance | BindingFlags.NonPublic);
            OnUi(() => handler.Invoke(Context, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) }));
        }

        /// <summary>
        /// The Pen element's KeyFunc in the settings file, read on the program's thread, which
        /// writes it.
        /// </summary>
        public string SettingsKeyFunc()
        {
            return OnUi(() =>
            {
                XElement pen = File.Exists(SettingsFile) ? XDocument.Load(SettingsFile).Root.Element("Pen") : null;
                return pen == null ? null : pen.Element("KeyFunc").Value;
            });
        }

        public Form_MainKey OpenWindow()
        {
            if (Window == null)
            {
                ClickTrayIcon();
            }
            WaitUntil(() => Window != null);
            return Window;
        }

        public static T Private<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public string ReadPen(string key)
        {
            return File.ReadAllLines(PenFile).Single(line => line.StartsWith(key + "=")).Substring(key.Length + 1);
        }

        public void WritePen(string key, string value)
        {
            File.WriteAllLines(PenFile, File.ReadAllLines(PenFile).Select(line => line.StartsWith(key + "=") ? key + "=" + value : line));
        }
    }

    /// <summary>
    /// Runs the tests of a class in the order they are written, since they share one running program,
    /// and the program's tests before the others: under Mono the first thread that uses WinForms gets
    /// the quit message that ends Application.Run, so it must be the program's.
    /// </summary>
    public class DeclarationOrderer : ITestCaseOrderer, ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections)
        {
            return testCollections.OrderBy(collection => collection.DisplayName.EndsWith(typeof(ProgramTests).FullName) ? 0 : 1);
        }

        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
        {
            return testCases.OrderBy(testCase => testCase.TestMethod.Method.ToRuntimeMethod().MetadataToken);
        }
    }
}
