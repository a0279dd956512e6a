/*
 * Walks a parsed VB syntax tree, together with its text source, to answer editor questions. These
 * include whether Option Explicit is present, which variable names are visible, and whether a line
 * can hold a breakpoint. IterateTree does a depth-first walk whose callback decides, for each
 * node, whether to go on, skip that node's children or stop the whole walk. The variable finders
 * for members, locals and parameters use the line set by SetCurrentLine. The breakpoint checks are
 * static and only follow children whose range covers the line being tested.
 */
using System;
using System.Collections.Generic;
using Alternet.Editor.TextSource;
using Alternet.Syntax;
using Alternet.Syntax.CodeCompletion;
namespace Syntax;

internal sealed class SyntaxTreeSwinger
{
    /// <summary>
    /// Why a line cannot take a breakpoint. NoObjection means the line can take one.
    /// </summary>
    public enum BreakPointObjection
    {
        NoObjection = 0,
        NonExecutingLine = 1,
        OptionStatement = 2,
        ContinuedLine = 3,
        ProcedureDeclaration = 10,
        ProcedureBlockEnd = 11,
        ClassDeclaration = 20,
        ClassBlockEnd = 21,
        StructuralStatement = 30,
    }

    /// <summary>
    /// Continue visits the children, AbortBranch skips this node's children but lets the siblings
    /// go on, and AbortProcess ends the whole walk.
    /// </summary>
    public enum IterationPropagation
    {
        Continue = 0,
        AbortBranch = 1,
        AbortProcess = 2,
    }

    public delegate IterationPropagation RecursionController1(ISyntaxNode iNode);
    public delegate IterationPropagation RecursionController2(ISyntaxNode iNode, object iObject);

    /// <summary>
    /// Node kinds are compared by these named values cast from the tree's integer node type.
    /// </summary>
    private const NetNodeType ClassNode = (NetNodeType)8;
    private const NetNodeType StructureNode = (NetNodeType)9;
    private const NetNodeType FieldNode = (NetNodeType)14;
    private const NetNodeType LocalVariableNode = (NetNodeType)16;
    private const NetNodeType MethodNode = (NetNodeType)18;
    private const NetNodeType PropertyNode = (NetNodeType)22;
    private const NetNodeType ParameterNode = (NetNodeType)27;
    private const NetNodeType EndLineNode1 = (NetNodeType)76;
    private const NetNodeType StartLineNode1 = (NetNodeType)77;
    private const NetNodeType EndLineNode2 = (NetNodeType)81;
    private const NetNodeType EndLineNode3 = (NetNodeType)82;
    private const NetNodeType EndLineNode4 = (NetNodeType)84;
    private const NetNodeType EndLineNode5 = (NetNodeType)88;
    private const NetNodeType StartLineNode2 = (NetNodeType)124;
    private const NetNodeType StartLineNode3 = (NetNodeType)125;
    private const NetNodeType StartLineNode4 = (NetNodeType)126;
    private const NetNodeType EndLineNode6 = (NetNodeType)137;
    private const NetNodeType OptionNode = (NetNodeType)233;

    private readonly TextSource m_Source;
    private readonly ISyntaxTree m_Tree;
    /// <summary>
    /// Line set by SetCurrentLine; the member, local and parameter finders use it to pick the
    /// method or property that encloses it.
    /// </summary>
    private int m_TreeLine;

    public SyntaxTreeSwinger(ISyntaxTree newTree, TextSource newSource)
    {
        m_Tree = newTree;
        m_Source = newSource;
    }

    public TextSource Source => m_Source;

    public void SetCurrentLine(int line)
    {
        m_TreeLine = line;
    }

    /// <summary>
    /// Depth-first, pre-order walk. AbortProcess from any node ends the whole walk; AbortBranch
    /// only ends the branch where it was returned.
    /// </summary>
    public IterationPropagation IterateTree(ISyntaxNode node, RecursionController1 iController)
    {
        IterationPropagation action;
        // A class node with no name is not passed to the controller but is always walked into, so
        // its contents are still visited.
        if (NodeType(node) == ClassNode
            && string.IsNullOrEmpty(node.Name))
            action = IterationPropagation.Continue;
        else
            action = iController(node);

        switch (action)
        {
            case IterationPropagation.Continue:
                if (node.HasChildren)
                {
                    foreach (var child in node.Childs)
                    {
                        if (IterateTree(child, iController) == IterationPropagation.AbortProcess)
                            return IterationPropagation.AbortProcess;
                    }
                }
                return IterationPropagation.Continue;
            case IterationPropagation.AbortBranch:
                return IterationPropagation.AbortBranch;
            case IterationPropagation.AbortProcess:
                return IterationPropagation.AbortProcess;
            default:
                return IterationPropagation.Continue;
        }
    }

    /// <summary>
    /// Same walk as the overload above, except that iObject is passed to every callback; the
    /// finders use it for the list they fill.
    /// </summary>
    public IterationPropagation IterateTree(ISyntaxNode node, RecursionController2 iController, object iObject)
    {
        IterationPropagation action;
        if (NodeType(node) == ClassNode
            && string.IsNullOrEmpty(node.Name))
            action = IterationPropagation.Continue;
        else
            action = iController(node, iObject);

        switch (action)
        {
            case IterationPropagation.Continue:
                if (node.HasChildren)
                {
                    foreach (var child in node.Childs)
                    {
                        if (IterateTree(child, iController, iObject) == IterationPropagation.AbortProcess)
                            return IterationPropagation.AbortProcess;
                    }
                }
                return IterationPropagation.Continue;
            case IterationPropagation.AbortBranch:
                return IterationPropagation.AbortBranch;
            case IterationPropagation.AbortProcess:
                return IterationPropagation.AbortProcess;
            default:
                return IterationPropagation.Continue;
        }
    }

    public static NetNodeType NodeType(ISyntaxNode iNode)
    {
        return NodeType(iNode.NodeType);
    }

    public static NetNodeType NodeType(int iInteger)
    {
        return (NetNodeType)iInteger;
    }

    public bool IsOptionExplicitDefined
    {
        get
        {
            // The walk ending with AbortProcess is the only signal that an Option Explicit node
            // was found.
            return IterateTree(m_Tree.Root, ParseOptionExplicit) == IterationPropagation.AbortProcess;
        }
    }

    private IterationPropagation ParseOptionExplicit(ISyntaxNode iNode)
    {
        if (NodeType(iNode) == OptionNode && iNode.Name.ToUpperInvariant() == "EXPLICIT")
            return IterationPropagation.AbortProcess;
        return IterationPropagation.Continue;
    }

    /// <summary>
    /// Filled on the first call and then returned as is, so later changes to the tree are not
    /// picked up by this instance.
    /// </summary>
    private List<string> m_GlobalVariables;
    public List<string> FindGlobalVariables()
    {
        if (m_GlobalVariables != null)
            return m_GlobalVariables;

        m_GlobalVariables = new List<string>();
        IterateTree(m_Tree.Root, ParseGlobalVariables, m_GlobalVariables);
        return m_GlobalVariables;
    }

    /// <summary>
    /// The remaining finders rebuild their list on every call and depend on SetCurrentLine having
    /// been called first.
    /// </summary>
    public List<string> FindMemberVariables()
    {
        List<string> iList = new List<string>();
        IterateTree(m_Tree.Root, ParseMemberVariables, iList);
        return iList;
    }

    public List<string> FindLocalVariables()
    {
        List<string> iList = new List<string>();
        IterateTree(m_Tree.Root, ParseLocalVariables, iList);
        return iList;
    }

    public List<string> FindParameterVariables()
    {
        List<string> iList = new List<string>();
        IterateTree(m_Tree.Root, ParseParameterVariables, iList);
        return iList;
    }

    /// <summary>
    /// Class, structure and method nodes end their branch, so only fields outside them are
    /// collected, with duplicates skipped.
    /// </summary>
    private IterationPropagation ParseGlobalVariables(ISyntaxNode iNode, object iObject)
    {
        switch (NodeType(iNode))
        {
            case ClassNode:
            case StructureNode:
            case MethodNode:
                return IterationPropagation.AbortBranch;
            case FieldNode:
                var iList = (List<string>)iObject;
                if (!iList.Contains(iNode.Name))
                    iList.Add(iNode.Name);
                return IterationPropagation.Continue;
            default:
                return IterationPropagation.Continue;
        }
    }

    /// <summary>
    /// For a method or property whose lines cover the current line, its text is scanned in upper
    /// case. The name is added only when "FUNCTION" appears before any "SUB" or "PROPERTY". The
    /// enclosing node always ends its branch, even when nothing is added.
    /// </summary>
    private IterationPropagation ParseMemberVariables(ISyntaxNode iNode, object iObject)
    {
        List<string> iList = (List<string>)iObject;
        if (NodeType(iNode) == MethodNode || NodeType(iNode) == PropertyNode)
        {
            if (iNode.Range.StartPoint.Y <= m_TreeLine)
            {
                if (iNode.Range.EndPoint.Y >= m_TreeLine)
                {
                    int startPos = m_Source.TextPointToAbsolutePosition(iNode.Range.StartPoint);
                    int endPos = m_Source.TextPointToAbsolutePosition(iNode.Range.EndPoint);
                    var ucs = m_Source.Text.Substring(startPos, endPos - startPos).ToUpperInvariant();
                    var sub = ucs.IndexOf("SUB");
                    var func = ucs.IndexOf("FUNCTION");
                    var prop = ucs.IndexOf("PROPERTY");

                    // Missing words are set to int.MaxValue, so they never come first. For example
                    // "PUBLIC FUNCTION F()…END FUNCTION" has func at 7 and no sub or prop, so F is
                    // added.
                    if (func >= 0)
                    {
                        if (sub < 0)
                            sub = int.MaxValue;
                        if (prop < 0)
                            prop = int.MaxValue;
                        if (func < sub && func < prop)
                            iList.Add(iNode.Name);
                    }
                    return IterationPropagation.AbortBranch;
                }
            }
        }

        return IterationPropagation.Continue;
    }

    private IterationPropagation ParseLocalVariables(ISyntaxNode iNode, object iObject)
    {
        if (NodeType(iNode) == MethodNode)
        {
            if (iNode.Range.StartPoint.Y <= m_TreeLine)
            {
                if (iNode.Range.EndPoint.Y >= m_TreeLine)
                {
                    // A nested walk of the enclosing method collects its local variables, and the
                    // outer walk then skips that method.
                    IterateTree(iNode, ParseLocalVariablesInBlock, iObject);
                    return IterationPropagation.AbortBranch;
                }
            }
        }

        return IterationPropagation.Continue;
    }

    /// <summary>
    /// Local names are only added once; parameter names below are added without this check.
    /// </summary>
    private IterationPropagation ParseLocalVariablesInBlock(ISyntaxNode iNode, object iObject)
    {
        List<string> iList = (List<string>)iObject;
        if (NodeType(iNode) == LocalVariableNode)
        {
            if (!iList.Contains(iNode.Name))
                iList.Add(iNode.Name);
        }
        return IterationPropagation.Continue;
    }

    private IterationPropagation ParseParameterVariables(ISyntaxNode iNode, object iObject)
    {
        if (NodeType(iNode) == MethodNode)
        {
            if (iNode.Range.StartPoint.Y <= m_TreeLine)
            {
                if (iNode.Range.EndPoint.Y >= m_TreeLine)
                {
                    IterateTree(iNode, ParseParameterListVariables, iObject);
                    return IterationPropagation.AbortBranch;
                }
            }
        }
        return IterationPropagation.Continue;
    }

    private IterationPropagation ParseParameterListVariables(ISyntaxNode iNode, object iObject)
    {
        List<string> iList = (List<string>)iObject;
        if (NodeType(iNode) == ParameterNode)
        {
            iList.Add(iNode.Name);
            return IterationPropagation.Continue;
        }

        return IterationPropagation.Continue;
    }

    /// <summary>
    /// A line is refused if the line before it ends with the "_" continuation mark, which is
    /// checked only when iText is given and iLine is within range. After that, declarations are
    /// checked before structural lines, so a declaration line is reported as a declaration.
    /// </summary>
    public static BreakPointObjection IsValidBreakPointLine(ISyntaxTree iSyntaxTree, ITextStrings iText, int iLine)
    {
        // Check if previous line is terminating with a ContinuationCharacter
        if (iLine > 0 && iText != null && iLine < iText.Count && iText[iLine - 1].Trim().EndsWith("_"))
            return BreakPointObjection.ContinuedLine;

        // Check if current line is inside a class or procedure declaration
        var objection = FindMetaStructure(iSyntaxTree.Root, iLine);
        if (objection != BreakPointObjection.NoObjection)
            return objection;

        // Check if current line overlapping a structural element
        objection = FindStructure(iSyntaxTree.Root, iLine);
        if (objection != BreakPointObjection.NoObjection)
            return objection;

        return BreakPointObjection.NoObjection;
    }

    /// <summary>
    /// Lines that start a block are matched on their start line and lines that close one on their
    /// end line. Option Explicit is matched on its own line.
    /// </summary>
    private static BreakPointObjection FindStructure(ISyntaxNode iNode, int iLine)
    {
        switch (NodeType(iNode))
        {
            case StartLineNode1:
            case StartLineNode2:
            case StartLineNode3:
            case StartLineNode4:
                if (iNode.Range.StartPoint.Y == iLine)
                    return BreakPointObjection.StructuralStatement;
                break;
            case EndLineNode1:
            case EndLineNode2:
            case EndLineNode3:
            case EndLineNode4:
            case EndLineNode5:
            case EndLineNode6:
                if (iNode.Range.EndPoint.Y == iLine)
                    return BreakPointObjection.StructuralStatement;
                break;
            case OptionNode:
                if (iNode.Name.ToUpperInvariant() == "EXPLICIT")
                {
                    if (iNode.Range.StartPoint.Y == iLine)
                        return BreakPointObjection.OptionStatement;
                }
                break;
        }

        // Check childs
        if (iNode.Range.StartPoint.Y <= iLine && iNode.Range.EndPoint.Y >= iLine)
        {
            // Only children of a node whose range covers the line are searched, which cuts off
            // unrelated branches; the first objection found is returned.
            foreach (var child in iNode.Childs)
            {
                var objection = FindStructure(child, iLine);
                if (objection != BreakPointObjection.NoObjection)
                    return objection;
            }
        }
        return BreakPointObjection.NoObjection;
    }

    /// <summary>
    /// A class or structure, or a method or property, objects only on its first line. Lines inside
    /// its body are passed down to its children.
    /// </summary>
    private static BreakPointObjection FindMetaStructure(ISyntaxNode iNode, int iLine)
    {
        switch (NodeType(iNode))
        {
            case ClassNode:
            case StructureNode:
                if (iNode.Range.StartPoint.Y == iLine)
                    return BreakPointObjection.ClassDeclaration;
                break;
            case MethodNode:
            case PropertyNode:
                if (iNode.Range.StartPoint.Y == iLine)
                    return BreakPointObjection.ProcedureDeclaration;
                break;
        }

        // Check childs
        if (iNode.Range.StartPoint.Y <= iLine && iNode.Range.EndPoint.Y >= iLine)
        {
            foreach (var child in iNode.Childs)
            {
                var objection = FindMetaStructure(child, iLine);
                if (objection != BreakPointObjection.NoObjection)
                    return objection;
            }
        }
        return BreakPointObjection.NoObjection;
    }
}
