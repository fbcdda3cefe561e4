using System;

namespace Messages
{
    /// <summary>
    /// AuthKey is a special message that is used to perform authentication between
    /// a remote user and RP Daemon.
    /// 
    /// The message can have a variable length byte array that makes up the hash.
    /// </summary>
    public class AuthKey
    {

        private Byte[] authKeyBytes;

        /// <summary>
        /// Carried as raw bytes, so any length is allowed, including empty, and no check is made
        /// here.
        /// </summary>
        public Byte[] AuthKeyBytes
        {
            get { return authKeyBytes; }
            set { authKeyBytes = value; }
        }

    }
}
