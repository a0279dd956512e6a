/*
 * Abstract base for a selection of topology edges on one mesh, which derived classes expand into
 * edge formations. Every change to the picked edges or to FullFormation calls the derived
 * UnProcess. Process then rebuilds the formations lazily on the next access.
 */
using System.Collections.Generic;
using Rhino;
using Rhino.Geometry;
using Rhino.DocObjects;

namespace MeshUtilities
{
  abstract class MeshEdgeFormationSelection
  {
    public MeshEdgeFormationSelection(MeshObject meshObject, bool fullFormation)
    { 
      this.MeshObject = meshObject;
      this.Mesh = meshObject.MeshGeometry;
      this.FullFormation = fullFormation;

      UnProcess();
    }

    protected abstract void Process();
    protected abstract void UnProcess();

    List<int> _selectedEdges = null;
    public Mesh Mesh { get; private set; }
    public MeshObject MeshObject { get; private set; }
    public abstract IEnumerable<IEdgeFormation> EdgeFormations { get; }
    
    public IEnumerable<int> SelectedEdges
    {
      get
      {
        List<int> rc = new List<int>();
        // Returns the stored list itself when one exists, or a new empty list before any edge has
        // been added.
        if (null != _selectedEdges)
          rc = _selectedEdges;
        return rc;
      }
    }

    public void AddEdge(int ei)
    {
      if (null == _selectedEdges)
        _selectedEdges = new List<int>();
      // A duplicate index is ignored and leaves the cache intact.
      if (false == _selectedEdges.Contains(ei))
      {
        _selectedEdges.Add(ei);
        UnProcess();
      }
    }

    public void RemoveEdge(int ei)
    {
      if (null != _selectedEdges && _selectedEdges.Contains(ei))
      {
        _selectedEdges.Remove(ei);
        UnProcess();
      }
    }

    public void RemoveAllEdges()
    {
      if (null != _selectedEdges && _selectedEdges.Count >= 0)
      {
        _selectedEdges.Clear();
        UnProcess();
      }
    }
    
    bool _fullFormation;
    public bool FullFormation
    {
      get
      {
        return _fullFormation;
      }

      set
      {
        if (_fullFormation != value)
        {
          _fullFormation = value;
          UnProcess();
        }
      }
    }

    public abstract IEnumerable<Line> Lines { get; }

    public List<ComponentIndex> ComponentIndices
    {
      get
      {
        List<ComponentIndex> indices = new List<ComponentIndex>();
        foreach (IEdgeFormation edgeFormation in this.EdgeFormations)
        {
          foreach (int ei in edgeFormation.EdgeIndices)
          {
            // An edge shared by several formations appears once for each formation.
            indices.Add(new ComponentIndex(ComponentIndexType.MeshTopologyEdge, ei));
          }
        }
        return indices;
      }
    }
  }
}
