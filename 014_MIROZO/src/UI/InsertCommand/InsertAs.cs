/*
 * Lists the ways content can be inserted: block, group or objects.
 */
namespace MIROZO.UI.InsertCommand
{
  public enum InsertAs
  { 
    InsertAsBlock,
    InsertAsGroup,
    InsertAsObjects,
  };
};
