/*
 * xUnit tests that check MainWindow against the machine's real network adapters. They find its
 * controls by name and compare their texts with the NetworkInterface statistics read before and
 * after traffic. The static fields listed and up are computed once and shared by every test. Tick
 * clears lblUl and pumps messages until the window's timer refills it. The last test starts
 * NetSpeed.exe under mono, clicks its File menu with xdotool and finds surviving instances through
 * /proc.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace NetSpeed.Tests
{
    // Runs on the machine's real adapters: lo (down under Mono) and one Up adapter.
    public class MainWindowTests
    {
        /// <summary>
        /// Tunnel adapters are left out; the menu is expected to show exactly these adapters, in
        /// this order.
        /// </summary>
        static NetworkInterface[] listed = NetworkInterface.GetAllNetworkInterfaces()
            .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Tunnel).ToArray();
        /// <summary>
        /// First throws if no adapter is Up, which fails type initialization and so every test.
        /// </summary>
        static NetworkInterface up = listed.First(n => n.OperationalStatus == OperationalStatus.Up);

        static string Text(Form window, string name)
        {
            // Only top-level controls are searched, by their Name.
            return window.Controls[name].Text;
        }

        static long Kilobytes(Form window, string name)
        {
            // Strips the unit before parsing, so "12 KB/s" gives 12; any other format, including
            // an empty label, throws.
            return long.Parse(Text(window, name).Replace(" KB/s", ""));
        }

        static ToolStripMenuItem Interfaces(Form window)
        {
            return (ToolStripMenuItem)window.MainMenuStrip.Items["menuInterfaces"];
        }

        static void AssertShowsUpAdapter(Form window)
        {
            // lblName holds the adapter name and one address separated by '\r', e.g. "lo\rDown"
            // for a down adapter.
            string[] lines = Text(window, "lblName").Split('\r');
            Assert.Equal(up.Name, lines[0]);
            // The shown address may be any one of the adapter's unicast addresses.
            Assert.Contains(lines[1], up.GetIPProperties().UnicastAddresses.Select(a => a.Address.ToString()));
        }

        // Sends 8 KB out through the Up adapter, to its gateway's discard port.
        static void Send()
        {
            using (UdpClient udp = new UdpClient())
            {
                for (int i = 0; i < 8; i++)
                {
                    // Each datagram goes to port 9 on the first gateway; an Up adapter without a
                    // gateway makes this index throw.
                    udp.Send(new byte[1024], 1024, new IPEndPoint(up.GetIPProperties().GatewayAddresses[0].Address, 9));
                }
            }
        }

        // Pumps the form's messages until its own timer has written UL again.
        static void Tick(Form window)
        {
            // The empty text is a sentinel. The test thread owns the form, so timer ticks arrive
            // only while DoEvents pumps messages. After 10 s the loop gives up silently, and a
            // later Kilobytes call fails on "".
            window.Controls["lblUl"].Text = "";
            DateTime end = DateTime.Now.AddSeconds(10);
            while ("" == Text(window, "lblUl") && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void StartListsAdaptersAndSelectsFirstUp()
        {
            using (MainWindow window = new MainWindow())
            {
                // One item per listed adapter, reading "Status: Name".
                Assert.Equal(listed.Select(n => n.OperationalStatus + ": " + n.Name),
                    Interfaces(window).DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                // Counts Up adapters over all listed, e.g. one Up of three gives "Interfaces
                // (1/3)".
                Assert.Equal("Interfaces (" + listed.Count(n => n.OperationalStatus == OperationalStatus.Up) + "/" + listed.Length + ")",
                    Interfaces(window).Text);
                Assert.Equal("NetSpeed Up " + up.Name, window.Text);
                AssertShowsUpAdapter(window);
            }
        }

        [Fact]
        public void ChoosingAnAdapterShowsItOrItsDownState()
        {
            using (MainWindow window = new MainWindow())
            {
                CheckBox notify = (CheckBox)window.Controls["cbNotify"];
                // Checked first, so choosing a down adapter is shown to both clear and disable it.
                notify.Checked = true;

                Interfaces(window).DropDownItems.Cast<ToolStripItem>().First(i => i.Text.EndsWith(": lo")).PerformClick();
                Assert.Equal("lo\rDown", Text(window, "lblName"));
                // A down adapter shrinks the client area from 267x210 to 267x80.
                Assert.Equal(new Size(267, 80), window.ClientSize);
                Assert.False(notify.Checked);
                Assert.False(notify.Enabled);

                Interfaces(window).DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Up: " + up.Name).PerformClick();
                AssertShowsUpAdapter(window);
                Assert.True(notify.Enabled);
                Assert.Equal(new Size(267, 210), window.ClientSize);

                // An item whose adapter is gone since the menu was built changes nothing.
                ToolStripItem last = Interfaces(window).DropDownItems[listed.Length - 1];
                // The Tag becomes the current adapter count, a value no zero-based position among
                // those adapters reaches.
                last.Tag = NetworkInterface.GetAllNetworkInterfaces().Length;
                last.PerformClick();
                AssertShowsUpAdapter(window);
            }
        }

        [Fact]
        public void EachTickShowsSpeedPacketsAndKilobytesSinceThePrevious()
        {
            // Baselines taken before the window exists; chosen is read after its constructor has
            // picked the adapter.
            long sent = up.GetIPv4Statistics().BytesSent, received = up.GetIPv4Statistics().BytesReceived;
            using (MainWindow window = new MainWindow())
            {
                long chosen = up.GetIPv4Statistics().BytesSent;
                Send();
                long middle = up.GetIPv4Statistics().BytesSent, packets = up.GetIPv4Statistics().UnicastPacketsSent;
                Tick(window);
                long after = up.GetIPv4Statistics().BytesSent;

                // Speed is in bits per second and divided with integer division, so 1,000,000,000
                // shows "1000 Mbps".
                Assert.Equal((up.Speed / 1000000) + " Mbps", Text(window, "lblSpeed"));
                // The packet count before '/' lies between the count after Send and the count now,
                // since other traffic may follow.
                Assert.InRange(long.Parse(Text(window, "lblSr").Split('/')[0]), packets, up.GetIPv4Statistics().UnicastPacketsSent);
                // The first tick counts from the moment the adapter was chosen.
                Assert.InRange(Kilobytes(window, "lblUl"), (middle - chosen) / 1024, (after - sent) / 1024);
                // Incoming traffic isn't controlled, so DL is only bounded above.
                Assert.InRange(Kilobytes(window, "lblDl"), 0, (up.GetIPv4Statistics().BytesReceived - received) / 1024);

                Tick(window);
                // The second tick counts from the first, which ran after middle was read.
                Assert.InRange(Kilobytes(window, "lblUl"), 0, (up.GetIPv4Statistics().BytesSent - middle) / 1024);
                Assert.InRange(Kilobytes(window, "lblDl"), 0, (up.GetIPv4Statistics().BytesReceived - received) / 1024);
            }
        }

        [Fact]
        public void NotifyPutsActivityIntoTheTrayOnlyWhenChecked()
        {
            // The tray icon is private, so it is read by reflection.
            FieldInfo field = typeof(MainWindow).GetField("notifyMain", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (bool check in new[] { false, true })
            {
                using (MainWindow window = new MainWindow())
                {
                    ((CheckBox)window.Controls["cbNotify"]).Checked = check;
                    Send();
                    Tick(window);
                    NotifyIcon tray = (NotifyIcon)field.GetValue(window);
                    // Unchecked, the tray keeps the plain program name; checked, it shows both
                    // labels' texts on two lines.
                    string expected = check ? "UL: " + Text(window, "lblUl") + "\nDL: " + Text(window, "lblDl") : "NetSpeed";
                    Assert.Equal(expected, tray.Text);
                    Assert.Equal(check ? expected : "", tray.BalloonTipText);
                }
            }
        }

        static string Xdotool(string arguments)
        {
            using (Process xdotool = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // Output is read before WaitForExit, so a full pipe can't stall the child process.
                string output = xdotool.StandardOutput.ReadToEnd().Trim();
                xdotool.WaitForExit();
                return output;
            }
        }

        // Waits for a NetSpeed window on the test's display and returns its id.
        static string Window()
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            string window = "";
            while ("" == window && DateTime.Now < end)
            {
                Thread.Sleep(500);
                // Matches visible windows whose title starts with the caption a window has when an
                // Up adapter is selected.
                window = Xdotool("search --onlyvisible --name \"^NetSpeed Up\"");
            }
            Assert.NotEqual("", window);
            Thread.Sleep(1000);
            // The extra second lets the window settle; if several ids match, the first is used.
            return window.Split('\n')[0];
        }

        static int[] Running()
        {
            // Numeric /proc entries are processes; one that exits mid-scan throws IOException and
            // is skipped.
            return Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(d => d.All(char.IsDigit))
                .Where(d => { try { return File.ReadAllText("/proc/" + d + "/cmdline").Contains("NetSpeed.exe"); } catch (IOException) { return false; } })
                .Select(int.Parse).ToArray();
        }

        [Fact]
        public void FileExitEndsAndFileReloadRestartsTheProgram()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NetSpeed.exe");
            // y of Exit, then of Reload, in File's drop-down.
            foreach (int y in new[] { 64, 40 })
            {
                using (Process program = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false }))
                {
                    try
                    {
                        string window = Window();
                        // (20,12) opens File; the pause lets its drop-down appear before the item
                        // is clicked.
                        Xdotool("mousemove --window " + window + " 20 12 click 1");
                        Thread.Sleep(500);
                        Xdotool("mousemove --window " + window + " 30 " + y + " click 1");
                        // Both Exit and Reload end the launched process with code 0; only Reload
                        // leaves a new window and a NetSpeed.exe process behind.
                        Assert.True(program.WaitForExit(15000));
                        Assert.Equal(0, program.ExitCode);
                        if (40 == y)
                        {
                            Window();
                        }
                        Assert.Equal(40 == y, Running().Any());
                    }
                    finally
                    {
                        // Kills every remaining instance, including the restarted one, so none
                        // outlives the iteration.
                        foreach (int id in Running())
                        {
                            Process.GetProcessById(id).Kill();
                        }
                    }
                }
            }
        }
    }
}
