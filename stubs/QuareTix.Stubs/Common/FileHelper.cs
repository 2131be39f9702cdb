// Stand-in for the QuareTix.Common library: file helpers.
using System;

namespace QuareTix.Common
{
    public static class FileHelper
    {
        public static void CopyDirectory(string source, string target, bool recursive) => throw new NotImplementedException();
        public static string ReplaceInvalidCharacters(string name) => throw new NotImplementedException();
    }
}
