using Xunit;

namespace FitchnealServer.Tests
{
    public class BoardTests
    {
        [Fact]
        public void ValidMoveKeepsToStraightOpenPathsAndTheCentreForTheKing()
        {
            Board board = new Board();
            board.initialize();
            Assert.False(board.validMove(4, 1, 4, 3, Board.ATTACKER)); // path blocked at (4,2)
            Assert.False(board.validMove(0, 0, 1, 1, Board.ATTACKER)); // diagonal
            Assert.False(board.validMove(2, 4, 2, 2, Board.ATTACKER)); // the other side's piece
            Assert.False(board.validMove(0, 0, 0, 9, Board.ATTACKER)); // off the board
            board.makeMove(4, 3, 3, 3, Board.DEFENDER);
            board.makeMove(4, 4, 4, 3, Board.DEFENDER);
            Assert.False(board.validMove(3, 4, 4, 4, Board.DEFENDER)); // only the king stops on the centre
            Assert.True(board.validMove(4, 3, 4, 4, Board.DEFENDER));
            board.makeMove(4, 3, 5, 3, Board.DEFENDER);
            board.makeMove(4, 2, 3, 2, Board.DEFENDER);
            board.makeMove(4, 5, 5, 5, Board.DEFENDER);
            board.makeMove(4, 6, 5, 6, Board.DEFENDER);
            Assert.True(board.validMove(4, 1, 4, 6, Board.ATTACKER)); // over the empty centre
        }
    }
}
