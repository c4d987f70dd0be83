/*
 * Skeleton console program that prints the project name chosen at init.
 */
using System;

namespace {{ package }}
{
    class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("{{ name }}");
        }
    }
}
