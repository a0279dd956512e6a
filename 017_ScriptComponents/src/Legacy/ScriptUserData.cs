/*
 * Holds a script's user code, extra code block and reference paths, and persists them through
 * Grasshopper's GH_IO reader and writer. Write stores the two strings only when they are
 * non-empty, plus the references as an indexed list with a count. Read restores them, falls back
 * to an older 'UserCode' chunk and to empty strings, and clears the references first so repeated
 * reads do not pile up. Canvas attributes defined alongside open the owner component's source
 * editor on double-click.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Parameters.Hints;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI.HTML;
using Grasshopper.GUI.Script;
using GH_IO;
using GH_IO.Serialization;
using Rhino;
using Rhino.Geometry;

namespace ScriptComponents.Legacy
{
   /// <summary>
   /// This class holds the generic user data that is found inside a scripting component.
   /// It has no other purpose than persist user code and assembly references.
   /// </summary>
   public class ScriptUserData : GH_ISerializable
   {
      /// <summary>
      /// Public fields read directly by the script component; the constructor leaves both null
      /// until they are assigned or read.
      /// </summary>
      public string _source, _extra;
      public List<string> _references;
      public ScriptUserData()
      {
         _references = new List<string>();
      }

      public bool Write(GH_IWriter writer)
      {
         //Handle the 'source' chunk
         if (!string.IsNullOrEmpty(_source))
            writer.SetString("ScriptSource", _source);
         if (!string.IsNullOrEmpty(_extra))
            writer.SetString("AdditionalSource", _extra);

         //Handle the 'references' chunk
         writer.SetInt32("ReferenceCount", _references.Count);
         // Every path is written under the same 'Reference' name with its index, which Read pairs
         // with ReferenceCount to rebuild the list in order.
         for (int i = 0; i <= _references.Count - 1; i++)
            writer.SetString("Reference", i, _references[i]);
         return true;
      }

      public bool Read(GH_IReader reader)
      {
         //Handle the 'source' chunk
         if (reader.ItemExists("ScriptSource"))
            _source = reader.GetString("ScriptSource");
         else if (reader.ChunkExists("UserCode"))
         {
            //backwards compat
            _source = reader.FindChunk("UserCode").GetString("Source");
         }
         else
            _source = string.Empty;

         if (reader.ItemExists("AdditionalSource"))
            _extra = reader.GetString("AdditionalSource");
         else
            _extra = string.Empty;

         //Handle the 'references' chunk
         _references.Clear();
         if (reader.ItemExists("ReferenceCount"))
         {
            // A file without ReferenceCount leaves the list empty; the count is read again on each
            // pass of the loop.
            for (int i = 0; i <= reader.GetInt32("ReferenceCount") - 1; i++)
               _references.Add(reader.GetString("Reference", i));
         }

         return true;
      }
   }

   public class DotNetGenericScriptComponentAttributes : global::Grasshopper.Kernel.Attributes.GH_ComponentAttributes
   {
      public DotNetGenericScriptComponentAttributes(ComponentLegacySdkGenericScript comp) :
              base(comp)
      {
      }

      /// <summary>
      /// Opens the owner's source editor and reports Handled so the canvas takes no further action;
      /// the cast expects the owner to be a ComponentLegacySdkGenericScript.
      /// </summary>
      public override global::Grasshopper.GUI.Canvas.GH_ObjectResponse RespondToMouseDoubleClick(global::Grasshopper.GUI.Canvas.GH_Canvas sender, global::Grasshopper.GUI.GH_CanvasMouseEvent e)
      {
         ComponentLegacySdkGenericScript SDK_owner = ((ComponentLegacySdkGenericScript)Owner);
         SDK_owner.DisplaySourceEditor();
         return Grasshopper.GUI.Canvas.GH_ObjectResponse.Handled;
      }
   }
}
