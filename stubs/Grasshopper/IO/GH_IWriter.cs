// Stand-in for the node-editor host's archive writer interface.
namespace GH_IO.Serialization
{
  public interface GH_IWriter
  {
    void SetBoolean(string item_name, bool item_value);
    void SetInt32(string item_name, int item_value);
    void SetDouble(string item_name, double item_value);
    void SetString(string item_name, string item_value);
    GH_IWriter CreateChunk(string name);
    void SetString(string item_name, int item_index, string item_value);
    void SetDrawingPoint(string item_name, System.Drawing.Point item_value);
  }
}
