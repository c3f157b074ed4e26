/*
 * Writes a list of Data entries to an XML file under Application.persistentDataPath, and deletes
 * the T, S and F XML files there. The other static methods have empty bodies.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;
using static IDCreator;

public class XmlOperator {

    //生成xml
    public static void createXml(string path, List<Data> _dataList)
    {
        // Every PlayerPrefs key is wiped, not only those of one area, before any existing file at
        // the path is deleted.
        PlayerPrefs.DeleteAll();
        // path is concatenated directly, so it must begin with a separator, as in "/T.xml".
        string _path = Application.persistentDataPath + path;
        if (File.Exists(_path))
            File.Delete(_path);

        XmlDocument xmlDoc = new XmlDocument();

        XmlElement _Element1 = xmlDoc.CreateElement("Data");

        foreach (Data data in _dataList)
        {
            // Each Data becomes a Sub element with a Key attribute and one x child holding only
            // Value[0]. Value must have at least one element. An empty list writes no file after
            // the delete.
            XmlElement _Element2 = xmlDoc.CreateElement("Sub");
            _Element2.SetAttribute("Key", data.Key);

            XmlElement _Element3 = xmlDoc.CreateElement("x");
            _Element3.InnerText = data.Value[0].ToString();
            _Element2.AppendChild(_Element3);

            _Element1.AppendChild(_Element2);
            xmlDoc.AppendChild(_Element1);
            xmlDoc.Save(_path);
            Debug.Log("createXml OK!");
        }
    }

    public static void createXmlCookies()
    {
    }

    public static void creatXmlChina()
    {
    }


    public static void createXmlForFood()
    {
    }

    public static void ReadXmlF()
    {
    }

    public static void ReadXmlS()
    {
    }

    public static void ReadXmlT()
    {
    }
    /// <summary>
    /// Each of T.xml, S.xml and F.xml is deleted if present; a missing file is simply skipped.
    /// </summary>
    public static void Delete()
    {    
        string pathT = Application.persistentDataPath + "/T.xml";
        if (File.Exists(pathT))
        {
            File.Delete(pathT);
        }   
        string pathS = Application.persistentDataPath + "/S.xml";
        if (File.Exists(pathS))
        {
            File.Delete(pathS);
        }     
        string pathF = Application.persistentDataPath + "/F.xml";

        if (File.Exists(pathF))
        {
            File.Delete(pathF);
        }
    }
}
