using System.Collections.Generic;

namespace PrintControl.Common
{
    /// <summary>
    /// A user's restrictions at one MFP; the first entry of a function type counts.
    /// </summary>
    public class Restrictions
    {
        public List<Restriction> RestrictionList { get; set; }

        public Restrictions()
        {
            RestrictionList = new List<Restriction>();
        }
    }
}
