// Stand-in for XNA Framework 3.1's content manager, which no package registry serves: it finds
// a content file beside the program and makes the object that stands for it.

using System;
using System.IO;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Content
{
    /// <summary>
    ///  Loads content from a folder beside the program
    /// </summary>
    public class ContentManager
    {
        /// <summary>
        ///  Content folder, relative to the program's folder
        /// </summary>
        public string RootDirectory { get; set; }

        /// <summary>
        ///  Load the content file of the given name ('\' separates folders), whatever its extension
        /// </summary>
        public T Load<T>(string assetName)
        {
            // the file's folder and name
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, RootDirectory ?? "", assetName.Replace('\\', Path.DirectorySeparatorChar));
            string folder = Path.GetDirectoryName(path);
            string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*") : new string[0];
            if (files.Length == 0)
                throw new FileNotFoundException("Content not found: " + assetName, path);

            // an effect holds what its file declares; the rest draws nothing
            if (typeof(T) == typeof(Effect))
                return (T)(object)new Effect(File.ReadAllText(files[0]));
            return (T)Activator.CreateInstance(typeof(T), true);
        }
    }
}
