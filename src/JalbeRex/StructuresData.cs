/*
 * Holds the dialog values of the roof plug-in. The host fills each public field from the attribute
 * named in its StructuresField attribute and hands the object to CSRoofPlatesm024Plugin's
 * constructor. The attribute name string, not the C# field name, links a field to its saved value,
 * so changing the string breaks that link. Each field's type (int, double or string) has to match
 * the kind of value stored under that name.
 */
using Tekla.Structures.Plugins;

namespace JalbeRex
{
    /// <summary>
    /// Every field here is a plain public field without logic, so any checking of the values is
    /// left to the code that reads them.
    /// </summary>
    public class StructuresData
    {
        /// <summary>
        /// This int is the first of several Type… fields stored as integers. Which integer selects
        /// which option is decided by the code that reads it, not here.
        /// </summary>
        [StructuresField("TypeOfAngles")]
        public int TypeOfAngles;
        /// <summary>
        /// AngleEdge11 to AngleEdge14 and AngleEdge21 to AngleEdge24 form two sets of four,
        /// numbered by their last digit 1 to 4.
        /// </summary>
        [StructuresField("AngleEdge11")]
        public double AngleEdge11;
        [StructuresField("AngleEdge12")]
        public double AngleEdge12;
        [StructuresField("AngleEdge13")]
        public double AngleEdge13;
        [StructuresField("AngleEdge14")]
        public double AngleEdge14;
        [StructuresField("AngleEdge21")]
        public double AngleEdge21;
        [StructuresField("AngleEdge22")]
        public double AngleEdge22;
        [StructuresField("AngleEdge23")]
        public double AngleEdge23;
        [StructuresField("AngleEdge24")]
        public double AngleEdge24;
        /// <summary>
        /// Level1MaxH has a counterpart ending in "Ap" further down, as do AngleEdge12,
        /// AngleEdge14, TypeOfAboveDist and AboveDistance.
        /// </summary>
        [StructuresField("Level1MaxH")]
        public double Level1MaxH;
        /// <summary>
        /// OffsetE1 to OffsetE4 continue the same four-way numbering, with one value per digit.
        /// </summary>
        [StructuresField("OffsetE1")]
        public double OffsetE1;
        [StructuresField("OffsetE2")]
        public double OffsetE2;
        [StructuresField("OffsetE3")]
        public double OffsetE3;
        [StructuresField("OffsetE4")]
        public double OffsetE4;
        [StructuresField("AboveDistance")]
        public double AboveDistance;
        [StructuresField("TypeOfAboveDist")]
        public int TypeOfAboveDist;
        /// <summary>
        /// ApexType, ApexX and ApexY start the group whose other members carry the "Ap" suffix.
        /// </summary>
        [StructuresField("ApexType")]
        public int ApexType;
        [StructuresField("ApexX")]
        public double ApexX;
        [StructuresField("ApexY")]
        public double ApexY;
        [StructuresField("Level1MaxHAp")]
        public double Level1MaxHAp;
        [StructuresField("AngleEdge12Ap")]
        public double AngleEdge12Ap;
        [StructuresField("AngleEdge14Ap")]
        public double AngleEdge14Ap;
        [StructuresField("TypeOfAboveDistAp")]
        public int TypeOfAboveDistAp;
        [StructuresField("AboveDistanceAp")]
        public double AboveDistanceAp;
        /// <summary>
        /// HangOverType is a single value; HangOverType1a to HangOverType4d pair the digits 1 to 4
        /// with the letters a to d, which is the same 1-to-4 / A-to-D pairing the plug-in uses for
        /// its edge numbering.
        /// </summary>
        [StructuresField("HangOverType")]
        public int HangOverType;
        [StructuresField("HangOverType1a")]
        public int HangOverType1a;
        [StructuresField("HangOverType2b")]
        public int HangOverType2b;
        [StructuresField("HangOverType3c")]
        public int HangOverType3c;
        [StructuresField("HangOverType4d")]
        public int HangOverType4d;
        /// <summary>
        /// HangOverA to HangOverD are the double values that go with the lettered HangOverType
        /// fields.
        /// </summary>
        [StructuresField("HangOverA")]
        public double HangOverA;
        [StructuresField("HangOverB")]
        public double HangOverB;
        [StructuresField("HangOverC")]
        public double HangOverC;
        [StructuresField("HangOverD")]
        public double HangOverD;
        /// <summary>
        /// The Pl… fields from here on are strings, except the start numbers, PlDepthValue and
        /// PlDepth, whose C# types differ.
        /// </summary>
        [StructuresField("PlProfile")]
        public string PlProfile;
        /// <summary>
        /// Prefix and start number come in two numbered pairs, 1 and 2, and each pair must keep the
        /// same suffix.
        /// </summary>
        [StructuresField("PlPrefix1")]
        public string PlPrefix1;
        [StructuresField("PlStartNumber1")]
        public int PlStartNumber1;
        [StructuresField("PlPrefix2")]
        public string PlPrefix2;
        [StructuresField("PlStartNumber2")]
        public int PlStartNumber2;
        [StructuresField("PlMaterial")]
        public string PlMaterial;
        [StructuresField("PlName")]
        public string PlName;
        [StructuresField("PlClass")]
        public string PlClass;
        [StructuresField("PlComment")]
        public string PlComment;
        [StructuresField("PlDepthValue")]
        public double PlDepthValue;
        /// <summary>
        /// MinimalAngle and MaximalAngle are doubles like the edge angles, but no check in this
        /// class keeps the minimum below the maximum.
        /// </summary>
        [StructuresField("MinimalAngle")]
        public double MinimalAngle;
        [StructuresField("MaximalAngle")]
        public double MaximalAngle;
        [StructuresField("AssName")]
        public string AssName;
        [StructuresField("PlDepth")]
        public int PlDepth;
        [StructuresField("TypeOfCreate")]
        public int TypeOfCreate;
        /// <summary>
        /// UDAAreaWrite is an int stored next to the string UDAArea.
        /// </summary>
        [StructuresField("UDAAreaWrite")]
        public int UDAAreaWrite;
        [StructuresField("UDAArea")]
        public string UDAArea;
        /// <summary>
        /// JoinPlates and FitPlates are stored as ints.
        /// </summary>
        [StructuresField("JoinPlates")]
        public int JoinPlates;
        [StructuresField("FitPlates")]
        public int FitPlates;
        /// <summary>
        /// Five UDA triples follow, each with a name string, an int type and a value string,
        /// numbered 1 to 5. The number suffix is what ties the three fields of a triple together.
        /// </summary>
        [StructuresField("UDAName1")]
        public string UDAName1;
        [StructuresField("UDAType1")]
        public int UDAType1;
        [StructuresField("UDAValue1")]
        public string UDAValue1;
        [StructuresField("UDAName2")]
        public string UDAName2;
        [StructuresField("UDAType2")]
        public int UDAType2;
        [StructuresField("UDAValue2")]
        public string UDAValue2;
        [StructuresField("UDAName3")]
        public string UDAName3;
        [StructuresField("UDAType3")]
        public int UDAType3;
        [StructuresField("UDAValue3")]
        public string UDAValue3;
        [StructuresField("UDAName4")]
        public string UDAName4;
        [StructuresField("UDAType4")]
        public int UDAType4;
        [StructuresField("UDAValue4")]
        public string UDAValue4;
        [StructuresField("UDAName5")]
        public string UDAName5;
        [StructuresField("UDAType5")]
        public int UDAType5;
        [StructuresField("UDAValue5")]
        public string UDAValue5;
    }
}
