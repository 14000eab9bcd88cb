/*
 * Shows a settings window for a connected pen: battery level and picture, a model picture, serial
 * and version texts, and four radio pictures that pick what the pen key does. Device data comes
 * from a CustomApplicationContext, first in the data constructor and later through
 * UpdateByContext, which can be called from any thread and moves itself onto the UI thread with
 * BeginInvoke. Clicking an option sends the key function to the device only if it was not already
 * selected. It then redraws the radio images, sets the static selection flags and writes the
 * KeyFunc value. Value labels are right-aligned by their widths, so SetInformationLabelCenter runs
 * again after their texts change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;
using DalveTix.CustomerControls;
using DalveTix.Bean;

namespace DalveTix
{
    public class Form_MainKey : Form
    {
        #region 变量
        /// <summary>
        /// These fields are static, so the masking flag and the selected option are shared by every
        /// instance of this window. They keep their values after the window closes. lastModuleType
        /// is each window's own, so a new window loads its pen picture.
        /// </summary>
        private static bool isShowMaskingLayer = false;
        /// <summary>
        /// Gap in pixels between the battery picture and the percentage label when both are
        /// centered as one group.
        /// </summary>
        private int X_OFFSET = 8;
        private int OPAQUE_OPACITY = 204;//80%, 255 = 100% opaque, 0 = 100% transparent
        private int lastModuleType;
        /// <summary>
        /// Exactly one of these four flags is true after any choose* method runs. The click
        /// handlers read them to skip resending a function that is already active. Because they are
        /// static, a window opened later starts with the previous window's selection.
        /// </summary>
        private static Boolean pictureBox_currentEraserSwitchSelected = false;
        private static Boolean pictureBox_currentLastSwitchSelected = false;
        private static Boolean pictureBox_displayPanelSelected = false;
        private static Boolean pictureBox_closeSelected = false;

        private const int WS_SYSMENU = 0x80000;
        private const int HEIGHT_OFFSET = 100;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureBox_batteryPicture;
        private System.Windows.Forms.Label label_softwareVersion;
        private System.Windows.Forms.Label label_buttonSettings;
        private System.Windows.Forms.Label label_softwareVersionValue;
        private System.Windows.Forms.Label label_productInfo;
        private RoundedButton button_deleteDevice;
        private System.Windows.Forms.Label label_displayPanel;
        private System.Windows.Forms.Label label_currentLastSwitch;
        private System.Windows.Forms.Label label_currentEraserSwitch;
        private System.Windows.Forms.Label label_line1;
        private System.Windows.Forms.Label label_type;
        private System.Windows.Forms.Label label_firmwareVersion;
        private System.Windows.Forms.Label label_hardwareVersion;
        private System.Windows.Forms.Label label_serialNumber;
        private System.Windows.Forms.Label label_batteryVolume;
        private System.Windows.Forms.Label label_serialNumberValue;
        private System.Windows.Forms.Label label_typeValue;
        private System.Windows.Forms.Label label_hardwareVersionValue;
        private System.Windows.Forms.Label label_firmwareVersionValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox_penPicture;
        private System.Windows.Forms.PictureBox pictureBox_virtualBtn;
        private System.Windows.Forms.PictureBox pictureBox_bg3;
        private System.Windows.Forms.PictureBox pictureBox_bg1;
        private System.Windows.Forms.PictureBox pictureBox_bg2;
        private System.Windows.Forms.PictureBox pictureBox_currentEraserSwitch;
        private System.Windows.Forms.PictureBox pictureBox_currentLastSwitch;
        private System.Windows.Forms.PictureBox pictureBox_displayPanel;
        private System.Windows.Forms.Label label_line2;
        private System.Windows.Forms.Label label_line3;
        private System.Windows.Forms.Label label_line4;
        private System.Windows.Forms.Label label_line5;
        private System.Windows.Forms.PictureBox pictureBox__close;
        private System.Windows.Forms.Label label_close;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_title;
        private System.Windows.Forms.PictureBox pictureBox_minimize;
        private System.Windows.Forms.PictureBox pictureBox_close;

        /// <summary>
        /// Delegates that let ShowToFront and UpdateByContext re-post themselves to the UI thread
        /// through BeginInvoke.
        /// </summary>
        private delegate void ShowToFrontDelegate();
        private delegate void UpdateByContextDelegate(CustomApplicationContext context);
        #endregion

        #region 构造

        /// <summary>
        /// Builds the window with layout only and fills in no device data, battery text or pen
        /// picture.
        /// </summary>
        public Form_MainKey()
        {
            InitializeComponent();
            // This static setting applies to every control in the process and makes off-thread
            // control access throw. That is why the public update methods marshal through
            // InvokeRequired and BeginInvoke.
            CheckForIllegalCrossThreadCalls = true;
            pictureBox_virtualBtn.SendToBack();
            // Turns on scrolling when the right edge of the widest background or the bottom of the
            // delete button reaches the current screen size. This keeps the whole layout reachable
            // on small screens.
            if (pictureBox_bg3.Width + pictureBox_bg3.Location.X >= CustomApplicationContext.currentScreenWidth || button_deleteDevice.Height + button_deleteDevice.Location.Y >= CustomApplicationContext.currentScreenHeight)
            {
                this.AutoScroll = true;
            }
            else
            {
                this.AutoScroll = false;
            }

            SetInformationLabelCenter();

            // Centers the battery picture and its label as one group. Example: Width 400, picture
            // 40, gap 8, label 50 gives X = (400-40-8-50)/2 = 151, and the label then goes at
            // 151+40+8 = 199.
            pictureBox_batteryPicture.Location = new Point((this.Width - pictureBox_batteryPicture.Width - X_OFFSET - label_batteryVolume.Width) / 2, pictureBox_batteryPicture.Location.Y);
            label_batteryVolume.Location = new Point(pictureBox_batteryPicture.Location.X + pictureBox_batteryPicture.Width + X_OFFSET, label_batteryVolume.Location.Y);
            // Runs after SetInformationLabelCenter and centers without its -1, so the pen picture
            // and the button end one pixel to the right of where that method put them.
            pictureBox_penPicture.Location = new Point((this.Width - pictureBox_penPicture.Width) / 2, pictureBox_penPicture.Location.Y);
            button_deleteDevice.Location = new Point((this.Width - button_deleteDevice.Width) / 2, button_deleteDevice.Location.Y);

            // Hands this window to the Opaque singleton with opacity 204, so later ShowOpaqueLayer
            // calls cover this window.
            Opaque.GetOpaque().InitOpaqueLayer(this, OPAQUE_OPACITY);
        }

        /// <summary>
        /// Fills every field from the context before centering, because the right-aligned value
        /// labels need their final text widths.
        /// </summary>
        public Form_MainKey(CustomApplicationContext context)
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = true;

            if (pictureBox_bg3.Width + pictureBox_bg3.Location.X >= CustomApplicationContext.currentScreenWidth || button_deleteDevice.Height + button_deleteDevice.Location.Y >= CustomApplicationContext.currentScreenHeight)
            {
                this.AutoScroll = true;
            }
            else
            {
                this.AutoScroll = false;
            }

            //电量等信息
            label_batteryVolume.Text = context.BatteryVolumeInt.ToString() + "%";
            label_batteryVolume.Refresh();
            //电量图片
            pictureBox_batteryPicture.BackColor = Color.Transparent;
            // The image is cleared first so GetBatteryImage picks a fresh picture from the
            // charging or not-charging set by volume.
            pictureBox_batteryPicture.Image = null;
            if (context.BatteryStatus.Equals(Resource.ChargingStatus))
            {
                CustomApplicationContext.GetBatteryImage(context.BatteryVolumeInt, CustomApplicationContext.chargingBatteryImgs, pictureBox_batteryPicture);
            }
            else
            {
                CustomApplicationContext.GetBatteryImage(context.BatteryVolumeInt, CustomApplicationContext.unChargingBatteryImgs, pictureBox_batteryPicture);
            }
            // A module type of 0 is resolved through SetPenModuleIdBySw before setPanelPic runs.
            // setPanelPic reads the singleton's moduleType, not the context passed in here.
            if (CustomApplicationContext.GetInstance().moduleType == 0)
            {
                CustomApplicationContext.SetPenModuleIdBySw();
            }
            setPanelPic();

            // The context's moduleType must be a key of penDictionary, or the indexer throws
            // KeyNotFoundException.
            label_typeValue.Text = context.penDictionary[context.moduleType];
            label_typeValue.Refresh();
            label_serialNumberValue.Text = context.hardwareSN;
            label_serialNumberValue.Refresh();
            label_hardwareVersionValue.Text = context.hardwareVersion;
            label_hardwareVersionValue.Refresh();
            label_firmwareVersionValue.Text = context.firmwareVersion;
            label_firmwareVersionValue.Refresh();

            // The app config must contain a sysversion key. AppSettings returns null for a missing
            // key, and calling ToString on it throws.
            label_softwareVersionValue.Text = ConfigurationManager.AppSettings["sysversion"].ToString();
            label_softwareVersionValue.Refresh();


            // Runs only after all value texts are set, because each value label's X comes from its
            // current width.
            SetInformationLabelCenter();

            pictureBox_batteryPicture.Location = new Point((this.Width - pictureBox_batteryPicture.Width - X_OFFSET - label_batteryVolume.Width) / 2, pictureBox_batteryPicture.Location.Y);
            label_batteryVolume.Location = new Point(pictureBox_batteryPicture.Location.X + pictureBox_batteryPicture.Width + X_OFFSET, label_batteryVolume.Location.Y);
            pictureBox_penPicture.Location = new Point((this.Width - pictureBox_penPicture.Width) / 2, pictureBox_penPicture.Location.Y);


            // Same opaque-layer setup as the parameterless constructor. The delete button is not
            // re-centered here, so it keeps the position SetInformationLabelCenter gave it.
            Opaque.GetOpaque().InitOpaqueLayer(this, OPAQUE_OPACITY);
        }

        /// <summary>
        /// Safe to call from a device thread. Off the UI thread it queues itself with BeginInvoke
        /// and returns at once without waiting. On the UI thread it refreshes texts, radios,
        /// battery and pen picture, then re-aligns.
        /// </summary>
        public void UpdateByContext(CustomApplicationContext context)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new UpdateByContextDelegate(UpdateByContext), context);
            }
            else
            {
                //电量等信息
                label_batteryVolume.Text = context.BatteryVolumeInt.ToString() + "%";
                label_batteryVolume.Refresh();

                // Redraws the radios from the global penKeyFunc without sending anything to the
                // device, but the choose* method it calls still writes KeyFunc.
                refreshButtonFunc();
                //电量图片
                if (context.BatteryStatus.Equals(Resource.ChargingStatus))
                {
                    CustomApplicationContext.GetBatteryImage(context.BatteryVolumeInt, CustomApplicationContext.chargingBatteryImgs, pictureBox_batteryPicture);
                }
                else
                {
                    CustomApplicationContext.GetBatteryImage(context.BatteryVolumeInt, CustomApplicationContext.unChargingBatteryImgs, pictureBox_batteryPicture);
                }

                // Any volume other than 255 makes the battery picture and label visible. For 255
                // their visibility is left as it was, and the percentage text still shows "255%".
                if (context.BatteryVolumeInt != 255)
                {
                    pictureBox_batteryPicture.Visible = true;
                    pictureBox_batteryPicture.Refresh();
                    label_batteryVolume.Visible = true;
                    label_batteryVolume.Refresh();
                }

                if (CustomApplicationContext.GetInstance().moduleType == 0)
                {
                    CustomApplicationContext.SetPenModuleIdBySw();
                }

                // The pen picture is reloaded only when the module type differs from the one this
                // window last drew. Example: lastModuleType 0 and moduleType 0x31 loads the
                // picture once, and later updates with 0x31 skip it.
                if (lastModuleType != context.moduleType)
                {
                    lastModuleType = context.moduleType;
                    setPanelPic();
                }

                label_typeValue.Text = context.penDictionary[context.moduleType];
                label_typeValue.Refresh();
                label_serialNumberValue.Text = context.hardwareSN;
                label_serialNumberValue.Refresh();
                label_hardwareVersionValue.Text = context.hardwareVersion;
                label_hardwareVersionValue.Refresh();
                label_firmwareVersionValue.Text = context.firmwareVersion;
                label_firmwareVersionValue.Refresh();

                // Re-aligns after the texts change, since a longer serial or version moves its
                // value label left.
                SetInformationLabelCenter();
            }
        }
        #endregion

        /// <summary>
        /// Selects the radio that matches the shared penKeyFunc. Values outside the four listed
        /// cases leave images and flags unchanged.
        /// </summary>
        private void refreshButtonFunc() 
        {
            switch (CustomApplicationContext.GetInstance().penKeyFunc) 
            {
                case CustomApplicationContext.PenKeyFunc.PRINT_SCREEN:
                    chooseCurrentEraseSwitch();
                    break;
                case CustomApplicationContext.PenKeyFunc.OPEN_SMART_VOICE_PTZ:
                    chooseCurrentLastSwitch();
                    break;
                case CustomApplicationContext.PenKeyFunc.OPEN_WHITE_BOARD:
                    chooseDisplayPanel();
                    break;
                case CustomApplicationContext.PenKeyFunc.FUNC_CLOSE:
                    chooseClose();
                    break;
                default:
                    break;
            }        
        }

        /// <summary>
        /// Picks the pen image from the singleton's module type. Three specific values have their
        /// own images, and every other value, including 0, gets the default image.
        /// </summary>
        private void setPanelPic() {
            if (CustomApplicationContext.GetInstance().moduleType == 0x31)
            {
                pictureBox_penPicture.Image = Properties.Resources.pen_setting_cd52;
            }
            else if (CustomApplicationContext.GetInstance().moduleType == 0x11A)
            {
                pictureBox_penPicture.Image = Properties.Resources.pen_setting_alita;
            }
            else if (CustomApplicationContext.GetInstance().moduleType == 0x11B)
            {
                pictureBox_penPicture.Image = Properties.Resources.pen_tutorial;
            }
            else
            {
                pictureBox_penPicture.Image = Properties.Resources.pen_setting_default;
            }        
        }

        private void SetInformationLabelCenter()
        {
            pictureBox_bg1.Location = new Point((this.Width - pictureBox_bg1.Width) / 2 - 1, pictureBox_bg1.Location.Y);
            pictureBox_bg2.Location = new Point((this.Width - pictureBox_bg2.Width) / 2 - 1, pictureBox_bg2.Location.Y);
            pictureBox_bg3.Location = new Point((this.Width - pictureBox_bg3.Width) / 2 - 1, pictureBox_bg3.Location.Y);
            label_line1.Location = new Point((this.Width - label_line1.Width) / 2 - 1, label_line1.Location.Y);
            label_line2.Location = new Point((this.Width - label_line2.Width) / 2 - 1, label_line2.Location.Y);
            label_line3.Location = new Point((this.Width - label_line3.Width) / 2 - 1, label_line3.Location.Y);
            label_line4.Location = new Point((this.Width - label_line4.Width) / 2 - 1, label_line4.Location.Y);
            label_line5.Location = new Point((this.Width - label_line5.Width) / 2 - 1, label_line5.Location.Y);
            pictureBox_penPicture.Location = new Point((this.Width - pictureBox_penPicture.Width) / 2 - 1, pictureBox_penPicture.Location.Y);
            button_deleteDevice.Location = new Point((this.Width - button_deleteDevice.Width) / 2 - 1, button_deleteDevice.Location.Y);

            label_serialNumber.Location = new Point(label_line3.Location.X - 4, label_serialNumber.Location.Y);
            label_type.Location = new Point(label_line3.Location.X - 4, label_type.Location.Y);
            label_hardwareVersion.Location = new Point(label_line3.Location.X - 4, label_hardwareVersion.Location.Y);
            label_firmwareVersion.Location = new Point(label_line3.Location.X - 4, label_firmwareVersion.Location.Y);
            label_softwareVersion.Location = new Point(label_line3.Location.X - 4, label_softwareVersion.Location.Y);
            label_productInfo.Location = new Point(label_line3.Location.X - 4, label_productInfo.Location.Y);
            label_buttonSettings.Location = new Point(label_line3.Location.X - 4, label_buttonSettings.Location.Y);
            label_currentEraserSwitch.Location = new Point(label_line3.Location.X - 4, label_currentEraserSwitch.Location.Y);
            label_currentLastSwitch.Location = new Point(label_line3.Location.X - 4, label_currentLastSwitch.Location.Y);
            label_displayPanel.Location = new Point(label_line3.Location.X - 4, label_displayPanel.Location.Y);
            label_close.Location = new Point(label_line3.Location.X - 4, label_close.Location.Y);
            // Value labels take their Y from their caption, not from their own position, so each
            // value stays on its caption's row.
            label_serialNumberValue.Location = new Point((label_line3.Width + label_line3.Location.X + 5 - label_serialNumberValue.Width), label_serialNumber.Location.Y);
            label_typeValue.Location = new Point((label_line3.Width + label_line3.Location.X + 5 - label_typeValue.Width), label_type.Location.Y);
            label_hardwareVersionValue.Location = new Point((label_line3.Width + label_line3.Location.X + 5 - label_hardwareVersionValue.Width), label_hardwareVersion.Location.Y);
            label_firmwareVersionValue.Location = new Point((label_line3.Width + label_line3.Location.X + 5 - label_firmwareVersionValue.Width), label_firmwareVersion.Location.Y);
            label_softwareVersionValue.Location = new Point((label_line3.Width + label_line3.Location.X + 5 - label_softwareVersionValue.Width), label_softwareVersion.Location.Y);
            pictureBox_currentEraserSwitch.Location = new Point((label_line3.Width + label_line3.Location.X + 5 - pictureBox_currentEraserSwitch.Width), pictureBox_currentEraserSwitch.Location.Y);
            pictureBox_currentLastSwitch.Location = new Point((label_line3.Width + label_line3.Location.X + 5 - pictureBox_currentLastSwitch.Width), pictureBox_currentLastSwitch.Location.Y);
            pictureBox_displayPanel.Location = new Point((label_line3.Width + label_line3.Location.X + 5 - pictureBox_displayPanel.Width), pictureBox_displayPanel.Location.Y);
            pictureBox__close.Location = new Point((label_line3.Width + label_line3.Location.X + 5 - pictureBox__close.Width), pictureBox__close.Location.Y);
        }

        /// <summary>
        /// Brings the window forward from any thread. A minimized window is restored to Normal,
        /// made visible and activated; otherwise it is only activated and focused. Each branch
        /// writes a log line.
        /// </summary>
        public void ShowToFront()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ShowToFrontDelegate(ShowToFront));
            }
            else
            {
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Normal;
                    this.Visible = true;
                    this.Activate();
                    LogFile.Instance.WriteLog("form_main.Normal!");
                }
                else
                {
                    this.Activate();
                    this.Focus();
                    LogFile.Instance.WriteLog("form_main.Focus!");
                }
            }
        }

        /// <summary>
        /// Enables or disables the pen picture; the delete button handler disables it while the
        /// dialog is up.
        /// </summary>
        public void SetPictureBox_penPicture(Boolean isEnabled)
        {
            this.pictureBox_penPicture.Enabled = isEnabled;
        }

        /// <summary>
        /// Sets the static masking flag, shows the opaque layer and disables the pen picture before
        /// showing the delete dialog. This method never clears any of them.
        /// </summary>
        private void button_deleteDevice_Click(object sender, EventArgs e)
        {
            SetIsShowMaskingLayer(true);
            Opaque.GetOpaque().ShowOpaqueLayer();
            SetPictureBox_penPicture(false);

            // Reuses an open Form_DeleteDevice found by its form name, setting this window as
            // owner. Otherwise it creates one bound to this window, so only one such dialog is
            // shown.
            Form form_deleteDevice = Application.OpenForms["Form_DeleteDevice"];

            if (form_deleteDevice == null)
            {
                ShowDialogHelper.ShowDialog(new Form_DeleteDevice(this) { Owner = this }, true);
            }
            else
            {
                form_deleteDevice.Owner = this;
                ShowDialogHelper.ShowDialog(form_deleteDevice, true);
            }
        }

        /// <summary>
        /// The masking flag is static, so every window and dialog reads the same value.
        /// </summary>
        public static Boolean GetIsShowMaskingLayer()
        {
            return isShowMaskingLayer;
        }

        public static void SetIsShowMaskingLayer(Boolean isShow)
        {
            isShowMaskingLayer = isShow;
        }

        /// <summary>
        /// Marks the first option selected in the images and flags and stores PRINT_SCREEN as
        /// KeyFunc. It sends nothing to the device; that is left to the click handler.
        /// </summary>
        private void chooseCurrentEraseSwitch()
        {
            pictureBox_currentEraserSwitch.Image = Properties.Resources.Radio_Selected;
            pictureBox_currentLastSwitch.Image = Properties.Resources.Radio_Unselected;
            pictureBox_displayPanel.Image = Properties.Resources.Radio_Unselected;
            pictureBox__close.Image = Properties.Resources.Radio_Unselected;
            pictureBox_currentEraserSwitchSelected = true;
            pictureBox_currentLastSwitchSelected = false;
            pictureBox_displayPanelSelected = false;
            pictureBox_closeSelected = false;
            XmlOperator.Instance.SetPenEleValue("KeyFunc", (int)CustomApplicationContext.PenKeyFunc.PRINT_SCREEN);
        }

        /// <summary>
        /// Sends the command only when this option was not already selected, then always redraws
        /// and stores it. A repeated click therefore rewrites KeyFunc without resending.
        /// </summary>
        private void pictureBox_currentEraserSwitch_Click(object sender, EventArgs e)
        {
            if (!pictureBox_currentEraserSwitchSelected)
            {
                SafeNativeMethods.CommandSendSetPenKeyFunc((int)CustomApplicationContext.PenKeyFunc.PRINT_SCREEN);
            }
            chooseCurrentEraseSwitch();
        }

        /// <summary>
        /// Same pattern as chooseCurrentEraseSwitch, selecting the second radio and storing
        /// OPEN_SMART_VOICE_PTZ.
        /// </summary>
        private void chooseCurrentLastSwitch()
        {
            pictureBox_currentEraserSwitch.Image = Properties.Resources.Radio_Unselected;
            pictureBox_currentLastSwitch.Image = Properties.Resources.Radio_Selected;
            pictureBox_displayPanel.Image = Properties.Resources.Radio_Unselected;
            pictureBox__close.Image = Properties.Resources.Radio_Unselected;
            pictureBox_currentEraserSwitchSelected = false;
            pictureBox_currentLastSwitchSelected = true;
            pictureBox_displayPanelSelected = false;
            pictureBox_closeSelected = false;
            XmlOperator.Instance.SetPenEleValue("KeyFunc", (int)CustomApplicationContext.PenKeyFunc.OPEN_SMART_VOICE_PTZ);
        }

        private void pictureBox_currentLastSwitch_Click(object sender, EventArgs e)
        {
            if (!pictureBox_currentLastSwitchSelected)
            {
                SafeNativeMethods.CommandSendSetPenKeyFunc((int)CustomApplicationContext.PenKeyFunc.OPEN_SMART_VOICE_PTZ);
            }
            chooseCurrentLastSwitch();
        }

        /// <summary>
        /// Same pattern, selecting the third radio and storing OPEN_WHITE_BOARD.
        /// </summary>
        private void chooseDisplayPanel()
        {
            pictureBox_currentEraserSwitch.Image = Properties.Resources.Radio_Unselected;
            pictureBox_currentLastSwitch.Image = Properties.Resources.Radio_Unselected;
            pictureBox_displayPanel.Image = Properties.Resources.Radio_Selected;
            pictureBox__close.Image = Properties.Resources.Radio_Unselected;
            pictureBox_currentEraserSwitchSelected = false;
            pictureBox_currentLastSwitchSelected = false;
            pictureBox_displayPanelSelected = true;
            pictureBox_closeSelected = false;
            XmlOperator.Instance.SetPenEleValue("KeyFunc", (int)CustomApplicationContext.PenKeyFunc.OPEN_WHITE_BOARD);
        }

        private void pictureBox_displayPanel_Click(object sender, EventArgs e)
        {
            if (!pictureBox_displayPanelSelected)
            {
                SafeNativeMethods.CommandSendSetPenKeyFunc((int)CustomApplicationContext.PenKeyFunc.OPEN_WHITE_BOARD);
            }
            chooseDisplayPanel();
        }

        /// <summary>
        /// Same pattern, selecting the fourth radio and storing FUNC_CLOSE.
        /// </summary>
        private void chooseClose()
        {
            pictureBox_currentEraserSwitch.Image = Properties.Resources.Radio_Unselected;
            pictureBox_currentLastSwitch.Image = Properties.Resources.Radio_Unselected;
            pictureBox_displayPanel.Image = Properties.Resources.Radio_Unselected;
            pictureBox__close.Image = Properties.Resources.Radio_Selected;
            pictureBox_currentEraserSwitchSelected = false;
            pictureBox_currentLastSwitchSelected = false;
            pictureBox_displayPanelSelected = false;
            pictureBox_closeSelected = true;
            XmlOperator.Instance.SetPenEleValue("KeyFunc", (int)CustomApplicationContext.PenKeyFunc.FUNC_CLOSE);
        }

        private void pictureBox__close_Click(object sender, EventArgs e)
        {
            if (!pictureBox_closeSelected)
            {
                SafeNativeMethods.CommandSendSetPenKeyFunc((int)CustomApplicationContext.PenKeyFunc.FUNC_CLOSE);
            }
            chooseClose();
        }

        /// <summary>
        /// Adds the Win32 WS_EX_COMPOSITED extended style, so the window and all child controls
        /// paint bottom-to-top with double buffering. This cuts flicker when many controls are
        /// moved.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Drag state for moving the window by pressing anywhere on its client area.
        /// </summary>
        Point mouseOff;//鼠标移动位置变量
        bool leftFlag;//标签是否为左键
        private void Form_MainKey_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Stores the negated press point in client coordinates. Example: pressing at
                // (30,10) and moving the cursor to screen (500,300) puts the window at (470,290),
                // which keeps the grab point under the cursor.
                mouseOff = new Point(-e.X, -e.Y);
                leftFlag = true;
            }
        }

        private void Form_MainKey_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                // MousePosition is in screen coordinates, so offsetting it by the stored negative
                // press point gives the new window location.
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);
                Location = mouseSet;
            }
        }

        private void Form_MainKey_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;
            }
        }

        /// <summary>
        /// Hover, press and release colors for the delete button. Leave and up return to the same
        /// 232,233,235 gray that the designer sets as ButtonColor.
        /// </summary>
        private void button_deleteDevice_MouseEnter(object sender, EventArgs e)
        {
            this.button_deleteDevice.ButtonColor = ColorTranslator.FromHtml("#E5E5E5");
        }

        private void button_deleteDevice_MouseLeave(object sender, EventArgs e)
        {
            this.button_deleteDevice.ButtonColor = Color.FromArgb(232, 233, 235);
        }

        private void button_deleteDevice_MouseDown(object sender, MouseEventArgs e)
        {
            this.button_deleteDevice.ButtonColor = ColorTranslator.FromHtml("#D9D9D9");
        }

        private void button_deleteDevice_MouseUp(object sender, MouseEventArgs e)
        {
            this.button_deleteDevice.ButtonColor = Color.FromArgb(232, 233, 235);
        }

        /// <summary>
        /// Minimizing closes the window instead of leaving it minimized.
        /// </summary>
        private void Form_Main_Resize(object sender, EventArgs e)
        {
            switch (WindowState)
            {
                case FormWindowState.Minimized:
                    this.Close();
                    break;
            }
        }
        //最小化
        private void pictureBox_minimize_Click(object sender, EventArgs e)
        {
            // The minimize picture also closes the window, matching the Resize handler's treatment
            // of minimizing.
            pictureBox_minimize.Image = global::DalveTix.Properties.Resources.ic_min_pressed;
            this.Close();
        }

        private void pictureBox_minimize_MouseEnter(object sender, EventArgs e)
        {
            pictureBox_minimize.Image = global::DalveTix.Properties.Resources.ic_min_hover;
        }

        private void pictureBox_minimize_MouseLeave(object sender, EventArgs e)
        {
            pictureBox_minimize.Image = global::DalveTix.Properties.Resources.ic_min_normal;
        }
        //关闭
        private void pictureBox_close_Click(object sender, EventArgs e)
        {
            // Shows the pressed image, then closes; the close picture and the minimize picture end
            // the same way.
            pictureBox_close.Image = global::DalveTix.Properties.Resources.ic_close_pressed;
            this.Close();
        }
        private void pictureBox_close_MouseEnter(object sender, EventArgs e)
        {
            pictureBox_close.Image = global::DalveTix.Properties.Resources.ic_close_hover;
        }

        private void pictureBox_close_MouseLeave(object sender, EventArgs e)
        {
            pictureBox_close.Image = global::DalveTix.Properties.Resources.ic_close_normal;
        }

        /// <summary>
        /// Disposes the designer component container, then lets the base Form dispose the controls
        /// it holds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds all controls, applying sizes, positions and texts from the form's resource file.
        /// It wires the click, mouse and resize handlers; the radio pictures react to clicks only
        /// through this wiring. Controls added earlier sit on top, so the backgrounds added last
        /// are drawn behind everything.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_MainKey));
            this.pictureBox_batteryPicture = new System.Windows.Forms.PictureBox();
            this.label_softwareVersion = new System.Windows.Forms.Label();
            this.label_buttonSettings = new System.Windows.Forms.Label();
            this.label_softwareVersionValue = new System.Windows.Forms.Label();
            this.label_productInfo = new System.Windows.Forms.Label();
            this.label_displayPanel = new System.Windows.Forms.Label();
            this.label_currentLastSwitch = new System.Windows.Forms.Label();
            this.label_currentEraserSwitch = new System.Windows.Forms.Label();
            this.label_line1 = new System.Windows.Forms.Label();
            this.label_type = new System.Windows.Forms.Label();
            this.label_firmwareVersion = new System.Windows.Forms.Label();
            this.label_hardwareVersion = new System.Windows.Forms.Label();
            this.label_serialNumber = new System.Windows.Forms.Label();
            this.label_batteryVolume = new System.Windows.Forms.Label();
            this.label_serialNumberValue = new System.Windows.Forms.Label();
            this.label_typeValue = new System.Windows.Forms.Label();
            this.label_hardwareVersionValue = new System.Windows.Forms.Label();
            this.label_firmwareVersionValue = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox_penPicture = new System.Windows.Forms.PictureBox();
            this.pictureBox_virtualBtn = new System.Windows.Forms.PictureBox();
            this.pictureBox_bg3 = new System.Windows.Forms.PictureBox();
            this.pictureBox_bg1 = new System.Windows.Forms.PictureBox();
            this.pictureBox_bg2 = new System.Windows.Forms.PictureBox();
            this.pictureBox_currentEraserSwitch = new System.Windows.Forms.PictureBox();
            this.pictureBox_currentLastSwitch = new System.Windows.Forms.PictureBox();
            this.pictureBox_displayPanel = new System.Windows.Forms.PictureBox();
            this.label_line2 = new System.Windows.Forms.Label();
            this.label_line3 = new System.Windows.Forms.Label();
            this.label_line4 = new System.Windows.Forms.Label();
            this.label_line5 = new System.Windows.Forms.Label();
            this.pictureBox__close = new System.Windows.Forms.PictureBox();
            this.label_close = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button_deleteDevice = new RoundedButton();
            this.label_title = new System.Windows.Forms.Label();
            this.pictureBox_minimize = new System.Windows.Forms.PictureBox();
            this.pictureBox_close = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_batteryPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_penPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_virtualBtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bg3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bg1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bg2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_currentEraserSwitch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_currentLastSwitch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_displayPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox__close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_minimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_close)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_batteryPicture
            // 
            resources.ApplyResources(this.pictureBox_batteryPicture, "pictureBox_batteryPicture");
            this.pictureBox_batteryPicture.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_batteryPicture.Name = "pictureBox_batteryPicture";
            this.pictureBox_batteryPicture.TabStop = false;
            // 
            // label_softwareVersion
            // 
            resources.ApplyResources(this.label_softwareVersion, "label_softwareVersion");
            this.label_softwareVersion.BackColor = System.Drawing.Color.White;
            this.label_softwareVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.label_softwareVersion.Name = "label_softwareVersion";
            // 
            // label_buttonSettings
            // 
            resources.ApplyResources(this.label_buttonSettings, "label_buttonSettings");
            this.label_buttonSettings.BackColor = System.Drawing.Color.Transparent;
            this.label_buttonSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.label_buttonSettings.Name = "label_buttonSettings";
            // 
            // label_softwareVersionValue
            // 
            resources.ApplyResources(this.label_softwareVersionValue, "label_softwareVersionValue");
            this.label_softwareVersionValue.BackColor = System.Drawing.Color.White;
            this.label_softwareVersionValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label_softwareVersionValue.Name = "label_softwareVersionValue";
            // 
            // label_productInfo
            // 
            resources.ApplyResources(this.label_productInfo, "label_productInfo");
            this.label_productInfo.BackColor = System.Drawing.Color.Transparent;
            this.label_productInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.label_productInfo.Name = "label_productInfo";
            // 
            // label_displayPanel
            // 
            resources.ApplyResources(this.label_displayPanel, "label_displayPanel");
            this.label_displayPanel.BackColor = System.Drawing.Color.White;
            this.label_displayPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.label_displayPanel.Name = "label_displayPanel";
            // 
            // label_currentLastSwitch
            // 
            resources.ApplyResources(this.label_currentLastSwitch, "label_currentLastSwitch");
            this.label_currentLastSwitch.BackColor = System.Drawing.Color.White;
            this.label_currentLastSwitch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.label_currentLastSwitch.Name = "label_currentLastSwitch";
            // 
            // label_currentEraserSwitch
            // 
            resources.ApplyResources(this.label_currentEraserSwitch, "label_currentEraserSwitch");
            this.label_currentEraserSwitch.BackColor = System.Drawing.Color.White;
            this.label_currentEraserSwitch.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.label_currentEraserSwitch.Name = "label_currentEraserSwitch";
            // 
            // label_line1
            // 
            resources.ApplyResources(this.label_line1, "label_line1");
            this.label_line1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label_line1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label_line1.Name = "label_line1";
            // 
            // label_type
            // 
            resources.ApplyResources(this.label_type, "label_type");
            this.label_type.BackColor = System.Drawing.Color.White;
            this.label_type.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.label_type.Name = "label_type";
            // 
            // label_firmwareVersion
            // 
            resources.ApplyResources(this.label_firmwareVersion, "label_firmwareVersion");
            this.label_firmwareVersion.BackColor = System.Drawing.Color.White;
            this.label_firmwareVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.label_firmwareVersion.Name = "label_firmwareVersion";
            // 
            // label_hardwareVersion
            // 
            resources.ApplyResources(this.label_hardwareVersion, "label_hardwareVersion");
            this.label_hardwareVersion.BackColor = System.Drawing.Color.White;
            this.label_hardwareVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.label_hardwareVersion.Name = "label_hardwareVersion";
            // 
            // label_serialNumber
            // 
            resources.ApplyResources(this.label_serialNumber, "label_serialNumber");
            this.label_serialNumber.BackColor = System.Drawing.Color.White;
            this.label_serialNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.label_serialNumber.Name = "label_serialNumber";
            // 
            // label_batteryVolume
            // 
            resources.ApplyResources(this.label_batteryVolume, "label_batteryVolume");
            this.label_batteryVolume.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.label_batteryVolume.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.label_batteryVolume.Name = "label_batteryVolume";
            // 
            // label_serialNumberValue
            // 
            resources.ApplyResources(this.label_serialNumberValue, "label_serialNumberValue");
            this.label_serialNumberValue.BackColor = System.Drawing.Color.White;
            this.label_serialNumberValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label_serialNumberValue.Name = "label_serialNumberValue";
            // 
            // label_typeValue
            // 
            resources.ApplyResources(this.label_typeValue, "label_typeValue");
            this.label_typeValue.BackColor = System.Drawing.Color.White;
            this.label_typeValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label_typeValue.Name = "label_typeValue";
            // 
            // label_hardwareVersionValue
            // 
            resources.ApplyResources(this.label_hardwareVersionValue, "label_hardwareVersionValue");
            this.label_hardwareVersionValue.BackColor = System.Drawing.Color.White;
            this.label_hardwareVersionValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label_hardwareVersionValue.Name = "label_hardwareVersionValue";
            // 
            // label_firmwareVersionValue
            // 
            resources.ApplyResources(this.label_firmwareVersionValue, "label_firmwareVersionValue");
            this.label_firmwareVersionValue.BackColor = System.Drawing.Color.White;
            this.label_firmwareVersionValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.label_firmwareVersionValue.Name = "label_firmwareVersionValue";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label2.Name = "label2";
            // 
            // pictureBox_penPicture
            // 
            resources.ApplyResources(this.pictureBox_penPicture, "pictureBox_penPicture");
            this.pictureBox_penPicture.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_penPicture.Name = "pictureBox_penPicture";
            this.pictureBox_penPicture.TabStop = false;
            // 
            // pictureBox_virtualBtn
            // 
            resources.ApplyResources(this.pictureBox_virtualBtn, "pictureBox_virtualBtn");
            this.pictureBox_virtualBtn.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_virtualBtn.Image = global::DalveTix.Properties.Resources.virtualButton;
            this.pictureBox_virtualBtn.Name = "pictureBox_virtualBtn";
            this.pictureBox_virtualBtn.TabStop = false;
            // 
            // pictureBox_bg3
            // 
            resources.ApplyResources(this.pictureBox_bg3, "pictureBox_bg3");
            this.pictureBox_bg3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_bg3.Name = "pictureBox_bg3";
            this.pictureBox_bg3.TabStop = false;
            // 
            // pictureBox_bg1
            // 
            resources.ApplyResources(this.pictureBox_bg1, "pictureBox_bg1");
            this.pictureBox_bg1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_bg1.Name = "pictureBox_bg1";
            this.pictureBox_bg1.TabStop = false;
            // 
            // pictureBox_bg2
            // 
            resources.ApplyResources(this.pictureBox_bg2, "pictureBox_bg2");
            this.pictureBox_bg2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_bg2.Name = "pictureBox_bg2";
            this.pictureBox_bg2.TabStop = false;
            // 
            // pictureBox_currentEraserSwitch
            // 
            resources.ApplyResources(this.pictureBox_currentEraserSwitch, "pictureBox_currentEraserSwitch");
            this.pictureBox_currentEraserSwitch.BackColor = System.Drawing.Color.White;
            this.pictureBox_currentEraserSwitch.Name = "pictureBox_currentEraserSwitch";
            this.pictureBox_currentEraserSwitch.TabStop = false;
            this.pictureBox_currentEraserSwitch.Click += new System.EventHandler(this.pictureBox_currentEraserSwitch_Click);
            // 
            // pictureBox_currentLastSwitch
            // 
            resources.ApplyResources(this.pictureBox_currentLastSwitch, "pictureBox_currentLastSwitch");
            this.pictureBox_currentLastSwitch.BackColor = System.Drawing.Color.White;
            this.pictureBox_currentLastSwitch.Name = "pictureBox_currentLastSwitch";
            this.pictureBox_currentLastSwitch.TabStop = false;
            this.pictureBox_currentLastSwitch.Click += new System.EventHandler(this.pictureBox_currentLastSwitch_Click);
            // 
            // pictureBox_displayPanel
            // 
            resources.ApplyResources(this.pictureBox_displayPanel, "pictureBox_displayPanel");
            this.pictureBox_displayPanel.BackColor = System.Drawing.Color.White;
            this.pictureBox_displayPanel.Name = "pictureBox_displayPanel";
            this.pictureBox_displayPanel.TabStop = false;
            this.pictureBox_displayPanel.Click += new System.EventHandler(this.pictureBox_displayPanel_Click);
            // 
            // label_line2
            // 
            resources.ApplyResources(this.label_line2, "label_line2");
            this.label_line2.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label_line2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label_line2.Name = "label_line2";
            // 
            // label_line3
            // 
            resources.ApplyResources(this.label_line3, "label_line3");
            this.label_line3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label_line3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label_line3.Name = "label_line3";
            // 
            // label_line4
            // 
            resources.ApplyResources(this.label_line4, "label_line4");
            this.label_line4.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label_line4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label_line4.Name = "label_line4";
            // 
            // label_line5
            // 
            resources.ApplyResources(this.label_line5, "label_line5");
            this.label_line5.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label_line5.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label_line5.Name = "label_line5";
            // 
            // pictureBox__close
            // 
            resources.ApplyResources(this.pictureBox__close, "pictureBox__close");
            this.pictureBox__close.BackColor = System.Drawing.Color.White;
            this.pictureBox__close.Name = "pictureBox__close";
            this.pictureBox__close.TabStop = false;
            this.pictureBox__close.Click += new System.EventHandler(this.pictureBox__close_Click);
            // 
            // label_close
            // 
            resources.ApplyResources(this.label_close, "label_close");
            this.label_close.BackColor = System.Drawing.Color.White;
            this.label_close.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.label_close.Name = "label_close";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.label3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label3.Name = "label3";
            // 
            // button_deleteDevice
            // 
            resources.ApplyResources(this.button_deleteDevice, "button_deleteDevice");
            this.button_deleteDevice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(243)))), ((int)(((byte)(245)))));
            this.button_deleteDevice.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(235)))));
            this.button_deleteDevice.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(235)))));
            this.button_deleteDevice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_deleteDevice.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.button_deleteDevice.FlatAppearance.BorderSize = 0;
            this.button_deleteDevice.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button_deleteDevice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button_deleteDevice.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_deleteDevice.Name = "button_deleteDevice";
            this.button_deleteDevice.OnHoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(235)))));
            this.button_deleteDevice.OnHoverButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(235)))));
            this.button_deleteDevice.OnHoverTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(64)))), ((int)(((byte)(38)))));
            this.button_deleteDevice.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(64)))), ((int)(((byte)(38)))));
            this.button_deleteDevice.UseVisualStyleBackColor = false;
            this.button_deleteDevice.Click += new System.EventHandler(this.button_deleteDevice_Click);
            this.button_deleteDevice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_deleteDevice_MouseDown);
            this.button_deleteDevice.MouseEnter += new System.EventHandler(this.button_deleteDevice_MouseEnter);
            this.button_deleteDevice.MouseLeave += new System.EventHandler(this.button_deleteDevice_MouseLeave);
            this.button_deleteDevice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_deleteDevice_MouseUp);
            // 
            // label_title
            // 
            resources.ApplyResources(this.label_title, "label_title");
            this.label_title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(243)))), ((int)(((byte)(245)))));
            this.label_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.label_title.Name = "label_title";
            // 
            // pictureBox_minimize
            // 
            resources.ApplyResources(this.pictureBox_minimize, "pictureBox_minimize");
            this.pictureBox_minimize.Image = global::DalveTix.Properties.Resources.ic_min_normal;
            this.pictureBox_minimize.Name = "pictureBox_minimize";
            this.pictureBox_minimize.TabStop = false;
            this.pictureBox_minimize.Click += new System.EventHandler(this.pictureBox_minimize_Click);
            this.pictureBox_minimize.MouseEnter += new System.EventHandler(this.pictureBox_minimize_MouseEnter);
            this.pictureBox_minimize.MouseLeave += new System.EventHandler(this.pictureBox_minimize_MouseLeave);
            // 
            // pictureBox_close
            // 
            resources.ApplyResources(this.pictureBox_close, "pictureBox_close");
            this.pictureBox_close.Image = global::DalveTix.Properties.Resources.ic_close_normal;
            this.pictureBox_close.Name = "pictureBox_close";
            this.pictureBox_close.TabStop = false;
            this.pictureBox_close.Click += new System.EventHandler(this.pictureBox_close_Click);
            this.pictureBox_close.MouseEnter += new System.EventHandler(this.pictureBox_close_MouseEnter);
            this.pictureBox_close.MouseLeave += new System.EventHandler(this.pictureBox_close_MouseLeave);
            // 
            // Form_MainKey
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(243)))), ((int)(((byte)(245)))));
            this.ControlBox = false;
            this.Controls.Add(this.label_title);
            this.Controls.Add(this.pictureBox_minimize);
            this.Controls.Add(this.pictureBox_close);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBox__close);
            this.Controls.Add(this.label_close);
            this.Controls.Add(this.label_line5);
            this.Controls.Add(this.label_line4);
            this.Controls.Add(this.label_line3);
            this.Controls.Add(this.label_line2);
            this.Controls.Add(this.label_line1);
            this.Controls.Add(this.pictureBox_displayPanel);
            this.Controls.Add(this.pictureBox_currentLastSwitch);
            this.Controls.Add(this.pictureBox_currentEraserSwitch);
            this.Controls.Add(this.label_firmwareVersionValue);
            this.Controls.Add(this.label_hardwareVersionValue);
            this.Controls.Add(this.label_typeValue);
            this.Controls.Add(this.label_serialNumberValue);
            this.Controls.Add(this.label_softwareVersion);
            this.Controls.Add(this.label_currentEraserSwitch);
            this.Controls.Add(this.label_currentLastSwitch);
            this.Controls.Add(this.button_deleteDevice);
            this.Controls.Add(this.label_firmwareVersion);
            this.Controls.Add(this.label_hardwareVersion);
            this.Controls.Add(this.label_serialNumber);
            this.Controls.Add(this.label_productInfo);
            this.Controls.Add(this.label_displayPanel);
            this.Controls.Add(this.label_buttonSettings);
            this.Controls.Add(this.label_type);
            this.Controls.Add(this.label_softwareVersionValue);
            this.Controls.Add(this.label_batteryVolume);
            this.Controls.Add(this.pictureBox_batteryPicture);
            this.Controls.Add(this.pictureBox_penPicture);
            this.Controls.Add(this.pictureBox_bg2);
            this.Controls.Add(this.pictureBox_bg3);
            this.Controls.Add(this.pictureBox_bg1);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form_MainKey";
            this.ShowInTaskbar = false;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_MainKey_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_MainKey_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form_MainKey_MouseUp);
            this.Resize += new System.EventHandler(this.Form_Main_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_batteryPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_penPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_virtualBtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bg3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bg1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bg2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_currentEraserSwitch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_currentLastSwitch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_displayPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox__close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_minimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_close)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
