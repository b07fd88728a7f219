using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using pelnovel;

/// <summary>
/// One straight edge of the roof outline with a sloped face that rises from it at Angle. The face
/// is given by the edge points and two top points, and neighbouring edges are trimmed against each
/// other through their outlines.
/// </summary>
internal class PlateEdge
{
    /// <summary>
    /// Shared by all edges and advanced only by the public constructor, so indices keep increasing
    /// for the life of the process. Probe edges made by the private constructor reuse their
    /// source's index.
    /// </summary>
    public static int InstanceCount = 0;
    private Tekla.Structures.Model.Model myModel;
    private double angle;
    private double area;

    public double Angle
    {
        get { return angle; }
        private set { angle = value; }
    }

    public double Area
    {
        get { return area; }
        set { area = value; }
    }
    private Vector direction;

    public Vector Direction
    {
        get { return direction; }
        private set { direction = value; }
    }
    private Point center;

    public Point Center
    {
        get { return center; }
        private set { center = value; }
    }
    private List<CutPlaneInfo> cutPlanes;

    public List<CutPlaneInfo> CutPlanes
    {
        get { return cutPlanes; }
        set { cutPlanes = value; }
    }
    private Point endPoint;

    public Point EndPoint
    {
        get { return endPoint; }
        set { endPoint = value; }
    }
    private int index;

    public int Index
    {
        get { return index; }
        private set { index = value; }
    }

    private bool isClosed;
    public bool IsClosed
    {
        get { return isClosed; }
        set { isClosed = value; }
    }

    private bool isProcessed;
    public bool IsProcessed
    {
        get { return isProcessed; }
        set { isProcessed = value; }
    }

    private bool isInvalid;
    public bool IsInvalid
    {
        get { return isInvalid; }
        set { isInvalid = value; }
    }

    private bool isMarked;
    public bool IsMarked
    {
        get { return isMarked; }
        set { isMarked = value; }
    }

    private PlateEdge previousEdge;
    public PlateEdge PreviousEdge
    {
        get { return previousEdge; }
        set { previousEdge = value; }
    }
    private PlateEdge nextEdge;
    public PlateEdge NextEdge
    {
        get { return nextEdge; }
        set { nextEdge = value; }
    }

    private List<Point> extraPoints;
    public List<Point> ExtraPoints
    {
        get { return extraPoints; }
        set { extraPoints = value; }
    }
    private Point topEndPoint;

    public Point TopEndPoint
    {
        get { return topEndPoint; }
        set { topEndPoint = value; }
    }
    private Point topStartPoint;

    public Point TopStartPoint
    {
        get { return topStartPoint; }
        set { topStartPoint = value; }
    }
    private List<Point> outline;
    public List<Point> Outline
    {
        get { return outline; }
        set { outline = value; }
    }
    private List<Point> splitPoints;
    public List<Point> SplitPoints
    {
        get { return splitPoints; }
        set { splitPoints = value; }
    }
    private List<Point> intersections;
    public List<Point> Intersections
    {
        get { return intersections; }
        set { intersections = value; }
    }
    private PlateEdge startNeighbor;
    public PlateEdge StartNeighbor
    {
        get { return startNeighbor; }
        set { startNeighbor = value; }
    }
    private PlateEdge endNeighbor;
    public PlateEdge EndNeighbor
    {
        get { return endNeighbor; }
        set { endNeighbor = value; }
    }
    private bool isSplit;
    public bool IsSplit
    {
        get { return isSplit; }
        set { isSplit = value; }
    }

    private List<Point> platePoints;
    public List<Point> PlatePoints
    {
        get { return platePoints; }
        set { platePoints = value; }
    }

    private ContourPlate plate;
    public ContourPlate Plate
    {
        get { return plate; }
        set { plate = value; }
    }

    private Point startPoint;
    public Point StartPoint
    {
        get { return startPoint; }
        set { startPoint = value; }
    }

    public PlateEdge(Point start, Point end, double angle, Tekla.Structures.Model.Model model)
    {
        Index = InstanceCount++;
        myModel = model;
        Initialize(start, end, angle);
    }

    /// <summary>
    /// Probe copy for IsAngleCompatible. It has the same points and Index as the source but a
    /// different angle, and it draws no new index.
    /// </summary>
    private PlateEdge(PlateEdge source, double angle, Tekla.Structures.Model.Model model)
    {
        Index = source.Index;
        myModel = model;
        Initialize(source.StartPoint, source.EndPoint, angle);
    }

    /// <summary>
    /// sets up the edge state and computes the sloped top points from the given angle
    /// </summary>
    private void Initialize(Point start, Point end, double edgeAngle)
    {
        Area = 0;
        IsProcessed = false;
        IsClosed = false;
        IsMarked = false;
        Angle = edgeAngle;
        Outline = new List<Point>();
        IsSplit = false;
        CutPlanes = new List<CutPlaneInfo>();
        SplitPoints = new List<Point>();
        Intersections = new List<Point>();
        PreviousEdge = null;
        StartNeighbor = null;
        NextEdge = null;
        EndNeighbor = null;
        ExtraPoints = new List<Point>();
        PlatePoints = new List<Point>();

        // The lists above are created first, so an edge with a missing point still has empty,
        // non-null lists. Center, Direction and the top points are never set for it.
        if (start == null || end == null)
        {
            IsInvalid = true;
            return;
        }

        StartPoint = new Point(start);
        EndPoint = new Point(end);
        IsInvalid = false;
        Center = Geo.GetCenterPoint3D(StartPoint, EndPoint);
        // Direction runs from the end point back to the start. Both vectors are flattened to Z =
        // 0, and normal is perpendicular to Direction in plan. The local plane therefore has X
        // along the edge, Y horizontal across it and its third axis vertical.
        Direction = new Vector(StartPoint.X - EndPoint.X, StartPoint.Y - EndPoint.Y, 0);
        Vector normal = new Vector(EndPoint.Y - StartPoint.Y, StartPoint.X - EndPoint.X, 0);

        //work in a local plane lying along the edge
        SetPlane localPlane = new SetPlane(myModel);
        // The top points take their X from StartPoint and EndPoint while the local plane is
        // active. They are registered afterwards so End handles them together with the edge
        // points.
        localPlane.AddPoints(new Point[] { StartPoint, EndPoint, Center });
        localPlane.Begin(Center, Direction, normal);
        try
        {
            // Only angles outside 0..180 are normalized; inside that range the value is used as
            // given.
            if (Compare.GT(Angle, 180) || Compare.LT(Angle, 0))
            {
                Angle = PolygonHelpers.NormalizeAngle(Angle);
            }
            double tangent = Math.Tan(Angle * pelnovel.Constants.DEG_TO_RAD);
            double height = 1000;
            double depth = 1000;
            // At 90 the tangent has no finite value, so the top points go straight up by 1000 with
            // no depth. At 0 the face stays flat and 1000 deep.
            if (Compare.EQ(Angle, 90))
            {
                depth = 0;
            }
            else if (Compare.EQ(Angle, 0))
            {
                height = 0;
            }
            else
            {
                // Rise over a fixed run of 1000: 45° gives height 1000, 30° gives about 577, and
                // angles above 90 give a negative height.
                height = depth * tangent;
            }
            // Top points keep the local X of their edge points and are offset only across and up.
            // The top line is therefore parallel to the edge, and start→topStart is perpendicular
            // to it.
            TopStartPoint = new Point(StartPoint.X, depth, height);
            TopEndPoint = new Point(EndPoint.X, depth, height);
            localPlane.AddPoints(new Point[] { TopEndPoint, TopStartPoint });
        }
        catch
        { }
        // End runs outside the try, so the plane is closed even when computing the top points
        // throws; the top points may then be left null.
        localPlane.End();
        Plate = null;
    }

    /// <summary>
    /// method for removing neighbouring contour points that are on the same coordinates
    /// </summary>
    public void RemoveDuplicatePoints()
    {
        // Plate must be assigned. The loop walks backwards from the second to last point so a
        // removal never shifts an index still to be visited; of each equal neighbour pair the
        // earlier point goes. The last and first points are not compared with each other.
        ArrayList points = plate.Contour.ContourPoints;
        for (int i = points.Count - 2; i > -1; i--)
        {
            if (Geo.CompareTwoPoints3D(points[i] as Point, points[i + 1] as Point))
            {
                points.RemoveAt(i);
            }
        }
        plate.Modify();
    }

    /// <summary>
    ///  finds the lists that have as many points as the plate contour and lie on one z level
    /// </summary>
    /// <param name="list">list of lists containing corner points</param>
    /// <param name="top">index of the first matching list</param>
    /// <param name="bottom">index of the second matching list</param>
    public void FindFlatContourLists(List<List<Point>> list, ref int top, ref int bottom)
    {
        // top must be -1 on entry for the first match to land in it; if it already holds an index,
        // the first match goes to bottom. The search stops at the second match. Neither value
        // changes when nothing matches or Plate is null.
        if (plate == null)
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            int listCount = list[i].Count;//corner points from one object in for loop
            int plateCount = plate.Contour.ContourPoints.Count;//plate contour points count

            if (listCount == plateCount)
            {
                bool areEqualZ = true;
                double z = list[i][0].Z;//first z 
                foreach (Point item in list[i])//goes through every point
                {
                    if (Compare.NE(item.Z, z))
                    {
                        areEqualZ = false;
                        break;
                    }
                }
                if (areEqualZ)
                {
                    if (top == -1)
                    {
                        top = i;
                    }
                    else
                    {
                        bottom = i;
                        return;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Method for creating the local coordinate system of the edge
    /// </summary>
    /// <returns></returns>
    public CoordinateSystem GetCoordinateSystem()
    {
        // The top start point shares the start point's local X, so AxisY is perpendicular to AxisX
        // and lies in the sloped face. Needs the top points, so it cannot be used on an invalid
        // edge.
        return new CoordinateSystem()
        {
            Origin = new Point(startPoint),//start point as origin
            AxisX = Geo.GetVectorLineSegment(endPoint, startPoint),
            AxisY = Geo.GetVectorLineSegment(startPoint, topStartPoint)
        };
    }
    /// <summary>
    /// gets the normal of the start or end side
    /// </summary>
    /// <param name="side">true is start side, false is end side</param>
    /// <returns></returns>
    public Vector GetEdgeNormal(bool side)
    {
        // Both vectors start at the start point and lie in the sloped face, so either side gives a
        // vector perpendicular to that face; only its length changes. The result is V2 × V1 and is
        // not normalized.
        Vector V1 = Geo.GetVectorLineSegment(endPoint, startPoint).GetNormal(), V2 = Geo.GetVectorLineSegment((side ? topStartPoint : topEndPoint), startPoint).GetNormal();//vectors for cross product
        return new Vector(V2.Y * V1.Z - V2.Z * V1.Y, V2.Z * V1.X - V2.X * V1.Z, V2.X * V1.Y - V2.Y * V1.X);
    }
    /// <summary>
    /// method for getting the sloped plane of the edge
    /// </summary>
    /// <returns></returns>
    public GeometricPlane GetPlane()
    {
        // Normal is (end − start) × (topStart − start) and is not normalized; at angle 0 the plane
        // is horizontal, at 90 vertical. It uses the stored top points, not the outline, so
        // ReplaceTopPoints does not change it.
        GeometricPlane plane = new GeometricPlane();
        plane.Origin = new Point(startPoint);
        double[] X = new double[] { endPoint.X - startPoint.X, endPoint.Y - startPoint.Y, endPoint.Z - startPoint.Z };
        double[] Y = new double[] { topStartPoint.X - startPoint.X, topStartPoint.Y - startPoint.Y, topStartPoint.Z - startPoint.Z };
        plane.Normal = new Vector(X[1] * Y[2] - X[2] * Y[1], X[2] * Y[0] - X[0] * Y[2], X[0] * Y[1] - X[1] * Y[0]);
        return plane;
    }
    /// <summary>
    /// Method checking whether the slope of the other edge fits to this one
    /// </summary>
    /// <param name="other">other edge</param>
    /// <param name="minHeight">lowest allowed height of the intersection line</param>
    /// <returns>false when a lower slope of the other edge was found</returns>
    public bool IsAngleCompatible(PlateEdge other, double minHeight)
    {
        // Only the strictly shorter edge of the pair is tested; equal or greater length returns
        // true. Parallel planes (no intersection line) also leave the angle untouched and give
        // true.
        bool result = true;
        //only the shorter edge is checked against the longer one
        bool isShorter = Compare.LT(Geo.GetDistanceBeetveenTwoPoints3D(startPoint, endPoint), Geo.GetDistanceBeetveenTwoPoints3D(other.StartPoint, other.EndPoint));
        if (!isShorter)
        {
            return result;
        }

        Line line = Intersect.IntersectPlaneToPlane(GetPlane(), other.GetPlane());
        double testAngle = other.Angle;
        if (line != null)
        {
            // Lowers the other edge's angle in 1° steps; whenever the intersection origin drops
            // below minHeight it steps back and halves the step, until the step is numerically
            // zero. The result is true only if every lower angle tried ends too low, so
            // other.Angle is already the lowest that keeps the line at minHeight or above. Losing
            // the intersection or reaching -0.5 stops with a lower angle and gives false.
            double loopStep = 1;//step for decrement of angle value
            while (Compare.NZ(loopStep * 100000))
            {
                testAngle -= loopStep;
                // Each probe runs Initialize, which opens and closes a local plane on the model,
                // once per step.
                PlateEdge tempEdge = new PlateEdge(other, testAngle, myModel);//temp edge for slope checking
                line = Intersect.IntersectPlaneToPlane(GetPlane(), tempEdge.GetPlane());

                if (line == null || Compare.LE(testAngle, -0.5))//if there is no intersection or angle value <= -0.5, break loop
                    break;
                if (Compare.LT(line.Origin.Z - minHeight, 0))//intersection too low => step back and refine
                {
                    testAngle += loopStep;
                    loopStep /= 2;
                }
            }
        }
        if (Compare.NE(testAngle, other.Angle))
        {
            result = false;
        }
        return result;
    }
    /// <summary>
    /// Cross product of this edge's end-side normal and the other edge's start-side normal. It is
    /// parallel to the line where the two faces meet, zero when the faces are parallel, and not
    /// normalized.
    /// </summary>
    public Vector GetBendAxis(PlateEdge other)
    {
        Vector endNormal = GetEdgeNormal(false), otherStartNormal = other.GetEdgeNormal(true);
        //cross product of the two side normals
        return new Vector(endNormal.Y * otherStartNormal.Z - endNormal.Z * otherStartNormal.Y, endNormal.Z * otherStartNormal.X - endNormal.X * otherStartNormal.Z, endNormal.X * otherStartNormal.Y - endNormal.Y * otherStartNormal.X);
    }
    /// <summary>
    /// Method for finding points that lay on the intersection line of both planes and updating the outlines
    /// </summary>
    /// <param name="other"></param>
    public void IntersectOutline(PlateEdge other)
    {
        // Both outlines must already be built as four points in BuildOutline order, since
        // ReplaceTopPoints removes indices 1 and 2. Segments are taken cyclically, so the closing
        // segment from the last point to the first is tested too.
        Line line = Intersection.PlaneToPlane(GetPlane(), other.GetPlane());//intersection line of two planes
        if (line != null)
        {

            List<Point> iPoints = new List<Point>();//intersection points on this outline
            List<Point> oPoints = new List<Point>();//intersection points on the other outline
            for (int i = 0; i < outline.Count; i++)
            {
                int j = (i + 1) % outline.Count;//points next in line
                List<Point> L1Points = new List<Point>();
                Intersect.IntersectLineToLineSegment3D(line, new LineSegment(outline[i], outline[j]), ref L1Points);

                foreach (Point point in L1Points)
                {
                    iPoints.Add(new Point(point));
                }
            }
            for (int i = 0; i < other.Outline.Count; i++)
            {
                int j = (i + 1) % other.Outline.Count;
                List<Point> points = new List<Point>();
                Intersect.IntersectLineToLineSegment3D(line, new LineSegment(other.Outline[i], other.Outline[j]), ref points);

                foreach (Point point in points)
                {
                    oPoints.Add(new Point(point));
                }
            }
            // Top points are replaced only when the line crosses each outline exactly twice; any
            // other count, including none, leaves both outlines as they were.
            if (iPoints.Count == 2 && oPoints.Count == 2)
            {
                ReplaceTopPoints(iPoints[0], iPoints[1]);
                other.ReplaceTopPoints(oPoints[0], oPoints[1]);
            }
        }
    }
    /// <summary>
    /// builds the outline from the edge and its top points
    /// </summary>
    public void BuildOutline()
    {
        // Order matters: indices 0–1 form the start side used by ReplaceTopPoints, and indices 1
        // and 2 are the top points it replaces.
        outline = new List<Point>();
        outline.Add(new Point(startPoint));
        outline.Add(new Point(topStartPoint));
        outline.Add(new Point(topEndPoint));
        outline.Add(new Point(endPoint));
    }

    /// <summary>
    /// replaces the top points of the outline, ordered by their distance to the start side
    /// </summary>
    /// <param name="leftIntersect1">intersection point 1</param>
    /// <param name="leftIntersect2">intersection point 2</param>
    public void ReplaceTopPoints(Point leftIntersect1, Point leftIntersect2)
    {
        // The reference line is outline[0]→outline[1]. After an earlier replacement this is the
        // start point and the nearer intersection, not the original start side. Distances are
        // taken before anything is removed.
        Line L = new Line(outline[0], outline[1]);//line of the start side
        double distanceBeginLine = Geo.GetDistancePointFromLine(leftIntersect1, L);
        double distanceEndLine = Geo.GetDistancePointFromLine(leftIntersect2, L);
        bool firstIsNearer;
        // Index 2 goes before index 1 so the first removal does not shift the second: [S, TS, TE,
        // E] becomes [S, E].
        outline.RemoveAt(2);//remove the two top points
        outline.RemoveAt(1);
        if (Compare.LT(distanceBeginLine, distanceEndLine))
        {
            firstIsNearer = true;
        }
        else
        {
            firstIsNearer = false;
        }

        // Both inserts go to index 1, so the point inserted last ends up next to the start: [S,
        // nearer, farther, E]. Equal distances put leftIntersect2 first. The passed points are
        // stored without copying.
        switch (firstIsNearer)
        {
            case true:
                outline.Insert(1, leftIntersect2);
                outline.Insert(1, leftIntersect1);

                break;
            case false:
                outline.Insert(1, leftIntersect1);
                outline.Insert(1, leftIntersect2);
                break;
            default:
                break;
        }

    }

    /// <summary>
    /// A model cut plane tagged with the side of the edge it was made for and the two points it
    /// spans.
    /// </summary>
    public class CutPlaneInfo
    {
        public enum CutSide : int
        {
            [StringValue("Start")]
            Start = 0,
            [StringValue("End")]
            End = 1,
            [StringValue("Bottom")]
            Bottom = 2,
            [StringValue("Top")]
            Top = 3,
            [StringValue("TopEnding")]
            TopEnding = 4,
            [StringValue("Unknown")]
            Unknown = 5,
        };

        public CutPlaneInfo(Tekla.Structures.Model.CutPlane cP, CutSide type, bool isActive, Point p1, Point p2)
        {
            CutPlane = cP;
            Side = type;
            IsActive = isActive;
            StartPoint = p1;
            EndPoint = p2;
        }

        private CutSide side;

        public CutSide Side
        {
            get { return side; }
            set { side = value; }
        }
        private Tekla.Structures.Model.CutPlane cutPlane;

        public Tekla.Structures.Model.CutPlane CutPlane
        {
            get { return cutPlane; }
            set { cutPlane = value; }
        }
        private Point startPoint;

        public Point StartPoint
        {
            get { return startPoint; }
            set { startPoint = value; }
        }
        private Point endPoint;

        public Point EndPoint
        {
            get { return endPoint; }
            set { endPoint = value; }
        }

        private bool isActive;

        public bool IsActive
        {
            get { return isActive; }
            set { isActive = value; }
        }

        public void DeleteCutPlane()
        {
            // Side becomes Unknown before the delete is tried, so the info is marked even when
            // deleting fails; exceptions from Delete are swallowed.
            Side = CutSide.Unknown;
            try
            {
                cutPlane.Delete();//deleting the cut plane from the model
            }
            catch
            {
            }
        }
    };
}
