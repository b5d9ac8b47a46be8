/*
 * Shows this machine's IP addresses while it waits for network players. It accepts connections on
 * the controller's mainSocket and stores them in the controller's sockAttacker and sockDefender
 * fields. Each connected player is sent its role as an ASCII line ending in CRLF. whichMode
 * selects the attacker only (0), the defender only (1), or both (2, attacker first). The form
 * closes once the requested connections are made.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;

namespace FitchnealServer
{
    public partial class GetPlayers : Form
    {
        /// <summary>
        /// 0 means accept only an attacker, 1 only a defender, and 2 both. Other values accept no
        /// one.
        /// </summary>
        private int whichMode;
        Fitchneal controller;
        public GetPlayers()
        {
            InitializeComponent();
        }

        public GetPlayers(int option, Fitchneal caller)
        {
            whichMode = option;
            controller = caller;
            InitializeComponent();
        }

        /// <summary>
        /// Resolves the local host name and joins every address it has, each followed by four
        /// spaces, so the string ends with a separator.
        /// </summary>
        private string getIP()
        {
            string host = Dns.GetHostName();
            string ips = "";
            IPHostEntry hostEntry = Dns.GetHostEntry(host);
            IPAddress[] addresses = hostEntry.AddressList;
            for (int i = 0; i < addresses.Length; i++)
            {
                ips += addresses[i].ToString() + "    ";
            }
            return ips;
        }

        private void GetPlayers_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on the UI thread, and Accept() blocks until a client connects. DoEvents() is called
        /// first so the waiting text is drawn before the form freezes.
        /// </summary>
        private void GetPlayers_Shown(object sender, EventArgs e)
        {
            lblIPAddress.Text = "My IP Address(es): " + getIP();
            byte[] bytes;
            if (whichMode == 0 || whichMode == 2)
            {
                lblWaiting.Text = "Waiting for the attacker to connect to port 8112.";
                Application.DoEvents();
                controller.sockAttacker = controller.mainSocket.Accept();
                // The role line tells the connecting client which side it plays.
                bytes = Encoding.ASCII.GetBytes("attacker\r\n");
                controller.sockAttacker.Send(bytes, bytes.Length, SocketFlags.None);
                lblWaiting.Text = "Connection established with attacking player.";
            }
            if (whichMode == 1 || whichMode == 2)
            {
                lblWaiting2.Text = "Waiting for the defender to connect to port 8112.";
                Application.DoEvents();
                controller.sockDefender = controller.mainSocket.Accept();
                bytes = Encoding.ASCII.GetBytes("defender\r\n");
                controller.sockDefender.Send(bytes, bytes.Length, SocketFlags.None);
            }
            // Close() is reached only after every Accept() required by whichMode has returned.
            Close();
        }
    }
}
