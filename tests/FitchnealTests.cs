using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Every test listens on the same port 8112, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FitchnealServer.Tests
{
    /// <summary>
    /// Runs the main window as the program does, with TcpClients on port 8112 as the players.
    /// </summary>
    public class FitchnealTests : IDisposable
    {
        private readonly Fitchneal game = new Fitchneal();
        private TcpClient attacker, defender;

        public FitchnealTests()
        {
            game.Show();
        }

        public void Dispose()
        {
            game.Close();
            attacker?.Close();
            defender?.Close();
        }

        // Players connect before the menu item runs GetPlayers; it accepts them in this order.
        private TcpClient connect()
        {
            return new TcpClient("127.0.0.1", 8112);
        }

        private void newGame(string menuItem)
        {
            ((ToolStripMenuItem)game.MainMenuStrip.Items[0]).DropDownItems[menuItem].PerformClick();
        }

        // A game with both players on the network, each told its side.
        private void hostBoth()
        {
            attacker = connect();
            defender = connect();
            newGame("bothOnNetworkToolStripMenuItem");
            Assert.Equal("attacker", readLine(attacker));
            Assert.Equal("defender", readLine(defender));
        }

        private string text(string control)
        {
            return game.Controls[control].Text;
        }

        // Lets the window's timer run until done() holds.
        private void pumpUntil(Func<bool> done)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(clock.ElapsedMilliseconds < 5000, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private string readLine(TcpClient player)
        {
            string line = "";
            while (!line.EndsWith("\r\n"))
            {
                pumpUntil(() => player.Available > 0);
                line += (char)player.GetStream().ReadByte();
            }
            return line.TrimEnd();
        }

        private void send(TcpClient player, string line)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(line + "\r\n");
            player.GetStream().Write(bytes, 0, bytes.Length);
        }

        // A network move that the window takes and hands on to the other player.
        private void play(TcpClient mover, TcpClient other, string move)
        {
            send(mover, move);
            Assert.Equal(move, readLine(other));
        }

        private void click(int x1, int y1, int x2, int y2)
        {
            game.squareClicked(x1, y1);
            game.squareClicked(x2, y2);
        }

        [Fact]
        public void StartShowsTheStartingLayoutAndListens()
        {
            Assert.Equal(20, game.board.numAttackerPieces());
            Assert.Equal(8, game.board.numDefenderPieces());
            Assert.Equal(Board.KING, game.board.getPiece(4, 4));
            using (TcpClient player = connect())
            {
                Assert.True(player.Connected);
            }
        }

        [Fact]
        public void HostingBothTellsEachPlayerItsSideInOrder()
        {
            hostBoth();
            Assert.Equal("Turn: attacker", text("lblTurn"));
        }

        [Fact]
        public void NetworkMoveIsPlayedOrAnsweredInvalid()
        {
            hostBoth();
            send(attacker, "4 1 x 3");
            Assert.Equal("invalid", readLine(attacker));
            send(attacker, "4 1 4 3");
            Assert.Equal("invalid", readLine(attacker));
            play(attacker, defender, "3 0 3 3");
            Assert.Equal(Board.ATTACKER, game.board.getPiece(3, 3));
            Assert.Equal("Turn: defender", text("lblTurn"));
        }

        [Fact]
        public void LocalMoveIsMadeByClicksOnlyForTheSideOffTheNetwork()
        {
            defender = connect();
            newGame("defenderOnNetworkToolStripMenuItem");
            Assert.Equal("defender", readLine(defender));
            click(0, 0, 1, 1);
            Assert.StartsWith("Invalid", text("lblMessage"));
            Assert.Equal(Board.ATTACKER, game.board.getPiece(0, 0));
            click(0, 0, 0, 1);
            Assert.Equal("0 0 0 1", readLine(defender));
            click(4, 3, 6, 3);
            Assert.Equal(Board.DEFENDER, game.board.getPiece(4, 3));
        }

        [Fact]
        public void TurnAndPiecesTakenByEachSideAreShown()
        {
            hostBoth();
            play(attacker, defender, "0 0 0 1");
            play(defender, attacker, "4 5 7 5");
            play(attacker, defender, "0 1 0 0");
            play(defender, attacker, "4 3 7 3");
            Assert.Equal(Board.EMPTY, game.board.getPiece(7, 4));
            Assert.Equal("Attackers lost: 1    Defenders lost: 0", text("lblCaptured"));
            play(attacker, defender, "0 5 6 5");
            Assert.Equal(Board.EMPTY, game.board.getPiece(7, 5));
            Assert.Equal("Attackers lost: 1    Defenders lost: 1", text("lblCaptured"));
            Assert.Equal("Turn: defender", text("lblTurn"));
        }

        [Fact]
        public void KingReachingAnEdgeWinsForTheDefenderAndEndsTheGame()
        {
            attacker = connect();
            newGame("attackerOnNetworkToolStripMenuItem");
            Assert.Equal("attacker", readLine(attacker));
            string[] attackerMoves = { "0 0 0 1", "0 1 0 0", "0 0 0 1", "0 1 0 0" };
            int[,] defenderMoves = { { 4, 3, 6, 3 }, { 4, 4, 4, 3 }, { 4, 3, 2, 3 }, { 2, 3, 2, 0 } };
            for (int i = 0; i < 4; i++)
            {
                send(attacker, attackerMoves[i]);
                pumpUntil(() => text("lblTurn") == "Turn: defender");
                click(defenderMoves[i, 0], defenderMoves[i, 1], defenderMoves[i, 2], defenderMoves[i, 3]);
                readLine(attacker);
            }
            Assert.Equal("defender wins", readLine(attacker));
            Assert.Equal("Game over: defender wins", text("lblTurn"));
            click(2, 0, 2, 1);
            Assert.Equal(Board.KING, game.board.getPiece(2, 0));
        }

        [Fact]
        public void KingSurroundedBesideTheCentreWinsForTheAttacker()
        {
            hostBoth();
            play(attacker, defender, "3 0 3 3");
            play(defender, attacker, "4 3 7 3");
            play(attacker, defender, "5 0 5 3");
            play(defender, attacker, "4 2 1 2");
            play(attacker, defender, "0 0 0 1");
            play(defender, attacker, "4 4 4 3");
            play(attacker, defender, "4 1 4 2");
            Assert.Equal("attacker wins", readLine(attacker));
            Assert.Equal("attacker wins", readLine(defender));
            Assert.Equal("Game over: attacker wins", text("lblTurn"));
        }
    }
}
