using Microsoft.VisualBasic;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace WindowsApplication1
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class Form1 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        [DebuggerNonUserCode()]
        public Form1()
        {
            Load += Form1_Load;
            InitializeComponent();
        }

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is object)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            TextBox1 = new TextBox();
            Button1 = new Button();
            Button2 = new Button();
            TextBox2 = new TextBox();
            GroupBox1 = new GroupBox();
            PictureBox1 = new PictureBox();
            Button3 = new Button();
            Button4 = new Button();
            Timer1 = new Timer(components);
            Label1 = new Label();
            Label2 = new Label();
            GroupBox2 = new GroupBox();
            PictureBox2 = new PictureBox();
            TextBox3 = new TextBox();
            Button5 = new Button();
            Button6 = new Button();
            TextBox4 = new TextBox();
            Label3 = new Label();
            Button7 = new Button();
            GroupBox1.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize )PictureBox1).BeginInit();
            GroupBox2.SuspendLayout();
            (( System.ComponentModel.ISupportInitialize )PictureBox2).BeginInit();
            SuspendLayout();
            // 
            // TextBox1
            // 
            TextBox1.BackColor = SystemColors.Control;
            TextBox1.ForeColor = Color.Red;
            TextBox1.Location = new Point(64, 19);
            TextBox1.Name = "TextBox1";
            TextBox1.ReadOnly = true;
            TextBox1.Size = new Size(120, 20);
            TextBox1.TabIndex = 0;
            TextBox1.Text = "Select a folder";
            // 
            // Button1
            // 
            Button1.Location = new Point(190, 18);
            Button1.Name = "Button1";
            Button1.Size = new Size(75, 23);
            Button1.TabIndex = 1;
            Button1.Text = "...";
            Button1.UseVisualStyleBackColor = true;
            // 
            // Button2
            // 
            Button2.Location = new Point(190, 44);
            Button2.Name = "Button2";
            Button2.Size = new Size(75, 23);
            Button2.TabIndex = 3;
            Button2.Text = "...";
            Button2.UseVisualStyleBackColor = true;
            // 
            // TextBox2
            // 
            TextBox2.BackColor = SystemColors.Control;
            TextBox2.ForeColor = Color.Red;
            TextBox2.Location = new Point(64, 45);
            TextBox2.Name = "TextBox2";
            TextBox2.ReadOnly = true;
            TextBox2.Size = new Size(120, 20);
            TextBox2.TabIndex = 2;
            TextBox2.Text = "Select an icon";
            // 
            // GroupBox1
            // 
            GroupBox1.Controls.Add(PictureBox1);
            GroupBox1.Controls.Add(TextBox1);
            GroupBox1.Controls.Add(Button2);
            GroupBox1.Controls.Add(Button1);
            GroupBox1.Controls.Add(TextBox2);
            GroupBox1.Location = new Point(6, 7);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new Size(271, 77);
            GroupBox1.TabIndex = 4;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "Path / Icon";
            // 
            // PictureBox1
            // 
            PictureBox1.BorderStyle = BorderStyle.Fixed3D;
            PictureBox1.Location = new Point(6, 20);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(52, 46);
            PictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            PictureBox1.TabIndex = 7;
            PictureBox1.TabStop = false;
            // 
            // Button3
            // 
            Button3.Enabled = false;
            Button3.Location = new Point(196, 90);
            Button3.Name = "Button3";
            Button3.Size = new Size(75, 23);
            Button3.TabIndex = 5;
            Button3.Text = "Apply";
            Button3.UseVisualStyleBackColor = true;
            // 
            // Button4
            // 
            Button4.Location = new Point(6, 222);
            Button4.Name = "Button4";
            Button4.Size = new Size(75, 23);
            Button4.TabIndex = 6;
            Button4.Text = "About";
            Button4.UseVisualStyleBackColor = true;
            // 
            // Timer1
            // 
            Timer1.Enabled = true;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new Point(9, 199);
            Label1.Name = "Label1";
            Label1.Size = new Size(164, 13);
            Label1.TabIndex = 7;
            Label1.Text = "Icon Change v1.4 authorized to:";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new Point(170, 199);
            Label2.Name = "Label2";
            Label2.Size = new Size(11, 13);
            Label2.TabIndex = 8;
            Label2.Text = "-";
            // 
            // GroupBox2
            // 
            GroupBox2.Controls.Add(PictureBox2);
            GroupBox2.Controls.Add(TextBox3);
            GroupBox2.Controls.Add(Button5);
            GroupBox2.Controls.Add(Button6);
            GroupBox2.Controls.Add(TextBox4);
            GroupBox2.Location = new Point(6, 119);
            GroupBox2.Name = "GroupBox2";
            GroupBox2.Size = new Size(271, 77);
            GroupBox2.TabIndex = 9;
            GroupBox2.TabStop = false;
            GroupBox2.Text = "Path Open / Path Save";
            // 
            // PictureBox2
            // 
            PictureBox2.BorderStyle = BorderStyle.Fixed3D;
            PictureBox2.Location = new Point(6, 20);
            PictureBox2.Name = "PictureBox2";
            PictureBox2.Size = new Size(52, 46);
            PictureBox2.SizeMode = PictureBoxSizeMode.CenterImage;
            PictureBox2.TabIndex = 7;
            PictureBox2.TabStop = false;
            // 
            // TextBox3
            // 
            TextBox3.BackColor = SystemColors.Control;
            TextBox3.ForeColor = Color.Red;
            TextBox3.Location = new Point(64, 19);
            TextBox3.Name = "TextBox3";
            TextBox3.ReadOnly = true;
            TextBox3.Size = new Size(120, 20);
            TextBox3.TabIndex = 0;
            TextBox3.Text = "Select a file";
            // 
            // Button5
            // 
            Button5.Location = new Point(190, 44);
            Button5.Name = "Button5";
            Button5.Size = new Size(75, 23);
            Button5.TabIndex = 3;
            Button5.Text = "...";
            Button5.UseVisualStyleBackColor = true;
            // 
            // Button6
            // 
            Button6.Location = new Point(190, 18);
            Button6.Name = "Button6";
            Button6.Size = new Size(75, 23);
            Button6.TabIndex = 1;
            Button6.Text = "...";
            Button6.UseVisualStyleBackColor = true;
            // 
            // TextBox4
            // 
            TextBox4.BackColor = SystemColors.Control;
            TextBox4.ForeColor = Color.Red;
            TextBox4.Location = new Point(64, 45);
            TextBox4.Name = "TextBox4";
            TextBox4.ReadOnly = true;
            TextBox4.Size = new Size(120, 20);
            TextBox4.TabIndex = 2;
            TextBox4.Text = "Select a save path";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.FlatStyle = FlatStyle.System;
            Label3.ForeColor = Color.DarkGray;
            Label3.Location = new Point(9, 90);
            Label3.Name = "Label3";
            Label3.Size = new Size(181, 13);
            Label3.TabIndex = 8;
            Label3.Text = "_____________________________";
            // 
            // Button7
            // 
            Button7.Location = new Point(196, 222);
            Button7.Name = "Button7";
            Button7.Size = new Size(75, 23);
            Button7.TabIndex = 10;
            Button7.Text = "Extract Icon";
            Button7.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(284, 257);
            Controls.Add(Button7);
            Controls.Add(Label3);
            Controls.Add(GroupBox2);
            Controls.Add(Label2);
            Controls.Add(Label1);
            Controls.Add(Button4);
            Controls.Add(Button3);
            Controls.Add(GroupBox1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = (( System.Drawing.Icon )resources.GetObject("$this.Icon"));
            MaximizeBox = false;
            Name = "Form1";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Icon Change v1.4";
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            (( System.ComponentModel.ISupportInitialize )PictureBox1).EndInit();
            GroupBox2.ResumeLayout(false);
            GroupBox2.PerformLayout();
            (( System.ComponentModel.ISupportInitialize )PictureBox2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual System.Windows.Forms.TextBox TextBox1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _TextBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set
            {
                _TextBox1 = value;
            }
        }

        private System.Windows.Forms.TextBox _TextBox1;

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

        internal virtual System.Windows.Forms.Button Button2
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Button2;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set
            {
                EventHandler val = Button2_Click;
                if (_Button2 is object)
                {
                    _Button2.Click -= val;
                }

                _Button2 = value;
                if (_Button2 is object)
                {
                    _Button2.Click += val;
                }
            }
        }

        private System.Windows.Forms.Button _Button2;

        internal virtual System.Windows.Forms.TextBox TextBox2
        {
            [DebuggerNonUserCode()]
            get
            {
                return _TextBox2;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set
            {
                _TextBox2 = value;
            }
        }

        private System.Windows.Forms.TextBox _TextBox2;

        internal virtual System.Windows.Forms.GroupBox GroupBox1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _GroupBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set
            {
                _GroupBox1 = value;
            }
        }

        private System.Windows.Forms.GroupBox _GroupBox1;

        internal virtual System.Windows.Forms.Button Button3
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Button3;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set
            {
                EventHandler val = Button3_Click;
                if (_Button3 is object)
                {
                    _Button3.Click -= val;
                }

                _Button3 = value;
                if (_Button3 is object)
                {
                    _Button3.Click += val;
                }
            }
        }

        private System.Windows.Forms.Button _Button3;

        internal virtual System.Windows.Forms.Button Button4
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Button4;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set
            {
                EventHandler val = Button4_Click;
                if (_Button4 is object)
                {
                    _Button4.Click -= val;
                }

                _Button4 = value;
                if (_Button4 is object)
                {
                    _Button4.Click += val;
                }
            }
        }

        private System.Windows.Forms.Button _Button4;

        internal virtual System.Windows.Forms.Timer Timer1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Timer1;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set
            {
                EventHandler val = Timer1_Tick;
                if (_Timer1 is object)
                {
                    _Timer1.Tick -= val;
                }

                _Timer1 = value;
                if (_Timer1 is object)
                {
                    _Timer1.Tick += val;
                }
            }
        }

        private System.Windows.Forms.Timer _Timer1;

        internal virtual System.Windows.Forms.PictureBox PictureBox1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _PictureBox1;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set
            {
                _PictureBox1 = value;
            }
        }

        private System.Windows.Forms.PictureBox _PictureBox1;

        internal virtual System.Windows.Forms.Label Label1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label1;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set
            {
                _Label1 = value;
            }
        }

        private System.Windows.Forms.Label _Label1;

        internal virtual System.Windows.Forms.Label Label2
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label2;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set
            {
                _Label2 = value;
            }
        }

        private System.Windows.Forms.Label _Label2;

        internal virtual System.Windows.Forms.GroupBox GroupBox2
        {
            [DebuggerNonUserCode()]
            get
            {
                return _GroupBox2;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set
            {
                _GroupBox2 = value;
            }
        }

        private System.Windows.Forms.GroupBox _GroupBox2;

        internal virtual System.Windows.Forms.PictureBox PictureBox2
        {
            [DebuggerNonUserCode()]
            get
            {
                return _PictureBox2;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set
            {
                _PictureBox2 = value;
            }
        }

        private System.Windows.Forms.PictureBox _PictureBox2;

        internal virtual System.Windows.Forms.TextBox TextBox3
        {
            [DebuggerNonUserCode()]
            get
            {
                return _TextBox3;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set
            {
                _TextBox3 = value;
            }
        }

        private System.Windows.Forms.TextBox _TextBox3;

        internal virtual System.Windows.Forms.Button Button5
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Button5;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set
            {
                EventHandler val = Button5_Click;
                if (_Button5 is object)
                {
                    _Button5.Click -= val;
                }

                _Button5 = value;
                if (_Button5 is object)
                {
                    _Button5.Click += val;
                }
            }
        }

        private System.Windows.Forms.Button _Button5;

        internal virtual System.Windows.Forms.Button Button6
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Button6;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set
            {
                EventHandler val = Button6_Click;
                if (_Button6 is object)
                {
                    _Button6.Click -= val;
                }

                _Button6 = value;
                if (_Button6 is object)
                {
                    _Button6.Click += val;
                }
            }
        }

        private System.Windows.Forms.Button _Button6;

        internal virtual System.Windows.Forms.TextBox TextBox4
        {
            [DebuggerNonUserCode()]
            get
            {
                return _TextBox4;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set
            {
                _TextBox4 = value;
            }
        }

        private System.Windows.Forms.TextBox _TextBox4;

        internal virtual System.Windows.Forms.Label Label3
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label3;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set
            {
                _Label3 = value;
            }
        }

        private System.Windows.Forms.Label _Label3;

        internal virtual System.Windows.Forms.Button Button7
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Button7;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
            set
            {
                EventHandler val = Button7_Click;
                if (_Button7 is object)
                {
                    _Button7.Click -= val;
                }

                _Button7 = value;
                if (_Button7 is object)
                {
                    _Button7.Click += val;
                }
            }
        }

        private System.Windows.Forms.Button _Button7;

        private string extract;
        private string save;

        private void Button1_Click(object sender, EventArgs e)
        {
            var myFolderDialog = new FolderBrowserDialog();
            myFolderDialog.SelectedPath = TextBox1.Text;
            myFolderDialog.Description = "Select a folder";
            var dialogResult = myFolderDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
                TextBox1.Text = myFolderDialog.SelectedPath;
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            var myFileDialog = new OpenFileDialog();
            if (TextBox1.Text.Length > 0)
                myFileDialog.InitialDirectory = TextBox1.Text;
            if (TextBox2.Text.Length > 0)
                myFileDialog.FileName = TextBox2.Text;
            else
            {
                myFileDialog.FileName = null;
            }

            myFileDialog.Filter = "Icon files (*.ico)|*.ico|All files (*.*)|*.*";
            myFileDialog.FilterIndex = 1;
            myFileDialog.RestoreDirectory = false;
            var dialogResult = myFileDialog.ShowDialog();
            if (dialogResult == DialogResult.OK)
            {
                try
                {
                    var ico = new Icon(myFileDialog.FileName);
                    PictureBox1.Image = new Bitmap(ico.ToBitmap());
                    ico.Dispose();
                    TextBox2.Text = myFileDialog.FileName;
                }
                catch (Exception)
                {
                    MessageBox.Show("Please enter a valid icon path", "No Icon Selected", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void Button3_Click(object sender, EventArgs e)
        {
            if (TextBox1.Text == "Select a folder")
            {
                Interaction.MsgBox("Wrong path. Please select a correct folder path and try again");
            }
            else
            {
                var dialogResult = MessageBox.Show("The icon of the specified folder will be changed. Do you wish to Continue?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (dialogResult == DialogResult.Yes)
                {
                    try
                    {
                        if (TextBox1.Text.Length > 0)
                        {
                            if (System.IO.File.Exists(TextBox2.Text))
                            {
                                // call the folder icon creator
                                var folderIcon = new FolderIcons.FolderIcon(TextBox1.Text);
                                folderIcon.CreateFolderIcon(TextBox2.Text, "");
                                MessageBox.Show("Icon assigned to folder", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("Please enter a valid icon path", "No Icon Selected", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Please enter a valid folder path", "No Folder Selected", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                    catch (Exception)
                    {
                        Interaction.MsgBox("Unknown error has occured");
                    }
                }
            }
        }

        private void Button4_Click(object sender, EventArgs e)
        {
            WindowsApplication1.My.MyProject.Forms.About.Show();
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            if (TextBox1.Text == "Select a folder")
            {
                Button3.Enabled = false;
            }
            else if (TextBox2.Text == "Select an icon")
            {
                Button3.Enabled = false;
            }
            else
            {
                Button3.Enabled = true;
            }

            if (TextBox3.Text == "Select a file")
            {
                Button7.Enabled = false;
            }
            else if (TextBox4.Text == "Select a save path")
            {
                Button7.Enabled = false;
            }
            else
            {
                Button7.Enabled = true;
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // returns the current logged in user
            Label2.Text = Environment.UserName;
        }

        private void Button6_Click(object sender, EventArgs e)
        {
            // open file dialog for choosing executable
            var myFileDialog = new OpenFileDialog();
            myFileDialog.FileName = "Select a file";
            myFileDialog.Filter = "EXE Files (*.exe)|*.exe|All Files (*.*)|*.*";
            if (myFileDialog.ShowDialog() == DialogResult.OK)
            {
                PictureBox2.Image = Icon.ExtractAssociatedIcon(myFileDialog.FileName).ToBitmap();
                extract = myFileDialog.FileName;
                TextBox3.Text = myFileDialog.FileName;
            }
        }

        private void Button5_Click(object sender, EventArgs e)
        {
            // display save file dialog
            // to allow user to save a copy of the icon
            var SaveFile = new SaveFileDialog();
            SaveFile.FileName = "icon1";
            SaveFile.Filter = "Icon File (*.ico)|*.ico";
            if (SaveFile.ShowDialog() == DialogResult.OK)
            {
                save = SaveFile.FileName;
                TextBox4.Text = SaveFile.FileName;
            }
        }

        private void Button7_Click(object sender, EventArgs e)
        {
            // icon extraction and saving
            try
            {
                var bitmap = new Bitmap(PictureBox2.Image);
                var icon = System.Drawing.Icon.FromHandle(bitmap.GetHicon());
                var stream = new System.IO.FileStream(save, System.IO.FileMode.CreateNew);
                icon.Save(stream);
                stream.Close();
                MessageBox.Show("Icon has been successfully extracted", "Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                Interaction.MsgBox("The following error has occurred: \r\n\r\n" + ex.ToString());
            }
        }
    }
}
