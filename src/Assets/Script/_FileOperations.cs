/*
 * Appends text lines to a file and reads them back, joining directory and file name with "//".
 */
using System.IO;
using UnityEngine;

public class _FileOperations
{
    public _FileOperations()
    {
        
    }

    /// <summary>
    /// Creates the file when absent and otherwise appends; each call adds info plus a line
    /// terminator.
    /// </summary>
    public void _Write(string path, string name, string info)
    {
        StreamWriter sw;
        FileInfo _fileinfo = new FileInfo(path + "//" + name);
        if (!_fileinfo.Exists)
        {
            sw = _fileinfo.CreateText();

        }
        else
        {
            sw = _fileinfo.AppendText();
        }

        sw.WriteLine(info);
        sw.Close();
        sw.Dispose();
    
    }

    /// <summary>
    /// Returns every line in order. When the file is missing it logs a message and returns an empty
    /// list rather than null.
    /// </summary>
    public System.Collections.ArrayList _Read(string path, string name)
    {
       System.Collections.ArrayList readarr = new System.Collections.ArrayList();
       StreamReader sr = null;
       if(!File.Exists(path + "//" + name))
       {
            Debug.Log("没有等分记录");
       }
       else
       {
            sr = File.OpenText(path + "//" + name);
            string line;
            while((line = sr.ReadLine()) != null)
            {
                readarr.Add(line);
            }
            sr.Close();
            sr.Dispose();
       
        }
        return readarr;
    }
	
	
}
