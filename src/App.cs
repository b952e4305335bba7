using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        /// <summary>
        /// The open forms that translate their texts from CT.Current.
        /// </summary>
        public static List<Form> TranslateForms { get; } = new List<Form>();

        /// <summary>
        /// Reports an error as one line on standard error.
        /// </summary>
        public static void Debug(string message, string title)
        {
            Console.Error.WriteLine(string.IsNullOrEmpty(title) ? message : title + ": " + message);
        }
    }
}
