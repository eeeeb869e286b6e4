using System;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace NetSpeed
{
    public partial class MainWindow : Form
    {
        // globals
        int iInterface = 0;
        /// <summary>
        /// iInterface counts only listed adapters; iInterfaceIndex counts all of them.
        /// </summary>
        int iInterfaceIndex = 0;
        int iInterfaceUp = 0;
        /// <summary>
        /// -1 means no adapter found Up yet; the constructor then falls back to index 0.
        /// </summary>
        int iFirstUp = -1;
        long  lngBytesSend = 0, lngBytesReceived = 0;
        NetworkInterface oInterface;

        public MainWindow()
        {
            InitializeComponent();

            // disable main timer
            // The designer enables timerMain; stopping it keeps Tick from reading oInterface
            // before one is chosen.
            timerMain.Stop();

            // collect interfaces
            foreach (NetworkInterface oInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                // add to menu
                MenuInterfacesAdd(oInterface);
            }

            // display amount of interfaces
            if (0 < iInterface)
            {
                // Shows up and listed counts, e.g. "Interfaces (2/5)".
                menuInterfaces.Text += " (" + iInterfaceUp.ToString();
                menuInterfaces.Text += "/" + iInterface.ToString() + ")";

                // initial interface
                if (-1 == iFirstUp)
                {
                    // first interface 
                    iFirstUp = 0;
                }
                
                // select first interface
                SelectInterface(iFirstUp);
            }
            else
            {
                // IsDown never reads oInterface, so it runs while none is selected.
                IsDown();
            }
        }

        void  MenuInterfacesAdd(NetworkInterface anInterface)
        {
            // skip tunnel interfaces
            if (anInterface.NetworkInterfaceType.ToString() != "Tunnel")
            {
                ToolStripMenuItem mnuItem;
                mnuItem = new ToolStripMenuItem(anInterface.OperationalStatus.ToString() + ": " + anInterface.Name);
                mnuItem.ForeColor = Color.DarkGray;
                // Tag holds the adapter's position in GetAllNetworkInterfaces(), which
                // SelectInterface(int) indexes into again.
                mnuItem.Tag = iInterfaceIndex;
                mnuItem.Click += new EventHandler(SelectInterface);
                mnuItem.Image = NetSpeed.Properties.Resources.button_red;
                // highlight active interface
                if (anInterface.OperationalStatus.ToString() == "Up")
                {
                    mnuItem.ForeColor = Color.Black;
                    mnuItem.Image = NetSpeed.Properties.Resources.button_green;
                    iInterfaceUp++;
                    if (-1 == iFirstUp) 
                    {
                        iFirstUp = iInterfaceIndex;
                    }
                }
                // add to interfaces in menu
                menuInterfaces.DropDownItems.Add(mnuItem);
                iInterface++;
            }
            // Counted for every adapter, tunnels included, so tags stay aligned with that array
            // even though tunnels get no menu item.
            iInterfaceIndex++;
        }

        /// <summary>
        /// Resets lblName to the name alone; IsUp and IsDown then append lines with "\r".
        /// </summary>
        void SelectInterface()
        {
            // hide ip addresses
            lblName.Text = oInterface.Name;
            // IsUp reuses this title as the balloon title.
            this.Text = "NetSpeed " + oInterface.OperationalStatus.ToString() + " " + oInterface.Name;

            // check if up
            if (oInterface.OperationalStatus.ToString() == "Up")
            {
                IsUp();
            }
            else
            {
                IsDown();
            }
        }

        // select by ID
        void SelectInterface(int iId)
        {
            NetworkInterface[] aInterfaces = NetworkInterface.GetAllNetworkInterfaces();
            // check if Id exists
            if (iId < aInterfaces.Length && null != aInterfaces[iId])
            {
                // get interface by id
                oInterface = aInterfaces[iId];

                // select interface
                SelectInterface();
            }
        }

        // select by tag
        void SelectInterface(object sender, EventArgs e)
        {
            // sender is the menu item
            ToolStripMenuItem mnuItem = sender as ToolStripMenuItem;

            SelectInterface((int)mnuItem.Tag);
        }

        void  IsUp()
        {
            // check if IPv6
            if (1 < oInterface.GetIPProperties().UnicastAddresses.Count && null != oInterface.GetIPProperties().UnicastAddresses[1].Address)
            {
                // show address
                lblName.Text += "\r" + oInterface.GetIPProperties().UnicastAddresses[1].Address.ToString();
                if (null != oInterface.GetIPProperties().UnicastAddresses[1].IPv4Mask)
                {
                    // show mask
                    lblName.Text += "\r" + oInterface.GetIPProperties().UnicastAddresses[1].IPv4Mask.ToString();
                }
            }
            else if (0 < oInterface.GetIPProperties().UnicastAddresses.Count)
            {
                // show address
                lblName.Text += "\r" + oInterface.GetIPProperties().UnicastAddresses[0].Address.ToString();
            }
            // count from this adapter's current totals
            lngBytesSend = oInterface.GetIPv4Statistics().BytesSent;
            lngBytesReceived = oInterface.GetIPv4Statistics().BytesReceived;
            // enable main timer
            timerMain.Start();

            // fill notify
            notifyMain.BalloonTipTitle = this.Text;

            // enable checkbox
            lblName.ForeColor = Color.Black;
            cbNotify.Enabled = true;
            // Height 210 shows the statistics rows, which start at y 90.
            this.ClientSize = new Size(267, 210);
        }

        void IsDown()
        {
            // disable main timer
            timerMain.Stop();

            // adapt fonts
            lblName.ForeColor = Color.Gray;
            lblName.Text += "\rDown";

            // disable notify
            // Unchecked first so no balloon shows while down.
            cbNotify.Checked = false;
            cbNotify.Enabled = false;
            // Height 80 cuts off everything from the statistics rows down.
            this.ClientSize = new Size(267, 80);
        }

        private void tmrRefresh_Tick(object sender, EventArgs e)
        {
            IPv4InterfaceStatistics stats;

            // get statistics
            stats = oInterface.GetIPv4Statistics();

            // difference since previous refresh
            // Bytes since the last tick, over 1024; with a 1000 ms interval this is KB/s, e.g.
            // 2,048,000 more bytes gives 2000. IsUp sets the baselines, so the first tick counts
            // from the moment the adapter was chosen.
            int iBytesSend = (int)((stats.BytesSent - lngBytesSend) / 1024);
            int iBytesReceived = (int)((stats.BytesReceived - lngBytesReceived) / 1024);

            // network speed
            // Speed is in bits per second; 1,000,000,000 shows as 1000 Mbps.
            lblSpeed.Text = (oInterface.Speed / 1000000).ToString() + " Mbps";
            lblSr.Text = stats.UnicastPacketsSent.ToString() + "/" + stats.UnicastPacketsReceived.ToString();

            // display speeds
            lblUl.Text = iBytesSend.ToString() + " KB/s";
            lblDl.Text = iBytesReceived.ToString() + " KB/s";

            // update
            // Baseline for the next tick's difference.
            lngBytesSend = stats.BytesSent;
            lngBytesReceived = stats.BytesReceived;

            // notify if activity
            if (true == cbNotify.Checked && (1 <= iBytesReceived || 1 <= iBytesSend))
            {
                // fill notify
                notifyMain.Text = "UL: " + lblUl.Text + "\nDL: " + lblDl.Text;
                notifyMain.BalloonTipText = notifyMain.Text;

                // notify
                notifyMain.ShowBalloonTip(1500);
            }
        }

        // menu > reload
        void ReloadApp(object sender, EventArgs e)
        {
            Application.Restart();
        }

        // menu > exit
        void CloseApp(object sender, EventArgs e)
        {
            // Also wired to a balloon click, so clicking a notification exits the process.
            Environment.Exit(0);
        }
    }
}
