// Stand-in for the Unity engine: the base class of a script, whose print is Unity's log, here standard error.
using System;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public static void print(object message)
        {
            Console.Error.WriteLine(message);
        }
    }
}
