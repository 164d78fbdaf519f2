/*
 * Owns one file in the user's temp folder: a constructor picks the path and can write bytes to it,
 * Write replaces the contents, and Dispose deletes the file.
 */
using System;
using System.IO;

namespace braraVio.Translation.Core {
    public sealed class TemporaryFile : IDisposable {

        FileInfo info;
        public TemporaryFile(byte[] bytes) {
            CreateTempFile();
            Write(bytes);
        }
        /// <summary>
        /// The path is the temp folder joined with name. If name is rooted, Path.Combine returns
        /// name alone.
        /// </summary>
        public TemporaryFile(string name, byte[] bytes) {
            CreateTempFile(name);
            Write(bytes);
        }
        public FileInfo Info {
            get {
                return info;
            }
            private set {
                info = value;
            }
        }

        /// <summary>
        /// GetTempFileName creates an empty file on disk right away.
        /// </summary>
        public TemporaryFile() {
            CreateTempFile();
        }

        public void Write(byte[] bytes) {
            File.WriteAllBytes(Info.FullName, bytes);
        }

        void CreateTempFile(string name) {
            string path = System.IO.Path.GetTempPath();
            string fullPath = System.IO.Path.Combine(path, name);
            this.Info = new FileInfo(fullPath);
        }

        void CreateTempFile() {
            var path = System.IO.Path.GetTempFileName();
            this.Info = new FileInfo(path);
        }

        public void Dispose() {
            // The check lets Dispose skip deletion when a named file was never written.
            if (this.Info.Exists) {
                this.Info.Delete();
            }
        }
    }
}
