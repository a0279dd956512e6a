/*
 * Rasterizes the XY bounding box of a mesh into a bitmap with roughly one pixel per accuracy unit.
 * For each pixel, a vertical ray drops onto the mesh, and the hit point then walks downhill in
 * steps of the step size. The walk stops when it leaves the mesh, reaches a near-flat or
 * non-upward face, or hits an iteration cap. Each walk is drawn as a polyline colored from the
 * last face it visited. LinearMap converts between model X/Y and pixel coordinates in both
 * directions.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Rhino.Geometry;
using Rhino.Geometry.Intersect;

namespace RainBasinTools
{
    public class DrainageSolver
    {
        readonly Mesh _shape;
        readonly BoundingBox _shapeBox;
        readonly double _accuracy;
        readonly double _stepSize;
        readonly LinearMap _x;
        readonly LinearMap _y;

        public DrainageSolver(Mesh shape, double accuracy, double stepSize)
        {
            if (accuracy <= 0)
                throw new ArgumentException("Accuracy must be strictly positive");

            _accuracy = accuracy;
            // The step is never finer than the sampling accuracy; for example, accuracy 0.5 with
            // stepSize 0.1 gives a step of 0.5.
            _stepSize = Math.Max(stepSize, accuracy);
            _shape = shape ?? throw new ArgumentNullException("shape");
            _shapeBox = shape.GetBoundingBox(true);

            // Pixel counts round up; for example, an X extent of 12.3 with accuracy 0.5 gives
            // ceil(24.6) = 25 columns.
            var w = (int)Math.Ceiling(_shapeBox.Diagonal.X / accuracy);
            var h = (int)Math.Ceiling(_shapeBox.Diagonal.Y / accuracy);

            if (w > 10000 || h > 10000)
                throw new ArgumentException("This accuracy would result in more than 10,000 linear pixels. Come on, be reasonable.");

            Image = new Bitmap(w, h, PixelFormat.Format24bppRgb);

            // Maps the box's [Min, Max] onto [0, w], so the real pixel size can be slightly under
            // accuracy; for example, 12.3 / 25 = 0.492 per pixel.
            _x = new LinearMap(_shapeBox.Min.X, _shapeBox.Max.X, 0, w);
            _y = new LinearMap(_shapeBox.Min.Y, _shapeBox.Max.Y, 0, h);
        }

        public Bitmap Image { get; }

        public void CreateDrainageMap()
        {
            using (var g = Graphics.FromImage(Image))
            {
                // Image is created once, so clearing here lets repeated calls redraw from scratch
                // instead of drawing over earlier paths.
                g.Clear(Color.White);

                var w = Image.Width;
                var h = Image.Height;

                // Traces one path per pixel, so the cost grows with w * h.
                for (int x = 0; x < w; x++)
                {
                    for (int y = 0; y < h; y++)
                    {
                        DrawDrainagePath(g, x, y);
                    }
                }
            }
        }

        void DrawDrainagePath(Graphics graphics, int x, int y)
        {
            var locus = new Point3d(
                _x.ToSource(x),
                _y.ToSource(y),
                0
            );

            var polyline = SolveDrainagePath(locus, out int faceIndex);
            // Pixels whose ray misses the mesh, or whose walk never moves, draw nothing.
            if (polyline == null || faceIndex < 0)
                return;

            var path = PolylineToGraphicsPath(polyline);
            
            // We'll use an arbitrarily semi-random color based on the face index
            var color = Color.FromArgb(faceIndex);
            // FromArgb(int) takes alpha from the top byte, which is 0 for face indices below 2^24,
            // so rebuilding from R, G and B makes the color opaque.
            color = Color.FromArgb(color.R, color.G, color.B);

            using (Pen pen = new Pen(color))
            {
                graphics.DrawLines(pen, path);
            }
        }

        Polyline SolveDrainagePath(Point3d locus, out int faceIndex)
        {
            // Ensure locus is on the mesh surface.
            faceIndex = -1;
            locus = Drop(locus);
            if (!locus.IsValid) return null;

            var path = new Polyline { locus };

            int l = 0;
            while (true)
            {
                // Runaway escape
                l++;
                if (l > 100000) break;

                // Find which face it's on
                var meshPoint = _shape.ClosestMeshPoint(locus, _stepSize * 2);
                if (meshPoint == null)
                    break;
                faceIndex = meshPoint.FaceIndex;

                // Stop if it's draining on a horizontal surface
                var normal = _shape.NormalAt(meshPoint);
                // A non-positive Z also ends the walk, covering vertical faces and downward-facing
                // ones.
                if (normal.Z > 0.99999999 || normal.Z <= 0)
                    break;

                // Find down direction
                var vector = Vector3d.CrossProduct(Vector3d.ZAxis, normal);
                // For a normal (nx, 0, nz), the axis is (0, nx, 0), and a +90° turn gives (nz, 0,
                // -nx): the direction of steepest descent along the face.
                normal.Rotate(Math.PI / 2, vector);
                normal *= _stepSize;
                // The new point is not snapped back onto the mesh; the next ClosestMeshPoint call
                // finds the face it lies over.
                locus += normal;

                // Append
                path.Add(locus);
            }

            // Excessively small drainage = no drainage
            if (path.Count < 2)
                return null;

            return path;
        }

        Point3d Drop(Point3d locus)
        {
            var ray = new Ray3d(
                new Point3d(locus.X, locus.Y, _shapeBox.Max.Z + 10),
                -Vector3d.ZAxis
            );
            var param = Rhino.Geometry.Intersect.Intersection.MeshRay(_shape, ray);
            if (param < 0)
                return Point3d.Unset;

            return ray.PointAt(param);
        }

        PointF[] PolylineToGraphicsPath(Polyline polyline)
        {
            var result = new PointF[polyline.Count];
            for (var i = 0; i < polyline.Count; i++)
            {
                var pp = polyline[i];
                // Only X and Y are mapped to pixels; the walk's Z is dropped.
                var pt = new PointF((float)_x.ToTarget(pp.X), (float)_y.ToTarget(pp.Y));
                result[i] = pt;
            }
            return result;
        }
    }

    /// <summary>
    /// Affine map between a source range and a target range, with ToSource as the inverse of
    /// ToTarget. For source [2, 12] and target [0, 25], the scale is 2.5, ToTarget(4) = (4 - 2) *
    /// 2.5 = 5, and ToSource(5) = 5 / 2.5 + 2 = 4.
    /// </summary>
    class LinearMap
    {
        readonly double _offsetToSource;
        readonly double _offsetToTarget;
        readonly double _scale;
        readonly double _scaleInverse;

        public LinearMap(double source0, double source1, double target0, double target1)
        {
            var sd = source1 - source0;
            var td = target1 - target0;

            _offsetToSource = source0;
            _offsetToTarget = target0;

            _scale = td / sd;
            _scaleInverse = 1 / _scale;
        }

        public double ToSource(double t)
        {
            t -= _offsetToTarget;
            t *= _scaleInverse;
            t += _offsetToSource;
            return t;
        }

        public double ToTarget(double t)
        {
            t -= _offsetToSource;
            t *= _scale;
            t += _offsetToTarget;
            return t;
        }
    }
}
