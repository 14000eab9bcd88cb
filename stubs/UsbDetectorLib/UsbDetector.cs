// Stand-in for the USB detector library that the pen settings program uses (UsbDetectorLib), which
// can't be had here. It holds only the members that the program calls. There is no OS registration
// to make: it remembers the window it is registered for and turns a WM_DEVICECHANGE message that
// the window hands it into StateChanged.
using System;

namespace UsbDetectorLib
{
    public static class Native
    {
        public enum DeviceType
        {
            DEVTYP_DEVICEINTERFACE = 5
        }
    }

    public class UsbDetector
    {
        private const int WM_DEVICECHANGE = 0x219;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

        public static readonly UsbDetector Instance = new UsbDetector();

        private IntPtr handle = IntPtr.Zero;
        private Native.DeviceType deviceType;

        /// <summary>
        /// Raised with true when a device arrives and false when one is removed.
        /// </summary>
        public event Action<bool> StateChanged;

        public void RegisterNotificationFor(IntPtr handle, Native.DeviceType type)
        {
            this.handle = handle;
            deviceType = type;
        }

        public void UnRegister()
        {
            handle = IntPtr.Zero;
        }

        public void ProcessWinMessage(int msg, IntPtr wParam, IntPtr lParam)
        {
            if (handle == IntPtr.Zero || msg != WM_DEVICECHANGE || StateChanged == null)
            {
                return;
            }
            if (wParam.ToInt32() == DBT_DEVICEARRIVAL)
            {
                StateChanged(true);
            }
            else if (wParam.ToInt32() == DBT_DEVICEREMOVECOMPLETE)
            {
                StateChanged(false);
            }
        }
    }
}
