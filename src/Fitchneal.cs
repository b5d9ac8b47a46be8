using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;

namespace FitchnealServer
{
    public partial class Fitchneal : Form
    {
        private const int SQUARE = 40;
        public Socket mainSocket;
        public Socket sockAttacker;
        public Socket sockDefender;
        internal Board board = new Board();
        private int whoseTurn = Board.ATTACKER;
        private bool playing = false;
        // The square of the first click of a local move, -1 while none is picked.
        private int fromX = -1, fromY = -1;
        // What has come of a network line before its end.
        private StringBuilder lineRead = new StringBuilder();

        public Fitchneal()
        {
            InitializeComponent();
            board.initialize();
        }

        private void Fitchneal_Load(object sender, EventArgs e)
        {
            // Listens on every IPv4 and IPv6 address of the machine; GetPlayers accepts on it.
            mainSocket = new Socket(AddressFamily.InterNetworkV6, SocketType.Stream, ProtocolType.Tcp);
            mainSocket.DualMode = true;
            mainSocket.Bind(new IPEndPoint(IPAddress.IPv6Any, 8112));
            mainSocket.Listen(2);
            showStatus();
        }

        private void Fitchneal_FormClosed(object sender, FormClosedEventArgs e)
        {
            closePlayers();
            mainSocket.Close();
        }

        private void closePlayers()
        {
            if (sockAttacker != null)
            {
                sockAttacker.Close();
            }
            if (sockDefender != null)
            {
                sockDefender.Close();
            }
            sockAttacker = null;
            sockDefender = null;
        }

        private void attackerOnNetworkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newGame(0);
        }

        private void defenderOnNetworkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newGame(1);
        }

        private void bothOnNetworkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            newGame(2);
        }

        private void newGame(int mode)
        {
            playing = false;
            closePlayers();
            board.initialize();
            whoseTurn = Board.ATTACKER;
            fromX = -1;
            lineRead.Length = 0;
            lblMessage.Text = "";
            pnlBoard.Invalidate();
            new GetPlayers(mode, this).ShowDialog(this);
            playing = true;
            showStatus();
        }

        private Socket playerSocket(int side)
        {
            return side == Board.ATTACKER ? sockAttacker : sockDefender;
        }

        private string sideName(int side)
        {
            return side == Board.ATTACKER ? "attacker" : "defender";
        }

        private void send(Socket player, string line)
        {
            if (player != null)
            {
                byte[] bytes = Encoding.ASCII.GetBytes(line + "\r\n");
                player.Send(bytes, bytes.Length, SocketFlags.None);
            }
        }

        private void showStatus()
        {
            if (playing)
            {
                lblTurn.Text = "Turn: " + sideName(whoseTurn);
            }
            lblCaptured.Text = "Attackers lost: " + board.numAttackerCaptured() + "    Defenders lost: " + board.numDefenderCaptured();
        }

        /// <summary>
        /// Makes a move already checked by validMove, hands it to the other side's player and
        /// passes the turn, or ends the game when makeMove says the side that moved has won.
        /// </summary>
        private void playMove(int x1, int y1, int x2, int y2)
        {
            int result = board.makeMove(x1, y1, x2, y2, whoseTurn);
            int other = whoseTurn == Board.ATTACKER ? Board.DEFENDER : Board.ATTACKER;
            send(playerSocket(other), x1 + " " + y1 + " " + x2 + " " + y2);
            lblMessage.Text = "";
            if (result == -1)
            {
                playing = false;
                string winner = sideName(whoseTurn) + " wins";
                lblTurn.Text = "Game over: " + winner;
                send(sockAttacker, winner);
                send(sockDefender, winner);
            }
            else
            {
                whoseTurn = other;
            }
            showStatus();
            pnlBoard.Invalidate();
        }

        /// <summary>
        /// Reads what the player to move has sent, a byte at a time so that nothing past the
        /// line's end is taken, and plays the line once its LF arrives.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Socket player = playerSocket(whoseTurn);
            if (!playing || player == null)
            {
                return;
            }
            byte[] oneByte = new byte[1];
            while (player.Available > 0)
            {
                player.Receive(oneByte, 1, SocketFlags.None);
                if (oneByte[0] == '\n')
                {
                    string line = lineRead.ToString();
                    lineRead.Length = 0;
                    networkMove(player, line);
                    return;
                }
                lineRead.Append((char)oneByte[0]);
            }
        }

        /// <summary>
        /// A move line is "x1 y1 x2 y2"; one that does not parse or is not valid is answered
        /// "invalid" and the same side moves again.
        /// </summary>
        private void networkMove(Socket player, string line)
        {
            string[] numbers = line.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int[] move = new int[4];
            bool parsed = numbers.Length == 4;
            for (int i = 0; parsed && i < 4; i++)
            {
                parsed = int.TryParse(numbers[i], out move[i]);
            }
            if (parsed && board.validMove(move[0], move[1], move[2], move[3], whoseTurn))
            {
                playMove(move[0], move[1], move[2], move[3]);
            }
            else
            {
                send(player, "invalid");
            }
        }

        private void pnlBoard_MouseClick(object sender, MouseEventArgs e)
        {
            squareClicked(e.X / SQUARE, e.Y / SQUARE);
        }

        /// <summary>
        /// A local move: the first click picks a piece of the side to move, the second its target.
        /// Clicks count only while the side to move has no network player.
        /// </summary>
        internal void squareClicked(int x, int y)
        {
            if (!playing || playerSocket(whoseTurn) != null || x >= Board.SIZE || y >= Board.SIZE)
            {
                return;
            }
            if (fromX == -1)
            {
                int piece = board.getPiece(x, y);
                if (piece == whoseTurn || (whoseTurn == Board.DEFENDER && piece == Board.KING))
                {
                    fromX = x;
                    fromY = y;
                    pnlBoard.Invalidate();
                }
                return;
            }
            int x1 = fromX, y1 = fromY;
            fromX = -1;
            if (board.validMove(x1, y1, x, y, whoseTurn))
            {
                playMove(x1, y1, x, y);
            }
            else
            {
                lblMessage.Text = "Invalid move, pick a piece again.";
                pnlBoard.Invalidate();
            }
        }

        private void pnlBoard_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            for (int x = 0; x < Board.SIZE; x++)
            {
                for (int y = 0; y < Board.SIZE; y++)
                {
                    Rectangle square = new Rectangle(x * SQUARE, y * SQUARE, SQUARE, SQUARE);
                    Brush back = Brushes.BurlyWood;
                    if (x == fromX && y == fromY)
                    {
                        back = Brushes.Yellow;
                    }
                    else if (x == 4 && y == 4)
                    {
                        back = Brushes.Peru;
                    }
                    g.FillRectangle(back, square);
                    g.DrawRectangle(Pens.Black, square);
                    square.Inflate(-7, -7);
                    int piece = board.getPiece(x, y);
                    if (piece == Board.ATTACKER)
                    {
                        g.FillEllipse(Brushes.Black, square);
                    }
                    else if (piece == Board.DEFENDER || piece == Board.KING)
                    {
                        g.FillEllipse(piece == Board.KING ? Brushes.Gold : Brushes.White, square);
                        g.DrawEllipse(Pens.Black, square);
                    }
                    if (piece == Board.KING)
                    {
                        g.DrawLine(Pens.Black, square.Left + 6, square.Top + 6, square.Right - 6, square.Bottom - 6);
                        g.DrawLine(Pens.Black, square.Right - 6, square.Top + 6, square.Left + 6, square.Bottom - 6);
                    }
                }
            }
        }
    }
}
