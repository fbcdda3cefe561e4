using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;


namespace Messages
{
    /// <summary>
    /// This class is responsible for serializing and deserializing all
    /// Remote Presenter messages.  It is an integral part of how all
    /// Remote Presenter message are packaged and delivered over a network.
    /// </summary>
    public static class Util
    {

        /// <summary>
        /// Serializes a Message object into a type wrapped XMl binary format.
        /// </summary>
        public static Byte[] Serialize(object Object)
        {
            // The whole envelope is XML twice over: the message is serialized to bytes, then those
            // bytes travel as base64 inside an RPMessageWrapper document that is serialized again.
            using (MemoryStream objMemoryStream = new MemoryStream())
            {


                // create a settings object
                XmlWriterSettings settings = new XmlWriterSettings();
                

                // create an XML writer
                XmlWriter writer = XmlWriter.Create(objMemoryStream, settings);


                // wrap up the message in the correct serializer.
                switch (Object.GetType().Name)
                {
                    // The case labels match Type.Name with no namespace, and each must equal a
                    // label in Deserialize, or the receiver returns null for that type.
                    case "StringMessage":
                        new XmlSerializer(typeof(StringMessage)).Serialize(writer, (StringMessage)Object);
                        break;

                    case "AuthKey":
                        new XmlSerializer(typeof(AuthKey)).Serialize(writer, (AuthKey)Object);
                        break;

                    case "PowerPointSlide":
                        new XmlSerializer(typeof(PowerPointSlide)).Serialize(writer, (PowerPointSlide)Object);
                        break;

                    case "SlideThumbnailImageArray":
                        new XmlSerializer(typeof(SlideThumbnailImageArray)).Serialize(writer, (SlideThumbnailImageArray)Object);
                        break;

                    case "SlideThumbnailImage":
                        new XmlSerializer(typeof(SlideThumbnailImage)).Serialize(writer, (SlideThumbnailImage)Object);
                        break;

                    case "PresentationsArray":
                        new XmlSerializer(typeof(PresentationsArray)).Serialize(writer, (PresentationsArray)Object);
                        break;

                }


                // flush the memory stream
                objMemoryStream.Flush();
                // The writer is never flushed, so ToArray may miss text still buffered in the
                // XmlWriter; ToArray copies the whole buffer regardless of this position.
                objMemoryStream.Seek(0, SeekOrigin.Begin);


                // create an RP message wrapper object

                RPMessageWrapper message = new RPMessageWrapper();
                // The receiver picks its serializer from this name alone, so renaming a message
                // class breaks the wire format in both directions.
                message.DataTypeString = Object.GetType().Name;
                message.SerializedData = objMemoryStream.ToArray();


                // create a final memory stream to hold the message wrapper.

                MemoryStream finalStream = new MemoryStream();

                // This serializer writes straight to the stream, so the wrapper bytes come out
                // complete without an explicit writer flush.
                new XmlSerializer(typeof(RPMessageWrapper)).Serialize(finalStream, message);


                // flush the final stream
                finalStream.Flush();
                finalStream.Seek(0, SeekOrigin.Begin);


                // return the array
                return finalStream.ToArray();


            }
        }



        /// <summary>
        /// Returns a fully deserialized RP message from a binary representation
        /// </summary>
        public static object Deserialize(Byte[] binaryObject)
        {


            // creates a memory stream from our byte array

            using (MemoryStream objMemoryStream = new MemoryStream(binaryObject))
            {


                // create our wrapper object
                XmlSerializer wrapperSerializer = new XmlSerializer(typeof(RPMessageWrapper));

                // Bytes that are not a well-formed RPMessageWrapper document make Deserialize
                // throw InvalidOperationException instead of returning null.
                RPMessageWrapper wrapperObject = (RPMessageWrapper)wrapperSerializer.Deserialize(objMemoryStream);


                // create a memory stream to hold the serialized data from our RPMessage Wrapper.
                MemoryStream dataStream = new MemoryStream(wrapperObject.SerializedData);


                // create a serializer based on the type string from our message wrapper.

                XmlSerializer objSerializer;

                // Only the type names that Serialize writes are accepted; the caller casts the
                // returned object by type.
                switch (wrapperObject.DataTypeString)
                {
                    case "StringMessage":
                        objSerializer = new XmlSerializer(typeof(StringMessage));
                        break;

                    case "AuthKey":
                        objSerializer = new XmlSerializer(typeof(AuthKey));
                        break;
    

                    case "PowerPointSlide":
                        objSerializer = new XmlSerializer(typeof(PowerPointSlide));
                        break;
                    case "SlideThumbnailImageArray":
                        objSerializer = new XmlSerializer(typeof(SlideThumbnailImageArray));
                        break;
                    case "SlideThumbnailImage":
                        objSerializer = new XmlSerializer(typeof(SlideThumbnailImage));
                        break;
                    case "PresentationsArray":
                        objSerializer = new XmlSerializer(typeof(PresentationsArray));
                        break;

                    // An unknown or null type name yields null rather than an exception, so
                    // callers must check for null.
                    default:
                        return null;
                }

                // create a memory stream Reader
                XmlReader objXmlReader = XmlReader.Create(dataStream);

                // deserialize the memory stream and return the Message object.
                return objSerializer.Deserialize(objXmlReader);
            }
        }
    }
}
