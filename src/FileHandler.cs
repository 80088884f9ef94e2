/*
 * Static helpers that join a directory and a file name, then append to, overwrite, read, test or
 * delete that file. The parts are joined with "//" in most methods and "/" in RefreshFile.
 */
using System;
using System.IO;
using System.Text;

public class FileHandler
{
    /// <summary>
    /// An existing file is appended to, not replaced. info is written followed by a newline.
    /// </summary>
    public static void CreateFile(string path, string name, string info)
    {
        StreamWriter sw;
        FileInfo t = new FileInfo(path + "//" + name);
        if (!t.Exists)
        {            
            sw = t.CreateText();
        }
        else
        {   
        	sw = t.AppendText();
        }
        sw.WriteLine(info);
        sw.Close();
        sw.Dispose();
    }

    public static void RefreshFile(string path, string name, string info)
    {
        string filePath = path + "/" + name;
        UnityEngine.Debug.Log(filePath);
        // FileMode.Create truncates an existing file. The file then holds exactly info, UTF-8
        // encoded with a byte-order mark and no trailing newline.
        FileStream fileStream = new FileStream(filePath, FileMode.Create);
        {
        	StreamWriter streamWriter = new StreamWriter(fileStream, Encoding.UTF8);

        	streamWriter.Write(info);
        	streamWriter.Flush();
        	streamWriter.Close();
        }
        fileStream.Close();
    }

    public static void RefreshFile2(string path, string name, string info)
    {
        StreamWriter sw;
        FileInfo t = new FileInfo(path + "//" + name);
        if (!t.Exists)
        {            
            sw = t.CreateText();
        }
        else
        {  
              // Both branches call CreateText, which overwrites, so the file ends up holding info
              // plus a newline.
              sw = t.CreateText();
        }
        
        sw.WriteLine(info);
	    sw.Close();
	    sw.Dispose();
    }

    public static bool isExist(string path, string name)
    {
        FileInfo t = new FileInfo(path + "//" + name);
        return t.Exists;
    }

    public static string LoadFile(string path, string name)
    {
        StreamReader sr = null;
        try
        {
            sr = File.OpenText(path + "//" + name);
        }
        catch (System.Exception ex)
        {
            UnityEngine.Debug.LogError(ex);
            // A missing or unreadable file yields null rather than throwing.
            return null;
        }
        string line;
        string tmpStr = string.Empty;
        while ((line = sr.ReadLine()) != null)
        {
            // Lines are joined without separators, so a file with lines "a" and "b" reads back as
            // "ab".
            tmpStr += line;
        }
        sr.Close();
        sr.Dispose();
        return tmpStr;
    }

    public static void DeleteFile(string path, string name)
    {
    	File.Delete(path + "//" + name);
    }
}
