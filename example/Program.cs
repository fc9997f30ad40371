// Starts the game as the engine player would: scene 0 first, then one command a line from standard
// input until it ends or the game quits.
using System;
using UnityEngine;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            Scenes.Register();
            Engine.LoadScene(0);
            string line;
            while (!Engine.quitRequested && (line = Console.ReadLine()) != null)
            {
                try { Console.Write(Commands.Execute(line)); }
                catch (Exception e) { Console.WriteLine("error: " + (e.InnerException ?? e).Message); }
            }
            if (Engine.quitRequested) Console.WriteLine("quit");
        }
    }
}
