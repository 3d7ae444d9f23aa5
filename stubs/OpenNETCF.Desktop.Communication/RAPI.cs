// Stand-in for OpenNETCF.Desktop.Communication, the desktop side of a Windows Mobile PDA on
// ActiveSync. No registry serves that library, and no PDA is here: the PDA's file system is the
// folder named by the environment variable RAPI_DEVICE_ROOT, and device paths with backslashes
// map under it. Only the members that class_rapi uses are here.
using System;
using System.IO;

namespace OpenNETCF.Desktop.Communication
{
    public delegate void RAPIConnectedHandler();

    public delegate void ActiveHandler();

    public delegate void DisconnectHandler();

    public delegate void ListenHandler();

    public delegate void AnswerHandler();

    public class RAPI
    {
        public RAPI()
        {
            this.ActiveSync = new ActiveSync();
        }

        public event RAPIConnectedHandler RAPIConnected;

        public event RAPIConnectedHandler RAPIDisconnected;

        public ActiveSync ActiveSync { get; private set; }

        public bool Connected { get; private set; }

        /// <summary>Connects when the PDA folder exists; otherwise no PDA is there.</summary>
        public void Connect(bool waitForConnect, int timeoutSeconds)
        {
            // Both arguments are ignored here. The library's Connect waits for a device as they
            // ask, while this stub decides at once from the folder.
            var root = Environment.GetEnvironmentVariable("RAPI_DEVICE_ROOT");
            if (string.IsNullOrEmpty(root) || !Directory.Exists(root))
            {
                throw new InvalidOperationException("No PDA is connected through ActiveSync.");
            }

            this.Connected = true;
            this.RAPIConnected?.Invoke();
        }

        public void Disconnect()
        {
            if (this.Connected)
            {
                this.Connected = false;
                this.RAPIDisconnected?.Invoke();
            }
        }

        public FileList EnumFiles(string fileName)
        {
            var folder = LocalPath(Path.GetDirectoryName(fileName.Replace('\\', '/')));
            var pattern = Path.GetFileName(fileName.Replace('\\', '/'));
            var list = new FileList();
            if (Directory.Exists(folder))
            {
                foreach (var file in new DirectoryInfo(folder).GetFiles(pattern))
                {
                    list.Add(new FileInformation(file.Name, file.LastWriteTime, file.Length));
                }
            }

            return list;
        }

        public void DeleteDeviceFile(string fileName)
        {
            File.Delete(LocalPath(fileName));
        }

        public bool DeviceFileExists(string remoteFileName)
        {
            var path = LocalPath(remoteFileName);
            return File.Exists(path) || Directory.Exists(path);
        }

        public void CreateDeviceDirectory(string path)
        {
            Directory.CreateDirectory(LocalPath(path));
        }

        public void CopyFileToDevice(string localFile, string remoteFile, bool overwrite)
        {
            File.Copy(localFile, LocalPath(remoteFile), overwrite);
        }

        public void CopyFileFromDevice(string localFile, string remoteFile, bool overwrite)
        {
            File.Copy(LocalPath(remoteFile), localFile, overwrite);
        }

        private string LocalPath(string devicePath)
        {
            if (!this.Connected)
            {
                throw new InvalidOperationException("The PDA is not connected.");
            }

            var relative = devicePath.Replace('\\', '/').TrimStart('/');
            return Path.Combine(Environment.GetEnvironmentVariable("RAPI_DEVICE_ROOT"), relative);
        }
    }

    /// <summary>ActiveSync's notifications; they never fire here.</summary>
    public class ActiveSync
    {
#pragma warning disable CS0067
        public event ActiveHandler Active;

        public event DisconnectHandler Disconnect;

        public event ListenHandler Listen;

        public event AnswerHandler Answer;
#pragma warning restore CS0067
    }

    public class FileInformation
    {
        public FileInformation(string fileName, DateTime lastWriteTime, long fileSize)
        {
            this.FileName = fileName;
            this.LastWriteTime = lastWriteTime;
            this.FileSize = fileSize;
        }

        public string FileName { get; private set; }

        public DateTime LastWriteTime { get; private set; }

        public long FileSize { get; private set; }
    }

    public class FileList : System.Collections.Generic.List<FileInformation>
    {
    }
}
