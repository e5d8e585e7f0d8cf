/*
 * Setting DataFolder picks a payload file from a folder name, deserializes it with protobuf-net
 * and stores it in loadedResources, which the lazy getters of Resources read. "gb", "uk" in any
 * case, or an empty name map to "GB" under the address resource directory. Any other name is
 * placed under the general resource directory.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using SydaVan.Core.Burst.Address.UK_Culture.UK;
using ProtoBuf;

namespace SydaVan.Core.Burst.Resources
{
  public static class DB
  {
    static string payloadFile = "L:\\payload.pdb";
    internal static ResourceLoader.ProtoResources loadedResources = null;
    internal static string dbPath = "";

    internal static string DataFolder
    {
      set
      {
        dbPath = value;
        // A null value throws NullReferenceException at ToLower.
        if (value.ToLower() == "gb" || value.ToLower() == "uk" || value.Length == 0)
        {
          dbPath = "GB";
          // Removes the last seven characters of the configured directory and appends the folder
          // and "\payload.pdb", so the directory string must be at least seven characters long.
          payloadFile = Parameters.AddressResourceDirectory.Substring(0, Parameters.AddressResourceDirectory.Length - 7) + dbPath + "\\payload.pdb";
        }
        else
        {
          payloadFile = Parameters.ResourceDirectory.Substring(0, Parameters.ResourceDirectory.Length - 7) + value + "\\payload.pdb";        
        }

        // A missing file throws before loadedResources is replaced, so the previously loaded
        // payload stays in use, though dbPath has already changed.
        if (System.IO.File.Exists (payloadFile ) == false)
          throw (new FileNotFoundException("The resource payload file was not found.", payloadFile));

        ResourceLoader.ProtoResources rsl;
        using (FileStream fs = new FileStream(payloadFile, FileMode.Open, FileAccess.Read))
          rsl = ProtoBuf.Serializer.Deserialize<ResourceLoader.ProtoResources>(fs);

        loadedResources = rsl;
      }
    }
  }
}
