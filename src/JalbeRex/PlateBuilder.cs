/*
 * Builds sloped roof plates on a four-corner outline held in a RoofPlateModel, which Build both
 * reads and changes in place. Build checks the corners, shifts and lifts them, and puts them in
 * clockwise order. It then builds a ring of four PlateEdge slopes, either optionally cut at a
 * level with a second ring above (fixed apex) or rising to a computed apex (free apex). Each slope
 * becomes a contour plate, control lines or a drawn outline. A fixed sequence follows:
 * RecognitionSizes thickens plates and records joint cut planes, FinishCuts turns those cuts into
 * contour changes, ApplyHangOvers extends the lower plates, and UnitePlates merges lower and upper
 * plates of equal slope. Most geometry runs between SetPlane Begin and End calls, which read
 * registered points in the frame given to Begin, and the edges reach each other through their
 * NextEdge, PreviousEdge, StartNeighbor and EndNeighbor links.
 */
using pelnovel;
using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Line = Tekla.Structures.Geometry3d.Line;
using Point = Tekla.Structures.Geometry3d.Point;
using Polygon = Tekla.Structures.Model.Polygon;

/// <summary>
/// Build lifts and reorders the shared Points list and swaps angle settings in place, so calling
/// Build a second time on the same model starts from the already changed values.
/// </summary>
class PlateBuilder
{
    /// <summary>
    /// Distance used by CalculateTopPoints to push a corner far along the bend axis between two
    /// slopes. The far point is then projected onto each slope plane and, when the two top lines
    /// meet, trimmed to their meeting point. With a unit axis of (0, 0.6, 0.8), the pushed point
    /// sits 30000 further in Y and 40000 higher.
    /// </summary>
    private const double infinite = 50000.0;
    /// <summary>
    /// Both input and output: besides the settings, Build writes PointsReversed, swapped angles and
    /// Tolerance back into it, and later steps read those written values.
    /// </summary>
    private RoofPlateModel roofPlatesParams;
    public PlateBuilder(RoofPlateModel _roofPlatesParams)
    {
        roofPlatesParams = _roofPlatesParams;
    }
    /// <summary>
    /// Returns false only when the four corners fail IsDegenerate. After that it returns true even
    /// when plates fail to insert, which shows up later as edges whose Plate is null.
    /// </summary>
    public bool Build()
    {
        # region Check points
        if (IsDegenerate(roofPlatesParams.Points)) return false;
        # endregion
        # region Creation points
        // edges holds the lower ring of four slopes. upperEdges stays empty unless a second ring
        // above a height level is built, and UnitePlates keys on its Count.
        List<PlateEdge> edges = new List<PlateEdge>();
        List<PlateEdge> upperEdges = new List<PlateEdge>();

        # region Moving control points
        // roofPoints is the same list object as roofPlatesParams.Points, so whatever ApplyOffsets
        // does to it is seen by every later step.
        List<Point> roofPoints = roofPlatesParams.Points;
        // One offset per side, in side order E1 to E4, passed to ApplyOffsets together with the
        // model.
        double[] offsets = new double[] { roofPlatesParams.OffsetE1, roofPlatesParams.OffsetE2, roofPlatesParams.OffsetE3, roofPlatesParams.OffsetE4 };
        PolygonHelpers.ApplyOffsets(roofPoints, roofPlatesParams.Model, offsets);
        if (roofPlatesParams.ApexMode == RoofPlateModel.ApexMode2.ApexFixed)
        {
            // A relative above distance lifts every corner by that amount; for example, 300 turns
            // corners at Z 0 into Z 300. A zero or non-relative value leaves Z untouched. The
            // fixed and free apex modes read separate fields for this.
            if (roofPlatesParams.AboveDistIsRelative && Compare.NE(roofPlatesParams.AboveDistance, 0.0))
            {
                foreach (Point point in roofPlatesParams.Points)
                {
                    point.Z += roofPlatesParams.AboveDistance;
                }
            }
        }
        else if (roofPlatesParams.ApexMode == RoofPlateModel.ApexMode2.ApexFree && roofPlatesParams.AboveDistApIsRelative && Compare.NE(roofPlatesParams.AboveDistanceAp, 0.0))
        {
            foreach (Point point in roofPlatesParams.Points)
            {
                point.Z += roofPlatesParams.AboveDistanceAp;
            }
        }
        // The winding result is kept on the model because ApplyHangOverType1 and
        // ApplyHangOverType3 pick their per-side values from both the edge index and this flag.
        roofPlatesParams.PointsReversed = PolygonHelpers.IsCounterClockwise(roofPlatesParams.Points);
        if (roofPlatesParams.PointsReversed)
        {
            // Swapping corners 0 and 1 and corners 2 and 3 turns the order 0,1,2,3 into 1,0,3,2,
            // which is the same loop walked the other way. Sides 1 and 3 keep their segments. Side
            // 2 now runs from old corner 0 to old corner 3, which was old side 4, and side 4 runs
            // from old corner 2 to old corner 1, which was old side 2.
            Point point1 = new Point(roofPlatesParams.Points[0]);
            Point point2 = new Point(roofPlatesParams.Points[1]);
            Point point3 = new Point(roofPlatesParams.Points[2]);
            Point point4 = new Point(roofPlatesParams.Points[3]);
            Compare.Swap(ref point1, ref point2);
            Compare.Swap(ref point3, ref point4);
            roofPlatesParams.Points[0] = point1;
            roofPlatesParams.Points[1] = point2;
            roofPlatesParams.Points[2] = point3;
            roofPlatesParams.Points[3] = point4;
            // Because sides 2 and 4 traded places, each of their paired angle settings is swapped
            // so it stays with its geometry; sides 1 and 3 keep their settings.
            double buffer = roofPlatesParams.AngleEdge12;
            roofPlatesParams.AngleEdge12 = roofPlatesParams.AngleEdge14;
            roofPlatesParams.AngleEdge14 = buffer;
            buffer = roofPlatesParams.AngleEdge22;
            roofPlatesParams.AngleEdge22 = roofPlatesParams.AngleEdge24;
            roofPlatesParams.AngleEdge24 = buffer;
            buffer = roofPlatesParams.AngleEdge12Ap;
            roofPlatesParams.AngleEdge12Ap = roofPlatesParams.AngleEdge14Ap;
            roofPlatesParams.AngleEdge14Ap = buffer;
        }

        # endregion
        // ApexFixed builds plain slopes with an optional height cut and upper ring; any other mode
        // goes through the apex branch.
        if (roofPlatesParams.ApexMode == RoofPlateModel.ApexMode2.ApexFixed)
        {
            CreatePlatesWithoutApex(edges, upperEdges);
        }
        else
        {
            CreatePlatesWithApex(edges, upperEdges);
        }
        # endregion
        # region Check plates
        // The order of these passes matters. RecognitionSizes fills PlatePoints and CutPlanes,
        // which FinishCuts consumes. ApplyHangOvers then edits only the lower ring's contours.
        // UnitePlates comes last because it deletes both plates of a pair and rebuilds one.
        RecognitionSizes(edges, upperEdges);
        FinishCuts(edges);
        FinishCuts(upperEdges);
        ApplyHangOvers(edges);
        // Merging needs an upper ring. With none, as when the fixed-apex level is 0 or less, the
        // lower plates stay separate.
        if (roofPlatesParams.JoinPlates && upperEdges.Count > 0)
        {
            UnitePlates(edges, upperEdges);
        }
        # endregion
        return true;
    }
    /// <summary>
    /// Turns every valid edge into a slope that rises to one apex point. Both top points become
    /// copies of the apex, so the outline's two top corners coincide and one is removed, leaving a
    /// triangle. The area is then taken in the edge's own frame before the plate is created.
    /// </summary>
    private void CreateApexSlopes(List<PlateEdge> edges, Point apex)
    {
        foreach (PlateEdge edge in edges)
        {
            if (edge.IsInvalid)
                continue;
            edge.TopStartPoint = new Point(apex);
            edge.TopEndPoint = new Point(apex);
            edge.BuildOutline();
            if (Geo.CompareTwoPoints3D(edge.Outline[1], edge.Outline[2]))
            {
                edge.Outline.RemoveAt(1);
            }
            SetPlane plane = new SetPlane(roofPlatesParams.Model);
            foreach (Point point in edge.Outline)
            {
                plane.AddPoints(new Point[] { point });
            }
            // The frame has X along the edge direction and Y along the slope normal, so the slope
            // itself lies in the frame's XZ plane. That is why GetAreaXZ, called before End, gives
            // its true area.
            plane.Begin(edge.Center, edge.Direction, edge.GetPlane().Normal);
            edge.Area = PolygonHelpers.GetAreaXZ(edge.Outline);
            plane.End();
            CreatePlate(edge);
        }
    }
    /// <summary>
    /// Inserts one control line per consecutive pair of points plus a closing line from the last
    /// point back to the first, so four points give four lines.
    /// </summary>
    private void InsertControlLines(List<Point> points)
    {
        for (int index = 0; index < points.Count; ++index)
        {
            int next = (index + 1) % points.Count;
            ControlLine controlLine = new ControlLine();
            controlLine.Line.Point1 = new Point(points[index]);
            controlLine.Line.Point2 = new Point(points[next]);
            controlLine.Insert();
        }
    }
    /// <summary>
    /// Creates the contour plate for an edge's outline and gives it the part, assembly and property
    /// settings. It then fills SplitPoints and Intersections with the top and bottom face corners,
    /// ordered to match the contour points. If Insert fails, the edge keeps a null Plate and
    /// nothing else is done; later passes treat that as no plate.
    /// </summary>
    private void InsertPlate(PlateEdge edge, SetPlane plane)
    {
        edge.Plate = new ContourPlate();
        foreach (Point point in edge.Outline)
        {
            edge.Plate.AddContourPoint(new ContourPoint(point, null));
        }
        edge.Plate.Profile.ProfileString = roofPlatesParams.PlateProfile;
        edge.Plate.Class = roofPlatesParams.PlateClass;
        edge.Plate.Name = roofPlatesParams.PlateName;
        edge.Plate.Material.MaterialString = roofPlatesParams.PlateMaterial;
        edge.Plate.PartNumber.Prefix = roofPlatesParams.PlatePrefix1;
        edge.Plate.PartNumber.StartNumber = roofPlatesParams.PlateStartNumber1;
        edge.Plate.AssemblyNumber.Prefix = roofPlatesParams.PlatePrefix2;
        edge.Plate.AssemblyNumber.StartNumber = roofPlatesParams.PlateStartNumber2;
        // The label is a looked-up resource string followed by the edge index.
        edge.Plate.SetLabel(StringResources.Lookup(14625) + edge.Index.ToString());
        if (!edge.Plate.Insert())
        {
            edge.Plate = null;
            return;
        }
        // Assembly numbering and name are set through the assembly fetched after Insert, since it
        // only exists once the plate is in the model.
        Assembly assembly = edge.Plate.GetAssembly();
        assembly.AssemblyNumber.Prefix = roofPlatesParams.PlatePrefix2;
        assembly.AssemblyNumber.StartNumber = roofPlatesParams.PlateStartNumber2;
        assembly.Name = roofPlatesParams.AssemblyName;
        assembly.Modify();
        edge.Plate.SetUserProperty(StringResources.Lookup(14651), roofPlatesParams.PlateComment);
        if (roofPlatesParams.WriteArea)
        {
            // The area is divided by 1,000,000, so an outline area of 2,500,000 is written as 2.5.
            edge.Plate.SetUserProperty(roofPlatesParams.UdaArea, edge.Area / 1000000.0);
        }
        foreach (RoofPlateModel.UserAttribute attribute in roofPlatesParams.UserDefinedAttributes)
        {
            attribute.ApplyUserProperties(edge.Plate);
        }
        // Faces are read in the plate's own coordinate system. FindFlatContourLists picks the
        // indices of the top and bottom face point lists and leaves -1 when one is not found; the
        // reordering below runs only when both are found.
        plane.Begin(edge.Plate.GetCoordinateSystem());
        edge.Plate.Select();
        List<List<Point>> partFacesPoints = Intersect.GetPartFacesPoints(edge.Plate, Solid.SolidCreationTypeEnum.FITTED);
        int topIndex = -1;
        int bottomIndex = -1;
        edge.FindFlatContourLists(partFacesPoints, ref topIndex, ref bottomIndex);
        if (topIndex != -1 && bottomIndex != -1)
        {
            edge.SplitPoints = partFacesPoints[topIndex];
            edge.Intersections = partFacesPoints[bottomIndex];
            // Reorders SplitPoints so that entry k lies over contour point k in plan. When contour
            // point k matches split point j at another index, the two split entries swap. For
            // example, if contour point 0 matches split point 2, split points 0 and 2 trade
            // places.
            for (int index3 = 0; index3 < edge.Plate.Contour.ContourPoints.Count; ++index3)
            {
                Point point1 = edge.Plate.Contour.ContourPoints[index3] as Point;
                for (int index4 = 0; index4 < edge.SplitPoints.Count; ++index4)
                {
                    if (index3 != index4 && Geo.CompareTwoPoints2D(point1, edge.SplitPoints[index4]))
                    {
                        Point point2 = new Point(edge.SplitPoints[index3]);
                        edge.SplitPoints[index3] = new Point(edge.SplitPoints[index4]);
                        edge.SplitPoints[index4] = point2;
                    }
                }
            }
            // Intersections are then reordered the same way against the reordered SplitPoints, so
            // each index pairs a top corner with the bottom corner under it. InsertCornerCut
            // relies on this pairing: it finds a corner in Intersections and reads SplitPoints at
            // the same index.
            for (int index3 = 0; index3 < edge.Intersections.Count; ++index3)
            {
                Point point1 = edge.SplitPoints[index3];
                for (int index4 = 0; index4 < edge.Intersections.Count; ++index4)
                {
                    if (index3 != index4 && Geo.CompareTwoPoints2D(point1, edge.Intersections[index4]))
                    {
                        Point point2 = new Point(edge.Intersections[index3]);
                        edge.Intersections[index3] = new Point(edge.Intersections[index4]);
                        edge.Intersections[index4] = point2;
                    }
                }
            }
        }
        // The pairs are registered with the SetPlane before End, so they are carried out of the
        // plate frame along with the other registered points.
        for (int index3 = 0; index3 < edge.SplitPoints.Count; ++index3)
        {
            plane.AddPoints(new Point[] { edge.SplitPoints[index3], edge.Intersections[index3] });
        }
        plane.End();
        edge.Plate.Select();
        // Depth settings are applied only after the faces are read, so SplitPoints and
        // Intersections describe the plate before this depth change.
        edge.Plate.Position.Depth = roofPlatesParams.PlateDepth;
        edge.Plate.Position.DepthOffset = roofPlatesParams.PlateDepthValue;
        edge.Plate.Modify();
    }
    /// <summary>
    /// Sends each lower edge to one of three overhang styles by HangOverType, where 0 means none. A
    /// marked first edge means CreateSlopes found a flat roof and built one plate from all corners,
    /// so the per-side overhangs are skipped. Any type other than 1, 2 or 3 leaves every plate
    /// unchanged.
    /// </summary>
    private void ApplyHangOvers(List<PlateEdge> edges)
    {
        if (roofPlatesParams.HangOverType == 0 || edges[0].IsMarked)
        {
            return;
        }
        foreach (PlateEdge edge in edges)
        {
            if (roofPlatesParams.HangOverType == 1)
            {
                ApplyHangOverType1(edge);
            }
            else if (roofPlatesParams.HangOverType == 2)
            {
                ApplyHangOverType2(edge);
            }
            else if (roofPlatesParams.HangOverType == 3)
            {
                ApplyHangOverType3(edge);
            }
        }
    }
    /// <summary>
    /// Extends or shortens both ends of one plate by its side's overhang and can square each end.
    /// Values are read by edge index, with sides 2 and 4 exchanged when the points were reversed,
    /// so each index gets its original side's settings. The two side types swap when the points
    /// were not reversed. An index outside 1 to 4 leaves the overhang at 0 and both side types at
    /// 0.
    /// </summary>
    private void ApplyHangOverType1(PlateEdge edge)
    {
        if (edge.Plate == null)
            return;
        double hangOver = 0.0;
        int lastSideType = 0;
        int firstSideType = 0;
        bool pointsReversed = roofPlatesParams.PointsReversed;
        if (edge.Index == 1)
        {
            hangOver = roofPlatesParams.HangOverA;
            lastSideType = roofPlatesParams.HangOverType1a;
            firstSideType = roofPlatesParams.HangOverType2b;
            if (!pointsReversed)
                Compare.Swap(ref lastSideType, ref firstSideType);
        }
        else if (edge.Index == 4 && pointsReversed || edge.Index == 2 && !pointsReversed)
        {
            hangOver = roofPlatesParams.HangOverB;
            lastSideType = roofPlatesParams.HangOverType2b;
            firstSideType = roofPlatesParams.HangOverType3c;
            if (!pointsReversed)
                Compare.Swap(ref lastSideType, ref firstSideType);
        }
        else if (edge.Index == 3)
        {
            hangOver = roofPlatesParams.HangOverC;
            lastSideType = roofPlatesParams.HangOverType3c;
            firstSideType = roofPlatesParams.HangOverType4d;
            if (!pointsReversed)
                Compare.Swap(ref lastSideType, ref firstSideType);
        }
        else if (edge.Index == 2 && pointsReversed || edge.Index == 4 && !pointsReversed)
        {
            hangOver = roofPlatesParams.HangOverD;
            lastSideType = roofPlatesParams.HangOverType4d;
            firstSideType = roofPlatesParams.HangOverType1a;
            if (!pointsReversed)
                Compare.Swap(ref lastSideType, ref firstSideType);
        }
        // The first and last contour points are moved outward, away from their neighbours second
        // and beforeLast, along the two side lines.
        int last = edge.Plate.Contour.ContourPoints.Count - 1;
        Point first = edge.Plate.Contour.ContourPoints[0] as Point;
        Point second = edge.Plate.Contour.ContourPoints[1] as Point;
        Point beforeLast = edge.Plate.Contour.ContourPoints[last - 1] as Point;
        Point lastPoint = edge.Plate.Contour.ContourPoints[last] as Point;
        double startAngle = Geo.GetAngle3D(first, second, lastPoint);
        double endAngle = Geo.GetAngle3D(lastPoint, first, beforeLast);
        // Dividing by the sine of the corner angle makes the move along the side long enough that
        // the perpendicular distance equals hangOver. For example, 200 at a 90 degree corner moves
        // 200, and at a 30 degree corner it moves 400. Angles come from GetAngle3D in radians.
        double startShift = hangOver / Math.Sin(startAngle);
        double endShift = hangOver / Math.Sin(endAngle);
        // A negative distance pushes each point away from its neighbour, past the current end. A
        // negative hangOver gives a positive distance and pulls the point in. New points carry a
        // default Chamfer.
        ContourPoint newFirst = new ContourPoint(Geo.MovePointOnLine(first, second, -startShift), new Chamfer());
        ContourPoint newLast = new ContourPoint(Geo.MovePointOnLine(lastPoint, beforeLast, -endShift), new Chamfer());
        // Side type 0 with a non-negative overhang squares that end. In a frame whose X runs along
        // the edge between last and first, the new point takes the old point's X, so it sits
        // straight out from the old corner instead of following a slanted side.
        if (lastSideType == 0 && Compare.GE(hangOver, 0.0))
        {
            SetPlane plane = new SetPlane(roofPlatesParams.Model);
            plane.AddPoints(new Point[] { lastPoint, newLast });
            plane.Begin(new Point(first), Geo.GetVectorLineSegment(lastPoint, first), Geo.GetVectorLineSegment(lastPoint, beforeLast));
            newLast.X = lastPoint.X;
            plane.End();
        }
        if (firstSideType == 0 && Compare.GE(hangOver, 0.0))
        {
            SetPlane plane = new SetPlane(roofPlatesParams.Model);
            plane.AddPoints(new Point[] { first, newFirst });
            plane.Begin(new Point(first), Geo.GetVectorLineSegment(first, lastPoint), Geo.GetVectorLineSegment(first, second));
            newFirst.X = first.X;
            plane.End();
        }
        // A non-negative overhang keeps the old end points and adds the new ones outside them,
        // giving two extra contour points. A negative one replaces the end points, shortening the
        // plate. RemoveDuplicatePoints then drops points that coincide, such as the copies a zero
        // overhang produces.
        if (Compare.GE(hangOver, 0.0))
        {
            edge.Plate.Contour.ContourPoints.Insert(0, newFirst);
            edge.Plate.Contour.ContourPoints.Add(newLast);
        }
        else
        {
            edge.Plate.Contour.ContourPoints[0] = newFirst;
            edge.Plate.Contour.ContourPoints[last] = newLast;
        }
        edge.RemoveDuplicatePoints();
    }
    /// <summary>
    /// Moves both end points of a plate by the overhangs of its side. Side 1 uses A at both ends,
    /// side 3 uses C at both ends, and sides 2 and 4 use A at one end and C at the other, with no
    /// use of PointsReversed. Points are replaced, never inserted, and the plate is modified at
    /// once.
    /// </summary>
    private void ApplyHangOverType2(PlateEdge edge)
    {
        if (edge.Plate == null)
            return;
        double startHangOver = 0.0;
        double endHangOver = 0.0;
        if (edge.Index == 1)
        {
            startHangOver = roofPlatesParams.HangOverA;
            endHangOver = roofPlatesParams.HangOverA;
        }
        else if (edge.Index == 2)
        {
            startHangOver = roofPlatesParams.HangOverA;
            endHangOver = roofPlatesParams.HangOverC;
        }
        else if (edge.Index == 3)
        {
            startHangOver = roofPlatesParams.HangOverC;
            endHangOver = roofPlatesParams.HangOverC;
        }
        else if (edge.Index == 4)
        {
            startHangOver = roofPlatesParams.HangOverC;
            endHangOver = roofPlatesParams.HangOverA;
        }
        int last = edge.Plate.Contour.ContourPoints.Count - 1;
        Point first = edge.Plate.Contour.ContourPoints[0] as Point;
        Point second = edge.Plate.Contour.ContourPoints[1] as Point;
        Point beforeLast = edge.Plate.Contour.ContourPoints[last - 1] as Point;
        Point lastPoint = edge.Plate.Contour.ContourPoints[last] as Point;
        double startAngle = Geo.GetAngle3D(first, second, lastPoint);
        double endAngle = Geo.GetAngle3D(lastPoint, first, beforeLast);
        // The same sine-based length as in ApplyHangOverType1, computed separately for each end.
        double startShift = startHangOver / Math.Sin(startAngle);
        double endShift = endHangOver / Math.Sin(endAngle);
        ContourPoint newFirst = new ContourPoint(Geo.MovePointOnLine(first, second, -startShift), new Chamfer());
        ContourPoint newLast = new ContourPoint(Geo.MovePointOnLine(lastPoint, beforeLast, -endShift), new Chamfer());
        edge.Plate.Contour.ContourPoints[0] = newFirst;
        edge.Plate.Contour.ContourPoints[last] = newLast;
        edge.Plate.Modify();
    }
    /// <summary>
    /// Works like ApplyHangOverType2 but with the B and D overhangs, and picks the side through
    /// PointsReversed as ApplyHangOverType1 does. The unreversed sides 2 and 4 use B at both ends
    /// and D at both ends. Sides 1 and 3 mix D and B, with their ends swapped when the points were
    /// reversed.
    /// </summary>
    private void ApplyHangOverType3(PlateEdge edge)
    {
        if (edge.Plate == null)
            return;
        double startHangOver = 0.0;
        double endHangOver = 0.0;
        bool pointsReversed = roofPlatesParams.PointsReversed;
        if (edge.Index == 1)
        {
            startHangOver = roofPlatesParams.HangOverD;
            endHangOver = roofPlatesParams.HangOverB;
            if (pointsReversed)
                Compare.Swap(ref startHangOver, ref endHangOver);
        }
        else if (edge.Index == 4 && pointsReversed || edge.Index == 2 && !pointsReversed)
        {
            startHangOver = roofPlatesParams.HangOverB;
            endHangOver = roofPlatesParams.HangOverB;
        }
        else if (edge.Index == 3)
        {
            startHangOver = roofPlatesParams.HangOverB;
            endHangOver = roofPlatesParams.HangOverD;
            if (pointsReversed)
                Compare.Swap(ref startHangOver, ref endHangOver);
        }
        else if (edge.Index == 2 && pointsReversed || edge.Index == 4 && !pointsReversed)
        {
            startHangOver = roofPlatesParams.HangOverD;
            endHangOver = roofPlatesParams.HangOverD;
        }
        int last = edge.Plate.Contour.ContourPoints.Count - 1;
        Point first = edge.Plate.Contour.ContourPoints[0] as Point;
        Point second = edge.Plate.Contour.ContourPoints[1] as Point;
        Point beforeLast = edge.Plate.Contour.ContourPoints[last - 1] as Point;
        Point lastPoint = edge.Plate.Contour.ContourPoints[last] as Point;
        double startAngle = Geo.GetAngle3D(first, second, lastPoint);
        double endAngle = Geo.GetAngle3D(lastPoint, first, beforeLast);
        double startShift = startHangOver / Math.Sin(startAngle);
        double endShift = endHangOver / Math.Sin(endAngle);
        ContourPoint newFirst = new ContourPoint(Geo.MovePointOnLine(first, second, -startShift), new Chamfer());
        ContourPoint newLast = new ContourPoint(Geo.MovePointOnLine(lastPoint, beforeLast, -endShift), new Chamfer());
        edge.Plate.Contour.ContourPoints[0] = newFirst;
        edge.Plate.Contour.ContourPoints[last] = newLast;
        edge.Plate.Modify();
    }
    /// <summary>
    /// Creates plates for a ring of four edges, with two outcomes. If any valid edge's angle rounds
    /// to 0 or 180, the whole ring becomes one flat plate. Otherwise opposite edges are
    /// intersected, slopes are cut at maxHeight when it is above 0, and each valid edge gets its
    /// own plate. Callers pass -1 for upper rings so no cut happens there.
    /// </summary>
    private void CreateSlopes(List<PlateEdge> edges, double maxHeight)
    {
        bool isFlat = false;
        int flatIndex = -1;
        foreach (PlateEdge edge in edges)
        {
            // flatIndex counts invalid edges too, so after the break it is the list index of the
            // flat edge, which then owns the single plate.
            flatIndex++;
            if (edge.IsInvalid)
                continue;
            double angle = Math.Round(edge.Angle, 0);
            if (Compare.EQ(angle, 0.0) | Compare.EQ(angle, 180.0))
            {
                isFlat = true;
                break;
            }
        }
        if (isFlat)
        {
            // The flat plate's outline is the start points of the valid edges in reverse order.
            // Every edge is marked, invalid ones included. Marked edges later skip overhangs and
            // opposite-joint cuts; in an upper ring, a marked plate receives lower-joint cuts
            // against every lower slope.
            List<Point> points = new List<Point>(4);
            foreach (PlateEdge edge in edges)
            {
                if (!edge.IsInvalid)
                {
                    points.Add(edge.StartPoint);
                }
                edge.IsMarked = true;
            }
            points.Reverse();
            edges[flatIndex].Outline = points;
            // The flat outline's area is taken in XY directly, with no SetPlane frame.
            edges[flatIndex].Area = PolygonHelpers.GetAreaXY(edges[flatIndex].Outline);
            CreatePlate(edges[flatIndex]);
            return;
        }
        // Opposite slopes are intersected only when all four edges are valid: edge 0 with edge 2,
        // and edge 1 with edge 3.
        if (!edges[0].IsInvalid && !edges[1].IsInvalid && !edges[2].IsInvalid && !edges[3].IsInvalid)
        {
            edges[0].IntersectOutline(edges[2]);
            edges[1].IntersectOutline(edges[3]);
        }
        if (Compare.GT(maxHeight, 0.0))
        {
            CutAtHeight(edges, maxHeight);
        }
        foreach (PlateEdge edge in edges)
        {
            if (edge.IsInvalid)
                continue;
            if (Geo.CompareTwoPoints3D(edge.Outline[1], edge.Outline[2]))
            {
                edge.Outline.RemoveAt(1);
            }
            SetPlane plane = new SetPlane(roofPlatesParams.Model);
            foreach (Point point in edge.Outline)
            {
                plane.AddPoints(new Point[] { point });
            }
            plane.Begin(edge.Center, edge.Direction, edge.GetPlane().Normal);
            edge.Area = PolygonHelpers.GetAreaXZ(edge.Outline);
            plane.End();
            CreatePlate(edge);
        }
    }
    /// <summary>
    /// Builds the ring of four edges, each running from one corner to the next with its own slope
    /// angle, and links them. PreviousEdge of edge i is edge i+1, and StartNeighbor of edge i+1 is
    /// edge i, with edge 3 wrapping to edge 0. Top points are then computed for the whole ring.
    /// </summary>
    private List<PlateEdge> CreateEdges(List<Point> points, double angle1, double angle2, double angle3, double angle4)
    {
        List<PlateEdge> edges = new List<PlateEdge>();
        edges.Add(new PlateEdge(points[0], points[1], angle1, roofPlatesParams.Model));
        edges.Add(new PlateEdge(points[1], points[2], angle2, roofPlatesParams.Model));
        edges.Add(new PlateEdge(points[2], points[3], angle3, roofPlatesParams.Model));
        edges.Add(new PlateEdge(points[3], points[0], angle4, roofPlatesParams.Model));
        for (int index = 0; index < edges.Count; ++index)
        {
            int next = (index + 1) % edges.Count;
            edges[index].PreviousEdge = edges[next];
            edges[next].StartNeighbor = edges[index];
            // When, by IsPointInLineSegment2D, edge i's end lies in plan on the segment from its
            // start to the next edge's end, the corner adds nothing. Edge i is then stretched to
            // the next edge's end and the next edge is marked invalid. For example, corners (0,0),
            // (5000,0) and (8000,0) make edge i reach 8000 and drop the next edge.
            if (Geo.IsPointInLineSegment2D(edges[index].StartPoint, edges[next].EndPoint, edges[index].EndPoint))
            {
                Geo.CopyPointPosition(edges[index].EndPoint, edges[next].EndPoint);
                edges[next].IsInvalid = true;
            }
        }
        CalculateTopPoints(edges);
        return edges;
    }
    /// <summary>
    /// Draws each segment of the closed outline through the UI helper, from the last point back to
    /// the first, for the mode that inserts nothing into the model.
    /// </summary>
    private void DrawOutline(List<Point> points)
    {
        for (int index = 0; index < points.Count; ++index)
        {
            Point start = points[index];
            Point end = points[(index + 1) % points.Count];
            pelnovel.UI.DrawLine(start, end);
        }
    }
    /// <summary>
    /// Makes the model objects for one finished outline according to CreateMode. CreateSingle
    /// inserts a plate, CreateMultiple inserts control lines, CreateNone only draws the outline,
    /// and any other value does all three. Everything runs in a frame at the edge's start point,
    /// with X along the edge and Y up toward TopStartPoint, so InsertPlate's own SetPlane frame
    /// nests inside this one.
    /// </summary>
    private void CreatePlate(PlateEdge edge)
    {
        SetPlane plane = new SetPlane(roofPlatesParams.Model);
        foreach (Point point in edge.Outline)
        {
            plane.AddPoints(new Point[] { point });
        }
        plane.Begin(new Point(edge.StartPoint), Geo.GetVectorLineSegment(edge.EndPoint, edge.StartPoint), Geo.GetVectorLineSegment(edge.StartPoint, edge.TopStartPoint));
        // Plate is cleared first, so an edge in a non-plate mode, or one whose insert failed, ends
        // with null, which is the value the later passes test for.
        edge.Plate = null;
        RoofPlateModel.CreateMode2 mode = roofPlatesParams.CreateMode;
        if (mode != RoofPlateModel.CreateMode2.CreateMultiple && mode != RoofPlateModel.CreateMode2.CreateNone)
        {
            InsertPlate(edge, plane);
        }
        if (mode != RoofPlateModel.CreateMode2.CreateSingle && mode != RoofPlateModel.CreateMode2.CreateNone)
        {
            InsertControlLines(edge.Outline);
        }
        if (mode != RoofPlateModel.CreateMode2.CreateSingle && mode != RoofPlateModel.CreateMode2.CreateMultiple)
        {
            DrawOutline(edge.Outline);
        }
        // IsSplit is true at or beyond either limit. With MinimalAngle 5 and MaximalAngle 85,
        // angles 5 and 85 are split while 45 is not. FinishCuts deletes split plates, and
        // neighbouring edges store this flag in their cut records.
        edge.IsSplit = !Compare.GT(edge.Angle, roofPlatesParams.MinimalAngle) || !Compare.LT(edge.Angle, roofPlatesParams.MaximalAngle);
        plane.End();
        if (edge.Plate != null)
        {
            edge.Plate.Select();
        }
    }
    /// <summary>
    /// Cuts the bottom of an upper plate where it meets the lower slopes, along the bisector of the
    /// two slope angles. edge.EndNeighbor is the lower edge under it, and that edge's StartNeighbor
    /// has the same lower edge as its PreviousEdge, so the first loop step lands on the edge
    /// directly below. A marked, flat upper plate keeps walking round the lower ring and gets one
    /// cut per valid lower edge.
    /// </summary>
    private void CutLowerJoint(PlateEdge edge, List<Point> points)
    {
        PlateEdge lower = edge.EndNeighbor.StartNeighbor;
        List<Point> orderedPoints = new List<Point>(points.Count);
        List<Point> platePoints = new List<Point>(edge.PlatePoints.Count);
        List<Point> orderedPlatePoints = new List<Point>(edge.PlatePoints.Count);
        foreach (Point point in edge.PlatePoints)
        {
            platePoints.Add(point);
        }
        // PlatePoints are taken in reverse order. Both lists are then rotated so they start at the
        // point within 10 units in plan of the edge's start point, falling back to 0 when none is
        // that close.
        platePoints.Reverse();
        int startIndex = 0;
        for (; startIndex < points.Count; ++startIndex)
        {
            if (IsSamePoint2D(edge.StartPoint, points[startIndex]))
                break;
        }
        if (startIndex >= points.Count)
        {
            startIndex = 0;
        }
        for (int index = 0; index < points.Count; ++index)
        {
            int shifted = (index + startIndex) % points.Count;
            orderedPoints.Add(points[shifted]);
            orderedPlatePoints.Add(platePoints[shifted]);
        }
        for (int index = 0; index < orderedPoints.Count; ++index)
        {
            lower = lower.PreviousEdge;
            if (!lower.IsInvalid)
            {
                int next = (index + 1) % orderedPoints.Count;
                // The bisector angle is in degrees. With both slopes at 30, the difference is 0,
                // giving (180 - 0) / 2 - 30 = 60. With the edge at 30 and the lower slope at 45,
                // it gives (180 + 15) / 2 - 45 = 52.5.
                double angle = edge.Angle - lower.Angle;
                angle = 180.0 - angle;
                angle /= 2.0;
                angle -= lower.Angle;
                SetPlane plane = new SetPlane(roofPlatesParams.Model);
                // Two nested frames are used. The outer one sits on the segment, with X from the
                // segment direction's normal and Y straight up. The inner one keeps X and takes
                // minus the outer Z as its Y. The cut plane's axes below are given in the inner
                // frame, and the two End calls close both frames.
                plane.Begin(orderedPoints[index], Geo.GetVectorLineSegment(orderedPoints[next], orderedPoints[index]).GetNormal(), new Vector(0.0, 0.0, 1.0));
                plane.Begin(new Point(0.0, 0.0, 0.0), new Vector(1.0, 0.0, 0.0), new Vector(0.0, 0.0, -1.0));
                angle *= pelnovel.Constants.DEG_TO_RAD;
                // (0,100,0) rotated about X by the bisector angle gives the plane's Y direction;
                // at 60 degrees it becomes (0, 50, 86.6).
                Point direction = new Point(0.0, 100.0, 0.0);
                direction = CalculationXAxisRotation(direction, angle);
                CutPlane cutPlane = new CutPlane();
                cutPlane.Father = edge.Plate;
                cutPlane.Plane.Origin = new Point(0.0, 0.0, 0.0);
                cutPlane.Plane.AxisX = new Vector(1.0, 0.0, 0.0);
                cutPlane.Plane.AxisY = Geo.GetVectorLineSegment(new Point(0.0, 0.0, 0.0), direction).GetNormal();
                cutPlane.Insert();
                // With only two joint points, as for an unmarked edge, the cut is recorded against
                // the last and first plate points. Otherwise it uses the pair at next and index in
                // the rotated, reversed list.
                if (orderedPoints.Count == 2)
                {
                    edge.CutPlanes.Add(new PlateEdge.CutPlaneInfo(cutPlane, PlateEdge.CutPlaneInfo.CutSide.Bottom, lower.IsSplit, edge.PlatePoints[edge.PlatePoints.Count - 1], edge.PlatePoints[0]));
                }
                else
                {
                    edge.CutPlanes.Add(new PlateEdge.CutPlaneInfo(cutPlane, PlateEdge.CutPlaneInfo.CutSide.Bottom, lower.IsSplit, orderedPlatePoints[next], orderedPlatePoints[index]));
                }
                plane.End();
                plane.End();
            }
            // An unmarked upper plate has only the one lower slope under it, so the loop stops
            // after the first pass.
            if (!edge.IsMarked)
                break;
        }
    }
    /// <summary>
    /// Prepares one plate for fitting. It saves the original contour in ExtraPoints, shifts the
    /// contour in the edge frame by PlateDepthValue plus the profile thickness using
    /// ShiftEdgePoints, and keeps the shifted points in PlatePoints. It then adds cut planes at the
    /// joints with its neighbours. Edges without a plate, and marked edges with no EndNeighbor,
    /// such as the flat lower plate, are skipped.
    /// </summary>
    private void FitPlate(PlateEdge edge, double thickness, List<Point> points, bool isUpper)
    {
        if (edge.Plate == null)
            return;
        if (edge.IsMarked && edge.EndNeighbor == null)
            return;
        edge.Plate.Select();
        foreach (Point point in edge.Plate.Contour.ContourPoints)
        {
            // ExtraPoints keeps copies of the contour before shifting. UnitePlates falls back on
            // them when the union of these pre-shift outlines is not convex.
            edge.ExtraPoints.Add(new Point(point));
        }
        SetPlane plane = new SetPlane(roofPlatesParams.Model);
        plane.Begin(edge.GetCoordinateSystem());
        edge.Plate.Select();
        edge.PlatePoints = new List<Point>();
        List<double> heights = new List<double>();
        foreach (Point point in edge.Plate.Contour.ContourPoints)
        {
            edge.PlatePoints.Add(point);
            // There is one height per contour point; for example, depth value 0 and thickness 10
            // give 10 each. For lower plates the first entry is dropped, so ShiftEdgePoints
            // receives one height fewer than there are points.
            heights.Add(roofPlatesParams.PlateDepthValue + thickness);
        }
        if (!isUpper)
        {
            heights.RemoveAt(0);
        }
        PolygonHelpers.ShiftEdgePoints(edge.PlatePoints, roofPlatesParams.Model, heights);
        // The contour is rebuilt from copies of the shifted points. From here on, PlatePoints and
        // the contour hold separate objects, and FinishCuts copies positions across by index.
        edge.Plate.Contour.ContourPoints.Clear();
        plane.RemovePoints(new Point[0]);
        foreach (Point point in edge.PlatePoints)
        {
            edge.Plate.Contour.AddContourPoint(new ContourPoint(new Point(point), null));
            plane.AddPoints(new Point[] { point });
        }
        edge.Plate.Modify();
        plane.End();
        edge.Plate.Select();

        # region Modify with cuts
        // The points list has two entries for every unmarked edge, even when they are null, so
        // start and end corner cuts apply there. A marked upper plate gets one entry per valid
        // upper edge instead. Each cut runs in its own try, so one failure does not stop the next,
        // and the exception is discarded.
        if (points.Count == 2)
        {
            try
            {
                CutStartJoint(edge);
            }
            catch (Exception e) { e.ToString(); }
            try
            {
                CutEndJoint(edge);
            }
            catch (Exception e) { e.ToString(); }
        }
        int count = edge.Plate.Contour.ContourPoints.Count;
        // An opposite-edge cut is tried only above a corner count: more than three contour points
        // without an upper neighbour, or more than four with one.
        if (count > 3 && edge.NextEdge == null || count > 4 && edge.NextEdge != null)
        {
            if (!edge.IsMarked)
            {
                try
                {
                    CutOppositeJoint(edge);
                }
                catch (Exception e) { e.ToString(); }
            }
        }
        // A plate with a valid upper neighbour gets a top cut and returns. Lower-joint cuts
        // therefore apply only to plates without one that have an EndNeighbor, which in this class
        // are the upper-ring edges.
        if (edge.NextEdge != null && !edge.NextEdge.IsInvalid)
        {
            try
            {
                CutUpperJoint(edge);
            }
            catch (Exception e) { e.ToString(); }
            return;
        }
        if (edge.EndNeighbor != null)
        {
            try
            {
                CutLowerJoint(edge, points);
            }
            catch (Exception e) { e.ToString(); }
        }
        # endregion
    }
    /// <summary>
    /// Inserts a cut plane on edge's plate at a corner shared with neighbor, along the bisector of
    /// the top-face angle there. The corner is located by index in each edge's Intersections, after
    /// rounding and within 10 units in plan, in that edge's own frame. The SplitPoints entries at
    /// those indices give the two directions. Returns the inserted cut plane so the caller can
    /// record it.
    /// </summary>
    private CutPlane InsertCornerCut(PlateEdge edge, PlateEdge neighbor, Point corner)
    {
        SetPlane plane = new SetPlane(roofPlatesParams.Model);
        for (int index = 0; index < edge.Intersections.Count; ++index)
        {
            plane.AddPoints(new Point[] { edge.Intersections[index], edge.SplitPoints[index] });
        }
        for (int index = 0; index < neighbor.Intersections.Count; ++index)
        {
            plane.AddPoints(new Point[] { neighbor.Intersections[index], neighbor.SplitPoints[index] });
        }
        plane.AddPoints(new Point[] { corner, neighbor.StartPoint, neighbor.EndPoint, neighbor.TopStartPoint });
        plane.Begin(edge.GetCoordinateSystem());
        // If no Intersections entry matches, edgeIndex ends at Count and reading SplitPoints below
        // throws. The try/finally still closes the frame, and the catch in FitPlate absorbs the
        // exception.
        int edgeIndex = 0;
        for (; edgeIndex < edge.Intersections.Count; ++edgeIndex)
        {
            if (IsSamePoint2D(PolygonHelpers.RoundCoordinates(edge.Intersections[edgeIndex], 0), PolygonHelpers.RoundCoordinates(corner, 0)))
                break;
        }
        SetPlane neighborPlane = new SetPlane(roofPlatesParams.Model);
        for (int index = 0; index < neighbor.Intersections.Count; ++index)
        {
            neighborPlane.AddPoints(new Point[] { neighbor.Intersections[index], neighbor.SplitPoints[index] });
        }
        neighborPlane.AddPoints(new Point[] { corner });
        neighborPlane.Begin(neighbor.GetCoordinateSystem());
        int neighborIndex = 0;
        for (; neighborIndex < neighbor.Intersections.Count; ++neighborIndex)
        {
            if (IsSamePoint2D(PolygonHelpers.RoundCoordinates(neighbor.Intersections[neighborIndex], 0), PolygonHelpers.RoundCoordinates(corner, 0)))
                break;
        }
        neighborPlane.End();
        double angle;
        try
        {
            angle = Geo.GetAngle3D(corner, edge.SplitPoints[edgeIndex], neighbor.SplitPoints[neighborIndex]);
        }
        finally
        {
            plane.End();
        }
        SetPlane cutSystem = new SetPlane(roofPlatesParams.Model);
        // This frame sits at the corner, with X toward the edge's top point and Y toward the
        // neighbour's. (1000,0,0) rotated about Z by half the angle is the bisector; for example,
        // a 90 degree angle gives (707.1, 707.1, 0). point3 is the same point raised 1000 in local
        // Z. Both are registered, so End carries them out of the frame for the plane axes.
        cutSystem.Begin(corner, Geo.GetVectorLineSegment(corner, edge.SplitPoints[edgeIndex]), Geo.GetVectorLineSegment(corner, neighbor.SplitPoints[neighborIndex]));
        Point point2 = new Point(1000.0, 0.0, 0.0);
        point2 = CalculationZAxisRotation(point2, angle / 2.0);
        Point point3 = new Point(point2);
        point3.Z = 1000.0;
        cutSystem.AddPoints(new Point[] { point2, point3 });
        cutSystem.End();
        CutPlane cutPlane = new CutPlane();
        cutPlane.Father = edge.Plate;
        // The cut plane passes through the corner and contains both the bisector and the local Z
        // direction.
        cutPlane.Plane.Origin = new Point(corner);
        cutPlane.Plane.AxisX = Geo.GetVectorLineSegment(corner, point2).GetNormal();
        cutPlane.Plane.AxisY = Geo.GetVectorLineSegment(point3, corner).GetNormal();
        cutPlane.Insert();
        return cutPlane;
    }
    /// <summary>
    /// The end corner is shared with PreviousEdge, the next edge round the ring. If that edge was
    /// dropped as invalid, the one after it is used. The cut is recorded against the last two plate
    /// points.
    /// </summary>
    private void CutEndJoint(PlateEdge edge)
    {
        PlateEdge neighbor = edge.PreviousEdge;
        if (neighbor.IsInvalid)
        {
            neighbor = neighbor.PreviousEdge;
        }
        CutPlane cutPlane = InsertCornerCut(edge, neighbor, new Point(edge.EndPoint));
        edge.CutPlanes.Add(new PlateEdge.CutPlaneInfo(cutPlane, PlateEdge.CutPlaneInfo.CutSide.End, neighbor.IsSplit, edge.PlatePoints[edge.PlatePoints.Count - 2], edge.PlatePoints[edge.PlatePoints.Count - 1]));
    }
    /// <summary>
    /// The start corner is shared with StartNeighbor, the edge before it in the ring, skipping one
    /// invalid edge. The cut is recorded against the first two plate points.
    /// </summary>
    private void CutStartJoint(PlateEdge edge)
    {
        PlateEdge neighbor = edge.StartNeighbor;
        if (neighbor.IsInvalid)
        {
            neighbor = neighbor.StartNeighbor;
        }
        CutPlane cutPlane = InsertCornerCut(edge, neighbor, new Point(edge.StartPoint));
        edge.CutPlanes.Add(new PlateEdge.CutPlaneInfo(cutPlane, PlateEdge.CutPlaneInfo.CutSide.Start, neighbor.IsSplit, edge.PlatePoints[0], edge.PlatePoints[1]));
    }
    /// <summary>
    /// Runs only when FitPlates is set. It reads the plate thickness from the profile string and
    /// stores it as Tolerance. It then fits every lower plate, and after them every upper plate,
    /// giving each the points of the joint it meets.
    /// </summary>
    private void RecognitionSizes(List<PlateEdge> edges, List<PlateEdge> upperEdges)
    {
        if (!roofPlatesParams.FitPlates)
            return;
        // Takes the first run of digits in the profile: "PL12" gives 12, "A25B4" gives 25 because
        // the B ends the run, and "PL12.5" gives 12. A profile with no digits, or only zeros,
        // falls back to 10.
        double width = 0.0; //string to double
        bool beforeDigits = true;
        string profile = roofPlatesParams.PlateProfile;
        for (int index = 0; index < profile.Length; ++index)
        {
            if (Char.IsDigit(profile[index]))
            {
                beforeDigits = false;
                width *= 10.0;
                width += Char.GetNumericValue(profile[index]);
            }
            else if (!beforeDigits)
            {
                break;
            }
        }
        if (Compare.LE(width, 0.0))
        {
            width = 10.0;
        }
        roofPlatesParams.Tolerance = width;
        // Start points of all valid upper edges, used as the joint points of a marked, flat upper
        // plate, which meets every lower slope.
        List<Point> tempListPoints = new List<Point>();
        foreach (PlateEdge edge in upperEdges)
        {
            if (!edge.IsInvalid)
                tempListPoints.Add(new Point(edge.StartPoint));
        }
        foreach (PlateEdge edge in edges)
        {
            Point temp1 = null;
            Point temp2 = null;
            // A lower plate is given its upper neighbour's start and end as joint points when that
            // neighbour is valid, and two nulls otherwise; either way the list has two entries.
            if (!edge.IsInvalid && edge.NextEdge != null && !edge.NextEdge.IsInvalid)
            {
                temp1 = new Point(edge.NextEdge.StartPoint);
                temp2 = new Point(edge.NextEdge.EndPoint);
            }
            List<Point> points = new List<Point>();
            points.Add(temp1);
            points.Add(temp2);
            FitPlate(edge, width, points, false);
        }
        foreach (PlateEdge edge in upperEdges)
        {
            Point temp1 = null;
            Point temp2 = null;
            if (!edge.IsInvalid)
            {
                temp1 = new Point(edge.StartPoint);
                temp2 = new Point(edge.EndPoint);
            }
            List<Point> points = new List<Point>() { temp1, temp2 };
            if (edge.IsMarked)
            {
                points.Clear();
                for (int index = 0; index < tempListPoints.Count; ++index)
                {
                    points.Add(tempListPoints[index]);
                }
            }
            FitPlate(edge, width, points, true);
        }
    }
    /// <summary>
    /// Cuts the top of a lower plate where it meets its upper plate, at the bisector of the two
    /// slope angles. A marked, flat upper plate counts as angle 0. For example, a lower slope of 45
    /// and an upper slope of 20 give (180 - 25) / 2 - 20 = 57.5 degrees.
    /// </summary>
    private void CutUpperJoint(PlateEdge edge)
    {
        double upperAngle = edge.NextEdge.Angle;
        if (edge.NextEdge.IsMarked)
        {
            upperAngle = 0.0;
        }
        double angle = edge.Angle - upperAngle;
        angle = 180.0 - angle;
        angle /= 2.0;
        angle -= upperAngle;
        SetPlane plane = new SetPlane(roofPlatesParams.Model);
        // The outer frame sits on the upper edge's start point, with X along the upper edge and Y
        // straight up. The inner frame takes the outer Z as its Y, where CutLowerJoint's inner
        // frame takes minus Z.
        plane.Begin(edge.NextEdge.StartPoint, Geo.GetVectorLineSegment(edge.NextEdge.EndPoint, edge.NextEdge.StartPoint).GetNormal(), new Vector(0.0, 0.0, 1.0));
        plane.Begin(new Point(0.0, 0.0, 0.0), new Vector(1.0, 0.0, 0.0), new Vector(0.0, 0.0, 1.0));
        angle *= pelnovel.Constants.DEG_TO_RAD;
        Point direction = new Point(0.0, 100.0, 0.0);
        direction = CalculationXAxisRotation(direction, angle);
        CutPlane cutPlane = new CutPlane();
        cutPlane.Father = edge.Plate;
        cutPlane.Plane.Origin = new Point(0.0, 0.0, 0.0);
        cutPlane.Plane.AxisX = new Vector(1.0, 0.0, 0.0);
        cutPlane.Plane.AxisY = Geo.GetVectorLineSegment(new Point(0.0, 0.0, 0.0), direction).GetNormal();
        cutPlane.Insert();
        // The two highest outline points, found with CompareByHeight and then located by reference
        // in Outline, mark the top segment. Their indices, put in ascending order, select the
        // PlatePoints pair for the cut record.
        List<Point> sortedPoints = new List<Point>();
        foreach (Point point in edge.Outline)
        {
            sortedPoints.Add(point);
        }
        sortedPoints.Sort(CompareByHeight);
        int index1 = 0;
        for (; index1 < edge.Outline.Count; ++index1)
        {
            if (ReferenceEquals(sortedPoints[0], edge.Outline[index1]))
                break;
        }
        int index2 = 0;
        for (; index2 < edge.Outline.Count; ++index2)
        {
            if (ReferenceEquals(sortedPoints[1], edge.Outline[index2]))
                break;
        }
        if (index1 > index2)
        {
            Compare.Swap(ref index1, ref index2);
        }
        edge.CutPlanes.Add(new PlateEdge.CutPlaneInfo(cutPlane, PlateEdge.CutPlaneInfo.CutSide.Top, edge.NextEdge.IsSplit, edge.PlatePoints[index1], edge.PlatePoints[index2]));
        plane.End();
        plane.End();
    }
    /// <summary>
    /// Cuts the plate where its outline meets the outline of PreviousEdge.PreviousEdge, which in a
    /// four-edge ring is the opposite edge. It looks for the first two outline points of this edge
    /// that match the opposite outline within 10 units in plan after rounding. index2 is the first
    /// match, and index1, the second, is the corner. The cut plane contains the line from the
    /// corner to the first match and bisects the angle between the two slopes' top points at the
    /// corner.
    /// </summary>
    private void CutOppositeJoint(PlateEdge edge)
    {
        int index1 = 0;
        int index2 = -1;
        int oppositeIndex = -1;
        int oppositeFirst = -1;
        PlateEdge opposite = edge.PreviousEdge.PreviousEdge;
        for (index1 = 0; index1 < edge.Outline.Count; ++index1)
        {
            bool found = false;
            for (int index3 = 0; index3 < opposite.Outline.Count; ++index3)
            {
                if (IsSamePoint2D(PolygonHelpers.RoundCoordinates(edge.Outline[index1], 0), PolygonHelpers.RoundCoordinates(opposite.Outline[index3], 0)))
                {
                    found = true;
                    // The first match only sets oppositeFirst. oppositeIndex is set by the second
                    // match, so it is the opposite point paired with the corner.
                    if (oppositeFirst == -1)
                    {
                        oppositeFirst = index3;
                        break;
                    }
                    oppositeIndex = index3;
                    break;
                }
            }
            if (found && index2 == -1)
            {
                index2 = index1;
            }
            else if (found)
            {
                break;
            }
        }
        // With fewer than two shared points, index1 is left at Outline.Count and no cut is added.
        if (index1 >= edge.Outline.Count || index2 >= edge.Outline.Count)
            return;
        Point corner = edge.Outline[index1];
        Point[] splitPoints = FindSplitPoints(edge, opposite, index1, oppositeIndex);
        // FindSplitPoints leaves an entry null when no top point lies within 10 units of the
        // corner in its frame; no cut is made then.
        if (splitPoints[0] == null || splitPoints[1] == null)
            return;
        double angle = Geo.GetAngle3D(corner, splitPoints[0], splitPoints[1]) / 2.0;
        SetPlane plane = new SetPlane(roofPlatesParams.Model);
        foreach (Point point in edge.Intersections)
        {
            plane.AddPoints(new Point[] { point });
        }
        // This frame sits at the corner, with X along the shared line and Y toward this edge's top
        // point. (0,1000,0) rotated about X by half the angle points between the two slopes; for
        // example, half of 120 degrees gives (0, 500, 866).
        plane.Begin(corner, Geo.GetVectorLineSegment(corner, edge.Outline[index2]), Geo.GetVectorLineSegment(corner, splitPoints[0]));
        Point point1 = new Point(0.0, 1000.0, 0.0);
        Point point2 = CalculationXAxisRotation(point1, angle);
        plane.AddPoints(new Point[] { point2 });
        plane.End();
        CutPlane cutPlane = new CutPlane();
        cutPlane.Father = edge.Plate;
        cutPlane.Plane.Origin = new Point(corner);
        cutPlane.Plane.AxisX = Geo.GetVectorLineSegment(corner, edge.Outline[index2]).GetNormal();
        cutPlane.Plane.AxisY = Geo.GetVectorLineSegment(point2, corner).GetNormal();
        cutPlane.Insert();
        if (index1 > index2)
        {
            Compare.Swap(ref index1, ref index2);
        }
        edge.CutPlanes.Add(new PlateEdge.CutPlaneInfo(cutPlane, PlateEdge.CutPlaneInfo.CutSide.TopEnding, opposite.IsSplit, edge.PlatePoints[index1], edge.PlatePoints[index2]));
    }
    /// <summary>
    /// Builds the upper edge that starts where a lower slope was cut. The first two outline points
    /// lying exactly at the cut level, measured above the lower edge's start Z, become its start
    /// and end. It stays valid only if CutAtHeight set IsProcessed or IsClosed on the lower edge.
    /// It is linked both ways, as the lower edge's NextEdge and with the lower edge as its
    /// EndNeighbor. With fewer than two points at that level, start or end stays null.
    /// </summary>
    private PlateEdge CreateUpperEdge(PlateEdge edge, double angle, double height)
    {
        Point start = null;
        Point end = null;
        double level = height + edge.StartPoint.Z;
        foreach (Point point in edge.Outline)
        {
            if (Compare.EQ(point.Z, level))
            {
                if (start == null)
                {
                    start = new Point(point);
                }
                else
                {
                    end = new Point(point);
                    break;
                }
            }
        }
        PlateEdge upperEdge = new PlateEdge(start, end, angle, roofPlatesParams.Model);
        upperEdge.IsInvalid = !edge.IsProcessed && !edge.IsClosed;
        upperEdge.EndNeighbor = edge;
        edge.NextEdge = upperEdge;
        return upperEdge;
    }
    /// <summary>
    /// Finds, for the corner on each edge, the top-face point lying over it in plan. This edge's
    /// points are read in this edge's frame and the opposite's in the opposite's frame. result[0]
    /// belongs to this edge and result[1] to the opposite; an entry stays null when no top point is
    /// within 10 units.
    /// </summary>
    private Point[] FindSplitPoints(PlateEdge edge, PlateEdge opposite, int edgeIndex, int oppositeIndex)
    {
        Point[] result = new Point[2];
        Point edgePoint = edge.Outline[edgeIndex];
        Point oppositePoint = opposite.Outline[oppositeIndex];
        SetPlane plane = new SetPlane(roofPlatesParams.Model);
        plane.AddPoints(new Point[] { edgePoint, oppositePoint });
        foreach (Point point in edge.SplitPoints)
        {
            plane.AddPoints(new Point[] { point });
        }
        plane.AddPoints(new Point[] { opposite.StartPoint, opposite.EndPoint, opposite.TopStartPoint });
        plane.Begin(edge.GetCoordinateSystem());
        foreach (Point point in edge.SplitPoints)
        {
            if (IsSamePoint2D(point, edgePoint))
            {
                result[0] = point;
                break;
            }
        }
        plane.End();
        SetPlane oppositePlane = new SetPlane(roofPlatesParams.Model);
        oppositePlane.AddPoints(new Point[] { oppositePoint });
        foreach (Point point in opposite.SplitPoints)
        {
            oppositePlane.AddPoints(new Point[] { point });
        }
        oppositePlane.Begin(opposite.GetCoordinateSystem());
        foreach (Point point in opposite.SplitPoints)
        {
            if (IsSamePoint2D(point, oppositePoint))
            {
                result[1] = point;
                break;
            }
        }
        oppositePlane.End();
        return result;
    }
    /// <summary>
    /// Returns, in degrees, the slope of the plane through a base segment and the apex. The frame
    /// sits at the segment's middle, with X along first minus second and Y that vector turned 90
    /// degrees in plan. So apex.Y is the horizontal distance from the base line and apex.Z is the
    /// rise: 3000 over 3000 gives 45. An apex on the negative Y side gives a negative angle.
    /// </summary>
    private double GetSlopeAngle(Point first, Point second, Point apex)
    {
        Point center = Geo.GetCenterPoint3D(first, second);
        Vector axisX = new Vector(first.X - second.X, first.Y - second.Y, 0.0);
        Vector axisY = new Vector(second.Y - first.Y, first.X - second.X, 0.0);
        SetPlane plane = new SetPlane(roofPlatesParams.Model);
        plane.AddPoints(new Point[] { first, second, apex });
        plane.Begin(center, axisX, axisY);
        double angle = Math.Atan(apex.Z / apex.Y) * pelnovel.Constants.RAD_TO_DEG;
        plane.End();
        return angle;
    }
    /// <summary>
    /// Sorts by height, highest first; differences under 0.5 round to 0 and count as equal.
    /// </summary>
    private int CompareByHeight(Point first, Point second)
    {
        return (int)Math.Round(second.Z - first.Z, 0);
    }
    /// <summary>
    /// Tests against the infinite line through the two points, so a point in line but beyond either
    /// end also counts.
    /// </summary>
    private bool IsPointOnLine(Point lineStart, Point lineEnd, Point point)
    {
        return Geo.CompareTwoPoints3D(point, Projection.PointToLine(point, new Line(lineStart, lineEnd)));
    }
    /// <summary>
    /// Moves recorded cuts onto the merged plate. Start, End and TopEnding cuts are inserted again
    /// on target's plate with the same origin and axes, unless keepOnlyOriginal is true, and a
    /// copied cut is not passed to DeleteCutPlane. Every other cut, and every cut when
    /// keepOnlyOriginal is true, goes through DeleteCutPlane.
    /// </summary>
    private void TransferCuts(List<PlateEdge.CutPlaneInfo> cuts, PlateEdge target, bool keepOnlyOriginal)
    {
        foreach (PlateEdge.CutPlaneInfo cut in cuts)
        {
            if (cut.Side == PlateEdge.CutPlaneInfo.CutSide.Start || cut.Side == PlateEdge.CutPlaneInfo.CutSide.End || cut.Side == PlateEdge.CutPlaneInfo.CutSide.TopEnding)
            {
                if (!keepOnlyOriginal)
                {
                    CutPlane cutPlane = new CutPlane();
                    cutPlane.Father = target.Plate;
                    cutPlane.Plane.Origin = new Point(cut.CutPlane.Plane.Origin);
                    cutPlane.Plane.AxisX = new Vector(cut.CutPlane.Plane.AxisX);
                    cutPlane.Plane.AxisY = new Vector(cut.CutPlane.Plane.AxisY);
                    cutPlane.Insert();
                    continue;
                }
            }
            cut.DeleteCutPlane();
        }
    }
    /// <summary>
    /// Merges each lower plate with the upper plate above it when both slopes have the same angle,
    /// both edges are valid and both have plates. The union of the two contours, taken in the lower
    /// edge's frame with in-line points removed, becomes the lower edge's outline. Both old plates
    /// are then deleted, a new plate is created, the cuts are transferred, and the upper edge
    /// refers to the same plate.
    /// </summary>
    private void UnitePlates(List<PlateEdge> edges, List<PlateEdge> upperEdges)
    {
        for (int index = 0; index < edges.Count; ++index)
        {
            PlateEdge lower = edges[index];
            PlateEdge upper = upperEdges[index];
            if (!Compare.EQ(lower.Angle, upper.Angle))
                continue;
            if (lower.IsInvalid || upper.IsInvalid || lower.Plate == null || upper.Plate == null)
                continue;
            bool useExtraPoints = false;
            SetPlane plane = new SetPlane(roofPlatesParams.Model);
            lower.Plate.Select();
            upper.Plate.Select();
            List<Point> lowerPoints = PolygonHelpers.ToPointList(lower.Plate.Contour.ContourPoints);
            List<Point> upperPoints = PolygonHelpers.ToPointList(upper.Plate.Contour.ContourPoints);
            plane.AddArrayList(lower.Plate.Contour.ContourPoints);
            plane.AddArrayList(upper.Plate.Contour.ContourPoints);
            foreach (Point point in lower.ExtraPoints)
            {
                plane.AddPoints(new Point[] { point });
            }
            foreach (Point point in upper.ExtraPoints)
            {
                plane.AddPoints(new Point[] { point });
            }
            plane.Begin(lower.GetCoordinateSystem());
            PolygonOperation polygonOperation = new PolygonOperation();
            // With fitted plates that both carry cuts, the union of the pre-fit outlines is tested
            // first. If it is not convex, the pre-fit outlines are merged instead, and
            // TransferCuts then re-inserts none of the cuts.
            if (roofPlatesParams.FitPlates && lower.CutPlanes.Count > 0 && upper.CutPlanes.Count > 0)
            {
                Polygon lowerExtra = Geo.ConvertPolygon(lower.ExtraPoints);
                Polygon upperExtra = Geo.ConvertPolygon(upper.ExtraPoints);
                if (!PolygonHelpers.IsConvex(Geo.ConvertPolygon(polygonOperation.PolygonOperations(lowerExtra, upperExtra, PolygonOperation.PolygonOperationsEnum.UNION)[0].contourPolygon)))
                {
                    useExtraPoints = true;
                    lowerPoints = lower.ExtraPoints;
                    upperPoints = upper.ExtraPoints;
                }
            }
            Polygon lowerPolygon = Geo.ConvertPolygon(lowerPoints);
            Polygon upperPolygon = Geo.ConvertPolygon(upperPoints);
            List<PolygonOperation.PolygonWithHoles> union = polygonOperation.PolygonOperations(lowerPolygon, upperPolygon, PolygonOperation.PolygonOperationsEnum.UNION);
            plane.RemoveAllPoints();
            foreach (Point point in union[0].contourPolygon.Points)
            {
                plane.AddPoints(new Point[] { point });
            }
            // Removes a middle point lying on the segment between its neighbours, then steps back
            // to recheck; for example, (0,0), (5,0), (10,0) loses (5,0).
            for (int current = 0; current < union[0].contourPolygon.Points.Count; ++current)
            {
                int next = (current + 1) % union[0].contourPolygon.Points.Count;
                int afterNext = (current + 2) % union[0].contourPolygon.Points.Count;
                if (Geo.IsPointInLineSegment2D(union[0].contourPolygon.Points[current] as Point, union[0].contourPolygon.Points[afterNext] as Point, union[0].contourPolygon.Points[next] as Point))
                {
                    union[0].contourPolygon.Points.RemoveAt(next);
                    current--;
                }
            }
            plane.End();
            lower.Outline = Geo.ConvertPolygon(union[0].contourPolygon);
            lower.Outline.Reverse();
            lower.Plate.Delete();
            upper.Plate.Delete();
            // The merged area is the sum of both slopes' areas, which is what WriteArea then
            // writes on the new plate.
            lower.Area += upper.Area;
            CreatePlate(lower);
            TransferCuts(lower.CutPlanes, lower, useExtraPoints);
            TransferCuts(upper.CutPlanes, lower, useExtraPoints);
            // Both edges now refer to the one merged plate instead of the deleted upper plate.
            upper.Plate = lower.Plate;
        }
    }
    /// <summary>
    /// Returns the point where the line through point and other reaches the given Z. Because factor
    /// comes from the same vector it scales, the result lies on that line whichever way the vector
    /// points. For example, from (0,0,0) toward (0,1000,2000), height 500 gives (0,250,500).
    /// </summary>
    private Point GetPointAtHeight(Point point, Point other, double height)
    {
        Point result = new Point(point);
        Vector direction = Geo.GetVectorLineSegment(other, result);
        double factor = (height - result.Z) / direction.Z;
        result.Z = height;
        result.Y += direction.Y * factor;
        result.X += direction.X * factor;
        return result;
    }
    /// <summary>
    /// Sets the two top points of every valid edge, then builds its outline. Each corner's top is a
    /// point 50000 out along the bend axis between the two slopes meeting there, skipping one
    /// invalid edge. That direction is flipped when the point's Z sign differs from the origin's.
    /// The point becomes the next edge's TopStartPoint and this edge's TopEndPoint.
    /// </summary>
    private void CalculateTopPoints(List<PlateEdge> edges)
    {
        Point origin = roofPlatesParams.Origin;
        for (int index = 0; index < edges.Count; ++index)
        {
            if (edges[index].IsInvalid)
                continue;
            int next = (index + 1) % edges.Count;
            if (edges[next].IsInvalid)
            {
                next = (next + 1) % edges.Count;
            }
            Vector axis = edges[index].GetBendAxis(edges[next]).GetNormal();
            Point top = new Point(edges[next].StartPoint);
            top.X += axis.X * infinite;
            top.Y += axis.Y * infinite;
            top.Z += axis.Z * infinite;
            // The sign test treats 0 as both signs. With origin.Z at 0 one half always holds, so
            // the axis is never flipped. With origin.Z at 100, a top at Z -5000 is flipped.
            if (!(Compare.LE(top.Z, 0.0) && Compare.LE(origin.Z, 0.0) || Compare.GE(top.Z, 0.0) && Compare.GE(origin.Z, 0.0)))
            {
                top = new Point(edges[next].StartPoint);
                top.X -= axis.X * infinite;
                top.Y -= axis.Y * infinite;
                top.Z -= axis.Z * infinite;
            }
            edges[next].TopStartPoint = new Point(top);
            edges[index].TopEndPoint = new Point(top);
        }
        foreach (PlateEdge edge in edges)
        {
            if (edge.IsInvalid)
                continue;
            List<Point> intersection = new List<Point>();
            GeometricPlane plane = edge.GetPlane();
            // Both tops are projected onto the edge's own plane. When the lines from start to top
            // start and from end to top end meet as segments on the origin's side, both tops
            // collapse to that point and the slope ends in a peak instead of a ridge segment.
            edge.TopStartPoint = Projection.PointToPlane(edge.TopStartPoint, plane);
            edge.TopEndPoint = Projection.PointToPlane(edge.TopEndPoint, plane);
            if (Intersect.IntersectLineSegmentToLineSegment3D(new LineSegment(edge.StartPoint, edge.TopStartPoint), new LineSegment(edge.EndPoint, edge.TopEndPoint), ref intersection))
            {
                if (Compare.LE(intersection[0].Z, 0.0) && Compare.LE(origin.Z, 0.0) || Compare.GE(intersection[0].Z, 0.0) && Compare.GE(origin.Z, 0.0))
                {
                    edge.TopStartPoint = new Point(intersection[0]);
                    edge.TopEndPoint = new Point(intersection[0]);
                }
            }
            edge.BuildOutline();
        }
    }
    /// <summary>
    /// Applies the recorded cuts as contour changes. Plates of split edges are deleted and set to
    /// null. On every other plate, each active cut shifts its StartPoint in PlatePoints by minus
    /// (PlateDepthValue plus Tolerance); for example, depth 0 and tolerance 12 give -12. It then
    /// copies all PlatePoints positions into the contour by index, modifies the plate and deletes
    /// the cut plane. A failing cut is skipped silently.
    /// </summary>
    private void FinishCuts(List<PlateEdge> edges)
    {
        foreach (PlateEdge edge in edges)
        {
            if (edge.IsSplit)
            {
                if (edge.Plate != null)
                {
                    edge.Plate.Delete();
                }
                edge.Plate = null;
                continue;
            }
            if (edge.Plate == null || edge.IsInvalid)
                continue;
            SetPlane plane = new SetPlane(roofPlatesParams.Model);
            foreach (Point point in edge.PlatePoints)
            {
                plane.AddPoints(new Point[] { point });
            }
            plane.Begin(edge.GetCoordinateSystem());
            foreach (PlateEdge.CutPlaneInfo cut in edge.CutPlanes)
            {
                if (!cut.IsActive)
                    continue;
                edge.Plate.Select();
                try
                {
                    List<double> heights = new List<double>();
                    foreach (Point point in edge.PlatePoints)
                    {
                        // Reference comparison works because each cut's StartPoint is one of the
                        // edge's PlatePoints objects, taken from that list when the cut was
                        // recorded.
                        if (ReferenceEquals(point, cut.StartPoint))
                        {
                            heights.Add(-(roofPlatesParams.PlateDepthValue + roofPlatesParams.Tolerance));
                        }
                        else
                        {
                            heights.Add(0.0);
                        }
                    }
                    PolygonHelpers.ShiftEdgePoints(edge.PlatePoints, roofPlatesParams.Model, heights);
                    for (int index = 0; index < edge.Plate.Contour.ContourPoints.Count; ++index)
                    {
                        ContourPoint contourPoint = edge.Plate.Contour.ContourPoints[index] as ContourPoint;
                        Geo.CopyPointPosition(contourPoint, edge.PlatePoints[index]);
                        plane.AddPoints(new Point[] { contourPoint });
                    }
                    edge.Plate.Modify();
                    cut.DeleteCutPlane();
                }
                catch { }
            }
            plane.End();
        }
    }
    /// <summary>
    /// Rotates a point about the X axis by an angle in radians, leaving X as is; for example,
    /// (0,100,0) rotated by 90 degrees becomes (0,0,100).
    /// </summary>
    private Point CalculationXAxisRotation(Point point, double angle)
    {
        return new Point(point)
        {
            Y = Math.Cos(angle) * point.Y - Math.Sin(angle) * point.Z,
            Z = Math.Sin(angle) * point.Y + Math.Cos(angle) * point.Z
        };
    }
    /// <summary>
    /// Rotates a point about the Z axis by an angle in radians, leaving Z as is; for example,
    /// (1000,0,0) rotated by 45 degrees becomes (707.1, 707.1, 0).
    /// </summary>
    private Point CalculationZAxisRotation(Point point, double angle)
    {
        return new Point(point)
        {
            X = Math.Cos(angle) * point.X - Math.Sin(angle) * point.Y,
            Y = Math.Sin(angle) * point.X + Math.Cos(angle) * point.Y
        };
    }
    /// <summary>
    /// Points count as the same when their distance in plan is under 10 units. Every corner match
    /// in the class uses this test, often after rounding coordinates to whole units.
    /// </summary>
    private bool IsSamePoint2D(Point first, Point second)
    {
        return Compare.LT(Geo.GetDistanceBeetveenTwoPoints2D(first, second), 10.0);
    }
    /// <summary>
    /// Free-apex roof. When ApexY is above a positive Level1MaxHAp, the lower ring is cut at that
    /// level and a second ring is built on the points at that level, running either to a computed
    /// apex or as ordinary slopes. Otherwise a single ring is built, with its side slope angles
    /// derived from the apex.
    /// </summary>
    private void CreatePlatesWithApex(List<PlateEdge> edges, List<PlateEdge> upperEdges)
    {
        List<Point> roofPoints = roofPlatesParams.Points;
        Model model = roofPlatesParams.Model;
        double level = roofPlatesParams.Level1MaxHAp;
        if (Compare.GT(roofPlatesParams.ApexY, level) && Compare.GT(level, 0.0))
        {
            edges.AddRange(CreateEdges(roofPoints, roofPlatesParams.AngleEdge11, roofPlatesParams.AngleEdge12Ap, roofPlatesParams.AngleEdge13, roofPlatesParams.AngleEdge14Ap));
            CreateSlopes(edges, level);
            List<Point> levelPoints = new List<Point>();
            foreach (PlateEdge edge in edges)
            {
                if (edge.IsInvalid)
                    continue;
                foreach (Point point in edge.Outline)
                {
                    // Collects the distinct outline points lying exactly at the level. Their
                    // count, 3 or 4, decides the shape of the upper ring.
                    if (Compare.EQ(point.Z, level))
                    {
                        bool exists = false;
                        foreach (Point levelPoint in levelPoints)
                        {
                            if (Geo.CompareTwoPoints3D(point, levelPoint))
                            {
                                exists = true;
                                break;
                            }
                        }
                        if (!exists)
                        {
                            levelPoints.Add(point);
                        }
                    }
                }
            }
            bool noApex = true;
            Point apex = new Point(0.0, 0.0, 0.0);
            int lastIndex = levelPoints.Count - 1;
            if (levelPoints.Count == 3)
            {
                // Three level points with a triangular first slope: upper edge 0 is a placeholder
                // with no points, and the other three follow the level points, all at AngleEdge21.
                if (edges[0].Outline.Count == 3)
                {
                    double height = roofPlatesParams.ApexY - level;
                    double apexShift = roofPlatesParams.ApexX - Math.Abs(levelPoints[1].X - roofPoints[1].X);
                    double cornerAngle = Geo.GetAngle3D(levelPoints[0], levelPoints[1], levelPoints[lastIndex]);
                    // The apex lies on a line set in from the level points by the run of
                    // AngleEdge21 over the remaining height, lengthened by the corner's sine. For
                    // example, a height of 2000 at 45 degrees runs 2000, and at a 90 degree corner
                    // the shift is also 2000. apexShift is ApexX reduced by the X distance the
                    // level point has moved in from corner 1.
                    double shift = height / Math.Tan(roofPlatesParams.AngleEdge21 * pelnovel.Constants.DEG_TO_RAD) / Math.Sin(cornerAngle);
                    Point first = Geo.MovePointOnLine(levelPoints[0], levelPoints[1], shift);
                    Point second = Geo.MovePointOnLine(levelPoints[0], levelPoints[lastIndex], shift);
                    Point projected = Projection.PointToLine(Geo.MovePointOnLine(levelPoints[1], levelPoints[0], apexShift), new Line(first, second));
                    apex = new Point(projected.X, projected.Y, projected.Z + height);
                    noApex = false;
                    upperEdges.Add(new PlateEdge(null, null, roofPlatesParams.AngleEdge21, model));
                    upperEdges.Add(new PlateEdge(levelPoints[0], levelPoints[1], roofPlatesParams.AngleEdge21, model));
                    upperEdges.Add(new PlateEdge(levelPoints[1], levelPoints[2], roofPlatesParams.AngleEdge21, model));
                    upperEdges.Add(new PlateEdge(levelPoints[lastIndex], levelPoints[0], roofPlatesParams.AngleEdge21, model));
                }
                else
                {
                    // Three level points otherwise: the apex is still computed, but only to derive
                    // the side slope angles. noApex stays true here, so the upper ring is built as
                    // ordinary slopes, with edge 2 as the placeholder.
                    double height = roofPlatesParams.ApexY - level;
                    double apexShift = roofPlatesParams.ApexX - Math.Abs(levelPoints[1].X - roofPoints[1].X);
                    double startAngle = Geo.GetAngle3D(levelPoints[0], levelPoints[1], levelPoints[lastIndex]);
                    double endAngle = Geo.GetAngle3D(levelPoints[1], levelPoints[0], levelPoints[2]);
                    double run = height / Math.Tan(roofPlatesParams.AngleEdge21 * pelnovel.Constants.DEG_TO_RAD);
                    double startShift = run / Math.Sin(startAngle);
                    double endShift = run / Math.Sin(endAngle);
                    Point first = Geo.MovePointOnLine(levelPoints[1], levelPoints[2], endShift);
                    Point second = Geo.MovePointOnLine(levelPoints[0], levelPoints[lastIndex], startShift);
                    Point projected = Projection.PointToLine(Geo.MovePointOnLine(levelPoints[1], levelPoints[0], apexShift), new Line(first, second));
                    apex = new Point(projected.X, projected.Y, projected.Z + height);
                    double rightAngle = GetSlopeAngle(levelPoints[1], levelPoints[2], apex);
                    double leftAngle = GetSlopeAngle(levelPoints[lastIndex], levelPoints[0], apex);
                    upperEdges.Add(new PlateEdge(levelPoints[0], levelPoints[1], roofPlatesParams.AngleEdge21, model));
                    upperEdges.Add(new PlateEdge(levelPoints[1], levelPoints[2], rightAngle, model));
                    upperEdges.Add(new PlateEdge(null, null, roofPlatesParams.AngleEdge23, model));
                    upperEdges.Add(new PlateEdge(levelPoints[lastIndex], levelPoints[0], leftAngle, model));
                }
            }
            else if (levelPoints.Count == 4)
            {
                // Four level points form a full upper quadrilateral. The apex is placed as in the
                // single-ring case, and IsAngleCompatible on edges 0 and 2 decides whether
                // ordinary slopes are used instead.
                double height = roofPlatesParams.ApexY - level;
                double apexShift = roofPlatesParams.ApexX - Math.Abs(levelPoints[1].X - roofPoints[1].X);
                double startAngle = Geo.GetAngle3D(levelPoints[0], levelPoints[1], levelPoints[lastIndex]);
                double endAngle = Geo.GetAngle3D(levelPoints[1], levelPoints[0], levelPoints[2]);
                double run = height / Math.Tan(roofPlatesParams.AngleEdge21 * pelnovel.Constants.DEG_TO_RAD);
                double startShift = run / Math.Sin(startAngle);
                double endShift = run / Math.Sin(endAngle);
                Point first = Geo.MovePointOnLine(levelPoints[1], levelPoints[2], endShift);
                Point second = Geo.MovePointOnLine(levelPoints[0], levelPoints[lastIndex], startShift);
                Point projected = Projection.PointToLine(Geo.MovePointOnLine(levelPoints[1], levelPoints[0], apexShift), new Line(first, second));
                apex = new Point(projected.X, projected.Y, projected.Z + height);
                double rightAngle = GetSlopeAngle(levelPoints[1], levelPoints[2], apex);
                double leftAngle = GetSlopeAngle(levelPoints[lastIndex], levelPoints[0], apex);
                upperEdges.Add(new PlateEdge(levelPoints[0], levelPoints[1], roofPlatesParams.AngleEdge21, model));
                upperEdges.Add(new PlateEdge(levelPoints[1], levelPoints[2], rightAngle, model));
                upperEdges.Add(new PlateEdge(levelPoints[2], levelPoints[lastIndex], roofPlatesParams.AngleEdge23, model));
                upperEdges.Add(new PlateEdge(levelPoints[lastIndex], levelPoints[0], leftAngle, model));
                noApex = upperEdges[0].IsAngleCompatible(upperEdges[2], height);
            }
            else
            {
                // Any other count, including none, gives four upper edges with no points at angle
                // 0.
                upperEdges.Add(new PlateEdge(null, null, 0.0, model));
                upperEdges.Add(new PlateEdge(null, null, 0.0, model));
                upperEdges.Add(new PlateEdge(null, null, 0.0, model));
                upperEdges.Add(new PlateEdge(null, null, 0.0, model));
            }
            // Each upper edge is tied to the lower edge at the same index, as its NextEdge one way
            // and its EndNeighbor the other; CutUpperJoint and CutLowerJoint follow these links.
            edges[0].NextEdge = upperEdges[0];
            edges[1].NextEdge = upperEdges[1];
            edges[2].NextEdge = upperEdges[2];
            edges[3].NextEdge = upperEdges[3];
            upperEdges[0].EndNeighbor = edges[0];
            upperEdges[1].EndNeighbor = edges[1];
            upperEdges[2].EndNeighbor = edges[2];
            upperEdges[3].EndNeighbor = edges[3];
            // The same ring links and in-line merge as in CreateEdges, but the merge runs only
            // between edges that are both valid.
            for (int index = 0; index < upperEdges.Count; ++index)
            {
                int next = (index + 1) % edges.Count;
                upperEdges[index].PreviousEdge = upperEdges[next];
                upperEdges[next].StartNeighbor = upperEdges[index];
                if (!upperEdges[index].IsInvalid && !upperEdges[next].IsInvalid && Geo.IsPointInLineSegment2D(upperEdges[index].StartPoint, upperEdges[next].EndPoint, upperEdges[index].EndPoint))
                {
                    Geo.CopyPointPosition(upperEdges[index].EndPoint, upperEdges[next].EndPoint);
                    upperEdges[next].IsInvalid = true;
                }
            }
            CalculateTopPoints(upperEdges);
            if (noApex)
            {
                CreateSlopes(upperEdges, -1.0);
                return;
            }
            CreateApexSlopes(upperEdges, apex);
        }
        else
        {
            // Single ring: the run is ApexY over tan(AngleEdge11); for example, 3000 at 30 degrees
            // runs about 5196. Dividing by the sine of each front corner moves points along the
            // sides so their perpendicular distance from the front edge equals that run, about
            // 6000 at a 60 degree corner. The apex is the point ApexX along the front edge from
            // corner 1, projected onto the line between those points and raised by ApexY.
            double startAngle = Geo.GetAngle3D(roofPoints[0], roofPoints[1], roofPoints[3]);
            double endAngle = Geo.GetAngle3D(roofPoints[1], roofPoints[0], roofPoints[2]);
            double run = roofPlatesParams.ApexY / Math.Tan(roofPlatesParams.AngleEdge11 * pelnovel.Constants.DEG_TO_RAD);
            double startShift = run / Math.Sin(startAngle);
            double endShift = run / Math.Sin(endAngle);
            Point first = Geo.MovePointOnLine(roofPoints[1], roofPoints[2], endShift);
            Point second = Geo.MovePointOnLine(roofPoints[0], roofPoints[3], startShift);
            Point projected = Projection.PointToLine(Geo.MovePointOnLine(roofPoints[1], roofPoints[0], roofPlatesParams.ApexX), new Line(first, second));
            Point apex = new Point(projected.X, projected.Y, projected.Z + roofPlatesParams.ApexY);
            double rightAngle = GetSlopeAngle(roofPoints[1], roofPoints[2], apex);
            double leftAngle = GetSlopeAngle(roofPoints[3], roofPoints[0], apex);
            edges.AddRange(CreateEdges(roofPoints, roofPlatesParams.AngleEdge11, rightAngle, roofPlatesParams.AngleEdge13, leftAngle));
            // When IsAngleCompatible accepts the front and back slopes, ordinary slopes are built,
            // cut at Level1MaxHAp only if it is above 0. Otherwise all four slopes rise to the
            // apex.
            if (edges[0].IsAngleCompatible(edges[2], roofPlatesParams.ApexY))
            {
                CreateSlopes(edges, level);
                return;
            }
            CreateApexSlopes(edges, apex);
        }
    }
    /// <summary>
    /// Fixed-apex roof: the lower ring is cut at Level1MaxH when it is above 0, and an upper ring
    /// starts from the cut lines with the AngleEdge21 to AngleEdge24 settings. Each valid upper
    /// edge's end is moved to the next valid edge's start to close the ring at the corners. If no
    /// lower slope reached the level, every upper edge is invalid and nothing more is built.
    /// </summary>
    private void CreatePlatesWithoutApex(List<PlateEdge> edges, List<PlateEdge> upperEdges)
    {
        edges.AddRange(CreateEdges(roofPlatesParams.Points, roofPlatesParams.AngleEdge11, roofPlatesParams.AngleEdge12, roofPlatesParams.AngleEdge13, roofPlatesParams.AngleEdge14));
        CreateSlopes(edges, roofPlatesParams.Level1MaxH);
        if (!Compare.GT(roofPlatesParams.Level1MaxH, 0.0))
            return;
        upperEdges.Add(CreateUpperEdge(edges[0], roofPlatesParams.AngleEdge21, roofPlatesParams.Level1MaxH));
        upperEdges.Add(CreateUpperEdge(edges[1], roofPlatesParams.AngleEdge22, roofPlatesParams.Level1MaxH));
        upperEdges.Add(CreateUpperEdge(edges[2], roofPlatesParams.AngleEdge23, roofPlatesParams.Level1MaxH));
        upperEdges.Add(CreateUpperEdge(edges[3], roofPlatesParams.AngleEdge24, roofPlatesParams.Level1MaxH));
        for (int index = 0; index < upperEdges.Count; ++index)
        {
            int next = (index + 1) % upperEdges.Count;
            if (!upperEdges[index].IsInvalid && !upperEdges[next].IsInvalid)
            {
                upperEdges[index].EndPoint = new Point(upperEdges[next].StartPoint);
            }
            upperEdges[index].PreviousEdge = upperEdges[next];
            upperEdges[next].StartNeighbor = upperEdges[index];
        }
        if (upperEdges[0].IsInvalid && upperEdges[1].IsInvalid && upperEdges[2].IsInvalid && upperEdges[3].IsInvalid)
            return;
        CalculateTopPoints(upperEdges);
        CreateSlopes(upperEdges, -1.0);
    }
    /// <summary>
    /// Cuts each outline at a level equal to the first edge's start Z plus maxHeight, treating
    /// Outline[1] and Outline[2] as the tops over StartPoint and EndPoint. A top above the level is
    /// pulled down along its side line. When only the other top is above, a point at the level is
    /// added on the top line between them. IsProcessed and IsClosed record that the start or end
    /// side reached the level.
    /// </summary>
    private void CutAtHeight(List<PlateEdge> edges, double maxHeight)
    {
        double level = edges[0].StartPoint.Z + maxHeight;
        foreach (PlateEdge edge in edges)
        {
            List<Point> extraPoints = new List<Point>(2);
            extraPoints.Add(new Point(edge.Outline[1]));
            extraPoints.Add(new Point(edge.Outline[2]));
            // Example at level 3000, with Outline[1] at 1000 and Outline[2] at 5000. The start
            // side gets a new point at 3000 on the top line, and the end top is pulled down to
            // 3000 on the end side line. The outline becomes start, top start, new point, lowered
            // end top, end.
            if (Compare.GT(edge.Outline[1].Z, level))
            {
                edge.Outline[1] = GetPointAtHeight(edge.StartPoint, edge.Outline[1], level);
                extraPoints[1] = null;
                edge.IsProcessed = true;
            }
            else if (Compare.GT(edge.Outline[2].Z, level))
            {
                extraPoints[1] = GetPointAtHeight(edge.Outline[1], edge.Outline[2], level);
                edge.IsProcessed = true;
            }
            else
            {
                extraPoints[1] = null;
            }
            if (Compare.GT(edge.Outline[2].Z, level))
            {
                edge.Outline[2] = GetPointAtHeight(edge.EndPoint, edge.Outline[2], level);
                extraPoints[0] = null;
                edge.IsClosed = true;
            }
            else if (Compare.GT(extraPoints[0].Z, level))
            {
                extraPoints[0] = GetPointAtHeight(edge.Outline[2], extraPoints[0], level);
                edge.IsClosed = true;
            }
            else
            {
                extraPoints[0] = null;
            }
            // extraPoints[0] is inserted first and extraPoints[1] at the same index, which places
            // extraPoints[1] before it and keeps the outline in walking order.
            if (extraPoints[0] != null)
            {
                edge.Outline.Insert(2, extraPoints[0]);
            }
            if (extraPoints[1] != null)
            {
                edge.Outline.Insert(2, extraPoints[1]);
            }
        }
    }
    /// <summary>
    /// True when the four corners cannot form a plate: not exactly four points, any two coinciding,
    /// any corner in line with its two neighbours, or opposite sides crossing as in a bow-tie (side
    /// 0-1 with 2-3, and side 0-3 with 1-2).
    /// </summary>
    private bool IsDegenerate(List<Point> points)
    {
        bool invalid = points.Count != 4;
        if (!invalid)
        {
            invalid |= Geo.CompareTwoPoints3D(points[0], points[1]);
            invalid |= Geo.CompareTwoPoints3D(points[0], points[2]);
            invalid |= Geo.CompareTwoPoints3D(points[0], points[3]);
            invalid |= Geo.CompareTwoPoints3D(points[1], points[2]);
            invalid |= Geo.CompareTwoPoints3D(points[1], points[3]);
            invalid |= Geo.CompareTwoPoints3D(points[2], points[3]);
        }
        if (!invalid)
        {
            // Corner 1 is tested against the line through corners 0 and 2, and so on round the
            // loop. The line is infinite, so a corner that is in line but beyond its neighbours is
            // rejected as well.
            invalid |= IsPointOnLine(points[0], points[2], points[1]);
            invalid |= IsPointOnLine(points[1], points[3], points[2]);
            invalid |= IsPointOnLine(points[2], points[0], points[3]);
            invalid |= IsPointOnLine(points[3], points[1], points[0]);
        }
        // Returns early, so the crossing tests run only on four distinct corners with no three in
        // line.
        if (invalid)
        {
            return invalid;
        }
        List<Point> intersection = new List<Point>();
        invalid |= Intersect.IntersectLineSegmentToLineSegment3D(points[0], points[1], points[2], points[3], ref intersection);
        invalid |= Intersect.IntersectLineSegmentToLineSegment3D(points[0], points[3], points[1], points[2], ref intersection);
        return invalid;
    }
}
