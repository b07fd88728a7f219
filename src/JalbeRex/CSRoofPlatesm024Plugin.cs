/*
 * Defines the plug-in that the host registers under the attribute name "CS_Roof_plates" with the
 * JalbeRexForm dialog. Input is four picked points. Run wraps them with the dialog data in a
 * RoofPlateModel and returns false when that model reports invalid input. Otherwise it resets the
 * shared edge counter and returns whatever PlateBuilder.Build returns.
 */
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;

namespace JalbeRex
{
    [Plugin("CS_Roof_plates")]
    [PluginUserInterface("JalbeRex.JalbeRexForm")]
    public class CSRoofPlatesm024Plugin : PluginBase
    {
        /// <summary>
        /// This holds the dialog values the host passes to the constructor, and Run hands them on
        /// to RoofPlateModel.
        /// </summary>
        private StructuresData data;

        public CSRoofPlatesm024Plugin(StructuresData data)
        {
            this.data = data;
        }

        public override List<InputDefinition> DefineInput()
        {
            Picker picker = new Picker();
            List<InputDefinition> inputs = new List<InputDefinition>();
            for (int i = 1; i <= 4; i++)
            {
                // The points are picked in the order 1 to 4, and that order is the order of the
                // list Run receives.
                inputs.Add(new InputDefinition(picker.PickPoint("Pick point " + i)));
            }
            return inputs;
        }

        public override bool Run(List<InputDefinition> Input)
        {
            RoofPlateModel model = new RoofPlateModel(this, data);
            model.LoadInputPoints(Input);
            if (!model.IsValid)
            {
                return false;
            }
            // Hip lines turn towards the rising side of the work plane
            model.Origin = new Point(0, 0, 1);
            // Edges are numbered 1 to 4 (A to D) in each run
            PlateEdge.InstanceCount = 1;
            // InstanceCount is static, so it must be reset before each build or the edge numbering
            // would carry over from the previous run.
            return new PlateBuilder(model).Build();
        }
    }
}
