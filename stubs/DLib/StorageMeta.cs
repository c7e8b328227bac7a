// Stand-in for the event storage engine (DLib): reads a storage's meta file.
// A storage is a folder holding "<name>_meta.xml", laid out as
//   <StorageMeta Encrypted="true" PasswordSalt="BASE64" PasswordHash="BASE64">
//     <Column Name="a dynamic column" />
//   </StorageMeta>
// PasswordHash is Base64(SHA-256(salt bytes followed by the UTF-8 bytes of the password)).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace DLib
{
    internal class StorageMeta
    {
        private readonly XElement m_root;

        private StorageMeta(XElement root)
        {
            m_root = root;
        }

        public static string FilePath(string path, string name)
        {
            return Path.Combine(path ?? string.Empty, name + "_meta.xml");
        }

        // Null when the storage has no meta file.
        public static StorageMeta Load(string path, string name)
        {
            string file = FilePath(path, name);
            return File.Exists(file) ? new StorageMeta(XDocument.Load(file).Root) : null;
        }

        public bool Encrypted
        {
            get { return (bool?)m_root.Attribute("Encrypted") ?? false; }
        }

        public List<string> DynamicColumns
        {
            get { return m_root.Elements("Column").Select(c => (string)c.Attribute("Name")).ToList(); }
        }

        public bool MatchesPassword(string password)
        {
            byte[] salt = Convert.FromBase64String((string)m_root.Attribute("PasswordSalt") ?? string.Empty);
            byte[] text = Encoding.UTF8.GetBytes(password ?? string.Empty);
            byte[] data = new byte[salt.Length + text.Length];
            Buffer.BlockCopy(salt, 0, data, 0, salt.Length);
            Buffer.BlockCopy(text, 0, data, salt.Length, text.Length);
            using (SHA256 sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(data)) == (string)m_root.Attribute("PasswordHash");
            }
        }
    }
}
