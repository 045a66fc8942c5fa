/*
 * Keeps a LoginRegistryDto, chiefly a map from client GUID to session GUID, in memory and stores
 * it in a compressed file in the common temp directory. Save serializes Data with
 * DataContractSerializer, compresses the bytes and rewrites the file; Load reads, decompresses and
 * deserializes it back into Data. Add, Remove, Contains and TryGetSessionId only touch the
 * in-memory Data, so a change reaches disk only when Save is called afterwards. Load and Save log
 * errors instead of throwing, and a file that cannot be read back yields an empty registry.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using Welletec.Polynom.Tools.User;
using Welletec.Polynom.Common.Compress;
using Welletec.Polynom.Tools;
using Welletec.Polynom.Tools.Log;

namespace Welletec.Polynom.Login
{
    internal class LoginRegistry
    {
        /// <summary>
        /// Starts as an empty registry, so the lookups work before or without Load; Load swaps in a
        /// whole new instance.
        /// </summary>
        public LoginRegistryDto Data { get; private set; } = new LoginRegistryDto();

        private string _fileName;

        /// <summary>
        /// Resolved on first access and cached in _fileName; the temp directory is created when
        /// missing so that File.Create in Save has a folder to write into.
        /// </summary>
        private string FileName
        {
            get
            {
                if (string.IsNullOrEmpty(_fileName))
                {
                    if (!Directory.Exists(Common.Environment.TempDirectory))
                    {
                        Directory.CreateDirectory(Common.Environment.TempDirectory);
                    }
                    _fileName = Path.Combine(Common.Environment.TempDirectory, "LoginRegistry.dat");
                }
                return _fileName;
            }
        }

        /// <summary>
        /// Null or empty input gives an empty array without calling the compressor; if the
        /// compressor throws, the error is logged and null is returned.
        /// </summary>
        private static byte[] Compress(byte[] data)
        {
            if ((data == null) || (data.Length == 0))
                return new byte[0];
            byte[] res = null;
            try
            {
                res = Compressor.Compress(data);
            }
            catch (Exception exc)
            {
                Logger.Current.Error(exc);
            }
            return res;
        }

        /// <summary>
        /// Same contract as Compress: empty input gives an empty array, and a failure is logged and
        /// gives null.
        /// </summary>
        private static byte[] Decompress(byte[] data)
        {
            if ((data == null) || (data.Length == 0))
                return new byte[0];
            byte[] res = null;
            try
            {
                res = Compressor.Decompress(data);
            }
            catch (Exception exc)
            {
                Logger.Current.Error(exc);
            }
            return res;
        }

        private static byte[] ToByte(LoginRegistryDto data)
        {
            using (var stream = new MemoryStream())
            {
                var serializer = new DataContractSerializer(typeof(LoginRegistryDto));
                serializer.WriteObject(stream, data);
                return Compress(stream.ToArray());
            }
        }

        /// <summary>
        /// Null or empty bytes and any failure while decompressing or deserializing all produce a
        /// fresh empty LoginRegistryDto instead of an exception.
        /// </summary>
        private static LoginRegistryDto ToData(byte[] data)
        {
            if ((data == null) || (data.Length == 0))
            {
                return new LoginRegistryDto();
            }
            try
            {
                // A null result from Decompress makes the MemoryStream constructor throw, which
                // the catch below turns into an empty registry.
                using (var stream = new MemoryStream(Decompress(data)))
                {
                    var serializer = new DataContractSerializer(typeof(LoginRegistryDto));
                    return (LoginRegistryDto)serializer.ReadObject(stream);
                }
            }
            catch (Exception)
            {
                return new LoginRegistryDto();
            }
        }

        public bool Contains(Guid clientId)
        {
            return Data.LoginInfo.ContainsKey(clientId);
        }

        public bool TryGetSessionId(Guid clientId, out Guid sessionHash)
        {
            return this.Data.LoginInfo.TryGetValue(clientId, out sessionHash);
        }

        /// <summary>
        /// Works as an upsert: a clientId that is already present has its session overwritten, so
        /// adding the same client twice never throws.
        /// </summary>
        public void Add(Guid clientId, Guid sessionHash)
        {
            if (this.Data.LoginInfo.ContainsKey(clientId))
            {
                this.Data.LoginInfo[clientId] = sessionHash;
            }
            else
            {
                this.Data.LoginInfo.Add(clientId, sessionHash);
            }
        }

        /// <summary>
        /// Dictionary.Remove returns false for an unknown key, so removing a client that is not
        /// registered does nothing.
        /// </summary>
        public void Remove(Guid clientId)
        {
            this.Data.LoginInfo.Remove(clientId);
        }

        /// <summary>
        /// A missing file leaves the current Data as it is; a read error is logged and resets Data
        /// to an empty registry.
        /// </summary>
        public void Load()
        {
            try
            {
                if (File.Exists(FileName))
                {
                    Data = ToData(File.ReadAllBytes(FileName));
                }
            }
            catch (Exception exc)
            {
                Logger.Current.Error(exc);
                Data = new LoginRegistryDto();
            }
        }

        public void Save()
        {
            try
            {
                // File.Create truncates an existing file before the serialized bytes are written.
                using (var stream = File.Create(FileName))
                {
                    var bytes = ToByte(Data);
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
            catch (Exception exc)
            {
                Logger.Current.Error(exc);
            }
        }
    }
}
