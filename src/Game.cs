/*
 * Runs one round of a console snake game on a 16 by 16 walled grid, keeping all round state in
 * public fields and the snake body in two parallel coordinate arrays. The caller must call the
 * methods in a fixed order each tick: draw the walls, read a key and move the head, update the
 * score, shift and draw the body, move the fruit off the snake and draw it, then test for
 * collisions. The startGame flag is shared: Score and Block clear it to end the round, and the
 * fruit placement loop stops on it.
 */
using System;

namespace Test
{
    class Game
    {
        /// <summary>
        /// Index 0 is the tail and index snakeLenght-1 the head, while index snakeLenght briefly
        /// holds the new head during Logic; 15*15 = 225 slots leave room for the 196 interior cells
        /// plus that slot.
        /// </summary>
        public int[] posX;
        public int[] posY;
        public ConsoleColor colorFrukt;
        public ConsoleColor colorSnake;
        public ConsoleColor colorHead;

        ConsoleKeyInfo keyInf = new ConsoleKeyInfo();

        public Random rnd = new Random();

        public int countX = 0; // координати для стіни
        public int countY = 0;
        public int score=0;
        public int height = 16; // - розміри поля
        public int width = 16;

        public int snakeX = 0;
        public int snakeY = 0;
        public int fruitX = 0;
        public int fruitY = 0;
        public int snakeLenght=1;

        public bool startGame = true;

        /// <summary>
        /// key keeps its last value, so the same move repeats every tick without input; lockKey
        /// records the direction actually taken.
        /// </summary>
        public char key = ' ';
        public char lockKey = ' ';
        public Game()
        {
            posX = new int[(width-1)*(height-1)];
            posY = new int[(width - 1) * (height - 1)];

            posX[0] = width / 2;
            posY[0] = height / 2;
            snakeX = width / 2;
            snakeY = height / 2;
            // Next(2, width) yields 2..15, the cells between the walls; if the fruit starts on the
            // head, Frukt rerolls it before drawing.
            fruitX = rnd.Next(2, width);
            fruitY = rnd.Next(2, height);


            colorFrukt = ConsoleColor.Green;
            colorSnake = ConsoleColor.DarkYellow;
            colorHead = ConsoleColor.Yellow;

            Console.CursorVisible = false;
        }
        public void Background()
        {
            int count = 0;
            // Draws the vertical walls: the first pass uses column 1, and the second uses column 1
            // + 15 = 16, each over rows 1..height.
            for (int i = 0; i < 2; i++)
            {
                for (int k = 1; k <= height; k++)
                {
                   
                    Console.SetCursorPosition(count + 1, k);
                    Console.ForegroundColor = ConsoleColor.Cyan;
                    Console.Write("o");
                }
                count += width - 1;
            }
            Console.SetCursorPosition(1, 1);



            count = 0;
            // Draws the horizontal walls at rows 1 and 16 in the same way.
            for (int i = 0; i < 2; i++)
            {
                for (int k = 1; k <= width; k++)
                {
                    
                    Console.SetCursorPosition(k, count + 1);
                    Console.Write("o");
                }
                count += (height - 1);
            }


        }


        public void Block()
        {
            // Walls sit at 1 and 16, so stepping onto either ends the round.
            if (!(snakeX < width && snakeX > 1 && snakeY < height && snakeY > 1) ) // умови програшу
            {
                Console.Clear();
                Console.WriteLine("You lose, your score: " + score); // повідомлення
                System.Threading.Thread.Sleep(2000);
                startGame = false;
            }
            if (snakeLenght > 1)
            {
                // The head at index snakeLenght is compared with body slots 0..snakeLenght-2; slot
                // snakeLenght-1 holds the same head and is skipped.
                for (int i = 0; i < snakeLenght - 1; i++)
                {
                    if (posX[snakeLenght] == posX[i] && posY[snakeLenght] == posY[i]) // умови програшу
                    {
                        Console.Clear();
                        Console.WriteLine("You lose, your score: " + score); // повідомлення
                        System.Threading.Thread.Sleep(2000);
                        startGame = false;
                    }
                }
            }

        }
        public void Frukt()
        {
            // A reroll resets i, so the loop exits only after a full pass finds no overlap; unused
            // slots stay 0 and never match, since fruit coordinates start at 2.
            int i = 0;
            while (i < 2 && startGame) // на повному полі місця для фрукта немає
            {
                for (int k = 0; k < posX.Length; k++)
                {
                    if (fruitX == posX[k] && fruitY == posY[k])
                    {
                        fruitX = rnd.Next(2, width);
                        fruitY = rnd.Next(2, height);
                        i = 0;
                    }
                }
                i++;
            }

            Console.SetCursorPosition(fruitX, fruitY);
            Console.BackgroundColor = colorFrukt;
            Console.Write(" ");
            Console.BackgroundColor = ConsoleColor.Black;
            Console.SetCursorPosition(snakeX, snakeY);
        }
        public void MoveSnake()
        {
            if (Console.KeyAvailable)
            {
                keyInf = Console.ReadKey(true);
                key = keyInf.KeyChar;
            }


            // Only lowercase w, a, s and d match; before the first key, key is a space and the
            // snake stays still. Reversing is refused: with lockKey 'd', pressing 'a' still adds 1
            // to snakeX.
            switch (key)
            {

                case 'w':
                    if (lockKey == 's') // умова заборони руху по вертикалі
                    {
                        snakeY += 1;
                    }
                    else
                    {
                        snakeY -= 1; // рух по вертикалі
                        lockKey = 'w';
                    }
                    break;
                case 's':
                    if (lockKey == 'w') // умова заборони руху по вертикалі
                    {
                        snakeY -= 1;
                    }
                    else
                    {
                        snakeY += 1; // рух по вертикалі
                        lockKey = 's';
                    }
                    break;
                case 'a':
                    if (lockKey == 'd') // умова заборони руху по горизонталі
                    {
                        snakeX += 1;
                    }
                    else
                    {
                        snakeX -= 1; // рух по горизонталі
                        lockKey = 'a';
                    }
                    break;
                case 'd':
                    if (lockKey == 'a') // умова заборони руху по горизонталі
                    {
                        snakeX -= 1;
                    }
                    else
                    {
                        snakeX += 1; // рух по горизонталі
                        lockKey = 'd';
                    }
                    break;
            }
        }
        public void Logic()
        {
            // Score has already counted this meal, because neither method moves the snake or the
            // fruit.
            if (fruitX == snakeX && fruitY == snakeY)
            {
                // 14*14 = 196 interior cells cap the length.
                if (snakeLenght < (width - 2) * (height - 2))
                {
                    snakeLenght++; // збільшюємо довжину змійки
                    // Shifting right duplicates the tail, so one extra segment survives the left
                    // shift below. For length 1 at (8,8) eating at (9,8), the body becomes
                    // (8,8),(9,8).
                    for (int i = snakeLenght; i > 0; i--)
                    {
                        posX[i] = posX[i - 1];
                        posY[i] = posY[i - 1];
                    }
                }
            }
            posX[snakeLenght] = snakeX; // координати голови
            posY[snakeLenght] = snakeY;
            // Drops the old tail and redraws the whole body, because Program clears the screen
            // each tick.
            for (int i = 0; i < snakeLenght; i++)
            {
                posX[i] = posX[i + 1]; // сама механіка змійки, наче стрічкою
                posY[i] = posY[i + 1];

                Console.SetCursorPosition(posX[i], posY[i]); // створюємо змійку
                Console.BackgroundColor = colorSnake;
                Console.ForegroundColor = ConsoleColor.Magenta;
                Console.Write(" ");
                Console.BackgroundColor = ConsoleColor.Black;

                if (i == snakeLenght - 1) // робимо останній елемент голови колір іншим
                {
                    Console.SetCursorPosition(posX[i], posY[i]);
                    Console.BackgroundColor = colorHead;
                    Console.ForegroundColor = ConsoleColor.Magenta;
                    Console.Write(" ");
                    Console.BackgroundColor = ConsoleColor.Black;
                }

            }
        }
        public void Score()
        {
            // Runs before Logic and Frukt, so the fruit is still where the head met it.
            if (fruitX == snakeX && fruitY == snakeY) // якщо взяли фрукт - збільшуємо рахунок
            {
                score++;
            }
            // Column width+4 = 20 places the score to the right of the wall.
            Console.SetCursorPosition(width + 4, 1);
            Console.Write(score); // виводимо рахунок
            Console.SetCursorPosition(snakeX, snakeY);

            // After 195 meals the length is 1 + 195 = 196, which fills every interior cell.
            if (score == (width - 2) * (height - 2) - 1)
            {
                Console.Clear();
                Console.WriteLine("You win! Your score " + score + " - it's max");
                System.Threading.Thread.Sleep(2000);
                startGame = false;
            }
        }

    }
}
