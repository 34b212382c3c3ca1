/*
 * Turns a mix of file and folder paths into a list of MediaInfoObject entries, keeping only files
 * whose extension is on the whitelist.
 */
using RenbeTix.MediaInfo;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RenbeTix {
    internal class ValidateFiles {
        private readonly string[] _extensionWhitelist = { ".mp4", ".mkv", ".m4v", ".m2ts", ".avi", ".mov", ".ts" };

        public readonly List<MediaInfoObject> InputFiles = new List<MediaInfoObject>();

        public ValidateFiles(IEnumerable<string> filePaths) {
            ValidateFilePaths(filePaths);
        }

        private void ValidateFilePaths(IEnumerable<string> paths) {
            foreach (var p in paths) {
                if (Directory.Exists(p)) {
                    // Folders are searched through all subfolders, and nothing is de-duplicated,
                    // so a file given both directly and inside a listed folder is added twice.
                    foreach (var f in Directory.EnumerateFiles(p, "*.*", SearchOption.AllDirectories)) {
                        if (ValidExtension(f)) {
                            InputFiles.Add(new MediaInfoObject(f));
                        }
                    }
                }
                else {
                    if (ValidExtension(p)) {
                        InputFiles.Add(new MediaInfoObject(p));
                    }
                }
            }
        }

        private bool ValidExtension(string filePath) {
            // Lowercasing makes the check case-insensitive: "Movie.MKV" gives ".mkv" and is
            // accepted.
            return _extensionWhitelist.Contains(new FileInfo(filePath).Extension.ToLower());
        }
    }
}
