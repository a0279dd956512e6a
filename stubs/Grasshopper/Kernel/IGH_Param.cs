// Stand-in for the node-editor host's IGH_Param.
using System;
using System.Collections;
using System.Collections.Generic;
using Grasshopper.Kernel.Data;
namespace Grasshopper.Kernel
{
  public interface IGH_Param : IGH_ActiveObject
  {
    GH_ParamAccess Access { get; set; }
    bool Optional { get; set; }
    IList<IGH_Param> Sources { get; }
    int SourceCount { get; }
    IList<IGH_Param> Recipients { get; }
    IGH_Structure VolatileData { get; }
    int VolatileDataCount { get; }
    Type Type { get; }
    string TypeName { get; }
    GH_ParamWireDisplay WireDisplay { get; set; }
    void AddSource(IGH_Param source);
    void RemoveAllSources();
    void AddVolatileData(GH_Path path, int index, object data);
    void AddVolatileDataList(GH_Path path, IEnumerable list);
  }
}
