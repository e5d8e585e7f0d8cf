namespace SydaVan.Core.PAF.Resources
{
    /// <summary>Serializer of the in-memory lookups of a LupsResourceSet.</summary>
    public class MemLUPSSerializer
    {
    }

    /// <summary>Serializer of the address maps of a LupsResourceSet.</summary>
    public class MapLUPSSerializer
    {
    }

    /// <summary>Serializer of the alias maps of a LupsResourceSet.</summary>
    public class AliasMapsLUPSerializer
    {
    }
}
