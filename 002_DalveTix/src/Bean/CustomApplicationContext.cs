using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace DalveTix.Bean
{
    /// <summary>
    /// The program's application context and the holder of the pen's data. It connects the pen
    /// service's callbacks, watches for the pen's USB link, keeps the tray icon and opens the pen
    /// settings window, which shows the values held here.
    /// </summary>
    public class CustomApplicationContext : ApplicationContext
    {
        /// <summary>
        /// The pen button's functions, as CommandSendSetPenKeyFunc sends them.
        /// </summary>
        public enum PenKeyFunc
        {
            PRINT_SCREEN,
            OPEN_SMART_VOICE_PTZ,
            OPEN_WHITE_BOARD,
            FUNC_CLOSE
        }

        private const int PEN_TEXT_LENGTH = 256;

        private static CustomApplicationContext instance;

        public static int currentScreenWidth;
        public static int currentScreenHeight;

        /// <summary>
        /// One image per fifth of the battery volume, 0-20 first and 81-100 last.
        /// </summary>
        public static Image[] chargingBatteryImgs =
        {
            Properties.Resources.battery_charging_1, Properties.Resources.battery_charging_2, Properties.Resources.battery_charging_3,
            Properties.Resources.battery_charging_4, Properties.Resources.battery_charging_5
        };
        public static Image[] unChargingBatteryImgs =
        {
            Properties.Resources.battery_1, Properties.Resources.battery_2, Properties.Resources.battery_3,
            Properties.Resources.battery_4, Properties.Resources.battery_5
        };

        /// <summary>
        /// 255 until the pen reports its battery, 0 for the module type until it is known, and a
        /// key function outside the enum until the pen reports it, so that no radio is chosen.
        /// </summary>
        public int BatteryVolumeInt = 255;
        public string BatteryStatus = "";
        public int moduleType;
        public Dictionary<int, string> penDictionary = new Dictionary<int, string>
        {
            { 0, "Unknown" }, { 0x31, "CD52" }, { 0x11A, "Alita" }, { 0x11B, "Pen" }
        };
        public string hardwareSN = "";
        public string hardwareVersion = "";
        public string firmwareVersion = "";
        public PenKeyFunc penKeyFunc = (PenKeyFunc)(-1);

        private delegate void GetPenText(StringBuilder sb, ref int sbLength);

        /// <summary>
        /// The pen service keeps only function pointers, so the delegates live here for as long as
        /// the program runs.
        /// </summary>
        private readonly List<CallBackFunc> callBacks = new List<CallBackFunc>();
        private Form_UsbPenDetect form_UsbPenDetect;
        private Form_MainKey form_MainKey;
        private NotifyIcon notifyIcon;

        public static CustomApplicationContext GetInstance()
        {
            if (instance == null)
            {
                // Stored before Start, because the window that Start opens asks for it.
                instance = new CustomApplicationContext();
                instance.Start();
            }
            return instance;
        }

        /// <summary>
        /// Takes the module type from the pen's software version text when the pen has not
        /// reported one.
        /// </summary>
        public static void SetPenModuleIdBySw()
        {
            CustomApplicationContext context = GetInstance();
            if (context.firmwareVersion.Contains("CD52"))
            {
                context.moduleType = 0x31;
            }
            else if (context.firmwareVersion.Contains("Alita"))
            {
                context.moduleType = 0x11A;
            }
        }

        /// <summary>
        /// Sets the image of imgs that matches the volume; a volume outside 0-100, such as 255 for
        /// not known, sets none.
        /// </summary>
        public static void GetBatteryImage(int volume, Image[] imgs, PictureBox pictureBox)
        {
            if (volume < 0 || volume > 100)
            {
                return;
            }
            pictureBox.Image = imgs[Math.Max(volume - 1, 0) / 20];
        }

        private void Start()
        {
            currentScreenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            currentScreenHeight = Screen.PrimaryScreen.WorkingArea.Height;
            form_UsbPenDetect = new Form_UsbPenDetect();

            SafeNativeMethods.RegisterCallBackUpdatePenModule(KeepCallBack(UpdatePenModule));
            SafeNativeMethods.RegisterCallBackUpdatePenSerialNo(KeepCallBack(UpdatePenSerialNo));
            SafeNativeMethods.RegisterCallBackUpdatePenHardwareVersion(KeepCallBack(UpdatePenHardwareVersion));
            SafeNativeMethods.RegisterCallBackUpdatePenFirmwareVersion(KeepCallBack(UpdatePenFirmwareVersion));
            SafeNativeMethods.RegisterCallBackUpdateBatteryVolume(KeepCallBack(UpdateBatteryVolume));
            SafeNativeMethods.RegisterCallBackUpdatePenChargingStatus(KeepCallBack(UpdatePenChargingStatus));
            SafeNativeMethods.RegisterCallBackUpdatePenKeyFuncGet(KeepCallBack(UpdatePenKeyFunc));
            new Thread(SafeNativeMethods.GetInterruptPipeMsg) { IsBackground = true }.Start();
            new Thread(SafeNativeMethods.ProcPipeMsg) { IsBackground = true }.Start();

            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("Exit", null, Exit_Click);
            notifyIcon = new NotifyIcon { Icon = SystemIcons.Application, Text = "Pen settings", ContextMenuStrip = menu, Visible = true };
            notifyIcon.MouseClick += NotifyIcon_MouseClick;

            OpenWindow();
        }

        private CallBackFunc KeepCallBack(CallBackFunc callBack)
        {
            callBacks.Add(callBack);
            return callBack;
        }

        /// <summary>
        /// Opens the pen settings window, then asks the pen for all its values; the window fills in
        /// as the answers arrive.
        /// </summary>
        private void OpenWindow()
        {
            Form_MainKey form = new Form_MainKey(this);
            form.FormClosed += (object sender, FormClosedEventArgs e) => { form_MainKey = null; };
            form.Show();
            // Set once the window has its handle, so that a callback's UpdateByContext is handed
            // to this thread.
            form_MainKey = form;

            SafeNativeMethods.CommandSendGetPenModule();
            SafeNativeMethods.CommandSendGetPenSerialNo();
            SafeNativeMethods.CommandSendGetPenHardwareVersion();
            SafeNativeMethods.CommandSendGetPenFirmwareVersion();
            SafeNativeMethods.CommandSendGetPenBattery();
            SafeNativeMethods.CommandSendGetPenChargingStatus();
            SafeNativeMethods.CommandSendGetPenKeyFunc();
        }

        private void NotifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (form_MainKey == null)
            {
                OpenWindow();
            }
            else
            {
                form_MainKey.ShowToFront();
            }
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            SafeNativeMethods.StopProcPipeMsg();
            SafeNativeMethods.StopLoop();
            form_UsbPenDetect.UsbPenDetectForm_Exit();
            notifyIcon.Visible = false;
            notifyIcon.Dispose();
            ExitThread();
        }

        /// <summary>
        /// The callbacks come on the pen service's thread; UpdateByContext hands itself to the
        /// window's thread.
        /// </summary>
        private void UpdateWindow()
        {
            Form_MainKey form = form_MainKey;
            if (form != null)
            {
                form.UpdateByContext(this);
            }
        }

        private static string ReadPenText(GetPenText getPenText)
        {
            StringBuilder sb = new StringBuilder(PEN_TEXT_LENGTH);
            int sbLength = sb.Capacity;
            getPenText(sb, ref sbLength);
            return sb.ToString();
        }

        /// <summary>
        /// A module type that penDictionary lacks counts as not known.
        /// </summary>
        private int UpdatePenModule(int value)
        {
            int module;
            int.TryParse(ReadPenText(SafeNativeMethods.GetPenModule), out module);
            moduleType = penDictionary.ContainsKey(module) ? module : 0;
            UpdateWindow();
            return 0;
        }

        private int UpdatePenSerialNo(int value)
        {
            hardwareSN = ReadPenText(SafeNativeMethods.GetPenSerialNo);
            UpdateWindow();
            return 0;
        }

        private int UpdatePenHardwareVersion(int value)
        {
            hardwareVersion = ReadPenText(SafeNativeMethods.GetPenHardwareVersion);
            UpdateWindow();
            return 0;
        }

        private int UpdatePenFirmwareVersion(int value)
        {
            firmwareVersion = ReadPenText(SafeNativeMethods.GetPenFirmwareVersion);
            UpdateWindow();
            return 0;
        }

        private int UpdateBatteryVolume(int value)
        {
            BatteryVolumeInt = value;
            UpdateWindow();
            return 0;
        }

        private int UpdatePenChargingStatus(int value)
        {
            BatteryStatus = value != 0 ? Resource.ChargingStatus : "";
            UpdateWindow();
            return 0;
        }

        private int UpdatePenKeyFunc(int value)
        {
            penKeyFunc = (PenKeyFunc)value;
            UpdateWindow();
            return 0;
        }
    }
}
