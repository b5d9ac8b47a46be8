/*
 * Holds a 9×9 board of integer piece codes and applies the game's rules to it. initialize() sets
 * up the starting position. validMove() checks a proposed move, and makeMove() then carries it
 * out. makeMove() removes any pieces captured by the move and asks wonGame() whether the game is
 * over. wonGame() uses kingSurrounded() to decide whether the attackers have enclosed the king.
 * The piece-count methods compare the pieces left on the board with the fixed starting totals to
 * report how many have been captured.
 */
namespace FitchnealServer
{
    class Board
    {
        /// <summary>
        /// Cells hold one of the codes 0–3. whoseturn parameters reuse ATTACKER and DEFENDER to
        /// name the side that is moving.
        /// </summary>
        public const int EMPTY = 0, DEFENDER = 1, ATTACKER = 2, KING = 3, SIZE = 9;
        /// <summary>
        /// Indexed as [x,y]. A newly constructed Board has every cell 0, which is EMPTY, until
        /// initialize() is called.
        /// </summary>
        private int[,] board = new int[SIZE,SIZE];

        public Board()
        {
        }

        /// <summary>
        /// Copies every cell into this board's own array, so later moves on either board do not
        /// affect the other.
        /// </summary>
        public Board(Board inBoard)
        {
            for (int i = 0; i < Board.SIZE; i++)
            {
                for (int j = 0; j < Board.SIZE; j++)
                {
                    board[i,j] = inBoard.board[i,j];
                }
            }
        }

        /// <summary>
        /// Clears every cell before placing pieces, so it can reset a board that is in use. The two
        /// five-square defender lines cross at (4,4), which is then overwritten by KING. That
        /// leaves 8 defenders, the total numDefenderCaptured() relies on.
        /// </summary>
        public void initialize()
        {
            for (int i = 0; i < Board.SIZE; i++)
            {
                for (int j = 0; j < Board.SIZE; j++)
                {
                    board[i,j] = Board.EMPTY;
                }
            }
            // 20 attackers: 4 corners, the 4 squares next in from each side's middle, and 3 on
            // each edge middle. numAttackerCaptured relies on the 20 total that counts from this
            // layout.
            board[0,0] = Board.ATTACKER;
            board[8,0] = Board.ATTACKER;
            board[8,8] = Board.ATTACKER;
            board[0,8] = Board.ATTACKER;
            board[4,1] = Board.ATTACKER;
            board[1,4] = Board.ATTACKER;
            board[7,4] = Board.ATTACKER;
            board[4,7] = Board.ATTACKER;
            for (int i = 3; i <= 5; i++)
            {
                board[0,i] = Board.ATTACKER;
                board[8,i] = Board.ATTACKER;
                board[i,0] = Board.ATTACKER;
                board[i,8] = Board.ATTACKER;
            }
            for (int i = 2; i <= 6; i++)
            {
                board[i,4] = Board.DEFENDER;
            }
            for (int i = 2; i <= 6; i++)
            {
                board[4,i] = Board.DEFENDER;
            }
            board[4,4] = Board.KING;
        }

        /// <summary>
        /// There is no bounds check, so coordinates outside 0–8 throw IndexOutOfRangeException.
        /// </summary>
        public int getPiece(int x, int y)
        {
            return board[x, y];
        }

        /// <summary>
        /// Returns false at the first broken rule. The checks run in order: the coordinates are on
        /// the board, the source holds a piece of the moving side, the destination is empty, only
        /// the king may land on the centre, and the move is a straight non-zero slide with no
        /// pieces in the way.
        /// </summary>
        public bool validMove(int x1, int y1, int x2, int y2, int whoseturn)
        {
            if (x1 < 0 || x1 >= Board.SIZE || x2 < 0 || x2 >= Board.SIZE || y1 < 0 || y1 >= Board.SIZE || y2 < 0 || y2 >= Board.SIZE) //invalid x y values
            {
                return false;
            }
            // Any whoseturn other than ATTACKER is treated as the defending side, which may move
            // either a defender or the king.
            if (whoseturn == Board.ATTACKER)
            {
                if (board[x1, y1] != whoseturn)
                {
                    return false;
                }
            }
            else if (board[x1, y1] != Board.KING && board[x1, y1] != Board.DEFENDER)
            {
                return false;
            }
            if (board[x2, y2] != Board.EMPTY)
            {
                return false;
            }
            // Only the destination is tested against the centre (4,4). A non-king piece may still
            // slide through the centre when it is empty, because the path loops check only for
            // emptiness.
            if (x2 == 4 && y2 == 4 && board[x1,y1] != Board.KING)
            {
                return false;
            }
            // Each path loop starts one square past the source and runs up to and including the
            // destination. For example, a move from (2,1) to (2,5) checks y = 2, 3, 4 and 5.
            if (x1 == x2) //moving vertically
            {
                if (y1 == y2)
                {
                    return false;
                }
                else if (y1 < y2) //moving up
                {
                    for (int i = y1 + 1; i <= y2; i++)
                    {
                        if (board[x1,i] != Board.EMPTY)
                        {
                            return false;
                        }
                    }
                }
                else if (y1 > y2) //moving down
                {
                    for (int i = y1 - 1; i >= y2; i--)
                    {
                        if (board[x1,i] != Board.EMPTY)
                        {
                            return false;
                        }
                    }
                }
            }
            else if (y1 == y2) //moving horizontally
            {
                if (x1 == x2) //this keeps y values same and x wouldn't move at all
                {
                    return false;
                }
                if (x1 < x2) //moving right
                {
                    for (int i = x1 + 1; i <= x2; i++)
                    {
                        if (board[i,y1] != Board.EMPTY)
                        {
                            return false;
                        }
                    }
                }
                else if (x1 > x2) //moving left
                {
                    for (int i = x1 - 1; i >= x2; i--)
                    {
                        if (board[i,y1] != Board.EMPTY)
                        {
                            return false;
                        }
                    }
                }
            }
            else
            {
                // The source and destination share neither a row nor a column, so this is a
                // diagonal move and is rejected.
                return false;
            }
            return true; //good move
        }

        /*
         * This should only be called after we call "validMove" and the move is guaranteed to be valid. It 
         * moves and does the taking of pieces. It returns -1 if someone won, otherwise the number of pieces taken
         */
        public int makeMove(int x1, int y1, int x2, int y2, int whoseturn) 
        {
            // Assumes validMove() has already passed. There are no bounds or ownership checks
            // here.
            int numPiecesTaken = 0;
            board[x2,y2] = board[x1,y1];
            board[x1,y1] = Board.EMPTY;
            if (whoseturn == Board.ATTACKER)
            {
                // A capture is a sandwich. If an attacker lands on (5,3) with a defender on (4,3)
                // and another attacker on (3,3), the defender at (4,3) is removed. The x2 >= 2
                // guard keeps x2 - 2 inside the array. Only DEFENDER is matched, so the king is
                // never removed this way.
                if (x2 >= 2 && board[x2 - 1, y2] == Board.DEFENDER && board[x2 - 2, y2] == Board.ATTACKER)
                {
                    numPiecesTaken++;
                    board[x2 - 1, y2] = Board.EMPTY; //take the piece
                }
                if (y2 >= 2 && board[x2, y2 - 1] == Board.DEFENDER && board[x2, y2 - 2] == Board.ATTACKER)
                {
                    numPiecesTaken++;
                    board[x2, y2 - 1] = Board.EMPTY; //take the piece
                }
                // The <= 6 guards keep the +2 index within 8.
                if (x2 <= 6 && board[x2 + 1, y2] == Board.DEFENDER && board[x2 + 2, y2] == Board.ATTACKER)
                {
                    numPiecesTaken++;
                    board[x2 + 1, y2] = Board.EMPTY; //take the piece
                }
                if (y2 <= 6 && board[x2, y2 + 1] == Board.DEFENDER && board[x2, y2 + 2] == Board.ATTACKER)
                {
                    numPiecesTaken++;
                    board[x2, y2 + 1] = Board.EMPTY; //take the piece
                }
            }
            else if (board[x2,y2] != Board.KING)
            {
                // A moving king captures nothing, because this branch is skipped when the moved
                // piece is the king. The far side of the sandwich must be a DEFENDER, so the king
                // also cannot serve as that partner.
                if (x2 >= 2 && board[x2 - 1, y2] == Board.ATTACKER && board[x2 - 2, y2] == Board.DEFENDER)
                {
                    numPiecesTaken++;
                    board[x2 - 1, y2] = Board.EMPTY; //take the piece
                }
                if (y2 >= 2 && board[x2, y2 - 1] == Board.ATTACKER && board[x2, y2 - 2] == Board.DEFENDER)
                {
                    numPiecesTaken++;
                    board[x2, y2 - 1] = Board.EMPTY; //take the piece
                }
                if (x2 <= 6 && board[x2 + 1, y2] == Board.ATTACKER && board[x2 + 2, y2] == Board.DEFENDER)
                {
                    numPiecesTaken++;
                    board[x2 + 1, y2] = Board.EMPTY; //take the piece
                }
                if (y2 <= 6 && board[x2, y2 + 1] == Board.ATTACKER && board[x2, y2 + 2] == Board.DEFENDER)
                {
                    numPiecesTaken++;
                    board[x2, y2 + 1] = Board.EMPTY; //take the piece
                }
            }
            // The win check runs after captures, so a capture can expose the king. When the move
            // wins, -1 is returned and the number of pieces taken is lost.
            if (wonGame(x2, y2, whoseturn))
            {
                return -1; //someone won
            }
            return numPiecesTaken;
        }

        /// <summary>
        /// A defender wins only by moving the king onto any edge square, corners included. Any
        /// other whomoved value is treated as an attacker move, which can win only by landing next
        /// to the king.
        /// </summary>
        private bool wonGame(int x, int y, int whomoved) //whomoved is mainly used to pick out who we care about, then we can end and stop iterating
        {
            if (whomoved == Board.DEFENDER)
            {
                if (board[x,y] == Board.KING) //check if king can escape
                {
                    if (x == 0 || x == 8 || y == 0 || y == 8)
                    {
                        return true;
                    }
                }
            }
            else
            {
                // Checks left, up, right, then down, and returns the result for the first
                // neighbour that holds the king.
                if (x > 0 && board[x-1,y] == Board.KING)
                {
                    return kingSurrounded(x - 1, y);
                }
                if (y > 0 && board[x,y-1] == Board.KING)
                {
                    return kingSurrounded(x, y - 1);
                }
                if (x < 8 && board[x+1,y] == Board.KING)
                {
                    return kingSurrounded(x + 1, y);
                }
                if (y < 8 && board[x,y+1] == Board.KING)
                {
                    return kingSurrounded(x, y + 1);
                }
            }
            return false;
        }

        /// <summary>
        /// A side counts toward the four needed when it is the board edge, an attacker, or the
        /// centre square. The edge test comes first so that short-circuiting avoids index -1 or 9.
        /// For example, a king on (5,4) has the centre as its left neighbour and needs attackers on
        /// only the other three sides. A king on (0,3) needs attackers on (1,3), (0,2) and (0,4).
        /// </summary>
        private bool kingSurrounded(int x, int y)
        {
            int numSurroundings = 0;
            if (x == 0 || board[x-1,y] == Board.ATTACKER || (x == 5 && y == 4))
            {
                numSurroundings++;
            }
            if (y == 0 || board[x,y-1] == Board.ATTACKER || (x == 4 && y == 5))
            {
                numSurroundings++;
            }
            if (x == 8 || board[x+1,y] == Board.ATTACKER || (x == 3 && y == 4))
            {
                numSurroundings++;
            }
            if (y == 8 || board[x,y+1] == Board.ATTACKER || (x == 4 && y == 3))
            {
                numSurroundings++;
            }
            if (numSurroundings == 4)
            {
                return true;
            }
            return false;
        }

        public int numAttackerPieces()
        {
            int count = 0;
            for (int i = 0; i < Board.SIZE; i++)
            {
                for (int j = 0; j < Board.SIZE; j++)
                {
                    if (board[i,j] == Board.ATTACKER)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// 20 is the number of attackers placed by initialize().
        /// </summary>
        public int numAttackerCaptured()
        {
            return 20 - numAttackerPieces();
        }

        public int numDefenderPieces()
        {
            int count = 0;
            for (int i = 0; i < Board.SIZE; i++)
            {
                for (int j = 0; j < Board.SIZE; j++)
                {
                    if (board[i,j] == Board.DEFENDER)
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// 8 is the number of defenders placed by initialize(). The king is not counted.
        /// </summary>
        public int numDefenderCaptured()
        {
            return 8 - numDefenderPieces();
        }
    }
}
