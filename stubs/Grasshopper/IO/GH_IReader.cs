// Stand-in for the node-editor host's archive reader interface.
namespace GH_IO.Serialization
{
  public interface GH_IReader
  {
    bool ItemExists(string name);
    bool ChunkExists(string name);
    GH_IReader FindChunk(string name);
    bool GetBoolean(string item_name);
    int GetInt32(string item_name);
    double GetDouble(string item_name);
    string GetString(string item_name);
    bool TryGetBoolean(string item_name, ref bool value);
    bool TryGetInt32(string item_name, ref int value);
    bool TryGetDouble(string item_name, ref double value);
    bool TryGetString(string item_name, ref string value);
    bool ItemExists(string name, int index);
    string GetString(string item_name, int item_index);
    System.Drawing.Point GetDrawingPoint(string item_name);
    GH_Archive Archive { get; }
  }
}
