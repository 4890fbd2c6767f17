namespace _ControlCorteSections
{
    partial class ControlCorteSections
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlCorteSections));
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.pictureBoxOptions = new System.Windows.Forms.PictureBox();
            this.labelInfoReg = new System.Windows.Forms.Label();
            this.labelInfoSec = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 19200;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // pictureBoxOptions
            // 
            this.pictureBoxOptions.BackColor = System.Drawing.Color.Gold;
            resources.ApplyResources(this.pictureBoxOptions, "pictureBoxOptions");
            this.pictureBoxOptions.Name = "pictureBoxOptions";
            this.pictureBoxOptions.Click += new System.EventHandler(this.pictureBoxOptions_Click);
            // 
            // labelInfoReg
            // 
            resources.ApplyResources(this.labelInfoReg, "labelInfoReg");
            this.labelInfoReg.ForeColor = System.Drawing.Color.White;
            this.labelInfoReg.Name = "labelInfoReg";
            // 
            // labelInfoSec
            // 
            resources.ApplyResources(this.labelInfoSec, "labelInfoSec");
            this.labelInfoSec.ForeColor = System.Drawing.Color.White;
            this.labelInfoSec.Name = "labelInfoSec";
            // 
            // ControlCorteSections
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Gray;
            this.Controls.Add(this.labelInfoSec);
            this.Controls.Add(this.labelInfoReg);
            this.Controls.Add(this.pictureBoxOptions);
            this.Name = "ControlCorteSections";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);

        }

        #endregion

        private System.IO.Ports.SerialPort serialPort1;
        public System.Windows.Forms.PictureBox pictureBoxOptions;
        public System.Windows.Forms.Label labelInfoReg;
        public System.Windows.Forms.Label labelInfoSec;
    }
}
