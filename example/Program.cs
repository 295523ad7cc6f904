// The start: does Unity's part in a console. It builds the scene in code, sends Start and runs a frame for each key.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Start and Update are looked up with these flags, so they are found only while declared as
    /// non-public instance methods.
    /// </summary>
    const BindingFlags Message = BindingFlags.Instance | BindingFlags.NonPublic;

    public static TextController BuildScene()
    {
        // All three UI pieces are set before Start is invoked, so Start runs against a fully
        // assembled scene.
        var game = new TextController { text = new Text(), copper_coins = new Text(), map = new GameObject() };
        // The map begins hidden, and the tests expect it to stay hidden until M is held after the
        // handover.
        game.map.SetActive(false);
        typeof(TextController).GetMethod("Start", Message).Invoke(game, null);
        // A first frame pair with no key clears any key that an earlier game left held in the
        // static Input.
        Press(game, KeyCode.None);
        return game;
    }

    /// <summary>
    /// Each key runs two frames. In the first, both GetKeyDown and GetKey report the key. After
    /// EndFrame, the second frame sees it only as held, and it stays held until the next Press.
    /// </summary>
    public static void Press(TextController game, KeyCode key)
    {
        var update = typeof(TextController).GetMethod("Update", Message);
        Input.Press(key);
        update.Invoke(game, null);
        Input.EndFrame();
        update.Invoke(game, null);
    }

    /// <summary>
    /// Unlisted keys map to None, which releases the held key, so any other key hides a shown map.
    /// </summary>
    static KeyCode KeyFor(ConsoleKey key)
    {
        switch (key)
        {
            case ConsoleKey.Spacebar: return KeyCode.Space;
            case ConsoleKey.Enter: return KeyCode.Return;
            case ConsoleKey.D0: return KeyCode.Alpha0;
            case ConsoleKey.D1: return KeyCode.Alpha1;
            case ConsoleKey.D2: return KeyCode.Alpha2;
            case ConsoleKey.D3: return KeyCode.Alpha3;
            case ConsoleKey.M: return KeyCode.M;
            default: return KeyCode.None;
        }
    }

    static void Draw(TextController game)
    {
        Console.Clear();
        Console.WriteLine(game.copper_coins.text);
        Console.WriteLine();
        Console.WriteLine(game.text.text);
        if (game.map.activeSelf)
        {
            Console.WriteLine();
            Console.WriteLine("+--------------- map ---------------+");
            // An active map is drawn as an empty box six rows high.
            for (int row = 0; row < 6; row++)
                Console.WriteLine("|                                   |");
            Console.WriteLine("+-----------------------------------+");
        }
    }

    static void Main()
    {
        var game = BuildScene();
        while (true)
        {
            Draw(game);
            // ReadKey(true) keeps the key from echoing over the drawn screen, and the loop never
            // exits.
            Press(game, KeyFor(Console.ReadKey(true).Key));
        }
    }
}
