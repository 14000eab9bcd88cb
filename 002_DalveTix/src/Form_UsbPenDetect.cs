/*
 * An invisible form with zero opacity and no taskbar entry passes window messages to the USB
 * detector, which raises StateChanged when a device arrives or is removed. On arrival, a
 * background thread polls the native FindPenCOM until it succeeds or runs out of tries. On
 * removal, a second thread polls PenPullOut in the same way. Each new event signals and joins that
 * kind's previous thread before it starts a fresh one. Notification is registered in the
 * constructor and removed, along with the StateChanged handler, when the form closes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace DalveTix
{
    public class Form_UsbPenDetect : Form
    {
        /// <summary>
        /// These are static, so every instance of the form shares them. Each event is both the stop
        /// signal and the success flag for its polling thread.
        /// </summary>
        private static ManualResetEvent findComEvent = new ManualResetEvent(false);
        private static ManualResetEvent pullOutEvent = new ManualResetEvent(false);
        private const int WAIT_FOR_PORT_PREPARE_INTERVAL_MS = 50;
        /// <summary>
        /// Each try waits 50 ms first, so one thread polls for at most about 40 × 50 = 2000 ms.
        /// </summary>
        private const int PEN_DETECT_MAX_COUNT = 40;

        private Thread findPenCOMThread;
        private Thread penPullOutThread;

        private System.ComponentModel.IContainer components;

        [DllImport("PenService.dll", EntryPoint = "FindPenCOM", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool FindPenCOM();
        [DllImport("PenService.dll", EntryPoint = "PenPullOut", CallingConvention = CallingConvention.Cdecl)]
        private static extern bool PenPullOut();

        public Form_UsbPenDetect()
        {
            InitializeComponent();
            UsbDetectorLib.UsbDetector.Instance.StateChanged += Instance_StateChanged;
            // Reading Handle inside RegisterNotification forces the window handle to exist, so
            // device messages have a window to reach.
            RegisterNotification();
            FormClosed += (object s, FormClosedEventArgs se) => { UnRegisterNotification(); UsbDetectorLib.UsbDetector.Instance.StateChanged -= Instance_StateChanged; };
        }

        public void UsbPenDetectForm_Exit()
        {
            Close();
        }

        //创建线程查找端口
        private void FindPenComThread()
        {
            int time = 0;
            // The loop ends when the event becomes set, either by success below or by a restart in
            // Instance_StateChanged, or after 40 failed tries.
            while (!findComEvent.WaitOne(WAIT_FOR_PORT_PREPARE_INTERVAL_MS) && time < PEN_DETECT_MAX_COUNT)
            {
                time++;
                if (FindPenCOM())
                {
                    // Setting the event makes the next WaitOne return true, so a success ends the
                    // loop.
                    findComEvent.Set();
                }
            }
        }

        //笔下线线程
        private void PenPullOutProc()
        {
            int time = 0;
            // Works the same as FindPenComThread, but calls PenPullOut instead.
            while (!pullOutEvent.WaitOne(WAIT_FOR_PORT_PREPARE_INTERVAL_MS) && time < PEN_DETECT_MAX_COUNT)
            {
                time++;
                if (PenPullOut())
                {
                    pullOutEvent.Set();
                }
            }
        }

        private void Instance_StateChanged(bool arrival)
        {
            LogFile.Instance.WriteLog("USB device change: " + arrival.ToString());
            if (arrival)
            {
                // Set stops a retry thread from an earlier arrival, and Join waits until it has
                // seen the signal, even if it was inside FindPenCOM. Reset must come before Start,
                // or the new thread's first WaitOne would return true and it would exit without
                // trying.
                findComEvent.Set();
                // Join can block the caller until the old thread returns from its current native
                // call.
                if (findPenCOMThread != null) findPenCOMThread.Join();
                findComEvent.Reset();
                findPenCOMThread = new Thread(FindPenComThread);
                findPenCOMThread.Start();
            }
            else
            {
                // This is the same restart sequence as for an arrival, applied to the removal
                // thread.
                pullOutEvent.Set();
                if (penPullOutThread != null) penPullOutThread.Join();
                pullOutEvent.Reset();
                penPullOutThread = new Thread(PenPullOutProc);
                penPullOutThread.Start();
            }
        }

        private void RegisterNotification()
        {
            LogFile.Instance.WriteLog("RegisterNotification!");
            UsbDetectorLib.UsbDetector.Instance.RegisterNotificationFor(this.Handle, UsbDetectorLib.Native.DeviceType.DEVTYP_DEVICEINTERFACE);
        }
        private void UnRegisterNotification()
        {
            LogFile.Instance.WriteLog("UnRegisterNotification");
            UsbDetectorLib.UsbDetector.Instance.UnRegister();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // Base handling runs first for every message, and only code 537 is handed on to the
            // detector.
            if (m.Msg == 537)
                UsbDetectorLib.UsbDetector.Instance.ProcessWinMessage(m.Msg, m.WParam, m.LParam);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form_UsbPenDetect
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(120, 23);
            this.ControlBox = false;
            this.Name = "Form_UsbPenDetect";
            this.Opacity = 0D;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);

        }

        #endregion

    }
}
