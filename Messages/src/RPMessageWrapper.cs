using System;

namespace Messages
{
    /// <summary>
    /// RPMessageWrapper is a special container object.  It is considered a special class of
    /// Remote Presenter message, and only used internally by the Message Util class.
    /// 
    /// The Wrapper carries a DataType string, which is written as the serialized data type in the
    /// Wrapper, and a byte array that holds all of the content that is supposed to be wrapped by
    /// the Wrapper.
    /// 
    /// </summary>
    public class RPMessageWrapper
    {
        private String dataType;

        /// <summary>
        /// Set by Util.Serialize to the short type name of the wrapped message and read back to
        /// choose the inner serializer.
        /// </summary>
        public String DataTypeString
        {
            get { return dataType; }
            set { dataType = value; }
        }

        private Byte[] serializedData;

        /// <summary>
        /// XmlSerializer writes this array as base64 text, which makes the payload about a third
        /// larger than the inner XML.
        /// </summary>
        public Byte[] SerializedData
        {
            get { return serializedData; }
            set { serializedData = value; }
        }
    }
    
}
