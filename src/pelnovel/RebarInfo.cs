/*
 * Turns one Tekla reinforcement geometry into a list of measured segments, each holding a length
 * and the shape points it spans, together with per-segment X rotation and Y bending angles and the
 * indexes of the longest segment in 2D and 3D. The constructor runs a fixed pipeline. It wraps the
 * with-hooks and without-hooks geometries in RebarGeometry, parses the diameter and reduces
 * hookless circle groups to a short two-point shape. createSegments then measures legs and angles,
 * applyBarLengths corrects them with bend occupation and updateSegments folds hook bends into
 * neighbouring segments. Lengths are then widened by the diameter, rounded, replaced by a helix or
 * ring length for circle groups and scanned for the longest segment. Most geometric steps run
 * inside SetPlane Begin/End pairs and share the fillet helper getDriventPoints.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using TSG = Tekla.Structures.Geometry3d;
using TSM = Tekla.Structures.Model;

namespace pelnovel
{
    public partial class RebarInfo : List<RebarInfo.Segment>
    {
        #region Fields
        /// <summary>
        /// Number of decimals used when a leg length is rounded because no bending radius exists at
        /// its position; other lengths stay unrounded until the constructor rounds every segment to
        /// one decimal.
        /// </summary>
        private const int DECIMALS_COUNT = 2;
        /// <summary>
        /// Decides whether the constructor adds the diameter allowance to lengths and whether a
        /// circle group stores its full bar length or its radius; SummaryType declares only
        /// RealTeklaLength.
        /// </summary>
        private SummaryType _lengthsType;
        /// <summary>
        /// Y bending angles in degrees, filled by createSegments with one entry per segment; the
        /// hook merges remove an entry whenever they remove a segment, and Reverse reverses the
        /// order with the segments.
        /// </summary>
        private List<double> _bendingYAngles;
        private RebarGeometry _geometry;
        /// <summary>
        /// Indexes into this list; Reverse mirrors them as Count - 1 - index, so in a list of 4 an
        /// index of 1 becomes 2.
        /// </summary>
        private int _indexOfLongestSegment2D, _indexOfLongestSegment3D;
        /// <summary>
        /// Twice the common bending radius when every radius is equal, otherwise 0;
        /// updateCircleSegments sets it to 0 for circle groups.
        /// </summary>
        private double _mandrelSize;
        private string _nominalDiameter;
        private Reinforcement _parent;
        /// <summary>
        /// X rotation angles in degrees, kept beside BendingYAngles; updateCircleSegments
        /// overwrites entry 0 with the axis tilt of a helix or ring.
        /// </summary>
        private List<double> _rotationXAngles;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Reads both geometries at the same index, with hooks (true) and without (false), so the
        /// index must be valid in both lists; if either cast yields null, RebarGeometry throws
        /// ArgumentNullException.
        /// </summary>
        public RebarInfo(Reinforcement reinforcement, int geometryIndex, SummaryType lengthsType = SummaryType.RealTeklaLength)
            : this(reinforcement, reinforcement.GetRebarGeometries(true)[geometryIndex] as TSM.RebarGeometry, reinforcement.GetRebarGeometries(false)[geometryIndex] as TSM.RebarGeometry, lengthsType)
        { }

        /// <summary>
        /// The order of the steps below matters: getPolylineRadiuses may replace Geometry and
        /// shapePoints, createSegments fills the angle lists that applyBarLengths reads,
        /// updateSegments merges hook segments using those lists, and the circle update runs after
        /// rounding so its length keeps full precision.
        /// </summary>
        public RebarInfo(Reinforcement reinforcement, TSM.RebarGeometry geometryWithHooks, TSM.RebarGeometry geometryWithoutHooks, SummaryType lengthsType = SummaryType.RealTeklaLength)
        {
            this._lengthsType = lengthsType;
            this.Parent = reinforcement;
            this.Geometry = new RebarInfo.RebarGeometry(this.Parent, geometryWithHooks, geometryWithoutHooks);
            this.NominalDiameter = Geometry.RebarSize;
            this.MandrelSize = this.Geometry.MandrelSize;
            this._rotationXAngles = new List<double>();
            this._bendingYAngles = new List<double>();
            this._indexOfLongestSegment2D = 0;
            this._indexOfLongestSegment3D = 0;
            // shapePoints starts as the with-hooks polyline and is the list the segment and hook
            // steps read; getPolylineRadiuses may swap it for a two-point list.
            var shapePoints = this.Geometry.Shape.Points.Cast<Point>().ToList();
            List<Point> newSPoints = null;
            TSM.RebarGeometry tRebarGeometry = null;
            LineSegment newLineSegment = null;
            bool hasEndHookReverse = false;
            double startAngle = 0;
            double realDiameter = 0;
            try
            {
                // NominalDiameter comes from Geometry.RebarSize; if it parses as a plain number
                // with invariant culture, that number is the bar diameter used for the length
                // allowance.
                realDiameter = double.Parse(NominalDiameter, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception e)
            {
                e.ToString();
                // Second attempt: strip the pattern built from two resource strings around the
                // invariant decimal separator and parse what remains. If this also fails, the
                // exception is swallowed and realDiameter stays 0, so the diameter allowance below
                // adds nothing.
                try
                {
                    string diameterNumber = Regex.Replace(NominalDiameter, StringResources.Lookup(15054) + System.Globalization.CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator + StringResources.Lookup(15051), "");
                    realDiameter = double.Parse(diameterNumber, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception e1)
                {
                    e1.ToString();
                }
            }
            // Only hookless circle groups are changed here: shapePoints becomes two points one
            // unit apart, and the out values carry what updateCircleSegments needs later. For
            // other bars every out value keeps its null, false or 0 default and
            // updateCircleSegments returns at once.
            getPolylineRadiuses(geometryWithoutHooks, ref shapePoints, out newSPoints, out tRebarGeometry, out newLineSegment, out hasEndHookReverse, out startAngle);
            createSegments(shapePoints);
            applyBarLengths(Geometry, realDiameter);
            updateSegments(shapePoints);

            // Each segment grows by one diameter and the two end segments give half of it back.
            // With d = 12 and three segments the inner one gains 12 and each end one gains 6; a
            // single segment gains 12 and loses 6 twice, ending unchanged.
            if (this._lengthsType == SummaryType.RealTeklaLength)
            {
                // distances with respect to the rebar diameter:
                this.ForEach(segment => segment.Length += realDiameter);

                this.First().Length -= realDiameter / 2;
                this.Last().Length -= realDiameter / 2;
            }
            // Every length is rounded to one decimal here, on top of the two-decimal rounding that
            // createSegments and applyBarLengths apply to legs without a radius.
            this.ForEach(segment => segment.Round(1));

            // Runs before the longest-segment scan, because for circle groups it replaces the
            // segments that the scan compares.
            updateCircleSegments(newSPoints, tRebarGeometry, newLineSegment, hasEndHookReverse, startAngle);
            setIndexesOfLongestSegments();
        }

        #endregion Constructors

        #region Properties
        public List<double> BendingYAngles { get => _bendingYAngles; private set => _bendingYAngles = value; }
        public RebarGeometry Geometry { get => _geometry; private set => _geometry = value; }
        public int IndexOfLongestSegment2D { get => _indexOfLongestSegment2D; private set => _indexOfLongestSegment2D = value; }
        public int IndexOfLongestSegment3D { get => _indexOfLongestSegment3D; private set => _indexOfLongestSegment3D = value; }
        /// <summary>
        /// Read the segment at the stored index; setIndexesOfLongestSegments sets these indexes at
        /// the end of the constructor and Reverse mirrors them.
        /// </summary>
        public RebarInfo.Segment LongestSegment2D => this[this.IndexOfLongestSegment2D];
        public RebarInfo.Segment LongestSegment3D => this[this.IndexOfLongestSegment3D];
        public double MandrelSize { get => _mandrelSize; private set => _mandrelSize = value; }
        public string NominalDiameter { get => _nominalDiameter; private set => _nominalDiameter = value; }
        public Reinforcement Parent { get => _parent; private set => _parent = value; }
        public List<double> RotationXAngles { get => _rotationXAngles; private set => _rotationXAngles = value; }
        #endregion Properties

        #region Public methods
        /// <summary>
        /// Reverses the bar direction in place: the segment order, both index fields, both angle
        /// lists, the wrapped geometry (which also swaps its hooks) and the point order inside each
        /// segment. It hides the non-virtual List.Reverse, so a call made through a
        /// List&lt;Segment&gt; reference reverses only the segment order.
        /// </summary>
        public virtual void Reverse()
        {
            base.Reverse();
            this.IndexOfLongestSegment2D = this.Count - 1 - this.IndexOfLongestSegment2D;
            this.IndexOfLongestSegment3D = this.Count - 1 - this.IndexOfLongestSegment3D;
            this.RotationXAngles.Reverse();
            this.BendingYAngles.Reverse();
            this.Geometry.Reverse();
            this.ForEach(segment => segment.Reverse());
        }

        /// <summary>
        /// Extra length a bend adds to an adjacent leg, given bar thickness, the angle between the
        /// two leg directions in radians and the bend radius. Up to π/2 it is
        /// (t/2)/tan((π-angle)/2): t = 12 at a right angle gives 6/tan(π/4) = 6, and a straight
        /// continuation gives almost 0. Above π/2 it is (r+t) - (r+t/2)/tan((π-angle)/2): r = 24, t
        /// = 12 at 2π/3 gives 36 - 30/tan(π/6) ≈ 36 - 51.96 = -15.96, a negative correction.
        /// </summary>
        private static double halfSpaceOccupation(double thickness, double angle, double radius)
        {
            if (angle <= Math.PI / 2)
                return (thickness / 2) / Math.Tan((Math.PI - angle) / 2);
            else
                return (radius + thickness) - ((radius + thickness / 2) / Math.Tan((Math.PI - angle) / 2));
        }

        /// <summary>
        /// Returns one length per polyline leg, Points.Count - 1 values: the straight leg length
        /// plus halfSpaceOccupation at the bend behind it (radius index i - 2) and at the bend
        /// ahead (radius index i - 1). Bend k sits at point k and uses radius k - 1, so
        /// BendingRadiuses needs at least Points.Count - 2 entries. The first leg has no bend
        /// behind it and the last leg none ahead.
        /// </summary>
        private static IList<double> GetBarLengths(RebarGeometry geometry)
        {
            List<double> barLengths = new List<double>();
            Vector previousVector = null;
            for (var i = 1; i < geometry.Shape.Points.Count; i++)
            {
                Vector currentVector = new Vector((TSG.Point)(geometry.Shape.Points[i]) - (TSG.Point)(geometry.Shape.Points[(i - 1)]));

                double barDistance = currentVector.GetLength();
                if (previousVector != null)
                    barDistance += halfSpaceOccupation(geometry.Diameter, previousVector.GetAngleBetween(currentVector), (double)geometry.BendingRadiuses[i - 2]);
                if (i < geometry.Shape.Points.Count - 1)
                {
                    Vector nextVector = new Vector((TSG.Point)(geometry.Shape.Points[(i + 1)]) - (TSG.Point)(geometry.Shape.Points[i]));
                    double realBendingAngle = currentVector.GetAngleBetween(nextVector);
                    double occupation = halfSpaceOccupation(geometry.Diameter, realBendingAngle, (double)(geometry.BendingRadiuses[i - 1]));
                    barDistance += occupation;
                }
                barLengths.Add(barDistance);
                previousVector = currentVector;
            }
            return barLengths;
        }

        /// <summary>
        /// Reads two angles, in degrees, of the direction from Point1 to Point2 in the current
        /// coordinates; the incoming ref values are ignored. xAngle is measured from the Z axis to
        /// the direction's Y-Z part, and yAngle is the angle to the X axis, negated when Z is
        /// negative. A negative yAngle also flips xAngle. Example: (1, 0, 1) gives xAngle 0 and
        /// yAngle 45, and (1, 0, -1) gives 0 and -45.
        /// </summary>
        private static void getMaxZPoint(LineSegment segment, ref double xAngle, ref double yAngle)
        {
            Point referenceP1 = segment.Point1;
            Point checkedP2 = segment.Point2;
            var currentLine = new Vector(checkedP2 - referenceP1);
            Vector refVector = new Vector(0, 0, 1);
            double corAngle = 0;

            // Dropping X leaves the projection onto the Y-Z plane; when that projection vanishes
            // the leg runs along X and the rotation is 0.
            currentLine.X = 0;
            if (Compare.EQ(currentLine.Z, 0) &&
                Compare.EQ(currentLine.Y, 0))
                corAngle = 0;
            else
            {
                corAngle = refVector.GetAngleBetween(currentLine) * Constants.RAD_TO_DEG;
                if (Compare.LT(currentLine.Z, 0))
                    corAngle = 180 - corAngle;

                var normalVector = refVector.Cross(currentLine);
                if ((Compare.LT(normalVector.Z, 0)) ||
                    (Compare.LT(normalVector.Y, 0)) ||
                    (Compare.LT(normalVector.X, 0)))
                    corAngle = -corAngle;
            }
            xAngle = corAngle;

            currentLine = new Vector(checkedP2 - referenceP1);
            refVector = new Vector(1, 0, 0);
            var zCorAngle = currentLine.GetAngleBetween(refVector) * Constants.RAD_TO_DEG;
            corAngle = zCorAngle;
            // The two folds cancel for a direction with negative X: 135 becomes 45 and then 135
            // again, so the value stays the plain angle to X within Compare's tolerance.
            if (Compare.GT(corAngle, 90))
                corAngle = 180 - corAngle;
            if (Compare.LT(currentLine.X, 0))
                corAngle = 180 - corAngle;
            if (Compare.LT(currentLine.Z, 0))
                corAngle = -corAngle;
            if (Compare.LT(corAngle, 0))
                xAngle = -xAngle;
            yAngle = corAngle;
        }

        /// <summary>
        /// Estimates the axis of a helix or ring polyline. For each triple of consecutive points it
        /// widens a bounding box of the points and boxes of the triple's unit normal scaled by 100
        /// and -100; the box centres give an averaged axis direction. A line along that axis
        /// through the point box centre is clipped by the planes through the first and last points.
        /// If the clipped line has length, the axis is re-aimed from its start to its end. Returns
        /// the start point, the axis, a perpendicular reference vector and the axis length.
        /// </summary>
        private static Tuple<Point, Vector, Vector, double> getMaxPointAndCorrectedLinesVector(List<Point> polygon)
        {
            Point smallestXRealPoint = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
            Point biggestXRealPoint = new Point(double.MinValue, double.MinValue, double.MinValue);
            Point normalsMin = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
            Point normalsMax = new Point(double.MinValue, double.MinValue, double.MinValue);
            Point oppositeNormalsMin = new Point(double.MaxValue, double.MaxValue, double.MaxValue);
            Point oppositeNormalsMax = new Point(double.MinValue, double.MinValue, double.MinValue);
            // With fewer than three points the loop never runs and the boxes keep their
            // double.MaxValue and double.MinValue seeds.
            for (var i = 0; i < polygon.Count - 2; i++)
            {
                smallestXRealPoint = Geo.GetSmallest(polygon[i], smallestXRealPoint);
                biggestXRealPoint = Geo.GetBiggest(polygon[i], biggestXRealPoint);
                smallestXRealPoint = Geo.GetSmallest(polygon[i + 1], smallestXRealPoint);
                biggestXRealPoint = Geo.GetBiggest(polygon[i + 1], biggestXRealPoint);
                smallestXRealPoint = Geo.GetSmallest(polygon[i + 2], smallestXRealPoint);
                biggestXRealPoint = Geo.GetBiggest(polygon[i + 2], biggestXRealPoint);

                Vector vectorA = new Vector((TSG.Point)(polygon[i + 1]) - (TSG.Point)(polygon[i]));
                vectorA.Normalize();
                Vector vectorB = new Vector((TSG.Point)(polygon[i + 1]) - (TSG.Point)(polygon[i + 2]));
                vectorB.Normalize();
                Vector vectorC = vectorA.Cross(vectorB);
                vectorC.Normalize();

                normalsMin = Geo.GetSmallest(vectorC * 100, normalsMin);
                normalsMax = Geo.GetBiggest(vectorC * 100, normalsMax);
                oppositeNormalsMin = Geo.GetSmallest(vectorC * -100, oppositeNormalsMin);
                oppositeNormalsMax = Geo.GetBiggest(vectorC * -100, oppositeNormalsMax);
            }
            Point centerPoint = Geo.GetCenterPoint3D(normalsMin, normalsMax);
            Vector normalVector = new Vector(Geo.GetCenterPoint3D(oppositeNormalsMin, oppositeNormalsMax) - centerPoint);
            normalVector.Normalize();

            var distance = Geo.GetDistanceBeetveenTwoPoints3D(smallestXRealPoint, biggestXRealPoint);
            var centerPoint2 = Geo.GetCenterPoint3D(smallestXRealPoint, biggestXRealPoint);
            var line = new LineSegment(centerPoint2 + (Point)(normalVector * distance), centerPoint2 - (Point)(normalVector * distance));
            var resulPoint1 = Intersect.RayToPlaneIntersection3D(centerPoint2 + (Point)normalVector, normalVector, normalVector, polygon.First(), false);
            var resulPoint2 = Intersect.RayToPlaneIntersection3D(centerPoint2 + (Point)normalVector, normalVector, normalVector, polygon.Last(), false);
            // If either ray misses its plane, that end keeps the unclipped position along the
            // axis.
            if (resulPoint1 != null)
                line.Point1 = resulPoint1;
            if (resulPoint2 != null)
                line.Point2 = resulPoint2;

            var dist = Geo.GetDistanceBeetveenTwoPoints3D(line.Point2, line.Point1);
            if (Compare.GT(dist, 0))
            {
                normalVector = new Vector(line.Point2 - line.Point1);
                normalVector.Normalize();
            }
            Vector vectorZInPlane = new Vector((Point)normalVector);
            vectorZInPlane.Z = 0;
            vectorZInPlane.Normalize();

            Vector refVector;
            // vectorZInPlane has Z forced to 0, so this first case means the axis itself is
            // horizontal, and the reference is global Z. A zero projection means a vertical axis,
            // which gets -X. Otherwise the reference is the perpendicular to the axis in its
            // vertical plane, taking whichever of the two opposite choices points higher in Z.
            if (Compare.EQ(vectorZInPlane.Z, normalVector.Z))
            {
                refVector = new Vector(0, 0, 1);
            }
            else if (Geo.CompareTwoPoints3D(vectorZInPlane, new Point()))
            {
                refVector = new Vector(-1, 0, 0);
            }
            else
            {
                var firstVector = normalVector.Cross(vectorZInPlane);
                firstVector.Normalize();
                var aVector = firstVector.Cross(normalVector);
                aVector.Normalize();
                var bVector = aVector * -1;
                if (Compare.LT(bVector.Z, aVector.Z))
                    refVector = aVector;
                else
                    refVector = bVector;
            }

            return new Tuple<Point, Vector, Vector, double>(line.Point1, normalVector, refVector, dist);
        }

        /// <summary>
        /// Returns the direction angle, in degrees or radians, from point1 to the point that
        /// Geo.GetPointByAngleDistance2D returns for point1, point2 and π/2; coincident inputs give
        /// 0. The atan result is moved into its quadrant. deltaX -1, deltaY 1 gives -45 + 180 =
        /// 135; both negative gives 45 + 180 = 225; deltaX 1, deltaY -1 gives -45 + 180 - 180 + 360
        /// = 315.
        /// </summary>
        private static double angleBetweenPoints2D(Point point1, Point point2, bool radian = true)
        {
            if (Geo.CompareTwoPoints2D(point1, point2))
                return 0;
            var pointR = Geo.GetPointByAngleDistance2D(point1, point2, Math.PI / 2);
            var deltaX = pointR.X - point1.X;
            var deltaY = pointR.Y - point1.Y;
            double angleInDegrees = Math.Atan(deltaY / deltaX) * Constants.RAD_TO_DEG;
            if (deltaX < 0 || deltaY < 0)
                angleInDegrees += 180;
            if (deltaX > 0 && deltaY < 0)
                angleInDegrees -= 180;
            if (angleInDegrees < 0)
                angleInDegrees += 360;

            var current = angleInDegrees % 360;
            // When deltaX is exactly 0 the division yields an infinity and atan returns ±90. A
            // downward -90 has already become 90 above, so a result of 90 with pointR below point1
            // is turned into 270 here.
            if (Compare.EQ(current, 90) && Compare.LT(pointR.Y, point1.Y))
                current += 180;
            return current * (radian ? Constants.DEG_TO_RAD : 1);
        }

        /// <summary>
        /// Callers pass a - b as the vector, so the result moves from a toward b by
        /// disToCenterOfPlate: a = (0, 0), b = (100, 0), distance 100 and 20 give (20, 0), one
        /// fifth of the way. The result always has Z = 0.
        /// </summary>
        private static Point getPointInPercentsDistance(Point a, double disToCenterOfPlate, double distance, double barDistanceX, double barDistanceY)
        {
            double percent = disToCenterOfPlate / distance;
            return new Point(a.X - (barDistanceX * percent), a.Y - (barDistanceY * percent));
        }

        /// <summary>
        /// Fits a circular fillet of required_radius into the corner at A between the legs toward B
        /// and C. It works in a plane opened from B, A and C and uses only X and Y, so it relies on
        /// the three points lying in that plane. Returns six points on the fillet circle; callers
        /// read only entries 1 and 2.
        /// </summary>
        private static List<Point> getDriventPoints(Point A, Point B, Point C, double required_radius)
        {
            if (A == null || B == null || C == null)
                throw new ArgumentNullException();

            SetPlane setPlane = new SetPlane(new TSM.Model());
            setPlane.Add(new Point[] { A, B, C });
            setPlane.Begin(Geo.GetCoordinateSystemFromPolygon(new List<Point>() { B, A, C }));

            var vectorA_B = new Point(A - B);
            var vectorA_C = new Point(A - C);
            double percent = Math.Abs(Math.Tan((Math.Atan2(vectorA_B.Y, vectorA_B.X) - Math.Atan2(vectorA_C.Y, vectorA_C.X)) / 2));
            // For a right-angle corner the half angle is 45°, its tangent is 1 and Xs equals the
            // radius: r = 30 puts both tangent points 30 from A. If the shorter leg is only 20, Xs
            // is clamped to 20 and the radius shrinks to 20 with it.
            double Xs = required_radius / percent;
            double radius = required_radius;

            var distA_B = Geo.GetVectorLength2D(vectorA_B);
            var distA_C = Geo.GetVectorLength2D(vectorA_C);
            var minDistance = Math.Min(distA_B, distA_C);
            if (Xs > minDistance)
            {
                Xs = minDistance;
                radius = minDistance * percent;
            }
            var rPoint1 = getPointInPercentsDistance(A, Xs, distA_B, vectorA_B.X, vectorA_B.Y);
            var rPoint2 = getPointInPercentsDistance(A, Xs, distA_C, vectorA_C.X, vectorA_C.Y);

            // 2A - rPoint1 - rPoint2 is the sum of the vectors from the tangent points to A.
            // Walking from A against it by the length from GetVectorLength2D(Xs, radius) gives
            // newA, which serves as the arc centre for the points below.
            var vectorNewP = new Point(A.X * 2 - rPoint1.X - rPoint2.X, A.Y * 2 - rPoint1.Y - rPoint2.Y);
            var distAStoNewP = Geo.GetVectorLength2D(vectorNewP);
            var distanceToCenter = Geo.GetVectorLength2D(Xs, radius);
            var newA = getPointInPercentsDistance(A, distanceToCenter, distAStoNewP, vectorNewP.X, vectorNewP.Y);

            double angle1 = Math.Min(angleBetweenPoints2D(newA, rPoint2, false), angleBetweenPoints2D(newA, rPoint1, false));
            double angle2 = Math.Max(angleBetweenPoints2D(newA, rPoint2, false), angleBetweenPoints2D(newA, rPoint1, false));

            List<Point> result = new List<Point>();
            var factors = new List<double>();
            factors.Add(angle1);
            factors.Add(angle1 - 90);
            factors.Add(angle2 + 90);
            factors.Add(angle2);
            factors.Add(angle1 + 90);
            factors.Add(angle2 - 90);
            // Each point is newA plus radius along the angle factor - 90°; entries 0 and 3 use
            // angle1 and angle2 themselves, and the others lie a quarter turn to either side of
            // them.
            foreach (double factor in factors)
            {
                var pointX = newA.X + Math.Cos((factor * Constants.DEG_TO_RAD) - (Math.PI / 2)) * radius;
                var pointY = newA.Y + Math.Sin((factor * Constants.DEG_TO_RAD) - (Math.PI / 2)) * radius;
                var arcPoint = new Point(pointX, pointY);
                result.Add(arcPoint);
            }
            // Keeps the side points nearer the corner: if the point a quarter turn past angle1 is
            // closer to A than the one a quarter turn before it, entries 1 and 2 are replaced by
            // entries 4 and 5.
            if (Compare.LT(Geo.GetDistanceBeetveenTwoPoints2D(result[4], A), Geo.GetDistanceBeetveenTwoPoints2D(result[1], A)))
            {
                result[1] = new Point(result[4]);
                result[2] = new Point(result[5]);
            }

            setPlane.Add(result);
            setPlane.End();

            return result;
        }

        /// <summary>
        /// Finds a point on the leg from point1 toward point2 near where the bend at point2 begins,
        /// in the plane of the three points. The bend centre comes from intersecting the two legs
        /// after each is shifted sideways by radius + d/2 to the side chosen by the triangle's
        /// orientation. The search starts where leg point1-point2 meets that centreline circle and
        /// bisects toward point2. Each step tests a long perpendicular against a circle of radius +
        /// d. If nothing is accepted, the result is point2.
        /// </summary>
        private static Point driveByAngleInPlate(Point point1, Point point2, Point point3, RebarGeometry rebarGeometry, int i)
        {
            SetPlane setPlane = new SetPlane(new TSM.Model());
            setPlane.Add(new Point[] { point1, point2, point3 });
            setPlane.Begin(Geo.GetCoordinateSystemFromPolygon(new List<Point>() { point1, point2, point3 }));

            var barRadius = (double)rebarGeometry.BendingRadiuses[i];
            var diameter = rebarGeometry.Diameter;
            var trianglePoints = new List<Point>();
            trianglePoints.Add(point1);
            trianglePoints.Add(point2);
            trianglePoints.Add(point3);
            var angle90ClockWise = (PolygonOperation.GetPolygonOrientation(trianglePoints) ? -1 : 1) * Math.PI / 2;
            var distanceLeft = barRadius + (diameter / 2);

            var dPointNP12 = Geo.GetPointByAngleDistance2D(point1, point2, angle90ClockWise, distanceLeft);
            var dPointA2P1 = Geo.GetPointByAngleDistance2D(point2, point1, -angle90ClockWise, distanceLeft);
            var dPointNP23 = Geo.GetPointByAngleDistance2D(point2, point3, angle90ClockWise, distanceLeft);
            var dPointA2P2 = Geo.GetPointByAngleDistance2D(point3, point2, -angle90ClockWise, distanceLeft);

            var closestCenterLPoint = Intersection.LineToLine(new Line(dPointNP12, dPointA2P1), new Line(dPointNP23, dPointA2P2));

            var circlePoints = new List<Point>();
            Intersect.IntersectLineToCircle2D(point1, point2, closestCenterLPoint.Point1, distanceLeft, ref circlePoints);
            Point distanceResult = null;
            if (circlePoints.Count > 0)
            {
                var pointFI = circlePoints[0];
                var pointSE = point2;
                // Bisection between pointFI and pointSE: one hit (a tangent) accepts pointFI; two
                // hits move pointFI to the midpoint and accept it once the hits lie within 5
                // units; no hit moves pointSE to the midpoint. The loop also stops when both
                // bounds meet, leaving distanceResult null.
                while (distanceResult == null && Compare.NZ(Geo.GetDistanceBeetveenTwoPoints3D(pointFI, pointSE)))
                {
                    var possibleBarPoint = Geo.MovePointOnLine(pointFI, pointSE, Geo.GetDistanceBeetveenTwoPoints3D(pointFI, pointSE) / 2);
                    var dPointPlate = Geo.GetPointByAngleDistance2D(possibleBarPoint, pointSE, angle90ClockWise, 1000);
                    Intersect.IntersectLineToCircle2D(possibleBarPoint, dPointPlate, closestCenterLPoint.Point1, barRadius + diameter, ref circlePoints);
                    if (circlePoints.Count == 1)
                        distanceResult = pointFI;
                    else if (circlePoints.Count > 0)
                    {
                        pointFI = possibleBarPoint;

                        if (Compare.LE(Geo.GetDistanceBeetveenTwoPoints3D(circlePoints[0], circlePoints[circlePoints.Count - 1]), 5))
                            distanceResult = pointFI;
                    }
                    else
                        pointSE = possibleBarPoint;
                }
            }

            if (distanceResult == null)
                distanceResult = point2;
            setPlane.Add(new Point[] { distanceResult });

            setPlane.End();

            return distanceResult;
        }

        /// <summary>
        /// For a CircleRebarGroup with bending radii and no hooks, reduces the bar to a two-point
        /// shape that encodes the helix or ring axis, and outputs what updateCircleSegments needs.
        /// Every out value is first given its default, so callers can test newSPoints and
        /// tRebarGeometry for null to know whether this path ran.
        /// </summary>
        private void getPolylineRadiuses(TSM.RebarGeometry geometryWithoutHooks, ref List<Point> shapePoints, out List<Point> newSPoints, out TSM.RebarGeometry tRebarGeometry, out LineSegment newLineSegment, out bool hasEndHookReverse, out double startAngle)
        {
            newSPoints = null;
            tRebarGeometry = null;
            newLineSegment = null;
            hasEndHookReverse = false;
            startAngle = 0;
            if (this.Parent is CircleRebarGroup && Geometry.BendingRadiuses.Count > 0)
            {
                var circleGroup = (CircleRebarGroup)this.Parent;
                bool hasHook = circleGroup.StartHook.Shape != RebarHookData.RebarHookShapeEnum.NO_HOOK | circleGroup.EndHook.Shape != RebarHookData.RebarHookShapeEnum.NO_HOOK;
                if (circleGroup.StirrupType == CircleRebarGroup.CircleRebarGroupStirrupTypeEnum.STIRRUP_TYPE_SPIRAL && !hasHook)
                    hasHook = circleGroup.Spacings.Cast<double>().ToList().Distinct().Count() > 1;
                if (hasHook)
                    return;

                Point center = new Point(0, 0, 0);
                tRebarGeometry = geometryWithoutHooks;
                newSPoints = Geo.ConvertPolygon(tRebarGeometry);

                // Geometry is rebuilt from the no-hook geometry passed twice, so its end points
                // match and RebarGeometry marks both hooks NO_HOOK.
                Geometry = new RebarInfo.RebarGeometry(this.Parent, tRebarGeometry, tRebarGeometry);
                var planarData = getMaxPointAndCorrectedLinesVector(newSPoints);
                var normalVector = planarData.Item3;
                newLineSegment = new LineSegment(planarData.Item1, planarData.Item1 + (Point)(planarData.Item2 * planarData.Item4));

                // Orients the axis so that it starts at the end nearer the origin of the current
                // coordinates: if Point2 is closer, the start becomes Point2 and the direction is
                // negated.
                if (Compare.LT(Geo.GetDistanceBeetveenTwoPoints3D(center, newLineSegment.Point2), Geo.GetDistanceBeetveenTwoPoints3D(center, newLineSegment.Point1)))
                {
                    planarData = new Tuple<Point, Vector, Vector, double>(newLineSegment.Point2, planarData.Item2 * -1, planarData.Item3, planarData.Item4);
                    newLineSegment = new LineSegment(planarData.Item1, planarData.Item1 + (Point)(planarData.Item2 * planarData.Item4));
                }

                // startAngle is the axis tilt from its horizontal projection in degrees. It is 90
                // when the axis is vertical and 0 when this block is skipped for a horizontal
                // axis, and it is negated when the axis points upward, since point2 has Z = 0.
                if (Compare.NE((planarData.Item2).Z, 0))
                {
                    Point point1 = new Point(planarData.Item2);
                    Point point2 = new Point(planarData.Item2);
                    point2.Z = 0;

                    if (Geo.CompareTwoPoints3D(point2, center))
                        startAngle = 90;
                    else
                        startAngle = Geo.GetAngle3D(center, point1, point2) * Constants.RAD_TO_DEG;

                    if (Compare.LT(point2.Z, point1.Z))
                        startAngle *= -1;
                }

                // firstP is the axis start moved by the first radius against the reference vector,
                // and final lies one unit further along axis × reference, so the two shape points
                // are exactly 1 apart. If final is nearer the origin, the two swap and
                // hasEndHookReverse is set; otherwise startAngle changes sign.
                Point firstP = planarData.Item1 - (Point)(normalVector * (double)(circleGroup.RadiusValues[0]));
                Vector firstRadiusVector = planarData.Item2.Cross(normalVector);
                firstRadiusVector.Normalize();
                var final = firstP + (Point)firstRadiusVector;
                if (Compare.LT(Geo.GetDistanceBeetveenTwoPoints3D(center, final), Geo.GetDistanceBeetveenTwoPoints3D(center, firstP)))
                {
                    Point tempP = firstP;
                    firstP = final;
                    final = tempP;
                    hasEndHookReverse = true;
                }
                else
                {
                    startAngle *= -1;
                }
                shapePoints = new List<Point>(new[] { firstP, final });

                // For other summary types the wrapped polyline is also cut to the two points, so
                // later steps read the short shape from Geometry too; with RealTeklaLength,
                // Geometry keeps the full no-hook polyline.
                if (this._lengthsType != SummaryType.RealTeklaLength)
                    Geometry.Shape.Points = new ArrayList() { firstP, final };
            }
        }

        /// <summary>
        /// Mirror of getStartHookTempP for the end of the bar, with every index counted from the
        /// end. The hook tip is the last shape point, pointF2 is the fourth from last, and the bend
        /// radius is the second-to-last remaining entry. Once past the guard, it always folds the
        /// second-to-last segment into the last one and returns the driven point, or null.
        /// </summary>
        private Point getEndHookTempP(List<Point> shapePoints, Tuple<bool, bool> hasChangesOnEnds)
        {
            Point endTempHP = null;
            // Nothing happens unless UpdatePoints reported a change at the end hook and at least
            // two segments exist, because the merge below needs two.
            if (!hasChangesOnEnds.Item2 || this.Count <= 1)
                return endTempHP;

            SetPlane setPlane = new SetPlane(new TSM.Model());
            setPlane.Add(shapePoints);
            setPlane.Begin(Geo.GetCoordinateSystemFromPolygon(shapePoints));

            // A hook of exactly ±180 skips the length recalculation but still goes through the
            // merge below; the merged segment then keeps the last segment's length, and the
            // removed segment's length is dropped.
            if (Compare.NE(Math.Abs(Geometry.EndHook.Angle), 180))
            {
                var pointM = new List<Point>(new[] { shapePoints[shapePoints.Count - 3], shapePoints[shapePoints.Count - 2], shapePoints[shapePoints.Count - 1] });
                var pointF1 = shapePoints[shapePoints.Count - 1];
                var pointF2 = shapePoints[shapePoints.Count - 4];

                // When the interior angle at the fourth-from-last point is below 90°, pointF2
                // moves onto the adjoining leg where the fillet of that bend ends. Of the two
                // candidate arc points, the projection of the one lying farther from the leg is
                // kept.
                if (shapePoints.Count - 5 >= 0 && Compare.LT(Geo.GetAngle3D(pointF2, shapePoints[shapePoints.Count - 5], shapePoints[shapePoints.Count - 3]), Constants.PI / 2))
                {
                    var pointLSeg = new LineSegment(shapePoints[shapePoints.Count - 3], pointF2);
                    var radiusCenterL = (double)Geometry.BendingRadiuses[Geometry.BendingRadiuses.Count - 2];
                    var points12 = getDriventPoints(pointF2, shapePoints[shapePoints.Count - 3], shapePoints[shapePoints.Count - 5], radiusCenterL);
                    var points13 = Geo.GetClosestPointBetweenPointAndLineSegment3D(points12[1], pointLSeg, true);
                    var points14 = Geo.GetClosestPointBetweenPointAndLineSegment3D(points12[2], pointLSeg, true);
                    if (Compare.GT(Geo.GetDistanceBeetveenTwoPoints3D(points13, points12[1]), Geo.GetDistanceBeetveenTwoPoints3D(points14, points12[2])))
                        pointF2 = points13;
                    else
                        pointF2 = points14;
                }

                // The corner of the hook bend is where the line through the tip and its neighbour
                // meets the line through the third-from-last point and pointF2.
                var lineSegment1 = new Line(pointF1, shapePoints[shapePoints.Count - 2]);
                var lineSegment2 = new Line(shapePoints[shapePoints.Count - 3], pointF2);
                var intersectionOne = Intersection.LineToLine(lineSegment1, lineSegment2);
                driveByAngleInPlate(pointF1, intersectionOne.Point1, pointF2, Geometry, Geometry.BendingRadiuses.Count - 1);

                // Hooks bent more than 90° measure each leg to where a fillet of hook radius + d/2
                // at the corner touches it, using the same farther-candidate rule; flatter hooks
                // measure both legs to the corner itself. Both new segments carry the last three
                // shape points.
                if (Compare.GT(Math.Abs(Geometry.EndHook.Angle), 90))
                {
                    var hookRadius = Geometry.EndHook.Radius + Geometry.Diameter / 2;
                    var drivenPoint = getDriventPoints(intersectionOne.Point1, pointF1, pointF2, hookRadius);
                    var pointF2NPoint1L = Geo.GetClosestPointBetweenPointAndLineSegment3D(drivenPoint[1], intersectionOne.Point1, pointF1, true);
                    var pointF2NPoint2L = Geo.GetClosestPointBetweenPointAndLineSegment3D(drivenPoint[2], intersectionOne.Point1, pointF1, true);
                    var pointF1NPoint1L = Geo.GetClosestPointBetweenPointAndLineSegment3D(drivenPoint[1], intersectionOne.Point1, pointF2, true);
                    var pointF1NPoint2L = Geo.GetClosestPointBetweenPointAndLineSegment3D(drivenPoint[2], intersectionOne.Point1, pointF2, true);
                    Segment newSegments1, newSegments2;
                    if (Compare.GT(Geo.GetDistanceBeetveenTwoPoints3D(pointF2NPoint1L, drivenPoint[1]), Geo.GetDistanceBeetveenTwoPoints3D(pointF2NPoint2L, drivenPoint[2])))
                        newSegments1 = new Segment(Geo.GetDistanceBeetveenTwoPoints3D(pointF1, pointF2NPoint1L), pointM.ToArray());
                    else
                        newSegments1 = new Segment(Geo.GetDistanceBeetveenTwoPoints3D(pointF1, pointF2NPoint2L), pointM.ToArray());
                    if (Compare.GT(Geo.GetDistanceBeetveenTwoPoints3D(pointF1NPoint1L, drivenPoint[1]), Geo.GetDistanceBeetveenTwoPoints3D(pointF1NPoint2L, drivenPoint[2])))
                        newSegments2 = new Segment(Geo.GetDistanceBeetveenTwoPoints3D(pointF2, pointF1NPoint1L), pointM.ToArray());
                    else
                        newSegments2 = new Segment(Geo.GetDistanceBeetveenTwoPoints3D(pointF2, pointF1NPoint2L), pointM.ToArray());
                    this[Count - 1] = newSegments1;
                    this[Count - 2] = newSegments2;
                }
                else
                {
                    this[Count - 1] = new Segment(Geo.GetDistanceBeetveenTwoPoints3D(pointF1, intersectionOne.Point1), pointM.ToArray());
                    this[Count - 2] = new Segment(Geo.GetDistanceBeetveenTwoPoints3D(pointF2, intersectionOne.Point1), pointM.ToArray());
                }
                // The returned point lies on the leg from pointF2 toward the corner;
                // updateSegments uses it to remeasure a middle segment.
                endTempHP = new Point(driveByAngleInPlate(pointF2, intersectionOne.Point1, pointF1, Geometry, Geometry.BendingRadiuses.Count - 1));
            }

            if (endTempHP != null)
                setPlane.Add(new[] { endTempHP });
            setPlane.End();

            // The removed segment's bend angles are added onto the last entries before removal,
            // and the last segment gains the removed segment's first point if it lacks it, so both
            // angle lists shrink by one along with the segment list.
            this.BendingYAngles[this.BendingYAngles.Count - 1] += this.BendingYAngles[this.BendingYAngles.Count - 2];
            this.RotationXAngles[this.RotationXAngles.Count - 1] += this.RotationXAngles[this.RotationXAngles.Count - 2];
            if (this[Count - 1].Contains(this[Count - 2].First()) == false)
                this[Count - 1].Insert(0, this[Count - 2].First());
            this.RemoveAt(Count - 2);
            this.BendingYAngles.RemoveAt(this.BendingYAngles.Count - 2);
            this.RotationXAngles.RemoveAt(this.RotationXAngles.Count - 2);
            return endTempHP;
        }

        private Point getStartHookTempP(List<Point> shapePoints, Tuple<bool, bool> hasChangesOnEnds)
        {
            Point startTempHP = null;
            if (!hasChangesOnEnds.Item1 || this.Count <= 1)
                return startTempHP;

            SetPlane setPlane = new SetPlane(new TSM.Model());
            setPlane.Add(shapePoints);
            setPlane.Begin(Geo.GetCoordinateSystemFromPolygon(shapePoints));

            if (Compare.NE(Math.Abs(Geometry.StartHook.Angle), 180))
            {
                var pointM = new List<Point>(new[] { shapePoints[0], shapePoints[1], shapePoints[2] });
                var pointF1 = shapePoints[0];
                var pointF2 = shapePoints[3];

                // Same acute-bend adjustment as at the end: if the interior angle at point 3
                // between points 4 and 2 is below 90°, pointF2 moves onto leg 2-3 using radius
                // entry 1.
                if (shapePoints.Count > 4 && Compare.LT(Geo.GetAngle3D(pointF2, shapePoints[4], shapePoints[2]), Constants.PI / 2))
                {
                    var pointLSeg = new LineSegment(shapePoints[2], pointF2);
                    var radiusCenterL = (double)Geometry.BendingRadiuses[1];
                    var points12 = getDriventPoints(pointF2, shapePoints[2], shapePoints[4], radiusCenterL);
                    var points13 = Geo.GetClosestPointBetweenPointAndLineSegment3D(points12[1], pointLSeg, true);
                    var points14 = Geo.GetClosestPointBetweenPointAndLineSegment3D(points12[2], pointLSeg, true);
                    if (Compare.GT(Geo.GetDistanceBeetveenTwoPoints3D(points13, points12[1]), Geo.GetDistanceBeetveenTwoPoints3D(points14, points12[2])))
                        pointF2 = points13;
                    else
                        pointF2 = points14;
                }

                var lineSegment1 = new Line(pointF1, shapePoints[1]);
                var lineSegment2 = new Line(shapePoints[2], pointF2);
                var intersectionOne1 = Intersection.LineToLine(lineSegment1, lineSegment2);
                driveByAngleInPlate(pointF1, intersectionOne1.Point1, pointF2, Geometry, 0);

                if (Compare.GT(Math.Abs(Geometry.StartHook.Angle), 90))
                {
                    var hookRadius = Geometry.StartHook.Radius + Geometry.Diameter / 2;
                    var drivenPoint = getDriventPoints(intersectionOne1.Point1, pointF1, pointF2, hookRadius);
                    var pointF2NPoint1L = Geo.GetClosestPointBetweenPointAndLineSegment3D(drivenPoint[1], intersectionOne1.Point1, pointF1, true);
                    var pointF2NPoint2L = Geo.GetClosestPointBetweenPointAndLineSegment3D(drivenPoint[2], intersectionOne1.Point1, pointF1, true);
                    var pointF1NPoint1L = Geo.GetClosestPointBetweenPointAndLineSegment3D(drivenPoint[1], intersectionOne1.Point1, pointF2, true);
                    var pointF1NPoint2L = Geo.GetClosestPointBetweenPointAndLineSegment3D(drivenPoint[2], intersectionOne1.Point1, pointF2, true);
                    Segment newSegments1, newSegments2;
                    if (Compare.GT(Geo.GetDistanceBeetveenTwoPoints3D(pointF2NPoint1L, drivenPoint[1]), Geo.GetDistanceBeetveenTwoPoints3D(pointF2NPoint2L, drivenPoint[2])))
                        newSegments1 = new Segment(Geo.GetDistanceBeetveenTwoPoints3D(pointF1, pointF2NPoint1L), pointM.ToArray());
                    else
                        newSegments1 = new Segment(Geo.GetDistanceBeetveenTwoPoints3D(pointF1, pointF2NPoint2L), pointM.ToArray());
                    if (Compare.GT(Geo.GetDistanceBeetveenTwoPoints3D(pointF1NPoint1L, drivenPoint[1]), Geo.GetDistanceBeetveenTwoPoints3D(pointF1NPoint2L, drivenPoint[2])))
                        newSegments2 = new Segment(Geo.GetDistanceBeetveenTwoPoints3D(pointF2, pointF1NPoint1L), pointM.ToArray());
                    else
                        newSegments2 = new Segment(Geo.GetDistanceBeetveenTwoPoints3D(pointF2, pointF1NPoint2L), pointM.ToArray());
                    this[0] = newSegments1;
                    this[1] = newSegments2;
                }
                else
                {
                    this[0] = new Segment(Geo.GetDistanceBeetveenTwoPoints3D(pointF1, intersectionOne1.Point1), pointM.ToArray());
                    this[1] = new Segment(Geo.GetDistanceBeetveenTwoPoints3D(pointF2, intersectionOne1.Point1), pointM.ToArray());
                }
                startTempHP = new Point(driveByAngleInPlate(pointF2, intersectionOne1.Point1, pointF1, Geometry, 0));
            }

            if (startTempHP != null)
                setPlane.Add(new[] { startTempHP });
            setPlane.End();

            // Segment 1's bend angles are added onto entry 2, which becomes entry 1 after the
            // removal. Segment 0 gains segment 1's last point and keeps its own length, while
            // segment 1's length is dropped.
            this.BendingYAngles[2] += this.BendingYAngles[1];
            this.RotationXAngles[2] += this.RotationXAngles[1];
            if (this[0].Contains(this[1].Last()) == false)
                this[0].Add(this[1].Last());
            this.RemoveAt(1);
            this.BendingYAngles.RemoveAt(1);
            this.RotationXAngles.RemoveAt(1);
            return startTempHP;
        }

        /// <summary>
        /// UpdatePoints must run first: it removes the radius entries that the two hook methods
        /// then index, and it reports which ends to process. The end method counts from the back,
        /// so the start merge does not disturb it. If exactly three segments remain and both hooks
        /// produced driven points, the middle length becomes the straight distance between those
        /// points.
        /// </summary>
        private void updateSegments(List<Point> shapePoints)
        {
            var hasChangesOnEnds = Geometry.UpdatePoints();
            Point startTempHP = getStartHookTempP(shapePoints, hasChangesOnEnds);
            Point endTempHP = getEndHookTempP(shapePoints, hasChangesOnEnds);
            if (this.Count - 2 == 1 && startTempHP != null && endTempHP != null)
                this[1].Length = Geo.GetDistanceBeetveenTwoPoints3D(startTempHP, endTempHP);
        }

        /// <summary>
        /// Adds to each segment the difference between its occupation-based length from
        /// GetBarLengths and a repositioned length measured here: a 500 segment with a bar length
        /// of 512 and a repositioned length of 506 becomes 506. It needs BendingYAngles already
        /// filled by createSegments and one bar length per segment.
        /// </summary>
        private void applyBarLengths(RebarGeometry geometry, double diameter)
        {
            var barLengths = GetBarLengths(geometry);
            var repositionedLengths = new List<double>();
            var shapePoints = geometry.Shape.Points.Cast<Point>().ToList();
            SetPlane setPlane = new SetPlane(new TSM.Model());
            setPlane.Add(shapePoints);
            setPlane.Begin(Geo.GetCoordinateSystemFromPolygon(shapePoints));

            for (var i = 1; i < shapePoints.Count; i++)
            {
                var previousPoint = new Point(shapePoints[i - 1]);
                var nextPoint = new Point(shapePoints[i]);
                Vector direction = new Vector(nextPoint - previousPoint);
                direction.Normalize();

                // When the angle list is shorter than the index, as for a circle group's two-point
                // shape, entry 0 is used instead.
                double nextBendingAngle = BendingYAngles.Count > i ? BendingYAngles[i] : BendingYAngles[0];
                double previousBendingAngle = BendingYAngles.Count > i - 1 ? BendingYAngles[i - 1] : BendingYAngles[0];

                // A bend sharper than 90° ahead pulls the end point back to where the fillet of
                // radius + d/2 meets this leg, using the same selection rule as createSegments.
                if (i + 1 < shapePoints.Count && Compare.GT(Math.Abs(nextBendingAngle), 90))
                {
                    var lastPoint = new Point(shapePoints[i + 1]);
                    var biggerCorrection = (double)geometry.BendingRadiuses[i - 1] + geometry.Diameter / 2;
                    var biggerP = getDriventPoints(nextPoint, previousPoint, lastPoint, biggerCorrection);
                    var biggerP1 = Geo.GetClosestPointBetweenPointAndLineSegment3D(biggerP[1], previousPoint, nextPoint, true);
                    var biggerP2 = Geo.GetClosestPointBetweenPointAndLineSegment3D(biggerP[2], previousPoint, nextPoint, true);
                    if (Compare.GT(Geo.GetDistanceBeetveenTwoPoints3D(biggerP1, biggerP[1]), Geo.GetDistanceBeetveenTwoPoints3D(biggerP2, biggerP[2])))
                        nextPoint = biggerP1;
                    else
                        nextPoint = biggerP2;
                }
                // For a bend between 0 and 90°, the end point moves forward by (d/2)/tan(half the
                // interior angle between the legs): d = 12 with an interior angle of 120° gives
                // 6/tan 60° ≈ 3.46. Any other inner point, including one just pulled back by a
                // fillet, moves by d/2, and the last point stays put.
                if (i + 1 < shapePoints.Count && Compare.LT(Math.Abs(nextBendingAngle), 90) && Compare.GT(Math.Abs(nextBendingAngle), 0))
                {
                    Vector toFollowing = new Vector(new Point(shapePoints[i + 1]) - nextPoint);
                    toFollowing.Normalize();
                    Vector toPrevious = new Vector(previousPoint - nextPoint);
                    toPrevious.Normalize();
                    Vector bisector = new Vector((Point)toFollowing + (Point)toPrevious);
                    bisector.Normalize();
                    var halfAngle = Geo.GetAngle3D(nextPoint, nextPoint + (Point)toPrevious, nextPoint + (Point)bisector);
                    var offset = diameter / 2 / Math.Tan(halfAngle);
                    nextPoint += (Point)(direction * offset);
                }
                else if (i < shapePoints.Count - 1)
                    nextPoint += (Point)(direction * (diameter / 2));

                // The start point gets the same treatment for the bend behind it, moving back
                // along the leg; the first point of the bar stays put.
                if (i > 1 && Compare.GT(Math.Abs(previousBendingAngle), 90))
                {
                    var testPoint = new Point(shapePoints[i - 2]);
                    var firstCorrection = (double)geometry.BendingRadiuses[i - 2] + geometry.Diameter / 2;
                    var firstP = getDriventPoints(previousPoint, nextPoint, testPoint, firstCorrection);
                    var firstP1 = Geo.GetClosestPointBetweenPointAndLineSegment3D(firstP[1], nextPoint, previousPoint, true);
                    var firstP2 = Geo.GetClosestPointBetweenPointAndLineSegment3D(firstP[2], nextPoint, previousPoint, true);
                    if (Compare.GT(Geo.GetDistanceBeetveenTwoPoints3D(firstP1, firstP[1]), Geo.GetDistanceBeetveenTwoPoints3D(firstP2, firstP[2])))
                        previousPoint = firstP1;
                    else
                        previousPoint = firstP2;
                }
                if (i > 1 && Compare.LT(Math.Abs(previousBendingAngle), 90) && Compare.GT(Math.Abs(previousBendingAngle), 0))
                {
                    Vector toPreceding = new Vector(new Point(shapePoints[i - 2]) - previousPoint);
                    toPreceding.Normalize();
                    Vector toNext = new Vector(nextPoint - previousPoint);
                    toNext.Normalize();
                    Vector bisector = new Vector((Point)toPreceding + (Point)toNext);
                    bisector.Normalize();
                    var halfAngle = Geo.GetAngle3D(previousPoint, previousPoint + (Point)toNext, previousPoint + (Point)bisector);
                    var offset = diameter / 2 / Math.Tan(halfAngle);
                    previousPoint -= (Point)(direction * offset);
                }
                else if (i != 1)
                    previousPoint -= (Point)(direction * (diameter / 2));

                // A leg without a radius entry is rounded to DECIMALS_COUNT places, matching
                // createSegments.
                var repositionedLengthI = Tekla.Structures.Geometry3d.Distance.PointToPoint(previousPoint, nextPoint);
                if (geometry.BendingRadiuses != null && geometry.BendingRadiuses.Count > i - 1)
                    repositionedLengths.Add(repositionedLengthI);
                else
                    repositionedLengths.Add(Math.Round(repositionedLengthI, DECIMALS_COUNT));
            }
            setPlane.End();

            // Segment + double builds a new Segment with the same points and the corrected length.
            for (var i = 0; i < this.Count; i++)
                this[i] = this[i] + (barLengths[i] - repositionedLengths[i]);
        }

        /// <summary>
        /// Measures the shape and fills the angle lists and the segment list. It first opens a
        /// plane at the first point, turned about Z so that the first leg's horizontal direction
        /// lies along X, and reads that leg's angles. Each later leg is read after two more Begin
        /// calls at its start point, turned by the previous leg's X rotation and Y bending angle.
        /// Then, in a plane from the whole polygon, it measures each leg, pulling ends back at
        /// bends sharper than 90°, and adds one Segment per leg.
        /// </summary>
        private void createSegments(List<Point> shapePoints)
        {
            SetPlane setPlane = new SetPlane(new TSM.Model());
            setPlane.Add(shapePoints);

            Vector firstDirection = new Vector(shapePoints[1] - shapePoints[0]);
            firstDirection.Z = 0;
            // The degree conversions cancel, so the turn is minus the unsigned angle between X and
            // the horizontal part of the first leg: a first leg along +Y or along -Y gives -π/2.
            Matrix matrix = MatrixFactory.Rotate(-(firstDirection.GetAngleBetween(new Vector(1, 0, 0)) * Constants.RAD_TO_DEG * Constants.DEG_TO_RAD), new Vector(0, 0, 1000));
            Point newPoint = matrix.Transform(new Point(0, 0, 0) + (Point)new TSG.Vector(0, 1000, 0));
            Point newXPoint = matrix.Transform(new Point(0, 0, 0) + (Point)new TSG.Vector(1000, 0, 0));
            Vector vec1 = new Vector(newPoint - new Point(0, 0, 0));
            Vector vec2 = new Vector(newXPoint - new Point(0, 0, 0));
            setPlane.Begin(new CoordinateSystem(shapePoints[0], vec2, vec1));

            double xAngle = 0;
            double yAngle = 0;
            this.IndexOfLongestSegment2D = 0;
            this.IndexOfLongestSegment3D = 0;
            getMaxZPoint(new LineSegment(shapePoints[0], shapePoints[1]), ref xAngle, ref yAngle);
            RotationXAngles.Add(xAngle);
            BendingYAngles.Add(yAngle);

            for (var i = 1; i < shapePoints.Count - 1; i++)
            {
                Point A1 = shapePoints[i];
                Point A3 = shapePoints[i + 1];

                newPoint = MatrixFactory.Rotate(-(RotationXAngles[i - 1] * Constants.DEG_TO_RAD), new Vector(1000, 0, 0)).Transform(new Point(0, 0, 0) + (Point)new TSG.Vector(0, 1000, 0));
                vec1 = new Vector(newPoint - new Point(0, 0, 0));
                setPlane.Begin(new CoordinateSystem(A1, new Vector(1000, 0, 0), vec1));

                vec2 = new Vector(MatrixFactory.Rotate((BendingYAngles[i - 1] * Constants.DEG_TO_RAD), new Vector(0, 1000, 0)).Transform(new Point(0, 0, 0) + (Point)new TSG.Vector(1000, 0, 0)) - new Point(0, 0, 0));
                setPlane.Begin(new CoordinateSystem(A1, vec2, new Vector(0, 1000, 0)));

                getMaxZPoint(new LineSegment(A1, A3), ref xAngle, ref yAngle);
                BendingYAngles.Add(yAngle);
                RotationXAngles.Add(xAngle);
            }
            // Closes the planes opened above before the separate computation plane is used.
            for (var i = 0; i < shapePoints.Count * 2 - 2; i++)
                setPlane.End();

            if (shapePoints.Count > 2)
            {
                SetPlane computationSPlane = new SetPlane(new TSM.Model());
                computationSPlane.Add(shapePoints);

                computationSPlane.Begin(Geo.GetCoordinateSystemFromPolygon(shapePoints));

                RebarInfo.Segment tempSegment = new RebarInfo.Segment();
                var tempLength = double.MinValue;
                for (var i = 1; i < shapePoints.Count; i++)
                {
                    var previousPoint = new Point(shapePoints[i - 1]);
                    var nextPoint = new Point(shapePoints[i]);

                    // At a bend sharper than 90° ahead, the end point is pulled back to where a
                    // fillet of radius + d/2 meets this leg, keeping the projection of the
                    // candidate arc point that lies farther from it.
                    if (i + 1 < shapePoints.Count && Compare.GT(Math.Abs(BendingYAngles[i]), 90))
                    {
                        var lastPoint = new Point(shapePoints[i + 1]);
                        var biggerCorrection = (double)Geometry.BendingRadiuses[i - 1] + Geometry.Diameter / 2;
                        var biggerP = getDriventPoints(nextPoint, previousPoint, lastPoint, biggerCorrection);
                        var biggerP1 = Geo.GetClosestPointBetweenPointAndLineSegment3D(biggerP[1], previousPoint, nextPoint, true);
                        var biggerP2 = Geo.GetClosestPointBetweenPointAndLineSegment3D(biggerP[2], previousPoint, nextPoint, true);
                        if (Compare.GT(Geo.GetDistanceBeetveenTwoPoints3D(biggerP1, biggerP[1]), Geo.GetDistanceBeetveenTwoPoints3D(biggerP2, biggerP[2])))
                            nextPoint = biggerP1;
                        else
                            nextPoint = biggerP2;
                    }
                    if (i > 1 && Compare.GT(Math.Abs(BendingYAngles[i - 1]), 90))
                    {
                        var testPoint = new Point(shapePoints[i - 2]);
                        var firstCorrection = (double)Geometry.BendingRadiuses[i - 2] + Geometry.Diameter / 2;
                        var firstP = getDriventPoints(previousPoint, nextPoint, testPoint, firstCorrection);
                        var firstP1 = Geo.GetClosestPointBetweenPointAndLineSegment3D(firstP[1], nextPoint, previousPoint, true);
                        var firstP2 = Geo.GetClosestPointBetweenPointAndLineSegment3D(firstP[2], nextPoint, previousPoint, true);
                        if (Compare.GT(Geo.GetDistanceBeetveenTwoPoints3D(firstP1, firstP[1]), Geo.GetDistanceBeetveenTwoPoints3D(firstP2, firstP[2])))
                            previousPoint = firstP1;
                        else
                            previousPoint = firstP2;
                    }

                    var repositionedLengthI = Tekla.Structures.Geometry3d.Distance.PointToPoint(previousPoint, nextPoint);
                    var realDistanceOfP = Geo.GetDistanceBeetveenTwoPoints2D(previousPoint, nextPoint);
                    // Only legs beyond the radius list are rounded here, to two decimals.
                    if (Geometry.BendingRadiuses != null && Geometry.BendingRadiuses.Count > i - 1)
                        Add(new Segment(repositionedLengthI, new[] { shapePoints[i - 1], shapePoints[i] }));
                    else
                        Add(new Segment(Math.Round(repositionedLengthI, DECIMALS_COUNT), new[] { shapePoints[i - 1], shapePoints[i] }));

                    // These provisional indexes are overwritten by setIndexesOfLongestSegments at
                    // the end of the constructor.
                    if (this[Count - 1] > tempSegment)
                    {
                        tempSegment = this[Count - 1];
                        this.IndexOfLongestSegment3D = i;
                    }
                    if (Compare.GT(realDistanceOfP, tempLength))
                    {
                        tempLength = realDistanceOfP;
                        this.IndexOfLongestSegment2D = i;
                    }
                }
                computationSPlane.End();
            }
            else
            {
                // With two points there is no bend, so the segment is the plain distance; for a
                // circle group's short shape this is 1.
                this.Add(new Segment(Tekla.Structures.Geometry3d.Distance.PointToPoint(shapePoints[0], shapePoints[1]), new[] { shapePoints[0], shapePoints[1] }));
            }
        }

        /// <summary>
        /// Scans the final segments: the 3D index follows Length, and the 2D index follows the plan
        /// distance between each segment's main points. Comparisons are strict, so the earlier
        /// segment wins a tie: lengths 300, 500, 500 give index 1.
        /// </summary>
        private void setIndexesOfLongestSegments()
        {
            var maxLength2D = double.MinValue;
            var maxLength = double.MinValue;
            for (var i = 0; i < this.Count; i++)
            {
                var distance = Geo.GetDistanceBeetveenTwoPoints2D(this[i].MainPoint1, this[i].MainPoint2);

                if (Compare.GT(this[i].Length, maxLength))
                {
                    maxLength = this[i].Length;
                    IndexOfLongestSegment3D = i;
                }
                if (Compare.GT(distance, maxLength2D))
                {
                    maxLength2D = distance;
                    IndexOfLongestSegment2D = i;
                }
            }
        }

        /// <summary>
        /// Replaces the segments of a hookless circle group with one segment for the whole helix or
        /// ring, and appends its rotation and bending angles. It returns at once unless
        /// getPolylineRadiuses produced the circle data. MandrelSize is reset and segment 0 is
        /// emptied before the new values are added.
        /// </summary>
        private void updateCircleSegments(List<Point> newSPoints, TSM.RebarGeometry tRebarGeometry, LineSegment newLineSegment, bool hasEndHookReverse, double startAngle)
        {
            if (newSPoints == null || tRebarGeometry == null)
                return;

            var circleGroup = (CircleRebarGroup)this.Parent;
            Point center = new Point(0, 0, 0);
            this.MandrelSize = 0;
            this[0] = new Segment();
            double radius = circleGroup.RadiusValues.Cast<double>().ToList()[0];
            Point radiusPoint = new Point(radius, 0, 0);
            double bendingAngle = 0;
            double rotationAngle = 0;
            double circumference = 2 * Math.PI * radius;
            double length = 0;
            // A polygonal ring runs once around the circle, less both end offsets: radius 500
            // gives a circumference of about 3141.59, offsets of 100 each leave 2941.59, and the
            // bending angle is about 337.1°. Only a full turn or more gets a rotation, the angle
            // subtended at the centre by one diameter at the radius: 12 at 500 gives about 1.375°.
            if (circleGroup.StirrupType == CircleRebarGroup.CircleRebarGroupStirrupTypeEnum.STIRRUP_TYPE_POLYGONAL)
            {
                length = circumference - circleGroup.StartPointOffsetValue - circleGroup.EndPointOffsetValue;
                bendingAngle = 360 * (length / circumference);
                if (Compare.GE(bendingAngle, 360))
                {
                    Point diameterPoint = new Point(radius, tRebarGeometry.Diameter, 0);
                    rotationAngle = Geo.GetAngle3D(center, radiusPoint, diameterPoint) * Constants.RAD_TO_DEG;
                }
            }
            else
            {
                // A spiral makes axis length / spacing turns: radius 200, spacing 100 and an axis
                // of 1000 give 10 turns, a length of about 12566, a bending angle of 3600° and a
                // pitch rotation of asin(0.5) = 30°. A spacing above the radius makes asin NaN, so
                // the rotation becomes 90 and the length is scaled by spacing / radius.
                double spacing = (double)circleGroup.Spacings[0];
                double turns = Geo.GetDistanceBeetveenTwoPoints3D(newLineSegment.Point1, newLineSegment.Point2) / spacing;
                length = circumference * turns;
                double ratio = spacing / radius;
                rotationAngle = Math.Asin(ratio) * Constants.RAD_TO_DEG;
                if (double.IsNaN(rotationAngle))
                {
                    rotationAngle = 90;
                    if (Compare.GT(spacing, radius))
                        length *= ratio;
                }
                bendingAngle = 360 * (length / circumference);
            }
            // The rotation is negative unless the two short shape points were swapped in
            // getPolylineRadiuses.
            if (!hasEndHookReverse)
                rotationAngle *= -1;

            // Entry 0 now holds the axis tilt, and one more entry is appended to each angle list
            // for the helix or ring.
            this.RotationXAngles[0] = startAngle;
            this.RotationXAngles.Add(rotationAngle);
            this.BendingYAngles.Add(bendingAngle);

            // With RealTeklaLength the emptied segment 0 is dropped, leaving a single segment of
            // the computed length that carries the polyline points. Otherwise the empty segment
            // stays, and a second one stores the radius as its length. Either way this value is
            // added after the constructor's rounding step.
            if (this._lengthsType == SummaryType.RealTeklaLength)
            {
                this.Add(new Segment(length, Geometry.ToArray()));
                this.RemoveAt(0);
            }
            else
            {
                this.Add(new Segment(radius, Geometry.ToArray()));
            }
        }
        #endregion Public methods
        #region Subclasses
        public partial class RebarGeometry : List<Point>
        {
            #region Fields

            /// <summary>
            /// Radius of each bend along the polyline; UpdatePoints removes entry 1, counted from
            /// the relevant end, for each hook whose angle lies beyond ±90°.
            /// </summary>
            private ArrayList _bendingRadiuses;
            private double _diameter;
            private RebarHookData _endHook;
            private double _mandrelSize;
            private string _rebarSize;
            private PolyLine _shape;
            private RebarHookData _startHook;

            #endregion Fields

            /// <summary>
            /// Copies diameter, radii and polyline from the with-hooks geometry, takes the hooks
            /// from whichever reinforcement type holds them, and then marks a hook NO_HOOK wherever
            /// the with-hooks and no-hook polylines share that end point. Any null argument throws.
            /// </summary>
            public RebarGeometry(Tekla.Structures.Model.Reinforcement reinforcement, TSM.RebarGeometry rebarGeometry, TSM.RebarGeometry rebarGeometryNoHooks)
            {
                if (reinforcement == null || rebarGeometry == null || rebarGeometryNoHooks == null)
                {
                    throw new ArgumentNullException();
                }

                this.Diameter = rebarGeometry.Diameter;
                this.BendingRadiuses = rebarGeometry.BendingRadiuses;
                this.Shape = rebarGeometry.Shape;
                // Both hooks start as NO_HOOK, which remains when the reinforcement is none of the
                // four types checked below.
                this._startHook = new RebarHookData();
                this._startHook.Shape = RebarHookData.RebarHookShapeEnum.NO_HOOK;
                this._endHook = new RebarHookData();
                this._endHook.Shape = RebarHookData.RebarHookShapeEnum.NO_HOOK;

                if (this.BendingRadiuses.Count > 0)
                {
                    // MandrelSize is twice the radius only when every radius agrees within
                    // Compare's tolerance: radii 24, 24, 24 give 48, while 24, 30 leave it at 0.
                    var equalBendings = true;
                    for (var i = 1; i < this.BendingRadiuses.Count && equalBendings; ++i)
                    {
                        if (Compare.NE((double)this.BendingRadiuses[i - 1], (double)this.BendingRadiuses[i]))
                            equalBendings = false;
                    }
                    if (equalBendings)
                        this.MandrelSize = ((double)this.BendingRadiuses[0] * 2);
                }
                else
                    this.MandrelSize = 0;

                // getting hooks
                if (reinforcement is SingleRebar)
                {
                    var rebar = reinforcement as SingleRebar;
                    this._startHook = rebar.StartHook;
                    this._endHook = rebar.EndHook;
                }
                else if (reinforcement is RebarGroup)
                {
                    var rebar = reinforcement as RebarGroup;
                    this._startHook = rebar.StartHook;
                    this._endHook = rebar.EndHook;
                }
                else if (reinforcement is RebarMesh)
                {
                    var rebar = reinforcement as RebarMesh;
                    this._startHook = rebar.StartHook;
                    this._endHook = rebar.EndHook;
                }
                else if (reinforcement is CircleRebarGroup)
                {
                    var rebar = reinforcement as CircleRebarGroup;
                    this._startHook = rebar.StartHook;
                    this._endHook = rebar.EndHook;
                }

                // comparing of the two polygons
                var pGeometryWithoutHook = Geo.ConvertPolygon(rebarGeometryNoHooks);
                var pGeometryWithHook = Geo.ConvertPolygon(this.Shape);
                // An end point that coincides in both polylines means the hook adds nothing there,
                // so that hook is marked NO_HOOK even when the reinforcement defines one.
                if (Geo.CompareTwoPoints3D(pGeometryWithoutHook.First(), pGeometryWithHook.First()))
                {
                    this._startHook.Shape = RebarHookData.RebarHookShapeEnum.NO_HOOK;
                }
                if (Geo.CompareTwoPoints3D(pGeometryWithoutHook.Last(), pGeometryWithHook.Last()))
                {
                    this._endHook.Shape = RebarHookData.RebarHookShapeEnum.NO_HOOK;
                }

                CalculateRebarParameters(reinforcement);

                // Filled last, from the with-hooks polyline, so the list matches Shape.Points at
                // construction.
                this.AddRange(this.Shape.Points.ToArray().Cast<Point>().ToList());
            }

            public ArrayList BendingRadiuses { get => _bendingRadiuses; private set => _bendingRadiuses = value; }
            public double Diameter { get => _diameter; private set => _diameter = value; }
            public RebarHookData EndHook { get => _endHook; private set => _endHook = value; }
            public double MandrelSize { get => _mandrelSize; private set => _mandrelSize = value; }
            public string RebarSize { get => _rebarSize; private set => _rebarSize = value; }
            public PolyLine Shape { get => _shape; private set => _shape = value; }
            public RebarHookData StartHook { get => _startHook; private set => _startHook = value; }

            /// <summary>
            /// Removes BendingRadiuses entry 1 for a real hook on a shape of more than three points
            /// whose angle lies in (90, 180] or [-180, -90), and reports whether it did so; a 90°
            /// hook, or any hook on a three-point shape, changes nothing.
            /// </summary>
            private bool UpdatePoint(RebarHookData rebarHookData)
            {
                var hadChange = false;
                if (rebarHookData.Shape == RebarHookData.RebarHookShapeEnum.NO_HOOK)
                    return hadChange;
                if (Shape.Points.Count <= 3)
                    return hadChange;

                if ((Compare.GE(rebarHookData.Angle, -180) && Compare.LT(rebarHookData.Angle, -90)) || (Compare.GT(rebarHookData.Angle, 90) && Compare.LE(rebarHookData.Angle, 180)))
                {
                    hadChange = true;
                    BendingRadiuses.RemoveAt(1);
                }
                return hadChange;
            }
            /// <summary>
            /// The end hook is checked on reversed radius and point lists, so that entry 1 is the
            /// second from the end; both lists are then restored. Item1 is the start result and
            /// Item2 the end result, which the hook methods in RebarInfo read.
            /// </summary>
            public Tuple<bool, bool> UpdatePoints()
            {
                var hadChangesOnEndStart = UpdatePoint(StartHook);
                BendingRadiuses.Reverse();
                Shape.Points.Reverse();
                var hadChangesOnEndEnd = UpdatePoint(EndHook);
                BendingRadiuses.Reverse();
                Shape.Points.Reverse();
                return new Tuple<bool, bool>(hadChangesOnEndStart, hadChangesOnEndEnd);
            }
            /// <summary>
            /// Reverses the stored points and the polyline and swaps the hooks; like
            /// RebarInfo.Reverse, it hides List.Reverse.
            /// </summary>
            public virtual void Reverse()
            {
                base.Reverse();
                Shape.Points.Reverse();
                var swap = StartHook;
                StartHook = EndHook;
                EndHook = swap;
            }
        }

        /// <summary>
        /// A run of shape points with a length kept separately from them: the rest of RebarInfo
        /// computes and compares that length, while the points only supply the segment's main
        /// points and direction.
        /// </summary>
        [System.Diagnostics.DebuggerDisplay("{Length}, Count = {Count}")]
        public class Segment : List<Point>
        {
            #region Fields

            private double _length;

            #endregion Fields
            #region Constructors

            public Segment()
            {
                this.Length = 0;
            }

            public Segment(double length)
                : this()
            {
                this.Length = length;
            }

            public Segment(Double length, params Point[] points)
                : this()
            {
                this.Length = length;
                base.AddRange(points);
            }

            #endregion Constructors

            #region Properties

            public double Length { get => _length; set => _length = value; }
            /// <summary>
            /// MainPoint1 and MainPoint2 are the ends of the longest pair of consecutive points,
            /// and null for an empty segment.
            /// </summary>
            public Point MainPoint1 => this.getMaxPoint(true);
            public Point MainPoint2 => this.getMaxPoint(false);

            #endregion Properties

            #region Operators

            /// <summary>
            /// Adds the lengths and keeps only the first segment's points: 300 plus 200 gives a 500
            /// segment with segment1's points.
            /// </summary>
            public static Segment operator +(Segment segment1, Segment segment2)
            {
                if (segment1 == null || segment2 == null)
                {
                    throw new ArgumentNullException();
                }
                return new Segment(segment1.Length + segment2.Length, segment1.ToArray());
            }

            public static Segment operator +(Segment segment1, double segment2)
            {
                if (segment1 == null)
                {
                    throw new ArgumentNullException();
                }
                return new Segment(segment1.Length + segment2, segment1.ToArray());
            }

            /// <summary>
            /// Both comparison operators use Compare's tolerance and return false when either side
            /// is null.
            /// </summary>
            public static bool operator <(Segment segment1, Segment segment2)
            {
                if (segment1 == null || segment2 == null)
                    return false;
                return Compare.LT(segment1.Length, segment2.Length);
            }

            public static bool operator >(Segment segment1, Segment segment2)
            {
                if (segment1 == null || segment2 == null)
                    return false;
                return Compare.GT(segment1.Length, segment2.Length);
            }

            #endregion Operators

            #region Methods

            /// <summary>
            /// Similar means equal length within tolerance and main directions that are parallel or
            /// opposite; a null other throws.
            /// </summary>
            public bool AreSimilar(Segment other)
            {
                if (other == null)
                {
                    throw new ArgumentNullException();
                }

                if (Compare.EQ(this.Length, other.Length))
                {
                    Vector vector1 = Geo.GetVectorLineSegment(this.MainPoint1, this.MainPoint2);
                    Vector vector2 = Geo.GetVectorLineSegment(other.MainPoint1, other.MainPoint2);
                    double res = (vector1.GetAngleBetween(vector2) * Constants.RAD_TO_DEG);
                    if (Compare.ZR(res) || Compare.EQ(res, 180) || Compare.EQ(res, 360) || Compare.EQ(res, -180) || Compare.EQ(res, -360))
                    {
                        return true;
                    }
                }
                return false;
            }

            public void Round(int digits)
            {
                this.Length = Math.Round(this.Length, digits);
            }

            /// <summary>
            /// Scans consecutive pairs and keeps the first longest one: points (0,0,0), (0,0,100),
            /// (300,0,100) give the pair at 1, so MainPoint1 is (0,0,100) and MainPoint2 is
            /// (300,0,100).
            /// </summary>
            private Point getMaxPoint(bool start)
            {
                if (this.Count == 0)
                    return null;
                else
                {
                    int longestIndex = 0;
                    var longestLength = 0.0;
                    for (var i = 0; i < Count - 1; i++)
                    {
                        var currentLength = Geo.GetDistanceBeetveenTwoPoints3D(base[i], base[i + 1]);
                        if (Compare.GT(currentLength, longestLength))
                        {
                            longestIndex = i;
                            longestLength = currentLength;
                        }
                    }
                    return start ? base[longestIndex] : base[longestIndex + 1];
                }
            }
            #endregion Methods
        }
        /// <summary>
        /// RealTeklaLength is the only member and the default in both RebarInfo constructors.
        /// </summary>
        public enum SummaryType
        {
            RealTeklaLength
        }
        #endregion Subclasses
    }
}
