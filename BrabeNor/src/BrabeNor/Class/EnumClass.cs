/*
 * Lazily filters a directory's top-level files to those whose extension is one of the given
 * strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BrabeNor.Class
{
    public static class EnumClass
    {
        public static IEnumerable<FileInfo> GetFilesByExtensions
        (this DirectoryInfo dir, params string[] extensions)
        {
            if (extensions == null)
            {
                throw new ArgumentNullException("extensions");
            }

            // Matching is exact and case-sensitive on the dotted extension, so ".txt" misses
            // "a.TXT".
            return dir.EnumerateFiles()
                      .Where(f => extensions.Contains(f.Extension));
        }
    }
}
