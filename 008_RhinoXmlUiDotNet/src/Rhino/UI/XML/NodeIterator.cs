using System;
using System.Xml;

namespace Rhino.UI.XML
{
  internal static class NodeIterator
  {
    /// <summary>Calls the action for the node and each sibling after it.</summary>
    public static void IterateSiblings(XmlNode first, Action<XmlNode> action)
    {
      for (XmlNode node = first; null != node; node = node.NextSibling)
        action(node);
    }
  }
}
