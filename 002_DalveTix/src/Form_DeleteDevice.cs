/*
 * A modal confirmation dialog owned by the pen settings window. Both buttons only set
 * DialogResult, and Delete first removes the pen element. All undoing of the masking runs in
 * FormClosed, so both ways out share it.
 */
using System;
using System.Windows.Forms;
using DalveTix.CustomerControls;

namespace DalveTix
{
    /// <summary>
    /// Asks whether to delete the pen. The pen service has no call that unpairs a pen, so deleting
    /// it means the program forgets it: Delete removes the Pen element from the settings file and
    /// closes the settings window too; Cancel only closes this dialog. Either way the masking that
    /// the settings window set up is undone.
    /// </summary>
    public class Form_DeleteDevice : Form
    {
        private System.Windows.Forms.Label label_question;
        private RoundedButton button_delete;
        private RoundedButton button_cancel;

        public Form_DeleteDevice(Form_MainKey owner)
        {
            InitializeComponent();
            // FormClosed casts Owner back to Form_MainKey, so the owner has to stay the settings
            // window passed in here.
            Owner = owner;
        }

        private void button_delete_Click(object sender, EventArgs e)
        {
            XmlOperator.Instance.RemovePenEle();
            // Setting DialogResult on a modal dialog ends its modal loop, which then raises
            // FormClosed.
            DialogResult = DialogResult.OK;
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void Form_DeleteDevice_FormClosed(object sender, FormClosedEventArgs e)
        {
            Form_MainKey form_MainKey = (Form_MainKey)Owner;
            // The masking flag is static. It is cleared for Cancel as well as Delete, before the
            // overlay is hidden and the pen picture is shown again.
            Form_MainKey.SetIsShowMaskingLayer(false);
            Opaque.GetOpaque().HideOpaqueLayer();
            form_MainKey.SetPictureBox_penPicture(true);
            if (DialogResult == DialogResult.OK)
            {
                // Closed once this dialog's modal loop has ended.
                form_MainKey.BeginInvoke(new MethodInvoker(form_MainKey.Close));
            }
        }

        private void InitializeComponent()
        {
            this.label_question = new System.Windows.Forms.Label();
            this.button_delete = new RoundedButton();
            this.button_cancel = new RoundedButton();
            this.SuspendLayout();
            // 
            // label_question
            // 
            this.label_question.Location = new System.Drawing.Point(0, 30);
            this.label_question.Name = "label_question";
            this.label_question.Size = new System.Drawing.Size(300, 24);
            this.label_question.Text = "Delete this pen?";
            this.label_question.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_question.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            // 
            // button_delete
            // 
            this.button_delete.BackColor = System.Drawing.Color.White;
            this.button_delete.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(64)))), ((int)(((byte)(38)))));
            this.button_delete.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(64)))), ((int)(((byte)(38)))));
            this.button_delete.OnHoverBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(52)))), ((int)(((byte)(30)))));
            this.button_delete.OnHoverButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(52)))), ((int)(((byte)(30)))));
            this.button_delete.OnHoverTextColor = System.Drawing.Color.White;
            this.button_delete.TextColor = System.Drawing.Color.White;
            this.button_delete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_delete.Location = new System.Drawing.Point(30, 80);
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new System.Drawing.Size(110, 36);
            this.button_delete.Text = "Delete";
            this.button_delete.Click += new System.EventHandler(this.button_delete_Click);
            // 
            // button_cancel
            // 
            this.button_cancel.BackColor = System.Drawing.Color.White;
            this.button_cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(235)))));
            this.button_cancel.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(233)))), ((int)(((byte)(235)))));
            this.button_cancel.OnHoverBorderColor = System.Drawing.ColorTranslator.FromHtml("#D9D9D9");
            this.button_cancel.OnHoverButtonColor = System.Drawing.ColorTranslator.FromHtml("#D9D9D9");
            this.button_cancel.OnHoverTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.button_cancel.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(25)))), ((int)(((byte)(25)))));
            this.button_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_cancel.Location = new System.Drawing.Point(160, 80);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(110, 36);
            this.button_cancel.Text = "Cancel";
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // Form_DeleteDevice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(300, 140);
            this.ControlBox = false;
            this.Controls.Add(this.label_question);
            this.Controls.Add(this.button_delete);
            this.Controls.Add(this.button_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Form_DeleteDevice";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_DeleteDevice_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
