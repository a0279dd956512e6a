/*
 * Holds a list of mesh face indices, keeping the caller's list itself.
 */
using System.Collections.Generic;

namespace MeshUtilities {
  class FaceGroup {
    public List<int> _fis;
    public FaceGroup(List<int> fis) {
      _fis = fis;
    }
  }
}
