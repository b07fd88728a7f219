/*
 * Turns the roof plate plugin's raw settings, passed in as a StructuresData object, into typed
 * values with fallbacks filled in, and holds the four picked input points. The constructor copies
 * each setting, maps integer codes to enums and flags, builds five UserAttribute entries and then
 * calls SetDefaults. SetDefaults replaces every value the plugin reports as default with a fixed
 * fallback, fills paired edge angles from each other and, in slope mode, turns percent slopes into
 * degrees. LoadInputPoints must run afterwards: it copies exactly four points and derives ApexX
 * from the first two when none was given. IsValid starts true and is cleared when the inputs are
 * missing, are not four, or fail to load; nothing here sets it back to true.
 */
using System;
using pelnovel;
using JalbeRex;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;

class RoofPlateModel
{
    #region Prywatne składniki

    /// <summary>
    /// Holds the list last passed to LoadInputPoints, stored before it is checked, so a rejected
    /// list still replaces the earlier one.
    /// </summary>
    private List<PluginBase.InputDefinition> inputDefinitions;
    private CSRoofPlatesm024Plugin plugin;
    /// <summary>
    /// Raw settings object from the constructor; the typed properties copy its values once, so
    /// later changes to its fields do not reach them.
    /// </summary>
    public StructuresData PluginData;
    private Point origin;
    private List<Point> points;
    private bool pointsReversed;
    private bool isValid;
    private Model model;
    private double tolerance;
    private double aboveDistance;
    private double aboveDistanceAp;
    private double angleEdge11;
    private double angleEdge12;
    private double angleEdge12Ap;
    private double angleEdge13;
    private double angleEdge14;
    private double angleEdge14Ap;
    private double angleEdge21;
    private double angleEdge22;
    private double angleEdge23;
    private double angleEdge24;
    private RoofPlateModel.ApexMode2 apexMode;
    private double apexX;
    private double apexY;
    private double level1MaxH;
    private double level1MaxHAp;
    private double offsetE1;
    private double offsetE2;
    private double offsetE3;
    private double offsetE4;
    private bool aboveDistIsRelative;
    private bool aboveDistApIsRelative;
    private bool usesSlopeAngles;
    private double hangOverA;
    private double hangOverB;
    private double hangOverC;
    private double hangOverD;
    private int hangOverType;
    private int hangOverType1a;
    private int hangOverType2b;
    private int hangOverType3c;
    private int hangOverType4d;
    private string assemblyName;
    private string plateComment;
    private Position.DepthEnum plateDepth;
    private double plateDepthValue;
    private bool fitPlates;
    private bool joinPlates;
    private string plateMaterial;
    private double maximalAngle;
    private double minimalAngle;
    private string plateName;
    private string plateClass;
    private string platePrefix1;
    private string platePrefix2;
    private string plateProfile;
    private int plateStartNumber1;
    private int plateStartNumber2;
    private RoofPlateModel.CreateMode2 createMode;
    private string udaArea;
    private bool writeArea;
    private List<RoofPlateModel.UserAttribute> userDefinedAttributes;
    
    #endregion

    #region Konstruktory

    /// <summary>
    /// Konstruktor
    /// </summary>
    public RoofPlateModel(CSRoofPlatesm024Plugin plugin, StructuresData data)
    {
        // Every assignment in this constructor must finish before SetDefaults runs at the end,
        // because SetDefaults reads these values and rewrites them in place.
        this.PluginData = data;
        // A new Tekla Structures Model handle is created for every instance of this class.
        this.Model = new Model();
        // Points stays null until LoadInputPoints accepts a list of exactly four inputs.
        this.Points = null;
        
        this.plugin = plugin;
        // Tolerance is fixed at 10 and not read from data; only its public setter can change it.
        this.Tolerance = 10;
        // Code 0 selects slope input, where the angle fields hold percent slopes that SetDefaults
        // converts; any other code leaves the angle values unconverted.
        this.UsesSlopeAngles = data.TypeOfAngles == 0;
        this.AngleEdge11 = data.AngleEdge11;
        this.AngleEdge12 = data.AngleEdge12;
        this.AngleEdge13 = data.AngleEdge13;
        this.AngleEdge14 = data.AngleEdge14;
        this.AngleEdge21 = data.AngleEdge21;
        this.AngleEdge22 = data.AngleEdge22;
        this.AngleEdge23 = data.AngleEdge23;
        this.AngleEdge24 = data.AngleEdge24;
        this.Level1MaxH = data.Level1MaxH;
        this.OffsetE1 = data.OffsetE1; // Odsunięcie A
        this.OffsetE2 = data.OffsetE2; // Odsunięcie B
        this.OffsetE3 = data.OffsetE3; // Odsunięcie C
        this.OffsetE4 = data.OffsetE4; // Odsunięcie D
        this.AboveDistance = data.AboveDistance;
        // Only code 1 makes the distance relative; 0 and every other code give false. The Ap flag
        // below follows the same rule.
        this.AboveDistIsRelative = data.TypeOfAboveDist == 1;
        // Codes outside 0 and 1 fall back to ApexFixed, the same result as code 0.
        switch (data.ApexType)
        {
            case 0:
                {
                    this.ApexMode = RoofPlateModel.ApexMode2.ApexFixed;
                    break;
                }
            case 1:
                {
                    this.ApexMode = RoofPlateModel.ApexMode2.ApexFree;
                    break;
                }
            default:
                {
                    this.ApexMode = RoofPlateModel.ApexMode2.ApexFixed;
                    break;
                }
        }
        // ApexX is kept as given here; a default or negative value is replaced only in
        // LoadInputPoints, once the points are known.
        this.ApexX = data.ApexX;
        this.ApexY = data.ApexY;
        this.Level1MaxHAp = data.Level1MaxHAp;
        this.AngleEdge12Ap = data.AngleEdge12Ap;
        this.AngleEdge14Ap = data.AngleEdge14Ap;
        this.AboveDistApIsRelative = data.TypeOfAboveDistAp == 1;
        this.AboveDistanceAp = data.AboveDistanceAp;
        this.HangOverType = data.HangOverType;
        this.HangOverType1a = data.HangOverType1a;
        this.HangOverType2b = data.HangOverType2b;
        this.HangOverType3c = data.HangOverType3c;
        this.HangOverType4d = data.HangOverType4d;
        this.HangOverA = data.HangOverA;
        this.HangOverB = data.HangOverB;
        this.HangOverC = data.HangOverC;
        this.HangOverD = data.HangOverD;
        // CreateSingle is the result for TypeOfCreate 0 and for any code not matched below. The
        // codes do not follow the enum order (code 1 gives CreateNone, which is enum value 0), so
        // TypeOfCreate must never be cast straight to CreateMode2.
        this.CreateMode = RoofPlateModel.CreateMode2.CreateSingle;
        this.PlateProfile = data.PlProfile;
        this.PlatePrefix1 = data.PlPrefix1;
        this.PlateStartNumber1 = data.PlStartNumber1;
        this.PlatePrefix2 = data.PlPrefix2;
        this.PlateStartNumber2 = data.PlStartNumber2;
        this.PlateMaterial = data.PlMaterial;
        this.PlateName = data.PlName;
        this.PlateClass = data.PlClass;
        this.PlateComment = data.PlComment;
        this.PlateDepthValue = data.PlDepthValue;
        // MIDDLE is the fallback for every PlDepth code other than 1 and 2; SetDefaults still
        // overrides it with BEHIND in ApexFree mode.
        this.PlateDepth = Position.DepthEnum.MIDDLE;
        this.MinimalAngle = data.MinimalAngle;
        this.MaximalAngle = data.MaximalAngle;
        this.AssemblyName = data.AssName;
        if (data.PlDepth == 1)
        {
            this.PlateDepth = Position.DepthEnum.FRONT;
        }
        else if (data.PlDepth == 2)
        {
            this.PlateDepth = Position.DepthEnum.BEHIND;
        }
        if (data.TypeOfCreate == 1)
        {
            this.CreateMode = RoofPlateModel.CreateMode2.CreateNone;
        }
        else if (data.TypeOfCreate == 2)
        {
            this.CreateMode = RoofPlateModel.CreateMode2.CreateMultiple;
        }
        else if (data.TypeOfCreate == 3)
        {
            this.CreateMode = RoofPlateModel.CreateMode2.CreateRepeated;
        }
        else if (data.TypeOfCreate == 4)
        {
            this.CreateMode = RoofPlateModel.CreateMode2.CreateAll;
        }
        // Writing is on for every code except 1, the reverse of the relative-distance flags above.
        this.WriteArea = data.UDAAreaWrite != 1;
        this.UdaArea = data.UDAArea;
        // JoinPlates and FitPlates treat code 0 as on and any other value as off.
        this.JoinPlates = data.JoinPlates == 0;
        this.FitPlates = data.FitPlates == 0;
        // There are always five entries, one per UDA slot; a slot with a default or empty name or
        // value, or a default type, is still added but marked invalid, so ApplyUserProperties
        // skips it.
        this.UserDefinedAttributes = new List<RoofPlateModel.UserAttribute>();
        this.UserDefinedAttributes.Add(new RoofPlateModel.UserAttribute(data.UDAName1, data.UDAType1, data.UDAValue1, this.plugin));
        this.UserDefinedAttributes.Add(new RoofPlateModel.UserAttribute(data.UDAName2, data.UDAType2, data.UDAValue2, this.plugin));
        this.UserDefinedAttributes.Add(new RoofPlateModel.UserAttribute(data.UDAName3, data.UDAType3, data.UDAValue3, this.plugin));
        this.UserDefinedAttributes.Add(new RoofPlateModel.UserAttribute(data.UDAName4, data.UDAType4, data.UDAValue4, this.plugin));
        this.UserDefinedAttributes.Add(new RoofPlateModel.UserAttribute(data.UDAName5, data.UDAType5, data.UDAValue5, this.plugin));
        
        // IsValid is set before SetDefaults, which never changes it; only LoadInputPoints can
        // clear it afterwards.
        this.IsValid = true;
        // Must stay last, since it reads and rewrites the values assigned above.
        this.SetDefaults();
    }
    #endregion

    #region Publiczne właściwości

    public Point Origin
    {
        get
        {
            return this.origin;
        } 
        set
        {
            this.origin = value;
        }
    }

    /// <summary>
    /// Wybrane punkty
    /// </summary>
    public List<Point> Points
    {
        get
        {
            return this.points;
        }
        set
        {
            this.points = value;
        }
    }

    public bool PointsReversed
    {
        get
        {
            return this.pointsReversed;
        } 
        set
        {
            this.pointsReversed = value;
        }
    }

    /// <summary>
    /// Informuje czy klasa jest poprawnie skonstruowana. Gdy false operacje na tej klasie powinny byc wstrzymane.
    /// </summary>
    public bool IsValid
    {
        get
        {
            return this.isValid;
        }
        private set
        {
            this.isValid = value;
        }
    }

    public Model Model
    {
        get
        {
            return this.model;
        }
        private set
        {
            this.model = value;
        }
    }

    public double Tolerance
    {
        get
        {
            return this.tolerance;
        }
        set
        {
            this.tolerance = value;
        }
    }

    public double AboveDistance
    {
        get
        {
            return this.aboveDistance;
        }
        private set
        {
            this.aboveDistance = value;
        }
    }

    public double AboveDistanceAp
    {
        get
        {
            return this.aboveDistanceAp;
        }
        private set
        {
            this.aboveDistanceAp = value;
        }
    }

    /// <summary>
    /// Like the other AngleEdge values, this holds whatever SetDefaults left: in slope mode the
    /// constructor stores a percent slope, and SetDefaults converts it in place.
    /// </summary>
    public double AngleEdge11
    {
        get
        {
            return this.angleEdge11;
        }
        set
        {
            this.angleEdge11 = value;
        }
    }

    public double AngleEdge12
    {
        get
        {
            return this.angleEdge12;
        }
        set
        {
            this.angleEdge12 = value;
        }
    }

    /// <summary>
    /// Filled together with AngleEdge14Ap in SetDefaults, using the same copy-or-40 rule as
    /// AngleEdge12 and AngleEdge14.
    /// </summary>
    public double AngleEdge12Ap
    {
        get
        {
            return this.angleEdge12Ap;
        }
        set
        {
            this.angleEdge12Ap = value;
        }
    }

    public double AngleEdge13 
    {
        get
        {
            return this.angleEdge13;
        }
        set
        {
            this.angleEdge13 = value;
        }
    }

    public double AngleEdge14
    {
        get
        {
            return this.angleEdge14;
        }
        set
        {
            this.angleEdge14 = value;
        }
    }

    public double AngleEdge14Ap
    {
        get
        {
            return this.angleEdge14Ap;
        }
        set
        {
            this.angleEdge14Ap = value;
        }
    }

    public double AngleEdge21
    {
        get
        {
            return this.angleEdge21;
        }
        set
        {
            this.angleEdge21 = value;
        }
    }

    public double AngleEdge22
    {
        get
        {
            return this.angleEdge22;
        }
        set
        {
            this.angleEdge22 = value;
        }
    }

    public double AngleEdge23
    {
        get
        {
            return this.angleEdge23;
        }
        set
        {
            this.angleEdge23 = value;
        }
    }

    public double AngleEdge24
    {
        get
        {
            return this.angleEdge24;
        }
        set
        {
            this.angleEdge24 = value;
        }
    }
    /// <summary>
    /// In ApexFree mode SetDefaults forces PlateDepth to BEHIND and PlateDepthValue to 0, whatever
    /// the input said.
    /// </summary>
    public RoofPlateModel.ApexMode2 ApexMode
    {
        get
        {
            return this.apexMode;
        }
        private set
        {
            this.apexMode = value;
        }
    }

    /// <summary>
    /// After LoadInputPoints, a default or negative input is replaced by half the distance between
    /// the first two points.
    /// </summary>
    public double ApexX
    {
        get
        {
            return this.apexX;
        }
        private set
        {
            this.apexX = value;
        }
    }

    /// <summary>
    /// A default or negative input becomes 1000 in SetDefaults.
    /// </summary>
    public double ApexY
    {
        get
        {
            return this.apexY;
        }
        private set
        {
            this.apexY = value;
        }
    }
    /// <summary>
    /// After SetDefaults, -1 marks an unset value: any default or negative input ends up as -1, and
    /// the same holds for Level1MaxHAp.
    /// </summary>
    public double Level1MaxH
    {
        get
        {
            return this.level1MaxH;
        }
        private set
        {
            this.level1MaxH = value;
        }
    }

    public double Level1MaxHAp
    {
        get
        {
            return this.level1MaxHAp;
        }
        private set
        {
            this.level1MaxHAp = value;
        }
    }

    /// <summary>
    /// Odsunięcie A
    /// </summary>
    public double OffsetE1
    {
        get
        {
            return this.offsetE1;
        }
        private set
        {
            this.offsetE1 = value;
        }
    }

    public double OffsetE2
    {
        get
        {
            return this.offsetE2;
        }
        private set
        {
            this.offsetE2 = value;
        }
    }

    public double OffsetE3
    {
        get
        {
            return this.offsetE3;
        }
        private set
        {
            this.offsetE3 = value;
        }
    }

    public double OffsetE4
    {
        get
        {
            return this.offsetE4;
        }
        private set
        {
            this.offsetE4 = value;
        }
    }

    public bool AboveDistIsRelative
    {
        get
        {
            return this.aboveDistIsRelative;
        }
        private set 
        {
            this.aboveDistIsRelative = value;
        }
    }

    public bool AboveDistApIsRelative
    {
        get
        {
            return this.aboveDistApIsRelative;
        }
        private set
        {
            this.aboveDistApIsRelative = value;
        }
    }

    public bool UsesSlopeAngles 
    {
        get
        {
            return usesSlopeAngles;
        }
        private set
        {
            this.usesSlopeAngles = value;
        }
    }

    public double HangOverA
    {
        get
        {
            return this.hangOverA;
        }
        private set
        {
            this.hangOverA = value;
        }
    }

    /// <summary>
    /// Odległość na którą można wyjść za płytę
    /// </summary>
    public double HangOverB
    {
        get
        {
            return this.hangOverB;
        }
        private set
        {
            this.hangOverB = value;
        }
    }

    public double HangOverC
    {
        get
        {
            return this.hangOverC;
        }
        private set
        {
            this.hangOverC = value;
        }
    }

    public double HangOverD
    {
        get
        {
            return this.hangOverD;
        }
        private set
        {
            this.hangOverD = value;
        }
    }

    /// <summary>
    /// In SetDefaults, a default value of this type and of the four per-edge types below becomes 0.
    /// </summary>
    public int HangOverType 
    {
        get
        {
            return this.hangOverType;
        }
        private set
        {
            this.hangOverType = value;
        }
    }

    public int HangOverType1a
    {
        get
        {
            return this.hangOverType1a;
        }
        private set
        {
            this.hangOverType1a = value;
        }
    }

    public int HangOverType2b
    {
        get
        {
            return this.hangOverType2b;
        }
        private set
        {
            this.hangOverType2b = value;
        }
    }

    public int HangOverType3c
    {
        get
        {
            return this.hangOverType3c;
        }
        private set
        {
            this.hangOverType3c = value;
        }
    }

    public int HangOverType4d
    {
        get
        {
            return this.hangOverType4d;
        }
        private set
        {
            this.hangOverType4d = value;
        }
    }

    public string AssemblyName
    {
        get
        {
            return this.assemblyName;
        }
        private set
        {
            this.assemblyName = value;
        }
    }

    public string PlateComment
    {
        get
        {
            return this.plateComment;
        }
        private set
        {
            this.plateComment = value;
        }
    }

    /// <summary>
    /// Strona materiału
    /// </summary>
    public Position.DepthEnum PlateDepth
    {
        get
        {
            return this.plateDepth;
        }
        private set
        {
            this.plateDepth = value;
        }
    }

    public double PlateDepthValue
    {
        get
        {
            return this.plateDepthValue;
        }
        private set
        {
            this.plateDepthValue = value;
        }
    }

    public bool FitPlates
    {
        get
        {
            return this.fitPlates;
        }
        private set
        {
            this.fitPlates = value;
        }
    }

    public bool JoinPlates
    {
        get
        {
            return this.joinPlates;
        }
        private set
        {
            this.joinPlates = value;
        }
    }

    /// <summary>
    /// Materiał
    /// </summary>
    public string PlateMaterial
    {
        get
        {
            return this.plateMaterial;
        }
        private set
        {
            this.plateMaterial = value;
        }
    }

    /// <summary>
    /// After SetDefaults this is double.MaxValue when no value was given, or else the input passed
    /// through PolygonHelpers.NormalizeAngle.
    /// </summary>
    public double MaximalAngle
    {
        get
        {
            return this.maximalAngle;
        }
        private set
        {
            this.maximalAngle = value;
        }
    }

    /// <summary>
    /// After SetDefaults this is double.MinValue when no value was given, or else the input passed
    /// through PolygonHelpers.NormalizeAngle.
    /// </summary>
    public double MinimalAngle
    {
        get
        {
            return this.minimalAngle;
        }
        private set
        {
            this.minimalAngle = value;
        }
    }

    public string PlateName
    {
        get
        {
            return this.plateName;
        }
        private set
        {
            this.plateName = value;
        }
    }

    public string PlateClass
    {
        get
        {
            return this.plateClass;
        }
        private set
        {
            this.plateClass = value;
        }
    }

    public string PlatePrefix1
    {
        get
        {
            return this.platePrefix1;
        }
        private set
        {
            this.platePrefix1 = value;
        }
    }

    public string PlatePrefix2
    {
        get
        {
            return this.platePrefix2;
        }
        private set
        {
            this.platePrefix2 = value;
        }
    }

    public string PlateProfile
    {
        get
        {
            return this.plateProfile;
        }
        private set
        {
            this.plateProfile = value;
        }
    }

    public int PlateStartNumber1
    {
        get
        {
            return this.plateStartNumber1;
        }
        private set
        {
            this.plateStartNumber1 = value;
        }
    }

    public int PlateStartNumber2
    {
        get
        {
            return this.plateStartNumber2;
        }
        private set
        {
            this.plateStartNumber2 = value;
        }
    }

    /// <summary>
    /// Set only in the constructor, from the hand-written TypeOfCreate mapping there.
    /// </summary>
    public RoofPlateModel.CreateMode2 CreateMode
    {
        get
        {
            return this.createMode;
        }
        private set
        {
            this.createMode = value;
        }
    }

    /// <summary>
    /// Wartość atrybutu Area które mają być zapisywane na posztególne płyty
    /// </summary>
    public string UdaArea
    {
        get
        {
            return this.udaArea;
        }
        protected set
        {
            this.udaArea = value;
        }
    }

    /// <summary>
    /// The setters of this property, UdaArea and UserDefinedAttributes are protected, so a derived
    /// class can replace them.
    /// </summary>
    public bool WriteArea
    {
        get
        {
            return this.writeArea;
        }
        protected set
        {
            this.writeArea = value;
        }
    }

    /// <summary>
    /// Dodatkowe parametry
    /// </summary>
    public List<RoofPlateModel.UserAttribute> UserDefinedAttributes 
    {
        get
        {
            return this.userDefinedAttributes;
        }
        protected set
        {
            this.userDefinedAttributes = value;
        }
    }

    #endregion

    #region Publiczne metody

    /// <summary>
    /// Ustawia listę punktów z pluginu
    /// </summary>
    public void LoadInputPoints(List<PluginBase.InputDefinition> inputs)
    {
        // Any exception raised while reading the inputs or measuring the points is caught here; it
        // only clears IsValid and is not rethrown.
        try
        {
            this.inputDefinitions = inputs;
            // Exactly four inputs are required; a null list or any other count leaves Points
            // unchanged and marks the model invalid.
            if (this.inputDefinitions != null && this.inputDefinitions.Count == 4)
            {
                this.Points = new List<Point>();
                for (int i = 0; i < inputs.Count; i++)
                {
                    // Each input is wrapped in new Point, so Points holds its own objects rather
                    // than the ones GetInput returned.
                    this.Points.Add(new Point(inputs[i].GetInput() as Point));
                }
            }
            else
            {
                this.IsValid = false;
            }
            // This check also covers a rejected first call, where Points is still null from the
            // constructor.
            if (this.Points == null || this.Points.Count != 4)
            {
                this.IsValid = false;
            }
            else if (this.plugin.IsDefaultValue(this.ApexX) || Compare.LT(this.ApexX, 0))
            {
                // Runs only when four points were loaded. A default or negative ApexX becomes half
                // the 3D distance from Points[0] to Points[1]; for example, points 6000 apart give
                // ApexX = 3000. Any other value the user gave is kept.
                this.ApexX = Geo.GetDistanceBeetveenTwoPoints3D(this.Points[0], this.Points[1]) / 2;
            }
        }
        catch
        {
            this.IsValid = false;
        }
    }

    #endregion

    #region Prywatne metody

    /// <summary>
    /// Replaces each setting the plugin reports as default with a fallback. Order matters here:
    /// each angle pair is filled before the slope conversion, so fallbacks are converted as well.
    /// It is called once, at the end of the constructor.
    /// </summary>
    private void SetDefaults()
    {
        // A default or negative height becomes -1, so the test below passes only for a positive
        // height the user gave.
        if (plugin.IsDefaultValue(Level1MaxH) || Compare.LT(Level1MaxH, 0))
        {
            Level1MaxH = -1;
        }
        // With a positive Level1MaxH and none of the four second-level angles given, all four are
        // set to 0 here, before the pairing steps below.
        if (Compare.GT(Level1MaxH, 0) && plugin.IsDefaultValue(AngleEdge21) && plugin.IsDefaultValue(AngleEdge22) && plugin.IsDefaultValue(AngleEdge23) && plugin.IsDefaultValue(AngleEdge24))
        {
            AngleEdge21 = 0;
            AngleEdge22 = 0;
            AngleEdge23 = 0;
            AngleEdge24 = 0;
        }
        // Opposite edges are filled in pairs: if one angle of the pair was given, it is copied to
        // the other; if both are missing, both become 40; if both were given, neither changes. For
        // example, AngleEdge12 = 30 with AngleEdge14 missing gives 30 for both.
        bool firstDefault = plugin.IsDefaultValue(AngleEdge14);
        bool secondDefault = plugin.IsDefaultValue(AngleEdge12);
        if (firstDefault && !secondDefault)
        {
            AngleEdge14 = AngleEdge12;
        }
        else if(!firstDefault && secondDefault)
        {
            AngleEdge12 = AngleEdge14;
        }
        else if(firstDefault && secondDefault)
        {
            AngleEdge14 = 40;
            AngleEdge12 = 40;
        }
        // AngleEdge11 and AngleEdge13 are paired with the same rule.
        firstDefault = plugin.IsDefaultValue(AngleEdge11);
        secondDefault = plugin.IsDefaultValue(AngleEdge13);
        if (firstDefault && !secondDefault)
        {
            AngleEdge11 = AngleEdge13;
        }
        else if(!firstDefault && secondDefault)
        {
            AngleEdge13 = AngleEdge11;
        }
        else if(firstDefault && secondDefault)
        {
            AngleEdge11 = 40;
            AngleEdge13 = 40;
        }
        // The second-level edges 24 and 22 are paired with the same rule, and then 21 and 23
        // below.
        firstDefault = plugin.IsDefaultValue(AngleEdge24);
        secondDefault = plugin.IsDefaultValue(AngleEdge22);
        if (firstDefault && !secondDefault)
        {
            AngleEdge24 = AngleEdge22;
        }
        else if(!firstDefault && secondDefault)
        {
            AngleEdge22 = AngleEdge24;
        }
        else if(firstDefault && secondDefault)
        {
            AngleEdge24 = 40;
            AngleEdge22 = 40;
        }
        firstDefault = plugin.IsDefaultValue(AngleEdge21);
        secondDefault = plugin.IsDefaultValue(AngleEdge23);
        if (firstDefault && !secondDefault)
        {
            AngleEdge21 = AngleEdge23;
        }
        else if(!firstDefault && secondDefault)
        {
            AngleEdge23 = AngleEdge21;
        }
        else if(firstDefault && secondDefault)
        {
            AngleEdge23 = 40;
            AngleEdge21 = 40;
        }
        // Missing offsets and above distances fall back to 0, as the hang-over values do further
        // down.
        if (plugin.IsDefaultValue(OffsetE1))
        {
            OffsetE1 = 0;
        }
        if (plugin.IsDefaultValue(OffsetE2))
        {
            OffsetE2 = 0;
        }
        if (plugin.IsDefaultValue(OffsetE3))
        {
            OffsetE3 = 0;
        }
        if (plugin.IsDefaultValue(OffsetE4))
        {
            OffsetE4 = 0;
        }
        if (plugin.IsDefaultValue(AboveDistance))
        {
            AboveDistance = 0;
        }
        if (plugin.IsDefaultValue(AboveDistanceAp))
        {
            AboveDistanceAp = 0;
        }
        // A default or negative ApexY becomes 1000, while Level1MaxHAp below falls back to -1 in
        // the same way as Level1MaxH.
        if (plugin.IsDefaultValue(ApexY) || Compare.LT(ApexY, 0))
        {
            ApexY = 1000;
        }
        if (plugin.IsDefaultValue(Level1MaxHAp) || Compare.LT(Level1MaxHAp, 0))
        {
            Level1MaxHAp = -1;
        }
        // The Ap angle pair follows the same copy-or-40 rule as the main pairs.
        firstDefault = plugin.IsDefaultValue(AngleEdge14Ap);
        secondDefault = plugin.IsDefaultValue(AngleEdge12Ap);
        if (firstDefault && !secondDefault)
        {
            AngleEdge14Ap = AngleEdge12Ap;
        }
        else if(!firstDefault && secondDefault)
        {
            AngleEdge12Ap = AngleEdge14Ap;
        }
        else if(firstDefault && secondDefault)
        {
            AngleEdge14Ap = 40;
            AngleEdge12Ap = 40;
        }
        // All ten angles become Math.Atan(value / 100), in radians, scaled by RAD_TO_DEG. Because
        // this runs after the pairing, the fallback 40 is also read as a 40 percent slope: atan(40
        // / 100) is about 0.3805 radians before scaling, and 0 stays 0. No other value in this
        // class is converted.
        if (this.UsesSlopeAngles)
        {
            AngleEdge11 = Math.Atan(AngleEdge11 / 100) * pelnovel.Constants.RAD_TO_DEG;
            AngleEdge12 = Math.Atan(AngleEdge12 / 100) * pelnovel.Constants.RAD_TO_DEG;
            AngleEdge13 = Math.Atan(AngleEdge13 / 100) * pelnovel.Constants.RAD_TO_DEG;
            AngleEdge14 = Math.Atan(AngleEdge14 / 100) * pelnovel.Constants.RAD_TO_DEG;
            AngleEdge21 = Math.Atan(AngleEdge21 / 100) * pelnovel.Constants.RAD_TO_DEG;
            AngleEdge22 = Math.Atan(AngleEdge22 / 100) * pelnovel.Constants.RAD_TO_DEG;
            AngleEdge23 = Math.Atan(AngleEdge23 / 100) * pelnovel.Constants.RAD_TO_DEG;
            AngleEdge24 = Math.Atan(AngleEdge24 / 100) * pelnovel.Constants.RAD_TO_DEG;
            AngleEdge12Ap = Math.Atan(AngleEdge12Ap / 100) * pelnovel.Constants.RAD_TO_DEG;
            AngleEdge14Ap = Math.Atan(AngleEdge14Ap / 100) * pelnovel.Constants.RAD_TO_DEG;
        }
        // Missing integer hang-over types fall back to 0, just as the distances did.
        if (plugin.IsDefaultValue(HangOverType))
        {
            HangOverType = 0;
        }
        if (plugin.IsDefaultValue(HangOverType1a))
        {
            HangOverType1a = 0;
        }
        if (plugin.IsDefaultValue(HangOverType2b))
        {
            HangOverType2b = 0;
        }
        if (plugin.IsDefaultValue(HangOverType3c))
        {
            HangOverType3c = 0;
        }
        if (plugin.IsDefaultValue(HangOverType4d))
        {
            HangOverType4d = 0;
        }
        if (plugin.IsDefaultValue(HangOverA))
        {
            HangOverA = 0;
        }
        if (plugin.IsDefaultValue(HangOverB))
        {
            HangOverB = 0;
        }
        if (plugin.IsDefaultValue(HangOverC))
        {
            HangOverC = 0;
        }
        if (plugin.IsDefaultValue(HangOverD))
        {
            HangOverD = 0;
        }
        // Missing text settings take fallback texts from StringResources, and missing start
        // numbers fall back to 1.
        if (plugin.IsDefaultValue(PlateProfile))
        {
            PlateProfile = StringResources.Lookup(14789);
        }
        if (plugin.IsDefaultValue(PlatePrefix1))
        {
            PlatePrefix1 = StringResources.Lookup(14784);
        }
        if (plugin.IsDefaultValue(PlateStartNumber1))
        {
            PlateStartNumber1 = 1;
        }
        if (plugin.IsDefaultValue(PlatePrefix2))
        {
            PlatePrefix2 = StringResources.Lookup(14786);
        }
        if (plugin.IsDefaultValue(PlateStartNumber2))
        {
            PlateStartNumber2 = 1;
        }
        if (plugin.IsDefaultValue(PlateMaterial))
        {
            this.PlateMaterial = StringResources.Lookup(14815);
        }
        if (plugin.IsDefaultValue(PlateName))
        {
            this.PlateName = StringResources.Lookup(14801);
        }
        if (plugin.IsDefaultValue(this.PlateClass))
        {
            this.PlateClass = StringResources.Lookup(14636);
        }
        // A missing comment becomes an empty string, not a resource text.
        if (plugin.IsDefaultValue(PlateComment))
        {
            this.PlateComment = String.Empty;
        }
        if (plugin.IsDefaultValue(PlateDepthValue))
        {
            this.PlateDepthValue = 0;
        }
        // ApexFree mode overrides both depth settings, including any PlDepth choice or depth value
        // the user gave.
        if (this.ApexMode == RoofPlateModel.ApexMode2.ApexFree)
        {
            this.PlateDepthValue = 0;
            this.PlateDepth = Position.DepthEnum.BEHIND;
        }

        // An unset bound becomes the most extreme double, so every finite angle lies on the
        // allowed side of it; a bound that was given is normalized instead.
        if (plugin.IsDefaultValue(MinimalAngle))
        {
            MinimalAngle = double.MinValue;
        }
        else
        {
            MinimalAngle = PolygonHelpers.NormalizeAngle(MinimalAngle);
        }
        if (plugin.IsDefaultValue(MaximalAngle))
        {
            MaximalAngle = double.MaxValue;
        }
        else
        {
            MaximalAngle = PolygonHelpers.NormalizeAngle(MaximalAngle);
        }
        // UdaArea gets a resource fallback even when WriteArea is off.
        if (plugin.IsDefaultValue(UdaArea))
        {
            this.UdaArea = StringResources.Lookup(14638);
        }
    }

    #endregion

    #region Wewnętrzne klasy i struktury

    /// <summary>
    /// Holds one attribute's name, type code and value, and writes them onto a plate when all three
    /// were given.
    /// </summary>
    public class UserAttribute
    {
        #region Prywatne składniki

        /// <summary>
        /// Informuje czy parametr jest aktywny
        /// </summary>
        private bool isValid;
        /// <summary>
        /// Nazwa parametru
        /// </summary>
        private string userPropertyName;
        /// <summary>
        /// Typ parametru
        /// </summary>
        private int userPropertyType;
        /// <summary>
        /// Wartość parametru
        /// </summary>
        private string userPropertyValue;

        #endregion

        #region Konstruktory

        /// <summary>
        /// IsValid starts true, and each check below can only clear it. A default or empty name, a
        /// default type, or a default or empty value disables the entry.
        /// </summary>
        public UserAttribute(string name, int type, string value, CSRoofPlatesm024Plugin plugin)
        {
            this.UserPropertyName = name;
            this.UserPropertyType = type;
            this.UserPropertyValue = value;
            this.IsValid = true;
            if (plugin.IsDefaultValue(UserPropertyName) || UserPropertyName == String.Empty)
            {
                this.IsValid = false;
            }
            if (plugin.IsDefaultValue(UserPropertyType))
            {
                this.IsValid = false;
            }
            if (plugin.IsDefaultValue(UserPropertyValue))
            {
                this.IsValid = false;
            }
            else if (UserPropertyValue == String.Empty)
            {
                this.IsValid = false;
            }
        }

        #endregion

        #region Publiczne parametry
        /// <summary>
        /// Informuje czy parametr jest aktywny
        /// </summary>
        public bool IsValid
        {
            get
            {
                return this.isValid;
            }
            private set
            {
                this.isValid = value;
            }
        }
        /// <summary>
        /// Nazwa parametru
        /// </summary>
        public string UserPropertyName
        {
            get
            {
                return this.userPropertyName;
            }
            private set
            {
                this.userPropertyName = value;
            }
        }
        /// <summary>
        /// Typ parametru
        /// </summary>
        public int UserPropertyType
        {
            get
            {
                return this.userPropertyType;
            }
            private set
            {
                this.userPropertyType = value;
            }
        }
        /// <summary>
        /// Wartość parametru
        /// </summary>
        public string UserPropertyValue
        {
            get
            {
                return this.userPropertyValue;
            }
            private set
            {
                this.userPropertyValue = value;
            }
        }

        #endregion

        #region Publiczne metody
        /// <summary>
        /// Ustawia parametry na płycie tym parametrom
        /// </summary>
        public void ApplyUserProperties(ContourPlate plate)
        {
            if (IsValid)
            {
                // Type 0 writes the text as is, 1 parses an integer, 2 parses a double; any other
                // type code writes nothing.
                if (UserPropertyType == 0)
                {
                    plate.SetUserProperty(UserPropertyName, UserPropertyValue);
                }
                else if (UserPropertyType == 1)
                {
                    // A value that is not a whole number, such as "12.5", makes Convert.ToInt32
                    // throw, and the catch drops it, so the property is silently not written. An
                    // exception from SetUserProperty is swallowed the same way.
                    try
                    {
                        int intValue = Convert.ToInt32(UserPropertyValue);
                        plate.SetUserProperty(UserPropertyName, intValue);
                    }
                    catch
                    {
                        // Nie rób nic
                    }
                }
                else if (UserPropertyType == 2)
                {
                    try
                    {
                        double doubleValue = Convert.ToDouble(UserPropertyValue);
                        plate.SetUserProperty(UserPropertyName, doubleValue);
                    }
                    catch
                    {
                        // Nie rób nic
                    }
                }
            }
        }

        #endregion
    }

    #endregion

    #region Enumeratory

    /// <summary>
    /// The numeric enum values do not match the TypeOfCreate codes the constructor maps by hand, so
    /// casting a code to this type would give the wrong mode.
    /// </summary>
    public enum CreateMode2
    {
        CreateNone,
        CreateSingle,
        CreateMultiple,
        CreateRepeated,
        CreateAll,
    }
    /// <summary>
    /// ApexType 0 and unknown codes map to ApexFixed; code 1 maps to ApexFree.
    /// </summary>
    public enum ApexMode2
    {
        ApexFixed,
        ApexFree,
    }

    #endregion
}
