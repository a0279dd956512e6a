/*
 * Sends one usage event through Rhino.Runtime.Analytics, tagged with the platform and the running
 * Rhino version. The shorter overloads pass null for any missing action or label, and a value of
 * 1.
 */
using System;
using Rhino.Runtime;

public static class Analytics
{
    public static void Send(string Category, string Action, string Label, uint Value)
    {           
        // A new analytics object is built on each call, so nothing is kept between events.
        var analytics = new Rhino.Runtime.Analytics("YOUR_TRACKING_ID", "Rhino", HostUtils.RunningOnWindows ? "Windows" : "Mac", "WIP", Rhino.RhinoApp.Version.ToString());
        analytics.Send(Category, Action, Label, Value);
    }

    public static void Send(string Category, string Action, string Label)
    {
        Send(Category, Action, Label, 1);
    }

    public static void Send(string Category, string Action) 
    {
        Send(Category, Action, null, 1);
    }

    public static void Send(string Category)
    {
        Send(Category, null, null, 1);
    }
}
