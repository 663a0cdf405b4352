/*
 * Parses level data from XML into CheckPoint objects, each holding an ID, a name, a spawn position
 * and a list of Gold positions. readPoints loads the text, walks each CheckPoint element under the
 * CheckPoints root, reads a Spawn child into the spawn fields and each child of a Golds element
 * into a Gold, and returns the list in document order.
 */
using System;
using System.Collections.Generic;
using System.Xml;

internal class CheckPoint
{
	public string name;
	public string id;
	public float spawn_x;
	public float spawn_y;
	public float spawn_z;
    public List<Gold> list;

}

internal class Gold
{
	public string id;
	public float position_x;
	public float position_y;
	public float position_z;
}

internal class ReadPoint {
	
	public ReadPoint() {
	}
	
    /// <summary>
    /// xml holds XML text, which LoadXml parses directly. A null or empty argument reads the
    /// fallback file instead.
    /// </summary>
    public List<CheckPoint> readPoints(string xml)
    {
		
        string text = "E:\\\\points.xml";   
        if (xml != string.Empty && xml != null)  
            text = xml;  
        else
            text = System.IO.File.ReadAllText(text);
        XmlDocument doc = new XmlDocument();  
        // With no resolver, external entities and DTDs referenced by the text are not fetched.
        doc.XmlResolver = null;
        doc.LoadXml(text);  
		//XML文档中元素可作为XmlNode的子类，因此即为XmlNode 
        List<CheckPoint> ckList = new List<CheckPoint>();  
        // This absolute path matches only a root named CheckPoints; under any other root the
        // result is an empty list.
        XmlNodeList nodes = doc.SelectNodes("/CheckPoints");
        if (nodes != null)
        {
			foreach (XmlNode root in nodes) {
                XmlNodeList childnodes = root.SelectNodes("CheckPoint");
                //得到一个checkpoint中的所有节点列表           
                foreach (XmlNode child in childnodes)
                {

                    CheckPoint ck = new CheckPoint();
                    // GetAttribute returns an empty string when the attribute is missing.
                    ck.id = ((XmlElement)child).GetAttribute("ID");

                    ck.name = ((XmlElement)child).GetAttribute("Name");

                    XmlNodeList nodelist = child.ChildNodes;


                    List<Gold> ck_list_golds = new List<Gold>();

                    foreach (XmlNode node in nodelist)
                    {//遍历一个关卡下的节点出生点和金币组
                        // Each child is cast to XmlElement, so a comment or text node here throws
                        // InvalidCastException.
                        if (((XmlElement)node).Name == "Spawn")
                        {//出生点

                            // float.Parse uses the current culture and throws on a missing or
                            // malformed coordinate, which ends the whole parse.
                            ck.spawn_x = float.Parse(((XmlElement)node).GetAttribute("x"));
                            ck.spawn_y = float.Parse(((XmlElement)node).GetAttribute("y"));
                            ck.spawn_z = float.Parse(((XmlElement)node).GetAttribute("z"));
                            Console.WriteLine(ck.spawn_x + "," + ck.spawn_y + "," + ck.spawn_z);
                        }
                        if (((XmlElement)node).Name == "Golds")
                        {//金币

                            XmlNodeList golds = node.ChildNodes;
                            foreach (XmlNode gold in golds)
                            {
                                Gold gd = new Gold();
                                gd.position_x = float.Parse(((XmlElement)gold).GetAttribute("x"));
                                gd.position_y = float.Parse(((XmlElement)gold).GetAttribute("y"));
                                gd.position_z = float.Parse(((XmlElement)gold).GetAttribute("z"));
                                ck_list_golds.Add(gd);

                            }
                        }
                    }
                    // A checkpoint with no Golds element still gets an empty list, so callers can
                    // loop over it without a null check.
                    ck.list = ck_list_golds;
                    ckList.Add(ck);
                }
			}
        }

        return ckList;
    }
}
