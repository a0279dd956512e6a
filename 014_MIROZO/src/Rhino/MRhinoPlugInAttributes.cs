/*
 * Abstract contract for a plug-in's descriptive details; each member is an abstract method
 * returning a string that subclasses must supply.
 */
namespace MIROZO.Rhino
{
  public abstract class MRhinoPlugInAttributes
  {
    public abstract string Organization();
    public abstract string Address();
    public abstract string Country();
    public abstract string Phone();
    public abstract string Email();
    public abstract string Fax();
    public abstract string Website();
    public abstract string UpdateURL();
  }
}
