// Stand-in for the QuareTix.Common library: file helpers.
using System.IO;
using System.Linq;

namespace QuareTix.Common
{
    public static class FileHelper
    {
        #region Felder

        // The characters Windows does not allow in file names; Path.GetInvalidFileNameChars gives
        // only '/' and '\0' under Mono on Linux.
        private static readonly char[] _invalidCharacters =
            "<>:\"/\\|?*".Concat(Enumerable.Range(0, 32).Select(c => (char)c)).ToArray();

        #endregion


        #region Methoden

        public static void CopyDirectory(string source, string target, bool recursive)
        {
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source))
            {
                File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
            }
            if (recursive)
            {
                foreach (string folder in Directory.GetDirectories(source))
                {
                    CopyDirectory(folder, Path.Combine(target, Path.GetFileName(folder)), true);
                }
            }
        }

        public static string ReplaceInvalidCharacters(string name)
        {
            return new string(name.Select(c => _invalidCharacters.Contains(c) ? '_' : c).ToArray());
        }

        #endregion
    }
}
