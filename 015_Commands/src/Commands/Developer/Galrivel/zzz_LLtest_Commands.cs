/*
 * Two hidden Rhino commands are defined here. TestBold loops, asking the user to pick an
 * annotation while offering a format-type list and a yes/no state toggle; choosing the Font entry
 * also prompts for a face name. Once an object is picked, the selected format type decides how the
 * annotation is changed, and then the change is committed and the views redrawn. The format type,
 * state and face name live in fields, so they carry across loop passes and later runs of the same
 * instance. ListFonts prints the localized name of each available font family.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;

namespace Commands.Commands.Developer.Galrivel
{
  [CommandStyle(Style.Hidden)]
  public class TestBoldCommand : Command
  {

    public override string EnglishName { get { return "TestBold"; } }
    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {

      //Get
      GetObject go;
      GetResult res;

      //Loop
      while (true)
      {

        //Options
        List<string> options = new List<string>(3);

        //Items
        options.Add("Bold");
        options.Add("Italic");
        options.Add("Underlined");

        //Get font name
        string currentfaceoption = "Font_" + currentfacename;

        //Replace blanks
        currentfaceoption = currentfaceoption.Replace(' ', '_');

        //Font
        options.Add(currentfaceoption);

        //Option
        var opbool = new OptionToggle(bold, "no", "yes");

        //Get
        go = new GetObject();
        go.SetCommandPrompt("Pick annotation");
        //Find "Bold" list option index
        var boldindex = go.AddOptionList("FormatType", options, (int)currentfmttype);
        go.AddOptionToggle(Rhino.UI.Localization.LocalizeCommandOptionName("State", 1309), ref opbool);
        // Picking an option returns Option and the loop builds a fresh GetObject, so the list
        // label shows any new face name; Cancel or an object pick ends the loop.
        res = go.Get();

        //Anything but an option ends the loop
        if (res != GetResult.Option)
          break;

        //Bold option
        if (boldindex == go.Option().Index)
        {

          //Get enum
          currentfmttype = (fmttype)go.Option().CurrentListOptionIndex;

          //Font
          if (currentfmttype == fmttype.Font)
          {

            //Get string
            var gs = new GetString();
            gs.SetCommandPrompt("Font");
            gs.SetCommandPromptDefault(currentfacename);
            var res1 = gs.GetLiteralString();

            //Get string
            if (res1 == GetResult.String)
              currentfacename = gs.StringResult();

          }

        }
        else
        {

          //Get real bool
          bold = opbool.CurrentValue;

        }

      }

      //Cancel
      if (res != GetResult.Object)
        return Result.Failure;

      //Object
      ObjRef objref = go.Object(0);
      RhinoObject rhobj = objref.Object();
      // This cast only rejects objects that are not annotations; the editing below goes through
      // the object's geometry.
      AnnotationObjectBase obj = rhobj as AnnotationObjectBase;
      if (obj == null)
        return Result.Failure;

      //Annotation
      AnnotationBase anno = rhobj.Geometry as AnnotationBase;

      //Dimension style
      DimensionStyle dimstyle = anno.DimensionStyle;

      //Rich text
      string rt = anno.RichText;


      //Do modify
      switch (currentfmttype)
      {

        // The state toggle means "on or off" for whichever format type is chosen, not only bold.
        case fmttype.Bold:
          //Do it
          anno.SetBold(bold);
          break;

        // The state picks one of a pair of flags: true passes (false, true) in the italic
        // positions, and false passes (true, false).
        case fmttype.Italic:
          //Format
          var boldrt = Rhino.Geometry.AnnotationBase.FormatRtfString(rt, false, false, !bold, bold, false, false, false, false, "");
          anno.RichText = boldrt;
          break;

        case fmttype.Underline:
          //Format
          var ulrt = Rhino.Geometry.AnnotationBase.FormatRtfString(rt, false, false, false, false, !bold, bold, false, false, "");
          anno.RichText = ulrt;
          break;

        // The state toggle is passed along with the chosen face name.
        case fmttype.Font:
          //Do it
          anno.SetFacename(bold, currentfacename);
          break;
      }

      //Commit changes
      rhobj.CommitChanges();

      //Redraw
      doc.Views.Redraw();

      //Return
      return Result.Success;

    }

    //Format types
    private enum fmttype
    {
      Bold, Italic, Underline,
      Font
    };

    // Hold our state
    private fmttype currentfmttype = 0;
    /// <summary>
    /// This field holds the shared yes/no state for every format type.
    /// </summary>
    private bool bold = true;
    private string currentfacename = "Arial";
  }

  [CommandStyle(Style.Hidden)]
  public class EnumFontsCommand : Command
  {

    public override string EnglishName { get { return "ListFonts"; } }

    protected override Result RunCommand(RhinoDoc doc, RunMode mode)
    {

      //Get families
      var ff = Eto.Drawing.Fonts.AvailableFontFamilies.ToList();

      //Loop
      for (int i = 0, count = ff.Count; i < count; i++)
      { 
        
        //Get family
        var fam = ff[i];

        //Print
        var name = fam.LocalizedName;
        // WriteLine adds its own line break, so each name is followed by two blank lines.
        RhinoApp.WriteLine(name + "\n\n");

      }

      //Return
      return Result.Success;

    }    
  }
}
