using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
using System;
using System.Linq;
using System.Text.RegularExpressions;

public class LpdSerializer
{
    public LpdSerializer(string FileName)
    {
        this.FileName = FileName;
    }

    public bool LoadFileData()
    {
        // Data already loaded is not loaded again.
        if (this.FileData != null)
            return false;

        TextAsset txtAsset = Resources.Load (FileName) as TextAsset;

        if (txtAsset!=null) {
            string newText = txtAsset.text;
            this.FileData = newText;
            Debug.Log("Se cargo: " + FileName);
            return true;
        } else
        {
            Debug.LogError("ERROR NO EXISTE EL NIVEL2 filename: " + FileName);
            this.FileData = null;
            return false;
        }
    }
    void CheckPath(string path)
    {
        if (Regex.IsMatch(path, "^[a-zA-Z0-9.]+$") == false)
        {
            throw new ArgumentException("El path solo puede tener numeros, puntos y letras!");
        }
    }
    public string getByPath(string path)
    {
        CheckPath(path);
        return getByPath(path, null);
    }
    public string getByPath(string path,string isnull)
    {
        CheckPath(path);
        // Keys are compared in lowercase.
        string s = path.ToLower();
        if (this.FileData != null)
        {
            if (FileData.Length>0)
            {
            string[] parts = this.FileData.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            string find = s;
            for (int i = parts.Length - 1; i >= 0; i--)
            {
                if (parts[i].Contains(":"))
                {
                    // Matches only the text before the first colon, and the last matching line
                    // wins, so a key saved again gets its newest value. The value keeps any later
                    // colons.
                    if (parts[i].Substring(0, parts[i].IndexOf(":")).ToLower() == find)
                    {
                        return parts[i].Substring(parts[i].IndexOf(":")+1);
                    }
                }
            }
            return isnull;
            }
            else {
                return isnull;
            }
        }
        else
        {
            return isnull;
        }
    }

    public void ResetData()
    {
        FileData = null;
    }

    public void SaveByPath(string path,string ToSave)
    {
        CheckPath(path);
        // Appending, not replacing, relies on the last-match lookup.
        this.FileData += '\n' + path.ToLower() + ":" + ToSave;
    }

    private string FileName;
    private string FileData;
}
