namespace SolvoRio.Communicator.Webservice_Controller
{
    partial class TestConnection
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ListBox listBox1;
        private DevExpress.XtraEditors.SimpleButton butTest;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton butExit;
        private DevExpress.XtraEditors.GroupControl groupControl_State;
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.butTest = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.butExit = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_State = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_State)).BeginInit();
            this.groupControl_State.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(5, 23);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(335, 251);
            this.listBox1.TabIndex = 1;
            // 
            // butTest
            // 
            this.butTest.Image = global::SolvoRio.Communicator.Webservice_Controller.Properties.Resources.flash;
            this.butTest.Location = new System.Drawing.Point(13, 32);
            this.butTest.Name = "butTest";
            this.butTest.Size = new System.Drawing.Size(99, 34);
            this.butTest.TabIndex = 2;
            this.butTest.Text = "Test Now";
            this.butTest.Click += new System.EventHandler(this.butTest_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.butExit);
            this.groupControl1.Controls.Add(this.butTest);
            this.groupControl1.Location = new System.Drawing.Point(353, 2);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(126, 138);
            this.groupControl1.TabIndex = 3;
            // 
            // butExit
            // 
            this.butExit.Image = global::SolvoRio.Communicator.Webservice_Controller.Properties.Resources.exit;
            this.butExit.Location = new System.Drawing.Point(14, 73);
            this.butExit.Name = "butExit";
            this.butExit.Size = new System.Drawing.Size(99, 34);
            this.butExit.TabIndex = 3;
            this.butExit.Text = "Exit";
            this.butExit.Click += new System.EventHandler(this.butExit_Click);
            // 
            // groupControl_State
            // 
            this.groupControl_State.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.groupControl_State.Controls.Add(this.listBox1);
            this.groupControl_State.Location = new System.Drawing.Point(2, 2);
            this.groupControl_State.Name = "groupControl_State";
            this.groupControl_State.Size = new System.Drawing.Size(345, 284);
            this.groupControl_State.TabIndex = 4;
            this.groupControl_State.Text = "Status";
            // 
            // TestConnection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(491, 295);
            this.ControlBox = false;
            this.Controls.Add(this.groupControl_State);
            this.Controls.Add(this.groupControl1);
            this.Name = "TestConnection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Test Connection";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_State)).EndInit();
            this.groupControl_State.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
