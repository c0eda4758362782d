// Stand-in for the host application's tunnel exchange (TXL) exporter: writes each named tunnel of the project's
// corridors as a small XML document (its name, alignment serials and how profiles are applied) held in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Brimeto.Vce.Alignment.Tunnel;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.TXL
{
    public class TxlTunnelExporter
    {
        public IEnumerable<ITxlFile> ExportTXLToBuffer(IProject project, IEnumerable<string> tunnelNames)
        {
            var names = new HashSet<string>(tunnelNames, StringComparer.OrdinalIgnoreCase);
            var tunnels = project.GetMemberContainer(MandatoryContainers.Alignments).FindEntities<TunnelCorridor>()
                .Where(c => c.HasTunnels)
                .SelectMany(c => c.GetOrCreateTunnelCollection.Tunnels)
                .Where(t => names.Contains(t.Name));

            var files = new List<ITxlFile>();
            foreach (var tunnel in tunnels)
            {
                using (var stream = new MemoryStream())
                {
                    using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true }))
                    {
                        writer.WriteStartElement("Tunnel");
                        writer.WriteAttributeString("Name", tunnel.Name);
                        writer.WriteAttributeString("AlignmentSerialNumber", tunnel.Corridor.AlignmentSerialNumber.ToString());
                        writer.WriteAttributeString("VerticalAlignmentSerialNumber", tunnel.Corridor.VerticalAlignmentSerialNumber.ToString());
                        writer.WriteAttributeString("ProfilesPerpendicular", tunnel.TunnelTemplateApplyMethodIsPerpendicular ? "true" : "false");
                        writer.WriteEndElement();
                    }

                    files.Add(new TxlFile(tunnel.Name + ".txl", stream.ToArray()));
                }
            }

            return files;
        }
    }
}
