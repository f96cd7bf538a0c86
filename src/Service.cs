/*
 * Writes a greeting to the console on start and a farewell on stop.
 */
using System;

namespace TopshelfService
{
    partial class Service
    {
        public void Start() => Console.WriteLine("Hello World");

        public void Stop() => Console.WriteLine("Goodbye World");
    }
}
