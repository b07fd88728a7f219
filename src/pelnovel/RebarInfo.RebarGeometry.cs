/*
 * Takes the bar size from a single rebar or a circular rebar group; for any other reinforcement
 * RebarSize keeps its earlier value.
 */
using Tekla.Structures.Model;

namespace pelnovel
{
    public partial class RebarInfo
    {
        public partial class RebarGeometry
        {
            private void CalculateRebarParameters(Reinforcement reinforcement)
            {
                if (reinforcement is SingleRebar)
                    RebarSize = ((SingleRebar)reinforcement).Size;
                else if (reinforcement is CircleRebarGroup)
                    RebarSize = ((CircleRebarGroup)reinforcement).Size;
            }
        }
    }
}
