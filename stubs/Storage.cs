// Replacement for XNA's Microsoft.Xna.Framework.Storage, the console's save storage, which MonoGame
// does not have. It works on real files: one local device, chosen at once without a prompt, whose
// containers are folders under the user's local application data folder.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Microsoft.Xna.Framework.Storage
{
    public sealed class StorageDevice
    {
        public bool IsConnected { get { return true; } }

        public static IAsyncResult BeginShowSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            return Task.FromResult(new StorageDevice());
        }

        public static StorageDevice EndShowSelector(IAsyncResult result)
        {
            return ((Task<StorageDevice>)result).Result;
        }

        public IAsyncResult BeginOpenContainer(string displayName, AsyncCallback callback, object state)
        {
            return Task.FromResult(new StorageContainer(displayName));
        }

        public StorageContainer EndOpenContainer(IAsyncResult result)
        {
            return ((Task<StorageContainer>)result).Result;
        }
    }

    public sealed class StorageContainer : IDisposable
    {
        readonly string folder;

        internal StorageContainer(string name)
        {
            folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), name);
            Directory.CreateDirectory(folder);
        }

        public bool FileExists(string file) { return File.Exists(Path.Combine(folder, file)); }
        public void DeleteFile(string file) { File.Delete(Path.Combine(folder, file)); }
        public Stream CreateFile(string file) { return File.Create(Path.Combine(folder, file)); }
        public Stream OpenFile(string file, FileMode mode, FileAccess access) { return File.Open(Path.Combine(folder, file), mode, access); }
        public void Dispose() { }
    }
}
