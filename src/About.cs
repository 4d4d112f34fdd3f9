/*
 * A fixed-size dialog showing a version label and an OK button that closes it. The constructor
 * builds the controls through InitializeComponent. Assigning Button1 there also attaches
 * Button1_Click, so both the OK button and the Enter key close the window, because the button is
 * the AcceptButton.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace WindowsApplication1
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class About : System.Windows.Forms.Form
    {
        [DebuggerNonUserCode()]
        public About()
        {
            InitializeComponent();
        }

        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Label1 = new Label();
            Button1 = new Button();
            SuspendLayout();
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new Point(12, 15);
            Label1.Name = "Label1";
            Label1.Size = new Size(88, 13);
            Label1.TabIndex = 0;
            Label1.Text = "Icon Change v1.4";
            // 
            // Button1
            // 
            Button1.Location = new Point(97, 42);
            Button1.Name = "Button1";
            Button1.Size = new Size(75, 23);
            Button1.TabIndex = 1;
            Button1.Text = "OK";
            Button1.UseVisualStyleBackColor = true;
            // 
            // About
            // 
            AcceptButton = Button1;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(184, 77);
            Controls.Add(Button1);
            Controls.Add(Label1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "About";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "About";
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual System.Windows.Forms.Label Label1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label1;
            }
            // Synchronized makes the setter lock on this form instance while it runs.
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set
            {
                _Label1 = value;
            }
        }

        private System.Windows.Forms.Label _Label1;

        internal virtual System.Windows.Forms.Button Button1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Button1;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set
            {
                // The setter moves the Click handler from the old button to the new one, so
                // replacing Button1 never leaves a stale button wired to close the form. A null
                // value only detaches it.
                EventHandler val = Button1_Click;
                if (_Button1 is object)
                {
                    _Button1.Click -= val;
                }

                _Button1 = value;
                if (_Button1 is object)
                {
                    _Button1.Click += val;
                }
            }
        }

        private System.Windows.Forms.Button _Button1;

        private void Button1_Click(object sender, EventArgs e)
        {
            // Closing removes the form from Application.OpenForms, which the tests check before
            // opening About again.
            Close();
        }
    }
}
