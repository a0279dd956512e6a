using System.Collections.Generic;
using System.IO;

using Rhino;
using Alternet.Syntax;
using Alternet.Syntax.CodeCompletion;

namespace Syntax
{
  /// <summary>
  /// The ScriptSyntax server.  One per plug-in.  Maintains a list of
  /// Syntax Trees for Rhino and the engine's SDK.  Also maintains
  /// instantiated object representation of its trees.
  /// </summary>
  class ScriptSyntaxServer
  {

    /// <summary>
    /// Holds the core tree first, then the loaded files in the order GetFiles returns them.
    /// </summary>
    public List<SyntaxTree> m_Trees = new List<SyntaxTree>();

    public ScriptSyntaxServer()
    {
      LoadAllTrees();
    }

    /// <summary>
    /// Loads all known SyntaxTrees into the server.  One is
    /// defined in code, the rest are loaded from .syntaxml files
    /// in the plug-in's Resource folder.
    /// </summary>
    private void LoadAllTrees()
    {
      XMLLog initlog = new XMLLog();
      // Add the 'core' tree
      SyntaxTree tr1 = SyntaxTree.CreateCoreTree(initlog);
      if (tr1 != null)
      {
        // Each tree is sorted before being added, so everything in m_Trees is sorted.
        tr1.SortContent();
        m_Trees.Add(tr1);
      }
      
      // Look in the plug-in's resource folder for syntaxml files
      // and automatically load them all into the server
      var dir = EditScriptPlugIn.ResourceFolder;
      if (dir.Exists)
      {
        // Load up all the syntaxml files in the folder.
        foreach (FileInfo fi in dir.GetFiles("*.syntaxml"))
        {
          // A file that Read returns null for is skipped, and any problems go to initlog rather
          // than stopping the load.
          var st = SyntaxTree.Read(fi.FullName, initlog);
          if (st != null)
          {
            st.SortContent();
            m_Trees.Add(st);
          }
        }
      }

      // Instances are created in a separate pass after all trees are loaded.
      foreach (SyntaxTree st in m_Trees) st.InstantiateInstance();
    }


    /// <summary>
    /// Counts the number of trees in the ServerTrees list
    /// </summary>
    public int TreeCount { get { return m_Trees.Count; } }

    /// <summary>
    /// Registers the instance of each tree in the Server with a
    /// reflection repository and assigns that repository to the
    /// parser, which uses it for auto-completion and tooltips.
    /// </summary>
    public int IncludeAllTrees(SyntaxParser parser)
    {
      // With no trees, the parser's existing CompletionRepository is left unchanged.
      if (TreeCount == 0) return 0;

      ReflectionRepository trepo =
        new ReflectionRepository(false, parser.SyntaxTree);

      int incount = 0;
      // Add all references in all server trees to the CompletionRepository
      // used by the parser.
      foreach (SyntaxTree tr in m_Trees)
      {
        // Instantiation is retried here, and a tree that still has no instance is skipped and not
        // counted.
        if (tr.Instance == null) tr.InstantiateInstance();
        if (tr.Instance != null)
        {
          trepo.RegisterObject(tr.Name, tr.Instance);
          incount++;
        }
      }
      // Replaces any earlier repository; the return value counts the registered trees, which may
      // be fewer than TreeCount.
      parser.CompletionRepository = trepo;
      return incount;
    }
  }

}
