using System.Collections.Generic;

namespace MeshUtilities
{
    /// <summary>
    /// Collects connected elements into groups; each element maps to the shared list of its group,
    /// so lists are compared by reference.
    /// </summary>
    internal class GroupTool
    {
        private Dictionary<int, List<int>> _elemGroupMap; //maps elements to their groups
        private List<List<int>> _groups;

        public GroupTool()
        {
            _elemGroupMap = new Dictionary<int, List<int>>();
            _groups = new List<List<int>>();
        }

        public void AddConnection(int a, int b)
        {
            List<int> aGroup = FindGroup(a);
            List<int> bGroup = FindGroup(b);
            //Case 0: neither of them in a group yet
            if (aGroup == null)
            {
                if (bGroup == null)
                {
                    List<int> addedGroup = new List<int>();
                    addedGroup.Add(a);
                    _elemGroupMap[a] = addedGroup;
                    // A self connection yields a one-element group without a duplicate entry.
                    if (a != b)
                    {
                        addedGroup.Add(b);
                        _elemGroupMap[b] = addedGroup;
                    }
                    _groups.Add(addedGroup);
                    return;
                }
                //From now on, bGroup != null:  
                else //Case 1: b in a group, but a not.
                {
                    bGroup.Add(a);
                    _elemGroupMap[a] = bGroup;
                    return;
                }
            }
            else // i.e. aGroup != null
            { 
                if (bGroup == null)
                {
                    //Case 2: a in a group, but b not 
                    aGroup.Add(b);
                    _elemGroupMap[b] = aGroup;
                    return;
                }
                //From now on, bGroup != null
                    
                // Case 3: a and b belong to different groups. The group of b gets merged into the group of a.
                if (aGroup != bGroup)
                {
                    // Every moved element is remapped so no lookup still points to the dropped
                    // group.
                    foreach (int x in bGroup)
                    {
                        _elemGroupMap[x] = aGroup;
                        aGroup.Add(x);
                    }
                    // The merged list is removed from _groups; Count drops by one.
                    _groups.Remove(bGroup);
                }
                return;
            }
        }

        public List<int> FindGroup(int a)
        {
            List<int> rc;
            if (_elemGroupMap.TryGetValue(a, out rc))
                return rc;
            else
                return null;
        }

        /// <summary>
        /// Only elements passed to AddConnection belong to any group.
        /// </summary>
        public int Count => _groups.Count;

        public List<int> this[int index] => _groups[index];
    }
}
