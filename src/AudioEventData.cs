/*
 * Holds a list of audio event entries and converts it to and from XML with XmlSerializer. Saving
 * serializes the whole object into an indented UTF-8 buffer, decodes it to text and writes that
 * text to the path. Any file already at the path is deleted first. Loading either reads a file as
 * text and re-encodes it to UTF-8 bytes, or takes raw bytes directly. Both load paths then
 * deserialize with the same serializer type.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using CyteTia;

[Serializable]
public class AudioEventData
{
    /// <summary>
    /// Several entries may share an eventID; AudioEventHandler groups them by that id.
    /// </summary>
    public List<AudioEventInfo> AudioEventList;

    /// <summary>
    /// XmlSerializer needs this public parameterless constructor to create instances while
    /// deserializing.
    /// </summary>
    public AudioEventData()
    {
    }

    /************************************************************************/
    /* 保存为XML配置表                                                               */
    /************************************************************************/
    public bool SaveToXMLFile(string xmlPath)
    {
        // 将对象序列化为XML格式的字符串
        MemoryStream memStream = new MemoryStream();
        XmlSerializer formatLogSerializer = new XmlSerializer(typeof(AudioEventData));
        XmlTextWriter xtw = new XmlTextWriter(memStream, Encoding.UTF8);
        // Child elements are indented four spaces per nesting level.
        xtw.Formatting = System.Xml.Formatting.Indented;
        xtw.Indentation = 4;
        formatLogSerializer.Serialize(xtw, this);
        memStream = xtw.BaseStream as MemoryStream;
        if (memStream == null)
        {
            return false;
        }

        //将UTF8编码的字符串转为文本
        UTF8Encoding utf8 = new UTF8Encoding();
        // ToArray returns every written byte whatever the stream's position, so no rewind is
        // needed before decoding.
        string xmlContent = utf8.GetString(memStream.ToArray());

        //将XML文本保存到文件中
        FileInfo xmlInfo = new FileInfo(xmlPath);
        if (xmlInfo.Exists)
        {
            // Deleting first means CreateText always starts from an empty file.
            xmlInfo.Delete();
        }
        StreamWriter sw = xmlInfo.CreateText();
        if (sw == null)
        {
            return false;
        }

        // Only the write is guarded; on an exception the writer is closed, the path and message
        // are logged, and false is returned.
        try
        {
            sw.Write(xmlContent);
        }
        catch (Exception e)
        {
            sw.Close();
            Debug.Error("Fail to write performance config XML: " + xmlPath + ". Exception : " + e.Message);
            return false;
        }

        sw.Close();
        return true;
    }

    /************************************************************************/
    /* 从XML配置表加载                                                               */
    /************************************************************************/
    public static AudioEventData LoadFromXMLFile(string xmlPath)
    {
        // A missing file makes File.OpenText throw before the try block, so that exception reaches
        // the caller.
        StreamReader sr = File.OpenText(xmlPath);
        if (sr == null)
        {
            return null;
        }
        string xmlContent;
        try
        {
            xmlContent = sr.ReadToEnd();
        }
        catch (Exception e)
        {
            sr.Close();
            Debug.Error("Fail to read performance config XML: " + xmlPath + ". Exception : " + e.Message);
            return null;
        }
        sr.Close();

        //将XML字符串编码为UTF8字符串
        UTF8Encoding encoding = new UTF8Encoding();
        byte[] byteArray = encoding.GetBytes(xmlContent);
        MemoryStream memStream = new MemoryStream(byteArray);

        XmlSerializer deserializer = new XmlSerializer(typeof(AudioEventData));
        // Malformed XML makes Deserialize throw, and that exception reaches the caller.
        AudioEventData config = (AudioEventData)deserializer.Deserialize(memStream);
        return config;
    }

    /// <summary>
    /// Works like LoadFromXMLFile but skips the file read, deserializing bytes already in memory.
    /// </summary>
    public static AudioEventData LoadFromBytes(byte[] rawBytes)
    {
        MemoryStream memStream = new MemoryStream(rawBytes);
        XmlSerializer deserializer = new XmlSerializer(typeof(AudioEventData));
        AudioEventData config = (AudioEventData)deserializer.Deserialize(memStream);
        return config;
    }

    [Serializable]
    public class AudioEventInfo
    {
        /// <summary>
        /// The handler plays eventName when a guide event with this eventID fires with exactly
        /// param1 and param2.
        /// </summary>
        public int configId;
        public int eventID;
        public int param1;
        public int param2;
        public string eventName;
    }
}
