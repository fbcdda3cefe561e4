using System;
using System.Text;
using System.Xml.Serialization;


namespace Messages
{
    /// <summary>
    /// String Message is used to send generic text messages.  This is used for
    /// session control messages, and any other generic string message.
    /// </summary>
    public class StringMessage
    {

        /// <summary>
        /// Only the UTF-8 bytes are serialized, which keeps characters that are not valid in XML
        /// out of the document; reading Message before any value is set throws because the array is
        /// null.
        /// </summary>
        [XmlIgnore]
        public String Message
        {
            get { return System.Text.Encoding.UTF8.GetString(MessageByteArray,
                0, MessageByteArray.Length); }
            set { MessageByteArray = System.Text.Encoding.UTF8.GetBytes(value); }
        }


        private Byte[] messageByteArray;

        public Byte[] MessageByteArray
        {
            get { return messageByteArray; }
            set { messageByteArray = value; }
        }

    }
}
