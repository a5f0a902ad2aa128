using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

public class SecureXmlSerializer
{
	public SecureXmlSerializer()
	{
	}

	public static object LoadXmlFromEncryptedFileBeta(Type type, string path)
	{
		// The file's whole text is treated as one Base64 ciphertext. It is decrypted with the
		// shared key, turned back into UTF-8 bytes and deserialized as the given type.
		XmlSerializer xmlSerializer = new XmlSerializer(type);
		object result;
		using (StreamReader streamReader = new StreamReader(path))
		{
			string s = streamReader.ReadToEnd();
			streamReader.Close();
			MemoryStream stream = new MemoryStream(SecureXmlSerializer.GetUtf8Bytes(SecureXmlSerializer.DecryptEcbPkcs7(s)));
			result = xmlSerializer.Deserialize(stream);
		}
		return result;
	}

	public static string SerializeToEncryptedEcbPkcs7(Type type, object obj)
	{
		string text = string.Empty;
		try
		{
			XmlSerializer xmlSerializer = new XmlSerializer(type);
			MemoryStream memoryStream = new MemoryStream();
			xmlSerializer.Serialize(memoryStream, obj);
			// Without rewinding, the reader would start at the end of the serializer's output and
			// return an empty string.
			memoryStream.Seek(0L, SeekOrigin.Begin);
			text = new StreamReader(memoryStream).ReadToEnd();
			memoryStream.Close();
		}
		catch (Exception ex)
		{
			// Only the inner message is copied into the new exception's text. The original
			// exception is not attached as its InnerException.
			throw new Exception("对象序列化成xml时发生错误：" + ex.Message);
		}
		return SecureXmlSerializer.EncryptEcbPkcs7(text);
	}

	public static string SerializeXmlWithEmptyNamespace(Type type, object obj)
	{
		string text = string.Empty;
		try
		{
			XmlSerializer xmlSerializer = new XmlSerializer(type);
			MemoryStream memoryStream = new MemoryStream();
			XmlSerializerNamespaces xmlSerializerNamespaces = new XmlSerializerNamespaces();
			// Mapping the empty prefix to the empty namespace stops the serializer from adding its
			// default xsi and xsd declarations to the root element.
			xmlSerializerNamespaces.Add("", "");
			xmlSerializer.Serialize(memoryStream, obj, xmlSerializerNamespaces);
			memoryStream.Seek(0L, SeekOrigin.Begin);
			text = new StreamReader(memoryStream).ReadToEnd();
			memoryStream.Close();
		}
		catch (Exception ex)
		{
			throw new Exception("对象序列化成xml时发生错误：" + ex.Message);
		}
		return text;
	}

	public static string SerializeXmlWithEmptyNamespaceOmitDeclaration(Type type, object obj)
	{
		string result = string.Empty;
		try
		{
			XmlSerializer xmlSerializer = new XmlSerializer(type);
			MemoryStream memoryStream = new MemoryStream();
			XmlSerializerNamespaces xmlSerializerNamespaces = new XmlSerializerNamespaces();
			XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
			// Drops the leading <?xml ...?> line, so the result is only the element tree.
			xmlWriterSettings.OmitXmlDeclaration = true;
			XmlWriter xmlWriter = XmlWriter.Create(memoryStream, xmlWriterSettings);
			xmlSerializerNamespaces.Add("", "");
			xmlSerializer.Serialize(xmlWriter, obj, xmlSerializerNamespaces);
			memoryStream.Seek(0L, SeekOrigin.Begin);
			result = new StreamReader(memoryStream).ReadToEnd();
			memoryStream.Close();
		}
		catch (Exception ex)
		{
			throw new Exception("对象序列化成xml时发生错误：" + ex.Message);
		}
		return result;
	}

	public static object DeserializeFromStringEta(Type type, string xml)
	{
		object result;
		try
		{
			XmlSerializer xmlSerializer = new XmlSerializer(type);
			MemoryStream memoryStream = new MemoryStream();
			StreamWriter streamWriter = new StreamWriter(memoryStream);
			streamWriter.Write(xml);
			// Flush pushes the writer's buffered characters into the memory stream. Without it,
			// the stream could still be empty when it is rewound and deserialized.
			streamWriter.Flush();
			memoryStream.Seek(0L, SeekOrigin.Begin);
			result = xmlSerializer.Deserialize(memoryStream);
			memoryStream.Close();
		}
		catch (Exception ex)
		{
			throw new Exception("xml转换成对象时发生错误：" + ex.Message);
		}
		return result;
	}

	public static string EncryptEcbPkcs7(string plainText)
	{
		ICryptoTransform cryptoTransform = SecureXmlSerializer.GetRijndaelManaged().CreateEncryptor();
		byte[] bytes = Encoding.UTF8.GetBytes(plainText);
		// PKCS7 always pads up to the 16-byte block size. For example, 20 plaintext bytes become
		// 32 ciphertext bytes, and exactly 16 bytes also become 32 because a full padding block is
		// added.
		byte[] array = cryptoTransform.TransformFinalBlock(bytes, 0, bytes.Length);
		return Convert.ToBase64String(array, 0, array.Length);
	}

	public static string DecryptEcbPkcs7(string cipherText)
	{
		ICryptoTransform cryptoTransform = SecureXmlSerializer.GetRijndaelManaged().CreateDecryptor();
		byte[] array = Convert.FromBase64String(cipherText);
		// Invalid Base64 throws FormatException before this line. A wrong key or altered
		// ciphertext usually fails here on the padding check.
		byte[] bytes = cryptoTransform.TransformFinalBlock(array, 0, array.Length);
		return Encoding.UTF8.GetString(bytes);
	}

	private static RijndaelManaged GetRijndaelManaged()
	{
		// Each call builds a new instance from the shared static key. ECB takes no IV, so
		// encryption and decryption agree with no stored IV.
		return new RijndaelManaged
		{
			Key = SecureXmlSerializer.EncryptionKey,
			Mode = CipherMode.ECB,
			Padding = PaddingMode.PKCS7
		};
	}

	private static byte[] GetUtf8Bytes(string text)
	{
		return new UTF8Encoding().GetBytes(text);
	}

	/// <summary>
	/// Both encryption and decryption read this one static key, so ciphertext decrypts only with
	/// these same bytes.
	/// </summary>
	private static byte[] EncryptionKey = Encoding.UTF8.GetBytes("REPLACE_WITH_32_BYTE_SECRET_KEY!");
}
