using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        /// <summary>The forms whose texts follow the current language (CT).</summary>
        public static List<Form> TranslateForms = new List<Form>();

        public static void Debug(string message, string type)
        {
            Console.WriteLine(type + " " + message);
        }
    }
}
