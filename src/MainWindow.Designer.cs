namespace NetSpeed
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class MainWindow
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();

            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainWindow));

            this.lblSpeedLbl = new Label();
            this.lblSpeed = new Label();
            this.lblSrLbl = new Label();
            this.lblSr = new Label();
            this.timerMain = new Timer(this.components);
            this.lblDlLbl = new Label();
            this.lblUlLbl = new Label();
            this.lblDl = new Label();
            this.lblUl = new Label();
            this.notifyMain = new NotifyIcon(this.components);
            this.cbNotify = new CheckBox();
            this.lblName = new Label();
            this.menuMain = new MenuStrip();
            this.menuFile = new ToolStripMenuItem();
            this.menuReload = new ToolStripMenuItem();
            this.menuExit = new ToolStripMenuItem();
            this.menuInterfaces = new ToolStripMenuItem();
            this.menuMain.SuspendLayout();
            this.SuspendLayout();
            this.lblSpeedLbl.Location = new Point(5, 90);
            this.lblSpeedLbl.Margin = new Padding(4, 0, 4, 0);
            this.lblSpeedLbl.Name = "lblSpeedLbl";
            this.lblSpeedLbl.Size = new Size(50, 20);
            this.lblSpeedLbl.TabIndex = 0;
            this.lblSpeedLbl.Text = "Speed";
            this.lblSpeedLbl.TextAlign = ContentAlignment.MiddleRight;
            this.lblSpeed.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lblSpeed.ForeColor = Color.DarkBlue;
            this.lblSpeed.Location = new Point(75, 90);
            this.lblSpeed.Margin = new Padding(4, 0, 4, 0);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new Size(170, 20);
            this.lblSpeed.TabIndex = 1;
            this.lblSpeed.Text = "0";
            this.lblSpeed.TextAlign = ContentAlignment.MiddleLeft;
            this.lblSrLbl.Location = new Point(5, 115);
            this.lblSrLbl.Margin = new Padding(4, 0, 4, 0);
            this.lblSrLbl.Name = "lblSrLbl";
            this.lblSrLbl.Size = new Size(50, 20);
            this.lblSrLbl.TabIndex = 2;
            this.lblSrLbl.Text = "S/R";
            this.lblSrLbl.TextAlign = ContentAlignment.MiddleRight;
            this.lblSr.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lblSr.Location = new Point(75, 115);
            this.lblSr.Margin = new Padding(4, 0, 4, 0);
            this.lblSr.Name = "lblSr";
            this.lblSr.Size = new Size(170, 19);
            this.lblSr.TabIndex = 4;
            this.lblSr.Text = "0";
            this.lblSr.TextAlign = ContentAlignment.MiddleLeft;
            this.timerMain.Enabled = true;
            this.timerMain.Interval = 1000;
            this.timerMain.Tick += new EventHandler(this.tmrRefresh_Tick);
            this.lblDlLbl.Location = new Point(5, 165);
            this.lblDlLbl.Margin = new Padding(4, 0, 4, 0);
            this.lblDlLbl.Name = "lblDlLbl";
            this.lblDlLbl.Size = new Size(50, 20);
            this.lblDlLbl.TabIndex = 6;
            this.lblDlLbl.Text = "DL";
            this.lblDlLbl.TextAlign = ContentAlignment.MiddleRight;
            this.lblUlLbl.Location = new Point(5, 140);
            this.lblUlLbl.Margin = new Padding(4, 0, 4, 0);
            this.lblUlLbl.Name = "lblUlLbl";
            this.lblUlLbl.Size = new Size(50, 20);
            this.lblUlLbl.TabIndex = 7;
            this.lblUlLbl.Text = "UL";
            this.lblUlLbl.TextAlign = ContentAlignment.MiddleRight;
            this.lblDl.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lblDl.ForeColor = Color.DarkRed;
            this.lblDl.Location = new Point(75, 165);
            this.lblDl.Margin = new Padding(4, 0, 4, 0);
            this.lblDl.Name = "lblDl";
            this.lblDl.Size = new Size(150, 20);
            this.lblDl.TabIndex = 8;
            this.lblDl.Text = "0";
            this.lblDl.TextAlign = ContentAlignment.MiddleLeft;
            this.lblUl.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lblUl.ForeColor = Color.DarkGreen;
            this.lblUl.Location = new Point(75, 140);
            this.lblUl.Margin = new Padding(4, 0, 4, 0);
            this.lblUl.Name = "lblUl";
            this.lblUl.Size = new Size(170, 20);
            this.lblUl.TabIndex = 9;
            this.lblUl.Text = "0";
            this.lblUl.TextAlign = ContentAlignment.MiddleLeft;
            this.notifyMain.BalloonTipIcon = ToolTipIcon.Info;
            this.notifyMain.Text = "NetSpeed";
            this.notifyMain.Visible = true;
            this.notifyMain.BalloonTipClicked += new EventHandler(this.CloseApp);
            this.cbNotify.AutoSize = true;
            this.cbNotify.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.cbNotify.Location = new Point(183, 3);
            this.cbNotify.Margin = new Padding(2);
            this.cbNotify.Name = "cbNotify";
            this.cbNotify.RightToLeft = RightToLeft.Yes;
            this.cbNotify.Size = new Size(72, 24);
            this.cbNotify.TabIndex = 10;
            this.cbNotify.Text = "Notify";
            this.cbNotify.TextAlign = ContentAlignment.MiddleRight;
            this.cbNotify.UseVisualStyleBackColor = true;
            this.lblName.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lblName.ForeColor = Color.DimGray;
            this.lblName.Location = new Point(5, 30);
            this.lblName.Margin = new Padding(4, 0, 4, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(255, 55);
            this.lblName.TabIndex = 11;
            this.lblName.Text = "Network";
            this.lblName.TextAlign = ContentAlignment.TopCenter;
            this.menuMain.Items.AddRange(new ToolStripItem[] {
            this.menuFile,
            this.menuInterfaces});
            this.menuMain.Location = new Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new Size(267, 28);
            this.menuMain.TabIndex = 12;
            this.menuMain.Text = "Menu";
            this.menuFile.DropDownItems.AddRange(new ToolStripItem[] {
            this.menuReload,
            this.menuExit});
            this.menuFile.Name = "menuFile";
            this.menuFile.Size = new Size(44, 24);
            this.menuFile.Text = "File";
            this.menuReload.Image = global::NetSpeed.Properties.Resources.Refresh;
            this.menuReload.Name = "menuReload";
            this.menuReload.Size = new Size(125, 24);
            this.menuReload.Text = "Reload";
            this.menuReload.Click += new EventHandler(this.ReloadApp);
            this.menuExit.Image = global::NetSpeed.Properties.Resources.Close;
            this.menuExit.Name = "menuExit";
            this.menuExit.Size = new Size(125, 24);
            this.menuExit.Text = "Exit";
            this.menuExit.Click += new EventHandler(this.CloseApp);
            this.menuInterfaces.Name = "menuInterfaces";
            this.menuInterfaces.Size = new Size(85, 24);
            this.menuInterfaces.Text = "Interfaces";
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(267, 210);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.cbNotify);
            this.Controls.Add(this.lblUl);
            this.Controls.Add(this.lblDl);
            this.Controls.Add(this.lblUlLbl);
            this.Controls.Add(this.lblDlLbl);
            this.Controls.Add(this.lblSr);
            this.Controls.Add(this.lblSrLbl);
            this.Controls.Add(this.lblSpeed);
            this.Controls.Add(this.lblSpeedLbl);
            this.Controls.Add(this.menuMain);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MainMenuStrip = this.menuMain;
            this.Margin = new Padding(4);
            this.MaximizeBox = false;
            this.Name = "MainWindow";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "NetSpeed - Solsadex";
            this.TopMost = true;
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lblSpeedLbl;
        private Label lblSpeed;
        private Label lblSrLbl;
        private Label lblSr;
        private Timer timerMain;
        private Label lblDlLbl;
        private Label lblUlLbl;
        private Label lblDl;
        private Label lblUl;
        private NotifyIcon notifyMain;
        private CheckBox cbNotify;
        private Label lblName;
        private MenuStrip menuMain;
        private ToolStripMenuItem menuFile;
        private ToolStripMenuItem menuReload;
        private ToolStripMenuItem menuInterfaces;
        private ToolStripMenuItem menuExit;
    }
}
