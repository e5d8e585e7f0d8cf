/*
 * Holds an int-to-string map that protobuf-net serialises under tag 0x13; the two private strings
 * lack ProtoMember and so are not serialised.
 */
namespace SydaVan.Core.PAF.Resources
{
    using ProtoBuf;
    using SydaVan.Core.Indexes;
    using System.Collections.Generic;

    [ProtoContract]
    public class POBoxIDLUP
    {
        [ProtoMember(0x13)]
        public Dictionary<int, string> m_dict;
        private string m_path;
        private string m_name;
    }
}
