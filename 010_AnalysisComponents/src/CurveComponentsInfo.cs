/*
 * Describes this plugin assembly to Grasshopper by overriding GH_AssemblyInfo properties, each of
 * which returns a fixed value: display name, description, an icon from the project resources,
 * license kind, version text, identity Guid and author details.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using CurveComponents.Properties;

public class CurveComponentsInfo : GH_AssemblyInfo
{
    public override string Description
    {
        get
        {
            return "Provides components for curve creation, manipulation and analysis";
        }
    }
    public override Bitmap Icon
    {
        get
        {
            return Resources.CurveComponentLibrary;
        }
    }
    public override GH_LibraryLicense License
    {
        get
        {
            return GH_LibraryLicense.supplied;
        }
    }
    public override string Name
    {
        get
        {
            return "Curve Components";
        }
    }
    public override string Version
    {
        get
        {
            return "1.0.0.0";
        }
    }
    public override Guid Id
    {
        get
        {
            // A new Guid object is built on every read, but always from the same literal, so the
            // assembly's identity stays constant across calls and sessions.
            return new Guid("{A36F8C3F-A2DA-46a5-85B4-D0F6CAA50E89}");
        }
    }
    public override string AuthorName
    {
        get
        {
            return "Example Software Ltd.";
        }
    }
    public override string AuthorContact
    {
        get
        {
            return "http://www.examplesoftware.example";
        }
    }
}
