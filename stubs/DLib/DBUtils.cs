// Stand-in for the event storage engine's DLib.DBUtils: answers from the storage's meta file
// ("<name>_meta.xml" in the storage folder, see StorageMeta.cs).
namespace DLib
{
    public static class DBUtils
    {
        public static bool DoesDbExists(string path, string name)
        {
            return StorageMeta.Load(path, name) != null;
        }

        // A storage without a meta file holds nothing, so it is not encrypted.
        public static bool IsDbEncrypted(string path, string name)
        {
            StorageMeta meta = StorageMeta.Load(path, name);
            return meta != null && meta.Encrypted;
        }

        // An unencrypted storage opens with any password.
        public static bool IsPasswordOK(string path, string name, string password)
        {
            StorageMeta meta = StorageMeta.Load(path, name);
            return meta == null || !meta.Encrypted || meta.MatchesPassword(password);
        }
    }
}
