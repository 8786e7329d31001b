/*
 * Registers "standev" with the MathProcessor function table and computes population standard
 * deviation, dividing by the count rather than count minus one. Init must run before expressions
 * can call it. Every argument must be a MATRIX token. If any argument has more than one element,
 * each argument gets its own deviation; otherwise the first values of all arguments form one
 * sample.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MathProcessor;


namespace MP.Statistics
{
    public class Test
    {
        public static void Init()
        {
            Function.AddFunction("standev", StandardDeviation);
        }

        private static Token StandardDeviation(string operation, List<Token> arguments)
        {
            if (arguments.Count < 1)
                return new Token(TokenType.ERROR, "", "No argument provided");
            bool isMatrix = false;
            foreach (Token arg in arguments)
            {
                if (arg.TokenType != TokenType.MATRIX)
                    return new Token(TokenType.ERROR, "", "Some argument(s) are not of type 'vector' as required");
                if (arg.Count > 1)
                    isMatrix = true;
            }
            if (isMatrix)
            {
                double[] matrix = new double[arguments.Count];
                for (int i = 0; i < arguments.Count; i++)
                {
                    double total = 0;
                    double avg = arguments[i].Average;
                    for (int j = 0; j < arguments[i].Count; j++)
                    {
                        total += Math.Pow(arguments[i][j] - avg, 2);
                    }
                    // Example: an argument [2, 4] has average 3 and squared gaps 1 and 1, so this
                    // gives sqrt(2/2) = 1.
                    matrix[i] = Math.Sqrt(total / arguments[i].Count);
                }
                return new Token(TokenType.MATRIX, matrix);
            }
            double[] values = new double[arguments.Count];
            for (int i = 0; i < arguments.Count; i++)
            {
                // Here each argument is read through FirstValue alone, so standev(2, 4) also
                // yields 1.
                values[i] = arguments[i].FirstValue;
            }
            double average = values.Average();
            var squares = new List<double>();
            foreach (var d in values)
            {
                squares.Add(Math.Pow(d - average, 2));
            }

            double sd = Math.Sqrt(squares.Sum() / squares.Count);

            // The single deviation is still wrapped as a MATRIX token.
            return new Token(TokenType.MATRIX, sd);
        }
    }
}
