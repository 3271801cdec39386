/*
 * Plays snake rounds forever, using a new Game for each round until startGame is cleared.
 */
using System;

namespace Test
{
    class Program
    {
        static void Main(string[] args)
        {
            while (true)
            {
                Game game = new Game();
                while (game.startGame)
                {
                    game.Background();
                    game.MoveSnake();
                    game.Score();
                    game.Logic();
                    game.Frukt();
                    game.Block();

                    // Each tick lasts about 200 ms, and the clear forces a full redraw on the next
                    // tick.
                    System.Threading.Thread.Sleep(200);
                    Console.Clear();
                }
                game.startGame = true;
            }

        }
    }
}
