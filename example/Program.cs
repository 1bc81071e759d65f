using System;
using UnityEngine;

// The start: loads scene 0, then reads one command a line from standard input until its end or
// "quit". Set PLAYERPREFS_PATH to keep this run's PlayerPrefs in a file of its own.
Game.Start();
string line;
while ((line = Console.ReadLine()) != null)
{
    if (!Game.Run(line)) break;
}
PlayerPrefs.Save();
