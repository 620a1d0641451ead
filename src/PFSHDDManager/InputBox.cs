/*
 * Shows a borderless modal prompt with one text box and OK and Cancel buttons, and returns the
 * dialog result. The Show overloads put the prompt in the label, move the text box to start where
 * the label ends, right-align the buttons under it, then block in ShowDialog. OK stays disabled
 * until the box holds non-blank text. Clicking OK copies the input into the public Text field, so
 * callers read Text only after Show returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PFSHDDManager
{
    public class InputBox : System.Windows.Forms.Form
    {
        protected InputType InputMode;
        private Button BTN_OK;
        private Button BTN_Cancel;
        private System.Collections.Generic.List<TextBox> TXTBX;
        private System.Collections.Generic.List<Label> LBL;
        private Label LBL_TXT;
        private TextBox TXTBX_Input;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;

        public InputBox()
        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Hides Form.Text, so assigning Text here stores the entered value and leaves the window
        /// caption alone. It stays null until OK is clicked.
        /// </summary>
        public new string Text;

        protected enum InputType
        {
            Text,
            Number
        };
        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    components?.Dispose();
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BTN_OK = new System.Windows.Forms.Button();
            this.BTN_Cancel = new System.Windows.Forms.Button();
            this.LBL_TXT = new System.Windows.Forms.Label();
            this.TXTBX_Input = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // BTN_OK
            // 
            this.BTN_OK.Enabled = false;
            this.BTN_OK.Location = new System.Drawing.Point(112, 32);
            this.BTN_OK.Name = "BTN_OK";
            this.BTN_OK.Size = new System.Drawing.Size(75, 23);
            this.BTN_OK.TabIndex = 3;
            this.BTN_OK.Text = "OK";
            this.BTN_OK.UseVisualStyleBackColor = true;
            this.BTN_OK.Click += new System.EventHandler(this.BTN_OK_Click);
            // 
            // BTN_Cancel
            // 
            this.BTN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BTN_Cancel.Location = new System.Drawing.Point(192, 32);
            this.BTN_Cancel.Name = "BTN_Cancel";
            this.BTN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BTN_Cancel.TabIndex = 2;
            this.BTN_Cancel.Text = "Cancel";
            this.BTN_Cancel.UseVisualStyleBackColor = true;
            this.BTN_Cancel.Click += new System.EventHandler(this.BTN_Cancel_Click);
            // 
            // LBL_TXT
            // 
            this.LBL_TXT.AutoSize = true;
            this.LBL_TXT.Location = new System.Drawing.Point(8, 12);
            this.LBL_TXT.Name = "LBL_TXT";
            this.LBL_TXT.Size = new System.Drawing.Size(59, 13);
            this.LBL_TXT.TabIndex = 0;
            this.LBL_TXT.Text = "Enter Text:";
            // 
            // TXTBX_Input
            // 
            this.TXTBX_Input.Location = new System.Drawing.Point(64, 8);
            this.TXTBX_Input.Name = "TXTBX_Input";
            this.TXTBX_Input.Size = new System.Drawing.Size(200, 20);
            this.TXTBX_Input.TabIndex = 1;
            this.TXTBX_Input.CursorChanged += new System.EventHandler(this.TXTBX_Input_TextChanged);
            this.TXTBX_Input.TextChanged += new System.EventHandler(this.TXTBX_Input_TextChanged);
            // 
            // InputBox
            // 
            this.AcceptButton = this.BTN_OK;
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.BTN_Cancel;
            this.ClientSize = new System.Drawing.Size(290, 66);
            this.ControlBox = false;
            this.Controls.Add(this.TXTBX_Input);
            this.Controls.Add(this.LBL_TXT);
            this.Controls.Add(this.BTN_Cancel);
            this.Controls.Add(this.BTN_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputBox";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public DialogResult Show(string prompt, string defaultText)
        {
            this.LBL_TXT.Text = prompt;
            // Worked layout with a label width of 59: the box moves to X 8+59=67, Cancel to
            // 67+200-75=192 and OK to 192-75=117, so the buttons end flush with the box's right
            // edge.
            this.TXTBX_Input.Location = new Point(this.LBL_TXT.Location.X + this.LBL_TXT.Size.Width, this.TXTBX_Input.Location.Y);
            this.BTN_Cancel.Location = new Point(this.TXTBX_Input.Location.X + this.TXTBX_Input.Size.Width - this.BTN_Cancel.Size.Width, 32);
            this.BTN_OK.Location = new Point(this.BTN_Cancel.Location.X - this.BTN_OK.Size.Width, this.BTN_Cancel.Location.Y);

            // Setting the text raises TextChanged, so a non-blank default enables OK at once.
            this.TXTBX_Input.Text = defaultText;
            this.ShowDialog();
            return this.DialogResult;
        }

        public DialogResult Show(string prompt)
        {
            // Leaves any earlier text in the box, so a reused instance shows the previous input.
            this.LBL_TXT.Text = prompt;
            this.TXTBX_Input.Location = new Point(this.LBL_TXT.Location.X + this.LBL_TXT.Size.Width, this.TXTBX_Input.Location.Y);
            this.BTN_Cancel.Location = new Point(this.TXTBX_Input.Location.X + this.TXTBX_Input.Size.Width - this.BTN_Cancel.Size.Width, 32);
            this.BTN_OK.Location = new Point(this.BTN_Cancel.Location.X - this.BTN_OK.Size.Width, this.BTN_Cancel.Location.Y);
            this.ShowDialog();
            return this.DialogResult;
        }

        /// <summary>
        /// Skips the relayout, so the controls stay where the designer or an earlier Show left
        /// them.
        /// </summary>
        public new DialogResult Show()
        {
            this.ShowDialog();

            return this.DialogResult;
        }

        private void BTN_OK_Click(object sender, EventArgs e)
        {
            this.Text = this.TXTBX_Input.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void BTN_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void TXTBX_Input_TextChanged(object sender, EventArgs e)
        {
            // Trimming keeps OK disabled for empty or whitespace-only input, such as three spaces.
            this.BTN_OK.Enabled = !string.IsNullOrEmpty(this.TXTBX_Input.Text.Trim());
        }
    }
}
