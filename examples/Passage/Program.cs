/*
 * Reads a distance with a unit suffix and a speed in knots from the arguments, and prints the
 * passage time that distance / speed gives.
 */
using System;
using Torrimex.Navsuite.Geo;

namespace Torrimex.Navsuite.Examples.Passage
{
    class Program
    {
        static void Main(string[] args)
        {
            Distance distance = Distance.Parse(args[0]);
            Speed speed = Speed.Knots(double.Parse(args[1]));
            Console.WriteLine("{0} at {1} takes {2}", distance, speed, distance / speed);
        }
    }
}
