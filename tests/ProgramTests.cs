/*
 * End-to-end xUnit tests of the running program, through one shared ProgramFixture. The fixture
 * holds the application context, its settings window and USB detection window, a pen file that
 * WritePen and ReadPen change, and the settings and log files. Program state carries over from
 * test to test, so the tests run in declaration order: the first checks the values read at start,
 * and the exit test has to stay last. UI state is read and changed only through OnUi, and every
 * effect that arrives later is awaited with WaitUntil.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using DalveTix.Bean;
using Xunit;

namespace DalveTix.Tests
{
    [TestCaseOrderer("DalveTix.Tests.DeclarationOrderer", "DalveTix.Tests")]
    public class ProgramTests : IClassFixture<ProgramFixture>
    {
        private readonly ProgramFixture program;

        public ProgramTests(ProgramFixture program)
        {
            this.program = program;
        }

        [Fact]
        public void Start_OpensTheWindowWithThePensSevenValuesAndTheSoftwareVersion()
        {
            CustomApplicationContext context = program.Context;
            // The test waits for the key function, one of the seven pen values, before asserting
            // the other six.
            ProgramFixture.WaitUntil(() => context.penKeyFunc == CustomApplicationContext.PenKeyFunc.OPEN_WHITE_BOARD);
            Assert.Equal(0x31, context.moduleType);
            Assert.Equal("SN-TEST-7", context.hardwareSN);
            Assert.Equal("HW-3.1", context.hardwareVersion);
            Assert.Equal("FW-CD52-9.4", context.firmwareVersion);
            Assert.Equal(64, context.BatteryVolumeInt);
            Assert.Equal("Charging", context.BatteryStatus);

            Form_MainKey window = program.Window;
            // Module type 0x31 is shown as CD52, the same name found inside the firmware text
            // FW-CD52-9.4.
            Assert.Equal("CD52", program.Text(window, "label_typeValue"));
            Assert.Equal("SN-TEST-7", program.Text(window, "label_serialNumberValue"));
            Assert.Equal("HW-3.1", program.Text(window, "label_hardwareVersionValue"));
            Assert.Equal("FW-CD52-9.4", program.Text(window, "label_firmwareVersionValue"));
            Assert.Equal("1.0.0", program.Text(window, "label_softwareVersionValue"));
            Assert.Equal("64%", program.Text(window, "label_batteryVolume"));
            PictureBox battery = program.Control<PictureBox>(window, "pictureBox_batteryPicture");
            Assert.True(program.OnUi(() => battery.Visible));
            // The values 64 and Charging pick image 3 of the charging set, the same index the
            // GetBatteryImage test expects for 61.
            Assert.Same(CustomApplicationContext.chargingBatteryImgs[3], program.OnUi(() => battery.Image));
        }

        [Fact]
        public void PenFileChange_ReachesTheOpenWindowAndA255ReadingLeavesTheBatteryHidden()
        {
            program.WritePen("battery", "255");
            // A first window is opened and closed before the one checked, so the pen values must
            // reach a window made after a closed one.
            Form_MainKey closed = program.OpenWindow();
            program.OnUi(closed.Close);
            Form_MainKey window = program.OpenWindow();
            ProgramFixture.WaitUntil(() => program.Text(window, "label_batteryVolume") == "255%");
            // A reading of 255 still reaches the label text, but it hides both the label and the
            // battery picture. Writing 55 later makes the label visible again.
            Assert.False(program.OnUi(() => program.Control<Label>(window, "label_batteryVolume").Visible));
            Assert.False(program.OnUi(() => program.Control<PictureBox>(window, "pictureBox_batteryPicture").Visible));

            program.WritePen("battery", "55");
            // Two values are written one after the other, and both must show up in the window.
            program.WritePen("serial", "SN-CHANGED");
            ProgramFixture.WaitUntil(() => program.Text(window, "label_serialNumberValue") == "SN-CHANGED");
            ProgramFixture.WaitUntil(() => program.Text(window, "label_batteryVolume") == "55%");
            Assert.True(program.OnUi(() => program.Control<Label>(window, "label_batteryVolume").Visible));
        }

        [Fact]
        public void PenModule_AModuleTypeTheProgramDoesNotKnowShowsAsUnknown()
        {
            Form_MainKey window = program.OpenWindow();
            // First a software version that names no module, so that it can't stand in for one.
            program.WritePen("firmware", "FW-9.5");
            ProgramFixture.WaitUntil(() => program.Text(window, "label_firmwareVersionValue") == "FW-9.5");
            // FW-9.5 names no module, so the unknown type 7 can't be recovered from the software
            // version, and moduleType is left at 0.
            program.WritePen("module", "7");
            ProgramFixture.WaitUntil(() => program.Text(window, "label_typeValue") == "Unknown");
            Assert.Equal(0, program.Context.moduleType);
        }

        [Fact]
        public void SetPenModuleIdBySw_TakesTheModuleFromTheSoftwareVersionText()
        {
            CustomApplicationContext context = program.Context;
            string firmware = context.firmwareVersion;
            int module = context.moduleType;
            // Each call sets the firmware text and clears moduleType on the UI thread, so the
            // result comes only from SetPenModuleIdBySw. The context's own values are put back
            // afterwards because later tests share it.
            Func<string, int> moduleFor = text => program.OnUi(() =>
            {
                context.firmwareVersion = text;
                context.moduleType = 0;
                CustomApplicationContext.SetPenModuleIdBySw();
                return context.moduleType;
            });
            // CD52 in the text gives 0x31, Alita_3.0 gives 0x11A, and X100 matches nothing and
            // leaves 0.
            Assert.Equal(0x31, moduleFor("V2-CD52-1"));
            Assert.Equal(0x11A, moduleFor("Alita_3.0"));
            Assert.Equal(0, moduleFor("X100"));
            program.OnUi(() => { context.firmwareVersion = firmware; context.moduleType = module; });
        }

        [Fact]
        public void GetBatteryImage_TakesOneImageForEachFifthAndNoneForAVolumeNotKnown()
        {
            Image[] images = CustomApplicationContext.unChargingBatteryImgs;
            using (PictureBox pictureBox = new PictureBox())
            {
                // Each pair is a volume and the image index it must pick. The pairs sit on both
                // sides of the band edges, with 20 giving 0 and 21 giving 1, and 60 giving 2 and
                // 61 giving 3.
                foreach (var band in new[] { Tuple.Create(0, 0), Tuple.Create(20, 0), Tuple.Create(21, 1), Tuple.Create(60, 2), Tuple.Create(61, 3), Tuple.Create(100, 4) })
                {
                    CustomApplicationContext.GetBatteryImage(band.Item1, images, pictureBox);
                    Assert.Same(images[band.Item2], pictureBox.Image);
                }
                // A reading of 255 sets no image, so the image from the 100 case stays in place.
                CustomApplicationContext.GetBatteryImage(255, images, pictureBox);
                Assert.Same(images[4], pictureBox.Image);
            }
        }

        [Fact]
        public void UsbChange_IsLoggedAndTheServiceIsAskedUntilThePenHasArrivedOrGone()
        {
            // The pen starts out disconnected, so the retry thread started by the arrival keeps
            // asking until connected is written as 1.
            program.WritePen("connected", "0");
            Thread retries = SendDeviceChange(0x8000, "USB device change: True", "findPenCOMThread");
            program.WritePen("connected", "1");
            // Well before the 40 tries of 50 ms have run out.
            Assert.True(retries.Join(1000));

            // The change code 0x8004 arrives with the pen still connected, and its retries end
            // only once connected goes back to 0.
            retries = SendDeviceChange(0x8004, "USB device change: False", "penPullOutThread");
            program.WritePen("connected", "0");
            Assert.True(retries.Join(1000));
        }

        [Fact]
        public void TrayClick_BringsTheOpenWindowToTheFrontInsteadOfOpeningASecond()
        {
            Form_MainKey window = program.OpenWindow();
            program.ClickTrayIcon();
            // The focus line in the log shows the tray click reached the open window, and the
            // single Form_MainKey shows no second window was made.
            ProgramFixture.WaitUntil(() => File.ReadAllText(program.LogFile).Contains("form_main.Focus!"));
            Assert.Same(window, Application.OpenForms.OfType<Form_MainKey>().Single());
        }

        [Fact]
        public void Radio_ClickOnAnUnselectedOneSetsThePensKeyFunctionAndTheSelectedOneSendsNothing()
        {
            Form_MainKey window = program.OpenWindow();
            ProgramFixture.WaitUntil(() => program.Context.penKeyFunc == CustomApplicationContext.PenKeyFunc.OPEN_WHITE_BOARD);

            program.Click(window, "pictureBox_currentLastSwitch");
            // A click on the unselected switch writes key function 1 to the pen file first, and
            // the settings file follows.
            ProgramFixture.WaitUntil(() => program.ReadPen("keyfunc") == "1");
            ProgramFixture.WaitUntil(() => program.SettingsKeyFunc() == "1");

            DateTime written = File.GetLastWriteTimeUtc(program.PenFile);
            program.Click(window, "pictureBox_currentLastSwitch");
            // An empty call on the UI thread returns only after the second click has been handled.
            // The sleep then gives any write time to change the file's write time.
            program.OnUi(() => 0);
            Thread.Sleep(300);
            Assert.Equal(written, File.GetLastWriteTimeUtc(program.PenFile));
        }

        [Fact]
        public void DeleteDevice_CancelKeepsThePenAndDeleteForgetsItAndClosesTheWindow()
        {
            Form_MainKey window = program.OpenWindow();
            // The test waits until the settings hold a key function, so the pen element is there
            // for Delete to remove.
            ProgramFixture.WaitUntil(() => program.SettingsKeyFunc() != null);

            Form dialog = OpenDeleteDialog(window);
            Assert.True(Form_MainKey.GetIsShowMaskingLayer());
            // The window's only Panel is visible while the dialog is open and hidden after Cancel,
            // in step with the static masking flag.
            Assert.True(program.OnUi(() => window.Controls.OfType<Panel>().Single().Visible));
            program.Click(dialog, "button_cancel");
            ProgramFixture.WaitUntil(() => !program.OnUi(() => dialog.Visible));
            Assert.False(Form_MainKey.GetIsShowMaskingLayer());
            Assert.False(program.OnUi(() => window.Controls.OfType<Panel>().Single().Visible));
            Assert.NotNull(program.SettingsKeyFunc());

            dialog = OpenDeleteDialog(window);
            program.Click(dialog, "button_delete");
            // Delete closes the settings window through BeginInvoke once the dialog has ended, so
            // the test waits for its disposal.
            ProgramFixture.WaitUntil(() => window.IsDisposed);
            Assert.Empty(XDocument.Load(program.SettingsFile).Root.Elements("Pen"));
        }

        [Fact]
        public void ClosePicture_ClosesTheWindowAndTheTrayIconOpensANewOne()
        {
            Form_MainKey window = program.OpenWindow();
            program.Click(window, "pictureBox_close");
            ProgramFixture.WaitUntil(() => window.IsDisposed);
            // The fixture's Window is null once the window has closed, and the tray click below
            // makes a different one.
            Assert.Null(program.Window);

            program.ClickTrayIcon();
            ProgramFixture.WaitUntil(() => program.Window != null);
            Assert.NotSame(window, program.Window);

            // A window made without the context loads the pen picture on its first update too,
            // though the open one already shows the same module.
            program.WritePen("module", "49");
            // 49 is 0x31, so the type label reads CD52.
            ProgramFixture.WaitUntil(() => program.Text(program.Window, "label_typeValue") == "CD52");
            Assert.NotNull(program.OnUi(() =>
            {
                using (Form_MainKey another = new Form_MainKey())
                {
                    another.UpdateByContext(program.Context);
                    return program.Control<PictureBox>(another, "pictureBox_penPicture").Image;
                }
            }));
        }

        [Fact]
        public void Exit_EndsTheProgram()
        {
            Form_UsbPenDetect detector = program.Detector;
            NotifyIcon notifyIcon = ProgramFixture.Private<NotifyIcon>(program.Context, "notifyIcon");
            // Exit is found by its text in the tray menu and clicked on the UI thread.
            program.OnUi(() => notifyIcon.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(item => item.Text == "Exit").PerformClick());
            // Exit disposes the detection window, hides the tray icon and lets the program thread
            // end within five seconds. No later test can run against the program.
            Assert.True(detector.IsDisposed);
            Assert.False(notifyIcon.Visible);
            Assert.True(program.ProgramThread.Join(5000));
        }

        /// <summary>
        /// Sends WM_DEVICECHANGE to the detection window as Windows does, and answers the thread that
        /// retries the pen service, still retrying after half a second.
        /// </summary>
        private Thread SendDeviceChange(int change, string logLine, string retryThread)
        {
            Form_UsbPenDetect detector = program.Detector;
            // WndProc is protected, so it is reached by reflection. The message is built for the
            // detector's own handle, with type 0x219 and the change code in WParam.
            program.OnUi(() => typeof(Form_UsbPenDetect).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(detector, new object[] { Message.Create(detector.Handle, 0x219, (IntPtr)change, IntPtr.Zero) }));
            Assert.Contains(logLine, File.ReadAllText(program.LogFile));
            // The retry thread is read from the detector's private field named by retryThread.
            Thread retries = ProgramFixture.Private<Thread>(detector, retryThread);
            Thread.Sleep(500);
            // Still alive after half a second, the thread is shown to keep retrying while the pen
            // state hasn't changed.
            Assert.True(retries.IsAlive);
            return retries;
        }

        private Form OpenDeleteDialog(Form_MainKey window)
        {
            program.Click(window, "button_deleteDevice");
            // The dialog is looked up by its form name and returned only once it is open and
            // visible.
            ProgramFixture.WaitUntil(() => program.OnUi(() => Application.OpenForms["Form_DeleteDevice"] != null && Application.OpenForms["Form_DeleteDevice"].Visible));
            return Application.OpenForms["Form_DeleteDevice"];
        }
    }
}
