using System;
using System.IO;
using System.Xml.Linq;

namespace DalveTix
{
    /// <summary>
    /// The program's settings file, setting.xml in the program's folder, created when missing. The
    /// pen's settings are the children of its Pen element.
    /// </summary>
    public class XmlOperator
    {
        public static readonly XmlOperator Instance = new XmlOperator();

        private readonly string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setting.xml");

        public void SetPenEleValue(string name, int value)
        {
            XDocument document = Load();
            XElement pen = document.Root.Element("Pen");
            if (pen == null)
            {
                pen = new XElement("Pen");
                document.Root.Add(pen);
            }
            pen.SetElementValue(name, value);
            document.Save(path);
        }

        /// <summary>
        /// Forgets the pen: removes its Pen element.
        /// </summary>
        public void RemovePenEle()
        {
            XDocument document = Load();
            document.Root.Elements("Pen").Remove();
            document.Save(path);
        }

        private XDocument Load()
        {
            return File.Exists(path) ? XDocument.Load(path) : new XDocument(new XElement("Settings"));
        }
    }
}
