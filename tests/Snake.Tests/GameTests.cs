/*
 * Runs Game through whole frames in the same call order as the real loop, then checks the head
 * position, the growth, the score and the startGame flag. Frame is one step. EatAhead puts the
 * fruit on the cell the next step enters. NewGame keeps the fruit away from the starting head at
 * (8, 8).
 */
using System;
using Xunit;

namespace Test
{
    public class GameTests
    {
        // один кадр гри в тому ж порядку, що й у Program.Main
        static void Frame(Game game)
        {
            while (Console.KeyAvailable) // script на старті пише в термінал EOF
            {
                Console.ReadKey(true);
            }
            // EatAhead relies on one Frame both moving the head onto the fruit and scoring it, so
            // keep this order in step with Program.Main.
            game.Background();
            game.MoveSnake();
            game.Score();
            game.Logic();
            game.Frukt();
            game.Block();
        }

        // кладемо фрукт на клітинку, куди піде змійка
        static void EatAhead(Game game, char key)
        {
            game.key = key;
            // For example, head (8, 8) with key 'a' gives fruit (7, 8); 'w' and 's' change only
            // fruitY, and y grows downward.
            game.fruitX = game.snakeX + (key == 'd' ? 1 : key == 'a' ? -1 : 0);
            game.fruitY = game.snakeY + (key == 's' ? 1 : key == 'w' ? -1 : 0);
            Frame(game);
        }

        static Game NewGame()
        {
            Game game = new Game();
            game.fruitX = 2; // фрукт подалі від голови
            game.fruitY = 2;
            return game;
        }

        [Fact]
        public void KeysTurnTheSnakeAndAKeyAgainstItsWayIsRefused()
        {
            Game game = NewGame();
            // Two 'w' frames from (8, 8) reach (8, 6); the reversed 's' is ignored, so the head
            // keeps going up to (8, 5).
            game.key = 'w';
            Frame(game);
            Frame(game);
            Assert.Equal((8, 6), (game.snakeX, game.snakeY));
            game.key = 's';
            Frame(game);
            Assert.Equal((8, 5), (game.snakeX, game.snakeY));
            game.key = 'a';
            Frame(game);
            // 'd' reverses the 'a' just taken, so the head keeps going left, from (7, 5) to (6,
            // 5).
            game.key = 'd';
            Frame(game);
            Assert.Equal((6, 5), (game.snakeX, game.snakeY));
            game.key = 's';
            Frame(game);
            // Both are legal turns: 's' gives (6, 6), then 'd' gives (7, 6).
            game.key = 'd';
            Frame(game);
            Assert.Equal((7, 6), (game.snakeX, game.snakeY));
            Assert.True(game.startGame);
        }

        [Fact]
        public void EatingTheFruitGrowsTheSnakeAndMovesTheFruitOffIt()
        {
            Game game = NewGame();
            EatAhead(game, 'a');
            Assert.Equal(1, game.score);
            Assert.Equal(2, game.snakeLenght);
            // Index 0 holds the starting cell (8, 8) and index 1 holds the eaten fruit cell (7,
            // 8).
            Assert.Equal((8, 8, 7, 8), (game.posX[0], game.posY[0], game.posX[1], game.posY[1]));
            Assert.NotEqual((8, 8), (game.fruitX, game.fruitY));
            Assert.NotEqual((7, 8), (game.fruitX, game.fruitY));
            Assert.True(game.startGame);
        }

        [Fact]
        public void TheWallEndsTheGame()
        {
            Game game = NewGame();
            game.key = 'a';
            // Six left steps take x from 8 to 2, still in play; the seventh reaches x 1 and ends
            // the game.
            for (int i = 0; i < 6; i++)
            {
                Frame(game);
            }
            Assert.True(game.startGame);
            Frame(game);
            Assert.False(game.startGame);
        }

        [Fact]
        public void TheHeadEnteringItsBodyEndsTheGame()
        {
            Game game = NewGame();
            // Eating on every step grows the snake to seven cells, with the head passing (7,8),
            // (6,8), (5,8), (4,8), (4,9) and (5,9).
            foreach (char key in "aaaasd")
            {
                EatAhead(game, key);
            }
            Assert.True(game.startGame);
            // Up from (5, 9) is (5, 8), a cell the body still holds.
            game.key = 'w';
            Frame(game);
            Assert.False(game.startGame);
        }

        [Fact]
        public void FillingTheFieldWinsAtScore195()
        {
            // змійка проходить усе поле 14x14, з'їдаючи фрукт на кожному кроці
            string route = "aaaaaawwwwww";
            // Rows 2 to 7 of columns 3 to 15, with odd columns going down and even columns going
            // up.
            for (int x = 3; x <= 15; x++) route += "d" + new string(x % 2 == 1 ? 's' : 'w', 5);
            route += "ssssssss";
            // Column 15 has reached row 15; columns 14 to 9 then cover rows 8 to 15, and column 8
            // goes up to row 9.
            for (int x = 14; x >= 9; x--) route += "a" + new string(x % 2 == 0 ? 'w' : 's', 7);
            route += "awwwwww";
            // Columns 7 to 2 cover rows 9 to 15. The route has 195 steps, one for each cell except
            // the starting one.
            for (int x = 7; x >= 2; x--) route += "a" + new string(x % 2 == 1 ? 's' : 'w', 6);

            Game game = NewGame();
            // Only the final fruit fills the board, and that sets startGame to false just as a
            // collision does.
            foreach (char key in route.Substring(0, route.Length - 1))
            {
                EatAhead(game, key);
            }
            Assert.Equal(194, game.score);
            Assert.True(game.startGame);
            EatAhead(game, route[route.Length - 1]);
            Assert.Equal(195, game.score);
            Assert.False(game.startGame);
        }
    }
}
