// The start: plays the engine's part. It loads _Intro_Scene, then reads lines of held keys from
// standard input; each line is an optional frame count and KeyCode names, for example "30 W A".
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        Engine.Begin("_Intro_Scene");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Play(line));
        }
    }

    // Holds the line's keys for its frames, then tells the scene, the player's position and
    // the HUD's texts.
    public static string Play(string line)
    {
        int frames = 1;
        Engine.Keys.Clear();
        foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            if (int.TryParse(word, out int count))
            {
                frames = count;
            }
            else if (Enum.TryParse(word, out KeyCode key))
            {
                Engine.Keys.Add(key);
            }
            else
            {
                Console.WriteLine("No key is called " + word);
            }
        }
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame();
        }
        GameObject player = GameObject.Find("Ship") ?? GameObject.Find("Walker");
        return Engine.Scene + (player == null ? "" : " " + player.transform.position)
            + string.Concat(UnityEngine.Object.FindObjectsOfType<Text>().Select(t => " " + t.gameObject.name + "=" + t.text));
    }
}
