/*
 * Declares an obsolete table of texture mappings that can be read by integer index. Lookups turn a
 * mapping channel, a Guid or a name into an index, and fetches copy a mapping into a ref argument.
 * It also provides cached texture coordinates for a mesh.
 */
using System;
using System.Runtime.InteropServices;
using MIROZO.OpenNURBS;


namespace MIROZO.Rhino
{
  [Obsolete]
  public interface IRhinoTextureMappingTable
  {
    IRhinoTextureMapping this[int index] { get; }

    MRhinoDoc Document();
    int TextureMappingCount();

    // Find
    int FindTextureMapping(IOnMappingChannel mapping_channel);

    int FindTextureMapping(IOnMappingChannel mapping_channel, bool bIgnoreDeleted);
    int FindTextureMapping(Guid texture_mapping_id);
    int FindTextureMapping(Guid texture_mapping_id, bool bIgnoreDeleted);
    int FindTextureMapping(string texture_mapping_name);
    int FindTextureMapping(string texture_mapping_name, bool bIgnoreDeleted);

    // Get
    bool GetTextureMapping(ref Guid texture_mapping_id, ref OnTextureMapping mapping);

    bool GetTextureMapping(IOnMappingChannel mapping_channel, ref OnTextureMapping mapping);

    // Mapping cache
    IOnTextureCoordinates CachedTextureCoordinates(IOnMappingChannel mc, IOnMesh mesh);
    IOnTextureCoordinates CachedTextureCoordinates(Guid plugin_id, int mapping_channel_id,
      IOn3dmObjectAttributes object_attributes, IOnMesh mesh);
  }
}
