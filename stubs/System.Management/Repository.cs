// Stand-in for System.Management (WMI): see README.md.
//
// The repository of a host is one XML file, <host>.xml, in the folder that the WMI_REPOSITORY
// environment variable names; the local host's file is local.xml. Each <Instance Class=""
// Namespace=""> holds typed properties: <string Name="">, <uint8>, <uint16>, <uint32>, <uint64>,
// <sint32>, <boolean>, <object Name=""> with properties inside, and <objects Name=""> with one
// <object> per array item. <host>.events carries the host's MPIO events (ManagementEventWatcher).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Xml;

namespace System.Management
{
    internal static class Repository
    {
        internal const string Setting = "WMI_REPOSITORY";

        private static readonly object s_Lock = new object();

        /// <summary>
        /// The repository file of a server: no server, ".", or this machine's name is the local
        /// host. A host without a file is unreachable.
        /// </summary>
        internal static string FileOf(string szServer)
        {
            string szFolder = Environment.GetEnvironmentVariable(Setting);
            string szFile = Path.Combine(szFolder ?? "", (IsLocal(szServer) ? "local" : szServer) + ".xml");
            if (String.IsNullOrEmpty(szFolder) || !File.Exists(szFile))
            {
                throw new COMException("The RPC server is unavailable. (Exception from HRESULT: 0x800706BA)",
                                       unchecked((int)0x800706BA));
            }
            return szFile;
        }

        internal static bool IsLocal(string szServer)
        {
            return szServer == "" || szServer == "." ||
                   String.Equals(szServer, Dns.GetHostName(), StringComparison.OrdinalIgnoreCase) ||
                   String.Equals(szServer, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
        }

        internal static List<ManagementObject> Instances(ManagementScope scope, string szClass)
        {
            string szFile = FileOf(scope.Path.Server);
            List<ManagementObject> instances = new List<ManagementObject>();
            lock (s_Lock)
            {
                XmlNodeList nodes = Load(szFile).DocumentElement.SelectNodes("Instance");
                for (int i = 0; i < nodes.Count; i++)
                {
                    XmlElement e = (XmlElement)nodes[i];
                    if (String.Equals(e.GetAttribute("Class"), szClass, StringComparison.OrdinalIgnoreCase) &&
                        String.Equals(e.GetAttribute("Namespace"), scope.Path.Namespace, StringComparison.OrdinalIgnoreCase))
                    {
                        ManagementObject o = new ManagementObject();
                        Read(o, e);
                        o.m_szClass = e.GetAttribute("Class");
                        o.m_szNamespace = e.GetAttribute("Namespace");
                        o.m_szHost = szFile;
                        o.m_dIndex = i;
                        o.m_Scope = scope;
                        instances.Add(o);
                    }
                }
            }
            // The operating system reports the name of the host it runs on.
            if (String.Equals(szClass, "Win32_OperatingSystem", StringComparison.OrdinalIgnoreCase))
            {
                string szServer = scope.Path.Server;
                foreach (ManagementObject o in instances)
                {
                    // CSName here is the server name as the scope gave it, so a host reached by
                    // address reports that address. On Windows, Win32_OperatingSystem gives the
                    // computer's own name.
                    o.AddProperty("CSName", "string", IsLocal(szServer) ? Dns.GetHostName() : szServer);
                }
            }
            return instances;
        }

        /// <summary>
        /// Stores an instance read by Instances back in its place in the host's file.
        /// </summary>
        internal static void Put(ManagementBaseObject o)
        {
            lock (s_Lock)
            {
                XmlDocument doc = Load(o.m_szHost);
                XmlElement old = (XmlElement)doc.DocumentElement.SelectNodes("Instance")[o.m_dIndex];
                XmlElement e = doc.CreateElement("Instance");
                e.SetAttribute("Class", o.m_szClass);
                e.SetAttribute("Namespace", o.m_szNamespace);
                Write(e, o);
                doc.DocumentElement.ReplaceChild(e, old);
                string szTemp = o.m_szHost + ".tmp";
                doc.Save(szTemp);
                File.Copy(szTemp, o.m_szHost, true);
                File.Delete(szTemp);
            }
        }

        private static XmlDocument Load(string szFile)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(szFile);
            return doc;
        }

        private static void Read(ManagementBaseObject o, XmlElement e)
        {
            foreach (XmlNode node in e.ChildNodes)
            {
                XmlElement p = node as XmlElement;
                if (p == null)
                {
                    continue;
                }
                object value;
                if (p.Name == "object")
                {
                    value = ReadObject(p);
                }
                else if (p.Name == "objects")
                {
                    List<ManagementBaseObject> items = new List<ManagementBaseObject>();
                    foreach (XmlNode item in p.SelectNodes("object"))
                    {
                        items.Add(ReadObject((XmlElement)item));
                    }
                    value = items.ToArray();
                }
                else
                {
                    value = (p.Name != "string" && p.InnerText.Trim() == "") ? null : p.InnerText.Trim();
                }
                o.AddProperty(p.GetAttribute("Name"), p.Name, value);
            }
        }

        private static ManagementBaseObject ReadObject(XmlElement e)
        {
            ManagementBaseObject o = new ManagementBaseObject();
            Read(o, e);
            return o;
        }

        private static void Write(XmlElement e, ManagementBaseObject o)
        {
            foreach (PropertyData p in o.Properties)
            {
                XmlElement child = e.OwnerDocument.CreateElement(p.m_szType);
                child.SetAttribute("Name", p.Name);
                if (p.Value is ManagementBaseObject)
                {
                    Write(child, (ManagementBaseObject)p.Value);
                }
                else if (p.Value is ManagementBaseObject[])
                {
                    foreach (ManagementBaseObject item in (ManagementBaseObject[])p.Value)
                    {
                        XmlElement itemElement = e.OwnerDocument.CreateElement("object");
                        Write(itemElement, item);
                        child.AppendChild(itemElement);
                    }
                }
                else if (p.Value != null)
                {
                    child.InnerText = Convert.ToString(p.Value, System.Globalization.CultureInfo.InvariantCulture);
                }
                e.AppendChild(child);
            }
        }
    }
}
