using System;
using System.Collections.Generic;
using System.Linq;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Geometry;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.Geometry;

namespace VectorComponents.PointComponents
{
    public class Component_PointGroups : GH_Component
    {
        public Component_PointGroups()
          : base("Point Groups", "PGroups",
            "Create groups from nearby points",
            "Vector", "Point")
        {
        }

        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return My.Resources.Resources.PointGroups_24x24;
            }
        }
        public override GH_Exposure Exposure
        {
            get
            {
                return GH_Exposure.tertiary | GH_Exposure.obscure;
            }
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{81F6AFC9-22D9-49f0-8579-1FD7E0DF6FA6}"); }
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Points", "P", "Points to group", GH_ParamAccess.list);
            pManager.AddNumberParameter("Distance", "D", "Distance threshold for group inclusion", GH_ParamAccess.item);
        }
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.AddPointParameter("Groups", "G", "Point groups", GH_ParamAccess.tree);
            pManager.AddIntegerParameter("Indices", "I", "Group indices", GH_ParamAccess.tree);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // In
            List<GH_Point> cloud = new List<GH_Point>();
            if (!DA.GetDataList(0, cloud)) return;

            double thr = double.NaN;
            if (!DA.GetData(1, ref thr)) return;
            // A negative, NaN or infinite threshold falls back to 1e-12, so only nearly coincident
            // points end up grouped.
            if (thr < 0 | !RhinoMath.IsValidDouble(thr))
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Distance threshold must be a positive value");
                thr = 1e-12;
            }
            else if (thr < 1e-12)
            {
                thr = 1e-12;
            }

            // Sanity
            if (cloud.Count == 0)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "You must supply at least one point");
                return;
            }

            // Initialise node management
            Node3List full_node_set = new Node3List();
            Node3List volatile_node_set = new Node3List();

            for (int i = 0; i <= cloud.Count - 1; i++)
            {
                // Null or invalid points are skipped, so their input index never appears in any
                // group; tags keep the original input indices.
                if (null == cloud[i]) continue;
                if (!cloud[i].IsValid) continue;
                var node = new Node3(cloud[i].Value, i);
                full_node_set.Append(node);
                volatile_node_set.Append(node);
            }

            // Generate a tree from the node cloud
            // You must use this tree to solve proximity targets
            Node3Tree tree = full_node_set.CreateTree(0.1, false, 25);

            // Track the number of removed seeds. After 25 of them we call for a trimming of the tree.
            int trim_count = 0;

            //// Precursory nearest-neighbour search ////
            int volatile_count;
            Node3 seed_node;
            Node3List seed_list;
            var segments = new List<Node3List>();
            while (volatile_node_set.Count > 0)
            {
                var group = new Node3List();
                segments.Add(group);
                seed_list = new Node3List();

                // Take the last remaining node as the seed
                volatile_count = volatile_node_set.Count - 1;
                // Taking the last node lets RemoveAt avoid shifting the list.
                seed_node = volatile_node_set.get_Node(volatile_count);
                group.Append(seed_node);
                seed_list.Append(seed_node);

                // Remove the node from all volatile node sets
                volatile_node_set.RemoveAt(volatile_count);
                // The seed leaves the tree before searching, so proximity queries never return it.
                tree.Root.RemoveNode(full_node_set, seed_node);
                trim_count += 1;
                // A lone last node still forms its own one-point group, because the group was
                // added to segments before this break.
                if (volatile_node_set.Count == 0) break;

                // Grows the group by flood fill: each wave of newly found nodes seeds the next
                // search. Groups therefore chain through neighbours, and a group's overall span
                // can far exceed the threshold.
                while (true)
                {
                    // The new points we grow this group with.
                    // We want to grow the group until we run out of points to grow with
                    Node3List new_node_list = new Node3List();

                    // FIRST: SEARCH TRUNK
                    // We find the nodes closest to the trunk seed
                    for (int i = 0; i <= seed_list.Count - 1; i++)
                    {
                        // Solve nearest neighbour proximity
                        Node3Proximity proximity = new Node3Proximity(seed_list.get_Node(i), -1, full_node_set.Count, 0.0, thr);
                        tree.SolveProximity(proximity);
                        if (0 == proximity.CurrentCount) continue;

                        // Sort the order of indices
                        List<int> ordering = new List<int>(proximity.IndexList);
                        // Indices refer to positions in full_node_set, and removing a node shifts
                        // every later index down. Removing in descending order keeps the remaining
                        // indices valid.
                        ordering.Sort();

                        // Sort the indexed nodes and handle them!
                        // Always do this in reverse order, to avoid global reordering
                        for (int j = ordering.Count - 1; j >= 0; j += -1)
                        {
                            int index = ordering[j];
                            var other = full_node_set.get_Node(index);

                            // Remove the other node from volatile globals list
                            volatile_node_set.Remove(other);
                            tree.Root.RemoveNode(full_node_set, other);

                            // Finally, add the node to the group!
                            new_node_list.Append(other);
                            group.Append(other);
                        }

                        // There are no nodes left to solve with!
                        if (full_node_set.Count == 0) break;
                    }

                    // No new nodes were found to add to the group
                    // or there are no more nodes left to solve
                    if (full_node_set.Count == 0 || new_node_list.Count == 0) break;

                    // Use the nodes found in this trunk iteration in the next iteration
                    seed_list.Clear();
                    seed_list.AppendRange(new_node_list.InternalList);

                    // Trim our tree after 25 removed seeds
                    if (trim_count > 25)
                    {
                        tree.Root.TrimExcess();
                        trim_count = 0;
                    }
                }
            }

            //// Convert output format into a data tree ////
            GH_Path path = DA.ParameterTargetPath(0);
            var out_group = new GH_Structure<GH_Point>();
            var out_index = new GH_Structure<GH_Integer>();

            for (int i = 0; i <= segments.Count - 1; i++)
            {
                // Each group gets its own branch under the first input's target path, with the
                // group number appended.
                GH_Path next_path = path.AppendElement(i);
                List<GH_Point> outpoints = new List<GH_Point>();
                List<GH_Integer> outindices = new List<GH_Integer>();

                Node3List seg = segments[i];
                for (int j = 0; j <= seg.Count - 1; j++)
                {
                    outpoints.Add(new GH_Point(new Point3d(seg.get_Node(j).x, seg.get_Node(j).y, seg.get_Node(j).z)));
                    // The tag is the node's index in the input list, so these indices map back to
                    // the supplied points.
                    outindices.Add(new GH_Integer(seg.get_Node(j).tag));
                }

                out_group.AppendRange(outpoints, next_path);
                out_index.AppendRange(outindices, next_path);
            }

            // Assign data tree to output
            DA.SetDataTree(0, out_group);
            DA.SetDataTree(1, out_index);
        }
    }
}
